/*
 * Shows one country flag by cutting a 24 by 24 pixel window out of a single sprite image laid out
 * as a 16 by 16 grid. Setting CountryId or CountryAlpha2Code fires a change callback that runs
 * GetCountry. GetCountry loads the country list from LocalData, stores the matching CountryItem in
 * the shared Country field and then calls CreateControl. CreateControl rebuilds the only child, a
 * 384 pixel square image, and shifts it with the negative margin that GetFlag computes from the
 * country's two-letter code. Because the layout clips to its bounds, only the chosen cell stays
 * visible, and errors during lookup or drawing are logged rather than thrown.
 */
using System;
using System.Linq;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Database;
using Operator.Website.NativeApp.Resources.Database.Db;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.Controls
{
    /// <summary>
    /// Layout that acts as a viewport onto the flag sprite: its own size is one cell, and the
    /// oversized image child is shifted inside it.
    /// </summary>
    public class FlagsControl : AbsoluteLayout
    {
        /// <summary>
        /// Numeric country id, default 0; a change starts a lookup by Id. Xamarin.Forms calls the
        /// change callback only when the new value differs from the current one, so the default
        /// alone triggers no lookup.
        /// </summary>
        public static readonly BindableProperty CountryIdProperty = 
            BindableProperty.Create("CountryId", typeof(int), typeof(FlagsControl), 0, 
                propertyChanged: OnCountryIdChanged);

        /// <summary>
        /// Two-letter country code, default empty string; a change starts a lookup by Alpha2Code
        /// that ignores case.
        /// </summary>
        public static readonly BindableProperty CountryAlpha2CodeProperty = 
            BindableProperty.Create("CountryAlpha2Code", typeof(string), typeof(FlagsControl), string.Empty, 
                propertyChanged: OnCountryAlpha2CodeChanged);

        /// <summary>
        /// Country found by the latest finished lookup and read by CreateControl. It is null when
        /// no item matched, which makes GetFlag fall back to the top-left cell.
        /// </summary>
        private CountryItem Country;

        /// <summary>
        /// Sets up the visible window only; nothing is drawn until one of the two properties
        /// changes and a lookup finishes.
        /// </summary>
        public FlagsControl()
        {
            // Clipping hides every part of the 384 pixel sprite that falls outside the 24 pixel
            // box; without it the whole grid would show.
            IsClippedToBounds = true;

            // Start and Center keep the control at its requested one-cell size instead of
            // stretching to fill its parent.
            HorizontalOptions = LayoutOptions.Start;
            VerticalOptions = LayoutOptions.Center;

            // Matches the 24 pixel cell step used by GetFlag; changing the size here alone would
            // show parts of neighbouring flags or cut the flag off.
            HeightRequest = 24;
            WidthRequest = 24;
        }

        /// <summary>
        /// Turns a two-letter code into the margin that moves the sprite so the wanted cell sits at
        /// the control's top-left corner. The first switch gives the row offset and the second the
        /// column offset, each a multiple of 24 from 0 to 360. Codes run alphabetically, sixteen
        /// per row, left to right. For example, "fr" is in the row block that starts with "eh" (Row
        /// 96) and is the eleventh entry there (Col 240), so the result is left -240, top -96.
        /// Matching ignores case.
        /// </summary>
        private Thickness GetFlag(string country)
        {
            // A null code gives an all-zero margin. That shows the top-left cell, the same flag as
            // "ad", though its right and bottom margins are 0 rather than -768.
            if (country == null)
                return new Thickness(0,0);

            // Both offsets start at 0, so a code found in neither switch, such as an unknown or
            // empty one, lands on the top-left cell.
            var Row = 0.0;
            var Col = 0.0;

            // Row lookup: each block of sixteen consecutive codes shares one row. Adding a flag
            // means adding its code here and in the column switch at the matching position.
            switch (country.ToLower())
            {
                case "ad":
                case "ae":
                case "af":
                case "ag":
                case "ai":
                case "al":
                case "am":
                case "an":
                case "ao":
                case "aq":
                case "ar":
                case "as":
                case "at":
                case "au":
                case "aw":
                case "ax":
                    // First grid row, codes "ad" through "ax".
                    Row = 0;
                    break;
                case "az":
                case "ba":
                case "bb":
                case "bd":
                case "be":
                case "bf":
                case "bg":
                case "bh":
                case "bi":
                case "bj":
                case "bl":
                case "bm":
                case "bn":
                case "bo":
                case "br":
                case "bs":
                    // Second row, 24 pixels down, codes "az" through "bs".
                    Row = 24;
                    break;
                case "bt":
                case "bw":
                case "by":
                case "bz":
                case "ca":
                case "cc":
                case "cd":
                case "cf":
                case "cg":
                case "ch":
                case "ci":
                case "ck":
                case "cl":
                case "cm":
                case "cn":
                case "co":
                    Row = 48;
                    break;
                case "cr":
                case "cu":
                case "cv":
                case "cw":
                case "cx":
                case "cy":
                case "cz":
                case "de":
                case "dj":
                case "dk":
                case "dm":
                case "do":
                case "dz":
                case "ec":
                case "ee":
                case "eg":
                    Row = 72;
                    break;
                case "eh":
                case "er":
                case "es":
                case "et":
                case "eu":
                case "fi":
                case "fj":
                case "fk":
                case "fm":
                case "fo":
                case "fr":
                case "ga":
                case "gb":
                case "gd":
                case "ge":
                case "gg":
                    Row = 96;
                    break;
                case "gh":
                case "gi":
                case "gl":
                case "gm":
                case "gn":
                case "gq":
                case "gr":
                case "gs":
                case "gt":
                case "gu":
                case "gw":
                case "gy":
                case "hk":
                case "hn":
                case "hr":
                case "ht":
                    Row = 120;
                    break;
                case "hu":
                case "ic":
                case "id":
                case "ie":
                case "il":
                case "im":
                case "in":
                case "iq":
                case "ir":
                case "is":
                case "it":
                case "je":
                case "jm":
                case "jo":
                case "jp":
                case "ke":
                    Row = 144;
                    break;
                case "kg":
                case "kh":
                case "ki":
                case "km":
                case "kn":
                case "kp":
                case "kr":
                case "kw":
                case "ky":
                case "kz":
                case "la":
                case "lb":
                case "lc":
                case "li":
                case "lk":
                case "lr":
                    Row = 168;
                    break;
                case "ls":
                case "lt":
                case "lu":
                case "lv":
                case "ly":
                case "ma":
                case "mc":
                case "md":
                case "me":
                case "mf":
                case "mg":
                case "mh":
                case "mk":
                case "ml":
                case "mm":
                case "mn":
                    Row = 192;
                    break;
                case "mo":
                case "mp":
                case "mq":
                case "mr":
                case "ms":
                case "mt":
                case "mu":
                case "mv":
                case "mw":
                case "mx":
                case "my":
                case "mz":
                case "na":
                case "nc":
                case "ne":
                case "nf":
                    Row = 216;
                    break;
                case "ng":
                case "ni":
                case "nl":
                case "no":
                case "np":
                case "nr":
                case "nu":
                case "nz":
                case "om":
                case "pa":
                case "pe":
                case "pf":
                case "pg":
                case "ph":
                case "pk":
                case "pl":
                    Row = 240;
                    break;
                case "pn":
                case "pr":
                case "ps":
                case "pt":
                case "pw":
                case "py":
                case "qa":
                case "ro":
                case "rs":
                case "ru":
                case "rw":
                case "sa":
                case "sb":
                case "sc":
                case "sd":
                case "se":
                    Row = 264;
                    break;
                case "sg":
                case "sh":
                case "si":
                case "sk":
                case "sl":
                case "sm":
                case "sn":
                case "so":
                case "sr":
                case "ss":
                case "st":
                case "sv":
                case "sy":
                case "sz":
                case "tc":
                case "td":
                    Row = 288;
                    break;
                case "tf":
                case "tg":
                case "th":
                case "tj":
                case "tk":
                case "tl":
                case "tm":
                case "tn":
                case "to":
                case "tr":
                case "tt":
                case "tv":
                case "tw":
                case "tz":
                case "ua":
                case "ug":
                    Row = 312;
                    break;
                case "us":
                case "uy":
                case "uz":
                case "va":
                case "vc":
                case "ve":
                case "vg":
                case "vi":
                case "vn":
                case "vu":
                case "wf":
                case "ws":
                case "ye":
                case "yt":
                case "za":
                case "zm":
                    Row = 336;
                    break;
                // "zw" is the only code on the last row, index 15, so 15 × 24 = 360.
                case "zw":
                    Row = 360;
                    break;
            }

            // Column lookup: each case group holds the codes that sit at the same position within
            // their rows, one code from each row. For example, "az", "ad" and "bt" all open their
            // rows and share column 0.
            switch (country.ToLower())
            {
                case "az":
                case "ad":
                case "bt":
                case "cr":
                case "eh":
                case "gh":
                case "hu":
                case "kg":
                case "ls":
                case "mo":
                case "ng":
                case "pn":
                case "sg":
                case "tf":
                case "us":
                case "zw":
                    // First column, no horizontal shift.
                    Col = 0;
                    break;
                case "ba":
                case "ae":
                case "bw":
                case "cu":
                case "er":
                case "gi":
                case "ic":
                case "kh":
                case "lt":
                case "mp":
                case "ni":
                case "pr":
                case "sh":
                case "tg":
                case "uy":
                    // Second column, 24 pixels in.
                    Col = 24;
                    break;
                case "bb":
                case "af":
                case "by":
                case "cv":
                case "es":
                case "gl":
                case "id":
                case "ki":
                case "lu":
                case "mq":
                case "nl":
                case "ps":
                case "si":
                case "th":
                case "uz":
                    Col = 48;
                    break;
                case "bd":
                case "ag":
                case "bz":
                case "cw":
                case "et":
                case "gm":
                case "ie":
                case "km":
                case "lv":
                case "mr":
                case "no":
                case "pt":
                case "sk":
                case "tj":
                case "va":
                    Col = 72;
                    break;
                case "be":
                case "ai":
                case "ca":
                case "cx":
                case "eu":
                case "gn":
                case "il":
                case "kn":
                case "ly":
                case "ms":
                case "np":
                case "pw":
                case "sl":
                case "tk":
                case "vc":
                    Col = 96;
                    break;
                case "bf":
                case "al":
                case "cc":
                case "cy":
                case "fi":
                case "gq":
                case "im":
                case "kp":
                case "ma":
                case "mt":
                case "nr":
                case "py":
                case "sm":
                case "tl":
                case "ve":
                    Col = 120;
                    break;
                case "bg":
                case "am":
                case "cd":
                case "cz":
                case "fj":
                case "gr":
                case "in":
                case "kr":
                case "mc":
                case "mu":
                case "nu":
                case "qa":
                case "sn":
                case "tm":
                case "vg":
                    Col = 144;
                    break;
                case "bh":
                case "an":
                case "cf":
                case "de":
                case "fk":
                case "gs":
                case "iq":
                case "kw":
                case "md":
                case "mv":
                case "nz":
                case "ro":
                case "so":
                case "tn":
                case "vi":
                    Col = 168;
                    break;
                case "bi":
                case "ao":
                case "cg":
                case "dj":
                case "fm":
                case "gt":
                case "ir":
                case "ky":
                case "me":
                case "mw":
                case "om":
                case "rs":
                case "sr":
                case "to":
                case "vn":
                    Col = 192;
                    break;
                case "bj":
                case "aq":
                case "ch":
                case "dk":
                case "fo":
                case "gu":
                case "is":
                case "kz":
                case "mf":
                case "mx":
                case "pa":
                case "ru":
                case "ss":
                case "tr":
                case "vu":
                    Col = 216;
                    break;
                case "bl":
                case "ar":
                case "ci":
                case "dm":
                case "fr":
                case "gw":
                case "it":
                case "la":
                case "mg":
                case "my":
                case "pe":
                case "rw":
                case "st":
                case "tt":
                case "wf":
                    Col = 240;
                    break;
                case "bm":
                case "as":
                case "ck":
                case "do":
                case "ga":
                case "gy":
                case "je":
                case "lb":
                case "mh":
                case "mz":
                case "pf":
                case "sa":
                case "sv":
                case "tv":
                case "ws":
                    Col = 264;
                    break;
                case "bn":
                case "at":
                case "cl":
                case "dz":
                case "gb":
                case "hk":
                case "jm":
                case "lc":
                case "mk":
                case "na":
                case "pg":
                case "sb":
                case "sy":
                case "tw":
                case "ye":
                    Col = 288;
                    break;
                case "bo":
                case "au":
                case "cm":
                case "ec":
                case "gd":
                case "hn":
                case "jo":
                case "li":
                case "ml":
                case "nc":
                case "ph":
                case "sc":
                case "sz":
                case "tz":
                case "yt":
                    Col = 312;
                    break;
                case "br":
                case "aw":
                case "cn":
                case "ee":
                case "ge":
                case "hr":
                case "jp":
                case "lk":
                case "mm":
                case "ne":
                case "pk":
                case "sd":
                case "tc":
                case "ua":
                case "za":
                    Col = 336;
                    break;
                case "bs":
                case "ax":
                case "co":
                case "eg":
                case "gg":
                case "ht":
                case "ke":
                case "lr":
                case "mn":
                case "nf":
                case "pl":
                case "se":
                case "td":
                case "ug":
                case "zm":
                    // Sixteenth and last column, 15 × 24 = 360. The last row holds only "zw", so
                    // that row has no code in this group.
                    Col = 360;
                    break;
            }

            // Left and top are negated so the image moves up and left by the cell's offset, while
            // right and bottom are both -768 (-16 × 48). For "zw" the result is (0, -360, -768,
            // -768).
            return new Thickness(-Col, -Row, -16 * 48, -16 * 48);
        }

        /// <summary>
        /// Looks up the country for the current property value and then redraws; true matches on Id
        /// and false on the two-letter code. Because it is async void, the property setter returns
        /// before the lookup ends and nothing waits on it. Exceptions from loading or matching are
        /// caught and logged instead of reaching the caller.
        /// </summary>
        private async void GetCountry(bool ById = true)
        {
            try
            {
                // The full country list is loaded again on every property change.
                var countries = await LocalData.GetCountries();

                // FirstOrDefault returns the first match or null. Lowering both sides makes "FR"
                // and "fr" match, and a null CountryAlpha2Code matches no item that has a non-null
                // code.
                if (ById)
                    Country = countries.FirstOrDefault(s => s.Id == CountryId);
                else
                    Country = countries.FirstOrDefault(s => s.Alpha2Code.ToLower() == CountryAlpha2Code?.ToLower());

                // Runs even when nothing matched, so the control still redraws and then shows the
                // top-left cell.
                CreateControl();
            }
            catch (Exception e)
            {
                SystemResources.LogError(e);
            }
        }

        /// <summary>
        /// Replaces the control's content with one sprite image positioned for the current Country.
        /// </summary>
        private void CreateControl()
        {
            try
            {
                // Clearing first keeps exactly one image child, so repeated property changes do
                // not stack images on top of each other.
                Children.Clear();

                // The image named "Flags" is sized to the full 16 × 24 = 384 pixel grid, so each
                // cell is 24 pixels, the same step as GetFlag's offsets.
                var shapeSource = new Xamarin.Forms.Image()
                {
                    Source = "Flags", 
                    HeightRequest = 24 * 16,
                    WidthRequest = 24 * 16,
                    Margin = GetFlag(Country?.Alpha2Code)
                };

                Children.Add(shapeSource);
            }
            catch (Exception e)
            {
                SystemResources.LogError(e);
            }
        }

        /// <summary>
        /// Wrapper over CountryIdProperty; setters and bindings go through SetValue, which fires
        /// OnCountryIdChanged when the value changes.
        /// </summary>
        public int CountryId
        {
            get => (int)GetValue(CountryIdProperty);
            set => SetValue(CountryIdProperty, value);
        }

        /// <summary>
        /// Static callback in the form BindableProperty.Create expects; it casts the sender back to
        /// FlagsControl and forwards to the instance overload.
        /// </summary>
        private static void OnCountryIdChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            var ctrl = (FlagsControl)bindable;
            ctrl.OnCountryIdChanged(oldvalue, newvalue);
        }

        /// <summary>
        /// Overridable hook whose base version starts an id-based lookup; an override that skips
        /// the base call stops redrawing on id changes.
        /// </summary>
        protected virtual void OnCountryIdChanged(object oldValue, object newValue)
        {
            GetCountry(true);
        }

        /// <summary>
        /// Wrapper over CountryAlpha2CodeProperty, following the same SetValue path as CountryId.
        /// </summary>
        public string CountryAlpha2Code
        {
            get => (string)GetValue(CountryAlpha2CodeProperty);
            set => SetValue(CountryAlpha2CodeProperty, value);
        }

        /// <summary>
        /// Static forwarder for the code property, built the same way as the one for the id.
        /// </summary>
        private static void OnCountryAlpha2CodeChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            var ctrl = (FlagsControl)bindable;
            ctrl.OnCountryAlpha2CodeChanged(oldvalue, newvalue);
        }

        /// <summary>
        /// Base version starts a code-based lookup. When both properties are set, each change
        /// starts its own lookup, and whichever finishes last decides Country and the flag shown.
        /// </summary>
        protected virtual void OnCountryAlpha2CodeChanged(object oldValue, object newValue)
        {
            GetCountry(false);
        }
    }
}
