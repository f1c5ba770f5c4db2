/*
 * Lists Hr_Recruitment_Request rows for a date range in a grid and runs batch actions on the
 * selected rows. Each constructor builds the controls, fills the period combo, sets up the grid
 * and calls LoadData; on that first call LoadData only creates the data object and keeps it in
 * both mObject and DataObject. Choosing a period copies its bounds into mDay_Start, mDay_End and
 * the two date controls, and the New Request button then reloads through LoadDataByPeriod. The
 * Check, Approve And Effective and Cancel Check buttons send the selected TransNo values as one
 * comma-separated string. The ALL grid button and NewRecord open the detail form modally, and
 * Refresh Data merges approver rows into the Hr_Recruitment_New tables and saves them.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Recruitment;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using GARRERIA.ShareUI.HRM;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Recruitment_Request_New_V2_EditList : FrmDataEditList
	{
        #region Private data
        /// <summary>
        /// Created by the first LoadData call and then reused for every load and batch action. It
        /// is the same object as base.DataObject, so the grid and the actions work on one data set.
        /// </summary>
        Hr_Recruitment_Request mObject = null;
        /// <summary>
        /// Range start, shared by the period combo handler, the date handler and LoadData. The
        /// period handler writes it, and LoadData pushes it back into the date control and the data
        /// object.
        /// </summary>
        public DateTime mDay_Start = DateTime.Today;
        /// <summary>
        /// Range end, kept together with mDay_Start. Both start as today until a period is chosen.
        /// </summary>
        public DateTime mDay_End = DateTime.Today;
        private string mLinkData = string.Empty;
        private string mFocus_LinkData = string.Empty;
        /// <summary>
        /// Passed to the detail form by NewRecord. Only the two-argument constructor sets it, so
        /// the one-argument constructor leaves it at the bool default of false.
        /// </summary>
        private bool mIsManage;
        private WaitDialogForm _dialog;
        #endregion
        #region Public Function
        /// <summary>
        /// Parameterless constructor that only builds the controls. It loads no period, grid or
        /// data, and leaves mObject null.
        /// </summary>
        public FrmHr_Recruitment_Request_New_V2_EditList()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Order matters here: InitializeComponent must run first so the period combo exists before
		/// LoadPeriod fills it. ConfigGrid and LoadLayout then run before LoadData, and because
		/// mObject is still null, that LoadData call only creates the data object.
		/// </summary>
		public FrmHr_Recruitment_Request_New_V2_EditList(GARRERIAMain ftsmain, bool IsManage):base(ftsmain)
		{
            mDay_Start = DateTime.Today;
            mDay_End = DateTime.Today;
            mLinkData = string.Empty;
            mFocus_LinkData = string.Empty;
            InitializeComponent();
            this.mIsManage = IsManage;
            LoadPeriod(mDay_Start, mDay_End);
            base.ConfigGrid();
            base.LoadLayout();
            LoadData();

            #region AddToolBarButton
            // Hides nearly every standard toolbar item and disables Save, so this form's actions
            // come from the buttons in the top group and from the grid's ALL button.
            ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;

            ToolBar.FilterVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveEnable = false;

            // The manage flag keeps Save and New hidden and Save disabled. It matches the settings
            // made just above.
            if (IsManage)
            {
                ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.SaveEnable = false;
            }
            
            #endregion
        }
        /// <summary>
        /// Same setup as the two-argument constructor without the manage flag, so mIsManage stays
        /// false and NewRecord passes false to the detail form.
        /// </summary>
        public FrmHr_Recruitment_Request_New_V2_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            mDay_Start = DateTime.Today;
            mDay_End = DateTime.Today;
            mLinkData = string.Empty;
            mFocus_LinkData = string.Empty;
            InitializeComponent();
            LoadPeriod(mDay_Start, mDay_End);
            base.ConfigGrid();
            base.LoadLayout();
            LoadData();

            #region AddToolBarButton
            ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;

            ToolBar.FilterVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveEnable = false;

            #endregion
        }

        /// <summary>
        /// Runs in two modes. When mObject is null it only creates the data object and loads no
        /// rows. On later calls it writes mDay_Start and mDay_End into both date controls and the
        /// data object, then calls LoadDataByStep.
        /// </summary>
        public override void LoadData()
        {
            if (mObject == null)
            {
                base.DataObject = new Hr_Recruitment_Request(base.GARRERIAMain, false);
                mObject = (Hr_Recruitment_Request)this.DataObject;
            }
            else
            {
                // The date controls are set before the load so that they show the range that
                // LoadDataByStep actually uses.
                this.garreRiaDateCom_DayStart.DateTime.EditValue = mDay_Start;
                this.garreRiaDateCom_DayEnd.DateTime.EditValue = mDay_End;
                mObject.Day_Start = mDay_Start;
                mObject.Day_End = mDay_End;
                mObject.LoadDataByStep();
            }
        }

        /// <summary>
        /// Builds the grid on the data object's own DataSet and table, adds the ALL button column,
        /// then sets a column type for each field. Everything has to be configured before
        /// grid.BindData, which is the last call.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            grid.SetButton(base.DataObject.GetFieldInfo("ALL"), "All");

            grid.SetTextColumn(base.DataObject.GetFieldInfo("TransNo"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("BranchID"), false, false);
            grid.SetDateColumn(base.DataObject.GetFieldInfo("TransDate"), "", "");
            grid.SetTextColumn(base.DataObject.GetFieldInfo("ProjectID"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("OrganizationID"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("OrganizationRequestID"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("DivisionID"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("ExplainForDivision"), false, false);
            // The lookup tables Ana_RecruitmentType, Hr_Job and Hr_Costing_Proposal2 are read from
            // the same DataSet by name, so the data object must have loaded them under those names
            // before the grid is bound.
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("RecruitmentType"), base.DataObject.DataSet.Tables["Ana_RecruitmentType"], "RecruitmentTypeValue", "RecruitmentType", ComboComType.NameOnly);
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("JobTitleID"), base.DataObject.DataSet.Tables["Hr_Job"], "JobID", "JobTitleID", ComboComType.NameOnly);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("Objective"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("Cost"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("Amount"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("Target"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("Implementation"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("Experist"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("TotalSalary"), false, false);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("AgeYoungest"));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("AgeOldest"));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("MinYearOfExperience"));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("MaxYearOfExperience"));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("Vancancy"));
            grid.SetCheckColumn(base.DataObject.GetFieldInfo("StatusClosePosition"));
            grid.SetCheckColumn(base.DataObject.GetFieldInfo("IsCompleteProfile"));
            grid.SetCheckColumn(base.DataObject.GetFieldInfo("RecruitConfirm"));
            grid.SetCheckColumn(base.DataObject.GetFieldInfo("BusinessConfirm"));
            grid.SetCheckColumn(base.DataObject.GetFieldInfo("Cancel"));
            grid.SetDateColumn(base.DataObject.GetFieldInfo("DateBusinessConfirm"), "", "");
            grid.SetDateColumn(base.DataObject.GetFieldInfo("DateRecruitConfirm"), "", "");
            grid.SetDateColumn(base.DataObject.GetFieldInfo("DateCancel"), "", "");
            grid.SetDateColumn(base.DataObject.GetFieldInfo("DateApproval"), "", "");
            grid.SetDateColumn(base.DataObject.GetFieldInfo("DateEffective"), "", "");

            grid.SetTextColumn(base.DataObject.GetFieldInfo("Explain"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("Explanation"), false, false);
            grid.SetDateColumn(base.DataObject.GetFieldInfo("DateRequest"), "", "");
            grid.SetDateColumn(base.DataObject.GetFieldInfo("DateExpectedEffective"), "", "");
            grid.SetTextColumn(base.DataObject.GetFieldInfo("CreatedUserID"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("LastUpdatedUserID"), false, false);
            grid.SetCheckColumn(base.DataObject.GetFieldInfo("IsFromProposal"));
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("ProposalNo"), base.DataObject.DataSet.Tables["Hr_Costing_Proposal2"], "ProposalNo", "ProposalNo", ComboComType.NameOnly);
            grid.BindData();
        }

        /// <summary>
        /// After the base layout is restored, only the ALL column stays editable so its button can
        /// be clicked. Every other column is set read-only, which overrides any edit setting the
        /// saved layout had.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in grid.ViewGrid.Columns)
            {
                if (column.FieldName.Equals("ALL"))
                {
                    column.OptionsColumn.AllowEdit = true;
                }
                else
                {
                    column.OptionsColumn.AllowEdit = false;
                }
            }
        }
        #endregion
        #region Private Function

        /// <summary>
        /// Fills the combo with the list from ReportPeriod.LoadReportPeriod and selects index 5,
        /// the sixth entry. The list must hold at least six items, or setting SelectedIndex throws.
        /// The day_Start and day_End arguments are not read.
        /// </summary>
        private void LoadPeriod(DateTime day_Start, DateTime day_End)
        {
            ArrayList arrPeriod = ReportPeriod.LoadReportPeriod(base.GARRERIAMain);
            garreRiaSingleComboCom_Period.Set(arrPeriod);
            garreRiaSingleComboCom_Period.ComboBox.SelectedIndex = 5;
        }

        /// <summary>
        /// Copies the selected ReportPeriod's DayStart and DayEnd into the shared fields and the
        /// two date controls. It does not reload the grid; that happens only through the New
        /// Request button's handler.
        /// </summary>
        private void garreriaSingleComboCom_Period_ComboChange(object sender, GARRERIA.Base.Controls.ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod period = (ReportPeriod)this.garreRiaSingleComboCom_Period.ComboBox.SelectedItem;
                mDay_Start = period.DayStart;
                mDay_End = period.DayEnd;
                this.garreRiaDateCom_DayStart.DateTime.EditValue = mDay_Start;
                this.garreRiaDateCom_DayEnd.DateTime.EditValue = mDay_End;
            }
            catch (GARRERIAException ftsexc)
            {
                // Only GARRERIAException is caught here. Any other exception, such as an invalid
                // cast of SelectedItem, passes up to the caller.
                this.GARRERIAMain.ExceptionManager.ProcessException(ftsexc);
            }
        }

        /// <summary>
        /// Reads the range from the date controls, not from the fields, so a date the user typed by
        /// hand is used. Convert.ToDateTime returns DateTime.MinValue for a null EditValue. Any
        /// failure goes to the background exception handler and no message box is shown.
        /// </summary>
        private void LoadDataByPeriod()
        {
            try
            {
                mObject.Day_Start = Convert.ToDateTime(this.garreRiaDateCom_DayStart.DateTime.EditValue);
                mObject.Day_End = Convert.ToDateTime(this.garreRiaDateCom_DayEnd.DateTime.EditValue);
                mObject.LoadDataByStep();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Wired to the Click of the button captioned New Request. It syncs mDay_Start and mDay_End
        /// with the date controls and then reloads the rows for that range.
        /// </summary>
        private void garreRiaDateCom_DayStart_DateTimeChanged(object sender, EventArgs e)
        {
            mDay_Start = Convert.ToDateTime(this.garreRiaDateCom_DayStart.DateTime.EditValue);
            mDay_End = Convert.ToDateTime(this.garreRiaDateCom_DayEnd.DateTime.EditValue);
            LoadDataByPeriod();
        }
        #endregion
        #region ----- Grid click -----
        /// <summary>
        /// Acts only when a data row has focus (a handle of 0 or more) and the clicked column's
        /// name, upper-cased, is ALL. It then opens that row's detail form modally.
        /// </summary>
        public override void GridButtonClick(GARRERIADataGrid buttongrid, EditorButton button, int nrow, GridColumn ncol)
        {
            if (this.grid.ViewGrid.FocusedRowHandle >= 0)
            {
                if (ncol.Name.ToUpper().Equals("ALL"))
                {
                    object transNo = string.Empty;
                    transNo = this.grid.ViewGrid.GetFocusedRowCellValue("TransNo");
                    // The flag passed to the detail form is true unless the row's JobTitleID text
                    // equals one of the two listed strings. For example, a JobTitleID of Old Salem
                    // gives check = true and checked1 = false.
                    bool check = new List<string>() { "City Huntsville", "Old Salem" }.Contains(this.grid.ViewGrid.GetFocusedRowCellValue("JobTitleID").ToString());
                    bool checked1 = check == true ? false : true;
                    // TransNo must hold a Guid, because the cast below unboxes it straight to
                    // Guid. An empty value skips opening the form.
                    if (!string.IsNullOrEmpty(transNo.ToString()))
                    {
                        FrmHr_Recruitment_Request_New_V2_EditDetail editDetailform = new FrmHr_Recruitment_Request_New_V2_EditDetail(this.GARRERIAMain, false, (Guid)transNo, false, checked1);
                        editDetailform.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the detail form with a null id, so it starts a new request, and passes the manage
        /// flag. The call blocks until the dialog closes, and the list is not reloaded afterwards.
        /// </summary>
        public override void NewRecord()
        {
            FrmHr_Recruitment_Request_New_V2_EditDetail editDetailform = new FrmHr_Recruitment_Request_New_V2_EditDetail(this.GARRERIAMain, false, null, false, mIsManage);
            editDetailform.ShowDialog();
        }

        #endregion
        #region ----- Dispose -----

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region ----- Tab Overview -----
        /// <summary>
        /// Handler of the button captioned Check. It requires a focused data row, joins the TransNo
        /// values of all selected rows into one string and passes it to mObject.Check.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {

            try
            {
                string id = "";
                if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    // GetSelectedRows returns row handles. Negative handles belong to group rows
                    // and are skipped, so only data rows add ids. For example, selected rows with
                    // TransNo A and B produce "A,B".
                    int[] row = this.grid.ViewGrid.GetSelectedRows();
                    for (int i = 0; i < this.grid.ViewGrid.SelectedRowsCount; i++)
                    {
                        if (row[i] >= 0)
                        {
                            if (string.IsNullOrEmpty(id))
                                id = this.grid.ViewGrid.GetDataRow(row[i])["TransNo"].ToString();
                            else
                                id += "," + this.grid.ViewGrid.GetDataRow(row[i])["TransNo"].ToString();
                        }
                    }
                    // The whole list goes to the business object in a single call. The grid is not
                    // reloaded afterwards, so the changed rows show only after the next load.
                    mObject.Check(id);
                    GARRERIAMessageBox.ShowInfoMessage("Check request completed !");
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage("No selected Project !");
                }
            }
            catch (Exception ex)
            {

                // The exception is passed to the exception manager and also shown to the user,
                // with the localized message followed by the full exception text.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("GARRERIA.HR.00397") + "\r\n" + ex.ToString());
            }
        }
        /// <summary>
        /// Same selection and id-joining steps as the Check button, but the joined list is passed
        /// to mObject.Approval.
        /// </summary>
        private void btnApprove_Click(object sender, EventArgs e)
        {
            try
            {
                string id = "";
                if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    int[] row = this.grid.ViewGrid.GetSelectedRows();
                    for (int i = 0; i < this.grid.ViewGrid.SelectedRowsCount; i++)
                    {
                        if (row[i] >= 0)
                        {
                            if (string.IsNullOrEmpty(id))
                                id = this.grid.ViewGrid.GetDataRow(row[i])["TransNo"].ToString();
                            else
                                id += "," + this.grid.ViewGrid.GetDataRow(row[i])["TransNo"].ToString();
                        }
                    }
                    mObject.Approval(id);
                    GARRERIAMessageBox.ShowInfoMessage("Check request completed !");
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage("No selected Project !");
                }
            }
            catch (Exception ex)
            {

                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("GARRERIA.HR.00397") + "\r\n" + ex.ToString());
            }
        }
        /// <summary>
        /// Same selection and id-joining steps as the Check button, but the joined list is passed
        /// to mObject.Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                string id = "";
                if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    int[] row = this.grid.ViewGrid.GetSelectedRows();
                    for (int i = 0; i < this.grid.ViewGrid.SelectedRowsCount; i++)
                    {
                        if (row[i] >= 0)
                        {
                            if (string.IsNullOrEmpty(id))
                                id = this.grid.ViewGrid.GetDataRow(row[i])["TransNo"].ToString();
                            else
                                id += "," + this.grid.ViewGrid.GetDataRow(row[i])["TransNo"].ToString();
                        }
                    }
                    mObject.Cancel(id);
                    GARRERIAMessageBox.ShowInfoMessage("Check request completed !");
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage("No selected Project !");
                }
            }
            catch (Exception ex)
            {

                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("GARRERIA.HR.00397") + "\r\n" + ex.ToString());
            }
        }
        /// <summary>
        /// Merges approver data into the Hr_Recruitment_New header and detail tables. For each
        /// source row it finds the target row by TransNo, updating it if present and adding a new
        /// row if not. It then saves both tables. It works on new objects of its own and does not
        /// touch mObject or the grid.
        /// </summary>
        private void btnRefreshData_Click(object sender, EventArgs e)
        {
            try
            {
                Hr_Recruitment_Request_New request_Overview = new Hr_Recruitment_Request_New(GARRERIAMain, true);
                // If no approver rows come back, nothing is loaded or saved and only the info
                // message is shown.
                request_Overview.LoadDataApprover();
                if (request_Overview.DataTable.Rows.Count > 0)
                {
                    DataRow editRow = null;
                    DataRow overviewRow = null;
                    Hr_Recruitment_New hr_Recruitment_New = new Hr_Recruitment_New(GARRERIAMain, new DataSet(), "");
                    // The flag is set before LoadData, which fills the target table that the
                    // lookups below search.
                    hr_Recruitment_New.isLoadPeriod = true;
                    hr_Recruitment_New.LoadData();
                    foreach (DataRow row in request_Overview.DataTable.Rows)
                    {
                        // Rows.Find needs a primary key on the target table, and the lookup uses
                        // the TransNo text as the key value.
                        editRow = hr_Recruitment_New.DataTable.Rows.Find(new object[] { row["TransNo"].ToString() });
                        if (editRow == null)
                        {
                            overviewRow = hr_Recruitment_New.AddNew();
                            foreach (DataColumn column in hr_Recruitment_New.DataTable.Columns)
                            {
                                // Every target column except these six is copied from the source
                                // row. Each copied column must also exist in the source table,
                                // because the row indexer throws for an unknown column name.
                                if (!(column.ColumnName.Equals("Explain") || column.ColumnName.Equals("Explanation") || column.ColumnName.Equals("DateRequest")
                                    || column.ColumnName.Equals("DateExpectedEffective") || column.ColumnName.Equals("CreatedUserID") || column.ColumnName.Equals("LastUpdatedUserID")))
                                {
                                    overviewRow[column.ColumnName] = row[column.ColumnName];
                                }
                            }
                            continue;
                        }
                        else
                        {
                            foreach (DataColumn column in hr_Recruitment_New.DataTable.Columns)
                            {
                                if (!(column.ColumnName.Equals("Explain") || column.ColumnName.Equals("Explanation") || column.ColumnName.Equals("DateRequest")
                                    || column.ColumnName.Equals("DateExpectedEffective") || column.ColumnName.Equals("CreatedUserID") || column.ColumnName.Equals("LastUpdatedUserID")))
                                {
                                    editRow[column.ColumnName] = row[column.ColumnName];
                                }
                            }
                        }
                    }
                    // The detail table is loaded from the merged header table, so it is loaded and
                    // merged only when the header table has rows.
                    Hr_Recruitment_New_Detail hr_Recruitment_New_Detail = new Hr_Recruitment_New_Detail(GARRERIAMain, true);
                    if (hr_Recruitment_New.DataTable.Rows.Count > 0)
                    {
                        hr_Recruitment_New_Detail.LoadDataByDt(hr_Recruitment_New.DataTable);
                        if (request_Overview.DataSet.Tables["Hr_Request_Detail"].Rows.Count > 0)
                        {
                            foreach (DataRow row in request_Overview.DataSet.Tables["Hr_Request_Detail"].Rows)
                            {
                                // Detail rows are matched on TransNo in the same way as the header
                                // rows, using the detail table's primary key.
                                editRow = hr_Recruitment_New_Detail.DataTable.Rows.Find(new object[] { row["TransNo"].ToString() });
                                if (editRow == null)
                                {
                                    overviewRow = hr_Recruitment_New_Detail.AddNew();
                                    foreach (DataColumn column in hr_Recruitment_New_Detail.DataTable.Columns)
                                    {
                                        if (!(column.ColumnName.Equals("Explain") || column.ColumnName.Equals("Explanation") || column.ColumnName.Equals("DateRequest")
                                            || column.ColumnName.Equals("DateExpectedEffective") || column.ColumnName.Equals("CreatedUserID") || column.ColumnName.Equals("LastUpdatedUserID")))
                                        {
                                            // Unlike the header copy, columns missing from the
                                            // source detail table are skipped instead of throwing.
                                            if (request_Overview.DataSet.Tables["Hr_Request_Detail"].Columns.Contains(column.ColumnName))
                                            {
                                                overviewRow[column.ColumnName] = row[column.ColumnName];
                                            }

                                        }
                                    }
                                    // Two target columns are filled from source columns with other
                                    // names: TransDate from DateCreated and ModifyBranchID from
                                    // BranchID.
                                    overviewRow["TransDate"] = row["DateCreated"];
                                    overviewRow["ModifyBranchID"] = row["BranchID"];
                                }
                                else
                                {
                                    foreach (DataColumn column in hr_Recruitment_New_Detail.DataTable.Columns)
                                    {
                                        if (!(column.ColumnName.Equals("Explain") || column.ColumnName.Equals("Explanation") || column.ColumnName.Equals("DateRequest")
                                            || column.ColumnName.Equals("DateExpectedEffective") || column.ColumnName.Equals("CreatedUserID") || column.ColumnName.Equals("LastUpdatedUserID")))
                                        {
                                            if (request_Overview.DataSet.Tables["Hr_Request_Detail"].Columns.Contains(column.ColumnName))
                                            {
                                                editRow[column.ColumnName] = row[column.ColumnName];
                                            }
                                        }
                                    }
                                    editRow["TransDate"] = row["DateCreated"];
                                    editRow["ModifyBranchID"] = row["BranchID"];
                                }
                            }
                        }
                    }

                    // The header is saved before the detail. The detail save also runs when the
                    // header table was empty and nothing was merged into it.
                    hr_Recruitment_New.UpdateData();
                    hr_Recruitment_New_Detail.UpdateData();
                    GARRERIAMessageBox.ShowInfoMessage("Refresh completed !");
                }
                else GARRERIAMessageBox.ShowInfoMessage("Have Nothing To Refresh !");
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("GARRERIA.HR.00401") + "\r\n" + ex.ToString());
            }
        }
        #endregion
    }
}
