// Stand-in for the Adjust attribution SDK (Com.Adjust.Sdk): AdjustEvent, one event to track with its
// revenue, order id and parameters.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Util;

namespace Com.Adjust.Sdk
{
    /// <summary>
    /// An event of the app's dashboard, named by its event token.
    /// </summary>
    public class AdjustEvent
    {
        readonly Dictionary<string, string> callbackParameters = new Dictionary<string, string>();
        readonly Dictionary<string, string> partnerParameters = new Dictionary<string, string>();

        public AdjustEvent(string eventToken)
        {
            EventToken = eventToken;
        }

        public string EventToken { get; }

        /// <summary>
        /// The revenue set by SetRevenue; null when none is set.
        /// </summary>
        public double? Revenue { get; private set; }

        public string Currency { get; private set; }

        public string OrderId { get; private set; }

        public IReadOnlyDictionary<string, string> CallbackParameters => callbackParameters;

        public IReadOnlyDictionary<string, string> PartnerParameters => partnerParameters;

        public void SetRevenue(double revenue, string currency)
        {
            Revenue = revenue;
            Currency = currency;
        }

        /// <summary>
        /// The order id lets the SDK drop a second report of the same order.
        /// </summary>
        public void SetOrderId(string orderId)
        {
            OrderId = orderId;
        }

        /// <summary>
        /// Adds a parameter for the app's own callback; a missing key or value leaves it out.
        /// </summary>
        public void AddCallbackParameter(string key, string value)
        {
            AddParameter(callbackParameters, "Callback", key, value);
        }

        /// <summary>
        /// Adds a parameter for the ad partners; a missing key or value leaves it out.
        /// </summary>
        public void AddPartnerParameter(string key, string value)
        {
            AddParameter(partnerParameters, "Partner", key, value);
        }

        public override string ToString()
        {
            string text = "'" + EventToken + "'";
            if (Revenue.HasValue)
                text += " revenue " + Revenue.Value.ToString(CultureInfo.InvariantCulture) + " " + Currency;
            if (OrderId != null)
                text += " order id " + OrderId;
            if (callbackParameters.Count > 0)
                text += " callback parameters " + Describe(callbackParameters);
            if (partnerParameters.Count > 0)
                text += " partner parameters " + Describe(partnerParameters);
            return text;
        }

        static void AddParameter(Dictionary<string, string> parameters, string kind, string key, string value)
        {
            if (string.IsNullOrEmpty(key))
            {
                Log.Error(Adjust.Tag, kind + " parameter key is missing");
                return;
            }
            if (string.IsNullOrEmpty(value))
            {
                Log.Error(Adjust.Tag, kind + " parameter value is missing for key " + key);
                return;
            }
            parameters[key] = value;
        }

        static string Describe(Dictionary<string, string> parameters)
        {
            return "{" + string.Join(", ", parameters.Select(pair => pair.Key + "=" + pair.Value)) + "}";
        }
    }
}
