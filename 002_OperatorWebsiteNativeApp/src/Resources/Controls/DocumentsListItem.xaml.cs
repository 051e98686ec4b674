/*
 * A Grid list item whose event handler runs a bindable Command, passing the item's BindingContext
 * as the parameter.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Resources.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DocumentsListItem : Grid
    {
        /// <summary>
        /// Two-way binding with a null default, so the item has no command until one is bound.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(Command), typeof(DocumentsListItem), null, BindingMode.TwoWay);

        public DocumentsListItem()
        {
            InitializeComponent();
        }

        public Command Command
        {
            get { return (Command)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        private void OnItemTapped(object sender, EventArgs e)
        {
            // When no command is bound, the handler does nothing.
            Command?.Execute(BindingContext);
        }
    }
}
