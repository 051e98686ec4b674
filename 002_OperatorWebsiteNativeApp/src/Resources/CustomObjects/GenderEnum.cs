namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    /// <summary>
    /// Gender names as the user info carries them; each name is also its text resource key.
    /// </summary>
    public enum GenderEnum
    {
        Female,
        Male,
        Other,
        PreferNotToSay
    }
}
