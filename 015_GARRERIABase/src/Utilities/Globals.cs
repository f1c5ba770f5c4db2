using System.Configuration;

namespace GARRERIA.Base
{
	/// <summary>
	/// Values of the program's own configuration file.
	/// </summary>
	public static class Globals
	{
		/// <summary>The appSettings value of key; null when the file has none.</summary>
		public static object GetValueConfiguration(string key)
		{
			return ConfigurationManager.AppSettings[key];
		}

		/// <summary>The id of the message numbered number, as GARRERIAException and the message manager take it.</summary>
		public static string GetMessage(int number)
		{
			return number.ToString();
		}
	}
}
