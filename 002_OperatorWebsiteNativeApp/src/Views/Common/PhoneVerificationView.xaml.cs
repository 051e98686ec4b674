/*
 * Wraps phone verification content in a Xamarin.Forms view that exposes Header and ViewType as
 * bindable properties, so a page can set them from XAML. Each change to either property is copied
 * into the PhoneVerificationViewModel held as the BindingContext, keeping view and view model in
 * step.
 */
using System;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.ViewModels.Common;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Views.Common {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PhoneVerificationView : ContentView {
        public static readonly BindableProperty HeaderProperty =
            BindableProperty.Create(nameof(Header), typeof(string), typeof(PhoneVerificationView), null, BindingMode.OneWay);

        /// <summary>
        /// Defaults to Profile, and a bindable property raises PropertyChanged only when its value
        /// actually changes, so the view model gets no ViewType until it is set to something other
        /// than Profile.
        /// </summary>
        public static readonly BindableProperty ViewTypeProperty =
            BindableProperty.Create(nameof(ViewType), typeof(SharedViewsTypeEnum), typeof(PhoneVerificationView), SharedViewsTypeEnum.Profile, BindingMode.OneWay);

        public string Header {
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public SharedViewsTypeEnum ViewType {
            get => (SharedViewsTypeEnum)GetValue(ViewTypeProperty);
            set => SetValue(ViewTypeProperty, value);
        }

        public PhoneVerificationView() {
            InitializeComponent();
            try {
                // The handler matches on the property name and copies the current value across;
                // the cast requires the BindingContext to already be a PhoneVerificationViewModel
                // whenever either property changes.
                PropertyChanged += (q,w) => {
                    if(w.PropertyName == nameof(ViewType))
                        ((PhoneVerificationViewModel)BindingContext).ViewType = ViewType;
                    else if(w.PropertyName == nameof(Header))
                        ((PhoneVerificationViewModel)BindingContext).Header = Header;
                };
            }
            catch(Exception ex) {
                SystemResources.LogError(ex);
            }
        }
    }
}
