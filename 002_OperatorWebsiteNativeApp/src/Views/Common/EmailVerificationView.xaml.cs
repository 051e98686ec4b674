/*
 * Exposes a header text and a view type as bindable properties on a reusable Xamarin.Forms view,
 * and copies each change onto the view model held in BindingContext so that it sees values set
 * from XAML or bindings.
 */
using System;

using Operator.Website.NativeApp.Resources;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Database;
using Operator.Website.NativeApp.ViewModels.Common;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Views.Common
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmailVerificationView : ContentView
    {
        #region public

        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(string), typeof(EmailVerificationView), null, BindingMode.OneWay);
        public string Header { get { return (string)GetValue(HeaderProperty); } set { SetValue(HeaderProperty, value); } }

        /// <summary>
        /// Defaults to Profile, and only changes are forwarded, so assigning Profile while it is
        /// already Profile raises no change and the view model keeps its own value.
        /// </summary>
        public static readonly BindableProperty ViewTypeProperty = BindableProperty.Create(nameof(ViewType), typeof(SharedViewsTypeEnum), typeof(EmailVerificationView), SharedViewsTypeEnum.Profile, BindingMode.OneWay);
        public SharedViewsTypeEnum ViewType { get { return (SharedViewsTypeEnum)GetValue(ViewTypeProperty); } set { SetValue(ViewTypeProperty, value); } }

        #endregion

        public EmailVerificationView()
        {
            InitializeComponent();

            try
            {
                // BindingContext must already be an EmailVerificationViewModel whenever Header or
                // ViewType changes, because the cast runs at that moment.
                this.PropertyChanged += (q, w) =>
                {
                    if (w.PropertyName == nameof(ViewType))
                        ((EmailVerificationViewModel)BindingContext).ViewType = ViewType;
                    else if (w.PropertyName == nameof(Header))
                        ((EmailVerificationViewModel)BindingContext).Header = Header;
                };
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
    }
}
