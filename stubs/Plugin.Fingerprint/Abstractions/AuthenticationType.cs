// Stand-in for the Plugin.Fingerprint library: the kinds of biometric sensor.
namespace Plugin.Fingerprint.Abstractions
{
    public enum AuthenticationType
    {
        None,
        Fingerprint,
        Face
    }
}
