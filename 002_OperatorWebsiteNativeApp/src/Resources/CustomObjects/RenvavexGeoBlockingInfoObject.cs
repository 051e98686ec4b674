/*
 * Maps the JSON key "authorized" to one flag; an absent key leaves it false.
 */
using System.Text.Json.Serialization;

namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    public class RenvavexGeoBlockingInfoObject
    {
        [JsonPropertyName("authorized")]
        public bool authorized { get; set; }
    }
}
