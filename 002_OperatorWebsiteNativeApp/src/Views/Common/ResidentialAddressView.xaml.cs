using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Classes;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Operator.Website.NativeApp.Views.Common
{
    /// <summary>
    /// Defines a <see cref="ContentView"/> representing the residential address.
    /// The rendering depends on the <see cref="SharedViewsTypeEnum"/>, either
    /// allowing modifications or only displaying the information.
    /// </summary>
    public partial class ResidentialAddressView : ContentView
    {
        #region Binding Properties
         
        public static readonly BindableProperty HeaderProperty =
            BindableProperty.Create(nameof(Header),
                    typeof(string),
                    typeof(ResidentialAddressView));

        /// <summary>
        /// Profile is the default here but is not sent to the view model unless ViewType is set to
        /// a different value.
        /// </summary>
        public static readonly BindableProperty ViewTypeProperty =
            BindableProperty.Create(nameof(ViewType),
                    typeof(SharedViewsTypeEnum),
                    typeof(ResidentialAddressView),
                defaultValue:SharedViewsTypeEnum.Profile);
        /// <summary>
        /// Header text
        /// </summary>
        public string Header
        {
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }
        /// <summary>
        /// Gets or sets a value indicating whether this view renders the 
        /// element for mofification (registration page) or only displaying 
        /// information (profile page).
        /// </summary>
        public SharedViewsTypeEnum ViewType
        {
            get => (SharedViewsTypeEnum)GetValue(ViewTypeProperty);
            set => SetValue(ViewTypeProperty, value);
        }
        #endregion binds
        /// <summary>
        /// Initializes a new instance of the <see cref="ResidentialAddressView"/> class.
        /// </summary>
        public ResidentialAddressView()
        {
            InitializeComponent();
            try
            {
                // Only changes are forwarded, so a property left at its default is never pushed to
                // the view model. The cast expects the view model set as BindingContext in the
                // XAML.
                PropertyChanged += (q, w) =>
                {
                    // The XAML binds to the view model, not to this view, so these two values
                    // reach the fields only through this copy. All other property changes are
                    // ignored.
                    if (w.PropertyName==ViewTypeProperty.PropertyName)
                    {
                        ((ViewModels.Common.ResidentialAddressViewModel)BindingContext).ViewType = ViewType;
                    }
                    else if (w.PropertyName == HeaderProperty.PropertyName)
                    {
                        ((ViewModels.Common.ResidentialAddressViewModel)BindingContext).Header = Header;
                    }
                };
            }
            catch (Exception error)
            {
                SystemResources.LogError(error);
            }
        }
    }
}
