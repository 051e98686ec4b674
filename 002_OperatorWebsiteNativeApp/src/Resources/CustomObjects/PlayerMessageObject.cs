using System.Text.Json.Serialization;

namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    /// <summary>
    /// The SolmeDex player-message service's answer: a message for the player and what the player
    /// is permitted to do.
    /// </summary>
    public class PlayerMessageObject
    {
        [JsonPropertyName("message")]
        public string Message { get; set; }

        [JsonPropertyName("permissions")]
        public PlayerMessagePermissionsObject Permissions { get; set; }
    }
}
