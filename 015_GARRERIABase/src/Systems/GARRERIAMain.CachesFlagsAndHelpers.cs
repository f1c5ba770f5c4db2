using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// Settings, caches and helpers of the context that the forms and business objects read.
	/// </summary>
	public partial class GARRERIAMain
	{
		#region Variables

		/// <summary>
		/// The value that stands for "no date" in date columns (the lowest date the databases
		/// store in a small date column).
		/// </summary>
		internal static readonly DateTime DATETIME_MIN = new DateTime(1900, 1, 1);

		[NonSerialized]
		DevExpress.Utils.WaitDialogForm _waitDialog;
		[NonSerialized]
		Database _dbLog;
		[NonSerialized]
		DataTable _tablePrHrOrganization;
		[NonSerialized]
		DataTable _tableDmOrganization;
		[NonSerialized]
		Form _mainForm;
		[NonSerialized]
		Pfs _pfs;
		[NonSerialized]
		XmlQuery _xmlQuery;

		[NonSerialized]
		DevExpress.XtraReports.UI.XtraReport _reportTemplate;
		bool mIsGroupAdminNotEdit;
		bool mUseAccesssCard;
		bool mIsFullScreenWindowRpt;
		string mPfsUrl = string.Empty;
		string mParentOrganizationName = string.Empty;
		List<string> mMessageList = new List<string>();
		int mCustomer;
		string mUserType = string.Empty;
		bool mIsGas;
		bool mIsTongDai;
		bool mIsSelectPosByOrg;
		bool mAtPfs;
		bool mIsSaveLogData;
		bool mHtIsLinkToPos;
		bool mUseAdvanceFilter;
		bool mConnectionEncryption;
		int mSQLCommandTimeout = 30;
		string mLogoFileName = string.Empty;
		string mOrganizationName = string.Empty;

		#endregion

		#region Caches and flags

		/// <summary>
		/// The organization tables shared by the forms; null until a loader fills them, and the
		/// callers then load their own copy.
		/// </summary>
		internal DataTable TablePr_Hr_Organization
		{
			get { return _tablePrHrOrganization; }
			set { _tablePrHrOrganization = value; }
		}

		internal DataTable TableDm_Organization
		{
			get { return _tableDmOrganization; }
			set { _tableDmOrganization = value; }
		}

		/// <summary>
		/// Warnings gathered while a document is saved, shown together afterwards.
		/// </summary>
		internal List<string> MessageList
		{
			get { return mMessageList; }
		}

		/// <summary>
		/// Number of the customer a customised build is made for; 0 for the standard program.
		/// </summary>
		internal int Customer
		{
			get { return mCustomer; }
			set { mCustomer = value; }
		}

		internal string UserType
		{
			get { return mUserType; }
			set { mUserType = value; }
		}

		internal bool IsGas
		{
			get { return mIsGas; }
			set { mIsGas = value; }
		}

		internal bool IsTongDai
		{
			get { return mIsTongDai; }
			set { mIsTongDai = value; }
		}

		internal bool isSelect_Pos_By_Org
		{
			get { return mIsSelectPosByOrg; }
			set { mIsSelectPosByOrg = value; }
		}

		/// <summary>
		/// True when the program itself runs at the PFS server; the documents are then not sent
		/// to it again.
		/// </summary>
		internal bool AtPfs
		{
			get { return mAtPfs; }
			set { mAtPfs = value; }
		}

		internal Pfs Pfs
		{
			get { return _pfs; }
			set { _pfs = value; }
		}

		/// <summary>
		/// When true, the log entries of ordinary actions are not written (Logging.Log).
		/// </summary>
		internal bool IsSaveLogData
		{
			get { return mIsSaveLogData; }
			set { mIsSaveLogData = value; }
		}

		internal bool HtIsLinkToPos
		{
			get { return mHtIsLinkToPos; }
			set { mHtIsLinkToPos = value; }
		}

		internal bool UseAdvanceFilter
		{
			get { return mUseAdvanceFilter; }
			set { mUseAdvanceFilter = value; }
		}

		/// <summary>
		/// Seconds a long statement (bulk copy, salary calculation) may run.
		/// </summary>
		internal int SQLCommandTimeout
		{
			get { return mSQLCommandTimeout; }
			set { mSQLCommandTimeout = value; }
		}

		internal string LOGO_FILE_NAME
		{
			get { return mLogoFileName; }
			set { mLogoFileName = value; }
		}

		internal string ORGANIZATION_NAME
		{
			get { return mOrganizationName; }
			set { mOrganizationName = value; }
		}

		internal string TablePrefix
		{
			get { return string.Empty; }
		}

		internal string UserId
		{
			get { return UserInfo.UserID; }
		}

		internal string CurrentLanguage
		{
			get { return Language; }
		}

		internal CultureInfo Culture
		{
			get { return GARRERIACultureInfo; }
		}

		/// <summary>
		/// Start of the first fiscal year of the data.
		/// </summary>
		internal DateTime DayStartOfOrigYear
		{
			get { return DayStartOfFirstYear; }
		}

		/// <summary>
		/// Date of the opening balances of the working year (the warehouse balance rows).
		/// </summary>
		internal DateTime BalanceDate
		{
			get { return DayStartOfCurrentYear; }
		}

		/// <summary>
		/// The report the print jobs start from when they have none of their own; null until one
		/// is set.
		/// </summary>
		internal DevExpress.XtraReports.UI.XtraReport ReportTemplate
		{
			get { return _reportTemplate; }
			set { _reportTemplate = value; }
		}

		internal bool IsGroupAdminNotEdit
		{
			get { return mIsGroupAdminNotEdit; }
			set { mIsGroupAdminNotEdit = value; }
		}

		internal bool UseAccesssCard
		{
			get { return mUseAccesssCard; }
			set { mUseAccesssCard = value; }
		}

		internal bool IsFullScreen_WindowRpt
		{
			get { return mIsFullScreenWindowRpt; }
			set { mIsFullScreenWindowRpt = value; }
		}

		internal bool User_is_Administrator
		{
			get { return Functions.IsAdmin(this); }
		}

		internal bool IsDev
		{
			get { return DbMain.IsDev; }
		}

		/// <summary>
		/// The build of the program (the BuildVersion setting of the configuration).
		/// </summary>
		internal string BuildVersion
		{
			get { return GetAppSetting("BuildVersion"); }
		}

		internal string PfsUrl
		{
			get { return mPfsUrl; }
			set { mPfsUrl = value; }
		}

		internal string PARENT_ORGANIZATION_NAME
		{
			get { return mParentOrganizationName; }
			set { mParentOrganizationName = value; }
		}

		internal XmlQuery XmlQuery
		{
			get { return _xmlQuery; }
			set { _xmlQuery = value; }
		}

		#endregion

		#region Databases

		/// <summary>
		/// The ERP database (the program's own): the main database.
		/// </summary>
		internal Database DBFTSERP
		{
			get { return DbMain; }
		}

		/// <summary>
		/// The log database, when the system variables name one (SecurityManager opens it);
		/// null otherwise, and the log goes to the main database.
		/// </summary>
		internal Database mMainDataBase
		{
			get { return DbMain; }
		}

		/// <summary>
		/// The time of the database server.
		/// </summary>
		internal DateTime GetDateTimeServer()
		{
			return Convert.ToDateTime(DbMain.ExecuteScalar(DbMain.GetSqlStringCommand("SELECT GETDATE()")));
		}

		/// <summary>
		/// A text as a quoted SQL literal: 'O''Brien'.
		/// </summary>
		internal string QuotedStr(string value)
		{
			return "'" + value.Replace("'", "''") + "'";
		}

		internal Database DBLog
		{
			get { return _dbLog; }
			set { _dbLog = value; }
		}

		/// <summary>
		/// Opens the log database on the given server. Returns false when it cannot be reached.
		/// </summary>
		internal bool Open_DBLog(string databaseName, string server, string userName, string password)
		{
			try
			{
				Database db = DatabaseFactory.CreateDatabase("SqlClient_2.0");
				db.SetConnectionString("Database=" + databaseName + ";Server=" + server + ";User ID=" + userName + ";Password=" + password + ";");
				using (System.Data.Common.DbConnection conn = db.CreateConnection())
				{
					conn.Open();
				}
				_dbLog = db;
				return true;
			}
			catch (Exception ex)
			{
				ExceptionManager.BackgroundProcessException(ex);
				return false;
			}
		}

		/// <summary>
		/// Whether the connections of the statements that follow are to be encrypted (the log of
		/// changed rows is sent encrypted). The flag is kept here for the databases to read.
		/// </summary>
		internal void SetConnectionEncryption(bool encrypt)
		{
			mConnectionEncryption = encrypt;
		}

		internal void SetConnectionEncryption()
		{
			SetConnectionEncryption(true);
		}

		internal bool ConnectionEncryption
		{
			get { return mConnectionEncryption; }
		}

		/// <summary>
		/// Name of a table as the statements write it: all tables are in the main database.
		/// </summary>
		internal string GetTableName(string tableName)
		{
			return tableName;
		}

		/// <summary>
		/// A value list for an IN (...) clause: 'a','b' from "a,b".
		/// </summary>
		internal string PopulateString(string list)
		{
			return Functions.PopulateString(list);
		}

		#endregion

		#region Main window

		/// <summary>
		/// The main window (MDI parent of the forms). The main form sets it when it opens.
		/// </summary>
		internal Form MainForm
		{
			get { return _mainForm; }
			set
			{
				_mainForm = value;
				s_mainMdiForm = value;
			}
		}

		static Form s_mainMdiForm;

		/// <summary>
		/// The main window of the program (one per process), also for code without a context.
		/// </summary>
		internal static Form MainMdiForm { get { return s_mainMdiForm; } }

		internal Form GetMainForm()
		{
			return MainForm;
		}

		internal Form MdiParent { get { return MainForm; } }
		internal Form MainWindow { get { return MainForm; } }
		internal Form MainMDIForm { get { return MainForm; } }
		internal Form FormMain { get { return MainForm; } }
		internal Form CurrentMainForm { get { return MainForm; } }
		internal Form CurrentMdiForm { get { return MainForm; } }
		internal Form mdiMain { get { return MainForm; } }
		internal Form _FrmGARRERIAMain { get { return MainForm; } }

		#endregion

		#region Messages and log

		[NonSerialized]
		System.Diagnostics.Stopwatch _timer;

		internal void ShowInformationMessage(string text)
		{
			GARRERIAMessageBox.ShowInfoMessage(text);
		}

		/// <summary>
		/// Writes a line to the program's error and trace log.
		/// </summary>
		internal void WriteLog(string text)
		{
			ExceptionManager.LogError(text);
		}

		/// <summary>
		/// Starts timing a job; EndTimerAndShowMessage shows the text with the time taken.
		/// </summary>
		internal void BeginTimer()
		{
			_timer = System.Diagnostics.Stopwatch.StartNew();
		}

		internal void EndTimerAndShowMessage(string text)
		{
			TimeSpan elapsed = _timer == null ? TimeSpan.Zero : _timer.Elapsed;
			_timer = null;
			GARRERIAMessageBox.ShowInfoMessage((text + " " + elapsed.ToString(@"hh\:mm\:ss\.fff")).Trim());
		}

		#endregion

		#region New keys

		/// <summary>
		/// The next key of a table: one more than the largest.
		/// </summary>
		internal decimal GetNextId(string tableName)
		{
			return App.Input.ParameterValues.CalculateNextId(tableName, this);
		}

		internal decimal ProcNewID(string tableName)
		{
			return GetNextId(tableName);
		}

		internal T GetAutoID<T>(string tableName)
		{
			return (T)Convert.ChangeType(GetNextId(tableName), typeof(T));
		}

		#endregion

		#region Wait dialog

		/// <summary>
		/// Shows the wait window with a caption and a title; a window already shown takes the
		/// new texts. progress (step, count) goes into the caption as "step/count".
		/// </summary>
		internal void WaitDialogShow(string caption = "", string title = "", params object[] progress)
		{
			string fullCaption = caption ?? string.Empty;
			if (progress != null && progress.Length >= 2 && progress[0] is int && progress[1] is int && (int)progress[1] > 0)
				fullCaption = fullCaption + " (" + progress[0] + "/" + progress[1] + ")";

			if (_waitDialog == null || _waitDialog.IsDisposed)
			{
				_waitDialog = new DevExpress.Utils.WaitDialogForm(fullCaption, title ?? string.Empty);
			}
			else
			{
				_waitDialog.Title = title ?? string.Empty;
				_waitDialog.SetCaption(fullCaption);
			}
		}

		internal void WaitDialogSetCaption(string caption)
		{
			if (_waitDialog == null || _waitDialog.IsDisposed)
				WaitDialogShow(caption);
			else
				_waitDialog.SetCaption(caption);
		}

		internal void WaitDialogHide()
		{
			if (_waitDialog != null)
			{
				_waitDialog.Close();
				_waitDialog.Dispose();
				_waitDialog = null;
			}
		}

		#endregion

		#region Hidden strings

		/// <summary>
		/// These take a text or a number of the program's packed string pool, whose payload is
		/// not in the source tree. Like PackedStringTable they hold none of it: the text reads as
		/// empty.
		/// </summary>
		internal string CommonProcessString(string packed)
		{
			return string.Empty;
		}

		internal string CreateCode(string packed)
		{
			return string.Empty;
		}

		internal string GetResource(int index)
		{
			return string.Empty;
		}

		#endregion
	}
}
