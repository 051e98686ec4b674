// Stand-in for the Xamarin.CommunityToolkit library: the Translate markup extension
// ({ext:Translate Key} and {ext:Translate Text=Key}).
using System;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Xamarin.CommunityToolkit.Extensions
{
    /// <summary>
    /// Gives a one-way binding to the translation of <see cref="Text"/> in
    /// <see cref="LocalizationResourceManager.Current"/>, so the target follows culture changes.
    /// </summary>
    [ContentProperty(nameof(Text))]
    public class TranslateExtension : IMarkupExtension<BindingBase>
    {
        /// <summary>
        /// The resource key to translate.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The service provider is not used, so callers building views in code may pass null.
        /// </summary>
        public BindingBase ProvideValue(IServiceProvider serviceProvider)
        {
            return new Binding
            {
                Mode = BindingMode.OneWay,
                Path = $"[{Text}]",
                Source = LocalizationResourceManager.Current
            };
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        {
            return ProvideValue(serviceProvider);
        }
    }
}
