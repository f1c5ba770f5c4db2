using System;

namespace Microsoft.Practices.EnterpriseLibrary.Global.Utilities
{
	/// <summary>
	/// The yes/no values settings are written with, and their reading as a bool.
	/// </summary>
	internal static class FTStaticValues
	{
		internal const string yes = "true";
		internal const string no = "false";
	}

	internal static class xValue
	{
		internal static bool ToBoolean(string value)
		{
			return Convert.ToBoolean(value);
		}
	}
}
