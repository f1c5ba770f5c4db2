using System;
using System.Collections.Generic;
using System.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// Other names under which the forms read the settings of the context, and the flags they
	/// set on it.
	/// </summary>
	public partial class GARRERIAMain
	{
		[NonSerialized]
		GARRERIAMainUser _garreriaUser;

		bool mShowTextFooter;
		bool mShowTreeList;
		bool mPermisionMenuExport;
		bool mIsPortalMode;
		bool mIsSaveandClose;
		bool mReportDesignMode;
		bool mIsShowNoInternet;
		bool mFlagAdd;
		bool mFlagEdit;
		bool mFlagAdmin;
		bool mUpdateKey;
		bool mFlagInsert;
		bool mUseAttachFile;
		bool mFlagBinding = true;
		bool mLetterUpperCase;
		int mTimeUpdateTongDai;
		int mMinCharText;
		int mUsertype;
		string mCompany = string.Empty;
		string mStrWaitingTitle = string.Empty;
		string mLinkUsbTansonic = string.Empty;

		internal Configuration BaseConfiguartion { get { return appConfiguration; } }

		/// <summary>
		/// The application object (main window, settings): this context.
		/// </summary>
		internal GARRERIAMain GARRERIAApplication { get { return this; } }

		/// <summary>
		/// A setting of the program's configuration (appSettings); empty when it is not there.
		/// </summary>
		internal string GetConfigValue(string key)
		{
			return GetAppSetting(key);
		}

		/// <summary>Path of the program of the USB call box (TANSONIC) that the phone log starts.</summary>
		internal string LinkUsbTansonic { get { return mLinkUsbTansonic; } set { mLinkUsbTansonic = value; } }

		internal bool ShowTextFooter { get { return mShowTextFooter; } set { mShowTextFooter = value; } }
		internal bool ShowTreeList { get { return mShowTreeList; } set { mShowTreeList = value; } }
		internal bool PERMISION_MENU_EXPORT { get { return mPermisionMenuExport; } set { mPermisionMenuExport = value; } }
		internal bool IsPortalMode { get { return mIsPortalMode; } set { mIsPortalMode = value; } }
		internal bool IsSaveandClose { get { return mIsSaveandClose; } set { mIsSaveandClose = value; } }
		internal bool ReportDesignMode { get { return mReportDesignMode; } set { mReportDesignMode = value; } }
		internal bool IsShowNoInternet { get { return mIsShowNoInternet; } set { mIsShowNoInternet = value; } }
		internal bool FlagAdd { get { return mFlagAdd; } set { mFlagAdd = value; } }
		internal bool FlagEdit { get { return mFlagEdit; } set { mFlagEdit = value; } }
		internal bool FlagAdmin { get { return mFlagAdmin; } set { mFlagAdmin = value; } }

		/// <summary>
		/// Flags of the form being edited (FL) and of the document settings (CD), kept on the
		/// context.
		/// </summary>
		internal GARRERIAMain FL { get { return this; } }
		internal GARRERIAMain CD { get { return this; } }
		internal bool UpdateKey { get { return mUpdateKey; } set { mUpdateKey = value; } }
		internal bool FlagInsert { get { return mFlagInsert; } set { mFlagInsert = value; } }
		internal bool UseAttachFile { get { return mUseAttachFile; } set { mUseAttachFile = value; } }
		internal bool FlagBinding { get { return mFlagBinding; } set { mFlagBinding = value; } }
		internal bool LetterUpperCase { get { return mLetterUpperCase; } set { mLetterUpperCase = value; } }
		internal int TimeUpdateTongDai { get { return mTimeUpdateTongDai; } set { mTimeUpdateTongDai = value; } }
		internal int MIN_CHAR_TEXT { get { return mMinCharText; } set { mMinCharText = value; } }
		internal int Usertype { get { return mUsertype; } set { mUsertype = value; } }
		internal string Company { get { return mCompany; } set { mCompany = value; } }
		internal string strWaitingTitle { get { return mStrWaitingTitle; } set { mStrWaitingTitle = value; } }

		/// <summary>
		/// The local (offline) mode: the statements go straight to the local database.
		/// </summary>
		internal bool IsLocal { get { return DbMain.WorkingMode == WorkingMode.Offline; } }

		internal string AppLanguage { get { return Language; } }
		internal string CurrentCulture { get { return Language; } }
		internal string MainLanguage { get { return Language; } }
		internal string Languagename { get { return Language; } }
		internal string LoginId { get { return UserInfo.UserID; } }
		internal string DatabaseNameERP { get { return DatabaseName; } }
		internal string GARRERIAConnectStr { get { return DbMain.GetConnectionString(); } }
		internal DateTime GARRERIADate { get { return WorkingDay; } }
		internal int Data_Year { get { return WorkingYear; } }

		internal string GARRERIA_VIEWER_LOGON_ID { get { return UserInfo.UserID; } }

		/// <summary>
		/// Schema of the program's tables and procedures.
		/// </summary>
		internal string Schema { get { return "dbo"; } }
		internal string MainSchema { get { return Schema; } }

		/// <summary>
		/// Format of dates written into statements (ISO, read the same way by every database).
		/// </summary>
		internal string DateFormatPost { get { return "yyyy-MM-dd"; } }
		internal string m_DateTime_FormatDatabase { get { return DateFormatPost; } }

		/// <summary>
		/// Date mask of the date editors: the short date pattern of the program's culture.
		/// </summary>
		internal string InputDateFormat { get { return GARRERIACultureInfo.DateTimeFormat.ShortDatePattern; } }

		/// <summary>
		/// Decimal places of money amounts.
		/// </summary>
		internal int AmountPoint { get { return TPSTVND; } }
		internal int RoundMoneyNumber { get { return TPSTVND; } }

		/// <summary>
		/// The marker of statement parameters ("@").
		/// </summary>
		internal string BeginParamLitgeral { get { return ParameterToken; } }
		internal string posParameter { get { return ParameterToken; } }
		internal string SqlPram { get { return ParameterToken; } }

		/// <summary>
		/// How a statement calls a stored procedure: PROSEDURE_HEADER + name + PROSEDURE_ARG +
		/// parameters.
		/// </summary>
		internal string PROSEDURE_HEADER { get { return "EXEC "; } }
		internal string PROSEDURE_ARG { get { return " "; } }

		/// <summary>
		/// The roles of the logged-in user (its user groups).
		/// </summary>
		internal GARRERIAMainUser GARRERIAUser
		{
			get
			{
				if (_garreriaUser == null)
					_garreriaUser = new GARRERIAMainUser(this);
				return _garreriaUser;
			}
		}
	}

	/// <summary>
	/// The user groups of the logged-in user as a list of roles.
	/// </summary>
	public class GARRERIAMainUser
	{
		readonly GARRERIAMain mGARRERIAMain;

		internal GARRERIAMainUser(GARRERIAMain garreriaMain)
		{
			mGARRERIAMain = garreriaMain;
		}

		/// <summary>
		/// The administrators' group (the first of GARRERIAConstant.AdminGroups).
		/// </summary>
		public string ROLEADMIN
		{
			get { return GARRERIA.Base.Utilities.GARRERIAConstant.AdminGroups.Split(',')[0]; }
		}

		public List<string> List_Roles
		{
			get
			{
				List<string> roles = new List<string>();
				foreach (string group in (mGARRERIAMain.UserInfo.UserGroupID + "," + mGARRERIAMain.UserInfo.ListUserGroupID).Split(new char[] { ',', ';' }))
				{
					if (group.Trim() != string.Empty && !roles.Contains(group.Trim()))
						roles.Add(group.Trim());
				}
				return roles;
			}
		}
	}
}
