/*
 * A tappable menu row whose rounded corners and bottom separator depend on where it sits among its
 * sibling rows. When its visibility or layout changes, it looks at its parent StackLayout and, if
 * every visible child is this control type, gives each one a position of First, Middle, Last or
 * Alone. The ItemPosition change callback turns that position into a CornerRadius and a
 * HasBottomLine value. A tap runs Command with CommandParameter unless Clickable is false.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CustomItemPositionEnum = Operator.Website.NativeApp.Resources.CustomObjects.CustomItemPositionEnum;

namespace Operator.Website.NativeApp.Resources.Controls;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class CustomMenuArrowItem : Grid
{
	public static readonly BindableProperty IconProperty = BindableProperty.Create(
		nameof(Icon), typeof(ImageSource), typeof(CustomMenuArrowItem), null,BindingMode.OneWay);
	public static readonly BindableProperty TextProperty = BindableProperty.Create(
		nameof(Text), typeof(string), typeof(CustomMenuArrowItem), null,BindingMode.OneWay);
	public static readonly BindableProperty SelectedTextProperty = BindableProperty.Create(
		nameof(SelectedText), typeof(string), typeof(CustomMenuArrowItem), null,BindingMode.OneWay);
	public static readonly BindableProperty HasBottomLineProperty = BindableProperty.Create(
		nameof(HasBottomLine), typeof(bool), typeof(CustomMenuArrowItem), true,BindingMode.OneWay);
	public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(
		nameof(CornerRadius), typeof(CornerRadius), typeof(CustomMenuArrowItem), new CornerRadius(0),
		BindingMode.OneWay);
	public static readonly BindableProperty IsSelectableProperty = BindableProperty.Create(
		nameof(IsSelectable), typeof(bool), typeof(CustomMenuArrowItem), true,
		BindingMode.OneWay);
	/// <summary>
	/// The default is Middle, which matches the defaults of CornerRadius (0) and HasBottomLine
	/// (true). The change callback runs only when the value actually changes, so a row that stays
	/// at Middle keeps those defaults without the callback running.
	/// </summary>
	public static readonly BindableProperty ItemPositionProperty = BindableProperty.Create(
		nameof(ItemPosition),
		typeof(CustomItemPositionEnum),
		typeof(CustomMenuArrowItem),
		CustomItemPositionEnum.Middle,
		propertyChanged: OnItemPositionChanged,
		defaultBindingMode: BindingMode.TwoWay);
	
	public static readonly BindableProperty CommandProperty = BindableProperty.Create(
		nameof(Command), typeof(Command), typeof(CustomMenuArrowItem), null, BindingMode.TwoWay);
	public static readonly BindableProperty CommandParameterProperty =
		BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(CustomMenuArrowItem), null,
			BindingMode.TwoWay);

	public ImageSource Icon
	{
		get => (ImageSource)GetValue(IconProperty);
		set => SetValue(IconProperty, value);
	}
	public string Text
	{
		get => (string)GetValue(TextProperty);
		set => SetValue(TextProperty, value);
	}
	public string SelectedText
	{
		get => (string)GetValue(SelectedTextProperty);
		set => SetValue(SelectedTextProperty, value);
	}
	public bool HasBottomLine
	{
		get => (bool)GetValue(HasBottomLineProperty);
		set => SetValue(HasBottomLineProperty, value);
	}
	
	public CornerRadius CornerRadius
    {
	    get => (CornerRadius)GetValue(CornerRadiusProperty);
	    set => SetValue(CornerRadiusProperty, value);
    }
	public bool IsSelectable
    {
	    get => (bool)GetValue(IsSelectableProperty);
	    set => SetValue(IsSelectableProperty, value);
    }
	
	public CustomItemPositionEnum ItemPosition
	{
		get => (CustomItemPositionEnum)GetValue(ItemPositionProperty);
		set => SetValue(ItemPositionProperty, value);
	}
	
	private static void OnItemPositionChanged(BindableObject bindable, object oldvalue, object newvalue)
	{
		var run = (CustomMenuArrowItem)bindable;
		run.OnItemPositionChanged(oldvalue, newvalue);
	}
	
	/// <summary>
	/// CornerRadius takes topLeft, topRight, bottomLeft, bottomRight. First therefore rounds only
	/// the top two corners, and Last rounds only the bottom two. Any value outside the four cases
	/// leaves both properties as they were.
	/// </summary>
	protected virtual void OnItemPositionChanged(object oldValue, object newValue)
	{
		switch (newValue)
		{
			case CustomItemPositionEnum.First:
			   CornerRadius = new CornerRadius(10F, 10F, 0, 0);
			   HasBottomLine = true;
			   break;
			case CustomItemPositionEnum.Middle:
			   CornerRadius = new CornerRadius(0);
			   HasBottomLine = true;
			   break;
			case CustomItemPositionEnum.Last:
			   CornerRadius = new CornerRadius(0, 0, 10F, 10F);
			   HasBottomLine = false;
			   break;
			case CustomItemPositionEnum.Alone:
			   CornerRadius = new CornerRadius(10F);
			   HasBottomLine = false;
			   break;
		}
		
		// Binds the background to the resource key dynamically, so the color follows later changes
		// to that resource.
		BackBox.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorBackgroundInput");
	}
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
	
	/// <summary>
	/// Defaults to true. When false, taps are ignored but Command stays bound.
	/// </summary>
	public static readonly BindableProperty ClickableProperty =
		BindableProperty.Create(nameof(Clickable), typeof(bool), typeof(CustomMenuArrowItem), true);
	public bool Clickable
	{
		get => (bool)GetValue(ClickableProperty);
		set => SetValue(ClickableProperty, value);
	}
	
	public CustomMenuArrowItem()
	{
		InitializeComponent();

		// Hiding or showing any row changes which rows count as first and last. Each row's own
		// handler therefore recomputes the whole group.
		PropertyChanged += (q, w) =>
		{
			if (w.PropertyName == "IsVisible") UpdatePositions();
		};
		LayoutChanged += (a, b) => { UpdatePositions(); };
	}
	
	/// <summary>
	/// A null Command is skipped without error.
	/// </summary>
	private void OnItemTapped(object sender, EventArgs e)
	{
		if (Clickable)
			Command?.Execute(CommandParameter);
	}

	private void UpdatePositions()
	{
		try
		{
			// If the parent is not a non-empty StackLayout, positions are left unchanged, but the
			// background is still reapplied.
			if (Parent is StackLayout { Children.Count: > 0 } stackLayout)
			{
				var visibles = stackLayout.Children.Where(s => s.IsVisible).ToList();
				
				// If any visible sibling is a different control, positions are left as they are so
				// that mixed layouts are not restyled.
				if (visibles.Any(s => s.GetType() != typeof(CustomMenuArrowItem)))
					return;
				
				foreach (var element in visibles)
				{
					if (element is not CustomMenuArrowItem cross) 
						continue;
					
					// With three visible rows, the result is First, Middle, Last. If the middle
					// row is hidden, the remaining two become First and Last. A single visible row
					// becomes Alone. The comparisons check references against the visible list
					// only.
					if (visibles.Count == 1) cross.ItemPosition = CustomItemPositionEnum.Alone;
					else if (cross == visibles.First()) cross.ItemPosition = CustomItemPositionEnum.First;
					else if (cross == visibles.Last()) cross.ItemPosition = CustomItemPositionEnum.Last;
					else cross.ItemPosition = CustomItemPositionEnum.Middle;
				}
			}
			
			BackBox.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorBackgroundInput");
		}
		catch (Exception e)
		{
			// Errors during layout are logged and swallowed, so a layout pass does not crash the
			// page.
			SystemResources.LogError(e);
		}
	}
}
