/*
 * Shows check-in/check-out mapping rows for a date range in a grid, and lets the user reload,
 * print, bulk-edit, fetch and export them. The constructors set a range, pick a report period that
 * covers it, then run LoadData, BindGrid, ConfigGrid and LoadLayout in that order, because binding
 * and layout need the data object and its columns. The range is held in mDay_Start and mDayEnd.
 * The period combo, the date editors and the handlers all write these fields, and LoadData and the
 * search copy them into the shared mHr_Time_Checkinout_Map before it reloads. Print, bulk edit and
 * the status update work on that object's DataTable. The export asks Hr_Time_Checkinout_Map for
 * one day's rows at a time through a bearer-authorized HttpClient, and writes each non-empty day
 * to its own .xlsx file.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.CheckInOut;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.ShareUI.Common;
using GARRERIA.ShareUI.HRM;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmHr_Time_Checkinout_Map_List : FrmDataList
    {
        /// <summary>
        /// Typed view of DataObject, set in LoadData. The search, print, bulk-edit, status-update
        /// handlers and LoadData's reload branch all use this same instance.
        /// </summary>
        public Hr_Time_Checkinout_Map mHr_Time_Checkinout_Map;
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel garreriaShadowPanel1;
        private GARRERIA.Base.Controls.GARRERIADateCom deEndDate;
        private GARRERIA.Base.Controls.GARRERIADateCom deSttartDate;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cmbRpt;
        private GARRERIA.Base.Controls.GARRERIAComboCom garreriaComboCom1;
        private GARRERIA.Base.Controls.GARRERIAButton btnPrint;
        private GARRERIA.Base.Controls.GARRERIAButton btnSearch;
        private GARRERIA.Base.Controls.GARRERIAButton btnUpdateIsSync;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowAllCol;
        private GARRERIA.Base.Controls.GARRERIAButton btnSendToSAP;
        private GARRERIA.Base.Controls.GARRERIAButton btnConvert;
        /// <summary>
        /// Current range, starting at today for both ends. The second constructor, LoadPeriodTime,
        /// the period combo and the button handlers overwrite it. LoadData and the search copy it
        /// into the data object.
        /// </summary>
        public DateTime mDay_Start = DateTime.Today;
        public DateTime mDayEnd = DateTime.Today;
        /// <summary>
        /// Employee filter. It stays empty unless the second constructor supplies one, and LoadData
        /// copies it into the data object only on its reload branch.
        /// </summary>
        public string mEmployee_Id = string.Empty;


        /// <summary>
        /// Builds the controls only. No data object is created, and no grid binding or layout runs
        /// here.
        /// </summary>
        public FrmHr_Time_Checkinout_Map_List()
        {
            InitializeComponent();
        }

        public FrmHr_Time_Checkinout_Map_List(GARRERIAMain ftsmain) : base(ftsmain, ClsReferences.Hr_Time_Checkinout_Map)
        {
            // InitializeComponent must run before LoadPeriodTime, because that method fills cmbRpt
            // and the date editors it creates.
            InitializeComponent();
            this.Name = this.TableName;
            // Both ends of the range are today here, so the period search looks for a period that
            // contains today.
            LoadPeriodTime(mDay_Start, mDayEnd);
            // LoadData creates DataObject, and BindGrid reads it on the next line, so the two
            // calls can't swap.
            this.LoadData();
            this.BindGrid();
            this.ConfigGrid();
            this.LoadLayout();
        }

        /// <summary>
        /// Opens the list for a given range and employee. The fields are set before
        /// InitializeComponent, so LoadPeriodTime and LoadData below already see the passed values.
        /// </summary>
        public FrmHr_Time_Checkinout_Map_List(GARRERIAMain ftsmain, DateTime start_date, DateTime end_date, string employee_id)
                : base(ftsmain, ClsReferences.Hr_Time_Checkinout_Map)
        {
            this.mDay_Start = start_date;
            this.mDayEnd = end_date;
            this.mEmployee_Id = employee_id;

            InitializeComponent();
            this.Name = this.TableName;
            LoadPeriodTime(mDay_Start, mDayEnd);
            this.LoadData();
            // Unlike the other constructor, this one attaches the form as an MDI child of the main
            // root form before binding.
            this.MdiParent = Main.RootForm;
            this.BindGrid();
            this.ConfigGrid();
            this.LoadLayout();
        }

        public override void LoadData()
        {
            // Mode 0 builds the data object over the form's own DataSet. mHr_Time_Checkinout_Map
            // is assigned on this branch too.
            if (this.Mode == 0)
            {
                this.DataObject = new Hr_Time_Checkinout_Map(this.GARRERIAMain, this.DataSet, this.TableName);
                mHr_Time_Checkinout_Map = (Hr_Time_Checkinout_Map)this.DataObject;
            }
            else if (this.DataObject == null)
            {
                // This branch also assigns mHr_Time_Checkinout_Map. The search, print and sync
                // handlers all read that field.
                this.DataObject = new Hr_Time_Checkinout_Map(this.GARRERIAMain, false);
                mHr_Time_Checkinout_Map = (Hr_Time_Checkinout_Map)this.DataObject;
            }
            else if (this.DataObject != null)
            {
                // On this reload branch the employee filter and range go into the existing data
                // object before its own LoadData runs. The other two branches build a fresh object
                // without them.
                mHr_Time_Checkinout_Map.EMPLOYEE_ID = mEmployee_Id;
                mHr_Time_Checkinout_Map.mDay_Start = this.mDay_Start;
                mHr_Time_Checkinout_Map.mDay_End = this.mDayEnd;
                this.mHr_Time_Checkinout_Map.LoadData();
            }
        }

        /// <summary>
        /// Fills the period combo and selects the first period that contains the whole range. For
        /// example, with periods Jan 1–Jan 31 and Feb 1–Feb 28 and a range of Feb 3–Feb 10, index 1
        /// is chosen. A range that spans both periods matches neither, so the combo stays blank.
        /// </summary>
        private void LoadPeriodTime(DateTime daystart, DateTime dayend)
        {
            ArrayList m_ds = ReportPeriod.LoadReportPeriod(this.GARRERIAMain, false);
            this.cmbRpt.Set(m_ds);
            // Clearing the selection first means that no match leaves the combo empty rather than
            // keeping an earlier choice.
            this.cmbRpt.ComboBox.SelectedIndex = -1;
            for (int i = 0; i < this.cmbRpt.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod rps = (ReportPeriod)this.cmbRpt.ComboBox.Properties.Items[i];
                // Both conditions must hold: the period starts on or before the range start and
                // ends on or after the range end.
                if (rps.DayStart <= daystart)
                    if (rps.DayEnd >= dayend)
                    {
                        this.cmbRpt.ComboBox.SelectedIndex = i;
                        break;
                    }
            }
            // The editors and fields are written after the combo selection, so they end up holding
            // exactly the passed range, not the bounds of the chosen period, whatever the
            // selection triggers.
            this.deSttartDate.DateTime.EditValue = daystart;
            this.deEndDate.DateTime.EditValue = dayend;
            this.mDay_Start = daystart;
            this.mDayEnd = dayend;
        }

        /// <summary>
        /// Runs after BindGrid has created the columns. The named column lookups below depend on
        /// those columns existing.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.grid.ContextMenuStrip = this.contextMenuStrip1;
            // Hides the close, choice, edit and new toolbar items, so rows can't be added or
            // opened for editing through the toolbar.
            this.toolbar.CloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.ChoiceVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.grid.ViewGrid.OptionsBehavior.Editable = ClsReferences.Hr_Time_Checkinout_Map_Editable;
            // Applies the general column edit flag to every column first. The IS_SELECT and
            // TRAN_STATUS overrides must come after this loop, or the loop would overwrite them.
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.grid.ViewGrid.Columns)
            {
                this.grid.ViewGrid.Columns[col.FieldName].OptionsColumn.AllowEdit = ClsReferences.Hr_Time_Checkinout_Map_ColEditable;
            }
            this.grid.ViewGrid.Columns[Hr_Time_Checkinout_Map.IS_SELECT].OptionsColumn.AllowEdit = ClsReferences.Hr_Time_Checkinout_Map_Col_IS_SELECT_EDITABLE;
            this.grid.ViewGrid.Columns[Hr_Time_Checkinout_Map.TRAN_STATUS].OptionsColumn.AllowEdit = ClsReferences.Hr_Time_Checkinout_Map_Col_TRAN_STATUS_EDITABLE;
            // The three timestamp columns show both date and time, using the format string defined
            // on Hr_Time_Checkinout_Map.
            this.grid.ViewGrid.Columns[Hr_Time_Checkinout_Map.START_WORK_IN].DisplayFormat.FormatString = Hr_Time_Checkinout_Map.DATE_TIME_FORMAT;
            this.grid.ViewGrid.Columns[Hr_Time_Checkinout_Map.END_WORK_OUT1].DisplayFormat.FormatString = Hr_Time_Checkinout_Map.DATE_TIME_FORMAT;
            this.grid.ViewGrid.Columns[Hr_Time_Checkinout_Map.BACK_DATE].DisplayFormat.FormatString = Hr_Time_Checkinout_Map.DATE_TIME_FORMAT;
            // Overwrites the designer tooltip "Get data" of the button that fires
            // btnGetDataFromCalendar_Click, filling the message with the current Customer's name.
            this.btnSendToSAP.ToolTip = string.Format(Hr_Time_Checkinout_Map.MESSAGE_ON_BINDING_SAP, this.GARRERIAMain.Customer.ToString());
        }
        /// <summary>
        /// Creates grid columns from the data object's table, configures each field's editor, and
        /// binds the data last. The flags come from ClsReferences and control whether each column
        /// is visible or read-only.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.EMPLOYEE_ID), ClsReferences.Hr_Time_Checkinout_Map_Col_EMPLOYEEID_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_EMPLOYEEID_Readonly);
            // IS_SELECT gets a check column with a header checkbox. Print reads this flag to
            // choose rows.
            this.grid.SetCheckHeaderColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.IS_SELECT));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.EMPLOYEE_CODE), ClsReferences.Hr_Time_Checkinout_Map_Col_EMPLOYEECODE_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_EMPLOYEECODE_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.USER_IDS), ClsReferences.Hr_Time_Checkinout_Map_Col_USERIDS_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_USERIDS_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.DEPARTMENT_CODE), ClsReferences.Hr_Time_Checkinout_Map_Col_DEPARTMENTCODE_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_DEPARTMENTCODE_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.DEPARTMENTNAME), ClsReferences.Hr_Time_Checkinout_Map_Col_DEPARTMENTNAME_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_DEPARTMENTNAME_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.POSITION_NAME), ClsReferences.Hr_Time_Checkinout_Map_Col_POSITIONNAME_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_POSITIONNAME_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.STATUS), ClsReferences.Hr_Time_Checkinout_Map_Col_STATUS_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_STATUS_Readonly);
            // STATUS is configured as text and then again as a combo. The combo shows FIELD_NAME
            // for the stored FIELD_VALUE, taken from the Hr_Collection table, which must already
            // be in the same DataSet.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.STATUS), this.DataObject.DataSet.Tables[ClsReferences.Hr_Collection], Hr_Collection.FIELD_VALUE, Hr_Collection.FIELD_NAME, ComboComType.NameOnly, ClsReferences.Hr_Time_Checkinout_Map_Col_STATUS_Editable);
            // An empty format and mask are passed to these date columns. LoadLayout later sets
            // explicit formats on START_WORK_IN, END_WORK_OUT1 and BACK_DATE.
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.BACK_DATE), "", "");
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.DAY_IN_WORK), ClsReferences.Hr_Time_Checkinout_Map_Col_DAYINWORK_Visible);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.WEEKDATE), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.WEEKDATE_NAME), ClsReferences.Hr_Time_Checkinout_Map_Col_WEEKDATE_NAME_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_WEEKDATE_NAME_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.TOTAL_WORK), ClsReferences.Hr_Time_Checkinout_Map_INOUT_HOUR_WORK_Visible, ClsReferences.Hr_Time_Checkinout_Map_INOUT_HOUR_WORK_ReadOnly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.TOTAL_OT), ClsReferences.Hr_Time_Checkinout_Map_INOUT_TOTAL_OT_Visible, ClsReferences.Hr_Time_Checkinout_Map_INOUT_TOTAL_OT_ReadOnly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.SHIFT_CODES), ClsReferences.Hr_Time_Checkinout_Map_INOUT_SHIFTCODE_Visible, ClsReferences.Hr_Time_Checkinout_Map_INOUT_SHIFTCODE_ReadOnly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.SHIFT_CHECK_IN1), ClsReferences.Hr_Time_Checkinout_Map_INOUT_SHIFTTIMEIN1_Visible, ClsReferences.Hr_Time_Checkinout_Map_INOUT_SHIFTTIMEIN1_ReadOnly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.SHIFT_CHECK_OUT1), ClsReferences.Hr_Time_Checkinout_Map_INOUT_SHIFTTIMEOUT1_Visible, ClsReferences.Hr_Time_Checkinout_Map_INOUT_SHIFTTIMEOUT1_ReadOnly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.SHIFT_CHECK_IN2), ClsReferences.Hr_Time_Checkinout_Map_INOUT_SHIFTTIMEIN2_Visible, ClsReferences.Hr_Time_Checkinout_Map_INOUT_SHIFTTIMEIN2_ReadOnly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.ACCOUNT_CODE), ClsReferences.Hr_Time_Checkinout_Map_Col_ACCOUNTCODE_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_ACCOUNTCODE_Readonly);
            // TRAN_STATUS displays its status name looked up in the Job_Tran_Status table of the
            // same DataSet, matched on TRAN_STATUS_VALUE.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.TRAN_STATUS), this.DataObject.DataSet.Tables[ClsReferences.Job_Tran_Status], Hr_Time_Checkinout_Map.TRAN_STATUS_VALUE, Hr_Time_Checkinout_Map.TRAN_STATUS, ComboComType.NameOnly, ClsReferences.Hr_Time_Checkinout_Map_Col_TRAN_STATUS_Editable);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.CA_SAP_CODE), ClsReferences.Hr_Time_Checkinout_Map_Col_CASAPCODE_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_CASAPCODE_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.CA_ATTENDANCE_TYPE), ClsReferences.Hr_Time_Checkinout_Map_Col_CAATTENDANCETYPE_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_CAATTENDANCETYPE_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.NOTE), ClsReferences.Hr_Time_Checkinout_Map_Col_NOTE_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_NOTE_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.CHECK_IN_TIME1), ClsReferences.Hr_Time_Checkinout_Map_INOUT_TIME1_Visible, ClsReferences.Hr_Time_Checkinout_Map_INOUT_TIME1_ReadOnly);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.CHECK_IN1), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.CHECK_OUT1), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.CHECK_INOUT1), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.WORK_DAY_IN1), ClsReferences.Hr_Time_Checkinout_Map_INOUT_WORKDAYIN1_Visible, ClsReferences.Hr_Time_Checkinout_Map_INOUT_WORKDAYIN1_ReadOnly);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.START_WORK_IN), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.END_WORK_OUT1), "", "");
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.WORK_DAY_FULL1));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.INOUT_TIME1), ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_TIME1_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_TIME1_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.INOUT_TIME2), ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_TIME2_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_TIME2_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.INOUT_TIME3), ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_TIME3_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_TIME3_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.INOUT_TIME4), ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_TIME4_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_TIME4_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.INOUT_TIME5), ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_TIME5_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_TIME5_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.INOUT_MINUTE1), ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_MINUTE1_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_MINUTE1_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.INOUT_MINUTE2), ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_MINUTE2_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_MINUTE2_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.INOUT_MINUTE3), ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_MINUTE3_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_MINUTE3_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.INOUT_MINUTE4), ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_MINUTE4_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_MINUTE4_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.INOUT_MINUTE5), ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_MINUTE5_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_MINUTE5_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.INOUT_NOTE1), ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_NOTE1_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_NOTE1_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.INOUT_NOTE2), ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_NOTE2_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_NOTE2_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.INOUT_NOTE3), ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_NOTE3_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_NOTE3_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.INOUT_NOTE4), ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_NOTE4_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_NOTE4_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.INOUT_NOTE5), ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_NOTE5_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_NOTE5_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.INOUT_HOUR1), ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_HOUR1_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_HOUR1_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.INOUT_HOUR2), ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_HOUR2_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_HOUR2_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.INOUT_HOUR3), ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_HOUR3_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_HOUR3_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.INOUT_HOUR4), ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_HOUR4_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_HOUR4_Readonly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Time_Checkinout_Map.INOUT_HOUR5), ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_HOUR5_Visible, ClsReferences.Hr_Time_Checkinout_Map_Col_INOUT_HOUR5_Readonly);
            // Binding runs after every column is configured.
            this.grid.BindData();
        }
        /// <summary>
        /// Passes the edit-list form type lookup for a table straight to the shared GetTypeDic
        /// helper.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// Copies the chosen period's start and end into the date editors and the range fields, so
        /// the next search or fetch uses that period.
        /// </summary>
        private void CmbRpt_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // If nothing is selected, the cast succeeds on null and reading DayStart throws
                // NullReferenceException. The catch only handles GARRERIAException, so that error
                // is not caught here.
                ReportPeriod rps = (ReportPeriod)this.cmbRpt.ComboBox.SelectedItem;
                this.deSttartDate.DateTime.EditValue = rps.DayStart;
                this.deEndDate.DateTime.EditValue = rps.DayEnd;
                this.mDay_Start = rps.DayStart;
                this.mDayEnd = rps.DayEnd;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Reloads the grid for the dates in the editors. The fields are updated only when both
        /// editors hold a real value. Otherwise the last range is reused.
        /// </summary>
        private void tsbtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.deSttartDate.DateTime.EditValue != null)
                    if (this.deSttartDate.DateTime.EditValue != DBNull.Value)
                        if (this.deEndDate.DateTime.EditValue != null)
                            if (this.deEndDate.DateTime.EditValue != DBNull.Value)
                            {
                                this.mDay_Start = Convert.ToDateTime(this.deSttartDate.DateTime.EditValue);
                                this.mDayEnd = Convert.ToDateTime(this.deEndDate.DateTime.EditValue);
                            }
                // Always runs, even when the editors were empty, so the reload uses whatever range
                // the fields hold at this point.
                this.mHr_Time_Checkinout_Map.mDay_Start = this.mDay_Start;
                this.mHr_Time_Checkinout_Map.mDay_End = this.mDayEnd;
                this.mHr_Time_Checkinout_Map.LoadData();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Collects the EMPLOYEE_ID of every ticked row into a quoted, comma-separated list and
        /// opens the print dialog with it. For example, ticked IDs A and B give "'A','B'" once the
        /// trailing comma is removed.
        /// </summary>
        private void tsbtnPrint_Click(object sender, EventArgs e)
        {
            string empIDS = "";
            foreach (DataRow dr in this.mHr_Time_Checkinout_Map.DataTable.Rows)
            {
                // Deleted rows are skipped because reading a field of a Deleted DataRow throws
                // DeletedRowInaccessibleException.
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Convert.ToBoolean throws on DBNull, so every live row needs a non-null
                    // IS_SELECT value.
                    if (Convert.ToBoolean(dr[Hr_Time_Checkinout_Map.IS_SELECT]))
                    {
                        empIDS += "'" + dr[Hr_Time_Checkinout_Map.EMPLOYEE_ID].ToString().Trim() + "',";
                    }
                }
            }

            // Trims the final comma. When no row is ticked, the empty string is passed to the
            // print form unchanged.
            if (empIDS.Length > 0)
                empIDS = empIDS.Remove(empIDS.Length - 1);

            DialogResult result = new FrmHr_Time_Checkinout_Map_Print(GARRERIAMain, mHr_Time_Checkinout_Map, empIDS, string.Empty).ShowDialog();
        }

        /// <summary>
        /// Context-menu action that writes one value into the current column for every selected
        /// grid row. It proceeds only if that column allows editing, and it runs the security check
        /// before anything changes.
        /// </summary>
        private void tsmiShowAllCol_Click(object sender, EventArgs e)
        {
            // The selection and column are captured at click time, before the value dialog opens,
            // so the rows updated later are the ones selected now.
            int[] arrayRow = this.grid.ViewGrid.GetSelectedRows();
            string fieldName = this.grid.CurrentColumnName;
            bool allowEdit = this.grid.ViewGrid.Columns[fieldName].OptionsColumn.AllowEdit;

            if ((((System.Windows.Forms.ToolStripMenuItem)sender).Name == this.tsmiShowAllCol.Name))
            {
                if (allowEdit)
                {
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_TIME_MODIFILED_CHECKINOUT, MIRORIAFunctionCollection.CRUD_HR_TIME_MODIFILED_CHECKINOUT, DataAction.ExecuteAction, DataAction.EditAction);

                    if (arrayRow.Count() != 0)
                    {
                        ArrayList listRow = new ArrayList();

                        // Walks the selected handles. Negative handles are DevExpress group rows
                        // with no DataRow behind them, so they are skipped.
                        for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                        {
                            if (arrayRow[i] >= 0)
                                listRow.Add(this.grid.ViewGrid.GetDataRow(arrayRow[i]));
                        }

                        DevExpress.XtraGrid.Columns.GridColumn col = this.grid.ViewGrid.Columns[fieldName];
                        FrmAdd_Value_Column frm = new FrmAdd_Value_Column(GARRERIAMain, col);
                        DialogResult cc = frm.ShowDialog();
                        // Rows change only when the dialog closes with OK. Any other result leaves
                        // the data untouched.
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            // BeginUpdate/EndUpdate batch the repaint over all row changes. The
                            // finally block ensures EndUpdate runs even if a row assignment
                            // throws.
                            this.grid.ViewGrid.BeginUpdate();
                            try
                            {
                                for (int i = 0; i < listRow.Count; i++)
                                {
                                    DataRow dr = (DataRow)listRow[i];
                                    // EndEdit commits each row's change, which leaves it Modified
                                    // for a later save.
                                    dr[fieldName] = frm.value;
                                    dr.EndEdit();
                                }
                            }
                            finally
                            {
                                this.grid.ViewGrid.EndUpdate();
                            }
                        }
                    }
                }
                else
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Hr_Time_Checkinout_Map.MESSAGE_NO_ALLOW_EDIT, Hr_Time_Checkinout_Map.MESSAGE_NO_ALLOW_EDIT_VN));
            }
        }

        /// <summary>
        /// Marks job transactions as checked for the accounts in the grid, then saves both the grid
        /// rows and those transactions. The designer hides this button.
        /// </summary>
        private void btnUpdateIsSync_Click(object sender, EventArgs e)
        {
            try
            {
                // Collects distinct, non-empty ACCOUNT_CODE values from every row. For example,
                // codes X, X, empty and Y give X, Y.
                var x = (from p in mHr_Time_Checkinout_Map.DataTable.AsEnumerable()
                         let code = p.Field<string>(Hr_Time_Checkinout_Map.ACCOUNT_CODE)
                         where !string.IsNullOrEmpty(code)
                         select code).Distinct().ToArray();

                var y = (from p in mHr_Time_Checkinout_Map.DataTable.AsEnumerable()
                         where (p.RowState == DataRowState.Modified || p.RowState == DataRowState.Added)
                                 && System.Array.IndexOf(new string[] { Job_Tran_Status.DRAFT, Job_Tran_Status.CANCEL, Job_Tran_Status.APPROVED, Job_Tran_Status.WITHDRAW }, p[Hr_Time_Checkinout_Map.TRAN_STATUS].ToString()) > -1
                                 && string.IsNullOrEmpty(p.Field<Guid>(Hr_Time_Checkinout_Map.EMPLOYEE_ID).ToString()) == true
                         select p.Field<Guid>(Hr_Time_Checkinout_Map.EMPLOYEE_ID).ToString()).Distinct().ToArray();

                // Both lists are joined with ", " before they go to LoadByListFrKeyReference.
                string arrayEmp = string.Join(", ", x);
                string arryErr = string.Join(", ", y);

                Job_Transaction mJob_Tran = new Job_Transaction(GARRERIAMain, false);
                mJob_Tran.LoadByListFrKeyReference(arryErr, arrayEmp);
                // Each loaded transaction gets STATUS CHECKED. Then the map rows are saved first
                // and the transactions second.
                foreach (DataRow row in mJob_Tran.DataTable.Rows)
                {
                    row[Job_Transaction.STATUS] = Job_Tran_Status.CHECKED;
                }
                mHr_Time_Checkinout_Map.UpdateData();
                mJob_Tran.UpdateData();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Hr_Time_Checkinout_Map.MESSAGE_UPD_ISSYNC_EMPS_SUCCESS, Hr_Time_Checkinout_Map.MESSAGE_UPD_ISSYNC_EMPS_SUCCESS_VN));
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Fetches check-in/out data for the editor range from the source matching the current
        /// Customer, then reloads. Customers other than the two tested here fetch nothing but still
        /// see the completion message.
        /// </summary>
        private void btnGetDataFromCalendar_Click(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToDateTime turns a null EditValue into DateTime.MinValue, and throws on
                // DBNull, which the general catch reports.
                mDay_Start = Convert.ToDateTime(this.deSttartDate.DateTime.EditValue);
                mDayEnd = Convert.ToDateTime(this.deEndDate.DateTime.EditValue);
                GARRERIAMain.WaitDialogShow(Hr_Time_Checkinout_Map.MESSAGE_INPROGRESSING_WORKING_TIME + mDay_Start.ToString("HH:mm:ss") + Hr_Time_Checkinout_Map.COLON + mDayEnd.ToString("HH:mm:ss"), "", 0, 100);

                // Each Customer value maps to a different fetch routine. One takes the range as
                // yyyy-MM-dd strings, the other takes DateTime values.
                if (GARRERIAMain.Customer == Customer.BELMENIX)
                    Hr_Time_Checkinout_Map.GetDataTimeCheckInOutJALMETO(GARRERIAMain, mDay_Start.ToString("yyyy-MM-dd"), mDayEnd.ToString("yyyy-MM-dd"));
                else if (GARRERIAMain.Customer == Customer.PGASDN)
                    Hr_Time_Checkinout_Map.GetDataTimeCheckInOutPriroNorDN(GARRERIAMain, mDay_Start, mDayEnd);

                GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowInfoMessage("Data from calendar complete !!!");
                return;
            }
            catch (GARRERIAException _GARRERIAException)
            {
                GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowInfoMessage(Hr_Time_Checkinout_Map.MESSAGE_ERROR + _GARRERIAException.Message);
                return;
            }
            catch (Exception ex)
            {
                GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowInfoMessage(Hr_Time_Checkinout_Map.MESSAGE_ERROR + ex.Message);
                return;
            }
            finally
            {
                // The finally block runs on every exit, including after the returns above, so
                // LoadData is called whether the fetch worked or failed.
                this.LoadData();
            }
        }

        /// <summary>
        /// Exports the editor range to Excel files for one Customer value. Errors from the export
        /// come back as exceptions and are shown as a conversion-failure message.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            try
            {
                mDay_Start = Convert.ToDateTime(this.deSttartDate.DateTime.EditValue);
                mDayEnd = Convert.ToDateTime(this.deEndDate.DateTime.EditValue);

                // The export runs only for this one Customer value. Any other customer still gets
                // the success message below. A cancelled folder dialog shows no message.
                if (GARRERIAMain.Customer == Customer.PGASDN && !ExportExcelPrironorAPI(GARRERIAMain, mDay_Start, mDayEnd))
                    return;

                GARRERIAMessageBox.ShowInfoMessage("Data has been converted successfully converted !!!");
            }
            catch (GARRERIAException _GARRERIAException)
            {
                GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowInfoMessage(Hr_Time_Checkinout_Map.MESSAGE_CONVERTED_FAIL + _GARRERIAException.Message);
                return;
            }
            catch (Exception ex)
            {
                GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowInfoMessage(Hr_Time_Checkinout_Map.MESSAGE_CONVERTED_FAIL + ex.Message);
                return;
            }
        }

        /// <summary>
        /// Asks for a folder, then writes one .xlsx file per day in the range with rows from the
        /// time service. This method does not report errors to the user. Returns false when the
        /// folder dialog is cancelled.
        /// </summary>
        public static bool ExportExcelPrironorAPI(GARRERIAMain garreRiaMain, DateTime daystart, DateTime dayend)
        {
            try
            {
                using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                {
                    fbd.Description = "Select folder to save";
                    fbd.ShowNewFolderButton = true;

                    // The wait dialog is shown before the folder dialog opens and is hidden when
                    // the user picks OK, cancels the folder dialog, or an exception is caught.
                    garreRiaMain.WaitDialogShow(Hr_Time_Checkinout_Map.MESSAGE_CONVERTED_DATA, "", 0, 100);
                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        // This sets the protocol for ServicePointManager across the whole process,
                        // not just for this client.
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        using (HttpClient client = new HttpClient())
                        {
                            //Get AccessToken
                            string teken = string.Empty;
                            try
                            {
                                // The bearer token comes from the AccessToken app setting. If
                                // reading it throws, for example when the key is missing, the
                                // literal in the catch block is used.
                                teken = System.Configuration.ConfigurationManager.AppSettings["AccessToken"].ToString();
                            }
                            catch (Exception ex)
                            {
                                teken = "<ACCESS_TOKEN>";
                            }

                            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", teken);
                            DataTable dtFinal = new DataTable();
                            // Steps one day at a time from daystart to dayend inclusive. The
                            // comparison includes time of day: a start of the 1st at 10:00 and an
                            // end of the 3rd at 09:00 run only the 1st and 2nd.
                            for (DateTime dt = daystart; dt <= dayend; dt = dt.AddDays(1))
                            {
                                garreRiaMain.WaitDialogSetCaption(Hr_Time_Checkinout_Map.PROCESSING + dt.ToString("yyyy-MM-dd"));
                                // File names are the shared prefix plus the day as dd-MM-yyyy, so
                                // each day in the range gets its own file in the chosen folder.
                                string fileName = Hr_Time_Checkinout_Map.FILENAME_CONVERTED_IN_OUT + dt.ToString("dd-MM-yyyy") + ".xlsx";
                                dtFinal = Hr_Time_Checkinout_Map.GetDatatableInOutPriroNorDN(garreRiaMain, client, dt, "-1");
                                // Days that return null or no rows write no file, so the folder
                                // can hold fewer files than there are days in the range.
                                if (dtFinal != null && dtFinal.Rows.Count > 0)
                                {
                                    dtFinal.TableName = "Transfer API";
                                    string path = Path.Combine(fbd.SelectedPath, fileName);
                                    ConvertDataTableToXLSX(dtFinal, path);
                                }
                            }
                        }
                        // Hidden only after the HttpClient block finishes, so the wait dialog
                        // stays up for the whole loop.
                        garreRiaMain.WaitDialogHide();
                    }
                    else
                    {
                        garreRiaMain.WaitDialogHide();
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                garreRiaMain.WaitDialogHide();
                // throw without an argument keeps the original stack, and the caller's catch shows
                // the message.
                throw;
            }
            return true;
        }

        /// <summary>
        /// Writes a DataTable to a new .xlsx with a single sheet named "API": first a header row of
        /// column names, then one row per DataRow, with every value stored as a string cell.
        /// </summary>
        private static void ConvertDataTableToXLSX(DataTable dt, string file)
        {
            using (SpreadsheetDocument document = SpreadsheetDocument.Create(file, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart bookPart = document.AddWorkbookPart();
                bookPart.Workbook = new Workbook();
                WorksheetPart sheetPart = bookPart.AddNewPart<WorksheetPart>();
                SheetData sheetData = new SheetData();
                sheetPart.Worksheet = new Worksheet(sheetData);
                // A workbook needs a Sheets element whose Sheet points at the worksheet part by
                // relationship Id. Without it the worksheet data is not reachable as a sheet.
                document.WorkbookPart.Workbook.AppendChild(new Sheets()).Append(new Sheet
                {
                    Id = document.WorkbookPart.GetIdOfPart(sheetPart),
                    SheetId = 1,
                    Name = "API"
                });

                Row headerRow = new Row();
                foreach (DataColumn header in dt.Columns)
                {
                    headerRow.Append(GetCell(header.ColumnName));
                }
                sheetData.Append(headerRow);

                foreach (DataRow row in dt.Rows)
                {
                    Row excelRow = new Row();
                    // Values are converted with ToString, so DBNull becomes an empty cell, and
                    // numbers and dates arrive as text in the current culture's format.
                    foreach (object item in row.ItemArray)
                    {
                        excelRow.Append(GetCell(item != null ? item.ToString() : ""));
                    }
                    sheetData.Append(excelRow);
                }

                // The workbook is saved explicitly. The document's disposal at the end of the
                // using block then closes the package file.
                document.WorkbookPart.Workbook.Save();
            }
        }

        /// <summary>
        /// Builds a cell typed as an inline string. A null value becomes an empty string, so
        /// CellValue never receives null.
        /// </summary>
        static Cell GetCell(string value)
        {
            return new Cell() { DataType = CellValues.String, CellValue = new CellValue(value ?? "") };
        }

        /// <summary>
        /// Disposes the designer's component container, which owns the context menu, and then lets
        /// the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It creates the filter panel with the period combo, date editors and
        /// buttons, and the grid context menu. It wires each click handler. The button at x 830
        /// fires btnGetDataFromCalendar_Click, and the Search and Update sync status buttons start
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Time_Checkinout_Map_List));
            this.garreriaShadowPanel1 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.btnSendToSAP = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnUpdateIsSync = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnPrint = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.deEndDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.deSttartDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cmbRpt = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.garreriaComboCom1 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiShowAllCol = new System.Windows.Forms.ToolStripMenuItem();
            this.btnConvert = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).BeginInit();
            this.garreriaShadowPanel1.SuspendLayout();
            this.cmbRpt.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(4);
            this.toolbar.Size = new System.Drawing.Size(1264, 32);
            // 
            // palMain
            // 
            this.palMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.palMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palMain.Location = new System.Drawing.Point(0, 82);
            this.palMain.Margin = new System.Windows.Forms.Padding(4);
            this.palMain.Size = new System.Drawing.Size(1264, 560);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(1264, 560);
            // 
            // palBottom
            // 
            this.palBottom.Location = new System.Drawing.Point(0, 642);
            this.palBottom.Margin = new System.Windows.Forms.Padding(4);
            this.palBottom.Size = new System.Drawing.Size(1264, 39);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(1043, 0);
            this.palRight.Margin = new System.Windows.Forms.Padding(4);
            this.palRight.Size = new System.Drawing.Size(221, 560);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(1037, 0);
            this.splitRight.Margin = new System.Windows.Forms.Padding(4);
            this.splitRight.Size = new System.Drawing.Size(6, 560);
            // 
            // garreriaShadowPanel1
            // 
            this.garreriaShadowPanel1.Appearance.BackColor = System.Drawing.Color.White;
            this.garreriaShadowPanel1.Appearance.Options.UseBackColor = true;
            this.garreriaShadowPanel1.BorderColor = System.Drawing.Color.Empty;
            this.garreriaShadowPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.garreriaShadowPanel1.Controls.Add(this.btnConvert);
            this.garreriaShadowPanel1.Controls.Add(this.btnSendToSAP);
            this.garreriaShadowPanel1.Controls.Add(this.btnUpdateIsSync);
            this.garreriaShadowPanel1.Controls.Add(this.btnPrint);
            this.garreriaShadowPanel1.Controls.Add(this.btnSearch);
            this.garreriaShadowPanel1.Controls.Add(this.deEndDate);
            this.garreriaShadowPanel1.Controls.Add(this.deSttartDate);
            this.garreriaShadowPanel1.Controls.Add(this.cmbRpt);
            this.garreriaShadowPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.garreriaShadowPanel1.Location = new System.Drawing.Point(0, 32);
            this.garreriaShadowPanel1.Name = "garreriaShadowPanel1";
            this.garreriaShadowPanel1.NoBorderColor = true;
            this.garreriaShadowPanel1.ShowCaption = false;
            this.garreriaShadowPanel1.Size = new System.Drawing.Size(1264, 50);
            this.garreriaShadowPanel1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel1.TabIndex = 4;
            this.garreriaShadowPanel1.Text = "garreriaShadowPanel1";
            // 
            // btnSendToSAP
            // 
            this.btnSendToSAP.HelpText = "";
            this.btnSendToSAP.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSendToSAP.ImageOptions.Image")));
            this.btnSendToSAP.Location = new System.Drawing.Point(830, 12);
            this.btnSendToSAP.Name = "btnSendToSAP";
            this.btnSendToSAP.Size = new System.Drawing.Size(32, 26);
            this.btnSendToSAP.TabIndex = 6;
            this.btnSendToSAP.ToolTip = "Get data";
            this.btnSendToSAP.Click += new System.EventHandler(this.btnGetDataFromCalendar_Click);
            // 
            // btnUpdateIsSync
            // 
            this.btnUpdateIsSync.HelpText = "";
            this.btnUpdateIsSync.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateIsSync.ImageOptions.Image")));
            this.btnUpdateIsSync.Location = new System.Drawing.Point(792, 12);
            this.btnUpdateIsSync.Name = "btnUpdateIsSync";
            this.btnUpdateIsSync.Size = new System.Drawing.Size(32, 26);
            this.btnUpdateIsSync.TabIndex = 5;
            this.btnUpdateIsSync.ToolTip = "Update sync status";
            this.btnUpdateIsSync.Visible = false;
            this.btnUpdateIsSync.Click += new System.EventHandler(this.btnUpdateIsSync_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.HelpText = "";
            this.btnPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.ImageOptions.Image")));
            this.btnPrint.Location = new System.Drawing.Point(754, 12);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(32, 26);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.ToolTip = "Print";
            this.btnPrint.Click += new System.EventHandler(this.tsbtnPrint_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.HelpText = "";
            this.btnSearch.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.ImageOptions.Image")));
            this.btnSearch.Location = new System.Drawing.Point(668, 12);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 26);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "Search";
            this.btnSearch.ToolTip = "Search";
            this.btnSearch.Visible = false;
            this.btnSearch.Click += new System.EventHandler(this.tsbtnSearch_Click);
            // 
            // deEndDate
            // 
            this.deEndDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.deEndDate.HelpText = "";
            this.deEndDate.IsChanged = false;
            this.deEndDate.LabelLength = 60;
            this.deEndDate.LabelText = "To date";
            this.deEndDate.Location = new System.Drawing.Point(472, 14);
            this.deEndDate.Name = "deEndDate";
            this.deEndDate.Size = new System.Drawing.Size(190, 21);
            this.deEndDate.TabIndex = 2;
            this.deEndDate.Text = "To date";
            // 
            // deSttartDate
            // 
            this.deSttartDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.deSttartDate.HelpText = "";
            this.deSttartDate.IsChanged = false;
            this.deSttartDate.LabelLength = 60;
            this.deSttartDate.LabelText = "From date";
            this.deSttartDate.Location = new System.Drawing.Point(276, 14);
            this.deSttartDate.Name = "deSttartDate";
            this.deSttartDate.Size = new System.Drawing.Size(190, 21);
            this.deSttartDate.TabIndex = 1;
            this.deSttartDate.Text = "From date";
            // 
            // cmbRpt
            // 
            this.cmbRpt.BackColor = System.Drawing.Color.Transparent;
            this.cmbRpt.Controls.Add(this.garreriaComboCom1);
            this.cmbRpt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRpt.HelpText = "";
            this.cmbRpt.LabelLength = 60;
            this.cmbRpt.LabelText = "Period";
            this.cmbRpt.Location = new System.Drawing.Point(12, 14);
            this.cmbRpt.Name = "cmbRpt";
            this.cmbRpt.Size = new System.Drawing.Size(258, 21);
            this.cmbRpt.TabIndex = 0;
            this.cmbRpt.Text = "Period";
            this.cmbRpt.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.CmbRpt_ComboChange);
            // 
            // garreriaComboCom1
            // 
            this.garreriaComboCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaComboCom1.HelpText = "";
            this.garreriaComboCom1.IsChanged = false;
            this.garreriaComboCom1.LabelText = "";
            this.garreriaComboCom1.Location = new System.Drawing.Point(0, 0);
            this.garreriaComboCom1.Name = "garreriaComboCom1";
            this.garreriaComboCom1.Size = new System.Drawing.Size(258, 21);
            this.garreriaComboCom1.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.tsmiShowAllCol});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(231, 36);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(227, 6);
            // 
            // tsmiShowAllCol
            // 
            this.tsmiShowAllCol.Image = ((System.Drawing.Image)(resources.GetObject("tsmiShowAllCol.Image")));
            this.tsmiShowAllCol.Name = "tsmiShowAllCol";
            this.tsmiShowAllCol.Size = new System.Drawing.Size(230, 26);
            this.tsmiShowAllCol.Text = "Set value for selected rows";
            this.tsmiShowAllCol.Click += new System.EventHandler(this.tsmiShowAllCol_Click);
            // 
            // btnConvert
            // 
            this.btnConvert.HelpText = "";
            this.btnConvert.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnConvert.ImageOptions.Image")));
            this.btnConvert.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnConvert.Location = new System.Drawing.Point(868, 12);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(32, 26);
            this.btnConvert.TabIndex = 7;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // FrmHr_Time_Checkinout_Map_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 681);
            this.Controls.Add(this.garreriaShadowPanel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmHr_Time_Checkinout_Map_List";
            this.Text = "FrmHr_Time_Checkinout_Map_List";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palBottom, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            this.Controls.SetChildIndex(this.garreriaShadowPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).EndInit();
            this.garreriaShadowPanel1.ResumeLayout(false);
            this.cmbRpt.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
