// Stand-in for the Xamarin.Essentials library: MainThread, handed on to the UI loop of Xamarin.Forms' device.
using System;
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    public static class MainThread
    {
        /// <summary>
        /// Runs the action on the UI thread: at once when already on it, otherwise posted through
        /// Device.BeginInvokeOnMainThread to the device's UI loop.
        /// </summary>
        public static void BeginInvokeOnMainThread(Action action)
        {
            if (action == null)
                throw new ArgumentNullException(nameof(action));

            if (Device.IsInvokeRequired)
                Device.BeginInvokeOnMainThread(action);
            else
                action();
        }
    }
}
