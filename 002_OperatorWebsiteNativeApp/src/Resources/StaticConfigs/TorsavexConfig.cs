namespace Operator.Website.NativeApp.Resources.StaticConfigs
{
    /// <summary>
    /// Holds no values; the Torsavex settings are returned by AppStaticConfig.
    /// </summary>
    public class TorsavexConfig
    {
        public TorsavexConfig() {}
        
    }
}
