namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    /// <summary>
    /// Names of the address fields in the configuration feed.
    /// </summary>
    public enum ResidentialAddressKeyEnum
    {
        Region,
        Town,
        County,
        AddressLine1,
        AddressLine2,
        AddressLine3,
        PostCode
    }
}
