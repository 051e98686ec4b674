/*
 * Draws a horizontal bar whose inner ProgressBox is animated to a width proportional to Value over
 * Maximum. Both a change of Value and a resize of the grid call ChangeProgress, which computes the
 * target width from the grid's current Width and runs a short easing animation from the box's
 * current width.
 */
using Operator.Website.NativeApp.Resources.Classes;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Resources.Controls
{
    public partial class CustomProgressBar : Grid
    {
        /// <summary>
        /// Binds two-way by default, and every change re-animates the bar through ChangeProgress.
        /// </summary>
        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create(
                propertyName: "Value",
                returnType: typeof(double),
                declaringType: typeof(CustomProgressBar),
                defaultValue: default(double),
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: OnValueChanged);
        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
        private static void OnValueChanged(BindableObject bindable, object oldvalue, object newvalue) =>
            ((CustomProgressBar)bindable).OnValueChanged(oldvalue, newvalue);
        protected virtual void OnValueChanged(object oldValue, object newValue) => ChangeProgress();

        /// <summary>
        /// Has no change callback, so a new Maximum only shows once Value or the grid's size next
        /// changes.
        /// </summary>
        public static readonly BindableProperty MaximumProperty =
            BindableProperty.Create(
                propertyName: "Maximum",
                returnType: typeof(double),
                declaringType: typeof(CustomProgressBar),
                defaultValue: (double)100);
        public double Maximum
        {
            get { return (double)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }
        public CustomProgressBar()
        {
            InitializeComponent();
            
            // The target width is a fraction of the grid's own Width, so every resize must
            // recompute it.
            this.SizeChanged += (q, w) =>
            {
                ChangeProgress();
            };
        }
        private void ChangeProgress()
        {
            try
            {
                // Width is -1 before the first layout pass, so nothing is animated until the grid
                // has a real size.
                if (Width < 0)
                    return;

                // For example, Width 300, Maximum 100 and Value 25 give a target of 300 / 100 * 25
                // = 75. A Value above Maximum gives a box wider than the grid.
                double width = Width / Maximum * Value;

                // Starts from the box's rendered width, so the bar moves on from where it is now
                // rather than jumping back to zero.
                Animation animation = new Animation(x => ProgressBox.WidthRequest = x, ProgressBox.Width, width);

                animation.Commit(ProgressBox, "WidthAnimation", 10, 200, Easing.CubicInOut, (finalValue, finished) => { }, null);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
    }
}
