using System;

namespace Operator.Website.NativeApp.Resources.Extensions
{
	public static class StringExtension
	{
		/// <summary>
		/// First letter upper case, the rest lower case: "FRA" gives "Fra". Null and empty stay as
		/// they are.
		/// </summary>
		public static string PascalCase(this string value)
		{
			if (string.IsNullOrEmpty(value))
				return value;

			return char.ToUpperInvariant(value[0]) + value.Substring(1).ToLowerInvariant();
		}
	}
}
