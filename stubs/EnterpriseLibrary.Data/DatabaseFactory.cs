// Stand-in for the project's fork of Enterprise Library Data over Mono.Data.Sqlite:
// creates a Database from a named connection string of the program's .config.
using System.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
	public static class DatabaseFactory
	{
		/// <summary>
		/// The Database for the connection string of that name in the .config
		/// (connectionStrings, providerName "Mono.Data.Sqlite").
		/// </summary>
		public static Database CreateDatabase(string name)
		{
			ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
			if (settings == null)
				throw new ConfigurationErrorsException("The connection string \"" + name + "\" is not in the configuration file.");
			return new Database(settings.ConnectionString);
		}

		/// <summary>The system-cache mode TableManager tests for; the program never sets it.</summary>
		public static class GARRERIADatabase
		{
			public const WorkingMode SYSCache = (WorkingMode)(-2);
		}
	}
}
