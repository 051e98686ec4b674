namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    /// <summary>
    /// Document type ids of the configuration feed; "DocumentType" followed by the member name is
    /// the text resource key of each type.
    /// </summary>
    public enum DocumentTypeEnum
    {
        IDCard = 1,
        Passport = 2,
        HomeRegistry = 3,
        DriverLicense = 4,
        Warrant = 5,
        BankAccountID = 6,
        BankStatement = 7,
        FaceID = 8,
        OtherDocuments = 9,
        OtherID = 10,
        ProofofAddress = 11,
        ScanofCard = 12,
        ScreenshotofeWallet = 13,
        SourceofFunds = 14
    }
}
