/*
 * Lists reasons a session ends, from reaching its duration limit to an admin kick-out or
 * re-authentication.
 */
namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient
{
    public enum TerminationCause
    {
        SessionDurationLimitReached = 0,
        Logout = 1,
        KickedOutByAdmin = 2,
        InvalidatedBySystem = 3,
        ReAuthentication = 4
    }
}
