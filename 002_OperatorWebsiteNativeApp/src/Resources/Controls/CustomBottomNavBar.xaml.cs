/*
 * A Grid-based control whose layout is defined in compiled XAML and loaded by the constructor. It
 * exposes two bindable properties, Items and ItemTemplate, which pages can bind to supply the
 * bar's entries and the template used to show each one. Both properties are one-way and default to
 * null, so nothing is displayed until a collection is assigned.
 */
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Resources.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomBottomNavBar : Grid
    {
        /// <summary>
        /// The registered name "Items" must match the CLR wrapper below, or XAML bindings will not
        /// find it.
        /// </summary>
        public static readonly BindableProperty ItemsProperty = BindableProperty.Create("Items", typeof(ObservableCollection<NavBarItem>), typeof(CustomBottomNavBar), null, BindingMode.OneWay, null, null, null, null, null);

        public ObservableCollection<NavBarItem> Items
        {
            get
            {
                // Reads go through the bindable-property store, so a value set by binding or style
                // is what this returns.
                return (ObservableCollection<NavBarItem>)base.GetValue(CustomBottomNavBar.ItemsProperty);
            }
            set
            {
                base.SetValue(CustomBottomNavBar.ItemsProperty, value);
            }
        }

        /// <summary>
        /// Also one-way with a null default. Without a template, the markup has nothing to render
        /// each NavBarItem with.
        /// </summary>
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create("ItemTemplate", typeof(DataTemplate), typeof(CustomBottomNavBar), null, BindingMode.OneWay, null, null, null, null, null);

        public DataTemplate ItemTemplate
        {
            get
            {
                return (DataTemplate)base.GetValue(ItemTemplateProperty);
            }
            set
            {
                base.SetValue(ItemTemplateProperty, value);
            }
        }

        public CustomBottomNavBar()
        {
            // This loads the compiled XAML. It must run before any named child element is touched.
            InitializeComponent();
        }
    }
}
