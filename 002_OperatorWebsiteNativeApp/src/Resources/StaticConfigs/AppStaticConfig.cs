/*
 * Supplies brand-specific logo size, margin, alignment and light and dark theme dictionaries
 * through one shared instance. Each public property passes its own name to GetValue, which picks a
 * value first by the current configuration and then by that name. Values are worked out again on
 * every read and are not cached. The constructor fixes the configuration to SolmeDex.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Operator.Website.NativeApp.Resources.ThemeResources;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;

namespace Operator.Website.NativeApp.Resources.StaticConfigs
{
    public class AppStaticConfig
    {
        private ConfigTypeEnum CurrentConfig { get; set; }
        /// <summary>
        /// Shared instance built once when the type is initialised. Its constructor has already
        /// chosen SolmeDex, so readers of Resources get the SolmeDex values.
        /// </summary>
        public static AppStaticConfig Resources { get; } = new AppStaticConfig();
        // Configurations spécifiques à Renvavex
        public ImageSource SportLogo => GetValue<ImageSource>(nameof(SportLogo));
        /// <summary>
        /// GetValue returns an int, such as 30 for SolmeDex, and the dynamic result converts
        /// implicitly to double, giving 30.0.
        /// </summary>
        public double SportLogoHeight => GetValue<double>(nameof(SportLogoHeight));
        public double SportLogoWidth => GetValue<double>(nameof(SportLogoWidth));
        public Thickness SportLogoMargin => GetValue<Thickness>(nameof(SportLogoMargin));
        public LayoutOptions SportLogoHorizontalOptions =>
            GetValue<LayoutOptions>(nameof(SportLogoHorizontalOptions));

        // Resource Dictionary configuration pour Light/Dark Theme
        public ResourceDictionary LightTheme => GetValue<ResourceDictionary>(nameof(LightTheme));
        /// <summary>
        /// Each read builds a new dictionary, so two reads give two separate instances.
        /// </summary>
        public ResourceDictionary DarkTheme => GetValue<ResourceDictionary>(nameof(DarkTheme));

        /// <summary>
        /// Permet de retrouver les valeurs à utiliser en fonction de la configuration courante
        /// </summary>
        private dynamic GetValue<T>(string propertyName)
        {
            // A configuration and property name pair with no case here falls through to the null
            // at the end. Only the ImageSource and ResourceDictionary properties can take that
            // null.
            switch (CurrentConfig)
            {
                case ConfigTypeEnum.Torsavex:
                    switch (propertyName)
                    {
                        // SportLogo receives this string as an ImageSource through the implicit
                        // string conversion that Xamarin.Forms defines.
                        case nameof(SportLogo): return "TorsavexLogoDark";
                        case nameof(SportLogoHeight): return 19;
                        case nameof(SportLogoWidth): return 108;
                        case nameof(SportLogoMargin): return new Thickness(0);
                        case nameof(SportLogoHorizontalOptions): return LayoutOptions.Center;
                        case nameof(LightTheme): return new TorsavexLightTheme();
                        case nameof(DarkTheme): return new TorsavexDarkTheme();
                    }
                    break;
                case ConfigTypeEnum.SolmeDex:
                    switch (propertyName)
                    {
                        case nameof(SportLogo): return "RENVAVEX_Logo";
                        case nameof(SportLogoHeight): return 30;
                        case nameof(SportLogoWidth): return 87;
                        // A left margin of 16 with Start alignment puts the logo at the left edge.
                        // The Torsavex branch instead centres its logo with no margin.
                        case nameof(SportLogoMargin): return new Thickness(16, 0, 0, 0);
                        case nameof(SportLogoHorizontalOptions): return LayoutOptions.Start;
                        case nameof(LightTheme): return new SolmeDexLightTheme();
                        case nameof(DarkTheme): return new SolmeDexDarkTheme();
                    }
                    break;
            }

            return null;
        }

        public AppStaticConfig()
        {
            // This is the only assignment to CurrentConfig, so the Torsavex branch of GetValue is
            // not reached.
            CurrentConfig = ConfigTypeEnum.SolmeDex;
        }
    }
}
