/*
 * Country picker that loads the available countries into a flat list, can append each dial code to
 * the name, marks the preselected country, and groups rows under their uppercase first letter for
 * a grouped list. Set CountryId and ShowDialCode before Init, because LoadCountries reads them
 * only once. Each change to SearchText rebuilds SearchedCountries, prefix matches first and then
 * other substring matches, and sets IsSearching. ItemTapped moves the selection flag and sends the
 * full country record through MessagingCenter. CancelCommand sends null and navigates back.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Database;
using Operator.Website.NativeApp.Resources.Extensions;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.ViewModels.Common
{
    public class CountriesListViewModel : BaseViewModel
    {
        /// <summary>
        /// Created up front so that ReplaceRange can refill this same instance, and the bound view
        /// sees range updates without the setter running.
        /// </summary>
        private ObservableRangeCollection<Grouping<string, SelectableBaseObject>> _countries = new ObservableRangeCollection<Grouping<string, SelectableBaseObject>>();

        public CountriesListViewModel()
        {
        }

        /// <summary>
        /// Zero means no preselected country.
        /// </summary>
        public int CountryId { get; set; }
        /// <summary>
        /// Only read while LoadCountries runs, so a later change does not rename rows already
        /// built.
        /// </summary>
        public bool ShowDialCode { get; set; }

        private bool _showFlag;
        public bool ShowFlag
        {
            get => _showFlag;

            set
            {
                _showFlag = value;
                OnPropertyChanged(nameof(ShowFlag));
            }
        }

        public ObservableRangeCollection<Grouping<string, SelectableBaseObject>> Countries
        {
            get => _countries;
            set
            {
                _countries = value;
                OnPropertyChanged(nameof(Countries));
            }
        }

        private ObservableCollection<SelectableBaseObject> _countriesAll;
        public ObservableCollection<SelectableBaseObject> CountriesAll
        {
            get => _countriesAll;
            set
            {
                _countriesAll = value;
                OnPropertyChanged(nameof(CountriesAll));
            }
        }

        /// <summary>
        /// Flat, ungrouped results of the last non-empty search.
        /// </summary>
        private ObservableCollection<SelectableBaseObject> _searchedCountries;
        public ObservableCollection<SelectableBaseObject> SearchedCountries
        {
            get => _searchedCountries;
            set
            {
                _searchedCountries = value;
                OnPropertyChanged(nameof(SearchedCountries));
            }
        }

        private SelectableBaseObject _selectedCountry;
        public SelectableBaseObject SelectedCountry
        {
            get => _selectedCountry;
            set
            {
                _selectedCountry = value;
                OnPropertyChanged(nameof(SelectedCountry));
            }
        }

        private string _searchText;
        public string SearchText
        {
            get => _searchText;
            set
            {
                _searchText = value;
                OnPropertyChanged(nameof(SearchText));
                // Every assignment reruns the search synchronously, so each keystroke rebuilds the
                // results.
                SearchItems();
            }
        }

        private bool _isSearching;
        public bool IsSearching
        {
            get => _isSearching;
            set
            {
                _isSearching = value;
                OnPropertyChanged(nameof(IsSearching));
            }
        }

        public void Init()
        {
            // Async void and not awaited: Init returns before Countries is filled.
            LoadCountries();
        }

        private async void LoadCountries()
        {
            try
            {
                var countries = await LocalData.GetAvailableCountries();
                // Description holds the dial code as text, for the suffix below.
                CountriesAll = countries.Select(s => new SelectableBaseObject() { Id = s.Id, Name = s.Name, Description = s.DialCode.ToString() }).ToObservable();
                if (ShowDialCode)
                {
                    foreach (var item in CountriesAll)
                    {
                        // For example, a name "X" with dial code 44 becomes "X   +44". Sorting,
                        // grouping and searching all see the suffixed name.
                        item.Name = item.Name + "   +" + item.Description;
                    }
                }
                if (CountryId != 0)
                {
                    var item = CountriesAll.FirstOrDefault(s => s.Id == CountryId);
                    if (item != null)
                        item.IsSelected = true;
                }

                // Ordering before grouping keeps the groups alphabetical and each group sorted,
                // because GroupBy keeps first-occurrence order. For example, "albania" and
                // "Austria" both fall under key "A".
                var sorted = CountriesAll.OrderBy(item => item.Name)
                    .GroupBy(item => item.Name[0].ToString().ToUpperInvariant())
                    .Select(itemGroup => new Grouping<string, SelectableBaseObject>(itemGroup.Key, itemGroup));
                // Swaps the contents of the existing collection instead of replacing the instance.
                Countries.ReplaceRange(sorted);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Regroups the search results by first letter the same way LoadCountries does, and does
        /// nothing if no search has run yet.
        /// </summary>
        private void SetCurrentList()
        {
            try
            {
                if (SearchedCountries == null)
                    return;

                var result = SearchedCountries.OrderBy(item => item.Name)
                    .GroupBy(item => item.Name[0].ToString().ToUpperInvariant())
                    .Select(itemGroup => new Grouping<string, SelectableBaseObject>(itemGroup.Key, itemGroup));
                Countries.ReplaceRange(result);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        private void SearchItems()
        {
            try
            {
                if (string.IsNullOrEmpty(SearchText))
                {
                    // Clearing the text only resets the flag; SearchedCountries keeps its previous
                    // results.
                    IsSearching = false;
                }
                else
                {
                    SearchedCountries = new ObservableCollection<SelectableBaseObject>();
                    // Matching is case-insensitive through ToLower. For example, "al" puts
                    // "Albania" here as a prefix match, while "Australia" goes into the second
                    // group below.
                    SearchedCountries.AddRange(CountriesAll.Where(s => s.Name.ToLower().StartsWith(SearchText.ToLower())).ToObservable());
                    // Excludes the prefix matches so that no country appears twice.
                    var secondGroup = CountriesAll.Where(s => s.Name.ToLower().Contains(SearchText.ToLower()) &&
                                                              !s.Name.ToLower().StartsWith(SearchText.ToLower())).ToObservable();
                    SearchedCountries.AddRange(secondGroup);
                    IsSearching = true;
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        public async void ItemTapped()
        {
            try
            {
                if (SelectedCountry != null)
                {
                    // ToList forces the lazy Select to run, clearing the flag on every country
                    // before the tapped one is set.
                    CountriesAll.Select(s => s.IsSelected = false).ToList();
                    SelectedCountry.IsSelected = true;
                    // Reloads from local data so the message carries the full country record
                    // rather than the list row; selected is null if the id is not found.
                    var locals = await LocalData.GetAvailableCountries();
                    var selected = locals.FirstOrDefault(s => s.Id == SelectedCountry.Id);
                    MessagingCenter.Send(new MessagingCenterEventArgs.CountrySelected(selected), MessagingCenterProperty.CountrySelected);
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        public Command CancelCommand
        {
            get => new Command(async () =>
            {
                try
                {
                    // A null country tells subscribers that the picker was cancelled.
                    MessagingCenter.Send(new MessagingCenterEventArgs.CountrySelected(null), MessagingCenterProperty.CountrySelected);
                    await SystemResources.GoBack(null);
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            });
        }
    }
}
