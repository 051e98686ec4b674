/*
 * Groups the payload types that go with each message. Every nested class takes its values only in
 * the constructor and exposes them through get-only properties, so a payload cannot change after
 * it is sent. A sender builds one and sends it under the matching name in MessagingCenterProperty.
 * MessagingCenter matches messages by name, sender type and argument type, so a subscriber gets
 * one only if it subscribes with that same argument type.
 */
using System;
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Singular.CorePlatform.NativeClientAPI.Models;

namespace Operator.Website.NativeApp.Resources.Classes
{
    /// <summary>
    /// The arguments of the MessagingCenter messages named in MessagingCenterProperty, one nested
    /// class each.
    /// </summary>
    public static class MessagingCenterEventArgs
    {
        #region Authorization

        /// <summary>
        /// Whether an authorization step succeeded, and which kind of authorization it was.
        /// </summary>
        public class AuthorizationResult
        {
            public AuthorizationResult(bool success, AuthorizationTypeEnum authorizationType)
            {
                Success = success;
                AuthorizationType = authorizationType;
            }

            public bool Success { get; }
            public AuthorizationTypeEnum AuthorizationType { get; }
        }

        /// <summary>
        /// Carries the entered code with the password and the OTP action they belong to, so one
        /// message type covers every action.
        /// </summary>
        public class OtpResult
        {
            public OtpResult(string code, string password, OtpActionTypeEnum otpActionType)
            {
                Code = code;
                Password = password;
                OtpActionType = otpActionType;
            }

            public string Code { get; }
            public string Password { get; }
            public OtpActionTypeEnum OtpActionType { get; }
        }

        /// <summary>
        /// Reports whether a code was sent again.
        /// </summary>
        public class Resend
        {
            public Resend(bool isSent)
            {
                IsSent = isSent;
            }

            public bool IsSent { get; }
        }

        /// <summary>
        /// The credentials, plus a CallFrom string that receivers can use to tell callers apart.
        /// </summary>
        public class CallSignIn
        {
            public CallSignIn(string callFrom, string username, string password)
            {
                CallFrom = callFrom;
                Username = username;
                Password = password;
            }

            public string CallFrom { get; }
            public string Username { get; }
            public string Password { get; }
        }

        #endregion

        #region Navigation bar and web views

        /// <summary>
        /// NavigateTo is optional and stays null when the click carries no target.
        /// </summary>
        public class NavBarItemClick
        {
            public NavBarItemClick(NavBarItemTypeEnum navBarItemType, string navigateTo = null)
            {
                NavBarItemType = navBarItemType;
                NavigateTo = navigateTo;
            }

            public NavBarItemTypeEnum NavBarItemType { get; }
            public string NavigateTo { get; }
        }

        public class ChangeNavBarItem
        {
            public ChangeNavBarItem(NavBarItemTypeEnum navBarItemType)
            {
                NavBarItemType = navBarItemType;
            }

            public NavBarItemTypeEnum NavBarItemType { get; }
        }

        /// <summary>
        /// Count is a plain int with no range check here, so zero and negative values pass through
        /// to receivers.
        /// </summary>
        public class NavBarItemCount
        {
            public NavBarItemCount(NavBarItemTypeEnum itemType, int count)
            {
                ItemType = itemType;
                Count = count;
            }

            public NavBarItemTypeEnum ItemType { get; }
            public int Count { get; }
        }

        public class SportsBookNavigateToPage
        {
            public SportsBookNavigateToPage(NavBarItemTypeEnum navBarItemType, string navigateTo)
            {
                NavBarItemType = navBarItemType;
                NavigateTo = navigateTo;
            }

            public NavBarItemTypeEnum NavBarItemType { get; }
            public string NavigateTo { get; }
        }

        /// <summary>
        /// Post holds the script text as passed in, with no escaping done here.
        /// </summary>
        public class EvaluateJavaScript
        {
            public EvaluateJavaScript(string post)
            {
                Post = post;
            }

            public string Post { get; }
        }

        /// <summary>
        /// Carries a Type rather than an instance, so it names a kind of view rather than a
        /// particular one.
        /// </summary>
        public class ReloadData
        {
            public ReloadData(Type viewType)
            {
                ViewType = viewType;
            }

            public Type ViewType { get; }
        }

        #endregion

        #region Kyc and lists

        /// <summary>
        /// StatusCode is nullable and defaults to null, so a result sent without a code can be told
        /// apart from any real code.
        /// </summary>
        public class KycActionResult
        {
            public KycActionResult(KycPageTypeEnum kycPageType, bool result, StatusCode? statusCode = null)
            {
                KycPageType = kycPageType;
                Result = result;
                StatusCode = statusCode;
            }

            public KycPageTypeEnum KycPageType { get; }
            public bool Result { get; }
            public StatusCode? StatusCode { get; }
        }

        public class AddressValidation
        {
            public AddressValidation(bool result)
            {
                Result = result;
            }

            public bool Result { get; }
        }

        /// <summary>
        /// CountrySelected, CommonListSelected and LanguageSelected each carry a plain object;
        /// receivers must cast it to the type the sender used.
        /// </summary>
        public class CountrySelected
        {
            public CountrySelected(object country)
            {
                Country = country;
            }

            public object Country { get; }
        }

        public class CommonListSelected
        {
            public CommonListSelected(object item)
            {
                Item = item;
            }

            public object Item { get; }
        }

        public class LanguageSelected
        {
            public LanguageSelected(object language)
            {
                Language = language;
            }

            public object Language { get; }
        }

        #endregion
    }
}
