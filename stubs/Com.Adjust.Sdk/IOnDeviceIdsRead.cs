// Stand-in for the Adjust attribution SDK (Com.Adjust.Sdk): the listener that Adjust.GetGoogleAdId
// answers.
namespace Com.Adjust.Sdk
{
    /// <summary>
    /// Told the device's Google advertising id once it has been read.
    /// </summary>
    public interface IOnDeviceIdsRead
    {
        void OnGoogleAdIdRead(string googleAdId);
    }
}
