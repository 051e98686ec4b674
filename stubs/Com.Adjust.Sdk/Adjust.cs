// Stand-in for the Adjust attribution SDK (Com.Adjust.Sdk): Adjust, the SDK's entry point. Plain: no
// server is contacted; the sessions and events that would be sent are written to the device log
// (tag "Adjust") and kept, and the device ids are made here, once per run.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Com.Adjust.Sdk
{
    /// <summary>
    /// Starts the SDK, follows the app's sessions and tracks its events.
    /// </summary>
    public static class Adjust
    {
        internal const string Tag = "Adjust";

        static readonly object locker = new object();
        static readonly List<AdjustEvent> trackedEvents = new List<AdjustEvent>();
        static readonly HashSet<string> orderIds = new HashSet<string>();
        static readonly Lazy<string> googleAdId = new Lazy<string>(() => Guid.NewGuid().ToString());
        static AdjustConfig config;
        static string adid;
        static bool resumed;
        static int sessions;

        /// <summary>
        /// The device's Adjust id: made when the first session starts, null before.
        /// </summary>
        public static string Adid
        {
            get
            {
                lock (locker)
                {
                    return adid;
                }
            }
        }

        /// <summary>
        /// Every event that would have been sent, oldest first.
        /// </summary>
        public static IReadOnlyList<AdjustEvent> TrackedEvents
        {
            get
            {
                lock (locker)
                {
                    return trackedEvents.ToArray();
                }
            }
        }

        /// <summary>
        /// Starts the SDK with the config. A config without an app token does not start it, and a
        /// second call leaves the first config in place.
        /// </summary>
        public static void OnCreate(AdjustConfig adjustConfig)
        {
            if (adjustConfig == null)
            {
                Log.Error(Tag, "AdjustConfig missing");
                return;
            }
            if (string.IsNullOrEmpty(adjustConfig.AppToken))
            {
                Log.Error(Tag, "Missing App Token: the SDK is not started");
                return;
            }

            lock (locker)
            {
                if (config != null)
                {
                    Log.Error(Tag, "Adjust already initialized");
                    return;
                }
                config = adjustConfig;
            }

            string secret = adjustConfig.SecretId.HasValue ? ", app secret " + adjustConfig.SecretId.Value : string.Empty;
            Log.Info(Tag, "SDK started for app token " + adjustConfig.AppToken + " in the " + adjustConfig.Environment + " environment" + secret);
        }

        /// <summary>
        /// The app came to the foreground: a session starts unless one is running already. The first
        /// session gives the device its Adjust id.
        /// </summary>
        public static void OnResume()
        {
            int session;
            string id;
            lock (locker)
            {
                if (config == null || resumed)
                    return;
                resumed = true;
                session = ++sessions;
                if (adid == null)
                    adid = Guid.NewGuid().ToString("N");
                id = adid;
            }
            Log.Info(Tag, "Session " + session + " started (adid " + id + ")");
        }

        /// <summary>
        /// The app went to the background: the running session is paused.
        /// </summary>
        public static void OnPause()
        {
            int session;
            lock (locker)
            {
                if (config == null || !resumed)
                    return;
                resumed = false;
                session = sessions;
            }
            Log.Info(Tag, "Session " + session + " paused");
        }

        /// <summary>
        /// Keeps the event and logs it as sent. Nothing is kept when the SDK was not started or the
        /// event has no token, nor for an order id that was tracked before.
        /// </summary>
        public static void TrackEvent(AdjustEvent adjustEvent)
        {
            if (adjustEvent == null)
            {
                Log.Error(Tag, "Event missing");
                return;
            }

            lock (locker)
            {
                if (config == null)
                {
                    Log.Error(Tag, "Event " + adjustEvent + " not tracked: the SDK was not started");
                    return;
                }
                if (string.IsNullOrEmpty(adjustEvent.EventToken))
                {
                    Log.Error(Tag, "Event not tracked: missing event token");
                    return;
                }
                if (adjustEvent.OrderId != null && !orderIds.Add(adjustEvent.OrderId))
                {
                    Log.Info(Tag, "Skipping duplicated order id " + adjustEvent.OrderId);
                    return;
                }
                trackedEvents.Add(adjustEvent);
            }
            Log.Info(Tag, "Event tracked: " + adjustEvent);
        }

        /// <summary>
        /// Reads the device's Google advertising id and hands it to the listener. The stand-in device
        /// has one random id for the whole run.
        /// </summary>
        public static void GetGoogleAdId(Context context, IOnDeviceIdsRead onDeviceIdsRead)
        {
            if (onDeviceIdsRead == null)
                return;
            onDeviceIdsRead.OnGoogleAdIdRead(googleAdId.Value);
        }
    }
}
