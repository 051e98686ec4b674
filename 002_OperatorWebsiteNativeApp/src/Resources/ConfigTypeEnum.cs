namespace Operator.Website.NativeApp.Resources
{
    /// <summary>
    /// The operator whose config is loaded; the name is part of the config resource name.
    /// </summary>
    public enum ConfigTypeEnum
    {
        SolmeDex,
        Torsavex
    }
}
