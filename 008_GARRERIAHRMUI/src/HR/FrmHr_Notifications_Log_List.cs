/*
 * Shows a grid of notification log records for a date range and lets the user change that range
 * through a month-period combo or two date editors. The constructors build the grid from the
 * notifications log data object, configure it and load the layout. The period combo, the date
 * editors and the reading button all feed one path, FilterData, which copies the editor dates onto
 * the data object, reloads it and rebinds the grid. A separate button handler sends an email
 * notice, records it in a timer log, and on confirmation runs a notification send that is logged
 * too.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
namespace GARRERIA.HRMUI.HR
{
	/// <summary>
	/// List form over notification log records, built on the shared data-list base form.
	/// </summary>
	public class FrmHr_Notifications_Log_List : GARRERIA.Base.Forms.FrmDataList
	{
        /// <summary>
        /// Typed reference to the same object held in dataObject, set in LoadData; BindGrid and
        /// FilterData dereference it, so it must be set before either runs.
        /// </summary>
        private Hr_Notifications_Log _Hr_Notifications_Log;
        private System.ComponentModel.IContainer components = null;
        public FrmHr_Notifications_Log_List()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Start day of the current filter range, kept in step with the start date editor.
        /// </summary>
        private DateTime reportOptionTwo=DateTime.Today;
        private DateTime reportPeriodDate=DateTime.Today;
        
        /// <summary>
        /// Grid binding comes before configuration and layout; after that both date editors are set
        /// to today and the period combo is filled.
        /// </summary>
        public FrmHr_Notifications_Log_List(GARRERIAMain ftsmain)
            : base(ftsmain, ProgramID.Hr_Notifications_Log) //trang danh sach
        {
            InitializeComponent();

            this.BindGrid();
            this.ConfigGrid();
            this.LoadLayout();

            this.dt_cboDateStart_Report.DateTime.EditValue = reportOptionTwo;
            this.dt_cboDateEnd_Report.DateTime.EditValue = reportPeriodDate;
            this.Fill_cboMonthPeriod_Report(reportOptionTwo, reportPeriodDate);

        }

        /// <summary>
        /// Variant that takes a data set, condition and value for the base form; it also calls
        /// ConfigAction and skips the date editor and period setup.
        /// </summary>
        public FrmHr_Notifications_Log_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, ProgramID.Hr_Notifications_Log, condition, val, allowempty) //trang danh sach
        {
            InitializeComponent();

            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();


        }

        /// <summary>
        /// Hides the list-edit, new, edit and delete toolbar items after the base layout loads.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            this.toolbar.EditListVisible = BarItemVisibility.Never;
            this.toolbar.NewVisible = BarItemVisibility.Never;
            this.toolbar.EditVisible = BarItemVisibility.Never;
            this.toolbar.DeleteVisible = BarItemVisibility.Never;

        }

        public override void LoadData()
        {
            
            // Creates the data object only once, so later calls keep the existing object and its
            // loaded data.
            if (this._Hr_Notifications_Log == null)
            {
                this.dataObject = new Hr_Notifications_Log(this.ftsmain);
                this._Hr_Notifications_Log = (Hr_Notifications_Log)dataObject;
            }
        }

        /// <summary>
        /// Cau hinh grid
        /// </summary>
        public override void BindGrid()
        {
            // Builds the grid over the table of the log data object; the column setup below refers
            // to that object's field info.
            grid.CreateGrid(_Hr_Notifications_Log.DataSet, _Hr_Notifications_Log.DataTable, _Hr_Notifications_Log.TableName);

            grid.SetTextColumn(dataObject.GetFieldInfo(Hr_Notifications_Log.FLD_FULL_NAME), true, false);
            grid.SetTextColumn(dataObject.GetFieldInfo(Hr_Notifications_Log.FLD_DEPARTMENT_NAME), true, false);
            grid.SetComboMultiColumn(dataObject.GetFieldInfo(Hr_Notifications_Log.FLD_NOTIFICATIONS_TYPE_CODE), Hr_Notifications_Type.GetNotifications_Type(ftsmain));
            // The notification code column looks up names in the notifications table of the same
            // data set and shows the name only.
            grid.SetComboMultiColumn(dataObject.GetFieldInfo(Hr_Notifications_Log.FLD_NOTIFICATIONS_CODE), dataObject.DataSet.Tables[Hr_Notifications.TABLE_NAME], Hr_Notifications.FLD_NOTIFICATION_CODE, Hr_Notifications.FLD_NOTIFICATION_NAME, ComboComType.NameOnly, true);

            grid.SetTextColumn(dataObject.GetFieldInfo(Hr_Notifications_Log.FLD_OBJECT_KEY), false, false);
            grid.SetTextColumn(dataObject.GetFieldInfo(Hr_Notifications_Log.FLD_OBJECT_SCREEN), true, false, "", 500);
            grid.SetTextColumn(dataObject.GetFieldInfo(Hr_Notifications_Log.FLD_CONTENT), true, false, "", 500);

            // The read flag uses the default check column while the deleted flag uses the plain
            // check column.
            grid.SetCheckDefaultColumn(dataObject.GetFieldInfo(Hr_Notifications_Log.FLD_IS_READ));
            grid.SetCheckColumn(dataObject.GetFieldInfo(Hr_Notifications_Log.FLD_IS_DELETED));

            grid.SetTextColumn(dataObject.GetFieldInfo(Hr_Notifications_Log.FLD_COMMAND), false, false);
            grid.SetTextColumn(dataObject.GetFieldInfo(Hr_Notifications_Log.FLD_SENDER_CODE), false, false);
            grid.SetTextColumn(dataObject.GetFieldInfo(Hr_Notifications_Log.FLD_RECEIVER_CODE), false, false);


            // Created date uses a date column and updated date a date-time column, both with the
            // full date format.
            grid.SetDateColumn(dataObject.GetFieldInfo(Hr_Notifications_Log.FLD_CREATED_DATE), "", Globals.FormatDateFull);
            grid.SetDateTimeColumn(dataObject.GetFieldInfo(Hr_Notifications_Log.FLD_UPDATED_DATE), Globals.FormatDateFull);


            grid.SetTextColumn(dataObject.GetFieldInfo(Hr_Notifications_Log.FLD_CREATED_BY), false, false);
            grid.SetTextColumn(dataObject.GetFieldInfo(Hr_Notifications_Log.FLD_UPDATED_BY), false, false);

            // Binds once all columns are configured.
            grid.BindData();
        }

 
        #region "Functions"
        /// <summary>
        /// Loads the report periods and selects the item whose index equals the current month
        /// number, e.g. index 3 in March.
        /// </summary>
        private void Fill_cboMonthPeriod_Report(DateTime dtStart, DateTime dtEnd)
        {
            ArrayList reportperiod = ReportPeriod.LoadReportPeriod(ftsmain);
            cbo_MonthPeriod_Report.Set(reportperiod);
            cbo_MonthPeriod_Report.ComboBox.SelectedIndex = DateTime.Today.Month;
        }
        private void cbo_MonthPeriod_Report_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // If the selected item is not a ReportPeriod, rp is null, the next line throws and
                // the catch hands the error to the exception manager.
                ReportPeriod rp = cbo_MonthPeriod_Report.ComboBox.SelectedItem as ReportPeriod;
                reportOptionTwo = rp.DayStart;
                reportPeriodDate = rp.DayEnd;
                this.dt_cboDateStart_Report.DateTime.EditValue = reportOptionTwo;
                this.dt_cboDateEnd_Report.DateTime.EditValue = reportPeriodDate;
                // Reloads only when the period's start and end differ; a period whose DayStart
                // equals DayEnd updates the editors but leaves the grid as it was.
                if (reportOptionTwo.CompareTo(reportPeriodDate) != 0)
                {
                    this.FilterData();
                }


            }
            catch (Exception ex)
            {
                ftsmain.ExceptionManager.ProcessException(ex);
            }
        }

        private void FilterData()
        {
            try
            {
                // Reads the dates from the editors rather than the fields, so manual edits in the
                // editors are what filter the data.
                _Hr_Notifications_Log.Start_day = Convert.ToDateTime(this.dt_cboDateStart_Report.DateTime.EditValue);
                _Hr_Notifications_Log.End_day = Convert.ToDateTime(this.dt_cboDateEnd_Report.DateTime.EditValue);
                _Hr_Notifications_Log.LoadData();

                grid.BindData();
            }
            catch (Exception ex)
            {
                // Errors in loading are passed to the background exception handler rather than the
                // foreground one.
                ftsmain.ExceptionManager.BackgroundProcessException(ex);
            }


        }

        /// <summary>
        /// Copies the editor dates into the range fields, then reloads the grid for that range.
        /// </summary>
        private void Btn_Edit_Reading_Click(object sender, EventArgs e)
        {
            this.reportOptionTwo = Convert.ToDateTime(this.dt_cboDateStart_Report.DateTime.EditValue);
            this.reportPeriodDate = Convert.ToDateTime(this.dt_cboDateEnd_Report.DateTime.EditValue);

            this.FilterData();
        }
        #endregion
        /// <summary>
        /// Opens the edit-detail form for the log, passing this list, the new-record flag, the
        /// record id and the current condition.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            this.frmDataEditDetail = new FrmHr_Notifications_Log_EditDetail(this.ftsmain, this, isnew, false, id, Condition);
        }
        /// <summary>
        /// Looks up the dictionary edit-list form type by table name through the shared HRM lookup.
        /// </summary>
        public override System.Type GetFrmDicEditList(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }
       

        private void btnTestSendingEmailNotice_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime timer = Functions.GetDateTimeServer(ftsmain);
                // Server time cut to the whole minute, e.g. 14:37:52 becomes 14:37:00; it serves
                // as the start time of both log entries.
                DateTime dt_StartDay = new DateTime(timer.Year, timer.Month, timer.Day, timer.Hour, timer.Minute, 0);


                Hr_Calculate_Timer_Log hr_Calculate_Timer_Log;
                string record_sent = "";
                hr_Calculate_Timer_Log = new Hr_Calculate_Timer_Log(ftsmain, true);
                try
                {
                    //Mo email hoan thanh
                    record_sent = hr_Calculate_Timer_Log.Sent_Email_Notice_Service("Thong bao cho tat ca nhan vien ve thoi gian cong tac", ftsmain.UserInfo.ClientMachineName, ftsmain.UserInfo.ClientIP, timer);
                }
                catch
                {
                    // A failed send is logged with this fixed message instead of stopping the
                    // handler.
                    record_sent = "Email notice confirm system error.";
                }
                hr_Calculate_Timer_Log.Logging(dt_StartDay, timer, ftsmain.UserInfo.ClientMachineName, ftsmain.UserInfo.ClientIP, "Thong bao cho tat ca nhan vien ve thoi gian cong tac", "", "", record_sent);

                // Saves the first log entry before asking the user anything, so it persists even
                // if the user declines the second send.
                hr_Calculate_Timer_Log.UpdateData();

                // Any answer other than Yes ends the handler after the first send.
                if (GARRERIAMessageBox.ShowYesNoMessage("Thong bao da gui xong. Muon gui thu mot email bao cao? ") != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }

                record_sent = string.Empty;
                string hr_Notifications_ConfigKey = string.Empty;
                string receiver_Code = string.Empty;
                string employee_Notifications_Confignew_RowID = string.Empty;

                try
                {
                    Hr_Notifications_Config hr_Notifications_Confignew = new Hr_Notifications_Config(ftsmain);

                    string sending = string.Empty;
                    sending = hr_Notifications_Confignew.Send_Notification(string.Empty);
                    // Only a result of exactly "OK" is kept; any other result leaves record_sent
                    // empty.
                    if ("OK".Equals(sending))
                        record_sent = sending;

                }
                catch (Exception ex)
                {
                    // On failure the full exception text becomes the logged result.
                    record_sent = ex.ToString();
                }
                finally
                {

                    //ghi log
                    timer = Functions.GetDateTimeServer(ftsmain);
                    // An empty result, from a non-OK send, is logged as "NOWORKTIME-OK".
                    if (string.Empty.Equals(record_sent))
                        record_sent = "NOWORKTIME-OK";

                    // The second entry reuses the truncated start time with a fresh server time as
                    // its end.
                    hr_Calculate_Timer_Log.Logging(dt_StartDay, timer, ftsmain.UserInfo.ClientMachineName, ftsmain.UserInfo.ClientIP, record_sent, hr_Notifications_ConfigKey, receiver_Code, employee_Notifications_Confignew_RowID);
                    record_sent = string.Empty;
                    hr_Calculate_Timer_Log.UpdateData();
                    this.ftsmain.ExceptionManager.LogError("testEmailService" + record_sent);
                }

            }
            catch (Exception ex)
            {
                // Rethrows any error from the steps outside the inner handlers to the caller.
                throw ex;
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing explicitly, then lets the base form
        /// dispose its own parts.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        #region Code được generate bởi Designer

        /// <summary>
        /// Lays out the bottom filter strip and wires its events: the reading button calls
        /// Btn_Edit_Reading_Click, the period combo calls cbo_MonthPeriod_Report_ComboChange, and
        /// btnFillter calls btnTestSendingEmailNotice_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Notifications_Log_List));
            this.grp_cboMonthPeriod_Report = new GARRERIAGroupBox();
            this.btnEdit_Reading = new GARRERIAButton();
            this.dt_cboDateEnd_Report = new GARRERIADateCom();
            this.dt_cboDateStart_Report = new GARRERIADateCom();
            this.cbo_MonthPeriod_Report = new GARRERIASingleComboCom();
            this.btnFillter = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grp_cboMonthPeriod_Report)).BeginInit();
            this.grp_cboMonthPeriod_Report.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(823, 28);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(0, 0);
            this.palMain.Size = new System.Drawing.Size(823, 228);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(823, 9);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.grp_cboMonthPeriod_Report);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 409);
            this.palBottom.Size = new System.Drawing.Size(823, 45);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(823, 28);
            this.palRight.Size = new System.Drawing.Size(0, 426);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(820, 28);
            this.splitRight.Size = new System.Drawing.Size(2, 426);
            // 
            // grp_cboMonthPeriod_Report
            // 
            this.grp_cboMonthPeriod_Report.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.grp_cboMonthPeriod_Report.Controls.Add(this.btnFillter);
            this.grp_cboMonthPeriod_Report.Controls.Add(this.btnEdit_Reading);
            this.grp_cboMonthPeriod_Report.Controls.Add(this.dt_cboDateEnd_Report);
            this.grp_cboMonthPeriod_Report.Controls.Add(this.dt_cboDateStart_Report);
            this.grp_cboMonthPeriod_Report.Controls.Add(this.cbo_MonthPeriod_Report);
            this.grp_cboMonthPeriod_Report.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp_cboMonthPeriod_Report.Location = new System.Drawing.Point(0, 0);
            this.grp_cboMonthPeriod_Report.Name = "grp_cboMonthPeriod_Report";
            this.grp_cboMonthPeriod_Report.Size = new System.Drawing.Size(823, 45);
            this.grp_cboMonthPeriod_Report.TabIndex = 0;
            // 
            // btnEdit_Reading
            // 
            this.btnEdit_Reading.HelpText = "";
            this.btnEdit_Reading.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit_Reading.Image")));
            this.btnEdit_Reading.Location = new System.Drawing.Point(363, 15);
            this.btnEdit_Reading.Name = "btnEdit_Reading";
            this.btnEdit_Reading.Size = new System.Drawing.Size(137, 23);
            this.btnEdit_Reading.TabIndex = 5;
            this.btnEdit_Reading.Text = "Ghi nhận quẹt biometric";
            this.btnEdit_Reading.Click += new System.EventHandler(this.Btn_Edit_Reading_Click);
            // 
            // dt_cboDateEnd_Report
            // 
            this.dt_cboDateEnd_Report.BackColor = System.Drawing.Color.Transparent;
            this.dt_cboDateEnd_Report.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dt_cboDateEnd_Report.HelpText = "";
            this.dt_cboDateEnd_Report.IsChanged = false;
            this.dt_cboDateEnd_Report.LabelLength = 20;
            this.dt_cboDateEnd_Report.LabelText = "---------------";
            this.dt_cboDateEnd_Report.Location = new System.Drawing.Point(203, 15);
            this.dt_cboDateEnd_Report.Name = "dt_cboDateEnd_Report";
            this.dt_cboDateEnd_Report.Size = new System.Drawing.Size(153, 29);
            this.dt_cboDateEnd_Report.TabIndex = 4;
            this.dt_cboDateEnd_Report.Text = "---------------";
            // 
            // dt_cboDateStart_Report
            // 
            this.dt_cboDateStart_Report.BackColor = System.Drawing.Color.Transparent;
            this.dt_cboDateStart_Report.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dt_cboDateStart_Report.HelpText = "";
            this.dt_cboDateStart_Report.IsChanged = false;
            this.dt_cboDateStart_Report.LabelLength = 6;
            this.dt_cboDateStart_Report.LabelText = "---------------";
            this.dt_cboDateStart_Report.Location = new System.Drawing.Point(49, 15);
            this.dt_cboDateStart_Report.Name = "dt_cboDateStart_Report";
            this.dt_cboDateStart_Report.Size = new System.Drawing.Size(154, 29);
            this.dt_cboDateStart_Report.TabIndex = 3;
            this.dt_cboDateStart_Report.Text = "---------------";
            // 
            // cbo_MonthPeriod_Report
            // 
            this.cbo_MonthPeriod_Report.BackColor = System.Drawing.Color.Transparent;
            this.cbo_MonthPeriod_Report.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cbo_MonthPeriod_Report.HelpText = "";
            this.cbo_MonthPeriod_Report.LabelLength = 30;
            this.cbo_MonthPeriod_Report.LabelText = "-----------";
            this.cbo_MonthPeriod_Report.Location = new System.Drawing.Point(506, 15);
            this.cbo_MonthPeriod_Report.Name = "cbo_MonthPeriod_Report";
            this.cbo_MonthPeriod_Report.Size = new System.Drawing.Size(169, 31);
            this.cbo_MonthPeriod_Report.TabIndex = 2;
            this.cbo_MonthPeriod_Report.Text = "-----------";
            this.cbo_MonthPeriod_Report.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cbo_MonthPeriod_Report_ComboChange);
            // 
            // btnFillter
            // 
            this.btnFillter.HelpText = "";
            this.btnFillter.Image = ((System.Drawing.Image)(resources.GetObject("btnFillter.Image")));
            this.btnFillter.Location = new System.Drawing.Point(680, 15);
            this.btnFillter.Name = "btnFillter";
            this.btnFillter.Size = new System.Drawing.Size(78, 23);
            this.btnFillter.TabIndex = 6;
            this.btnFillter.Text = "Lọc";
            this.btnFillter.ToolTip = "";
            this.btnFillter.Click += new System.EventHandler(this.btnTestSendingEmailNotice_Click);
            // 
            // FrmHr_Notifications_Log_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 454);
            this.Name = "FrmHr_Notifications_Log_List";
            this.Text = "FrmHr_Notifications_Log_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grp_cboMonthPeriod_Report)).EndInit();
            this.grp_cboMonthPeriod_Report.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Filter strip controls created in InitializeComponent; the date editors hold the range
        /// that FilterData reads.
        /// </summary>
        private GARRERIAGroupBox grp_cboMonthPeriod_Report;
        private GARRERIASingleComboCom cbo_MonthPeriod_Report;
        private GARRERIADateCom dt_cboDateEnd_Report;
        private GARRERIADateCom dt_cboDateStart_Report;
        private GARRERIAButton btnEdit_Reading;
        private GARRERIAButton btnFillter;

        #endregion
    }
}
