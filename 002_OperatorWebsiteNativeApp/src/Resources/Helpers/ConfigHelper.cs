/*
 * Loads the app configuration lazily from a JSON file embedded in the assembly and keeps it on the
 * shared Static instance. The first read of Config while the backing field is null triggers
 * LoadConfig. LoadConfig deserializes the resource into a BaseConfig and stamps its ConfigType. On
 * failure the error is logged and Config stays null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Configs;
using System;
using System.IO;
using System.Reflection;

namespace Operator.Website.NativeApp.Resources.Helpers
{
    public class ConfigHelper
    {
        public static ConfigHelper Static { get; } = new ConfigHelper();

        public BaseConfig _config;

        public BaseConfig Config
        {
            get
            {
                if (_config == null)
                    LoadConfig();

                return _config;
            }
            set
            {
                _config = value;
            }
        }
        private void LoadConfig()
        {
            try
            {
                var type = ConfigTypeEnum.SolmeDex;
                type = ConfigTypeEnum.SolmeDex;
                var assembly = typeof(MainPage).GetTypeInfo().Assembly;
                // With an assembly named "App", the resource name becomes
                // "App.Resources.Configs.SolmeDex_Config.json".
                Stream stream = assembly.GetManifestResourceStream($"{assembly.GetName().Name}.Resources.Configs.{type}_Config.json");
                // If the resource is missing, the stream is null, the StreamReader constructor
                // throws, and the catch logs the exception.
                using (var reader = new StreamReader(stream))
                {
                    // The error handler marks each deserialization error as handled, so bad
                    // members are skipped rather than aborting the load.
                    Static.Config = JsonConvert.DeserializeObject<BaseConfig>(
                                       reader.ReadToEnd(),
                                       new JsonSerializerSettings
                                       {
                                           Error = (object sender, Newtonsoft.Json.Serialization.ErrorEventArgs error) => error.ErrorContext.Handled = true
                                       });
                    // Runs after deserialization, so it overrides any ConfigType value present in
                    // the JSON.
                    Static._config.ConfigType = type;
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
    }
}
