/*
 * A Grid-based list row that styles itself by its place in a list and forwards taps to a bound
 * command. When the binding context changes to a SelectableBaseObject, its ItemPosition sets the
 * corner rounding and whether the bottom separator shows. Any other binding context leaves the
 * previous values in place. A tap runs Command with CommandParameter.
 */
using System;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Resources.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomSelectableListItem : Grid
    {

        #region Bindable Properties
        
        /// <summary>
        /// Defaults to square corners until a binding context supplies a position.
        /// </summary>
        public static readonly BindableProperty CornerRadiusProperty
            = BindableProperty.Create("CornerRadius", typeof(CornerRadius), typeof(CustomSelectableListItem), new CornerRadius(0), BindingMode.OneWay);

        /// <summary>
        /// Defaults to true, so a row keeps its separator unless its position is Last or Alone.
        /// </summary>
        public static readonly BindableProperty HasBottomLineProperty
            = BindableProperty.Create("HasBottomLine", typeof(bool), typeof(CustomSelectableListItem), true, BindingMode.OneWay);
        
        public static readonly BindableProperty CommandProperty
            = BindableProperty.Create("Command", typeof(Command), typeof(CustomSelectableListItem), null, BindingMode.TwoWay);

        public static readonly BindableProperty CommandParameterProperty
            = BindableProperty.Create("CommandParameter", typeof(object), typeof(CustomSelectableListItem), null, BindingMode.TwoWay);

        #endregion

        #region Properties
        
        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
        public bool HasBottomLine
        {
            get => (bool)GetValue(HasBottomLineProperty);
            set => SetValue(HasBottomLineProperty, value);
        }
        /// <summary>
        /// Typed as the concrete Command class, so the getter's cast expects a Command instance.
        /// </summary>
        public Command Command
        {
            get => (Command)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        #endregion

        #region Constructors
        
        public CustomSelectableListItem()
        {
            InitializeComponent();
            // This try only guards subscribing the handler; exceptions raised inside the lambda
            // when the context later changes are not caught here.
            try
            {
                // Adds the binding context changing event handler
                BindingContextChanged += (q, w) =>
                {
                    // Checks if this control has a custom base object binding
                    if (!(BindingContext is SelectableBaseObject selectableBaseObject)) return;

                    // Checks the item position and adapts the view
                    switch (selectableBaseObject.ItemPosition)
                    {
                        // CornerRadius takes top-left, top-right, bottom-left, bottom-right, so a
                        // first row rounds only its top corners by 10 and keeps the line that
                        // separates it from the next row.
                        case CustomItemPositionEnum.First:
                            CornerRadius = new CornerRadius(10, 10, 0, 0);
                            HasBottomLine = true;
                            break;
                        case CustomItemPositionEnum.Middle:
                            CornerRadius = new CornerRadius(0);
                            HasBottomLine = true;
                            break;
                        // A last row rounds only its bottom corners and drops the separator, since
                        // no row follows it.
                        case CustomItemPositionEnum.Last:
                            CornerRadius = new CornerRadius(0, 0, 10, 10);
                            HasBottomLine = false;
                            break;
                        // A single row rounds all four corners and shows no separator.
                        case CustomItemPositionEnum.Alone:
                            CornerRadius = new CornerRadius(10);
                            HasBottomLine = false;
                            break;
                    }
                };
            }
            catch (Exception e)
            {
                SystemResources.LogError(e);
            }
        }
        
        #endregion


        #region Components Events

        /// <summary>
        /// The tap event for this control
        /// </summary>
        private void OnItemTapped(object sender, EventArgs e)
        {
            // Does nothing when no command is bound; CommandParameter is passed as it is, even if
            // it is null.
            Command?.Execute(CommandParameter);
        }
        
        #endregion

    }

}
