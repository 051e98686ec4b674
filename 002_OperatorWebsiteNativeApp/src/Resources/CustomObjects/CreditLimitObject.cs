/*
 * A JSON-mapped permissions object whose "bet" entry holds one flag saying whether betting is
 * allowed.
 */
using System.Text.Json.Serialization;

namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    public class PlayerMessagePermissionsObject
    {
        [JsonPropertyName("bet")]
        public PlayerMessageBetObject Bet { get; set; }
    }

    public class PlayerMessageBetObject
    {
        [JsonPropertyName("allowed")]
        public bool Allowed { get; set; }
    }
}
