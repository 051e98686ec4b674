/*
 * Maps a user-info JSON object onto typed properties through JsonPropertyName attributes.
 */
using System.Text.Json.Serialization;

namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    public class SolmeDexUserInfoObject
    {
        [JsonPropertyName("id")]
        public int Id { get; set; }

        [JsonPropertyName("active")]
        public bool Active { get; set; }

        [JsonPropertyName("coreId")]
        public int CoreId { get; set; }

        [JsonPropertyName("username")]
        public string Username { get; set; }

        /// <summary>
        /// CoreUsername and Currency are typed int, so System.Text.Json needs numbers at those
        /// keys; with default options, a quoted value there makes deserialization fail.
        /// </summary>
        [JsonPropertyName("coreUsername")]
        public int CoreUsername { get; set; }

        [JsonPropertyName("currency")]
        public int Currency { get; set; }

        [JsonPropertyName("balance")]
        public double Balance { get; set; }

        [JsonPropertyName("balanceCurrency")]
        public double BalanceCurrency { get; set; }
    }
}
