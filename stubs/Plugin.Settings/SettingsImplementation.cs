// Stand-in for the Plugin.Settings library: the settings store behind CrossSettings.Current, kept in JSON files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings
{
    /// <summary>
    /// Keeps each settings file as a JSON object of key to text, in memory and on disk. Every value
    /// is written as invariant-culture text and parsed back into the type asked for. All reads and
    /// writes go through one lock, and each change rewrites the file so values survive a restart.
    /// </summary>
    internal sealed class SettingsImplementation : ISettings
    {
        #region Fields
        const string DataFolderVariable = "OPERATOR_APP_DATA";
        const string AppFolderName = "OperatorWebsiteNativeApp";
        const string DefaultFileName = "settings";

        readonly object locker = new object();
        readonly string dataFolder;
        readonly Dictionary<string, Dictionary<string, string>> files = new Dictionary<string, Dictionary<string, string>>(StringComparer.Ordinal);
        static readonly JsonSerializerOptions jsonOptions = new JsonSerializerOptions { WriteIndented = true };
        #endregion

        #region Constructor
        public SettingsImplementation()
        {
            // Settings are kept as JSON files in this folder, unlike the library, which stores
            // them in each platform's own preference store, such as SharedPreferences on Android.
            dataFolder = GetDataFolder();
            Directory.CreateDirectory(dataFolder);
        }
        #endregion

        #region GetValueOrDefault
        public string GetValueOrDefault(string key, string defaultValue, string fileName = null)
        {
            return TryGet(key, fileName, out string text) ? text : defaultValue;
        }

        public bool GetValueOrDefault(string key, bool defaultValue, string fileName = null)
        {
            return TryGet(key, fileName, out string text) && bool.TryParse(text, out bool value) ? value : defaultValue;
        }

        public int GetValueOrDefault(string key, int defaultValue, string fileName = null)
        {
            return TryGet(key, fileName, out string text) && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : defaultValue;
        }

        public long GetValueOrDefault(string key, long defaultValue, string fileName = null)
        {
            return TryGet(key, fileName, out string text) && long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out long value) ? value : defaultValue;
        }

        public float GetValueOrDefault(string key, float defaultValue, string fileName = null)
        {
            return TryGet(key, fileName, out string text) && float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float value) ? value : defaultValue;
        }

        public double GetValueOrDefault(string key, double defaultValue, string fileName = null)
        {
            return TryGet(key, fileName, out string text) && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double value) ? value : defaultValue;
        }

        public decimal GetValueOrDefault(string key, decimal defaultValue, string fileName = null)
        {
            return TryGet(key, fileName, out string text) && decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal value) ? value : defaultValue;
        }

        public DateTime GetValueOrDefault(string key, DateTime defaultValue, string fileName = null)
        {
            return TryGet(key, fileName, out string text) && DateTime.TryParseExact(text, "o", CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out DateTime value) ? value : defaultValue;
        }

        public Guid GetValueOrDefault(string key, Guid defaultValue, string fileName = null)
        {
            return TryGet(key, fileName, out string text) && Guid.TryParse(text, out Guid value) ? value : defaultValue;
        }
        #endregion

        #region AddOrUpdateValue
        public bool AddOrUpdateValue(string key, string value, string fileName = null)
        {
            if (value == null)
            {
                Remove(key, fileName);
                return true;
            }
            return Set(key, value, fileName);
        }

        public bool AddOrUpdateValue(string key, bool value, string fileName = null)
        {
            return Set(key, value.ToString(CultureInfo.InvariantCulture), fileName);
        }

        public bool AddOrUpdateValue(string key, int value, string fileName = null)
        {
            return Set(key, value.ToString(CultureInfo.InvariantCulture), fileName);
        }

        public bool AddOrUpdateValue(string key, long value, string fileName = null)
        {
            return Set(key, value.ToString(CultureInfo.InvariantCulture), fileName);
        }

        public bool AddOrUpdateValue(string key, float value, string fileName = null)
        {
            return Set(key, value.ToString("R", CultureInfo.InvariantCulture), fileName);
        }

        public bool AddOrUpdateValue(string key, double value, string fileName = null)
        {
            return Set(key, value.ToString("R", CultureInfo.InvariantCulture), fileName);
        }

        public bool AddOrUpdateValue(string key, decimal value, string fileName = null)
        {
            return Set(key, value.ToString(CultureInfo.InvariantCulture), fileName);
        }

        public bool AddOrUpdateValue(string key, DateTime value, string fileName = null)
        {
            return Set(key, value.ToString("o", CultureInfo.InvariantCulture), fileName);
        }

        public bool AddOrUpdateValue(string key, Guid value, string fileName = null)
        {
            return Set(key, value.ToString("D"), fileName);
        }
        #endregion

        #region Remove, Clear, Contains
        public void Remove(string key, string fileName = null)
        {
            CheckKey(key);
            lock (locker)
            {
                var values = Load(fileName);
                if (values.Remove(key))
                    Save(fileName, values);
            }
        }

        public void Clear(string fileName = null)
        {
            lock (locker)
            {
                var values = Load(fileName);
                values.Clear();
                Save(fileName, values);
            }
        }

        public bool Contains(string key, string fileName = null)
        {
            CheckKey(key);
            lock (locker)
            {
                return Load(fileName).ContainsKey(key);
            }
        }
        #endregion

        #region Storage
        /// <summary>
        /// The environment variable wins when it is set; otherwise the folder of the app under the
        /// user's local application data.
        /// </summary>
        static string GetDataFolder()
        {
            string folder = Environment.GetEnvironmentVariable(DataFolderVariable);
            if (!string.IsNullOrWhiteSpace(folder))
                return Path.GetFullPath(folder);

            string localData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            return Path.Combine(localData, AppFolderName);
        }

        static void CheckKey(string key)
        {
            if (string.IsNullOrEmpty(key))
                throw new ArgumentNullException(nameof(key));
        }

        bool TryGet(string key, string fileName, out string text)
        {
            CheckKey(key);
            lock (locker)
            {
                return Load(fileName).TryGetValue(key, out text) && text != null;
            }
        }

        bool Set(string key, string text, string fileName)
        {
            CheckKey(key);
            lock (locker)
            {
                var values = Load(fileName);
                if (values.TryGetValue(key, out string old) && old == text)
                    return true;
                values[key] = text;
                Save(fileName, values);
                return true;
            }
        }

        string GetFilePath(string fileName)
        {
            string name = string.IsNullOrEmpty(fileName) ? DefaultFileName : DefaultFileName + "." + fileName;
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            return Path.Combine(dataFolder, name + ".json");
        }

        /// <summary>
        /// Reads the settings file once and keeps it in memory. Called inside the lock.
        /// </summary>
        Dictionary<string, string> Load(string fileName)
        {
            string cacheKey = fileName ?? string.Empty;
            if (files.TryGetValue(cacheKey, out var values))
                return values;

            values = new Dictionary<string, string>(StringComparer.Ordinal);
            string path = GetFilePath(fileName);
            if (File.Exists(path))
            {
                try
                {
                    var stored = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path));
                    if (stored != null)
                    {
                        foreach (var pair in stored)
                            values[pair.Key] = pair.Value;
                    }
                }
                catch (JsonException ex)
                {
                    // An unreadable file starts over empty; it is rewritten on the next change.
                    Console.Error.WriteLine("Settings file " + path + " could not be read and starts empty: " + ex.Message);
                }
            }
            files[cacheKey] = values;
            return values;
        }

        /// <summary>
        /// Writes the whole file through a temporary file, so a stopped write never leaves half a
        /// file. Called inside the lock.
        /// </summary>
        void Save(string fileName, Dictionary<string, string> values)
        {
            Directory.CreateDirectory(dataFolder);
            string path = GetFilePath(fileName);
            string temporaryPath = path + ".tmp";
            File.WriteAllText(temporaryPath, JsonSerializer.Serialize(values, jsonOptions));
            File.Move(temporaryPath, path, true);
        }
        #endregion
    }
}
