/*
 * Lists identity document kinds; numbering starts at 1, so zero names none.
 */
namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient
{
    public enum DocumentType
    {
        IdCard = 1,
        Passport = 2,
        HomeRegistry = 3,
        DrivingLicense = 4,
        Warrant = 5
    }

}
