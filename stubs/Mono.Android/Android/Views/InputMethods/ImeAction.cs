// Stand-in for the android.view.inputmethod.EditorInfo action constants as bound by the Android
// runtime (Mono.Android).
namespace Android.Views.InputMethods
{
    /// <summary>
    /// The action key an input method shows for a text field.
    /// </summary>
    public enum ImeAction
    {
        Done = 6
    }
}
