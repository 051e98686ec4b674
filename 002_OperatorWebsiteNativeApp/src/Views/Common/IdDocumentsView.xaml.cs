/*
 * A reusable Xamarin.Forms view that takes a header text and a view type from its parent and
 * copies each new value into the IdDocumentsViewModel held in its BindingContext. Bindings set the
 * two bindable properties, the view's PropertyChanged event fires, and a handler assigns the
 * matching view model property.
 */
using System;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.ViewModels.Common;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Operator.Website.NativeApp.Resources.Classes.SystemResources;

namespace Operator.Website.NativeApp.Views.Common
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IdDocumentsView
    {
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(string), typeof(IdDocumentsView), default(string));
        public string Header { get { return (string)GetValue(HeaderProperty); } set { SetValue(HeaderProperty, value); } }

        /// <summary>
        /// Profile is the default, so setting Profile before any other value raises no change and
        /// the view model keeps its own ViewType.
        /// </summary>
        public static readonly BindableProperty ViewTypeProperty = BindableProperty.Create(nameof(ViewType), typeof(SharedViewsTypeEnum), typeof(IdDocumentsView), SharedViewsTypeEnum.Profile);
        public SharedViewsTypeEnum ViewType { get { return (SharedViewsTypeEnum)GetValue(ViewTypeProperty); } set { SetValue(ViewTypeProperty, value); } }

        public IdDocumentsView()
        {
            InitializeComponent();

            try
            {
                // Both copies cast BindingContext, so it must already hold an IdDocumentsViewModel
                // when either property changes; a value set earlier is not sent again.
                PropertyChanged += (q, w) =>
                {
                    if (w.PropertyName == nameof(ViewType))
                        ((IdDocumentsViewModel)BindingContext).ViewType = ViewType;
                    else if (w.PropertyName == nameof(Header))
                        ((IdDocumentsViewModel)BindingContext).Header = Header;
                };
            }
            catch (Exception ex) { LogError(ex); };
        }
    }
}
