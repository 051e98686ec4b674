// Stand-in for the Xamarin.Essentials library: Share, which records and prints what the device's share sheet would show.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Share
    {
        static readonly DeviceOutput<ShareTextRequest> requests = new DeviceOutput<ShareTextRequest>();

        /// <summary>
        /// Every share request the device was given, oldest first.
        /// </summary>
        public static IReadOnlyList<ShareTextRequest> Requests => requests.Snapshot();

        /// <summary>
        /// Opens the device's share sheet with the request's address.
        /// </summary>
        public static Task RequestAsync(ShareTextRequest request)
        {
            if (request == null)
                throw new ArgumentNullException(nameof(request));
            if (string.IsNullOrWhiteSpace(request.Uri))
                throw new ArgumentException("The share request needs a Uri.", nameof(request));

            string message = "the device would open the share sheet for " + request.Uri;
            if (!string.IsNullOrEmpty(request.Title))
                message += " (title: " + request.Title + ")";
            if (!string.IsNullOrEmpty(request.Subject))
                message += " (subject: " + request.Subject + ")";
            requests.Add(request, message);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// What to share: an address, with the share sheet's title and the subject used by mail apps.
    /// </summary>
    public class ShareTextRequest
    {
        public string Uri { get; set; }

        public string Title { get; set; }

        public string Subject { get; set; }
    }
}
