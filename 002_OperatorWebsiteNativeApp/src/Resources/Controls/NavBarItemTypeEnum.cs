namespace Operator.Website.NativeApp.Resources.Controls
{
    /// <summary>
    /// The bottom navigation bar items. Home comes first, so the sportsbook starts on its home page;
    /// None marks an item or route of no sportsbook tab.
    /// </summary>
    public enum NavBarItemTypeEnum
    {
        Home,
        Sport,
        Live,
        MyBets,
        Promos,
        Profile,
        None
    }
}
