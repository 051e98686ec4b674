namespace Operator.Website.NativeApp.Resources.Controls
{
    /// <summary>
    /// The bottom navigation bar items.
    /// </summary>
    public enum NavBarItemTypeEnum
    {
        None,
        Home,
        Sport,
        Live,
        MyBets,
        Promos,
        Profile
    }
}
