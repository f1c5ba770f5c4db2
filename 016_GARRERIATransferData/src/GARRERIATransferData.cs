/*
 * Runs as a Windows service that keeps a local database in step with a remote server through a
 * Communicate object. OnStart arms a timer whose first tick opens the database, reads the
 * workstation settings, creates the Communicate object and starts one background thread running
 * SyncData. That thread sleeps between passes and picks one job per pass from a ten-step cycle
 * kept in mMainTurn: download data, upload one pending DATA_LOG row, refresh one of four cached
 * definition groups, or run SQL commands sent by the server. The four cache methods share mTurn,
 * which rotates the group being refreshed, and mCacheVersion, which holds whichever local version
 * was read last.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Management;
using System.Threading;
using System.Timers;
using System.ServiceProcess;
using System.Configuration.Install;
using System.Configuration;
using System.Windows.Forms;
using System.Data.Common;

using GARRERIA.Global.Classes;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.TransferData
{
	/// <summary>
	/// Service class whose state is created on the first timer tick and then used only by the sync
	/// thread started there.
	/// </summary>
	public class GARRERIATransferData : System.ServiceProcess.ServiceBase
	{
		/// <summary>
		/// Container created by InitializeComponent and released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Gateway to the remote server, built in Timer_Start from the SERVICE_URL setting; every
		/// upload, download, remote table load and error log goes through it.
		/// </summary>
		private Communicate mCommunicate;
        private ExceptionManager mExceptionManager;
		/// <summary>
		/// Local database from the "MainCNN" entry, created in Timer_Start; all local reads, writes
		/// and transactions in this class use it.
		/// </summary>
		private Database mDatabase;
		/// <summary>
		/// Read from SYS_SYSTEMVAR in InitSystemVar; stays 0 when missing or not numeric, and
		/// SyncData does no work while it is 0 or 49.
		/// </summary>
		private int mWorkstationId;
		/// <summary>
		/// Read from SYS_SYSTEMVAR and only passed on to Communicate; stays 0 when missing or not
		/// numeric.
		/// </summary>
		private int mNumberRecordTransport;
		/// <summary>
		/// Executable configuration opened once in the constructor; SERVICE_URL and
		/// TIMER_INTERVAL_DOWN are read from this snapshot.
		/// </summary>
		private System.Configuration.Configuration Config;
        /// <summary>
        /// Shared by all four cache methods: each overwrites it with the local version it reads
        /// and, after a commit, with the server version, so it holds whichever version was handled
        /// last.
        /// </summary>
        private int mCacheVersion = 0;
		/// <summary>
		/// The sync thread; SyncData tests its IsAlive flag as the loop condition.
		/// </summary>
		private Thread mThreadSync;
		/// <summary>
		/// Set at the start of a sync pass and cleared in its finally block, so a pass only starts
		/// work when the flag is clear.
		/// </summary>
		private bool mLockSync = false;

		/// <summary>
		/// Picks the cache group refreshed at mMainTurn 9: 1 forms, 2 reports, 3 transactions, 4
		/// resources; each cache method moves it on and wraps 5 back to 1.
		/// </summary>
		private int mTurn = 1;
		/// <summary>
		/// Position in the ten-step job cycle of SyncData, from 1 to 10; it goes up after each pass
		/// and wraps 11 back to 1.
		/// </summary>
		private int mMainTurn = 1;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container only exists once InitializeComponent has run, hence the null check.
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.ServiceName = "Service1";
		}
        #endregion

        /// <summary>
        /// Sets the service name and the control requests it accepts; no database or network work
        /// happens here, that waits for the first timer tick.
        /// </summary>
        public GARRERIATransferData()
        {
            //This call is required by the Windows.Forms Component Designer.
            InitializeComponent();
			// Configuration is read once here, so changed settings are only seen after a restart.
			Config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			// Replaces the "Service1" name set by InitializeComponent, so this assignment must
			// stay after that call.
			this.ServiceName = "GARRERIATransferData Service";
			this.CanHandlePowerEvent = true;
			this.CanHandleSessionChangeEvent = true;
			this.CanPauseAndContinue = true;
			this.CanShutdown = true;
			this.CanStop = true;
		}

		/// <summary>
		/// Loads two numeric settings from SYS_SYSTEMVAR; each lookup is independent and leaves its
		/// field at the earlier value (0 at start) when the row is missing, the value is NULL, or
		/// Convert.ToInt32 fails.
		/// </summary>
		private void InitSystemVar()
		{
			String sSql = "select VAR_VALUE from SYS_SYSTEMVAR where VAR_NAME = 'WORKSTATION_ID'";
			// ExecuteScalar returns null when no row matches and DBNull when the column is NULL;
			// both are skipped by the check below.
			object o = mDatabase.ExecuteScalar(mDatabase.GetSqlStringCommand(sSql));
			if (o != null && o != DBNull.Value)
			{
				try
				{
					// A value such as "12" gives 12; text that is not a number throws here and the
					// empty catch keeps the earlier value.
					mWorkstationId = Convert.ToInt32(o);
				}
				catch { }
			}
			// Same lookup as above, for the record count handed to Communicate.
			sSql = "select VAR_VALUE from SYS_SYSTEMVAR where VAR_NAME = 'NUMBER_RECORD_TRANSPORT'";
			o = mDatabase.ExecuteScalar(mDatabase.GetSqlStringCommand(sSql));
			if (o != null && o != DBNull.Value)
			{
				try
				{
					mNumberRecordTransport = Convert.ToInt32(o);
				}
				catch { }
			}
		}

		/// <summary>
		/// This method receives event commands that are passed to the service through
		///  the ServiceBase.Start(String[]) method or from requests for service startup 
		///  from components that started the service, and instructs the service to perform the 
		///  work it is designated to do.
		/// </summary>
		/// <param name="args">
		/// A set of arguments passed either by the Service Control Manager, or from the 
		/// method that started the service.
		/// </param>
		protected override void OnStart(string[] args)
		{
            // Interval is in milliseconds, so the first tick comes about 100 seconds after start;
            // Timer_Start disables the timer, so the setup runs once.
            System.Timers.Timer mTime = new System.Timers.Timer(100000);
            mTime.Elapsed += new ElapsedEventHandler(Timer_Start);
            mTime.Enabled = true; 
		}

		/// <summary>
		/// Builds all shared state in order: database first, because InitSystemVar and Communicate
		/// both need it, then the system variables, because Communicate takes the workstation id
		/// and record count as values at construction.
		/// </summary>
		private void Timer_Start(object sender, System.Timers.ElapsedEventArgs e)
		{
			mDatabase = DatabaseFactory.CreateDatabase("MainCNN");
            mExceptionManager = new ExceptionManager();
			InitSystemVar();
			// Throws if SERVICE_URL is missing from appSettings, in which case no sync thread is
			// started.
			mCommunicate = new Communicate(mDatabase, Config.AppSettings.Settings["SERVICE_URL"].Value, mWorkstationId, mNumberRecordTransport, mExceptionManager);
			mThreadSync = new Thread(new ThreadStart(SyncData));
			// A background thread does not keep the process alive when the service stops.
			mThreadSync.IsBackground = true;
			mThreadSync.Start();
			((System.Timers.Timer)sender).Enabled = false;
		}
		/// <summary>
		/// Main loop of the sync thread: each pass sleeps, runs at most one job chosen by
		/// mMainTurn, then moves the cycle on. Over ten passes it downloads three times (turns 1,
		/// 4, 6), uploads five times (2, 3, 5, 7, 8), refreshes one cache group (9) and runs server
		/// commands once (10). Since mTurn only moves at turn 9, each of the four cache groups
		/// comes round once every 40 passes.
		/// </summary>
		private void SyncData()
		{
			while (mThreadSync.IsAlive)
			{
                // Pause in milliseconds taken from TIMER_INTERVAL_DOWN before each pass; the value
                // is parsed again on every pass but comes from the configuration loaded at
                // construction.
                Thread.Sleep(Convert.ToInt32(Config.AppSettings.Settings["TIMER_INTERVAL_DOWN"].Value));
				// Errors from any job are swallowed, so one failed pass does not end the loop.
				try
				{
					if (!mLockSync)
					{
						mLockSync = true;
						if (mMainTurn == 1 || mMainTurn == 4 || mMainTurn == 6)
						{
							// Workstation id 0 means the setting was missing or not numeric, so no
							// job runs and only the turn moves on.
							if (mWorkstationId != 0 && mWorkstationId != 49) //49 la console
							{
								DownloadData();
							}
						}
						else if (mMainTurn == 2 || mMainTurn == 3 || mMainTurn == 8 || mMainTurn == 5 || mMainTurn == 7)
						{
							if (mWorkstationId != 0 && mWorkstationId != 49) //49 la console
							{
								UploadData();
							}
						}
						else if (mMainTurn == 9)
						{
							if (mWorkstationId != 0 && mWorkstationId != 49) //49 la console
							{
								DownloadCache();
							}
						}
						else
						{
							if (mWorkstationId != 0 && mWorkstationId != 49) //49 la console
							{
								ExecuteCommand();
							}
						}
					}
				}
				catch (Exception)
				{

					//Nothing
				}
				finally
				{
					// Runs even when no job ran or a job threw, so the cycle keeps moving; after
					// turn 10 it returns to 1.
					mMainTurn += 1;
					if (mMainTurn == 11)
					{
						mMainTurn = 1;
					}
					// Called after every pass, whatever job ran or failed.
					mCommunicate.Ready();
					mLockSync = false;
				}
			}
		}
		/// <summary>
		/// Fetches SYS_COMMAND from the server through Communicate and runs each SQL_COMMAND text
		/// on the local database. Nothing here marks a command as done, so any command the server
		/// still returns runs again on the next turn 10.
		/// </summary>
		private void ExecuteCommand()
		{
			try
			{
				DataTable dtb = mCommunicate.DoLoadDataTable("select * from SYS_COMMAND", "SYS_COMMAND");
				foreach (DataRow dr in dtb.Rows)
				{
					string sSql = dr["SQL_COMMAND"].ToString();
					// Per-command catch: one failing statement does not stop the commands after
					// it.
					try
					{
						mDatabase.ExecuteNonQuery(mDatabase.GetSqlStringCommand(sSql));
					}
					catch
					{ }
				}
			}
			catch { }
		}


		/// <summary>
		/// Uploads the oldest DATA_LOG row with IS_UPLOAD = 0, one row per call, then deletes it on
		/// a child site or marks it uploaded otherwise.
		/// </summary>
		private void UploadData()
		{
			string sTableName = String.Empty;
			// "top 1" with ascending PR_KEY means at most one row is read, so the loop below runs
			// once or not at all.
			String sSql = "select top 1 PR_KEY, OBJECT_VALUE, TABLE_NAME,USER_ID from DATA_LOG where IS_UPLOAD = 0 order by PR_KEY asc";
			DataInfo mDataInfo = new DataInfo();
			using (IDataReader dtrLogs = mDatabase.ExecuteReader(mDatabase.GetSqlStringCommand(sSql)))
			{
				while (dtrLogs.Read())
				{
					sTableName = dtrLogs.GetString(2);
					// Reader columns follow the select list: 0 PR_KEY, 1 OBJECT_VALUE, 2
					// TABLE_NAME, 3 USER_ID.
					DataLog mDataLog = new DataLog(dtrLogs.GetString(2), dtrLogs.GetString(1), dtrLogs.GetString(3));
					mDataInfo.Rows.Add(mDataLog);
					// Builds the key list for the IN clause; format "##" writes the decimal key
					// with no fraction, so PR_KEY 15 adds "15,".
					mDataInfo.Condition += dtrLogs.GetDecimal(0).ToString("##") + ",";
				}
			}
			// Drops the trailing comma and closes the bracket: "15," becomes "15)", which
			// completes the statement "… where PR_KEY in (15)" built below.
			mDataInfo.Condition = mDataInfo.Condition.Substring(0, mDataInfo.Condition.Length - 1) + ")";
			if (mDataInfo.Rows.Count > 0)
			{
				// The local row is only deleted or marked after this call returns, so if the
				// upload throws the row stays pending for a later pass.
				mCommunicate.UpLoadData(mDataInfo, sTableName);
				// On a child site the uploaded row is deleted; otherwise it is kept and flagged so
				// the query above skips it next time.
				if ((bool)mCommunicate.SystemVars.GetSystemVar("IS_CHILD_SITE"))
				{
					sSql = "delete DATA_LOG where PR_KEY in (" + mDataInfo.Condition;
				}
				else
				{
					sSql = "update DATA_LOG set IS_UPLOAD = 1 where PR_KEY in (" + mDataInfo.Condition;
				}
				mDatabase.ExecuteNonQuery(mDatabase.GetSqlStringCommand(sSql));
			}
		}
		/// <summary>
		/// Runs the cache refresh chosen by mTurn; each called method moves mTurn on in its finally
		/// block, so the next turn 9 refreshes the next group.
		/// </summary>
		private void DownloadCache()
		{
			if (mTurn == 1)
			{
				DownloadForm();
			}
			else if (mTurn == 2)
			{
				DownloadReport();
			}
			else if (mTurn == 3)
			{
				DownloadTran();
			}
			else if (mTurn == 4)
			{
				DownloadResource();
			}
		}
		/// <summary>
		/// Refreshes form definitions when the server's cache version differs from the local
		/// CACHE_VERSION value. Server copies of SYS_FORM, SYS_FORMINFO, SYS_GRIDINFO, SYS_FIELD,
		/// SYS_TABLE and SYS_MENU replace the local ones in one transaction, SYS_KEY counters are
		/// reset past the highest loaded keys, and the new version is stored last. If any step
		/// throws, the transaction is rolled back and the local version is left unchanged, so the
		/// refresh is tried again on the next form turn.
		/// </summary>
		private void DownloadForm()
		{
			try
			{
				// Version held by the server, compared below with the local one.
				int iCacheVersion = mCommunicate.GetCacheVersion();
				String sSql = "select VAR_VALUE from SYS_SYSTEMVAR where VAR_NAME = 'CACHE_VERSION'";
				object o = mDatabase.ExecuteScalar(mDatabase.GetSqlStringCommand(sSql));
				if (o != null && o != DBNull.Value)
				{
					try
					{
						mCacheVersion = Convert.ToInt32(o);
					}
					catch { }
				}
				// A difference in either direction triggers a full refresh; equal versions skip
				// all work except moving mTurn on.
				if (iCacheVersion != mCacheVersion)
				{
					// Local key counters, keyed by TABLE_NAME so each table's counter can be found
					// with Rows.Find.
					DataTable dtbSysKey = mDatabase.LoadDataTable(mDatabase.GetSqlStringCommand("select * from SYS_KEY"), "SYS_KEY");
					dtbSysKey.PrimaryKey = new DataColumn[] { dtbSysKey.Columns["TABLE_NAME"] };
					//SYS_FORM
					DataTable dtbSysform = mCommunicate.DoLoadDataTable("select * from SYS_FORM", "SYS_FORM");
					foreach (DataRow dr in dtbSysform.Rows)
					{
						// Marks each downloaded row as Added so that UpdateTable, given only an
						// insert command, inserts it into the local table.
						dr.SetAdded();
					}

					//SYS_FORMINFO
					DataTable dtbSysformInfo = mCommunicate.DoLoadDataTable("select * from SYS_FORMINFO order by PR_KEY asc", "SYS_FORMINFO");
					// The rows come sorted by PR_KEY, so after the loop this holds the largest
					// key, or 0 when the table is empty.
					decimal dcmPrkeyFormInfo = 0;
					foreach (DataRow dr in dtbSysformInfo.Rows)
					{
						dcmPrkeyFormInfo = (decimal)dr["PR_KEY"];
						dr.SetAdded();
					}
					DataRow drDataKey = dtbSysKey.Rows.Find("SYS_FORMINFO");
					if (drDataKey != null)
					{
						// Next key is one past the largest downloaded key: keys up to 250 give
						// LAST_NUM 251, and an empty table gives 1. Nothing is done when SYS_KEY
						// has no row for the table.
						drDataKey["LAST_NUM"] = dcmPrkeyFormInfo + 1;
					}

					//SYS_GRIDINFO
					DataTable dtbSysGridInfo = mCommunicate.DoLoadDataTable("select * from SYS_GRIDINFO order by PR_KEY asc", "SYS_GRIDINFO");
					dcmPrkeyFormInfo = 0;
					foreach (DataRow dr in dtbSysGridInfo.Rows)
					{
						dcmPrkeyFormInfo = (decimal)dr["PR_KEY"];
						dr.SetAdded();
					}
					drDataKey = dtbSysKey.Rows.Find("SYS_GRIDINFO");
					if (drDataKey != null)
					{
						drDataKey["LAST_NUM"] = dcmPrkeyFormInfo + 1;
					}

					//SYS_FIELD
					DataTable dtbSysField = mCommunicate.DoLoadDataTable("select * from SYS_FIELD order by PR_KEY asc", "SYS_FIELD");
					dcmPrkeyFormInfo = 0;
					foreach (DataRow dr in dtbSysField.Rows)
					{
						dcmPrkeyFormInfo = (decimal)dr["PR_KEY"];
						dr.SetAdded();
					}
					drDataKey = dtbSysKey.Rows.Find("SYS_FIELD");
					if (drDataKey != null)
					{
						drDataKey["LAST_NUM"] = dcmPrkeyFormInfo + 1;
					}


					//SYS_TABLE
					DataTable dtbSysTable = mCommunicate.DoLoadDataTable("select * from SYS_TABLE", "SYS_TABLE");
					foreach (DataRow dr in dtbSysTable.Rows)
					{
						dr.SetAdded();
					}


					//SYS_MENU
					DataTable dtbSysMenu = mCommunicate.DoLoadDataTable("select * from SYS_MENU", "SYS_MENU");
					foreach (DataRow dr in dtbSysMenu.Rows)
					{
						dr.SetAdded();
					}
					String sTable_Name = String.Empty;
					// Declared outside the using block so the catch below can roll it back.
					DbTransaction dbTran = null;
					try
					{
						using (DbConnection dbCnn = mDatabase.CreateConnection())
						{
							dbCnn.Open();
							dbTran = dbCnn.BeginTransaction();


							//UPDATE
							sTable_Name = "SYS_FORM";
							// Each table is emptied and refilled inside the same transaction, so a
							// failure part way leaves the old contents once rolled back.
							mDatabase.ExecuteNonQuery(mDatabase.GetSqlStringCommand("delete from SYS_FORM"), dbTran);
							sTable_Name = "SYS_FORM1";
							mDatabase.UpdateTable(dtbSysform, mDatabase.CreateInsertCommand("SYS_FORM", dtbSysform), null, null, dbTran);

							sTable_Name = "SYS_FORMINFO";
							mDatabase.ExecuteNonQuery(mDatabase.GetSqlStringCommand("delete from SYS_FORMINFO"), dbTran);
							mDatabase.UpdateTable(dtbSysformInfo, mDatabase.CreateInsertCommand("SYS_FORMINFO", dtbSysformInfo), null, null, dbTran);

							sTable_Name = "SYS_GRIDINFO";
							mDatabase.ExecuteNonQuery(mDatabase.GetSqlStringCommand("delete from SYS_GRIDINFO"), dbTran);
							mDatabase.UpdateTable(dtbSysGridInfo, mDatabase.CreateInsertCommand("SYS_GRIDINFO", dtbSysGridInfo), null, null, dbTran);

							sTable_Name = "SYS_FIELD";
							mDatabase.ExecuteNonQuery(mDatabase.GetSqlStringCommand("delete from SYS_FIELD"), dbTran);
							mDatabase.UpdateTable(dtbSysField, mDatabase.CreateInsertCommand("SYS_FIELD", dtbSysField), null, null, dbTran);

							sTable_Name = "SYS_TABLE";
							mDatabase.ExecuteNonQuery(mDatabase.GetSqlStringCommand("delete from SYS_TABLE"), dbTran);
							mDatabase.UpdateTable(dtbSysTable, mDatabase.CreateInsertCommand("SYS_TABLE", dtbSysTable), null, null, dbTran);

							sTable_Name = "SYS_MENU";
							mDatabase.ExecuteNonQuery(mDatabase.GetSqlStringCommand("delete from SYS_MENU"), dbTran);
							mDatabase.UpdateTable(dtbSysMenu, mDatabase.CreateInsertCommand("SYS_MENU", dtbSysMenu), null, null, dbTran);

							//UPDATE
							mDatabase.UpdateTable(dtbSysKey, mDatabase.CreateInsertCommand("SYS_KEY", dtbSysKey), mDatabase.CreateUpdateCommand("SYS_KEY", dtbSysKey, "TABLE_NAME"), null, dbTran);
							// The version is written last inside the transaction, so it only
							// changes when all tables were replaced.
							mDatabase.ExecuteNonQuery(mDatabase.GetSqlStringCommand("update SYS_SYSTEMVAR set VAR_VALUE = " + iCacheVersion + " where VAR_NAME = 'CACHE_VERSION'"), dbTran);
							dbTran.Commit();
							// Keeps the field equal to the stored version once the commit
							// succeeds.
							mCacheVersion = iCacheVersion;
							dtbSysform.Clear();
							dtbSysformInfo.Clear();
							dtbSysGridInfo.Clear();
							dtbSysField.Clear();
							dtbSysTable.Clear();
							dtbSysMenu.Clear();
							dtbSysKey.Clear();

						}
					}
					catch (Exception Exp)
					{
						mCommunicate.LogExceptions("DOWNLOAD FORM: " + mWorkstationId + "-" + Exp.Message + sTable_Name);
                        mExceptionManager.LogError(Exp.Message + sTable_Name);
						// The empty catch absorbs any failure of the rollback itself, including
						// when the error came before a transaction existed.
						try
						{
							dbTran.Rollback();
						}
						catch
						{ }
					}
				}
			}
			catch (Exception Exp)
			{
				// Outer handler for failures before the transaction, such as fetching the version
				// or loading the server tables.
				mCommunicate.LogExceptions("DOWNLOAD FORM: " + mWorkstationId + "-" + Exp.Message);
                mExceptionManager.LogError(Exp.Message);
			}
			finally
			{
				// Advances to the report group whatever the outcome; after the resource group (4)
				// it wraps to 1.
				mTurn += 1;
				if (mTurn == 5)
				{
					mTurn = 1;
				}
			}
		}

		//Cache Report Definition
		private void DownloadReport()
		{
			try
			{
				// Version held by the server under CACHE_REPORT_VERSION, compared with the local
				// value read next.
				int iCacheVersion = mCommunicate.GetNameCacheVersion("CACHE_REPORT_VERSION");
				String sSql = "select VAR_VALUE from SYS_SYSTEMVAR where VAR_NAME = 'CACHE_REPORT_VERSION'";
				object o = mDatabase.ExecuteScalar(mDatabase.GetSqlStringCommand(sSql));
				if (o != null && o != DBNull.Value)
				{
					try
					{
						mCacheVersion = Convert.ToInt32(o);
					}
					catch { }
				}
				if (iCacheVersion != mCacheVersion)
				{
					DataTable dtbSysKey = mDatabase.LoadDataTable(mDatabase.GetSqlStringCommand("select * from SYS_KEY"), "SYS_KEY");
					dtbSysKey.PrimaryKey = new DataColumn[] { dtbSysKey.Columns["TABLE_NAME"] };

					DataTable dtbSysDataSource = mDatabase.LoadDataTable(mDatabase.GetSqlStringCommand("select * from SYS_DATASOURCE"), "SYS_DATASOURCE");
					dtbSysDataSource.PrimaryKey = new DataColumn[] { dtbSysDataSource.Columns["DATASOURCE_ID"] };
					DataTable dtb = mCommunicate.DoLoadDataTable("select * from SYS_DATASOURCE", "SYS_DATASOURCE");
					// Merge: a server row that matches a local DATASOURCE_ID overwrites all its
					// values, which marks it Modified for the update command; any other row is
					// appended as Added for the insert command.
					foreach (DataRow dr in dtb.Rows)
					{
						DataRow ldtr = dtbSysDataSource.Rows.Find(dr["DATASOURCE_ID"]);
						if (ldtr != null)
						{
							// Copying ItemArray assumes both tables list their columns in the same
							// order.
							ldtr.ItemArray = dr.ItemArray;
						}
						else
						{
							dtbSysDataSource.Rows.Add(dr.ItemArray);
						}
					}


					//SYS_REPORT
					DataTable dtbSysReport = mCommunicate.DoLoadDataTable("select * from SYS_REPORT", "SYS_REPORT");
					foreach (DataRow dr in dtbSysReport.Rows)
					{
						dr.SetAdded();
					}

					//SYS_REPORT_GROUP
					DataTable dtbSysReportGroup = mCommunicate.DoLoadDataTable("select * from SYS_REPORT_GROUP order by REPORT_GROUP_ID", "SYS_REPORT_GROUP");
					foreach (DataRow dr in dtbSysReportGroup.Rows)
					{
						dr.SetAdded();
					}

					//SYS_REPORTFIELD
					DataTable dtbSysReportField = mCommunicate.DoLoadDataTable("select * from SYS_REPORTFIELD order by PR_KEY asc", "SYS_REPORTFIELD");
					decimal dcmPrKey = 0;
					foreach (DataRow dr in dtbSysReportField.Rows)
					{
						dcmPrKey = (decimal)dr["PR_KEY"];
						dr.SetAdded();
					}
					DataRow drDataKey = dtbSysKey.Rows.Find("SYS_REPORTFIELD");
					if (drDataKey != null)
					{
						// Same rule as the form tables: largest PR_KEY plus one, or 1 when the
						// server table is empty.
						drDataKey["LAST_NUM"] = dcmPrKey + 1;
					}

					//SYS_REPORT_CONFIG
					DataTable dtbSysReportConfig = mCommunicate.DoLoadDataTable("select * from SYS_REPORT_CONFIG order by PR_KEY asc", "SYS_REPORT_CONFIG");
					dcmPrKey = 0;
					foreach (DataRow dr in dtbSysReportConfig.Rows)
					{
						dcmPrKey = (decimal)dr["PR_KEY"];
						dr.SetAdded();
					}
					drDataKey = dtbSysKey.Rows.Find("SYS_REPORT_CONFIG");
					if (drDataKey != null)
					{
						drDataKey["LAST_NUM"] = dcmPrKey + 1;
					}


					//SYS_REPORT_FORMULA
					DataTable dtbSysReportFormula = mCommunicate.DoLoadDataTable("select * from SYS_REPORT_FORMULA order by PR_KEY asc", "SYS_REPORT_FORMULA");
					dcmPrKey = 0;
					foreach (DataRow dr in dtbSysReportFormula.Rows)
					{
						dcmPrKey = (decimal)dr["PR_KEY"];
						dr.SetAdded();
					}
					drDataKey = dtbSysKey.Rows.Find("SYS_REPORT_FORMULA");
					if (drDataKey != null)
					{
						drDataKey["LAST_NUM"] = dcmPrKey + 1;
					}


					//SYS_REPORT_FORMULA_DETAIL
					DataTable dtbSysReportFormulaDetail = mCommunicate.DoLoadDataTable("select * from SYS_REPORT_FORMULA_DETAIL order by PR_KEY asc", "SYS_REPORT_FORMULA_DETAIL");
					dcmPrKey = 0;
					foreach (DataRow dr in dtbSysReportFormulaDetail.Rows)
					{
						dcmPrKey = (decimal)dr["PR_KEY"];
						dr.SetAdded();
					}
					drDataKey = dtbSysKey.Rows.Find("SYS_REPORT_FORMULA_DETAIL");
					if (drDataKey != null)
					{
						drDataKey["LAST_NUM"] = dcmPrKey + 1;
					}

					String sTable_Name = String.Empty;
					DbTransaction dbTran = null;
					try
					{
						using (DbConnection dbCnn = mDatabase.CreateConnection())
						{
							dbCnn.Open();
							dbTran = dbCnn.BeginTransaction();

							//UPDATE
							sTable_Name = "SYS_DATASOURCE";
							// Insert and update commands are both given, so new data sources are
							// inserted and matched ones updated in place, with no delete first.
							mDatabase.UpdateTable(dtbSysDataSource, mDatabase.CreateInsertCommand("SYS_DATASOURCE", dtbSysDataSource), mDatabase.CreateUpdateCommand("SYS_DATASOURCE", dtbSysDataSource, "DATASOURCE_ID"), null, dbTran);

							sTable_Name = "SYS_REPORT";
							mDatabase.ExecuteNonQuery(mDatabase.GetSqlStringCommand("delete from SYS_REPORT"), dbTran);
							mDatabase.UpdateTable(dtbSysReport, mDatabase.CreateInsertCommand("SYS_REPORT", dtbSysReport), null, null, dbTran);

							sTable_Name = "SYS_REPORT_GROUP";
							mDatabase.ExecuteNonQuery(mDatabase.GetSqlStringCommand("delete from SYS_REPORT_GROUP"), dbTran);
							mDatabase.UpdateTable(dtbSysReportGroup, mDatabase.CreateInsertCommand("SYS_REPORT_GROUP", dtbSysReportGroup), null, null, dbTran);

							sTable_Name = "SYS_REPORTFIELD";
							mDatabase.ExecuteNonQuery(mDatabase.GetSqlStringCommand("delete from SYS_REPORTFIELD"), dbTran);
							mDatabase.UpdateTable(dtbSysReportField, mDatabase.CreateInsertCommand("SYS_REPORTFIELD", dtbSysReportField), null, null, dbTran);

							sTable_Name = "SYS_REPORT_CONFIG";
							mDatabase.ExecuteNonQuery(mDatabase.GetSqlStringCommand("delete from SYS_REPORT_CONFIG"), dbTran);
							mDatabase.UpdateTable(dtbSysReportConfig, mDatabase.CreateInsertCommand("SYS_REPORT_CONFIG", dtbSysReportConfig), null, null, dbTran);

							sTable_Name = "SYS_REPORT_FORMULA";
							mDatabase.ExecuteNonQuery(mDatabase.GetSqlStringCommand("delete from SYS_REPORT_FORMULA"), dbTran);
							mDatabase.UpdateTable(dtbSysReportFormula, mDatabase.CreateInsertCommand("SYS_REPORT_FORMULA", dtbSysReportFormula), null, null, dbTran);

							sTable_Name = "SYS_REPORT_FORMULA_DETAIL";
							mDatabase.ExecuteNonQuery(mDatabase.GetSqlStringCommand("delete from SYS_REPORT_FORMULA_DETAIL"), dbTran);
							mDatabase.UpdateTable(dtbSysReportFormulaDetail, mDatabase.CreateInsertCommand("SYS_REPORT_FORMULA_DETAIL", dtbSysReportFormulaDetail), null, null, dbTran);
							//UPDATE
							mDatabase.UpdateTable(dtbSysKey, mDatabase.CreateInsertCommand("SYS_KEY", dtbSysKey), mDatabase.CreateUpdateCommand("SYS_KEY", dtbSysKey, "TABLE_NAME"), null, dbTran);
							// Stored last, so the local report version moves only when all report
							// tables were written.
							mDatabase.ExecuteNonQuery(mDatabase.GetSqlStringCommand("update SYS_SYSTEMVAR set VAR_VALUE = " + iCacheVersion + " where VAR_NAME = 'CACHE_REPORT_VERSION'"), dbTran);
							dbTran.Commit();
							mCacheVersion = iCacheVersion;
							dtbSysReport.Clear();
							dtbSysReportField.Clear();
							dtbSysReportConfig.Clear();
							dtbSysReportFormula.Clear();
							dtbSysReportFormulaDetail.Clear();
							dtbSysKey.Clear();
						}
					}
					catch (Exception Exp)
					{
						mCommunicate.LogExceptions("DOWNLOAD REPORT: " + mWorkstationId + "-" + Exp.Message + sTable_Name);
                        mExceptionManager.LogError(Exp.Message + sTable_Name);
						try
						{
							dbTran.Rollback();
						}
						catch
						{ }
					}
				}
			}
			catch (Exception Exp)
			{
				mCommunicate.LogExceptions("DOWNLOAD REPORT: " + mWorkstationId + "-" + Exp.Message);
                mExceptionManager.LogError(Exp.Message);
			}
			finally
			{
				mTurn += 1;
				if (mTurn == 5)
				{
					mTurn = 1;
				}
			}
		}

		//Cache Transation   .
		private void DownloadTran()
		{
			try
			{
				int iCacheVersion = mCommunicate.GetNameCacheVersion("CACHE_TRAN_VERSION");
				String sSql = "select VAR_VALUE from SYS_SYSTEMVAR where VAR_NAME = 'CACHE_TRAN_VERSION'";
				object o = mDatabase.ExecuteScalar(mDatabase.GetSqlStringCommand(sSql));
				if (o != null && o != DBNull.Value)
				{
					try
					{
						mCacheVersion = Convert.ToInt32(o);
					}
					catch { }
				}
				if (iCacheVersion != mCacheVersion)
				{
					DataTable dtbSysKey = mDatabase.LoadDataTable(mDatabase.GetSqlStringCommand("select * from SYS_KEY"), "SYS_KEY");
					dtbSysKey.PrimaryKey = new DataColumn[] { dtbSysKey.Columns["TABLE_NAME"] };

					DataTable dtbSystran = mDatabase.LoadDataTable(mDatabase.GetSqlStringCommand("select * from SYS_TRAN"), "SYS_TRAN");
					dtbSystran.PrimaryKey = new DataColumn[] { dtbSystran.Columns["TRAN_ID"] };
					DataTable dtb = mCommunicate.DoLoadDataTable("select * from SYS_TRAN", "SYS_TRAN");
					// Upsert by TRAN_ID: matched local rows take the server values, new ones are
					// appended; local transactions missing on the server stay.
					foreach (DataRow dr in dtb.Rows)
					{
						DataRow ldtr = dtbSystran.Rows.Find(dr["TRAN_ID"]);
						if (ldtr != null)
						{
							ldtr.ItemArray = dr.ItemArray;
						}
						else
						{
							dtbSystran.Rows.Add(dr.ItemArray);
						}
					}


					//SYS_TRAN_OUTPUT
					DataTable dtbSysTranOutput = mDatabase.LoadDataTable(mDatabase.GetSqlStringCommand("select * from SYS_TRAN_OUTPUT where pr_key > 99900"), "SYS_TRAN_OUTPUT");
					dtbSysTranOutput.PrimaryKey = new DataColumn[] { dtbSysTranOutput.Columns["PR_KEY"] };
					DataTable dtbTranOutput = mCommunicate.DoLoadDataTable("select * from SYS_TRAN_OUTPUT where pr_key > 99900", "SYS_TRAN_OUTPUT");
					// Same upsert as SYS_TRAN, keyed by PR_KEY within that range.
					foreach (DataRow dr in dtbTranOutput.Rows)
					{
						DataRow ldtr = dtbSysTranOutput.Rows.Find(dr["PR_KEY"]);
						if (ldtr != null)
						{
							ldtr.ItemArray = dr.ItemArray;
						}
						else
						{
							dtbSysTranOutput.Rows.Add(dr.ItemArray);
						}
					}

					//SYS_TRAN_CONFIG
					DataTable dtbSysTranConfig = mCommunicate.DoLoadDataTable("select * from SYS_TRAN_CONFIG order by PR_KEY asc", "SYS_TRAN_CONFIG");
					decimal dcmPrKey = 0;
					foreach (DataRow dr in dtbSysTranConfig.Rows)
					{
						dcmPrKey = (decimal)dr["PR_KEY"];
						dr.SetAdded();
					}
					DataRow drDataKey = dtbSysKey.Rows.Find("SYS_TRAN_CONFIG");
					if (drDataKey != null)
					{
						// Largest server PR_KEY plus one becomes the next key, as in the other
						// cache methods.
						drDataKey["LAST_NUM"] = dcmPrKey + 1;
					}

					//SYS_TRAN_CALCULATION
					DataTable dtbSysTranCalculation = mCommunicate.DoLoadDataTable("select * from SYS_TRAN_CALCULATION order by PR_KEY asc", "SYS_TRAN_CALCULATION");
					dcmPrKey = 0;
					foreach (DataRow dr in dtbSysTranCalculation.Rows)
					{
						dcmPrKey = (decimal)dr["PR_KEY"];
						dr.SetAdded();
					}
					drDataKey = dtbSysKey.Rows.Find("SYS_TRAN_CALCULATION");
					if (drDataKey != null)
					{
						drDataKey["LAST_NUM"] = dcmPrKey + 1;
					}


					String sTable_Name = String.Empty;
					DbTransaction dbTran = null;
					try
					{
						using (DbConnection dbCnn = mDatabase.CreateConnection())
						{
							dbCnn.Open();
							dbTran = dbCnn.BeginTransaction();

							sTable_Name = "SYS_TRAN";
							mDatabase.UpdateTable(dtbSystran, mDatabase.CreateInsertCommand("SYS_TRAN", dtbSystran), mDatabase.CreateUpdateCommand("SYS_TRAN", dtbSystran, "TRAN_ID"), null, dbTran);

							//SYS_TRAN_OUTPUT
							mDatabase.UpdateTable(dtbSysTranOutput, mDatabase.CreateInsertCommand("SYS_TRAN_OUTPUT", dtbSysTranOutput), mDatabase.CreateUpdateCommand("SYS_TRAN_OUTPUT", dtbSysTranOutput, "PR_KEY"), null, dbTran);

							sTable_Name = "SYS_TRAN_CONFIG";
							mDatabase.ExecuteNonQuery(mDatabase.GetSqlStringCommand("delete from SYS_TRAN_CONFIG"), dbTran);
							mDatabase.UpdateTable(dtbSysTranConfig, mDatabase.CreateInsertCommand("SYS_TRAN_CONFIG", dtbSysTranConfig), null, null, dbTran);


							sTable_Name = "SYS_TRAN_CALCULATION";
							mDatabase.ExecuteNonQuery(mDatabase.GetSqlStringCommand("delete from SYS_TRAN_CALCULATION"), dbTran);
							mDatabase.UpdateTable(dtbSysTranCalculation, mDatabase.CreateInsertCommand("SYS_TRAN_CALCULATION", dtbSysTranCalculation), null, null, dbTran);

							//UPDATE
							mDatabase.UpdateTable(dtbSysKey, mDatabase.CreateInsertCommand("SYS_KEY", dtbSysKey), mDatabase.CreateUpdateCommand("SYS_KEY", dtbSysKey, "TABLE_NAME"), null, dbTran);
							// Stored last, after all four tables and the key counters are written.
							mDatabase.ExecuteNonQuery(mDatabase.GetSqlStringCommand("update SYS_SYSTEMVAR set VAR_VALUE = " + iCacheVersion + " where VAR_NAME = 'CACHE_TRAN_VERSION'"), dbTran);
							dbTran.Commit();
							mCacheVersion = iCacheVersion;
							dtbSystran.Clear();
							dtb.Clear();


							dtbSysTranOutput.Clear();
							dtbSysTranConfig.Clear();
							dtbSysTranCalculation.Clear();
							dtbSysKey.Clear();
						}
					}
					catch (Exception Exp)
					{
						mCommunicate.LogExceptions("DOWNLOAD TRAN: " + mWorkstationId + "-" + Exp.Message + sTable_Name);
                        mExceptionManager.LogError(Exp.Message + sTable_Name);
						try
						{
							dbTran.Rollback();
						}
						catch
						{ }
					}
				}
			}
			catch (Exception Exp)
			{
				mCommunicate.LogExceptions("DOWNLOAD TRAN: " + mWorkstationId + "-" + Exp.Message);
                mExceptionManager.LogError(Exp.Message);
			}
			finally
			{
				mTurn += 1;
				if (mTurn == 5)
				{
					mTurn = 1;
				}
			}
		}

		//Cache Resource Definition
		private void DownloadResource()
		{
			try
			{
				int iCacheVersion = mCommunicate.GetNameCacheVersion("CACHE_RESOURCE_VERSION");
				String sSql = "select VAR_VALUE from SYS_SYSTEMVAR where VAR_NAME = 'CACHE_RESOURCE_VERSION'";
				object o = mDatabase.ExecuteScalar(mDatabase.GetSqlStringCommand(sSql));
				if (o != null && o != DBNull.Value)
				{
					try
					{
						mCacheVersion = Convert.ToInt32(o);
					}
					catch { }
				}
				if (iCacheVersion != mCacheVersion)
				{
					DataTable dtbSysKey = mDatabase.LoadDataTable(mDatabase.GetSqlStringCommand("select * from SYS_KEY"), "SYS_KEY");
					dtbSysKey.PrimaryKey = new DataColumn[] { dtbSysKey.Columns["TABLE_NAME"] };

					DataTable dtbSysResource = mCommunicate.DoLoadDataTable("select * from SYS_RESOURCE", "SYS_RESOURCE");
					DataTable dtbSysResourceDes = mDatabase.LoadDataTable(mDatabase.GetSqlStringCommand("select * from SYS_RESOURCE"), "SYS_RESOURCE");
					dtbSysResourceDes.PrimaryKey = new DataColumn[] { dtbSysResourceDes.Columns["RES_ID"] };

					// Key counter for new resource rows; starts from LAST_NUM when SYS_KEY has a
					// SYS_RESOURCE row, otherwise from 1.
					decimal dcmPrKey = 1;
					DataRow drDataKey = dtbSysKey.Rows.Find("SYS_RESOURCE");
					if (drDataKey != null)
					{
						dcmPrKey = (decimal)drDataKey["LAST_NUM"];
					}
					foreach (DataRow dr in dtbSysResource.Rows)
					{
						DataRow ldtr = dtbSysResourceDes.Rows.Find(dr["RES_ID"]);
						if (ldtr != null)
						{
							// Only RES_VALUE is compared and copied; leaving matching rows
							// untouched keeps them Unchanged, so the update command skips them.
							if (ldtr["RES_VALUE"].ToString() != dr["RES_VALUE"].ToString())
							{
								ldtr["RES_VALUE"] = dr["RES_VALUE"];
							}
						}
						else
						{
							ldtr = dtbSysResourceDes.NewRow();
							ldtr["RES_VALUE"] = dr["RES_VALUE"];
							ldtr["RES_ID"] = dr["RES_ID"];
							// Each new row takes the counter plus one, then the counter moves up:
							// with LAST_NUM 40 and two new resources, they get PR_KEY 41 and 42.
							ldtr["PR_KEY"] = dcmPrKey + 1;
							dcmPrKey += 1;
							dtbSysResourceDes.Rows.Add(ldtr);
						}
					}
					if (drDataKey != null)
					{
						// Stores the last key handed out (42 in the example), not one past the
						// largest key as the other cache methods do.
						drDataKey["LAST_NUM"] = dcmPrKey;
					}
					//sys_id_struct
					DataTable dtbSysStruct = mCommunicate.DoLoadDataTable("select * from sys_id_struct order by PR_KEY asc", "sys_id_struct");
					// These three tables are replaced wholesale and have no SYS_KEY counter set.
					foreach (DataRow dr in dtbSysStruct.Rows)
					{
						dr.SetAdded();
					}
					//sys_id_default
					DataTable dtbSysDefault = mCommunicate.DoLoadDataTable("select * from sys_id_default order by PR_KEY asc", "sys_id_default");
					foreach (DataRow dr in dtbSysDefault.Rows)
					{
						dr.SetAdded();
					}
					//sys_id_filter
					DataTable dtbSysFilter = mCommunicate.DoLoadDataTable("select * from sys_id_filter order by PR_KEY asc", "sys_id_filter");
					foreach (DataRow dr in dtbSysFilter.Rows)
					{
						dr.SetAdded();
					}

					String sTable_Name = String.Empty;
					DbTransaction dbTran = null;
					try
					{
						using (DbConnection dbCnn = mDatabase.CreateConnection())
						{
							dbCnn.Open();
							dbTran = dbCnn.BeginTransaction();

							//UPDATE
							sTable_Name = "SYS_RESOURCE";
							// Writes the merged resources: Added rows by insert and Modified rows
							// by update keyed on RES_ID.
							mDatabase.UpdateTable(dtbSysResourceDes, mDatabase.CreateInsertCommand("SYS_RESOURCE", dtbSysResourceDes), mDatabase.CreateUpdateCommand("SYS_RESOURCE", dtbSysResourceDes, "RES_ID"), null, dbTran);

							sTable_Name = "SYS_ID_STRUCT";
							mDatabase.ExecuteNonQuery(mDatabase.GetSqlStringCommand("delete from SYS_ID_STRUCT"), dbTran);
							mDatabase.UpdateTable(dtbSysStruct, mDatabase.CreateInsertCommand("SYS_ID_STRUCT", dtbSysStruct), null, null, dbTran);

							sTable_Name = "SYS_ID_FILTER";
							mDatabase.ExecuteNonQuery(mDatabase.GetSqlStringCommand("delete from SYS_ID_FILTER"), dbTran);
							mDatabase.UpdateTable(dtbSysFilter, mDatabase.CreateInsertCommand("SYS_ID_FILTER", dtbSysFilter), null, null, dbTran);

							sTable_Name = "SYS_ID_DEFAULT";
							mDatabase.ExecuteNonQuery(mDatabase.GetSqlStringCommand("delete from SYS_ID_DEFAULT"), dbTran);
							mDatabase.UpdateTable(dtbSysDefault, mDatabase.CreateInsertCommand("SYS_ID_DEFAULT", dtbSysDefault), null, null, dbTran);

							//UPDATE
							mDatabase.UpdateTable(dtbSysKey, mDatabase.CreateInsertCommand("SYS_KEY", dtbSysKey), mDatabase.CreateUpdateCommand("SYS_KEY", dtbSysKey, "TABLE_NAME"), null, dbTran);
							// Stored last, so the local resource version only changes when every
							// write above succeeded.
							mDatabase.ExecuteNonQuery(mDatabase.GetSqlStringCommand("update SYS_SYSTEMVAR set VAR_VALUE = " + iCacheVersion + " where VAR_NAME = 'CACHE_RESOURCE_VERSION'"), dbTran);
							dbTran.Commit();
							mCacheVersion = iCacheVersion;
							dtbSysResource.Clear();
							dtbSysResourceDes.Clear();
							dtbSysKey.Clear();

							dtbSysDefault.Clear();
							dtbSysFilter.Clear();
							dtbSysStruct.Clear();
						}
					}
					catch (Exception Exp)
					{
						mCommunicate.LogExceptions("DOWNLOAD RESOURCE: " + mWorkstationId + "-" + Exp.Message + sTable_Name);
                        mExceptionManager.LogError(Exp.Message + sTable_Name);
						try
						{
							dbTran.Rollback();
						}
						catch
						{ }
					}
				}
			}
			catch (Exception Exp)
			{
				mCommunicate.LogExceptions("DOWNLOAD RESOURCE: " + mWorkstationId + "-" + Exp.Message);
                mExceptionManager.LogError(Exp.Message);
			}
			finally
			{
				// Last group in the rotation; reaching 5 wraps mTurn to 1 so the next cache turn
				// refreshes forms again.
				mTurn += 1;
				if (mTurn == 5)
				{
					mTurn = 1;
				}
			}
		}
		/// <summary>
		/// Passes the data download on to Communicate; SyncData calls it at turns 1, 4 and 6.
		/// </summary>
		private void DownloadData()
		{
			mCommunicate.DownLoadData();
		}

		/// <summary>
		/// This method receives event commands that are passed to the service through
		/// 	the ServiceBase.Stop() method or from requests for service termination 
		/// 	from components that stopped the service.
		/// </summary>
		protected override void OnStop()
		{
		}
	}
}
