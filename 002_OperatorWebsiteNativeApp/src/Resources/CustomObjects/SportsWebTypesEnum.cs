namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    /// <summary>
    /// Actions that web pages post to the app, matched by name without regard to case; Unknown is the default.
    /// </summary>
    public enum SportsWebTypesEnum
    {
        Unknown,
        Login,
        OnEventsLoad,
        LocationChange,
        DidNavigate,
        BetPlaced,
        CashedOut,
        BalanceChange,
        NavBarCount,
        UserUnauthorized,
        ShareLink,
        RedirectUrl,
        OpenDeposit,
        InternetConnection,
        Refresh,
        AcceptCookieResponse,
        ScrollY,
        ScrollRefreshStatus,
        BlankUrlAction
    }
}
