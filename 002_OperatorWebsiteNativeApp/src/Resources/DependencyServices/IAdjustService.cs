namespace Operator.Website.NativeApp.Resources.DependencyServices
{
    /// <summary>
    /// Sends the app's events to the attribution service.
    /// </summary>
    public interface IAdjustService
    {
        void SetPlaceBet(double amount, string currency, string betId, string sportType);

        void SetRegistrationFinished(string command, string userId, string montant, string codePromo);
    }
}
