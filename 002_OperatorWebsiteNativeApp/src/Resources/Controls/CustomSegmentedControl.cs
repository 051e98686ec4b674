/*
 * Builds a segmented picker from a Grid, giving each item its own equal-width column that holds
 * its label and a clear button over a shared rounded background, with a shadowed BoxView that
 * slides under the selected item. Replacing Items rebuilds all children in CreateControl, while a
 * change to Width or SelectedItem, or a button click, runs SetSelection to recolour labels, hide
 * separators next to the selection and animate the selector. Selection is held in each item's
 * IsSelected flag, and SelectedItem is resynced from the first flagged item. Exceptions in
 * building, selecting and clicking are logged, not rethrown.
 */
using Operator.Website.NativeApp.Resources.Classes;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.Controls
{
    /// <summary>
    /// A Grid with one column per item and a selector that slides under the selected one.
    /// </summary>
    public class CustomSegmentedControl : Grid
    {
        /// <summary>
        /// One selector instance lives through every rebuild: Children.Clear removes it and
        /// CreateControl adds it back in column 0.
        /// </summary>
        public BoxView Selector { get; set; }

        /// <summary>
        /// Makes the sliding selector and follows the control's own property changes (Items,
        /// SelectedItem, Width).
        /// </summary>
        public CustomSegmentedControl()
        {
            Selector = new BoxView { CornerRadius = 8 };
            Selector.SetDynamicResource(BackgroundColorProperty, "SegmentedControlSelectorBackground");
            PropertyChanged += HandlePropertyChanged;
        }

        /// <summary>
        /// Only replacing the whole collection raises PropertyChanged here, so adding to or
        /// removing from the existing collection does not rebuild the control.
        /// </summary>
        public ObservableCollection<CustomSegmentedControlItem> Items
        {
            get => (ObservableCollection<CustomSegmentedControlItem>)GetValue(ItemsProperty);
            set => SetValue(ItemsProperty, value);
        }
        public CustomSegmentedControlItem SelectedItem
        {
            get => (CustomSegmentedControlItem)GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public static readonly BindableProperty ItemsProperty = BindableProperty.Create(
           "Items",
           typeof(ObservableCollection<CustomSegmentedControlItem>),
           typeof(CustomSegmentedControl),
           new ObservableCollection<CustomSegmentedControlItem>(),
           BindingMode.TwoWay);

        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(
            "SelectedItem",
            typeof(CustomSegmentedControlItem),
            typeof(CustomSegmentedControl),
            null,
            BindingMode.TwoWay);

        /// <summary>
        /// With null or empty Items it returns before Children.Clear, so the children from the last
        /// build stay on screen.
        /// </summary>
        private void CreateControl()
        {
            try
            {
                if (Items == null || Items.Count == 0) return;
                Children.Clear();

                int colNdx = 0;
                //---we need to add a bkgnd to the Grid otherwise the clicks pass through to the window
                BoxView bkg = new BoxView()
                {
                    CornerRadius = 8
                };
                bkg.SetDynamicResource(BackgroundColorProperty, "SegmentedControlBackground");
                Grid.SetColumn(bkg, 0);
                Grid.SetColumnSpan(bkg, Items.Count);
                Children.Add(bkg);

                Grid.SetColumn(Selector, 0);
                ShadowEffect.SetColor(Selector, Color.Black);
                ShadowEffect.SetOffsetX(Selector, 0);
                ShadowEffect.SetOffsetY(Selector, 2);
                ShadowEffect.SetOpacity(Selector, 0.3);
                ShadowEffect.SetRadius(Selector, 2);

                Children.Add(Selector);
                // Separators are inserted at this captured index, which places them before the
                // selector in Children so they draw beneath it. Labels and buttons are added later
                // and draw above it, with each button last so it gets the tap.
                int selectorNdx = Children.IndexOf(Selector);

                this.ColumnDefinitions.Clear();
                foreach (CustomSegmentedControlItem item in Items)
                {
                    // With three items, separators go into columns 1 and 2 only, and the first
                    // item's separator is never added to the grid.
                    if (colNdx > 0 && Items.Count > 2)
                    {
                        //---we don't add separators for only 2 controls as the background control acts as a separator ---
                        item.Separator.SetDynamicResource(BackgroundColorProperty, "SegmentedControlSeparatorColor");
                        Grid.SetColumn(item.Separator, colNdx);
                        item.Separator.IsVisible = true;
                        Children.Insert(selectorNdx, item.Separator);
                    }

                    Button btn = new Button()
                    {
                        Style = (Style)Application.Current.Resources["ButtonClear"],
                        Padding = 0
                    };
                    Grid.SetColumn(btn, colNdx);
                    // The button carries its item as BindingContext so OnItemClicked can find out
                    // which item was tapped.
                    btn.BindingContext = item;
                    btn.Clicked += OnItemClicked;

                    this.ColumnDefinitions.Add(new ColumnDefinition());
                    Grid.SetColumn(item.Label, colNdx);
                    Children.Add(item.Label);
                    Children.Add(btn);
                    colNdx++;
                }
            }
            catch (Exception exc)
            {
                SystemResources.LogError(exc);
            }
        }
        private async void SetSelection()
        {
            try
            {
                foreach (CustomSegmentedControlItem item in Items)
                {
                    item.Label.SetDynamicResource(Label.TextColorProperty, "SegmentedControlTextColor");
                }

                // SelectedItem follows the IsSelected flags, so setting SelectedItem from outside
                // without flagging that item is undone here.
                var selected = Items.FirstOrDefault(s => s.IsSelected == true);
                if (selected != SelectedItem)
                    SelectedItem = Items.FirstOrDefault(s => s.IsSelected == true);

                if (SelectedItem != null)
                {
                    SelectedItem.Label.SetDynamicResource(Label.TextColorProperty, "SegmentedControlSelectedTextColor");
                    int index = Items.IndexOf(SelectedItem);
                    // Columns are equal, so the offset is width times index. For example, Width
                    // 300 with 3 items gives 100, and index 2 moves the selector to x = 200. A
                    // later Width change runs this again.
                    double width = this.Width / Items.Count;

                    // This hides the separators on both edges of the selected column, the selected
                    // item's own and the next item's, so no line shows inside or beside the
                    // highlight.
                    if (Items.Count > 2)
                    {
                        foreach (CustomSegmentedControlItem item in Items) item.Separator.IsVisible = true;
                        if (Items.Count > index)
                        {
                            CustomSegmentedControlItem current = Items[index];
                            current.Separator.IsVisible = false;
                        }
                        if (Items.Count > index + 1)
                        {
                            CustomSegmentedControlItem next = Items[index + 1];
                            next.Separator.IsVisible = false;
                        }
                    }

                    // The selector stays in column 0 and is moved by translation over 300 ms.
                    // Because the method is async void, callers do not wait for the animation to
                    // finish.
                    await Selector.TranslateTo((width * index), 0, 300, Easing.CubicInOut);
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        private void OnItemClicked(object sender, EventArgs e)
        {
            try
            {
                // ColumnDefinitions is filled only by CreateControl, so a click before any build
                // is ignored.
                if (ColumnDefinitions.Count > 0)
                {
                    Button btn = (Button)sender;
                    CustomSegmentedControlItem item = (CustomSegmentedControlItem)btn.BindingContext;
                    // ToList forces the lazy Select to run, which clears every item's flag before
                    // the tapped item is flagged.
                    Items.Select(s => s.IsSelected = false).ToList();
                    item.IsSelected = true;
                    SetSelection();
                }
            }
            catch (Exception exc)
            {
                SystemResources.LogError(exc);
            }
        }

        private void HandlePropertyChanged(object sender,
                PropertyChangedEventArgs e)
        {
            if (e.PropertyName == ItemsProperty.PropertyName)
            {
                this.CreateControl();
            }
            else if (e.PropertyName == WidthProperty.PropertyName || e.PropertyName == SelectedItemProperty.PropertyName)
            {
                this.SetSelection();
            }
        }
    }
}
