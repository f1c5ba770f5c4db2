/*
 * A Windows Forms form that, when constructed, opens the "MainCNN" database and reads two system
 * variables, then starts two timers that move data between the local database and a remote service
 * through Communicate. The upload timer sends the oldest DATA_LOG row that is not yet uploaded and
 * then marks it uploaded; the download timer calls DownLoadData. Each direction has a lock flag
 * that makes a tick skip the work while another tick holds it, and a running flag that marks a
 * tick still inside the work. Both handlers write mOnline from Communicate.Ready after every tick.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Global.Classes;

namespace GARRERIA.TransferData
{
    public class GARRERIATransferDataTest : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Timers.Timer mTimerUp;
        /// <summary>
        /// Set when an upload tick starts work and cleared when it finishes; while set, later
        /// upload ticks do nothing.
        /// </summary>
        private Boolean mLockUp;
        /// <summary>
        /// True only while an upload tick is inside its work block; the end of the handler reads it
        /// before clearing a stuck lock.
        /// </summary>
        private Boolean mUpRunning;
        private System.Timers.Timer mTimerDown;
        private Boolean mLockDown;
        private Boolean mDownRunning;
        private Communicate mCommunicate;
        private ExceptionManager mExceptionManager;
        private Database mDatabase;
        private Boolean mOnline;
        private int mWorkstationId;
        private int mNumberRecordTransport;
        private Configuration Config;
        #region Init

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "GARRERIATransferDataTest";            
        }
        public GARRERIATransferDataTest()
        {
            this.InitializeComponent();
            // The configuration must be opened before OnStart, because OnStart reads SERVICE_URL
            // and both timer intervals from its AppSettings.
            Config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            this.OnStart();
        }

        private void InitSystemVar()
        {
            String strQuery = "select VAR_VALUE from SYS_SYSTEMVAR where VAR_NAME = 'WORKSTATION_ID'";
            Object obj = mDatabase.ExecuteScalar(mDatabase.GetSqlStringCommand(strQuery));
            // If the variable is missing, null or not convertible, mWorkstationId keeps its
            // current value, which is 0 on first start.
            if (obj != null && obj != System.DBNull.Value)
            {
                try
                {
                    this.mWorkstationId = Convert.ToInt32(obj);
                }
                catch { }
            }

            strQuery = "select VAR_VALUE from SYS_SYSTEMVAR where VAR_NAME = 'NUMBER_RECORD_TRANSPORT'";
            obj = mDatabase.ExecuteScalar(mDatabase.GetSqlStringCommand(strQuery));
            if (obj != null && obj != System.DBNull.Value)
            {
                try
                {
                    this.mNumberRecordTransport = Convert.ToInt32(obj);
                }
                catch { }
            }
        }
        #endregion
         
        private void OnStart()
        {
            mDatabase = DatabaseFactory.CreateDatabase("MainCNN");
            mExceptionManager = new ExceptionManager();
            // This must run before Communicate is constructed, because the workstation id and
            // record count are passed to it by value.
            InitSystemVar();
            mCommunicate = new Communicate(mDatabase, Config.AppSettings.Settings["SERVICE_URL"].Value, 
                mWorkstationId, mNumberRecordTransport, mExceptionManager);
            // System.Timers.Timer takes its interval in milliseconds, and Elapsed is raised on
            // thread-pool threads, so ticks can overlap.
            mTimerUp = new System.Timers.Timer(Convert.ToDouble(Config.AppSettings.Settings["TIMER_INTERVAL_UP"].Value));
            mTimerUp.Elapsed += new System.Timers.ElapsedEventHandler(this.TimerUp_Elapsed);
            mTimerUp.Enabled = true;

            mTimerDown = new System.Timers.Timer(Convert.ToDouble(Config.AppSettings.Settings["TIMER_INTERVAL_DOWN"].Value));
            mTimerDown.Elapsed += new System.Timers.ElapsedEventHandler(this.TimerDown_Elapsed);
            mTimerDown.Enabled = true;
        }

        private void TimerUp_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Records whether this tick set mUpRunning, so a tick that was skipped never clears
            // the flag of one that is still running.
            Boolean ownsLock = false;
            try
            {
                if (!mLockUp)
                {
                    mLockUp = true;
                    ownsLock = true;
                    mUpRunning = true;
                    // With top 1, each tick handles at most one row, the oldest by PR_KEY.
                    String strQuery = "select top 1 PR_KEY, OBJECT_VALUE, TABLE_NAME,USER_ID from DATA_LOG where IS_UPLOAD = 0 order by PR_KEY asc";
                    DataInfo dataInfo = new DataInfo();
                    using(IDataReader reader = mDatabase.ExecuteReader(mDatabase.GetSqlStringCommand(strQuery)))
                    {
                        while(reader.Read())
                        {
                            DataLog row = new DataLog(reader.GetString(2), reader.GetString(1), reader.GetString(3));
                            dataInfo.Rows.Add(row);
                            dataInfo.Condition = dataInfo.Condition + reader.GetDecimal(0).ToString("##") + ",";
                        }
                    }
                    // Trailing comma becomes the closing parenthesis: key 42 gives "42," then
                    // "42)", so the update below reads "in (42)".
                    dataInfo.Condition = dataInfo.Condition.Substring(0, dataInfo.Condition.Length - 1) + ")";
                    if (dataInfo.Rows.Count > 0)
                    {
                        // The upload runs before the update, so if UpLoadData throws, the row
                        // keeps IS_UPLOAD = 0 and is sent again on a later tick.
                        mCommunicate.UpLoadData(dataInfo,String.Empty);
                        strQuery = "update DATA_LOG set IS_UPLOAD = 1 where PR_KEY in (" + dataInfo.Condition;
                        mDatabase.ExecuteNonQuery(mDatabase.GetSqlStringCommand(strQuery));
                    }
                    mLockUp = false;
                }
            }
            catch { }
            if (ownsLock)
                mUpRunning = false;
            // An exception skips the lock release above, so the lock is cleared only once the
            // service reports ready and no tick is still running, and uploads pause while offline.
            mOnline = mCommunicate.Ready();
            if (mOnline && !mUpRunning)
            {
                mLockUp = false;
            }
        }

        private void TimerDown_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Same ownership rule as the upload tick: only the tick that took the lock clears
            // mDownRunning.
            Boolean ownsLock = false;
            try
            {
                if (!mLockDown)
                {
                    mLockDown = true;
                    ownsLock = true;
                    mDownRunning = true;
                    mCommunicate.DownLoadData();
                    mLockDown = false;
                }
            }
            catch { }
            if (ownsLock)
                mDownRunning = false;
            // As for uploads, a lock left set by an exception is cleared only when the service
            // reports ready and no download tick is still running.
            mOnline = mCommunicate.Ready();
            if (mOnline && !mDownRunning)
            {
                mLockDown = false;
            }
        }
    }
}
