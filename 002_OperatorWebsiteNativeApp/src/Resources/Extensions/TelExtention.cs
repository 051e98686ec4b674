/*
 * Parses phone strings with libphonenumber, treating them as international numbers.
 */
using System;
using System.Linq;
using PhoneNumbers;
namespace Operator.Website.NativeApp.Resources.Extensions
{
	public static class TelExtention
	{
		public static PhoneNumber Phone(this string value)
		{
			try
			{
				var vl = value;
				// A leading "+" is needed because Parse gets no default region.
				if (!vl.Contains("+"))
					vl = "+" + value;
				var phoneNumberUti = PhoneNumberUtil.GetInstance()?.Parse(vl, null);
				return phoneNumberUti;
			}
			catch (Exception e)
			{
				// Any parse failure gives null.
				return null;
			}
		}

		/// <summary>
		/// Formats a number internationally and, when lengthFromEnd is positive, masks up to four
		/// zeros near its end.
		/// </summary>
		public static string TelMask(this string value, int lengthFromEnd = 0, char replaseChar = '*')
		{
			try
			{
				var vl = value;
				if (!vl.Contains("+"))
					vl = "+" + value;
				if (lengthFromEnd > 0 && vl.Contains(replaseChar))
				{
					// Replaces mask characters with zeros so the string can parse. Those zeros are
					// later turned back into the mask character.
					vl = vl.Replace(replaseChar, '0');
				}

				var phoneNumberUti = PhoneNumberUtil.GetInstance()?.Parse(vl, null);

				var ret = PhoneNumberUtil.GetInstance().Format(phoneNumberUti, PhoneNumberFormat.INTERNATIONAL);
				if (lengthFromEnd > 0)
				{
					var retMask = ret.ToCharArray();
					var i = retMask.Length - 1;
					var counter = 0;
					// Scans at most the last ten characters from the end. Real zeros there are
					// masked too and count toward the four.
					for (var j = 0; j < 10; j++)
					{
						if (retMask[i] == '0')
						{
							retMask[i] = replaseChar;
							counter++;

							if (counter == 4)
							{
								break;
							}
						}
						i--;
					}
					ret = new string(retMask);
				}
				return ret;
			}
			catch (Exception e)
			{
				// Any failure returns the input unchanged, including a formatted string shorter
				// than ten characters.
				return value;
			}
		}
	}
}
