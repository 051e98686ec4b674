/*
 * A Switch with a two-way IsChecked bindable property that is kept in step with the built-in
 * IsToggled. A value pushed from the binding source moves the switch without raising
 * ClickedCommand. A user toggle writes IsChecked back and then runs ClickedCommand with
 * CommandParameter. The Toggled subscription made in the constructor must exist for the user path
 * to work.
 */
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.Controls
{
    public class CustomSwitch : Switch
    {
        #region Static Methods and Variables
        public CustomSwitch()
        {
            this.Toggled += OnToggled;
        }

        public static readonly BindableProperty ClickedCommandProperty =
       BindableProperty.Create("ClickedCommand",
           typeof(Command), typeof(CustomSwitch));

        public static readonly BindableProperty CommandParameterProperty =
        BindableProperty.Create("CommandParameter",
           typeof(object), typeof(CustomSwitch));

        /// <summary>
        /// Two-way by default, so a user toggle written into IsChecked also updates the bound
        /// view-model property.
        /// </summary>
        public static readonly BindableProperty IsCheckedProperty =
          BindableProperty.Create("IsChecked",
          typeof(bool), typeof(CustomSwitch),
            defaultValue: false, defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: OnIsCheckedChanged);
        #endregion

        #region Calsses, Properties and Variables
        public Command ClickedCommand
        {
            get => (Command)GetValue(ClickedCommandProperty);
            set => SetValue(ClickedCommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        public bool IsChecked
        {
            get => (bool)GetValue(IsToggledProperty);
            set => SetValue(IsCheckedProperty, value);
        }
        #endregion

        #region Constructors and Destructors
        #endregion

        #region Static and Private Methods
        private static void OnIsCheckedChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            CustomSwitch control = (CustomSwitch)bindable;
            control.OnIsCheckedChanged(oldvalue, newvalue);
        }

        /// <summary>
        /// Detaches OnToggled while setting IsToggled, so a value coming from the binding is not
        /// treated as a user click. Without this, each change from the source would also execute
        /// ClickedCommand.
        /// </summary>
        protected virtual void OnIsCheckedChanged(object oldValue, object newValue)
        {
            this.Toggled -= OnToggled;

            IsToggled = (bool)newValue;

            this.Toggled += OnToggled;
        }

        private void OnToggled(object sender, ToggledEventArgs e)
        {
            // Writing IsChecked calls OnIsCheckedChanged only when the value differs. For example,
            // a user flip to true sets IsChecked from false to true, which sets IsToggled to the
            // true it already holds. Toggled therefore does not fire again and no loop forms.
            IsChecked = IsToggled;

            ClickedCommand?.Execute(CommandParameter);
        }
        #endregion

        #region Public and Protected Methods
        #endregion
    }
}
