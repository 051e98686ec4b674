/*
 * Builds a string from a pattern, filling placeholder characters in order from the input.
 */
using System;
using System.Linq;
namespace Operator.Website.NativeApp.Resources.Extensions
{
	public static class MaskExtension
	{
		/// <summary>
		/// Every placeholder takes the next input character. For example, "12345" with "##-###"
		/// gives "12-345". Input characters beyond the placeholders are dropped.
		/// </summary>
		public static string Mask(this string value, string mask, char substituteChar = '#')
		{
			var valueIndex = 0;
			try
			{
				return new string(mask.Select(maskChar => maskChar != substituteChar ? maskChar : value[valueIndex++]).ToArray());
			}
			catch (IndexOutOfRangeException e)
			{
				// Catches the lazy Select, because ToArray runs it inside the try. Too few input
				// characters return the input unchanged.
				return value;
			}
		}

		public static string ArrayMask(this string value, string mask, char[] substituteChar)
		{
			var valueIndex = 0;

			try
			{
				return new string(mask.Select(maskChar => !substituteChar.Contains(maskChar) ? maskChar : value[valueIndex++]).ToArray());

			}
			catch (IndexOutOfRangeException e)
			{
				return value;
			}
		}
	}
}
