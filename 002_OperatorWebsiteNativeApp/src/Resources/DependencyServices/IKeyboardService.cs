using System;

namespace Operator.Website.NativeApp.Resources.DependencyServices
{
    /// <summary>
    /// Tells the shared code when the platform's soft keyboard opens and closes.
    /// </summary>
    public interface IKeyboardService
    {
        event EventHandler OnKeyboardShow;
        event EventHandler OnKeyboardHide;
    }
}
