// Stand-in for the Plugin.Settings library: the ISettings contract that CrossSettings.Current offers.
using System;

namespace Plugin.Settings.Abstractions
{
    /// <summary>
    /// Key/value settings of the app. Every value is kept under its key in a settings file; a
    /// fileName of null means the app's default settings file.
    /// </summary>
    public interface ISettings
    {
        #region GetValueOrDefault
        /// <summary>
        /// Returns the stored value of the key, or defaultValue when the key is not stored or its
        /// stored text is not a value of the asked type.
        /// </summary>
        string GetValueOrDefault(string key, string defaultValue, string fileName = null);
        bool GetValueOrDefault(string key, bool defaultValue, string fileName = null);
        int GetValueOrDefault(string key, int defaultValue, string fileName = null);
        long GetValueOrDefault(string key, long defaultValue, string fileName = null);
        float GetValueOrDefault(string key, float defaultValue, string fileName = null);
        double GetValueOrDefault(string key, double defaultValue, string fileName = null);
        decimal GetValueOrDefault(string key, decimal defaultValue, string fileName = null);
        DateTime GetValueOrDefault(string key, DateTime defaultValue, string fileName = null);
        Guid GetValueOrDefault(string key, Guid defaultValue, string fileName = null);
        #endregion

        #region AddOrUpdateValue
        /// <summary>
        /// Stores the value under the key and writes the settings file. A null string removes the
        /// key. Returns true once the value is stored.
        /// </summary>
        bool AddOrUpdateValue(string key, string value, string fileName = null);
        bool AddOrUpdateValue(string key, bool value, string fileName = null);
        bool AddOrUpdateValue(string key, int value, string fileName = null);
        bool AddOrUpdateValue(string key, long value, string fileName = null);
        bool AddOrUpdateValue(string key, float value, string fileName = null);
        bool AddOrUpdateValue(string key, double value, string fileName = null);
        bool AddOrUpdateValue(string key, decimal value, string fileName = null);
        bool AddOrUpdateValue(string key, DateTime value, string fileName = null);
        bool AddOrUpdateValue(string key, Guid value, string fileName = null);
        #endregion

        #region Remove, Clear, Contains
        /// <summary>
        /// Removes the key and its value.
        /// </summary>
        void Remove(string key, string fileName = null);

        /// <summary>
        /// Removes every key of the settings file.
        /// </summary>
        void Clear(string fileName = null);

        /// <summary>
        /// Tells whether a value is stored under the key.
        /// </summary>
        bool Contains(string key, string fileName = null);
        #endregion
    }
}
