/*
 * Holds a phone number together with a chosen country and that country's dial code, as bindable
 * properties. When Country is set to a non-null value, the first such change swaps PhoneNumber for
 * the NationalNumber from the Phone() extension if that returns a result. Every such change then
 * sets DisplayDialCode. Tapping the country opens the country list page and waits for a
 * CountrySelected message. Exceptions in both paths are logged, not rethrown.
 */
using System;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Database.Db;
using Operator.Website.NativeApp.Resources.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Resources.Controls;

public partial class PhoneNumberEntryControl : Grid
{
    public static readonly BindableProperty PhoneNumberProperty =
        BindableProperty.Create(nameof(PhoneNumber), typeof(string), typeof(PhoneNumberEntryControl), null);

    public static readonly BindableProperty CountryProperty =
        BindableProperty.Create(nameof(Country), typeof(CountryItem), typeof(PhoneNumberEntryControl), null);

    public static readonly BindableProperty DisplayDialCodeProperty =
        BindableProperty.Create(nameof(DisplayDialCode), typeof(string), typeof(PhoneNumberEntryControl), null);

    public string PhoneNumber
    {
        get => (string)GetValue(PhoneNumberProperty);
        set => SetValue(PhoneNumberProperty, value);
    }

    public CountryItem Country
    {
        get => (CountryItem)GetValue(CountryProperty);
        set => SetValue(CountryProperty, value);
    }

    public string DisplayDialCode
    {
        get => (string)GetValue(DisplayDialCodeProperty);
        set => SetValue(DisplayDialCodeProperty, value);
    }


    /// <summary>
    /// The reduction to the national number runs only once, on the first non-null Country. Later
    /// country changes only refresh the dial code, so a number typed afterwards is never rewritten.
    /// </summary>
    bool FistSet = false;

    public PhoneNumberEntryControl()
    {
        InitializeComponent();

        PropertyChanged += (q, w) =>
        {
            try
            {
                if (w.PropertyName == nameof(Country) && Country != null)
                {
                    if (!FistSet)
                    {
                        var phone = PhoneNumber.Phone();
                        if (phone != null)
                            PhoneNumber = phone.NationalNumber.ToString();

                        FistSet = true;
                    }

                    // For example, a DialCode of 44 gives "+44".
                    DisplayDialCode = $"+{Country.DialCode}";
                }
            }
            catch (Exception ex)
            {
                ex.LogError();
            }
        };
    }

    void CountryTapped(object sender, EventArgs e)
    {
        try
        {
            // The subscription is made before navigating so the list page's selection is caught;
            // any earlier subscription is removed first and the handler removes itself after one
            // message, so repeated taps do not stack handlers.
            MessagingCenter.Unsubscribe<MessagingCenterEventArgs.CountrySelected>(this, MessagingCenterProperty.CountrySelected);
            MessagingCenter.Subscribe<MessagingCenterEventArgs.CountrySelected>(this, MessagingCenterProperty.CountrySelected,
                async (result) =>
                {
                    // A null message or a missing country leaves Country unchanged and skips the
                    // navigation back, but the handler still unsubscribes.
                    if (result?.Country is CountryItem country)
                    {
                        Country = country;
                        await SystemResources.GoBack();
                    }
                    MessagingCenter.Unsubscribe<MessagingCenterEventArgs.CountrySelected>(this, MessagingCenterProperty.CountrySelected);
                }, null);

            // "0" is sent when no country is chosen yet.
            string id = Country == null ? "0" : Country.Id.ToString();

            // The interpolated booleans appear in the query as "True".
            SystemResources.GoTo($"CountriesListPage?CountryId={id}&ShowFlag={true}&ShowDialCode={true}");
        }
        catch (Exception ex)
        {
            ex.LogError();
        }
    }
}
