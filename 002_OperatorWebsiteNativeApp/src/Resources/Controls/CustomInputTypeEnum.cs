namespace Operator.Website.NativeApp.Resources.Controls
{
    /// <summary>
    /// What a CustomInput holds under its header.
    /// </summary>
    public enum CustomInputTypeEnum
    {
        Entry,
        Picker,
        DatePicker,
        Label
    }
}
