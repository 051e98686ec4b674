/*
 * A Xamarin.Forms footer view that exposes footer data and tap commands as bindable properties, so
 * a hosting page can bind them and handle taps itself. Setting FooterData triggers a
 * PropertyChanged handler that recomputes SocialItemWidth, so the social links share the device
 * width. Each tap handler reads the tapped Grid's BindingContext and passes the matching item to
 * its bound command.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using System;
using System.Linq;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Resources.ControlTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RenvavexMenuFooter : ContentView
    {

        public static readonly BindableProperty FooterDataProperty = BindableProperty.Create(nameof(FooterData), typeof(SolmeDexFooterObject), typeof(RenvavexMenuFooter), null, BindingMode.TwoWay);
        public static readonly BindableProperty SocialItemWidthProperty = BindableProperty.Create(nameof(SocialItemWidth), typeof(double), typeof(RenvavexMenuFooter), null, BindingMode.TwoWay);
        /// <summary>
        /// The command properties are one-way, so commands flow from the page into this view and
        /// are never written back.
        /// </summary>
        public static readonly BindableProperty SocialItemCommandProperty = BindableProperty.Create(nameof(SocialItemCommand), typeof(Command), typeof(RenvavexMenuFooter), null, BindingMode.OneWay);
        public static readonly BindableProperty LegalTermsItemCommandProperty = BindableProperty.Create(nameof(LegalTermsItemCommand), typeof(Command), typeof(RenvavexMenuFooter), null, BindingMode.OneWay);
        public static readonly BindableProperty LegalImageItemCommandProperty = BindableProperty.Create(nameof(LegalImageItemCommand), typeof(Command), typeof(RenvavexMenuFooter), null, BindingMode.OneWay);
        public static readonly BindableProperty ContactInfoCommandProperty = BindableProperty.Create(nameof(ContactInfoCommand), typeof(Command), typeof(RenvavexMenuFooter), null, BindingMode.OneWay);
        public static readonly BindableProperty AnjTextCommandProperty = BindableProperty.Create(nameof(AnjTextCommand), typeof(Command), typeof(RenvavexMenuFooter), null, BindingMode.OneWay);
        public RenvavexMenuFooter()
        {
            InitializeComponent();
            // Registered after InitializeComponent. It sees every property change on this view,
            // but it only acts when FooterData is set.
            this.PropertyChanged += delegate (object q, System.ComponentModel.PropertyChangedEventArgs w)
            {
                if (w.PropertyName == nameof(FooterData))
                {
                    // A null section, null list or empty list gives 0. The check below then skips
                    // the division, and SocialItemWidth keeps its previous value.
                    int itemCount = FooterData?.socialSection?.linkItem?.Count ?? 0;
                    // The width subtracts 32 from the device width, then 8 for each gap between
                    // items, and splits the rest evenly. For example, a device width of 400 with 4
                    // items gives (400 - 32 - 24) / 4 = 86.
                    if (itemCount > 0)
                        this.SocialItemWidth = ((Operator.Website.NativeApp.Resources.Classes.SystemResources.Resources.DeviceWidth - 32) - ((itemCount - 1) * 8)) / (itemCount);
                }
            };
        }

        public SolmeDexFooterObject FooterData
        {
            set { SetValue(FooterDataProperty, value); }
            get { return (SolmeDexFooterObject)GetValue(FooterDataProperty); }
        }
        public double SocialItemWidth
        {
            set { SetValue(SocialItemWidthProperty, value); }
            get { return (double)GetValue(SocialItemWidthProperty); }
        }
        public Command SocialItemCommand
        {
            set { SetValue(SocialItemCommandProperty, value); }
            get { return (Command)GetValue(SocialItemCommandProperty); }
        }
        public Command LegalTermsItemCommand
        {
            set { SetValue(LegalTermsItemCommandProperty, value); }
            get { return (Command)GetValue(LegalTermsItemCommandProperty); }
        }
        public Command LegalImageItemCommand
        {
            set { SetValue(LegalImageItemCommandProperty, value); }
            get { return (Command)GetValue(LegalImageItemCommandProperty); }
        }
        public Command ContactInfoCommand
        {
            set { SetValue(ContactInfoCommandProperty, value); }
            get { return (Command)GetValue(ContactInfoCommandProperty); }
        }
        public Command AnjTextCommand
        {
            set { SetValue(AnjTextCommandProperty, value); }
            get { return (Command)GetValue(AnjTextCommandProperty); }
        }

        private void SocialTapped(object sender, EventArgs e)
        {
            // Expects the sender to be a Grid whose BindingContext is the tapped item. A context
            // of any other type raises no command.
            if ((sender as Grid).BindingContext is LinkItem lnk)
            {
                SocialItemCommand?.Execute(lnk);
            }
        }
        private void LegalTermsTapped(object sender, EventArgs e)
        {
            if ((sender as Grid).BindingContext is Link lnk)
            {
                // Only the Link's first linkItem is sent. If that list is empty, FirstOrDefault
                // sends null to the command.
                LegalTermsItemCommand?.Execute(lnk.linkItem.FirstOrDefault());
            }
        }
        private void LegalImageTapped(object sender, EventArgs e)
        {
            // Passes the whole LegalImage object, not one of its links, so the command receives
            // the full item.
            if ((sender as Grid).BindingContext is LegalImage lmj)
            {
                LegalImageItemCommand?.Execute(lmj);
            }
        }
        private void ContactTapped(object sender, EventArgs e)
        {
            // Passes the full Contactinfo object. The command decides how to use the contact
            // details.
            if ((sender as Grid).BindingContext is Contactinfo cntm)
            {
                ContactInfoCommand?.Execute(cntm);
            }
        }

        private void AnjTextTapped(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one ignores the sender and reads the regulator
            // notice URL from FooterData. FooterData and regulatorNotice must therefore be set
            // before this tap occurs.
            this.AnjTextCommand?.Execute(FooterData.regulatorNotice.url);
        }
    }
}
