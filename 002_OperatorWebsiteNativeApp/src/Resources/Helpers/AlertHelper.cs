/*
 * Shows popup dialogs by building a MessageBoxPage and pushing it onto the Rg.Plugins.Popup
 * navigation stack. Any exception raised while building or pushing is logged through
 * SystemResources.LogError instead of reaching the caller. The void methods are fire-and-forget,
 * so callers cannot await them. ShowAlertAsync completes once the push finishes.
 * ShowConfirmationAsync waits for the dialog's OnClose event and returns the choice it reports.
 */
using Operator.Website.NativeApp.Pages;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Rg.Plugins.Popup.Services;
using Singular.CorePlatform.NativeClientAPI.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Operator.Website.NativeApp.Resources.Helpers
{
    public static class AlertHelper
    {
        /// <summary>
        /// Fire-and-forget alert; passing true animates the push.
        /// </summary>
        public static async void ShowAlert(string message, AlertTypeEnum alertType, string close = "Ok")
        {
            try
            {
                var dialog = new MessageBoxPage(message, alertType, close);
                await PopupNavigation.Instance.PushAsync(dialog, true);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Calls PushAsync without the animate argument, so the library's default applies.
        /// </summary>
        public static async void ShowAlert(MessageParam param)
        {
            try
            {
                var dialog = new MessageBoxPage(param);
                await PopupNavigation.Instance.PushAsync(dialog);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        public static async void ShowEmptyModal(string title, string message)
        {
            try
            {
                // NoClose dialog; the title goes in the third argument, the slot the other
                // overloads use for the close-button label.
                var dialog = new MessageBoxPage(message, AlertTypeEnum.NoClose, title);
                await PopupNavigation.Instance.PushAsync(dialog, true);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// The returned Task completes when the push finishes, not when the user dismisses the
        /// dialog.
        /// </summary>
        public static async Task ShowAlertAsync(string message, AlertTypeEnum alertType, string close = "Ok")
        {
            try
            {
                var dialog = new MessageBoxPage(message, alertType, close);
                await PopupNavigation.Instance.PushAsync(dialog, true);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        public static async Task<bool> ShowConfirmationAsync(string message, string accept = "Yes", string cancel = "No")
        {
            // Bridges the dialog's OnClose callback to an awaitable result.
            var result = new TaskCompletionSource<bool>();
            try
            {
                var dialog = new MessageBoxPage(message, AlertTypeEnum.Confirmation, "", "", accept, cancel);

                // TrySetResult keeps the first close value and ignores any later ones.
                dialog.OnClose += (r) => { result.TrySetResult(r); };

                await PopupNavigation.Instance.PushAsync(dialog, true);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }

            // The only code that completes this task is the OnClose handler above.
            return await result.Task;
        }

        /// <summary>
        /// Each dictionary maps a string key to a StatusCode, and the dialog renders the whole
        /// list; the button label defaults to "GotIt".
        /// </summary>
        public static async void ShowListErrorsAlert(List<Dictionary<string, StatusCode>> errors, string close = "GotIt")
        {
            try
            {
                var dialog = new MessageBoxPage(errors, close);
                await PopupNavigation.Instance.PushAsync(dialog, true);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
    }
}
