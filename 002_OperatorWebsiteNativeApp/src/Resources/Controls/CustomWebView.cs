/*
 * Extends the Xamarin.Forms WebView with bindable commands and basic-auth settings, and turns text
 * messages posted from the page into objects for the command bound to ActionFromWebCommand. The
 * bindable properties let pages bind these values two-way. ReceviedMessages rewrites a key=value
 * message into JSON text, deserializes it and runs that command. When any step fails, it falls
 * back to passing the raw string.
 */
using System;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.Controls
{
    public class CustomWebView : WebView
    {
        public CustomWebView()
        {
            // These defaults are set through the bindable properties, so any binding applied later
            // replaces them.
            BasicAuthUsername = "YOUR_BASIC_AUTH_USERNAME";
            BasicAuthPassword = "YOUR_BASIC_AUTH_PASSWORD";
        }

        public static readonly BindableProperty NavigatedCommandProperty =
            BindableProperty.Create("NavigatedCommand", typeof(Command), typeof(CustomWebView), null, BindingMode.TwoWay);

        public static readonly BindableProperty EvaluateJavaScriptFinishedCommandProperty =
           BindableProperty.Create("EvaluateJavaScriptFinishedCommand", typeof(Command), typeof(CustomWebView), null, BindingMode.TwoWay);


        //ToNative
        public static readonly BindableProperty ActionFromWebCommandProperty =
         BindableProperty.Create("ActionFromWebCommand", typeof(Command), typeof(CustomWebView), null, BindingMode.TwoWay);
        //FromNative
        public static readonly BindableProperty BasicAuthUsernameProperty =
         BindableProperty.Create("BasicAuthUsername", typeof(string), typeof(CustomWebView), null, BindingMode.TwoWay);
        //FromNative
        public static readonly BindableProperty BasicAuthPasswordProperty =
         BindableProperty.Create("BasicAuthPassword", typeof(string), typeof(CustomWebView), null, BindingMode.TwoWay);

        public static readonly BindableProperty SetLocalStorageDataProperty =
         BindableProperty.Create("SetLocalStorageData", typeof(bool), typeof(CustomWebView), null, BindingMode.TwoWay);


        public Command NavigatedCommand
        {
            get { return (Command)GetValue(NavigatedCommandProperty); }
            set { SetValue(NavigatedCommandProperty, value); }
        }
        public Command EvaluateJavaScriptFinishedCommand
        {
            get { return (Command)GetValue(EvaluateJavaScriptFinishedCommandProperty); }
            set { SetValue(EvaluateJavaScriptFinishedCommandProperty, value); }
        }

        //ToNative
        public Command ActionFromWebCommand
        {
            get { return (Command)GetValue(ActionFromWebCommandProperty); }
            set { SetValue(ActionFromWebCommandProperty, value); }
        }
        //FromNative
        public string BasicAuthUsername
        {
            get { return (string)GetValue(BasicAuthUsernameProperty); }
            set { SetValue(BasicAuthUsernameProperty, value); }
        }
        //FromNative
        public string BasicAuthPassword
        {
            get { return (string)GetValue(BasicAuthPasswordProperty); }
            set { SetValue(BasicAuthPasswordProperty, value); }
        }
        //FromNative
        public bool SetLocalStorageData
        {
            get { return (bool)GetValue(SetLocalStorageDataProperty); }
            set { SetValue(SetLocalStorageDataProperty, value); }
        }

        /// <summary>
        /// Handlers of ActionFromWebCommand must accept two kinds of argument: a
        /// WebPostMessageObject on success, or the original string on any failure, including a null
        /// message.
        /// </summary>
        public void ReceviedMessages(string message)
        {
            try
            {
                // Matches runs of word characters, apostrophes and hyphens that begin with a
                // non-digit, so a value such as 5 stays an unquoted JSON number.
                Regex objAlphaRegex = new Regex(@"\w(?<!\d)[\w'-]*");
                // For example, "{type=open;mode=full}" becomes "{type:open,mode:full}" here,
                // before the quoting step.
                var serializeddata = message.Replace(" (", "").Replace(" )", "").Replace(";", ",").Replace("=", ":").Trim();
                // Wraps every token in quotes exactly once, so the example ends as
                // {"type":"open","id":5}.
                serializeddata = objAlphaRegex.Replace(serializeddata, "\"$0\"");
                // Malformed JSON makes this throw, which sends control to the catch block.
                var obj = JsonConvert.DeserializeObject<WebPostMessageObject>(serializeddata.ToString());
                // The null-conditional call means nothing happens when no command is bound.
                ActionFromWebCommand?.Execute(obj);
            }
            catch (Exception ex)
            {
                // The raw message is forwarded before the error is logged, so the handler still
                // receives it.
                ActionFromWebCommand?.Execute(message);

                SystemResources.LogError(ex);
            }


        }
    }
}
