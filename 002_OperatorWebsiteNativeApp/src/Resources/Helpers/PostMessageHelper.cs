/*
 * Builds short JavaScript snippets that either post a message to the page's window, with an action
 * name and an optional payload, or replace the page's location. Each snippet is paired with a
 * PostMessageEnum tag naming its kind. Caller-supplied strings pass through EscapeJs before they
 * are placed inside single-quoted JavaScript literals.
 */
using System;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.Helpers
{
    public static class PostMessageHelper
    {
        public static (PostMessageEnum messageEnum, string message) GetLangPostMessage(string url)
        {
            // Example: url "/home" with CurrentLanguage "en" gives
            // window.location.replace('/home?lang=en').
            var script = "window.location.replace('" + EscapeJs(url) + "?lang=" + Settings.CurrentLanguage + "')";
            return (PostMessageEnum.Language,script);
        }

        public static (PostMessageEnum messageEnum, string message) GetThemePostMessage()
        {
            var script = "window.postMessage({action: 'themeChange', payload: {theme: '{0}'}})";

            // The placeholder is filled with Replace rather than string.Format because the braces
            // of the JavaScript object literal would be read as format items. SelectedTheme is
            // cast to OSAppTheme and its name lowercased, so Dark becomes 'dark'.
            script = script.Replace("{0}", ((OSAppTheme)Settings.SelectedTheme).ToString()?.ToLower());

            return (PostMessageEnum.Theme, script);
        }

        public static (PostMessageEnum messageEnum, string message) GetActionPostMessage(PostMessageTypeNume postMessageType)
        {
            var script = "window.postMessage({ action: '{0}' });";
           
            // The enum member's name is used verbatim as the action string, without escaping.
            script = script.Replace("{0}", postMessageType.ToString());

            return (PostMessageEnum.Action, script);
        }

        public static (PostMessageEnum messageEnum, string message) GetTokenPostMessage(string value)
        {
            var script = "window.postMessage({action: 'login', payload: {token: '{0}'}})";

            script = script.Replace("{0}", EscapeJs(value));

            return (PostMessageEnum.Token, script);
        }


        public static (PostMessageEnum messageEnum, string message) GetNavigationBackPostMessage()
        {
            var script = "window.postMessage({action: 'navigateBack'})";

            return (PostMessageEnum.NavigationBack, script);
        }

        public static (PostMessageEnum messageEnum, string message) GetOpenPagePostMessage(string page, bool isRoute)
        {
            var script = "";

            // isRoute only chooses the payload key: route when true, uri otherwise; the escaped
            // page text is the same either way.
            if (isRoute)
            {
                script = "window.postMessage({action: 'openPage',payload: {route: '{0}'}})";
            }
            else
            {
                script = "window.postMessage({action: 'openPage',payload: {uri: '{0}'}})"; 
            }

            script = script.Replace("{0}", EscapeJs(page));

            return (PostMessageEnum.OpenPage, script);
        }

        public static (PostMessageEnum messageEnum, string message) GetRefreshPostMessage(string url)
        {
            var script = "window.location.replace('" + EscapeJs(url) + "')";
            return (PostMessageEnum.Language, script);
        }

        /// <summary>
        /// Backslashes are doubled first so that the backslashes added for quotes and line breaks
        /// are not doubled again; for example it's becomes it\'s. A null input stays null, which
        /// string concatenation and string.Replace both treat as an empty string.
        /// </summary>
        private static string EscapeJs(string value)
        {
            return value?
                .Replace("\\", "\\\\")
                .Replace("'", "\\'")
                .Replace("\r", "\\r")
                .Replace("\n", "\\n");
        }

    }
}
