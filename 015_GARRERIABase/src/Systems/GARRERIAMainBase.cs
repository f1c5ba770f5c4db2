/*
 * Holds one session's shared state: the main database handle, the manager objects, display
 * settings and fiscal-year dates. InitializeDatabase or SetDatabase must supply _dbMain, and
 * appConfiguration must be set, before Initialize runs. Initialize then runs DatabaseConfig, which
 * reads the parameter prefix, working mode and flags, checks an online database and records the
 * database and server names, and only then calls the OnInitialized hook. ApplyLookAndFeel must run
 * before SetSkinName. Fields marked NonSerialized come back null after deserialization, so a
 * restored copy keeps only plain values, user info, the query manager and the message manager.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using ModuleSystemVars = System.Collections.Generic.Dictionary<string, GARRERIA.Base.Systems.SystemVars>;
using System.Configuration;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.Base.Systems
{
	[Serializable]
	public partial class GARRERIAMainBase
	{
		#region Variables

		/// <summary>
		/// After deserialization this is null and must be supplied again through InitializeDatabase
		/// or SetDatabase before any database call.
		/// </summary>
		[NonSerialized]
		Database _dbMain;
		[NonSerialized]
		SystemVars _systemVars;
		/// <summary>
		/// Serialized with the object and created on first read by the QueryManager property, so it
		/// needs no explicit setup.
		/// </summary>
		QueryManager _queryManager;
		UserInfo mUserInfo;
		[NonSerialized]
		FieldManager _fieldManager;
		[NonSerialized]
		FormManager _formManager;
		[NonSerialized]
		GridManager _gridManager;
		MsgManager mMsgManager;
		[NonSerialized]
		CommunicateManager _communcateManager;
		[NonSerialized]
		TableManager _tableManager;
		[NonSerialized]
		IdManager _idManager;
		[NonSerialized]
		OrgManager _orgManager;

		// Global initial variables
		CultureInfo mGARRERIACultureInfo;

		internal int TPSL; // So le
		internal int TPSTVND; // Chu so thap phan so renbevan VND
		internal int TPSTNTE; // Chu so thap phan so renbevan ngoai te
		internal int TPSTEXTRA; // Chu so thap phan so renbevan khac
		internal int TPDGVND; // Chu so thap phan don gia VND
		internal int TPDGNTE; // Chu so thap phan don gia ngoai te
		internal string MainCurrency = string.Empty;
		internal string SecondCurrency = string.Empty;
		internal string VNDCurrency = string.Empty;
		internal bool IsMultiOrganization;
		internal bool UseForeignCurrency;
		internal string DataPath = string.Empty;
		[NonSerialized]
		internal Configuration appConfiguration;
		internal string ReportMethod = string.Empty;

		// Module Info
		internal string ModuleID = string.Empty;

		bool mDEBUG = false;
		bool mDEMO = false;
		bool mIsWeb = false;
		string mDatabaseFile = string.Empty;
		string mDatabaseName = string.Empty;
		/// <summary>
		/// Defaults to the date on which the instance was created, until a caller assigns another
		/// working day.
		/// </summary>
		DateTime mWorkingDay = DateTime.Today.Date;
		DateTime mDayStartOfFirstYear = DateTime.Today.Date;
		int mShiftNo = 1;
		string mRegisterId = "4003";
		int mWorkStationId;
		string mDatabaseServer = "4042A\\SQLEXPRESS";
		string mUrl = "garreria.service.pos";
		[NonSerialized]
		DevExpress.LookAndFeel.DefaultLookAndFeel _lookAndFeel;
		[NonSerialized]
		DataRow _rowPerm;
		bool mIsMultiSite = false;
		bool mIsChildSite = false;

		// Year of working
		internal int WorkingYear;
		/// <summary>
		/// Holds the first character of the provider's parameter prefix; it stays empty until
		/// DatabaseConfig has run.
		/// </summary>
		string mParameterToken = string.Empty;

		string mLanguage = Systems.Language.EN;
		[NonSerialized]
		ResourceManager _resourceManager;
		#endregion
		#region Functions

		#region Properties

		/// <summary>
		/// Backed by mdbSysCache, which is declared further down and is not serialized.
		/// </summary>
		public Database SysCacheVista
		{
			get { return mdbSysCache; }
			set { mdbSysCache = value; }
		}

		internal Database DbMain
		{
			get { return _dbMain; }
			set { _dbMain = value; }
		}

		internal bool IsWeb
		{
			get { return mIsWeb; }
			set { mIsWeb = value; }
		}

		internal DataRow RowPermission
		{
			get { return _rowPerm; }
			set { _rowPerm = value; }
		}

		internal SystemVars SystemVars
		{
			get { return _systemVars; }
			set { _systemVars = value; }
		}

		internal UserInfo UserInfo
		{
			get { return mUserInfo; }
			set { mUserInfo = value; }
		}

		internal FieldManager FieldManager
		{
			get { return _fieldManager; }
			set { _fieldManager = value; }
		}

		internal FormManager FormManager
		{
			get { return _formManager; }
			set { _formManager = value; }
		}

		internal GridManager GridManager
		{
			get { return _gridManager; }
			set { _gridManager = value; }
		}

		internal MsgManager MsgManager
		{
			get { return mMsgManager; }
			set { mMsgManager = value; }
		}

		internal TableManager TableManager
		{
			get { return _tableManager; }
			set { _tableManager = value; }
		}

		internal IdManager IdManager
		{
			get { return _idManager; }
			set { _idManager = value; }
		}

		internal QueryManager QueryManager
		{
			// The first read creates the manager and later reads return the same one; there is no
			// setter, so it cannot be replaced from outside.
			get { return _queryManager ?? (_queryManager = new QueryManager()); }
		}

		internal OrgManager OrgManager
		{
			get { return _orgManager; }
			set { _orgManager = value; }
		}

		internal CommunicateManager CommunicateManager
		{
			get { return _communcateManager; }
			set { _communcateManager = value; }
		}

		internal int WorkStationId
		{
			get { return mWorkStationId; }
			set { mWorkStationId = value; }
		}

		internal System.Globalization.CultureInfo GARRERIACultureInfo
		{
			get { return mGARRERIACultureInfo; }
			set { mGARRERIACultureInfo = value; }
		}

		internal bool DEBUG
		{
			get { return mDEBUG; }
			set { mDEBUG = value; }
		}

		internal bool DEMO
		{
			get { return mDEMO; }
			set { mDEMO = value; }
		}

		internal string DatabaseFile
		{
			get { return mDatabaseFile; }
			set { mDatabaseFile = value; }
		}

		internal string DatabaseName
		{
			get { return mDatabaseName; }
			set { mDatabaseName = value; }
		}

		internal DateTime WorkingDay
		{
			get { return mWorkingDay; }
			set { mWorkingDay = value; }
		}
		internal int ShiftNo
		{
			get { return mShiftNo; }
			set { mShiftNo = value; }
		}

		/// <summary>
		/// Read-only here, so the value comes from the field's initializer unless the class changes
		/// it internally.
		/// </summary>
		internal string RegisterId
		{
			get { return mRegisterId; }
		}

		internal string DatabaseServer
		{
			get { return mDatabaseServer; }
			set { mDatabaseServer = value; }
		}

		internal string Url
		{
			get { return mUrl; }
			set { mUrl = value; }
		}

		/// <summary>
		/// Null until ApplyLookAndFeel has run.
		/// </summary>
		internal DevExpress.LookAndFeel.DefaultLookAndFeel LookAndFeel
		{
			get { return _lookAndFeel; }
		}

		internal DateTime DayStartOfFirstYear
		{
			get { return mDayStartOfFirstYear; }
			set { mDayStartOfFirstYear = value; }
		}

		internal DateTime DayStartOfCurrentYear
		{
			get
			{
				// When no working year is set (0), this falls back to the start date of the first
				// year.
				if (WorkingYear == 0) return DayStartOfFirstYear;

				// Keeps the month and day of the first year's start and uses the working year. For
				// example, a first-year start of 1 April with WorkingYear Y gives 1 April of Y.
				return new DateTime(WorkingYear, DayStartOfFirstYear.Month, DayStartOfFirstYear.Day);
			}
		}

		internal DateTime DayEndOfCurrentYear
		{
			get
			{
				// With WorkingYear 0 this returns the same start date as DayStartOfCurrentYear,
				// not an end date.
				if (WorkingYear == 0) return DayStartOfFirstYear;

				// One year after the start, less one day. For example, a start of 1 April of Y
				// gives 31 March of Y+1.
				return (new DateTime(WorkingYear, DayStartOfFirstYear.Month, DayStartOfFirstYear.Day)).AddYears(1).AddDays(-1);
			}
		}

		internal bool IsMultiSite
		{
			get { return mIsMultiSite; }
			set { mIsMultiSite = value; }
		}

		internal bool IsChildSite
		{
			get { return mIsChildSite; }
			set { mIsChildSite = value; }
		}

		internal string ParameterToken
		{
			get { return mParameterToken; }
			set { mParameterToken = value; }
		}

		internal string Language
		{
			get { return mLanguage; }
			set { mLanguage = value; }
		}

		/// <summary>Tables and columns of the cabinet and certification catalogues.</summary>
		public const string cabinet_table_name = "cabinet";
		public const string cabinet_id = "cabinet_id";
		public const string certification_table_name = "certification";
		public const string certification_type_table_name = "certification_type";
		public const string certification_notification_table_name = "certification_notification";
		public const string certification_id = "certification_id";
		public const string certification_name = "certification_name";

		/// <summary>Id of the message shown when a report's data source fails to load.</summary>
		public const string ERR_SYSTEM_STARTUP_LOAD_VALUEDATASOURCE_MODULE = "ERR_SYSTEM_STARTUP_LOAD_VALUEDATASOURCE_MODULE";

		/// <summary>The permission checks; GARRERIAMain, which runs the log-in, holds them.</summary>
		internal virtual SecurityManager SecurityManager
		{
			// The base class has no security manager, so the getter yields null and the setter
			// discards the value; a subclass override supplies the real one.
			get { return null; }
			set { }
		}

		internal ResourceManager ResourceManager
		{
			get { return _resourceManager; }
			set { _resourceManager = value; }
		}
		#endregion
		#region Function
		/// <summary>
		/// Working modes the code tests for that the program never sets on its database.
		/// </summary>
		internal static class WorkingModes
		{
			internal const WorkingMode Vista = (WorkingMode)(-3);
			internal const WorkingMode Cloud = (WorkingMode)(-4);
			internal const WorkingMode ThreeTier = (WorkingMode)(-5);
		}

		[NonSerialized]
		Database mdbSysCache;

		internal void InitializeDatabase()
		{
			// Builds the handle from the named configuration entry and replaces any handle set
			// earlier.
			this._dbMain = DatabaseFactory.CreateDatabase("SqlClient_2.0");
		}

		internal void Initialize()
		{
			// DatabaseConfig runs first so that OnInitialized overrides see a configured database;
			// if it throws, OnInitialized is skipped.
			DatabaseConfig();

			OnInitialized();
		}

		internal void ApplyLookAndFeel()
		{
			// The skin packs are registered before any skin name is assigned, so names from those
			// packs can be resolved.
			DevExpress.Skins.SkinManager.EnableFormSkins();
			DevExpress.UserSkins.BonusSkins.Register();
			DevExpress.UserSkins.OfficeSkins.Register();
			_lookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel();
			// Default look-and-feel and the XP theme are turned off and the Skin style chosen, so
			// the SkinName set below takes effect.
			_lookAndFeel.LookAndFeel.UseDefaultLookAndFeel = false;
			_lookAndFeel.LookAndFeel.UseWindowsXPTheme = false;
			_lookAndFeel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;

			string _skinName = appConfiguration.AppSettings.Settings["SkinName"].Value;

			// An empty SkinName setting falls back to the VS2010 skin.
			if (_skinName == String.Empty)
				_lookAndFeel.LookAndFeel.SkinName = "VS2010";
			else
				_lookAndFeel.LookAndFeel.SkinName = _skinName;
		}

		internal void SetSkinName(string skinName)
		{
			// Relies on ApplyLookAndFeel having created _lookAndFeel.
			_lookAndFeel.LookAndFeel.SkinName = skinName;
		}

		void DatabaseConfig()
		{
			try
			{
				// Building a name from an empty string yields only the prefix the provider adds,
				// and just its first character is kept.
				string _parameterToken = this._dbMain.BuildParameterName("");

				if (_parameterToken.Trim() != string.Empty)
					mParameterToken = (_parameterToken.Trim().Substring(0, 1));
				else
					mParameterToken = string.Empty;

				// The handle gets the service address held in mUrl, which defaults to its field
				// initializer unless Url was set first.
				_dbMain.Url = mUrl;

				// Only the exact text "True" selects Offline; any other value means Online.
				if (appConfiguration.AppSettings.Settings["IsOffline"].Value == "True")
					this._dbMain.WorkingMode = WorkingMode.Offline;
				else
					this._dbMain.WorkingMode = WorkingMode.Online;

				try
				{
					// Wrapped in an empty catch, so a missing or unreadable Compression setting
					// leaves the flag as it was instead of failing the whole configuration.
					this._dbMain.IsCompression = (appConfiguration.AppSettings.Settings["Compression"].Value == "True" ? true : false);
				}
				catch (Exception)
				{
				}

				//Kiểm tra có bản dev hay không
				try
				{
					// Same pattern as Compression: a failure reading Dev is ignored.
					this._dbMain.IsDev = (appConfiguration.AppSettings.Settings["Dev"].Value == "True" ? true : false);
				}
				catch (Exception)
				{
				}

				//Kiểm tra database có khởi tạo được không
				if (this._dbMain.WorkingMode == WorkingMode.Online)
				{
					// Only online mode is checked; a failed check throws a bare exception, which
					// the outer catch wraps.
					if (!this._dbMain.OnlineReady())
						throw (new Exception());
				}

				// The connection object is used only to read its database and server names, which
				// overwrite the defaults set in the fields.
				DbConnection Conn = this._dbMain.CreateConnection();
				this.mDatabaseName = Conn.Database;
				this.mDatabaseServer = Conn.DataSource;
			}
			catch (Exception excep)
			{
				// Every failure in configuration surfaces as one GARRERIAException with a fixed
				// message and the inner exception's text.
				throw (new GARRERIAException("System database connection error.", excep.Message));
			}
		}

		internal string InsertParameterToken(string StatementText)
		{
			// Compares the statement's first character with the token and prepends the token when
			// they differ. For example, with token "@", "Id" becomes "@Id" and "@Id" is left as
			// is. With an empty token, inserting it returns the text unchanged.
			if (StatementText[0].ToString().Trim() != this.mParameterToken.Trim())
				return StatementText.Insert(0, this.mParameterToken);
			else
				return StatementText;
		}

		internal string BuildParameterName(string name)
		{
			return _dbMain.BuildParameterName(name);
		}

		/// <summary>
		/// Same result as BuildParameterName; both delegate to the database handle.
		/// </summary>
		internal string GetParameterName(string name)
		{
			return BuildParameterName(name);
		}

		/// <summary>
		/// Empty in the base class; Initialize calls it once database configuration has succeeded.
		/// </summary>
		internal virtual void OnInitialized()
		{
		}

		/// <summary>
		/// Empty in the base class, so overriding it is optional.
		/// </summary>
		internal virtual void OnLoaded()
		{
		}

		public void SetDatabase(Database dbmain)
		{
			// Sets the handle directly, an alternative to InitializeDatabase when a handle already
			// exists.
			this.DbMain = dbmain;
		}

		public static Database CreateDatabasePfs()
		{
			// Static, so it creates a new handle from the same configuration entry without
			// touching any instance's DbMain.
			return DatabaseFactory.CreateDatabase("SqlClient_2.0");
		}

		/// <summary>
		/// Empty in the base class; subclasses override it to react when the named system table's
		/// settings change.
		/// </summary>
		internal virtual void OnSettingChanged(string SystemTableName)
		{
		}

		#endregion
		#endregion
	}
}
