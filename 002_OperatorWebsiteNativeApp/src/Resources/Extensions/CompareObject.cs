/*
 * Compares two objects by their public property values, one level deep.
 */
namespace Operator.Website.NativeApp.Resources.Extensions
{
	public static class CompareObject 
	{
		public static bool DeepCompare(this object obj, object another)
		{
			// Covers the same reference and two nulls.
			if (obj == another) return true;
			if ((obj == null) || (another == null)) return false;
			if (obj.GetType() != another.GetType()) return false;

			var result = true;
			foreach (var property in obj.GetType().GetProperties())
			{
				var objValue = property.GetValue(obj);
				var anotherValue = property.GetValue(another);
                // Static Equals treats two nulls as equal and otherwise calls the first value's
                // own Equals. Nested objects are not compared recursively.
                if (!Equals(objValue, anotherValue))
                    result = false;
			}
			return result;
		}
	}
}
