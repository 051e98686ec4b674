/*
 * Builds the modal OTP authorization sheet in code, binding its password fields, digit boxes and
 * submit button to a new OtpAuthorizationViewModel.
 */
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.ViewModels.Authorization;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using Application = Xamarin.Forms.Application;
using Entry = Xamarin.Forms.Entry;
using ScrollView = Xamarin.Forms.ScrollView;

namespace Operator.Website.NativeApp.Pages.Authorization;

public partial class OtpAuthorizationPage : ContentPage
{
	/// <summary>
	/// The hidden MainEntry collects typed digits; otpFocusButton, added last, lies over the digit
	/// boxes so taps raise OnTextButtonClicked.
	/// </summary>
	private void InitializeComponent()
	{
		On<iOS>().SetModalPresentationStyle(UIModalPresentationStyle.PageSheet);
		Shell.SetPresentationMode(this, PresentationMode.ModalAnimated);
		SetDynamicResource(BackgroundColorProperty, "ColorNavBarBackground");
		BindingContext = new OtpAuthorizationViewModel();

		var otpItemTemplate = new DataTemplate(new OtpItemTemplateLoader { root = this }.LoadDataTemplate);
		Resources.Add("OtpItemTemplate", otpItemTemplate);

		var rootGrid = new Grid
		{
			Margin = new Thickness(16),
			RowDefinitions =
			{
				new RowDefinition { Height = GridLength.Auto },
				new RowDefinition { Height = GridLength.Star },
				new RowDefinition { Height = GridLength.Auto }
			}
		};

		// Header
		var headerGrid = new Grid();
		Grid.SetRow(headerGrid, 0);

		var titleLabel = new CustomLabel
		{
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.Center
		};
		titleLabel.SetBinding(Label.TextProperty, "Title");
		titleLabel.SetDynamicResource(StyleProperty, "Subtitle1");
		headerGrid.Children.Add(titleLabel);

		var cancelButton = new Button
		{
			VerticalOptions = LayoutOptions.Center,
			HorizontalOptions = LayoutOptions.End,
			HeightRequest = 36,
			Style = (Style)FindStaticResource("ButtonLinkBlue")
		};
		cancelButton.SetBinding(Button.TextProperty, Translate("Cancel"));
		cancelButton.SetBinding(Button.CommandProperty, "NavigateBackCommand");
		headerGrid.Children.Add(cancelButton);

		rootGrid.Children.Add(headerGrid);

		// Body
		var scrollView = new ScrollView();
		Grid.SetRow(scrollView, 1);

		var bodyGrid = new Grid
		{
			Margin = new Thickness(0, 24, 0, 0),
			RowDefinitions =
			{
				new RowDefinition { Height = GridLength.Star },
				new RowDefinition { Height = GridLength.Auto }
			}
		};

		var contentStack = new StackLayout { Spacing = 8 };
		Grid.SetRow(contentStack, 0);

		var headerLabel = new CustomLabel();
		headerLabel.SetBinding(Label.TextProperty, "Header");
		headerLabel.SetDynamicResource(StyleProperty, "Heading2");
		headerLabel.SetBinding(IsVisibleProperty, new Binding("Header", converter: (IValueConverter)FindStaticResource("StringValueToBooleanConverter")));
		contentStack.Children.Add(headerLabel);

		// Current password
		var currentPasswordStack = new StackLayout();
		currentPasswordStack.SetBinding(IsVisibleProperty, "IsCurrentPasswordVisible");

		var currentPasswordControl = new PasswordWithBiometricsControl();
		currentPasswordControl.SetValue(PasswordWithBiometricsControl.IconProperty, ImageSource.FromFile("LockClosed"));
		currentPasswordControl.SetDynamicResource(PasswordWithBiometricsControl.EntryColorProperty, "ColorBackgroundInputSecondary");
		currentPasswordControl.SetBinding(PasswordWithBiometricsControl.PasswordProperty, "CurrentPassword", BindingMode.TwoWay);
		currentPasswordControl.SetBinding(PasswordWithBiometricsControl.PlaceholderProperty, Translate("EnterCurrentPassword"));
		currentPasswordStack.Children.Add(currentPasswordControl);

		contentStack.Children.Add(currentPasswordStack);

		// New password
		var newPasswordStack = new StackLayout { Spacing = 8 };
		newPasswordStack.SetBinding(IsVisibleProperty, "IsNewPasswordVisible");

		var newPasswordEntry = new CustomEntry();
		newPasswordEntry.SetValue(CustomEntry.IsPasswordProperty, true);
		newPasswordEntry.SetValue(CustomEntry.IconProperty, ImageSource.FromFile("LockOpened"));
		newPasswordEntry.SetDynamicResource(CustomEntry.EntryColorProperty, "ColorBackgroundInputSecondary");
		newPasswordEntry.SetBinding(CustomEntry.PlaceholderProperty, Translate("NewPassword"));
		newPasswordEntry.SetBinding(CustomEntry.TextProperty, "NewPassword", BindingMode.TwoWay);
		newPasswordStack.Children.Add(newPasswordEntry);

		var repeatPasswordEntry = new CustomEntry { Margin = new Thickness(0, 0, 0, 8) };
		repeatPasswordEntry.SetValue(CustomEntry.IsPasswordProperty, true);
		repeatPasswordEntry.SetValue(CustomEntry.IconProperty, ImageSource.FromFile("LockOpened"));
		repeatPasswordEntry.SetBinding(CustomEntry.IsValidProperty, "NewPasswordMatched");
		repeatPasswordEntry.SetDynamicResource(CustomEntry.EntryColorProperty, "ColorBackgroundInputSecondary");
		repeatPasswordEntry.SetBinding(CustomEntry.PlaceholderProperty, Translate("RepeatPassword"));
		repeatPasswordEntry.SetBinding(CustomEntry.TextProperty, "RepeatPassword", BindingMode.TwoWay);
		newPasswordStack.Children.Add(repeatPasswordEntry);

		var passwordsDontMatchLabel = new CustomLabel { Margin = new Thickness(0, -8, 0, 0) };
		passwordsDontMatchLabel.SetBinding(Label.TextProperty, Translate("PasswordsDontMatch"));
		passwordsDontMatchLabel.SetDynamicResource(StyleProperty, "Body2");
		passwordsDontMatchLabel.SetDynamicResource(Label.TextColorProperty, "ColorInputInvalid");
		passwordsDontMatchLabel.SetBinding(IsVisibleProperty, new Binding("NewPasswordMatched", converter: (IValueConverter)FindStaticResource("BoolToReverseBoolConverter")));
		newPasswordStack.Children.Add(passwordsDontMatchLabel);

		var lengthValidation = new PasswordValidationControl();
		lengthValidation.SetBinding(PasswordValidationControl.IsCheckedProperty, "IsAtLeast6CharactersChecked", BindingMode.TwoWay);
		lengthValidation.SetBinding(PasswordValidationControl.TextProperty, Translate("AtLeast6Characters"));
		newPasswordStack.Children.Add(lengthValidation);

		var latinLetterValidation = new PasswordValidationControl();
		latinLetterValidation.SetBinding(PasswordValidationControl.IsCheckedProperty, "IsContainAtLeast1LatinLetterChecked", BindingMode.TwoWay);
		latinLetterValidation.SetBinding(PasswordValidationControl.TextProperty, Translate("ContainAtLeast1LatinLetter"));
		newPasswordStack.Children.Add(latinLetterValidation);

		contentStack.Children.Add(newPasswordStack);

		// Separator
		var separator = new Grid
		{
			HeightRequest = 1,
			Margin = new Thickness(0, 40),
			BackgroundColor = (Color)FindStaticResource("ColorNavBarSeparator")
		};
		separator.SetBinding(IsVisibleProperty, "IsSeparatorVisible");
		contentStack.Children.Add(separator);

		// One-time code
		var otpStack = new StackLayout();
		otpStack.SetBinding(IsVisibleProperty, "IsOtpVisible");

		var otpTitleLabel = new CustomLabel { HorizontalOptions = LayoutOptions.Center };
		otpTitleLabel.SetBinding(Label.TextProperty, Translate("OtpAuthentication"));
		otpTitleLabel.SetDynamicResource(StyleProperty, "Heading2");
		otpStack.Children.Add(otpTitleLabel);

		var otpSentLabel = new CustomLabel
		{
			HorizontalOptions = LayoutOptions.Center,
			HorizontalTextAlignment = TextAlignment.Center
		};
		otpSentLabel.SetBinding(Label.TextProperty, Translate("AnAuthenticationCodeHasBeenSentToMobileNumber"));
		otpSentLabel.SetDynamicResource(StyleProperty, "Body2");
		otpStack.Children.Add(otpSentLabel);

		var otpInputGrid = new Grid();

		MainEntry = new CustomClearEntry
		{
			StyleId = "MainEntry",
			Keyboard = Keyboard.Numeric,
			IsVisible = false
		};
		MainEntry.SetBinding(InputView.MaxLengthProperty, "OtpRequest.CodeLength");
		MainEntry.SetBinding(Entry.TextProperty, "TempText", BindingMode.TwoWay);
		otpInputGrid.Children.Add(MainEntry);

		var otpItemsStack = new StackLayout
		{
			Orientation = StackOrientation.Horizontal,
			Spacing = 10,
			HorizontalOptions = LayoutOptions.Center,
			Margin = new Thickness(0, 24, 0, 16)
		};
		otpItemsStack.SetBinding(BindableLayout.ItemsSourceProperty, "Items");
		BindableLayout.SetItemTemplate(otpItemsStack, otpItemTemplate);
		otpInputGrid.Children.Add(otpItemsStack);

		var otpFocusButton = new Button { Style = (Style)FindStaticResource("ButtonClear") };
		otpFocusButton.Clicked += OnTextButtonClicked;
		otpInputGrid.Children.Add(otpFocusButton);

		otpStack.Children.Add(otpInputGrid);

		var otpActionsStack = new StackLayout
		{
			Orientation = StackOrientation.Horizontal,
			HorizontalOptions = LayoutOptions.Center,
			Spacing = 5
		};

		var resendGrid = new Grid { HeightRequest = 30 };
		resendGrid.SetBinding(IsVisibleProperty, "OtpRequest.HasResendButton");

		var sentLabel = new CustomLabel
		{
			VerticalOptions = LayoutOptions.Center,
			HorizontalOptions = LayoutOptions.Center
		};
		sentLabel.SetBinding(Label.TextProperty, Translate("Sent"));
		sentLabel.SetDynamicResource(StyleProperty, "Button2");
		sentLabel.SetDynamicResource(Label.TextColorProperty, "ColorTextDark");
		sentLabel.SetBinding(IsVisibleProperty, "IsSent");
		resendGrid.Children.Add(sentLabel);

		var resendButton = new Button
		{
			VerticalOptions = LayoutOptions.Center,
			HorizontalOptions = LayoutOptions.Center
		};
		resendButton.SetBinding(Button.TextProperty, Translate("ResendCode"));
		resendButton.SetDynamicResource(StyleProperty, "ButtonLinkBlue");
		resendButton.SetBinding(Button.CommandProperty, "ResendCodeCommand");
		resendButton.SetBinding(IsVisibleProperty, new Binding("IsSent", converter: (IValueConverter)FindStaticResource("BoolToReverseBoolConverter")));
		resendGrid.Children.Add(resendButton);

		otpActionsStack.Children.Add(resendGrid);

		var orLabel = new CustomLabel { VerticalOptions = LayoutOptions.Center };
		orLabel.SetBinding(Label.TextProperty, Translate("Or"));
		orLabel.SetDynamicResource(StyleProperty, "Subtitle2");
		orLabel.SetBinding(IsVisibleProperty, "OtpRequest.HasVoiceCallButton");
		otpActionsStack.Children.Add(orLabel);

		var phoneCallButton = new Button();
		phoneCallButton.SetBinding(Button.TextProperty, Translate("UsePhoneCall"));
		phoneCallButton.SetDynamicResource(StyleProperty, "ButtonLinkBlue");
		phoneCallButton.SetBinding(Button.CommandProperty, "UsePhoneCallCommand");
		phoneCallButton.SetBinding(IsVisibleProperty, "OtpRequest.HasVoiceCallButton");
		otpActionsStack.Children.Add(phoneCallButton);

		otpStack.Children.Add(otpActionsStack);

		contentStack.Children.Add(otpStack);

		bodyGrid.Children.Add(contentStack);

		// Submit
		var submitButton = new Button
		{
			Margin = new Thickness(0, 30),
			HeightRequest = 56
		};
		Grid.SetRow(submitButton, 1);
		submitButton.SetBinding(Button.TextProperty, Translate("Submit"));
		submitButton.SetDynamicResource(StyleProperty, "ButtonPrimary");
		submitButton.SetBinding(Button.CommandProperty, "SubmitCommand");
		submitButton.SetBinding(IsEnabledProperty, "IsSubmitButtonEnabled");
		bodyGrid.Children.Add(submitButton);

		scrollView.Content = bodyGrid;
		rootGrid.Children.Add(scrollView);

		Content = rootGrid;
	}

	private static BindingBase Translate(string text)
	{
		return ((IMarkupExtension<BindingBase>)new TranslateExtension { Text = text }).ProvideValue(null);
	}

	private static object FindStaticResource(string key)
	{
		// Reads only application-level resources, so a missing key throws instead of returning
		// null.
		return Application.Current.Resources[key];
	}
}
