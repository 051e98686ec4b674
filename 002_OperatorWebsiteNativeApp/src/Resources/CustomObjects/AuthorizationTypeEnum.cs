/*
 * Two authorization kinds: Normal, or Otp with a one-time code.
 */
namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    public enum AuthorizationTypeEnum
    {
        Normal,
        Otp
    }
}
