// Stand-in for the Xamarin.Essentials library: the device's secure storage, kept in a JSON file under the app's data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Key-value store for credentials. The file is secure-storage.json in the folder named by
    /// OPERATOR_APP_DATA, else LocalApplicationData/OperatorWebsiteNativeApp; every change rewrites
    /// it so values survive a restart.
    /// </summary>
    public static class SecureStorage
    {
        static readonly object locker = new object();
        static Dictionary<string, string> values;

        static string FilePath
        {
            get
            {
                var folder = Environment.GetEnvironmentVariable("OPERATOR_APP_DATA");
                if (string.IsNullOrEmpty(folder))
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "OperatorWebsiteNativeApp");
                Directory.CreateDirectory(folder);
                return Path.Combine(folder, "secure-storage.json");
            }
        }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    var path = FilePath;
                    values = File.Exists(path)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>()
                        : new Dictionary<string, string>();
                }
                return values;
            }
        }

        public static Task<string> GetAsync(string key)
        {
            lock (locker)
            {
                return Task.FromResult(Values.TryGetValue(key, out var value) ? value : null);
            }
        }

        public static Task SetAsync(string key, string value)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));
            lock (locker)
            {
                Values[key] = value;
                Save();
            }
            return Task.CompletedTask;
        }

        public static bool Remove(string key)
        {
            lock (locker)
            {
                var removed = Values.Remove(key);
                Save();
                return removed;
            }
        }

        static void Save()
        {
            // Values are written as plain JSON text in this stub, unlike Xamarin.Essentials, which
            // encrypts them with the Android keystore before storing them.
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }
    }
}
