using System;
using Microsoft.Win32;

namespace GARRERIA.Base.Utilities
{
	/// <summary>
	/// The program's settings kept in the user's registry under GARRERIAConstant.RegistryKey
	/// (on Mono: the Mono registry of the current user).
	/// </summary>
	public static class RegManager
	{
		/// <summary>
		/// The value stored under name, or an empty string when there is none.
		/// </summary>
		public static string GetKey(string name)
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(GARRERIAConstant.RegistryKey))
			{
				if (key == null)
					return string.Empty;
				object storedValue = key.GetValue(name);
				return storedValue == null ? string.Empty : storedValue.ToString();
			}
		}

		public static void WriteKey(string name, object value)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(GARRERIAConstant.RegistryKey))
			{
				key.SetValue(name, value == null ? string.Empty : value.ToString());
			}
		}
	}
}
