// Stand-in for the Rg.Plugins.Popup library: the popup stack behind PopupNavigation.Instance.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    /// <summary>
    /// Keeps the shown popups in order and gives each the page lifecycle: a pushed page joins the
    /// application's element tree (so its application resources and dynamic resources resolve),
    /// receives Appearing and plays its animation; a removed page plays its animation, receives
    /// Disappearing and leaves the tree. The page underneath gets no lifecycle call, as a popup only
    /// covers it. Work is done on the main thread.
    /// </summary>
    internal sealed class PopupNavigationImpl : IPopupNavigation
    {
        #region Fields

        private readonly List<PopupPage> _popupStack = new List<PopupPage>();

        /// <summary>
        /// Pages whose Parent was set by the push, so only those are detached again on removal.
        /// </summary>
        private readonly HashSet<PopupPage> _parentedPages = new HashSet<PopupPage>();

        #endregion

        #region IPopupNavigation

        public IReadOnlyList<PopupPage> PopupStack => _popupStack.AsReadOnly();

        public Task PushAsync(PopupPage page, bool animate = true)
        {
            return OnMainThread(() => PushInternalAsync(page, animate));
        }

        /// <summary>
        /// Removes the topmost popup; throws when none is shown.
        /// </summary>
        public Task PopAsync(bool animate = true)
        {
            return OnMainThread(() =>
            {
                var page = _popupStack.LastOrDefault();
                if (page == null)
                    throw new InvalidOperationException("No page in the popup stack.");

                return RemoveInternalAsync(page, animate);
            });
        }

        /// <summary>
        /// Removes every popup, all at once; throws when none is shown.
        /// </summary>
        public Task PopAllAsync(bool animate = true)
        {
            return OnMainThread(() =>
            {
                if (_popupStack.Count == 0)
                    throw new InvalidOperationException("No page in the popup stack.");

                var pages = _popupStack.ToList();
                return Task.WhenAll(pages.Select(page => RemoveInternalAsync(page, animate)));
            });
        }

        /// <summary>
        /// Removes <paramref name="page"/> wherever it is in the stack; throws when it is not shown.
        /// </summary>
        public Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            if (page == null)
                throw new ArgumentNullException(nameof(page));

            return OnMainThread(() =>
            {
                if (!_popupStack.Contains(page))
                    throw new InvalidOperationException("The page is not in the popup stack.");

                return RemoveInternalAsync(page, animate);
            });
        }

        #endregion

        #region Private methods

        private async Task PushInternalAsync(PopupPage page, bool animate)
        {
            if (page == null)
                throw new ArgumentNullException(nameof(page));
            if (_popupStack.Contains(page))
                throw new InvalidOperationException("The page is already in the popup stack.");

            _popupStack.Add(page);

            if (page.Parent == null && Application.Current != null)
            {
                page.Parent = Application.Current;
                _parentedPages.Add(page);
            }

            var animation = animate ? page.Animation : null;
            animation?.Preparing(page.Content, page);

            page.SendAppearing();

            if (animation != null)
                await animation.Appearing(page.Content, page);
        }

        /// <summary>
        /// The page leaves the stack at once, so a second pop made while this one is animating
        /// takes the next page, and the returned task completes once the page is fully gone.
        /// </summary>
        private async Task RemoveInternalAsync(PopupPage page, bool animate)
        {
            _popupStack.Remove(page);

            var animation = animate ? page.Animation : null;
            if (animation != null)
                await animation.Disappearing(page.Content, page);

            page.SendDisappearing();

            animation?.Disposing(page.Content, page);

            if (_parentedPages.Remove(page))
                page.Parent = null;
        }

        /// <summary>
        /// Runs <paramref name="action"/> here when already on the main thread, otherwise posts it
        /// there; either way the returned task follows the action, errors included.
        /// </summary>
        private static Task OnMainThread(Func<Task> action)
        {
            if (!Device.IsInvokeRequired)
            {
                try
                {
                    return action();
                }
                catch (Exception ex)
                {
                    return Task.FromException(ex);
                }
            }

            var completion = new TaskCompletionSource<bool>();
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    await action();
                    completion.TrySetResult(true);
                }
                catch (Exception ex)
                {
                    completion.TrySetException(ex);
                }
            });

            return completion.Task;
        }

        #endregion
    }
}
