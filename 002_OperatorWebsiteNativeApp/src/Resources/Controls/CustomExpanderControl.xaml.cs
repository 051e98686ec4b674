using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Resources.Controls
{
    /// <summary>
    /// A header row that shows or hides Content when tapped; it starts collapsed, and the arrow
    /// points up while the content is shown.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomExpanderControl : StackLayout
    {
        #region Bindable properties

        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(
            nameof(Header), typeof(string), typeof(CustomExpanderControl), null);

        /// <summary>
        /// The view shown under the header while expanded; it inherits this control's
        /// BindingContext.
        /// </summary>
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(
            nameof(Content), typeof(View), typeof(CustomExpanderControl), null, propertyChanged: OnContentChanged);

        #endregion

        #region Fields

        bool _isExpanded;

        #endregion

        #region Constructors

        public CustomExpanderControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        public string Header
        {
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        #endregion

        #region Methods

        private static void OnContentChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (CustomExpanderControl)bindable;
            // Property callbacks can run from the base constructor, before the named parts exist.
            if (control.ContentHost == null) return;
            control.ContentHost.Content = control.Content;
        }

        private void OnHeaderTapped(object sender, EventArgs e)
        {
            _isExpanded = !_isExpanded;
            ContentHost.IsVisible = _isExpanded;
            ArrowImage.Rotation = _isExpanded ? 180 : 0;
        }

        #endregion
    }
}
