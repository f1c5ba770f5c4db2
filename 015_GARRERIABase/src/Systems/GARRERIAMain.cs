using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Windows.Forms;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// The program's context. Run() opens the configuration and the database, creates the
	/// managers, logs the user in through FrmLogin and loads the settings of the company and the
	/// working year chosen there.
	/// </summary>
	[Serializable]
	public partial class GARRERIAMain : GARRERIAMainBase
	{
		#region Variables

		/// <summary>
		/// Error codes of ActiveDirectoryUserAuthenticated.IsAuthenticated: no such account, and a
		/// bind that failed (wrong password).
		/// </summary>
		internal const short ACTIVEDIRECTORY_USER_DOESNOT_EXISTS = 3;
		internal const short ACTIVEDIRECTORY_USER_WRONG_PASSWORD = 5;

		[NonSerialized]
		ExceptionManager _exceptionManager;
		[NonSerialized]
		SecurityManager _securityManager;

		string mLanguageList = string.Empty;
		List<string> mProjectID = new List<string>();
		bool mIsCheckSecurityNew;
		bool mIsUseAzureAD;
		bool mIsCheckUserByDomain;
		string mDefaultActiveDirectoryServer = string.Empty;
		GARRERIAFormatDateController mFormatDateController = new GARRERIAFormatDateController();

		#endregion

		public GARRERIAMain()
		{
			_exceptionManager = new ExceptionManager(this);
			GARRERIA.Base.Controls.GARRERIABaseControl.GARRERIAMain = this;
		}

		/// <summary>The settings of the logged-in user.</summary>
		internal UserProfile UserProfile
		{
			get { return _userProfile ?? (_userProfile = new UserProfile(this)); }
		}

		UserProfile _userProfile;

		#region Start

		/// <summary>
		/// Start of the desktop program. When the user closes the login form without logging in,
		/// the program ends here.
		/// </summary>
		internal void Run()
		{
			appConfiguration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			mLanguageList = GetAppSetting("LanguageList");
			string appLanguage = GetAppSetting("AppLanguage");
			if (appLanguage != string.Empty)
				Language = appLanguage;

			// No registration is read or written here, so the installation runs unregistered: the
			// trial limits that read DEMO (LedgerManager, FrmReportOutput, GARRERIAReportViewer)
			// stay in force.
			DEMO = true;

			InitializeDatabase();
			// The system tables the managers cache are in the same local database.
			SysCacheVista = DbMain;
			Initialize();
			GARRERIAGetServer();

			GARRERIACultureInfo = (CultureInfo)CultureInfo.CurrentCulture.Clone();
			UserInfo = new UserInfo();
			MsgManager = new MsgManager(this);
			ResourceManager = new ResourceManager(this, mLanguageList);
			SystemVars = new SystemVars(this);
			FieldManager = new FieldManager(this);
			TableManager = new TableManager(this);
			IdManager = new IdManager(this);
			FormManager = new FormManager(this);
			GridManager = new GridManager(this);
			OrgManager = new OrgManager(this);
			CommunicateManager = new CommunicateManager(this);

			ApplyLookAndFeel();

			using (FrmLogin frmLogin = new FrmLogin(this))
			{
				if (frmLogin.ShowDialog() != DialogResult.OK)
					System.Environment.Exit(0);
			}

			LoadWorkingSettings();
			OnLoaded();
		}

		/// <summary>
		/// After the login: the company database and the user are known, so the system variables
		/// (with the values of the user's organization), the resources of the chosen language, the
		/// user's permissions and the formats of the working year are read again.
		/// </summary>
		void LoadWorkingSettings()
		{
			GARRERIADatabaseName();
			LoadUser();
			ResourceManager.Reload();
			SystemVars = new SystemVars(this);

			MainCurrency = Convert.ToString(SystemVars.GetSystemVar("MAIN_CURRENCY")).Trim();
			SecondCurrency = Convert.ToString(SystemVars.GetSystemVar("SECOND_CURRENCY")).Trim();
			VNDCurrency = Convert.ToString(SystemVars.GetSystemVar("CURRENCY_ID_VND")).Trim();
			TPSL = Convert.ToInt32(SystemVars.GetSystemVar("DECIMAL_QTY"));
			TPSTVND = Convert.ToInt32(SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
			TPSTNTE = Convert.ToInt32(SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG"));
			TPDGVND = Convert.ToInt32(SystemVars.GetSystemVar("DECIMAL_PRICE"));
			TPDGNTE = Convert.ToInt32(SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG"));
			UseForeignCurrency = SecondCurrency != string.Empty;
			DayStartOfFirstYear = Convert.ToDateTime(SystemVars.GetSystemVar("DAY_START_YEAR"), GARRERIACultureInfo).Date;

			string decimalSymbol = Convert.ToString(SystemVars.GetSystemVar("DECIMAL_SYMBOL"));
			string thousandSymbol = Convert.ToString(SystemVars.GetSystemVar("THOUSAND_SYMBOL"));
			if (decimalSymbol != string.Empty)
				GARRERIACultureInfo.NumberFormat.NumberDecimalSeparator = decimalSymbol;
			if (thousandSymbol != string.Empty)
				GARRERIACultureInfo.NumberFormat.NumberGroupSeparator = thousandSymbol;

			_securityManager = new SecurityManager(this, true);
		}

		/// <summary>
		/// The login form sets the user id (and, with the new security code, the groups and the
		/// organization); the groups and the employee of the user's row are taken here.
		/// </summary>
		void LoadUser()
		{
			DbCommand cmd = DbMain.GetSqlStringCommand("SELECT * FROM HRM_USER WHERE USER_ID=" + BuildParameterName("USER_ID"));
			DbMain.AddInParameter(cmd, "USER_ID", DbType.String, UserInfo.UserID);
			DataTable user = DbMain.LoadDataTable(cmd, "HRM_USER");
			if (user.Rows.Count == 0)
				return;

			DataRow row = user.Rows[0];
			if (UserInfo.UserGroupID == string.Empty)
				UserInfo.UserGroupID = row["USER_GROUP_ID"].ToString().Trim();
			if (UserInfo.ListUserGroupID == string.Empty)
				UserInfo.ListUserGroupID = row["LIST_USER_GROUP_ID"].ToString().Trim();
			UserInfo.EmployeeId = row["EMPLOYEE_ID"].ToString().Trim();

		}

		string GetAppSetting(string key)
		{
			KeyValueConfigurationElement setting = appConfiguration.AppSettings.Settings[key];
			return setting == null ? string.Empty : setting.Value.Trim();
		}

		#endregion

		#region Login

		/// <summary>
		/// The exe's configuration (App.config), opened by Run().
		/// </summary>
		internal Configuration AppConfig
		{
			get { return appConfiguration; }
		}

		internal Configuration AppConfiguration
		{
			get { return appConfiguration; }
		}

		internal Configuration Config
		{
			get { return appConfiguration; }
		}

		/// <summary>
		/// Languages offered on the login form, from the LanguageList setting: groups of three
		/// fields (culture code|name|short name) separated by ',' or '|'.
		/// </summary>
		internal string LanguageList
		{
			get { return mLanguageList; }
			set { mLanguageList = value; }
		}

		/// <summary>
		/// Product codes of the modules this installation is entitled to (FINANCE, HOSPITAL, HRM,
		/// TRANSPORT). Filled by the registration only; nothing here adds to it.
		/// </summary>
		internal List<string> ProjectID
		{
			get { return mProjectID; }
		}

		/// <summary>Whether the program holds its database connection (a template form then starts empty).</summary>
		internal bool ValidConn
		{
			get { return DbMain != null; }
		}

		internal bool IsCheckSecurityNew
		{
			get { return mIsCheckSecurityNew; }
			set { mIsCheckSecurityNew = value; }
		}

		internal bool IsUseAzureAD
		{
			get { return mIsUseAzureAD; }
			set { mIsUseAzureAD = value; }
		}

		internal bool IsCheckUserByDomain
		{
			get { return mIsCheckUserByDomain; }
			set { mIsCheckUserByDomain = value; }
		}

		internal string DefaultActiveDirectoryServer
		{
			get { return mDefaultActiveDirectoryServer; }
			set { mDefaultActiveDirectoryServer = value; }
		}

		internal GARRERIAFormatDateController GARRERIAFormatDateController
		{
			get
			{
				mFormatDateController.CultureInfo = GARRERIACultureInfo;
				return mFormatDateController;
			}
		}

		internal ExceptionManager ExceptionManager
		{
			get { return _exceptionManager; }
			set { _exceptionManager = value; }
		}

		internal override SecurityManager SecurityManager
		{
			get { return _securityManager; }
			set { _securityManager = value; }
		}

		/// <summary>
		/// The address of the data server of the online mode: the ClientPort setting that the
		/// login form's server button writes. Without it the default address stays.
		/// </summary>
		internal void GARRERIAGetServer()
		{
			string port = GetAppSetting("ClientPort");
			if (port != string.Empty)
				Url = port;
			DbMain.Url = Url;
		}

		/// <summary>
		/// Reads the name and server of the database now selected on DbMain.
		/// </summary>
		internal void GARRERIADatabaseName()
		{
			DbConnection conn = DbMain.CreateConnection();
			DatabaseName = conn.Database;
			DatabaseServer = conn.DataSource;
		}

		/// <summary>
		/// Name of the database of a module (HRM, ...). All modules share the company database.
		/// </summary>
		internal string GARRERIADatabaseName(string dbVar)
		{
			return DatabaseName;
		}

		/// <summary>
		/// Text of a resource of the current language; the key itself when there is none.
		/// </summary>
		internal string GetResourceString(string key)
		{
			return ResourceManager.GetLocalizedText(key, key);
		}

		#endregion
	}

	/// <summary>
	/// Date format of the program's culture, used where dates are written as text (login log).
	/// </summary>
	[Serializable]
	public class GARRERIAFormatDateController
	{
		[NonSerialized]
		CultureInfo mCultureInfo;

		internal CultureInfo CultureInfo
		{
			set { mCultureInfo = value; }
		}

		public string CultureInfoNumber
		{
			get { return (mCultureInfo ?? CultureInfo.CurrentCulture).DateTimeFormat.ShortDatePattern; }
		}
	}
}
