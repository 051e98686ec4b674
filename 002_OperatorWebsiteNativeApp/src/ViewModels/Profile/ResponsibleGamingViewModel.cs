/*
 * Backs a responsible gaming screen with session limits, financial limits and commands that open
 * web pages. Construction builds three financial limit tabs (deposit, wager, loss) and starts
 * fetching session limits, from which the session duration, reality check and self exclusion
 * entries are picked. Selecting a tab loads that tab's financial limits: it reuses a per-type
 * result cached in FinancialLimits, or fetches one from the core client and caches it.
 * FinancialLimits.CurrentLimits and IsLimitsEmpty describe what the selected tab shows. Each
 * command builds a web view route from a locally stored web view location joined to the base web
 * URL, and every failure is logged instead of thrown.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Database;
using Operator.Website.NativeApp.Resources.Database.Db;
using Operator.Website.NativeApp.Resources.Extensions;
using Operator.Website.NativeApp.Resources.Helpers;
using Singular.CorePlatform.NativeClientAPI.Models;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.ViewModels.Profile
{
    public class ResponsibleGamingViewModel : BaseViewModel
    {
        /// <summary>
        /// Tab items for the segmented control; each item's Item holds a boxed LimitType, which
        /// LoadFinanceLimits casts back to choose what to load.
        /// </summary>
        private ObservableCollection<CustomSegmentedControlItem> _financialLimitsTabs;
        public ObservableCollection<CustomSegmentedControlItem> FinancialLimitsTabs
        {
            get => _financialLimitsTabs;
            set
            {
                _financialLimitsTabs = value;
                OnPropertyChanged(nameof(FinancialLimitsTabs));
            }
        }

        private CustomSegmentedControlItem _selectedTab;
        /// <summary>
        /// The setter does not compare against the old value, so assigning the same tab again
        /// reruns LoadFinanceLimits, which is served from cache once a fetch has succeeded; a null
        /// tab makes that load throw on SelectedTab.Item, and the exception is logged.
        /// </summary>
        public CustomSegmentedControlItem SelectedTab
        {
            get => _selectedTab;
            set
            {
                _selectedTab = value;
                OnPropertyChanged(nameof(SelectedTab));
                // LoadFinanceLimits is async void, so the setter returns before any fetch
                // completes and the results arrive later through property change notifications.
                LoadFinanceLimits();
            }
        }

        /// <summary>
        /// Filled by LoadSessionLimits and left null when the response has no SessionDuration
        /// entry; a failed response leaves the previous value unchanged.
        /// </summary>
        private GetSessionLimitResponse _sessionLimits;
        public GetSessionLimitResponse SessionLimits
        {
            get => _sessionLimits;
            set
            {
                _sessionLimits = value;
                OnPropertyChanged(nameof(SessionLimits));
            }
        }

        private GetSessionLimitResponse _activityCheck;
        public GetSessionLimitResponse ActivityCheck
        {
            get => _activityCheck;
            set
            {
                _activityCheck = value;
                OnPropertyChanged(nameof(ActivityCheck));
            }
        }

        private GetSessionLimitResponse _selfExclude;
        public GetSessionLimitResponse SelfExclude
        {
            get => _selfExclude;
            set
            {
                _selfExclude = value;
                OnPropertyChanged(nameof(SelfExclude));
            }
        }

        /// <summary>
        /// Created up front so LoadFinanceLimits can read the per-type cache properties before any
        /// fetch; CurrentLimits points at the entry the selected tab shows.
        /// </summary>
        private FinancialLimitObject _financialLimits = new FinancialLimitObject();
        public FinancialLimitObject FinancialLimits
        {
            get => _financialLimits;
            set
            {
                _financialLimits = value;
                OnPropertyChanged(nameof(FinancialLimits));
            }
        }

        /// <summary>
        /// True when the shown limits have neither current nor pending entries; it stays false
        /// until a load sets it.
        /// </summary>
        private bool _isLimitsEmpty;
        public bool IsLimitsEmpty
        {
            get => _isLimitsEmpty;
            set
            {
                _isLimitsEmpty = value;
                OnPropertyChanged(nameof(IsLimitsEmpty));
            }
        }

        public ResponsibleGamingViewModel()
        {
            try
            {
                Title = LanguageHelper.GetString("ResponsibleGaming");

                // Only the Deposit item starts with IsSelected true; SelectedTab itself is not
                // assigned here, so financial limits are loaded only once something sets it.
                FinancialLimitsTabs = new ObservableCollection<CustomSegmentedControlItem>
                {
                    new CustomSegmentedControlItem() { TextKey = "Deposit", UniqueId = "1", IsSelected = true, Item = LimitType.Deposit, },
                    new CustomSegmentedControlItem() { TextKey = "Wager", UniqueId = "2", IsSelected = false, Item = LimitType.Wager, },
                    new CustomSegmentedControlItem() { TextKey = "Loss", UniqueId = "3", IsSelected = false, Item = LimitType.Loss, },
                };

                // The call is not awaited, so the constructor returns before the response arrives,
                // and exceptions thrown after the first await are caught inside LoadSessionLimits,
                // not by this try.
                LoadSessionLimits();
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        #region Load

        private async void LoadSessionLimits()
        {
            try
            {
                // The cast expects Execute to return a GetSessionLimitsResponse for this request
                // type; an invalid cast or a null response throws and is logged.
                GetSessionLimitsResponse list = (GetSessionLimitsResponse)await CoreClientHelper.Execute(CoreClientEnum.GetSessionLimits);
                if (list.StatusCode == StatusCode.Success && list.SessionLimits != null)
                {
                    // FirstOrDefault takes the first entry of each limit type, and any type
                    // missing from the list becomes null.
                    SessionLimits = list.SessionLimits.FirstOrDefault(s => s.LimitType == LimitType.SessionDuration);
                    ActivityCheck = list.SessionLimits.FirstOrDefault(s => s.LimitType == LimitType.RealityCheck);
                    SelfExclude = list.SessionLimits.FirstOrDefault(s => s.LimitType == LimitType.SelfExclusion);
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Cache first: a stored result for the selected type is shown immediately with no request;
        /// only a missing entry triggers a fetch, and a failed fetch caches nothing, so the next
        /// selection retries.
        /// </summary>
        private async void LoadFinanceLimits()
        {
            try
            {
                if ((LimitType)SelectedTab.Item == LimitType.Deposit && FinancialLimits.DepositLimits != null)
                {
                    FinancialLimits.CurrentLimits = FinancialLimits.DepositLimits;
                    IsLimitsEmpty = FinancialLimits.DepositLimits?.CurrentLimits == null && FinancialLimits.DepositLimits?.PendingLimits == null;
                    return;
                }

                if ((LimitType)SelectedTab.Item == LimitType.Wager && FinancialLimits.WagerLimits != null)
                {
                    FinancialLimits.CurrentLimits = FinancialLimits.WagerLimits;
                    IsLimitsEmpty = FinancialLimits.WagerLimits?.CurrentLimits == null && FinancialLimits.WagerLimits?.PendingLimits == null;
                    return;
                }

                if ((LimitType)SelectedTab.Item == LimitType.Loss && FinancialLimits.LossLimits != null)
                {
                    FinancialLimits.CurrentLimits = FinancialLimits.LossLimits;
                    IsLimitsEmpty = FinancialLimits.LossLimits?.CurrentLimits == null && FinancialLimits.LossLimits?.PendingLimits == null;
                    return;
                }

                // The type is captured before the awaits because SelectedTab can change while the
                // request is pending.
                LimitType requestedType = (LimitType)SelectedTab.Item;
                GetFinancialLimitsRequest request = new GetFinancialLimitsRequest
                {
                    UserId = await Secure.GetUserId(),
                    LimitType = requestedType,
                };

                GetFinancialLimitsResponse limits = (GetFinancialLimitsResponse)await CoreClientHelper.Execute(CoreClientEnum.GetFinancialLimits, request);
                if (limits.StatusCode == StatusCode.Success)
                {
                    // CurrentLimits receives every returned limit and PendingLimits only those
                    // with a pending activation date, so a pending limit appears in both lists.
                    FinancialLimitSubObject fetched = new FinancialLimitSubObject
                    {
                        CurrentLimits = limits.FinancialLimits?.ToObservable(),
                        PendingLimits = limits.FinancialLimits?.Where(s => s.PendingLimitActivationDate.HasValue)?.ToObservable(),
                    };

                    // Empty lists become null so that emptiness checks only test for null; a
                    // response with zero limits gives two nulls and IsLimitsEmpty becomes true.
                    if (fetched.CurrentLimits?.Count == 0) fetched.CurrentLimits = null;
                    if (fetched.PendingLimits?.Count == 0) fetched.PendingLimits = null;

                    // The result is cached under the requested type even if the user has moved to
                    // another tab meanwhile.
                    switch (requestedType)
                    {
                        case LimitType.Deposit:
                            FinancialLimits.DepositLimits = fetched;
                            break;
                        case LimitType.Wager:
                            FinancialLimits.WagerLimits = fetched;
                            break;
                        case LimitType.Loss:
                            FinancialLimits.LossLimits = fetched;
                            break;
                    }

                    // The display changes only when the tab still matches; selecting Wager and
                    // then Loss before Wager returns caches the Wager result but leaves Loss in
                    // view.
                    if ((LimitType)SelectedTab.Item == requestedType)
                    {
                        FinancialLimits.CurrentLimits = fetched;
                        IsLimitsEmpty = FinancialLimits.CurrentLimits?.CurrentLimits == null && FinancialLimits.CurrentLimits?.PendingLimits == null;
                    }
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        #endregion

        #region Command
        public Command SessionLimitCommand
        {
            // Each read of the property builds a new Command, and the location lookup happens when
            // it runs; if no location of the needed type exists, item is null, the resulting
            // exception is logged and no navigation happens.
            get => new Command(async () =>
            {
                try
                {
                    List<WebViewLocationItem> locations = await LocalData.GetWebViewLocations();
                    WebViewLocationItem item = locations.FirstOrDefault(s => s.WebViewLocationType == WebViewLocationEnum.SessionLimitation);
                    SystemResources.GoTo($"WebViewPage?Title={LanguageHelper.GetString("SessionLimit")}&Url={ConfigData.BaseWebUrl}{item.Url}");
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            });
        }

        public Command ActivityCheckCommand
        {
            get => new Command(async () =>
            {
                try
                {
                    List<WebViewLocationItem> locations = await LocalData.GetWebViewLocations();
                    WebViewLocationItem item = locations.FirstOrDefault(s => s.WebViewLocationType == WebViewLocationEnum.ActivityCheck);
                    SystemResources.GoTo($"WebViewPage?Title={LanguageHelper.GetString("ActivityCheck")}&Url={ConfigData.BaseWebUrl}{item.Url}");
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            });
        }

        public Command SelfExcludeCommand
        {
            get => new Command(async () =>
            {
                try
                {
                    List<WebViewLocationItem> locations = await LocalData.GetWebViewLocations();
                    WebViewLocationItem item = locations.FirstOrDefault(s => s.WebViewLocationType == WebViewLocationEnum.SelfExclusion);
                    SystemResources.GoTo($"WebViewPage?Title={LanguageHelper.GetString("SelfExclude")}&Url={ConfigData.BaseWebUrl}{item.Url}");
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            });
        }

        public Command SetNewLimitCommand
        {
            get => new Command(async () =>
            {
                try
                {
                    List<WebViewLocationItem> locations = await LocalData.GetWebViewLocations();
                    WebViewLocationItem item = locations.FirstOrDefault(s => s.WebViewLocationType == WebViewLocationEnum.FinancialLimits);
                    // Placeholder {0} receives the selected tab's display text in lower case and
                    // {1} the fixed value "d"; with tab text "Deposit", a location
                    // "limits/{0}/{1}" becomes "limits/deposit/d".
                    string url = item.Url.Replace("{0}", SelectedTab.Text.ToLower()).Replace("{1}", "d");
                    SystemResources.GoTo($"WebViewPage?Title={LanguageHelper.GetString("SetNewLimit")}&Url={ConfigData.BaseWebUrl}{url}");
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            });
        }

        public Command EditLimitCommand
        {
            // The parameter comes from the binding, and anything that is not a
            // GetFinancialLimitResponse is ignored without navigating.
            get => new Command(async (obj) =>
            {
                try
                {
                    if (obj is GetFinancialLimitResponse limit)
                    {
                        List<WebViewLocationItem> locations = await LocalData.GetWebViewLocations();
                        WebViewLocationItem item = locations.FirstOrDefault(s => s.WebViewLocationType == WebViewLocationEnum.FinancialLimits);
                        string period = "";
                        // PeriodType 0, 3 and 5 map to "d", "w" and "m"; any other value leaves
                        // period empty, so {1} is replaced by nothing.
                        if (limit.PeriodType == 0u) period = "d";
                        else if (limit.PeriodType == 3u) period = "w";
                        else if (limit.PeriodType == 5u) period = "m";
                        string limitType = SelectedTab.Text.ToLower();
                        // The limit's own LimitType overrides the tab text; its enum name, such as
                        // Wager, becomes "wager" after ToLower on the next line.
                        if (limit.LimitType.HasValue) limitType = limit.LimitType.Value.ToString();
                        string url = item.Url.Replace("{0}", limitType.ToLower()).Replace("{1}", period);
                        // The whole URL is encoded so that its own query characters are not read
                        // as part of the WebViewPage route's query string.
                        string data = System.Web.HttpUtility.UrlEncode($"{ConfigData.BaseWebUrl}{url}");
                        // limitType doubles as a resource key, so the key's casing depends on its
                        // source: "deposit" from the lowered tab text, "Deposit" from the enum
                        // name.
                        string title = LanguageHelper.GetString(limitType) + " " + LanguageHelper.GetString("Limit");
                        SystemResources.GoTo($"WebViewPage?Title={title}&Url={data}");
                    }
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            });
        }
        #endregion
    }
}
