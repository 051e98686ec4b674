/*
 * Exposes Header and ViewType as bindable properties on a Xamarin.Forms content view and copies
 * each change of them onto its PersonalDetailViewModel binding context. The constructor subscribes
 * to the view's own PropertyChanged event, so values set from XAML or through bindings reach the
 * view model.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.ViewModels.Common;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Views.Common
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PersonalDetailView : ContentView
    {
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(string), typeof(PersonalDetailView), null);
        /// <summary>
        /// ViewType defaults to Profile. That default is not pushed to the view model, because
        /// PropertyChanged fires only when a value actually changes.
        /// </summary>
        public static readonly BindableProperty ViewTypeProperty = BindableProperty.Create(nameof(ViewType), typeof(SharedViewsTypeEnum), typeof(PersonalDetailView), SharedViewsTypeEnum.Profile);

        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public SharedViewsTypeEnum ViewType
        {
            get { return (SharedViewsTypeEnum)GetValue(ViewTypeProperty); }
            set { SetValue(ViewTypeProperty, value); }
        }

        public PersonalDetailView()
        {
            InitializeComponent();

            try
            {
                PropertyChanged += (sender, args) =>
                {
                    // The cast requires BindingContext to be a PersonalDetailViewModel whenever
                    // either property changes. Other property names are ignored.
                    if (args.PropertyName == nameof(ViewType))
                        ((PersonalDetailViewModel)BindingContext).ViewType = ViewType;
                    else if (args.PropertyName == nameof(Header))
                        ((PersonalDetailViewModel)BindingContext).Header = Header;
                };
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
    }
}
