/*
 * Runs a bottom navigation bar. It builds the bar's items once from a shared configuration list,
 * marks the chosen item as selected, and either swaps in that item's content view or shows the
 * sportsbook area. Picks arrive through NavBarItemCommand or through messaging-center messages,
 * and both routes end in NavBarItemClick. NavBarItemClick drops repeat taps, ignores a reselect of
 * the current item, and sends the choice out as a SportsBookNavigateToPage message. Other messages
 * change only the selection marker or an item's count, and a language change in Settings rewrites
 * the item texts.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Helpers;
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.Resources.CustomObjects;
using System;
using System.Linq;
using Operator.Website.NativeApp.Views.Common;
using Xamarin.Forms;
using System.Collections.ObjectModel;

namespace Operator.Website.NativeApp.ViewModels
{
    public class MainPageViewModel : BaseViewModel
    {
        #region [ -- Private Properties -- ]
        private View _currentView;
        private bool _sportsBookIsVisible;
        private ObservableCollection<NavBarItem> _navBarItems;
        /// <summary>
        /// Type of the most recently chosen item. A click carrying the same type is ignored.
        /// </summary>
        private NavBarItemTypeEnum? LastNavItem;
        /// <summary>
        /// Set by the NavBarItemClick message so that the profile authorization step is skipped for
        /// that call. NavBarItemClick resets it at the end.
        /// </summary>
        private bool IsSendedFromOutside = false;
        /// <summary>
        /// Time of the last accepted click, used by the 500 ms debounce.
        /// </summary>
        private DateTime LastTap = DateTime.Now;
        #endregion
        #region [ -- Public Properties -- ]
        public View CurrentView
        {
            get => _currentView;
            set
            {
                _currentView = value;
                OnPropertyChanged(nameof(CurrentView));
            }
        }
        public bool SportsBookIsVisible
        {
            get => _sportsBookIsVisible;
            set
            {
                _sportsBookIsVisible = value;
                OnPropertyChanged(nameof(SportsBookIsVisible));
            }
        }
        public ObservableCollection<NavBarItem> NavBarItems
        {
            get => _navBarItems;
            set
            {
                _navBarItems = value;
                OnPropertyChanged(nameof(NavBarItems));
            }
        }
        /// <summary>
        /// Each get builds a new Command that passes its parameter to NavBarItemClick with an empty
        /// navigateTo value.
        /// </summary>
        public Command NavBarItemCommand
        {
            get => new Command(
                (item) =>
                {
                    NavBarItemClick(item);
                }
            );
        }
        #endregion
        #region [ -- ctor -- ]
        public MainPageViewModel()
        {
            try
            {
                Settings.OnSettingsChanged += (string name) =>
                {
                    if (name == nameof(Operator.Website.NativeApp.Resources.Classes.Settings.CurrentLanguage))
                    {
                        UpdateLabels();
                    }
                };
                MessagingCenter.Subscribe<MessagingCenterEventArgs.NavBarItemClick>(this, MessagingCenterProperty.NavBarItemClick, (MessagingCenterEventArgs.NavBarItemClick result) =>
                {
                    // A message for a type that has no matching item is dropped.
                    IsSendedFromOutside = true;
                    var item = NavBarItems?.FirstOrDefault(s => s.ItemType == result.NavBarItemType);
                    if (item != null)
                        NavBarItemClick(item, result.NavigateTo);
                });
                MessagingCenter.Subscribe<MessagingCenterEventArgs.ChangeNavBarItem>(this, MessagingCenterProperty.ChangeNavBarItem, (MessagingCenterEventArgs.ChangeNavBarItem result) =>
                {
                    var item = NavBarItems?.FirstOrDefault(s => s.ItemType == result.NavBarItemType);
                    // The Select lambda only clears IsSelected as a side effect, and ToList is
                    // what forces it to run on every item.
                    NavBarItems.Select(s => s.IsSelected = false).ToList();
                    if (item != null)
                    {
                        LastNavItem = item.ItemType;
                        item.IsSelected = true;
                    }
                    else
                    {
                        // The type is stored even when no item matches, so a later click carrying
                        // that type is ignored.
                        LastNavItem = result.NavBarItemType;
                    }
                });
                MessagingCenter.Subscribe<MessagingCenterEventArgs.NavBarItemCount>(this, MessagingCenterProperty.NavBarItemCount, (MessagingCenterEventArgs.NavBarItemCount result) =>
                {
                    UpdateCount(result.ItemType, result.Count);
                });

                SportsBookIsVisible = true;
                LoadNavBarItems();
            }
            catch (Exception exception)
            {
                SystemResources.LogError(exception);
            }
        }
        #endregion
        #region [ -- Private Methods -- ]
        private void NavBarItemClick(object item, string navigateTo = "")
        {
            try
            {
                // Taps within 500 ms of the last accepted tap are dropped. For example, a tap at 0
                // ms is accepted, one at 300 ms is dropped, and one at 600 ms is accepted, because
                // LastTap moves only on accepted taps.
                if ((DateTime.Now - LastTap) <= TimeSpan.FromMilliseconds(500))
                    return;

                LastTap = DateTime.Now;
                var navBarItem = item as NavBarItem;
                if (navBarItem != null)
                {
                    // Reselecting the current item does nothing, so no second navigation message
                    // is sent.
                    if (LastNavItem != null && LastNavItem == navBarItem.ItemType)
                        return;

                    LastNavItem = navBarItem.ItemType;
                    NavBarItems.Select(s => s.IsSelected = false).ToList();

                    if (!IsSendedFromOutside)
                    {
                        // This runs only for taps made in this bar, not for those sent by message.
                        if (navBarItem.ItemType == NavBarItemTypeEnum.Profile && !SystemResources.Resources.IsAuthorized)
                            SystemResources.Resources.AuthorizationFrom = AuthorizationFromEnum.Normal;
                    }

                    navBarItem.IsSelected = true;
                    // An item with a view type shows its prebuilt view and hides the sportsbook.
                    // An item without one shows the sportsbook area instead.
                    if (navBarItem.ContentViewType != null)
                    {
                        CurrentView = navBarItem.ContentView;
                        (CurrentView.BindingContext as BaseViewModel)?.RaiseOnShowing();
                        // For a MainWebView item with a Url, the web view model's source is reset
                        // to that Url each time the item is chosen.
                        if (!string.IsNullOrEmpty(navBarItem.Url) && CurrentView.GetType() == typeof(MainWebView))
                        {
                            ((Operator.Website.NativeApp.ViewModels.Common.MainWebViewModel)((CurrentView as MainWebView).BindingContext)).WebSource =
                                new UrlWebViewSource()
                                {
                                    Url = navBarItem.Url
                                };
                        }
                        SportsBookIsVisible = false;
                    }
                    else
                    {
                        SportsBookIsVisible = true;
                    }
                    // Sent in both branches, so listeners learn of every accepted pick along with
                    // the target string.
                    MessagingCenter.Send(new MessagingCenterEventArgs.SportsBookNavigateToPage(navBarItem.ItemType, navigateTo),
                        MessagingCenterProperty.SportsBookNavigateToPage);
                }
                IsSendedFromOutside = false;
            }
            catch (Exception exception)
            {
                SystemResources.LogError(exception);
            }
        }
        private void LoadNavBarItems()
        {
            try
            {
                // Guard so the items are built only once.
                if (NavBarItems != null)
                    return;

                foreach (var item in MainConfig.NavBarItems)
                {
                    // The device width is split evenly across the items. For example, a width of
                    // 360 with 5 items gives each item 72.
                    item.ItemWidth = SystemResources.Resources.DeviceWidth / MainConfig.NavBarItems.Count;
                    // The first configured item starts out selected.
                    if (item == MainConfig.NavBarItems.First())
                        item.IsSelected = true;
                }
                // Stores the configuration list itself, not a copy, so changes to items show up in
                // MainConfig.NavBarItems too.
                NavBarItems = MainConfig.NavBarItems;

                foreach (var item in NavBarItems)
                {
                    // Each view is created once through its parameterless constructor and reused
                    // on later selections.
                    if (item.ContentView == null && item.ContentViewType != null)
                        item.ContentView = (View)Activator.CreateInstance(item.ContentViewType);
                }

                var selectedItem = NavBarItems.FirstOrDefault(s => s.IsSelected);
                // Sends the initially selected item through the normal click path. If nothing is
                // selected, null is passed and the method only resets the outside flag.
                NavBarItemCommand?.Execute(selectedItem);
                UpdateLabels();
            }
            catch (Exception exception)
            {
                SystemResources.LogError(exception);
            }
        }
        private void UpdateLabels()
        {
            try
            {
                foreach (var item in NavBarItems)
                {
                    // Looks up each item's text by its TextKey in the current language.
                    item.Text = LanguageHelper.GetString(item.TextKey);
                }
            }
            catch (Exception exception)
            {
                SystemResources.LogError(exception);
            }
        }
        private void UpdateCount(NavBarItemTypeEnum itemType, int count)
        {
            try
            {
                // Counts for a type not in the list are ignored.
                var item = NavBarItems.FirstOrDefault(s => s.ItemType == itemType);
                if (item != null)
                    item.Count = count;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        #endregion
    }
}
