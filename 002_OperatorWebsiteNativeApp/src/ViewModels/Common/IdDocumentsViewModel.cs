/*
 * Backs the identity-document list and its detail form. On creation it fetches the user's info and
 * document list through the core client and labels each document with a country name from local
 * data. ItemCommand (edit) and AddNewDocumentCommand (new) fill shared state, set IsNew, and open
 * IdDocumentDetailPage with this same instance, so both pages share one set of fields. Country and
 * type pickers answer through MessagingCenter, and each setter recomputes field visibility and
 * whether submit is enabled. When the user has OTP on, saving waits for a code through
 * OtpResultEvent; otherwise it sends at once, and success goes back and reloads the list.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Database;
using Operator.Website.NativeApp.Resources.Extensions;
using Operator.Website.NativeApp.Resources.Helpers;
using Newtonsoft.Json.Linq;
using Singular.CorePlatform.NativeClientAPI.Models;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using static Operator.Website.NativeApp.Resources.Classes.MessagingCenterEventArgs;
using Db = Operator.Website.NativeApp.Resources.Database.Db;

namespace Operator.Website.NativeApp.ViewModels.Common
{
    public class IdDocumentsViewModel : BaseViewModel
    {
        #region "Properties"
        /// <summary>
        /// ViewType decides what adding does: Kyc opens the verification page, and any other value
        /// opens the typed-in form.
        /// </summary>
        private SharedViewsTypeEnum _viewType;
        public SharedViewsTypeEnum ViewType { get { return _viewType; } set { _viewType = value; OnPropertyChanged("ViewType"); } }

        private GetUserInfoResponse _userInfo;
        public GetUserInfoResponse UserInfo { get { return _userInfo; } set { _userInfo = value; OnPropertyChanged("UserInfo"); } }

        private string _header;
        public string Header { get { return _header; } set { _header = value; OnPropertyChanged("Header"); } }

        private ObservableCollection<DocumentResponseObject> _documents;
        public ObservableCollection<DocumentResponseObject> Documents { get { return _documents; } set { _documents = value; OnPropertyChanged("Documents"); } }

        private DocumentResponseObject _currentDocument;
        public DocumentResponseObject CurrentDocument { get { return _currentDocument; } set { _currentDocument = value; OnPropertyChanged("CurrentDocument"); } }

        private bool _isNew;
        public bool IsNew { get { return _isNew; } set { _isNew = value; OnPropertyChanged("IsNew"); } }

        private bool _isEditable;
        public bool IsEditable { get { return _isEditable; } set { _isEditable = value; OnPropertyChanged("IsEditable"); } }

        private bool _isDocNumberVisible;
        public bool IsDocNumberVisible { get { return _isDocNumberVisible; } set { _isDocNumberVisible = value; OnPropertyChanged("IsDocNumberVisible"); } }

        private bool _isDocIdVisible;
        public bool IsDocIdVisible { get { return _isDocIdVisible; } set { _isDocIdVisible = value; OnPropertyChanged("IsDocIdVisible"); } }

        private bool _isSaveButtonVisible;
        public bool IsSaveButtonVisible { get { return _isSaveButtonVisible; } set { _isSaveButtonVisible = value; OnPropertyChanged("IsSaveButtonVisible"); } }

        #region New/Edit Properties
        private Db.CountryItem _selectedCountry;
        /// <summary>
        /// Each of these New/Edit setters reruns CheckSubmitButtonForEnable, so the submit state
        /// follows every change to a field that the check reads.
        /// </summary>
        public Db.CountryItem SelectedCountry { get { return _selectedCountry; } set { _selectedCountry = value; OnPropertyChanged("SelectedCountry"); CheckSubmitButtonForEnable(); } }

        private SelectableBaseObject _selectedDocumentType;
        /// <summary>
        /// Setting a type also starts the asynchronous CheckControlVisibility lookup, so its
        /// visibility flags arrive later and trigger the submit check again when they do.
        /// </summary>
        public SelectableBaseObject SelectedDocumentType { get { return _selectedDocumentType; } set { _selectedDocumentType = value; OnPropertyChanged("SelectedDocumentType"); CheckControlVisibility(); CheckSubmitButtonForEnable(); } }

        private string _documentNumber;
        public string DocumentNumber { get { return _documentNumber; } set { _documentNumber = value; OnPropertyChanged("DocumentNumber"); CheckSubmitButtonForEnable(); } }

        private string _personalId;
        public string PersonalId { get { return _personalId; } set { _personalId = value; OnPropertyChanged("PersonalId"); CheckSubmitButtonForEnable(); } }

        private bool _isDocumentNumberVisible;
        public bool IsDocumentNumberVisible
        {
            get { return _isDocumentNumberVisible; }
            set { _isDocumentNumberVisible = value; OnPropertyChanged("IsDocumentNumberVisible"); CheckSubmitButtonForEnable(); }
        }

        private bool _isPersonalIdVisible;
        public bool IsPersonalIdVisible
        {
            get { return _isPersonalIdVisible; }
            set { _isPersonalIdVisible = value; OnPropertyChanged("IsPersonalIdVisible"); CheckSubmitButtonForEnable(); }
        }

        private bool _isSubmitButtonEnabled;
        public bool IsSubmitButtonEnabled
        {
            get { return _isSubmitButtonEnabled; }
            set { _isSubmitButtonEnabled = value; OnPropertyChanged("IsSubmitButtonEnabled"); }
        }

        #endregion
        #endregion

        public IdDocumentsViewModel()
        {
            // Both loads are async void and not awaited, so they run side by side and the
            // constructor returns before either ends. UserInfo stays null until its call
            // completes, and SaveCommand and the failure branches of the save methods read
            // UserInfo.IsOtpOn.
            LoadUserInfo();
            LoadDocuments();
        }

        #region Methods
        private async void LoadUserInfo()
        {
            try
            {
                // The helper's untyped result is cast here. Any failure, including a wrong result
                // type, is only logged and leaves UserInfo as it was.
                UserInfo = (GetUserInfoResponse)await CoreClientHelper.Execute(CoreClientEnum.GetUserInfo);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        private async void LoadDocuments()
        {
            try
            {
                // IsBusy is cleared after the try/catch, so it is reset whether the call succeeds,
                // fails or throws.
                IsBusy = true;

                GetIdDocumentsResponse request = (GetIdDocumentsResponse)await CoreClientHelper.Execute(CoreClientEnum.GetIdDocuments);

                // On any other status, Documents keeps its previous collection, which is null on
                // the first load.
                if (request.StatusCode == StatusCode.Success)
                {
                    // Copies each returned item field by field into the app's own
                    // DocumentResponseObject, which also carries CountryName.
                    var list = request.IdDocuments.Select(
                        s => new DocumentResponseObject
                        {
                            DocumentIssuingAuthority = s.DocumentIssuingAuthority,
                            CountryId = s.CountryId,
                            DateModified = s.DateModified,
                            DocumentExpirationDate = s.DocumentExpirationDate,
                            DocumentId = s.DocumentId,
                            DocumentIssueDate = s.DocumentIssueDate,
                            DocumentIssuingPlace = s.DocumentIssuingPlace,
                            DocumentLivenessImages = s.DocumentLivenessImages,
                            DocumentNumber = s.DocumentNumber,
                            DocumentScanImages = s.DocumentScanImages,
                            DocumentStatus = s.DocumentStatus,
                            DocumentTypeId = s.DocumentTypeId,
                            Ip = s.Ip,
                            PersonalId = s.PersonalId,
                        }
                        ).ToObservable();

                    var countries = await LocalData.GetAvailableCountries();

                    foreach (DocumentResponseObject doc in list)
                    {
                        // Matches CountryId against the locally stored countries. With no match,
                        // CountryName stays null; for example, a CountryId of 99 that is absent
                        // from the list gives a blank name.
                        var country = countries.FirstOrDefault(s => s.Id == doc.CountryId);
                        doc.CountryName = country?.Name;
                    }

                    // Assigned once, after all names are filled, so the bound list is replaced
                    // with a single property change.
                    Documents = list;
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
            IsBusy = false;
        }

        /// <summary>
        /// Asks the auth proxy for the signed-in user's identity verification (Jumio) address and
        /// opens it in the device's browser, where the document and face photos are taken.
        /// </summary>
        private async void OpenJumo()
        {
            try
            {
                // Awaits the stored user id, passes it as an int, and reads the url property of
                // the returned JSON. A failed call or a response that is not a JSON object ends in
                // the catch, and nothing opens.
                var response = (JObject)await CoreClientHelper.Execute(CoreClientEnum.GetJumioUrl, (int)await Secure.GetUserId());
                SystemResources.OpenWebView(false, (string)response["url"]);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Edit-mode counterpart of CheckControlVisibility: it resolves CurrentDocument's type to
        /// its field rules, so CurrentDocument must be set first. A hidden or unknown type, or a
        /// key with no field entry, makes the lookup throw inside the try; the error is logged and
        /// all four flags keep their previous values.
        /// </summary>
        private async void LoadDocumentFields()
        {
            try
            {
                var documentFields = await LocalData.GetDocumentFields();
                var documentTypes = await LocalData.GetDocumentTypes();

                //  Return the document type details
                var docType = documentTypes.FirstOrDefault(s => s.Id == CurrentDocument.DocumentTypeId && s.Visible == true);

                var docField = documentFields.FirstOrDefault(s => s.Name == docType.Key);

                // IsDocNumberVisible and IsDocIdVisible receive the same values as the
                // submit-check pair below.
                IsDocNumberVisible = docField.HasNumber;
                IsDocIdVisible = docField.HasId;
                // The submit check reads these two.
                IsDocumentNumberVisible = docField.HasNumber;
                IsPersonalIdVisible = docField.HasId;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Runs from the SelectedDocumentType setter in the new-document flow. It maps the picked
        /// type, through its Key, to field rules saying whether a number and/or a personal id
        /// applies.
        /// </summary>
        private async void CheckControlVisibility()
        {
            try
            {
                // An Id of 0 skips the lookup entirely, leaving both flags unchanged.
                if (SelectedDocumentType?.Id != 0)
                {
                    var listOfDocumentTypes = await LocalData.GetDocumentTypes();

                    var docType = listOfDocumentTypes.FirstOrDefault(s => s.Id == SelectedDocumentType.Id && s.Visible == true);

                    var documentFields = await LocalData.GetDocumentFields();

                    var field = documentFields.FirstOrDefault(s => s.Name == docType.Key);

                    // When the type's key has no field entry, the flags also keep their values.
                    if (field != null)
                    {

                        IsDocumentNumberVisible = field.HasNumber;
                        IsPersonalIdVisible = field.HasId;
                    }
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Uses the new-form fields when IsNew is set, and CurrentDocument otherwise. It runs
        /// synchronously from many setters, so its answer reflects the flags as they stand at that
        /// moment.
        /// </summary>
        private void CheckSubmitButtonForEnable()
        {
            try
            {
                if (IsNew)
                {
                    // Needs a positive country Id, a positive type Id, and at least one visible
                    // field with text. Because && binds before ||, this reads as (number visible
                    // and filled) or (id visible and filled). Example: country 5, type 2, number
                    // hidden, id visible with "A123" gives true; with the id empty it gives false.
                    if (SelectedCountry?.Id > 0 && SelectedDocumentType?.Id > 0 && ((IsDocumentNumberVisible == true && !string.IsNullOrEmpty(DocumentNumber)) || IsPersonalIdVisible == true && !string.IsNullOrEmpty(PersonalId)))
                    {
                        IsSubmitButtonEnabled = true;
                    }
                    else
                    {
                        IsSubmitButtonEnabled = false;
                    }

                }
                else
                {
                    // Applies the same rule to the stored document's values. The ?. guards make a
                    // null CurrentDocument give false.
                    if (CurrentDocument?.CountryId > 0 && CurrentDocument?.DocumentTypeId > 0 && ((IsDocumentNumberVisible == true && !string.IsNullOrEmpty(CurrentDocument?.DocumentNumber)) || IsPersonalIdVisible == true && !string.IsNullOrEmpty(CurrentDocument?.PersonalId)))
                    {
                        IsSubmitButtonEnabled = true;
                    }
                    else
                    {
                        IsSubmitButtonEnabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// The optional otp is null on a direct save and holds the code from OtpResultEvent
        /// otherwise.
        /// </summary>
        private async void SaveNewDocument(string otp = null)
        {
            try
            {
                // Falls back to PersonalId when no number was typed. For example, DocumentNumber
                // "" with PersonalId "X9" sends "X9" as both the number and the personal id.
                var docNumber = string.IsNullOrEmpty(DocumentNumber) == true ? PersonalId : DocumentNumber;

                // Built from the form state; SelectedCountry.Id becomes a uint and
                // SelectedDocumentType.Id a DocumentType value.
                AddIdDocumentRequest request = new AddIdDocumentRequest
                {
                    UserId = await Secure.GetUserId(),
                    DocumentCountryId = (uint)SelectedCountry.Id,
                    DocumentNumber = docNumber,
                    DocumentTypeId = (DocumentType)SelectedDocumentType.Id,
                    PersonalId = PersonalId,
                    Otp = otp
                };

                AddIdDocumentResponse result = (AddIdDocumentResponse)await CoreClientHelper.Execute(CoreClientEnum.AddIdDocument, request, true);

                if (result.StatusCode == StatusCode.Success)
                {
                    // The OTP page, when one was used, is above the detail page.
                    SystemResources.Otp.OtpResultEvent -= this.OtpResultEvent;
                    if (!string.IsNullOrEmpty(otp))
                        await SystemResources.Otp.CloseOtp();

                    // Leaves the detail page after any OTP page is closed; LoadDocuments then
                    // refetches the list so the new entry appears.
                    await SystemResources.GoBack();

                    LoadDocuments();
                }
                else
                {
                    // With OTP on, a failed status sends an error OtpResult on the OtpResult
                    // channel for the OTP flow to handle. With OTP off, no message is sent.
                    if (UserInfo.IsOtpOn == true)
                    {
                        MessagingCenter.Send(new OtpResult("", "", OtpActionTypeEnum.Error), MessagingCenterProperty.OtpResult);
                    }
                }
            }
            catch (Exception ex)
            { SystemResources.LogError(ex); }
        }

        /// <summary>
        /// Edit-mode twin of SaveNewDocument that takes every value from CurrentDocument.
        /// DocumentId, CountryId and DocumentTypeId must have values, since .Value on an empty one
        /// throws before any request is made and is only logged.
        /// </summary>
        private async void UpdateDocument(string otp = null)
        {
            try
            {
                // Same number fallback as for a new document, applied to the stored document's
                // fields.
                var docNumber = string.IsNullOrEmpty(CurrentDocument.DocumentNumber) == true ? CurrentDocument.PersonalId : CurrentDocument.DocumentNumber;

                UpdateIdDocumentRequest request = new UpdateIdDocumentRequest
                {
                    UserId = await Secure.GetUserId(),
                    DocumentId = CurrentDocument.DocumentId.Value,
                    DocumentCountryId = CurrentDocument.CountryId.Value,
                    DocumentNumber = docNumber,
                    DocumentTypeId = (DocumentType)CurrentDocument.DocumentTypeId.Value,
                    PersonalId = CurrentDocument.PersonalId,
                    Otp = otp
                };

                UpdateIdDocumentResponse result = (UpdateIdDocumentResponse)await CoreClientHelper.Execute(CoreClientEnum.UpdateIdDocument, request, true);

                if (result.StatusCode == StatusCode.Success)
                {
                    SystemResources.Otp.OtpResultEvent -= this.OtpResultEvent;
                    if (!string.IsNullOrEmpty(otp))
                        await SystemResources.Otp.CloseOtp();

                    await SystemResources.GoBack();

                    LoadDocuments();
                }
                else
                {
                    if (UserInfo.IsOtpOn == true)
                    {
                        MessagingCenter.Send(new OtpResult("", "", OtpActionTypeEnum.Error), MessagingCenterProperty.OtpResult);
                    }
                }
            }
            catch (Exception ex)
            { SystemResources.LogError(ex); }
        }

        /// <summary>
        /// Entered by the OTP flow; the code becomes the request's Otp, and the password argument
        /// is not used. An empty code means the OTP page was closed: it unsubscribes, so codes
        /// asked for by other pages do not reach it, and nothing is sent. A saved document
        /// unsubscribes too; a refused code keeps it for the next code.
        /// </summary>
        private void OtpResultEvent(string code, string password)
        {
            if (string.IsNullOrEmpty(code))
            {
                SystemResources.Otp.OtpResultEvent -= this.OtpResultEvent;
                return;
            }

            // IsNew was last set by ItemCommand or AddNewDocumentCommand and chooses which request
            // carries the code.
            if (this.IsNew)
                this.SaveNewDocument(code);
            else
                this.UpdateDocument(code);
        }
        #endregion

        #region Commands
        public Command SaveCommand
        {
            get
            {
                // Each read of this property builds a new Command around the same logic.
                return new Command((() =>
                  {
                      try
                      {
                          if (UserInfo.IsOtpOn == true)
                          {
                              // Removing before adding keeps exactly one subscription however
                              // often save is tapped, so one code triggers one request.
                              SystemResources.Otp.OtpResultEvent -= this.OtpResultEvent;
                              SystemResources.Otp.OtpResultEvent += this.OtpResultEvent;
                              // The request is sent later, from OtpResultEvent, once the OTP page
                              // returns a code.
                              SystemResources.Otp.OpenOtp(new OtpRequestObject());
                          }
                          else
                          {
                              if (IsNew)
                                  SaveNewDocument();
                              else
                                  UpdateDocument();
                          }

                      }
                      catch (Exception ex)
                      {
                          SystemResources.LogError(ex);
                      }
                  }));
            }
        }

        public Command ItemCommand
        {
            get
            {
                return new Command((async (object item) =>
                  {
                      try
                      {
                          if (item is DocumentResponseObject it)
                          {
                              // CurrentDocument and IsNew are set before LoadDocumentFields, which
                              // reads CurrentDocument and whose visibility setters run the edit
                              // branch of the submit check.
                              CurrentDocument = it;

                              IsNew = false;

                              // Documents in review or verified are read-only and hide the save
                              // button; any other status can be edited.
                              IsEditable = it.DocumentStatus != DocumentStatus.InReview && it.DocumentStatus != DocumentStatus.Verified;

                              IsSaveButtonVisible = IsEditable;

                              // Not awaited, so the detail page opens while the field flags are
                              // still being looked up.
                              LoadDocumentFields();

                              SystemResources.GoTo("IdDocumentDetailPage", this);
                          }

                      }
                      catch (Exception ex)
                      {
                          SystemResources.LogError(ex);
                      }
                  }));
            }
        }

        public Command AddNewDocumentCommand
        {
            get
            {
                return new Command((async () =>
                  {
                      try
                      {
                          // In the identity check the documents are photographed through the
                          // verification service instead of typed in.
                          if (ViewType == SharedViewsTypeEnum.Kyc)
                          {
                              OpenJumo();
                              return;
                          }

                          // These placeholders, named with the localized "Choose" text, get no Id
                          // here, so the submit check fails until real picks replace them.
                          SelectedCountry = new Db.CountryItem() { Name = LanguageHelper.GetString("Choose") };
                          SelectedDocumentType = new SelectableBaseObject { Name = LanguageHelper.GetString("Choose") };
                          DocumentNumber = "";
                          PersonalId = "";
                          IsDocumentNumberVisible = false;
                          IsPersonalIdVisible = false;
                          // IsNew is set after the setters above, whose own submit checks ran in
                          // the previous mode. The explicit check below recomputes the result for
                          // the new form.
                          IsNew = true;
                          IsSaveButtonVisible = true;

                          CheckSubmitButtonForEnable();

                          SystemResources.GoTo("IdDocumentDetailPage", this);

                      }
                      catch (Exception ex)
                      {
                          SystemResources.LogError(ex);
                      }
                  }));
            }
        }

        public Command CancelCommand
        {
            get
            {
                return new Command((async () =>
                  {
                      await SystemResources.GoBack();
                  }));
            }
        }

        public Command CountryCommand
        {
            get
            {
                return new Command((async () =>
                  {
                      try
                      {
                          // One-shot subscription: the handler unsubscribes after any
                          // CountrySelected message. It only changes SelectedCountry and leaves
                          // the list page when the message carries a CountryItem.
                          MessagingCenter.Subscribe<CountrySelected>(this, MessagingCenterProperty.CountrySelected, (async (CountrySelected result) =>
                          {
                              if (result?.Country is Db.CountryItem country)
                              {
                                  SelectedCountry = country;
                                  await SystemResources.GoBack();
                              }

                              MessagingCenter.Unsubscribe<CountrySelected>(this, MessagingCenterProperty.CountrySelected);
                          }), null);

                          // Passes the current Id so the list can mark it as chosen, or "0" when
                          // nothing is selected. The booleans interpolate as True and False.
                          var countryId = SelectedCountry == null ? "0" : SelectedCountry.Id.ToString();

                          SystemResources.GoTo($"CountriesListPage?CountryId={countryId}&ShowFlag={true}&ShowDialCode={false}");
                          
                      }
                      catch (Exception ex)
                      {
                          SystemResources.LogError(ex);
                      }
                  }));
            }
        }

        public Command DocumentTypeCommand
        {
            get
            {
                return new Command((async (object item) =>
                  {
                      try
                      {
                          // Same one-shot pattern as CountryCommand, with the handler in the
                          // CommonListSelected method.
                          MessagingCenter.Subscribe<CommonListSelected>(this, MessagingCenterProperty.CommonListSelected, CommonListSelected, null);

                          var selectedItemId = SelectedDocumentType == null ? "0" : SelectedDocumentType.Id.ToString();


                          // The query names the list to show, its headers, and the currently
                          // selected Id.
                          SystemResources.GoTo($"CommonListPage?SelectedItemId={selectedItemId}&NavHeader=DocumentTypes&ListHeader=DocumentTypes&ListType=SupportedDocumentTypeItem");

                      }
                      catch (Exception ex)
                      {
                          SystemResources.LogError(ex);
                      }
                  }));
            }
        }

        public Command CompleteCommand
        {
            get
            {
                return new Command((() =>
                  {
                      try
                      {
                          // Has the same effect as CancelCommand: a single step back.
                          CancelCommand.Execute(null);
                      }
                      catch (Exception ex)
                      {
                          SystemResources.LogError(ex);
                      }
                  }));
            }
        }

        async void CommonListSelected(CommonListSelected result)
        {
            if (result?.Item is SelectableBaseObject item)
            {
                // Assigning SelectedDocumentType starts the visibility lookup and submit check
                // before the page goes back.
                SelectedDocumentType = item;

                await SystemResources.GoBack();
            }

            // Unsubscribes even when the message carried no usable item, so each subscription
            // answers exactly one message.
            MessagingCenter.Unsubscribe<CommonListSelected>(this, MessagingCenterProperty.CommonListSelected);
        }


        #endregion
    }
}
