using System;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Operator.Website.NativeApp.Resources.Classes
{
    /// <summary>
    /// The signed-in user's credentials and id, kept in the device's secure storage under the keys
    /// "Username", "Password" and "UserId".
    /// </summary>
    public static class Secure
    {
        public static async Task<uint> GetUserId()
        {
            var value = await SecureStorage.GetAsync("UserId");
            return uint.TryParse(value, out var userId) ? userId : 0;
        }

        public static Task<string> GetUsername()
        {
            return SecureStorage.GetAsync("Username");
        }

        public static Task<string> GetPassword()
        {
            return SecureStorage.GetAsync("Password");
        }

        public static Task SaveData(string key, object value)
        {
            return SecureStorage.SetAsync(key, Convert.ToString(value));
        }

        public static void RemoveData(string key)
        {
            SecureStorage.Remove(key);
        }
    }
}
