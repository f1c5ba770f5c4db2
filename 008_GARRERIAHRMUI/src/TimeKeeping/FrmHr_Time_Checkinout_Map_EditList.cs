/*
 * Windows Forms edit-list screen that shows check-in/check-out time records for a date range
 * beside a department tree. It builds on FrmDataEditList and on a Hr_Time_Checkinout_Map business
 * object held as DataObject. The constructor fills the period combo and date editors through
 * InitData, binds the DEPARTMENT tree and configures the grid, and LoadData pushes the
 * mDay_Start/mDayEnd range into the business object and reloads it. The period combo and the
 * hidden add button reload through LoadData_CheckInOut, while the refresh button first runs a
 * customer-specific import and then reloads. Print passes the ticked employees to a print form,
 * and the hidden check button marks related job transactions CHECKED and saves both objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.Utils;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.CheckInOut;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmHr_Time_Checkinout_Map_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        private System.ComponentModel.IContainer components = null;

        private GARRERIA.Base.Controls.GARRERIAButton cmbRefresh;
        private GARRERIA.Base.Controls.GARRERIAButton btnAdd;
        private GARRERIA.Base.Controls.GARRERIAButton btnPrint;
        private GARRERIA.Base.Controls.GARRERIAButton btnCheckData;
        private GARRERIA.Base.Controls.GARRERIADateCom deDayEnd;
        private GARRERIA.Base.Controls.GARRERIADateCom deDay_Start;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom affrmReportRangeDate;
        private GARRERIA.Base.Controls.GARRERIAComboCom garreriaCboType;
       
        /// <summary>
        /// Context menu with a separator and an Excel-import item; LoadLayout attaches it to the
        /// grid.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip mnudgvContextMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemImportExceldgv;

        /// <summary>
        /// Typed reference to DataObject, assigned only in the first LoadData call, so every
        /// handler that uses it needs LoadData to have run once before.
        /// </summary>
        public GARRERIA.HRMBusiness.CheckInOut.Hr_Time_Checkinout_Map mHr_Time_Checkinout_Map;
        /// <summary>
        /// Start and end of the loaded range, kept in step with the two date editors and copied
        /// into the business object before each reload.
        /// </summary>
        public System.DateTime mDay_Start = DateTime.Today;
        public System.DateTime mDayEnd = DateTime.Today;
        /// <summary>
        /// Sent as the EMPLOYEE_ID filter by LoadData; nothing in this form assigns it any value
        /// other than empty.
        /// </summary>
        public string mEmployee_Id = string.Empty;
        /// <summary>
        /// Holds the DEPARTMENT_ID of the focused tree node, written by FocusedNodeChanged;
        /// LoadData reads mEmployee_Id, not this field.
        /// </summary>
        private string mEmployeeId = string.Empty;

        /// <summary>
        /// Builds the controls only; none of the period, tree, grid or layout setup of the other
        /// constructor runs.
        /// </summary>
        public FrmHr_Time_Checkinout_Map_EditList()
        {
            InitializeComponent();
        }

		public FrmHr_Time_Checkinout_Map_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
			:base(ftsmain)
		{
            // Resets the range to today and both employee fields to empty before any of the setup
            // below reads them.
            mDay_Start = DateTime.Today;
            mDayEnd = DateTime.Today;
            mEmployee_Id = string.Empty;
            mEmployeeId = string.Empty;
            
            // These keys tell the base form how tree and grid relate: a node's DEPARTMENT_ID
            // matches the grid's DEPARTMENT_ID column, and PARENT_ID links a department to its
            // parent.
            this.RelTreeListIdField = "DEPARTMENT_ID";
            this.RelGridIdField = "DEPARTMENT_ID";
            this.ParentRelGridIdField = "PARENT_ID";

            // InitData writes to the period combo and date editors, so it must follow
            // InitializeComponent, which creates them.
            InitializeComponent();
            InitData(mDay_Start, mDayEnd);

            this.ShowTreeList = true;
            // BindTreeList reads DataObject.DataSet, so DataObject must already exist at this
            // point.
            BindTreeList();
            
            this.ShowTextFooter = true;
            ConfigGrid();
            LoadLayout();
            ConfigTreeList();
            // Focusing Nodes[0] needs at least one node, so the DEPARTMENT table must not be empty
            // here.
            int focusindex = treeList.SetFocusedNode(treeList.Nodes[0]);
            this.SetControls();
        }

        /// <summary>
        /// On the first call only creates the business object and caches the typed reference,
        /// without applying filters; later calls copy the employee filter and date range into that
        /// same object and reload it in place.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                DataObject = new GARRERIA.HRMBusiness.CheckInOut.Hr_Time_Checkinout_Map(GARRERIAMain, true);
                mHr_Time_Checkinout_Map = (GARRERIA.HRMBusiness.CheckInOut.Hr_Time_Checkinout_Map)DataObject;
            }
            else
            {
                mHr_Time_Checkinout_Map.EMPLOYEE_ID = mEmployee_Id;
                mHr_Time_Checkinout_Map.mDay_Start = mDay_Start;
                mHr_Time_Checkinout_Map.mDay_End = mDayEnd;
                mHr_Time_Checkinout_Map.LoadData();
            }
        }

        public override void BindGrid()
        {
            // The grid is created over the business object's table first, and BindData runs only
            // after every column below has been configured.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("CREATED_BY"), true, false);
            // SELECT_VALUE gets a checkbox column with a header check; btnPrint_Click reads this
            // flag to choose employees.
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("SELECT_VALUE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("CREATED_DATE"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("AUTHORISED_BY"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("AUTHORISED_DATE"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CHECKED_BY"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CHECKED_DATE"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TRAN_STATUS"), true, false);
            // TRAN_STATUS is set up twice: first as a text column, then as a combo over the
            // DataSet's TRAN_STATUS lookup table that stores VALUE and shows NAME.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("TRAN_STATUS"), DataObject.DataSet.Tables["TRAN_STATUS"], "VALUE", "NAME", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("DAY_CHECK"), "", "");
            grid.SetNumberColumn(DataObject.GetFieldInfo("DUPLICATE"), 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("DAY_CHECK2"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("TIME_CHECK"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TIME_CHECK2"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TIME_CHECK3"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TIME_CHECK4"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CANCELED_BY"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CANCELED_DATE"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("BASIC_INSURANCE_NO"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_ID"), true, false);
            // EMPLOYEE_ID is likewise re-set as a combo over EMPLOYEE_INFO, with EMPLOYEE_ID as
            // both stored and shown value; LoadLayout keeps this column editable.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("EMPLOYEE_ID"), DataObject.DataSet.Tables["EMPLOYEE_INFO"], "EMPLOYEE_ID", "EMPLOYEE_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("BASIC_INS_HOSPITAL"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("DEPARTMENT_ID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTION"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PARENT_ID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OFFICIAL_INSURANCE_NO"), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_OF_BIRTH"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("JOIN_DATE"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("JOIN_DATE_OFFICIAL"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_RANK_ID"), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("END_PROBATION_DATE"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("BASIC_INS_START_D"), "", "");
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_OFFICER"));
            grid.SetTextColumn(DataObject.GetFieldInfo("BADGE"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NICK_NAME"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("FULL_NAME"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("FIRST_NAME"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MIDDLE_NAME"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("LAST_NAME"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SECOND_NAME"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SEX"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("DETAILS"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OFFICER_CODE"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MAIN_BUSINESS"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CONTRACT_TYPE_ID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CONTRACT_SIGN_DATE"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CONTRACT_START_DATE"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CONTRACT_END_DATE"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("BASIC_SALARY"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("INSURANCE_SALARY"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("RETIRED_TYPE_ID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("JOB_TITLE_ID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("POST_OFFICE_NAME"), true, false);
            grid.BindData();
        }
        

        public override void BindTreeList()
        {
            // DEPARTMENT_ID and PARENT_ID build the hierarchy, the same pair the constructor
            // assigns to the relation fields.
            treeList.CreateTreeList(DataObject.DataSet.Tables["DEPARTMENT"], "DEPARTMENT_ID", "PARENT_ID");
            treeList.SetTextColumn(DataObject.GetFieldInfo("DEPARTMENT_ID"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("PARENT_ID"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTION"), false);
            treeList.BindData();
        }

        /// <summary>
        /// mEmployeeId is cleared before the base call, so if reading the focused record fails, the
        /// previous department ID is not left behind. Only GARRERIAException is caught here.
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            try
            {
                this.mEmployeeId = string.Empty;
                base.FocusedNodeChanged(node);
                // The focused node's row is read as a DataRowView, and its RelTreeListIdField
                // value, DEPARTMENT_ID, is stored in mEmployeeId.
                this.mEmployeeId = ((System.Data.DataRowView)this.TreeList.GetDataRecordByNode(node))[this.RelTreeListIdField].ToString();
                // Indicator width is recomputed from the view's current row count after the base
                // call has handled the new node.
                this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            // Base layout is applied first, so the assignments below take precedence over it.
            base.LoadLayout(ftsmain);
            this.grid.ContextMenuStrip = mnudgvContextMenu;
            base.ToolBar.CloseVisible = BarItemVisibility.Always;
            base.ToolBar.EditVisible = BarItemVisibility.Never;
            base.ToolBar.NewVisible = BarItemVisibility.Never;
            // The view is made editable as a whole, then the loop turns editing off for every
            // column except SELECT_VALUE and EMPLOYEE_ID.
            this.grid.ViewGrid.OptionsBehavior.Editable = true;
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in this.grid.ViewGrid.Columns)
            {
                if (!(column.FieldName == "SELECT_VALUE") && !(column.FieldName == "EMPLOYEE_ID"))
                {
                    this.grid.ViewGrid.Columns[column.FieldName].OptionsColumn.AllowEdit = false;
                    continue;
                }
                this.grid.ViewGrid.Columns[column.FieldName].OptionsColumn.AllowEdit = true;
            }
            // These columns are shown as whole numbers with group separators, except DAY_CHECK2,
            // which keeps the dd/MM/yyyy date format that its date column uses.
            this.grid.ViewGrid.Columns["DUPLICATE"].DisplayFormat.FormatString = "n0";
            this.grid.ViewGrid.Columns["TIME_CHECK2"].DisplayFormat.FormatString = "n0";
            this.grid.ViewGrid.Columns["DAY_CHECK2"].DisplayFormat.FormatString = "dd/MM/yyyy";
            // Appends the current Customer value as text to the tooltip, the same value
            // cmbRefresh_Click switches on.
            this.cmbRefresh.ToolTip = "Refres" + this.GARRERIAMain.Customer.ToString();
        }

        /// <summary>
        /// Maps a dictionary table name to its list form type through the shared UI lookup.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		/// <summary>
		/// Maps a table name to its edit-detail form type through the HRM-specific lookup, unlike
		/// GetFrmDicList, which uses the shared one.
		/// </summary>
		public override System.Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeHRMDic.GetTypeEditDetail(tablename);
		}


        /// <summary>
        /// btnAdd starts hidden in InitializeComponent; when shown, it only reloads the current
        /// range.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            LoadData_CheckInOut();
        }

        /// <summary>
        /// Unlike LoadData, this reload leaves the EMPLOYEE_ID filter untouched and takes the range
        /// from the editors.
        /// </summary>
        private void LoadData_CheckInOut()
        {
            try
            {
                // The range is taken from the editors only when both hold a value; if either is
                // null or DBNull, the last mDay_Start and mDayEnd are reused, so a cleared end
                // date reloads the previous range.
                if (deDay_Start.DateTime.EditValue != null && deDay_Start.DateTime.EditValue != System.DBNull.Value)
                {
                    if (deDayEnd.DateTime.EditValue != null && deDayEnd.DateTime.EditValue != System.DBNull.Value)
                    {
                        mDay_Start = System.Convert.ToDateTime(deDay_Start.DateTime.EditValue);
                        mDayEnd = System.Convert.ToDateTime(deDayEnd.DateTime.EditValue);
                    }
                }

                // Any exception from here, including one from an unset mHr_Time_Checkinout_Map, is
                // caught below and dropped without a message.
                mHr_Time_Checkinout_Map.mDay_Start = mDay_Start;
                mHr_Time_Checkinout_Map.mDay_End = mDayEnd;
                mHr_Time_Checkinout_Map.LoadData();
            }
            catch (System.Exception) {
            }
        }
        /// <summary>
        /// Builds a comma-separated list of single-quoted employee IDs from ticked rows: ticked E01
        /// and E02 give 'E01','E02' once the trailing comma is removed. IDs are trimmed but not
        /// de-duplicated.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            string EmployeId = "";
            foreach (DataRow item in mHr_Time_Checkinout_Map.DataTable.Rows)
            {
                // RowState is tested first, so the short-circuit never reads fields of a deleted
                // row, which DataRow refuses to do.
                if (item.RowState != System.Data.DataRowState.Deleted &&  System.Convert.ToBoolean(item["SELECT_VALUE"]))
                  EmployeId = EmployeId + "'" + item["EMPLOYEE_ID"].ToString().Trim() + "',";
            }
            // With nothing ticked the list stays empty, and the print form gets an empty string.
            if (EmployeId.Length > 0)
                EmployeId = EmployeId.Remove(EmployeId.Length - 1);
            // The print form receives the same business object this form shows, plus the list and
            // an empty fourth argument.
            FrmHr_Time_Checkinout_Map_Print frm = new FrmHr_Time_Checkinout_Map_Print(GARRERIAMain, this.mHr_Time_Checkinout_Map, EmployeId,string.Empty);
            frm.ShowDialog();
        }


        /// <summary>
        /// btnCheckData starts hidden in InitializeComponent; any exception from loading, marking
        /// or saving is shown as an error message with its text.
        /// </summary>
        private void btnCheckData_Click(object sender, EventArgs e)
        {
            try {

                // Distinct non-empty EMPLOYEE_ID values over every row of the table, read with
                // Field<string>, so the column must hold strings.
                string[] EmployeID1 = (from row in mHr_Time_Checkinout_Map.DataTable.AsEnumerable()
                                       select row.Field<string>("EMPLOYEE_ID") into employeeId
                                       where !string.IsNullOrEmpty(employeeId)
                                       select employeeId).Distinct().ToArray();


                // Collects only employees whose rows were added or modified, whose TRAN_STATUS is
                // one of the four listed statuses, and whose EMPLOYEE_ID is read as a string. An
                // unchanged row never qualifies, so clicking with no grid edits leaves this list
                // empty.
                string[] EmployeID2 = (from row in mHr_Time_Checkinout_Map.DataTable.AsEnumerable()
                                       where
                                       (
                                           (row.RowState == System.Data.DataRowState.Added || row.RowState == System.Data.DataRowState.Modified)
                                           &&
                                           System.Array.IndexOf
                                           (
                                               new string[] { Job_Tran_Status.DRAFT, Job_Tran_Status.CANCEL, Job_Tran_Status.APPROVED, Job_Tran_Status.WITHDRAW },
                                               row["TRAN_STATUS"].ToString()
                                           ) > -1
                                           &&
                                           !string.IsNullOrEmpty(row["EMPLOYEE_ID"].ToString())
                                       )
                                       select row["EMPLOYEE_ID"].ToString()).Distinct().ToArray();


                // Both lists are joined with plain commas and no quotes, unlike btnPrint_Click:
                // IDs E01 and E02 give E01,E02, and an empty list gives an empty string.
                string EmployeID1Str = string.Join(",", EmployeID1);
                string EmployeID2Str = string.Join(",", EmployeID2); 

                Job_Transaction data = new Job_Transaction(GARRERIAMain, false);
                // The changed-row list is the first argument and the full list the second; every
                // row that comes back is marked CHECKED, whatever its current status.
                data.LoadByListFrKeyReference(EmployeID2Str, EmployeID1Str);
                foreach (DataRow item in data.DataTable.Rows)
                {
                    item["TRAN_STATUS"] = Job_Tran_Status.CHECKED;
                }
                // The map is saved before the job transactions, and the success message appears
                // only if both saves return without throwing.
                this.mHr_Time_Checkinout_Map.UpdateData();
                data.UpdateData();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Msg", "MsgSuccess"));
            }
            catch (Exception ex) {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }

        }

        private void cmbRefresh_Click(object sender, EventArgs e)
        {
            try {
                // Editor values are converted directly; a DBNull value makes Convert.ToDateTime
                // throw, which the general catch reports.
                mDay_Start = System.Convert.ToDateTime(deDay_Start.DateTime.EditValue);
                mDayEnd = System.Convert.ToDateTime(deDayEnd.DateTime.EditValue);
                GARRERIAMain.WaitDialogShow( 
                    "Msg_Loading " + mDay_Start.ToString("yyyy-MM-dd") + " To " + mDayEnd.ToString("yyyy-MM-dd")
                );
                // Only two customer values trigger an import: RENRIBEX_INT gets the dates as
                // yyyy-MM-dd strings and VELDEFEN gets DateTime values. For any other customer
                // nothing is imported, yet the success message still shows.
                if (GARRERIAMain.Customer == GARRERIA.Base.Systems.GARRERIAMain.CUS.RENRIBEX_INT)
                {
                    Hr_Time_Checkinout_Map.GetDataTimeCheckInOutCAYI(GARRERIAMain, mDay_Start.ToString("yyyy-MM-dd"), mDayEnd.ToString("yyyy-MM-dd"));
                }
                else if (GARRERIAMain.Customer == GARRERIA.Base.Systems.GARRERIAMain.CUS.VELDEFEN)
                {
                    Hr_Time_Checkinout_Map.GetDataTimeCheckInOutPriroNorDN(GARRERIAMain, mDay_Start, mDayEnd);
                }                
            
                GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowInfoMessage("Cập nhật hoàn tất");
            }
            catch (GARRERIAException ex) {
                // Each catch hides the wait dialog before its message, so the dialog is closed on
                // every path; GARRERIAException is caught ahead of the general Exception.
                GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowInfoMessage("MsgEror " + ex.Message);
            }
            catch (System.Exception ex) {
                GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowInfoMessage("MsgEror " + ex.Message);
            }
            finally
            {
                // LoadData runs whether the import succeeded or failed.
                this.LoadData();
            }
            
        }

        private void parentComboBox_ComboChange(object sender, GARRERIA.Base.Controls.ComboChangedEventArgs e)
        {
            try
            {
                // The selected item must be a ReportPeriod, as loaded by InitData; its bounds
                // become both the editor values and the fields before the reload.
                GARRERIA.Base.Systems.ReportPeriod Period = (GARRERIA.Base.Systems.ReportPeriod)affrmReportRangeDate.ComboBox.SelectedItem;

                this.deDay_Start.DateTime.EditValue = Period.DayStart;
                this.deDayEnd.DateTime.EditValue = Period.DayEnd;
                mDay_Start = Period.DayStart;
                mDayEnd = Period.DayEnd;
                // Only GARRERIAException is handled here, and LoadData_CheckInOut swallows its own
                // exceptions.
                LoadData_CheckInOut();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Selects the first period that fully contains dFrom to dTo, keeping index 0 when none
        /// does. With dFrom and dTo on one day inside the second period only, index 1 is chosen; a
        /// range spanning two periods fits neither, so index 0 stays.
        /// </summary>
        private void InitData(System.DateTime dFrom, System.DateTime dTo)
        {
            System.Collections.ArrayList calendarlist = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriod(GARRERIAMain, false);
 
            this.affrmReportRangeDate.Set(calendarlist);

            this.affrmReportRangeDate.ComboBox.SelectedIndex = 0;

            int i = 0;
            while (i < (this.affrmReportRangeDate.ComboBox.Properties.Items.Count)) {
                GARRERIA.Base.Systems.ReportPeriod pp = (GARRERIA.Base.Systems.ReportPeriod)this.affrmReportRangeDate.ComboBox.Properties.Items[i];
                if (dFrom >= pp.DayStart) {
                    if (dTo <= pp.DayEnd) {
                        this.affrmReportRangeDate.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
                i += 1;
            }

            // The editors and fields get the requested range, not the selected period's bounds, so
            // they can show a narrower range than the combo.
            this.deDay_Start.DateTime.EditValue = dFrom;
            this.deDayEnd.DateTime.EditValue = dTo;
            mDay_Start = dFrom;
            mDayEnd = dTo;
        }
		
#region     "Windows Form Designer generated code" 

        /// <summary>
        /// Disposes the designer container, which owns the context menu, only when disposing is
        /// true, then lets the base form release its own resources.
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
        /// Designer layout: btnCheckData and btnAdd are created with Visible false, the four
        /// buttons and the range combo get their Click or ComboChange handlers here, and
        /// garreriaCboType is placed inside affrmReportRangeDate.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Time_Checkinout_Map_EditList));
            this.cmbRefresh = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCheckData = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnPrint = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnAdd = new GARRERIA.Base.Controls.GARRERIAButton();
            this.deDay_Start = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.deDayEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.affrmReportRangeDate = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.garreriaCboType = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.mnudgvContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemImportExceldgv = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.affrmReportRangeDate.SuspendLayout();
            this.mnudgvContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(2, 2);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(6);
            this.groupGrid.Size = new System.Drawing.Size(1204, 627);
            // 
            // groupBox
            // 
            this.groupBox.Margin = new System.Windows.Forms.Padding(6);
            this.groupBox.Size = new System.Drawing.Size(230, 627);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(6);
            this.split.Size = new System.Drawing.Size(1514, 0);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.cmbRefresh);
            this.groupTop.Controls.Add(this.btnCheckData);
            this.groupTop.Controls.Add(this.btnPrint);
            this.groupTop.Controls.Add(this.btnAdd);
            this.groupTop.Controls.Add(this.deDay_Start);
            this.groupTop.Controls.Add(this.deDayEnd);
            this.groupTop.Controls.Add(this.affrmReportRangeDate);
            this.groupTop.Margin = new System.Windows.Forms.Padding(6);
            this.groupTop.Size = new System.Drawing.Size(1514, 72);
            // 
            // cmbRefresh
            // 
            this.cmbRefresh.HelpText = "";
            this.cmbRefresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmbRefresh.ImageOptions.Image")));
            this.cmbRefresh.Location = new System.Drawing.Point(888, 9);
            this.cmbRefresh.Name = "cmbRefresh";
            this.cmbRefresh.Size = new System.Drawing.Size(72, 54);
            this.cmbRefresh.TabIndex = 22;
            this.cmbRefresh.ToolTip = "Refres";
            this.cmbRefresh.Click += new System.EventHandler(this.cmbRefresh_Click);
            // 
            // btnCheckData
            // 
            this.btnCheckData.HelpText = "";
            this.btnCheckData.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCheckData.ImageOptions.Image")));
            this.btnCheckData.Location = new System.Drawing.Point(1444, 9);
            this.btnCheckData.Name = "btnCheckData";
            this.btnCheckData.Size = new System.Drawing.Size(66, 54);
            this.btnCheckData.TabIndex = 21;
            this.btnCheckData.ToolTip = "Duyệt dữ liệu";
            this.btnCheckData.Visible = false;
            this.btnCheckData.Click += new System.EventHandler(this.btnCheckData_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.HelpText = "";
            this.btnPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.ImageOptions.Image")));
            this.btnPrint.Location = new System.Drawing.Point(1381, 9);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(54, 54);
            this.btnPrint.TabIndex = 20;
            this.btnPrint.ToolTip = "In bảng chấm công";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.HelpText = "";
            this.btnAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.ImageOptions.Image")));
            this.btnAdd.Location = new System.Drawing.Point(1313, 9);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(50, 54);
            this.btnAdd.TabIndex = 19;
            this.btnAdd.ToolTip = "btnAdd";
            this.btnAdd.Visible = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // deDay_Start
            // 
            this.deDay_Start.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.deDay_Start.HelpText = "";
            this.deDay_Start.IsChanged = false;
            this.deDay_Start.LabelLength = 75;
            this.deDay_Start.LabelText = "Từ ngày";
            this.deDay_Start.Location = new System.Drawing.Point(694, 15);
            this.deDay_Start.Name = "deDay_Start";
            this.deDay_Start.Size = new System.Drawing.Size(185, 32);
            this.deDay_Start.TabIndex = 14;
            this.deDay_Start.Text = "Từ ngày";
            // 
            // deDayEnd
            // 
            this.deDayEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.deDayEnd.HelpText = "";
            this.deDayEnd.IsChanged = false;
            this.deDayEnd.LabelLength = 75;
            this.deDayEnd.LabelText = "Đến ngày";
            this.deDayEnd.Location = new System.Drawing.Point(694, 49);
            this.deDayEnd.Name = "deDayEnd";
            this.deDayEnd.Size = new System.Drawing.Size(185, 32);
            this.deDayEnd.TabIndex = 13;
            this.deDayEnd.Text = "Đến ngày";
            // 
            // affrmReportRangeDate
            // 
            this.affrmReportRangeDate.BackColor = System.Drawing.Color.Transparent;
            this.affrmReportRangeDate.Controls.Add(this.garreriaCboType);
            this.affrmReportRangeDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.affrmReportRangeDate.HelpText = "";
            this.affrmReportRangeDate.LabelLength = 75;
            this.affrmReportRangeDate.LabelText = "Chu kỳ";
            this.affrmReportRangeDate.Location = new System.Drawing.Point(694, 14);
            this.affrmReportRangeDate.Name = "affrmReportRangeDate";
            this.affrmReportRangeDate.Size = new System.Drawing.Size(185, 32);
            this.affrmReportRangeDate.TabIndex = 12;
            this.affrmReportRangeDate.Text = "Chu kỳ";
            this.affrmReportRangeDate.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.parentComboBox_ComboChange);
            // 
            // garreriaCboType
            // 
            this.garreriaCboType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaCboType.HelpText = "";
            this.garreriaCboType.IsChanged = false;
            this.garreriaCboType.LabelText = "";
            this.garreriaCboType.Location = new System.Drawing.Point(0, 29);
            this.garreriaCboType.Name = "garreriaCboType";
            this.garreriaCboType.Size = new System.Drawing.Size(185, 32);
            this.garreriaCboType.TabIndex = 12;
            // 
            // mnudgvContextMenu
            // 
            this.mnudgvContextMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.mnudgvContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.ToolStripMenuItemImportExceldgv});
            this.mnudgvContextMenu.Name = "ContDBClickdvContextMenu";
            this.mnudgvContextMenu.Size = new System.Drawing.Size(227, 56);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(223, 6);
            // 
            // ToolStripMenuItemImportExceldgv
            // 
            this.ToolStripMenuItemImportExceldgv.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemImportExceldgv.Image")));
            this.ToolStripMenuItemImportExceldgv.Name = "ToolStripMenuItemImportExceldgv";
            this.ToolStripMenuItemImportExceldgv.Size = new System.Drawing.Size(226, 26);
            this.ToolStripMenuItemImportExceldgv.Text = "Lấy dữ liệu từ Excel";
            // 
            // FrmHr_Time_Checkinout_Map_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1514, 720);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "FrmHr_Time_Checkinout_Map_EditList";
            this.Text = "FrmHr_Time_Checkinout_Map_EditList";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.affrmReportRangeDate.ResumeLayout(false);
            this.mnudgvContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
#endregion 
    }
}
