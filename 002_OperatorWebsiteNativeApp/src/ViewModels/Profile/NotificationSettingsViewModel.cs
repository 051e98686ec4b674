/*
 * Shows a grouped list of notification toggles built from a locally stored catalogue and the
 * user's active-notification bitmask, then writes a new bitmask back. The constructor fetches user
 * info, and only an OK response leads to LoadData, which flattens each group into a header row
 * followed by its child rows and snapshots every row's Id and checked state. CheckChangedCommand
 * keeps a header and its children consistent in both directions. Saving calls SaveAndExit
 * directly, or, when one-time passwords are on, opens the OTP screen, whose result event calls
 * SaveAndExit with the code.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Newtonsoft.Json;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Database;
using Operator.Website.NativeApp.Resources.Database.Db;
using Operator.Website.NativeApp.Resources.Helpers;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.ViewModels.Profile
{
    public class NotificationSettingsViewModel : BaseViewModel
    {
        #region Properties

        private GetUserInfoResponse _userInfo;
        public GetUserInfoResponse UserInfo
        {
            get => _userInfo;
            set
            {
                _userInfo = value;
                OnPropertyChanged();
            }
        }

        private ObservableCollection<NotificationItemObject> _notifications;
        public ObservableCollection<NotificationItemObject> Notifications
        {
            get => _notifications;
            set
            {
                _notifications = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Snapshot of each row's Id and IsChecked taken after loading; while it is null,
        /// CheckIfChanged reports no change and Back leaves at once.
        /// </summary>
        private List<NotificationItemObject> OriginData;

        public NotificationSettingsViewModel()
        {
            try
            {
                Title = LanguageHelper.GetString("NotificationSettings");
                IsNavigationSaveVisible = true;
                NavigationSaveCommand = new Command(SaveCommand);
                NavigateBackCommand = new Command(BackCommand);
                // LoadUserInfo is async void, so the constructor returns before any data arrives,
                // and its exceptions are caught inside it rather than here.
                LoadUserInfo();
            }
            catch (Exception e)
            {
                SystemResources.LogError(e);
            }
        }

        private async void LoadUserInfo()
        {
            try
            {
                // When the status is not OK, LoadData never runs and Notifications stays null.
                UserInfo = (GetUserInfoResponse)await CoreClientHelper.Execute(CoreClientEnum.GetUserInfo);
                if (UserInfo.StatusCode == Singular.CorePlatform.NativeClientAPI.Models.StatusCode.OK)
                {
                    LoadData();
                }
            }
            catch (Exception e)
            {
                SystemResources.LogError(e);
            }
        }

        private async void LoadData()
        {
            try
            {
                // ActiveNotifications is parsed from its string form; if parsing fails,
                // activeNotifications stays 0 and every row starts unchecked.
                long.TryParse(UserInfo.ActiveNotifications.ToString(), out long activeNotifications);

                var items = new ObservableCollection<NotificationItemObject>();
                var data = await LocalData.GetNotifications();

                // NameGeo becomes the header text and is also the key CheckChangedCommand uses to
                // match a row to its header and siblings.
                var groups = data.GroupBy(s => s.NameGeo);
                var i_2 = 0;
                foreach (var group in groups)
                {
                    // The header starts checked and is cleared below as soon as any child is off;
                    // only headers after the first get a 24-unit top margin.
                    var item = new NotificationItemObject()
                    {
                        IsGroupItem = true,
                        GroupName = group.Key,
                        IsChecked = true,
                        ItemPosition = CustomItemPositionEnum.Alone,
                        Margin = new Thickness(0, i_2 > 0 ? 24 : 0, 0, 8)
                    };
                    items.Add(item);
                    i_2++;

                    var i = 1;
                    foreach (var notification in group)
                    {
                        var itemPosition = CustomItemPositionEnum.Alone;
                        // With three children the positions are First, Alone, Last; a single child
                        // matches i == 1 first, so it gets First rather than Last.
                        if (i == 1)
                            itemPosition = CustomItemPositionEnum.First;
                        else if(i == group.Count())
                            itemPosition = CustomItemPositionEnum.Last;

                        // Code is tested as a bit flag: with a mask of 5 (binary 101), a child
                        // with Code 4 is checked and one with Code 2 is not.
                        bool isChecked = (notification.Code & activeNotifications) != 0;
                        if (!isChecked)
                            item.IsChecked = false;

                        var subItem = new NotificationItemObject()
                        {
                            IsGroupItem = false,
                            GroupName = notification.NameGeo,
                            Code = notification.Code,
                            Id = notification.Id,
                            Name = notification.Name,
                            IsChecked = isChecked,
                            ItemPosition = itemPosition
                        };
                        items.Add(subItem);
                        i++;
                    }
                }
                Notifications = items;
                // New objects carrying only Id and IsChecked are stored, so later toggles on the
                // rows in Notifications do not change the snapshot.
                OriginData = items.Select(s => new NotificationItemObject()
                {
                    Id = s.Id,
                    IsChecked = s.IsChecked
                }).ToList();

            }
            catch (Exception e)
            {
                SystemResources.LogError(e);
            }
        }

        /// <summary>
        /// An empty code means the OTP screen was closed, which ends the flow.
        /// </summary>
        private void OtpResultEvent(string code, string password)
        {
            // A non-empty code leaves the handler attached, and it stays attached after a failed
            // save.
            if (string.IsNullOrEmpty(code))
                SystemResources.Otp.OtpResultEvent -= OtpResultEvent;
            else
                SaveAndExit(code);
        }

        private async void SaveAndExit(string otp = null)
        {
            try
            {
                var items = Notifications.Where(s => !s.IsGroupItem && s.IsChecked);
                // The new mask is the sum of the checked children's codes; with codes 1 and 4
                // checked, the request carries 5.
                long sum = items.Sum(s => s.Code);
                var request = new Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests.UpdateActiveNotificationsRequest()
                {
                    UserId = await Secure.GetUserId(),
                    ActiveNotifications = (ulong)sum,
                    Otp = otp
                };

                var result = (Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses.UpdateActiveNotificationsResponse)
                    await CoreClientHelper.Execute(CoreClientEnum.UpdateActiveNotifications, request);

                if (result.StatusCode == Singular.CorePlatform.NativeClientAPI.Models.StatusCode.OK)
                {
                    // With OTP on, two navigation levels are popped instead of one, and the
                    // handler is detached only after a successful save.
                    if (UserInfo.IsOtpOn == true)
                    {
                        await SystemResources.GoBack("../..");
                        SystemResources.Otp.OtpResultEvent -= OtpResultEvent;
                    }
                    else
                        await SystemResources.GoBack();
                }
                else if (UserInfo.IsOtpOn == true)
                {
                    // The error result with empty strings goes out on the OtpResult channel;
                    // without OTP, a failed save leaves the page open and shows nothing.
                    MessagingCenter.Send(new Resources.Classes.MessagingCenterEventArgs.OtpResult("", "", OtpActionTypeEnum.Error), Resources.Classes.MessagingCenterProperty.OtpResult);
                }
            }
            catch (Exception e)
            {
                SystemResources.LogError(e);
            }
        }

        /// <summary>
        /// The getter builds a new Command on each read. A header passes its state to every child
        /// in its group, while a child sets its header to checked only when no child in that group
        /// is unchecked.
        /// </summary>
        public Command CheckChangedCommand => new Command(param =>
        {
            try
            {
                if(param is NotificationItemObject item)
                {
                    if(item.IsGroupItem)
                    {
                        var items = Notifications.Where(s => s.GroupName == item.GroupName && !s.IsGroupItem);
                        foreach (var i in items)
                        {
                            i.IsChecked = item.IsChecked;
                        }
                    }
                    else
                    {
                        var groupItem = Notifications.FirstOrDefault(s => s.GroupName == item.GroupName && s.IsGroupItem);
                        if(groupItem != null)
                        {
                            var check = Notifications.Any(s => s.GroupName == item.GroupName && !s.IsGroupItem && s.IsChecked == false);
                            groupItem.IsChecked = !check;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                SystemResources.LogError(e);
            }
        });

        private bool CheckIfChanged()
        { 
             // A change is reported when a child row's IsChecked differs from its snapshot entry
             // with the same Id, so switching a box off and on again counts as no change.
             return OriginData != null && OriginData.Any(s => Notifications.Any(a => a.Id == s.Id && a.IsChecked != s.IsChecked && a.IsGroupItem == false));
        }

        private async void BackCommand()
        {
            try
            {
                if (CheckIfChanged())
                {
                    // Yes saves, through the OTP screen when that is on, instead of leaving; No
                    // leaves without saving.
                    var result = await AlertHelper.ShowConfirmationAsync("Message_NotificationExitWithoutSave", "Yes", "No");
                    if (result)
                        SaveCommand();
                    else
                        await SystemResources.GoBack();
                }
                else
                    await SystemResources.GoBack();
            }
            catch (Exception e)
            {
                SystemResources.LogError(e);
            }
        }

        private void SaveCommand()
        {
            try
            {
                if (UserInfo.IsOtpOn == true)
                {
                    // Removing before adding keeps a single subscription when Save is pressed
                    // repeatedly, so one OTP result does not start several saves.
                    SystemResources.Otp.OtpResultEvent -= OtpResultEvent;
                    SystemResources.Otp.OtpResultEvent += OtpResultEvent;
                    SystemResources.Otp.OpenOtp(new OtpRequestObject());
                }
                else
                {
                    SaveAndExit();
                }
            }
            catch (Exception e)
            {
                SystemResources.LogError(e);
            }
        }

        #endregion
    }
}
