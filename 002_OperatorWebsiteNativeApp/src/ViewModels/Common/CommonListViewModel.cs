/*
 * Builds a single-choice list for one of three kinds of data (languages, active currencies, or
 * document types marked visible), marks any preselected entry, tags each row with a first, middle
 * or last position, and broadcasts the user's pick through MessagingCenter. Init must run first:
 * it stores the id and list kind that LoadData reads. LoadData is async void and is not awaited,
 * so Items arrives after Init returns. A pick goes from SelectionChangedCommand to the
 * SelectedItem setter, then to ReselectItem, which moves the selection flag and sends
 * CommonListSelected.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Configs;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Database;
using Operator.Website.NativeApp.Resources.Extensions;
using Operator.Website.NativeApp.Resources.Helpers;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.ViewModels.Common
{
    public class CommonListViewModel : BaseViewModel
    {
        public CommonListViewModel()
        {
            NavigateBackCommand = new Command(BackCommand);
        }

        /// <summary>
        /// Zero means nothing is preselected, and LoadData then skips the marking step.
        /// </summary>
        public int SelectedItemId { get; set; }
        /// <summary>
        /// Chooses the data source in LoadData; a value matching none of the three cases yields an
        /// empty list.
        /// </summary>
        public string ListType { get; set; }

        private string _listHeader;
        public string ListHeader
        {
            get => _listHeader;
            set
            {
                _listHeader = value;
                OnPropertyChanged(nameof(ListHeader));
            }
        }

        private ObservableCollection<SelectableBaseObject> _items;
        public ObservableCollection<SelectableBaseObject> Items
        {
            get => _items;
            set
            {
                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        private SelectableBaseObject _selectedItem;
        public SelectableBaseObject SelectedItem
        {
            get => _selectedItem;
            set
            {
                _selectedItem = value;
                OnPropertyChanged(nameof(SelectedItem));
                // Runs after every assignment, so each pick clears and resets the flags and sends
                // a message; it reads Items, so the list must already be loaded.
                ReselectItem();
            }
        }

        public void Init(int selectedItemId, string listType, string navHeader, string listHeader)
        {
            try
            {
                SelectedItemId = selectedItemId;
                ListType = listType;
                ListHeader = LanguageHelper.GetString(listHeader);
                Title = LanguageHelper.GetString(navHeader);
                // Not awaited: exceptions from loading are caught and logged inside LoadData, not
                // by the catch below.
                LoadData();
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        private async void LoadData()
        {
            try
            {
                // Stays empty when ListType matches no case, and the position steps below then do
                // nothing.
                var result = new ObservableCollection<SelectableBaseObject>();
                switch (ListType)
                {
                    case "LanguageConfig":
                        {
                            var languages = LanguageHelper.GetLanguages();
                            result = languages.Select(s => new SelectableBaseObject { Id = s.Id, Name = s.Name }).ToObservable();
                            break;
                        }
                    case "CurrencyItem":
                        {
                            var currencies = await LocalData.GetActiveCurrencies();
                            result = currencies.Select(s => new SelectableBaseObject { Id = s.Id, Name = s.AlphabeticCode }).ToObservable();
                            break;
                        }
                    case "SupportedDocumentTypeItem":
                        {
                            // Only the types the feed marks visible can be chosen; the document
                            // page finds no fields for the others.
                            var documentTypes = await LocalData.GetDocumentTypes();
                            // Only Id is copied here; the display name is filled in by the loop
                            // below.
                            result = documentTypes.Where(s => s.Visible).Select(s => new SelectableBaseObject { Id = s.Id }).ToObservable();
                            foreach (var item in result)
                            {
                                // The resource key is "DocumentType" followed by the enum member
                                // name for the id; an id with no named member formats as its
                                // number.
                                item.Name = LanguageHelper.GetString($"DocumentType{((DocumentTypeEnum)item.Id)}");
                            }

                            break;
                        }
                }

                if (SelectedItemId != 0)
                {
                    // An id that is not in the loaded list leaves every row unselected.
                    var item = result.FirstOrDefault(s => s.Id == SelectedItemId);
                    if (item != null)
                        item.IsSelected = true;
                }

                // Select is lazy, so ToList is what makes the assignment run on every item. First
                // and last are then overwritten, and with a single item the later assignment wins,
                // leaving it Last.
                result.Select(s => s.ItemPosition = CustomItemPositionEnum.Middle).ToList();
                var first = result.FirstOrDefault();
                if (first != null) first.ItemPosition = CustomItemPositionEnum.First;
                var last = result.LastOrDefault();
                if (last != null) last.ItemPosition = CustomItemPositionEnum.Last;
                // Assigning the whole collection raises one PropertyChanged instead of one per
                // row.
                Items = result;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        private void ReselectItem()
        {
            try
            {
                Items.Select(s => s.IsSelected = false).ToList();
                // Matched by Id rather than by reference, so the flag lands on the instance held
                // in Items, and that instance is the one sent.
                var item = Items.FirstOrDefault(s => s.Id == SelectedItem.Id);
                item.IsSelected = true;
                MessagingCenter.Send(new MessagingCenterEventArgs.CommonListSelected(item), MessagingCenterProperty.CommonListSelected);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        private async void BackCommand()
        {
            // Sends a null selection so subscribers learn that the page closed without a choice,
            // then navigates back.
            MessagingCenter.Send(new MessagingCenterEventArgs.LanguageSelected(null), MessagingCenterProperty.LanguageSelected);
            await SystemResources.GoBack(null);
        }

        public Command SelectionChangedCommand
        {
            // A new Command is created on each read of this property.
            get => new Command(item =>
            {
                try
                {
                    // Parameters that are not SelectableBaseObject are ignored.
                    if (item is SelectableBaseObject currentItem)
                    {
                        SelectedItem = currentItem;
                    }
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            });
        }
    }
}
