using System;
using Operator.Website.NativeApp.Resources.Classes;

namespace Operator.Website.NativeApp.Resources.Extensions
{
	public static class ExceptionExtension
	{
		/// <summary>
		/// Logs the exception the way the app logs every caught error.
		/// </summary>
		public static void LogError(this Exception exception)
		{
			SystemResources.LogError(exception);
		}
	}
}
