// Stand-in for the Plugin.Fingerprint library: what the biometric prompt shows.
using System;

namespace Plugin.Fingerprint.Abstractions
{
    public class AuthenticationRequestConfiguration
    {
        /// <summary>
        /// Title of the prompt and the reason shown under it.
        /// </summary>
        public AuthenticationRequestConfiguration(string title, string reason)
        {
            if (string.IsNullOrWhiteSpace(title))
                throw new ArgumentNullException(nameof(title));
            if (reason == null)
                throw new ArgumentNullException(nameof(reason));

            Title = title;
            Reason = reason;
        }

        public string Title { get; }

        public string Reason { get; }
    }
}
