// Stand-in for the project's fork of Enterprise Library Data over Mono.Data.Sqlite:
// the working modes and update behaviours the program's code names.
namespace Microsoft.Practices.EnterpriseLibrary.Data
{
	/// <summary>
	/// How the database is reached. The program sets Offline or Online (IsOffline setting);
	/// this stand-in runs both on the local SQLite file.
	/// </summary>
	public enum WorkingMode
	{
		Offline = 0,
		Online = 1,

		// Other names the code gives the local mode: each one guards the branch that opens its
		// own connection and transaction (the offline branch).
		Local = Offline,
		OffLine = Offline,
		OFFLINE = Offline,
		OfflineMode = Offline,
		Offine = Offline,
		PC = Offline,
		ADO = Offline,
		Normal = Offline,
		FormPlus = Offline,
		LocalServer = Offline,
		DatabaseServer = Offline,
		SERVER = Offline,
		Intranet = Offline,
		OnSite = Offline,
		LAN = Offline,

		// Modes the code tests for that the program never sets on its database (the login
		// form's Client/Server choice, design and cache modes, ...).
		Client = 2,
		Server,
		CLIENT,
		ClientServer,
		B,
		Net,
		Network,
		DataBase,
		Database,
		Cache,
		BatchMode,
		Localized,
		MultiUser,
		MultiOrganization,
		Online8,
		OrgMode,
		OnWorking,
		Upgrade,
		SqlServer,
		SQLSERVER,
		Single,
		Forward,
		LocalDb,
		Direct,
		SERVICE
	}

	/// <summary>Other names the code uses for the local mode.</summary>
	public static class DatabaseWorkingMode
	{
		public const WorkingMode None = WorkingMode.Offline;
		public const WorkingMode OFFLINE = WorkingMode.Offline;
	}

	/// <summary>The design mode some managers test for; the program never sets it.</summary>
	public static class WorkingType
	{
		public const WorkingMode DESIGN = (WorkingMode)(-1);
	}

	/// <summary>What UpdateTable/UpdateDataSet do when a row fails.</summary>
	public enum UpdateBehavior
	{
		/// <summary>Stop at the failing row (rows before it stay written).</summary>
		Standard,
		/// <summary>Mark the failing row (RowError) and go on with the others.</summary>
		Continue,
		/// <summary>All rows in one transaction: all written or none.</summary>
		Transactional
	}
}
