/*
 * Shows per-employee change rows returned by the HR_DATA_CHANGE_JSON_SEL query for a chosen date
 * range. From this list the user can open the editor that fits a row, or push one employee's
 * changes into the target tables. The constructor builds the controls, grid columns and view, then
 * takes the date range from the server's current pay period before the first load. The period
 * combo, the reload button and the update button all end in LoadData, which copies the two date
 * controls into the shared Json_Data object and reruns its query. Rows are grouped by employee
 * name and colored by JSONSTATUS, and rows with SUCCESS or IMPORT_SUCCESS stay hidden unless the
 * check box is ticked.
 */
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMUI.PR;
using GARRERIA.HRMUI.Systems;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// List form built on FrmDataList. The base class supplies the grid, the toolbar, the palMain,
    /// palBottom and palRight panels, and DataObject. This class adds the query, the columns, the
    /// status filter and the per-row actions.
    /// </summary>
    public class FrmHr_JsonDataChange_List : GARRERIA.Base.Forms.FrmDataList
    {
        /// <summary>
        /// Same object as DataObject, held under its concrete Json_Data type so LoadData,
        /// ShowFormEditor and garreRiaButton3_Click can reach Start_Date, End_Date,
        /// LoadDataStepWin, GetTimeKeepingType and UpdateToTargetTable without casting. It is
        /// assigned only in LoadData's first branch.
        /// </summary>
        private GARRERIA.HRMBusiness.Common.Json_Data odataobj;
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAButton garreRiaButton3;
        private GARRERIA.Base.Controls.GARRERIAButton garreRiaButton2;
        private GARRERIA.Base.Controls.GARRERIAButton garreRiaButton1;
        private GARRERIA.Base.Controls.GARRERIADateCom garreRiaDateCom3;
        private GARRERIA.Base.Controls.GARRERIADateCom garreRiaDateCom4;
        /// <summary>
        /// Holds ReportPeriod items. Picking one overwrites both date controls with that period's
        /// bounds and reloads the grid.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIASingleComboCom garreRiaSingleComboCom1;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel garreRiaShadowPanel1;
        private GARRERIA.Base.Controls.GARRERIALabel garreRiaLabel1;
        private GARRERIA.Base.Controls.GARRERIALabel garreRiaLabel2;
        private GARRERIA.Base.Controls.GARRERIALabel garreRiaLabel3;
        private GARRERIA.Base.Controls.GARRERIALabel garreRiaLabel4;
        private GARRERIA.Base.Controls.GARRERIALabel garreRiaLabel5;
        private GARRERIA.Base.Controls.GARRERIALabel garreRiaLabel6;
        private GARRERIA.Base.Controls.GARRERIALabel garreRiaLabel7;
        /// <summary>
        /// When ticked, every status is shown; when unticked, successful rows are hidden (see
        /// SetFilterStatus).
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIACheckCom garreRiaCheckCom1;

        /// <summary>
        /// The call order matters. The controls must exist before SetReportDate fills them.
        /// BindGrid must create the columns before ConfigGrid looks up FULLNAME, TABLENAME and
        /// JSONSTATUS by name. The dates must be set before LoadData reads them.
        /// </summary>
        public FrmHr_JsonDataChange_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
          : base(ftsmain, "Hr_Data_Change_Json_Sel")
        {
            this.InitializeComponent2();
            this.BindGrid();
            this.ConfigGrid();
            this.LoadLayout();
            this.SetReportDate();
            this.LoadData();
        }
        /// <summary>
        /// Picks the default pay period from the server clock rather than the local one. For a
        /// server date of 10 March: periodEnd = 25 March, previousPeriodEnd = 25 February and
        /// periodStart = 26 February. Day 25 exists in every month, so the constructor cannot throw
        /// here.
        /// </summary>
        private void SetReportDate()
        {
            DateTime dateTimeServer = Functions.GetDateTimeServer(this.GARRERIAMain);
            DateTime periodEnd = new DateTime(dateTimeServer.Year, dateTimeServer.Month, 25);
            DateTime previousPeriodEnd = periodEnd.AddMonths(-1);
            DateTime periodStart = previousPeriodEnd.AddDays(1.0);
            // Fills the combo with every period from LoadReportPeriod and selects the first as a
            // fallback. The loop then moves the selection to the period whose bounds equal the
            // computed ones exactly.
            ArrayList reportPeriods = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriod(this.GARRERIAMain, false);
            this.garreRiaSingleComboCom1.Set((ICollection)reportPeriods);
            this.garreRiaSingleComboCom1.ComboBox.SelectedIndex = 0;
            int index = 0;
            while (index < this.garreRiaSingleComboCom1.ComboBox.Properties.Items.Count)
            {
                GARRERIA.Base.Systems.ReportPeriod comboBoxItem = (GARRERIA.Base.Systems.ReportPeriod)this.garreRiaSingleComboCom1.ComboBox.Properties.Items[index];
                // CompareTo compares full DateTime values, so a period matches only if its
                // DayStart and DayEnd fall at midnight on those exact days, as periodStart and
                // periodEnd do. If nothing matches, index 0 stays selected while the date controls
                // below still get the computed range, so the combo and the dates can differ.
                if (comboBoxItem.DayStart.CompareTo(periodStart) == 0 && comboBoxItem.DayEnd.CompareTo(periodEnd) == 0)
                {
                    // Breaking here keeps the first matching period if several share the same
                    // bounds.
                    this.garreRiaSingleComboCom1.ComboBox.SelectedIndex = index;
                    break;
                }
                index += 1;
            }
            // garreRiaDateCom4 supplies Start_Date and garreRiaDateCom3 supplies End_Date in
            // LoadData, so these two assignments decide the queried range.
            this.garreRiaDateCom4.DateTime.EditValue = (object)periodStart;
            this.garreRiaDateCom3.DateTime.EditValue = (object)periodEnd;
        }
        /// <summary>
        /// While DataObject is still null, the call only creates the Json_Data object, stores it in
        /// both DataObject and odataobj, and returns without querying. Later calls copy the two
        /// date controls into the object, run the HR_DATA_CHANGE_JSON_SEL load and reapply the
        /// status filter to the rows that come back.
        /// </summary>
        public override void LoadData()
        {
            if (this.DataObject == null)
            {
                this.DataObject = (Base.Classes.ObjectBase)new GARRERIA.HRMBusiness.Common.Json_Data(this.GARRERIAMain);
                this.odataobj = (GARRERIA.HRMBusiness.Common.Json_Data)this.DataObject;
                return;
            }
            // Convert.ToDateTime returns DateTime.MinValue for a null EditValue, so a cleared date
            // control passes MinValue into the query rather than throwing.
            this.odataobj.Start_Date = Convert.ToDateTime(this.garreRiaDateCom4.DateTime.EditValue);
            this.odataobj.End_Date = Convert.ToDateTime(this.garreRiaDateCom3.DateTime.EditValue);
            this.odataobj.LoadDataStepWin("HR_DATA_CHANGE_JSON_SEL");
            // The filter is reapplied after every load, so the check box state keeps governing the
            // fresh rows.
            this.SetFilterStatus();
        }
        /// <summary>
        /// CreateGrid must run first to attach the DataObject's table, and BindData must run last.
        /// Each call in between registers one field, with an editor kind, using the info from
        /// GetFieldInfo. ConfigGrid, SetFilterStatus and the event handlers later look columns up
        /// by these field names.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("CANCELFLAG"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("EMPLOYEEID"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("EMPLOYEECODE"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("FULLNAME"));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("ITEMORDER"), 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("DATASTATUSCODE"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("DATASTATUSNAME"));
            // JSONSTATUS is shown through a lookup of statuses from
            // Job_Tran_Status.LoadStatusHR_JSON. The row coloring and the filter read the stored
            // cell value, not the displayed name.
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo("JSONSTATUS"), Job_Tran_Status.LoadStatusHR_JSON(this.GARRERIAMain));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("COMPANYCODE"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("COMPANYNAME"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("COMPANYSHORT"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("BRANCHCODE"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("BRANCHNAME"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("BRANCHSHORT"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("DEPARTMENTCODE"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("DEPARTMENTNAME"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("DEPARTMENTSHORT"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("JOINDATE"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("LEAVEDATE"));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("TERMDATE"));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("EFFECTIVEDATE"));
            // TABLENAME is shown by the DisplayMember of the list from Json_Data.GetListTableName,
            // with names only. ShowFormEditor reads the underlying cell value, not the displayed
            // name.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("TABLENAME"), GARRERIA.HRMBusiness.Common.Json_Data.GetListTableName(this.GARRERIAMain), ("ValueMember"), ("DisplayMember"), Base.Controls.ComboComType.NameOnly);
            this.grid.BindData();
        }
        /// <summary>
        /// Grouping by FULLNAME gathers each employee's change rows under one header, and hiding
        /// the group panel keeps users from dragging that grouping away. Within each group, rows
        /// sort by TABLENAME ascending.
        /// </summary>
        protected override void ConfigGrid()
        {
            base.ConfigGrid();
            // Both view events are attached here and nowhere else, so ConfigGrid must run only
            // once or the handlers would fire twice.
            this.grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(this.ViewGrid_RowCellStyle);
            this.grid.ViewGrid.CustomDrawGroupRow += viewGridCustomDrawGroupRow;
            this.grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            this.grid.ViewGrid.Columns["FULLNAME"].Group();
            this.grid.ViewGrid.Columns["TABLENAME"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            // The view itself is read-only, and rows are picked with check boxes. The loop below
            // sets AllowEdit on CANCELFLAG alone and clears it on every other column.
            this.grid.ViewGrid.OptionsBehavior.Editable = false;
            this.grid.ViewGrid.OptionsSelection.MultiSelect = true;
            this.grid.ViewGrid.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            foreach (GridColumn GridColumn in this.grid.ViewGrid.Columns)
            {
                if (GridColumn.FieldName == "CANCELFLAG")
                    GridColumn.OptionsColumn.AllowEdit = true;
                else
                    GridColumn.OptionsColumn.AllowEdit = false;
            }
        }
        /// <summary>
        /// Rewrites the header of FULLNAME group rows only. It filters DataTable for rows whose
        /// EMPLOYEEID equals the group's display text and, when at least one exists, appends the
        /// first row's DEPARTMENTSHORT. Example: caption "Name", group text 123 and DEPARTMENTSHORT
        /// "HR" give "Name:123  -  HR".
        /// </summary>
        private void viewGridCustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            var info = e.Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo;
            if (info.Column.FieldName == "FULLNAME")
            {
                // Any exception, for instance when the group text does not form a valid Select
                // expression, is swallowed, and the header keeps its default text.
                try
                {
                    // Select runs twice with the same filter; the first call only checks that the
                    // result is not empty before [0] is taken.
                    if (base.DataObject.DataTable.Select("EMPLOYEEID" + "=" + info.GroupValueText).Length != 0)
                    {
                        var firstDataRow = base.DataObject.DataTable.Select("EMPLOYEEID" + "=" + info.GroupValueText)[0];
                        string groupValue = firstDataRow["DEPARTMENTSHORT"].ToString();
                        info.GroupText = info.Column.Caption + ":" + info.GroupValueText;
                        info.GroupText = info.GroupText + "  -  " + groupValue;
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// With the box ticked, the JSONSTATUS filter is removed and all rows show. With it
        /// unticked, rows whose status is IMPORT_SUCCESS or SUCCESS are hidden. Exceptions, for
        /// example when the JSONSTATUS column is absent, are swallowed, and the current filter
        /// stays.
        /// </summary>
        private void SetFilterStatus()
        {
            try
            {
                if (garreRiaCheckCom1.CheckBox.Checked)
                {
                    this.grid.ViewGrid.Columns["JSONSTATUS"].ClearFilter();
                }
                else
                {
                    // Both codes must match exactly, so a status that only contains SUCCESS inside
                    // longer text stays visible here, yet RowCellStyle still colors it green
                    // because it tests by substring.
                    this.grid.ViewGrid.Columns["JSONSTATUS"].FilterInfo = new ColumnFilterInfo("JSONSTATUS <> 'IMPORT_SUCCESS' and JSONSTATUS <> 'SUCCESS'");
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Colors each data row by its JSONSTATUS text, tested by substring in a fixed order. Any
        /// status containing SUCCESS, which covers both SUCCESS and IMPORT_SUCCESS, turns light
        /// green; then TIME_INVALID turns light yellow; then FAIL turns orange-red. Other statuses
        /// keep their color.
        /// </summary>
        private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var View = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            if (!View.IsValidRowHandle(e.RowHandle))
                return;
            // Group rows, which this grid has because of the FULLNAME grouping, carry negative
            // handles and no JSONSTATUS cell, so they are left untouched.
            if (e.RowHandle < 0) return;

            var JsonStatus = View.GetRowCellValue(e.RowHandle, "JSONSTATUS").ToString();
            var CurrentColor = e.Appearance.BackColor;
            // The order settles overlaps: a status containing both SUCCESS and FAIL is colored
            // green, because the first matching branch wins.
            if (JsonStatus.Contains("SUCCESS"))
            {
                e.Appearance.BackColor = Color.LightGreen;
            }
            else if (JsonStatus.Contains("TIME_INVALID"))
            {
                e.Appearance.BackColor = Color.LightYellow;
            }
            else if (JsonStatus.Contains("FAIL"))
            {
                e.Appearance.BackColor = Color.OrangeRed;
            }
            else
                e.Appearance.BackColor = CurrentColor;
        }
        /// <summary>
        /// Hides the New, Edit and EditList toolbar items, so the base toolbar offers no create or
        /// edit actions on this list.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.toolbar.NewVisible = BarItemVisibility.Never;
            this.toolbar.EditVisible = BarItemVisibility.Never;
            this.toolbar.EditListVisible = BarItemVisibility.Never;
        }
        /// <summary>
        /// Opens the editor that matches the focused row's TABLENAME for that row's employee;
        /// flgnew is not used. Nothing opens unless ITEMORDER parses as a Guid, and a TABLENAME
        /// that matches no branch also does nothing. Each editor gets the permissions from
        /// CheckColumnPermission for the logged-in user's employee id and is shown modally with
        /// this form as owner.
        /// </summary>
        public override void ShowFormEditor(bool flgnew)
        {
            try
            {
                // ITEMORDER and EMPLOYEEID come from the focused row, which need not be among the
                // check-box-selected rows. If a cell there holds no value, ToString throws and the
                // catch below handles it.
                string ObjectValue = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetFocusedRowCellValue("ITEMORDER").ToString();
                string EmployeeId = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetFocusedRowCellValue("EMPLOYEEID").ToString();
                Guid guid = Guid.Empty;
                // Permissions are fetched before the Guid check, so this call runs even when no
                // editor opens.
                var mUserPermission = GARRERIA.HRMBusiness.Common.Json_Data.CheckColumnPermission(GARRERIAMain, GARRERIAMain.UserInfo.EmployeeId);
                if (ObjectValue != string.Empty)
                {
                    // Only the HR_EMP_IMAGE branch passes the parsed guid on; the other branches
                    // use it only as a gate.
                    if (Guid.TryParse(ObjectValue, out guid))
                    {
                        string tableName = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetFocusedRowCellValue("TABLENAME").ToString();
                        string item = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetFocusedRowCellValue("FULLNAME").ToString();
                        string departmentName = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetFocusedRowCellValue("DEPARTMENTSHORT").ToString() ?? "";
                        // HR_EMPLOYEE opens the main employee detail form with an empty DataSet
                        // and the literal "NEW", along with the row's EmployeeId and the
                        // permissions.
                        if (tableName.Equals("HR_EMPLOYEE"))
                        {
                            FrmHrMain_EditDetail EditDetail = new FrmHrMain_EditDetail(this.GARRERIAMain, this, new DataSet(), "NEW", false, false, "", "", false, EmployeeId, mUserPermission, 0);
                            EditDetail.MdiParent = this.MdiParent;
                            EditDetail.ShowDialog(this);
                        }
                        else if (tableName.Equals("HR_EMP_STATUS"))
                        {
                            // Most EditList branches follow this pattern: EmployeeId, the row's
                            // DEPARTMENTSHORT, the permissions and a final 0, then MdiParent set
                            // to this form's parent before ShowDialog.
                            FrmHr_Employee_Status_EditList EditDetail = new FrmHr_Employee_Status_EditList(this.GARRERIAMain, EmployeeId, departmentName, mUserPermission, 0);
                            EditDetail.MdiParent = this.MdiParent;
                            EditDetail.ShowDialog(this);
                        }
                        else if (tableName.Equals("HR_EMP_EDUCATION"))
                        {
                            FrmHr_Employee_Education_EditList EditDetail = new FrmHr_Employee_Education_EditList(this.GARRERIAMain,EmployeeId,departmentName, mUserPermission, 0);
                            EditDetail.MdiParent = this.MdiParent;
                            EditDetail.ShowDialog(this);
                        }
                        else if (tableName.Equals("PR_SAL_BASE"))
                        {
                            // Salary base rows need a section user table for the employee's
                            // timekeeping type. When Check_Sec_User returns null, a localized
                            // error is shown and the method returns without opening anything.
                            // GetTimeKeepingType is called again for the form below.
                            var SectionUserTable = GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_Sec_User.Check_Sec_User(
                                GARRERIAMain, odataobj.GetTimeKeepingType(EmployeeId));
                            if (SectionUserTable == null)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("SYS", "NOT_SECTION_USER_NOT_ADD"));
                                return;
                            }
                            FrmPr_Employee_Salary_Base_New_EditList EditDetail = new FrmPr_Employee_Salary_Base_New_EditList(this.GARRERIAMain, SectionUserTable, odataobj.GetTimeKeepingType(EmployeeId), EmployeeId, departmentName, false, mUserPermission, false, 0);
                            EditDetail.MdiParent = this.MdiParent;
                            EditDetail.ShowDialog(this);
                        }
                        else if (tableName.Equals("HR_EMP_CONTRACT"))
                        {
                            FrmHr_Employee_Contract_EditList EditDetail = new FrmHr_Employee_Contract_EditList(this.GARRERIAMain, EmployeeId, departmentName, mUserPermission, 0);
                            EditDetail.MdiParent = this.MdiParent;
                            EditDetail.ShowDialog(this);
                        }

                        else if (tableName.Equals("HR_EMP_POSITION"))
                        {
                            FrmHr_Employee_Position_EditList EditDetail = new FrmHr_Employee_Position_EditList(this.GARRERIAMain, EmployeeId, departmentName, mUserPermission, 0);
                            EditDetail.MdiParent = this.MdiParent;
                            EditDetail.ShowDialog(this);
                        }
                        else if (tableName.Equals("HR_EMP_OTHER"))
                        {
                            // This form is built from departmentName and the permissions only,
                            // with null and empty arguments in its other slots.
                            FrmHr_Employee_Other_Detail EditDetail = new FrmHr_Employee_Other_Detail(this.GARRERIAMain, null, false, departmentName, "", false, mUserPermission, 0);
                            EditDetail.MdiParent = this.MdiParent;
                            EditDetail.ShowDialog(this);
                        }
                        else if (tableName.Equals("HR_EMP_IMAGE"))
                        {
                            // The image viewer is shown modally without MdiParent. It is the only
                            // editor given the row's ITEMORDER guid, as a string, and it receives
                            // EmployeeId twice.
                            FrmHr_Employee_Image_Json_Data_View childForm = new FrmHr_Employee_Image_Json_Data_View(this.GARRERIAMain, guid.ToString(),EmployeeId,departmentName, EmployeeId, 0);
                            childForm.ShowDialog(this);
                        }
                        else if (tableName.Equals("HR_EMP_POSITION_CONCURRENTLY"))
                        {
                            FrmHr_Employee_Position_Concurrently_EditList EditDetail = new FrmHr_Employee_Position_Concurrently_EditList(this.GARRERIAMain, EmployeeId, departmentName, mUserPermission, 0);
                            EditDetail.MdiParent = this.MdiParent;
                            EditDetail.ShowDialog(this);
                        }
                        else if (tableName.Equals("HR_EMP_POLITICS_LEVEL"))
                        {
                            // The politics level type depends on whether FULLNAME contains the
                            // literal tested here: a match gives POLITICS, and anything else gives
                            // STATE.
                            var politicsType = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetFocusedRowCellValue("FULLNAME").ToString().Contains("Đảng") ? Hr_Politics_Level_Type.POLITICS : Hr_Politics_Level_Type.STATE;
                            FrmHr_Employee_Politics_Level_EditList EditDetail = new FrmHr_Employee_Politics_Level_EditList(this.GARRERIAMain,EmployeeId, departmentName, politicsType, mUserPermission, 0);
                            EditDetail.MdiParent = this.MdiParent;
                            EditDetail.ShowDialog(this);
                        }
                        else if (tableName.Equals("HR_EMP_CTDN"))
                        {
                            FrmHr_Certification EditDetail = new FrmHr_Certification(this.GARRERIAMain, EmployeeId, departmentName, mUserPermission, 0);
                            EditDetail.MdiParent = this.MdiParent;
                            EditDetail.ShowDialog(this);
                        }
                        else if (tableName.Equals("HR_EMP_HEALTH"))
                        {
                            FrmHr_Employee_Health_EditList EditDetail = new FrmHr_Employee_Health_EditList(this.GARRERIAMain, EmployeeId, departmentName, mUserPermission, 0);
                            EditDetail.MdiParent = this.MdiParent;
                            EditDetail.ShowDialog(this);
                        }
                        else if (tableName.Equals("HR_EMP_POLITCS"))
                        {
                            // This editor also receives the FULLNAME value as item and this form
                            // as an owner argument.
                            FrmHr_Employee_Politics_Detail EditDetail = new FrmHr_Employee_Politics_Detail(this.GARRERIAMain, this, false, departmentName, item, EmployeeId, mUserPermission, 0);
                            EditDetail.MdiParent = this.MdiParent;
                            EditDetail.ShowDialog(this);
                        }
                        else if (tableName.Equals("DM_DEVELOP_POLITICS"))
                        {
                            // Tests three literals against FULLNAME in order and takes the first
                            // match: the first gives IS_PARTY, the second IS_YOUTH and the third
                            // IS_VETERAN. When none matches, the result is IS_UNION.
                            var politicsType = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetFocusedRowCellValue("FULLNAME").ToString().Contains("Đoàn") ? Hr_Politics_Status.IS_PARTY
                                : (((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetFocusedRowCellValue("FULLNAME").ToString().Contains("Đội") ? Hr_Politics_Status.IS_YOUTH
                                : (((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetFocusedRowCellValue("FULLNAME").ToString().Contains("Cựu") ? Hr_Politics_Status.IS_VETERAN : Hr_Politics_Status.IS_UNION));
                            FrmDm_Develop_Politics_EditList EditDetail = new FrmDm_Develop_Politics_EditList(this.GARRERIAMain,  EmployeeId, departmentName, politicsType, mUserPermission, 0);
                            EditDetail.MdiParent = this.MdiParent;
                            EditDetail.ShowDialog(this);
                        }
                        else if (tableName.Equals("HR_EMP_USER_OTHER"))
                        {
                            FrmHr_Edit_User_Other_IT EditForm = new FrmHr_Edit_User_Other_IT(this.GARRERIAMain, EmployeeId, departmentName, mUserPermission, 0);
                            EditForm.MdiParent = this.MdiParent;
                            EditForm.ShowDialog(this);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure along the way, such as reading a cell when no row is focused, goes
                // to the shared ExceptionManager instead of leaving the handler.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Maps a table name to an edit-list form type through GetTypeHRMDic.GetTypeEditList; this
        /// form adds no mapping of its own.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }
        /// <summary>
        /// Copies the chosen period's DayStart and DayEnd into the start and end date controls,
        /// then reloads. A failed cast or a null selection ends in ExceptionManager.
        /// </summary>
        private void garreRiaSingleComboCom1_ComboChange(object sender, Base.Controls.ComboChangedEventArgs e)
        {
            try
            {
                GARRERIA.Base.Systems.ReportPeriod item = (GARRERIA.Base.Systems.ReportPeriod)this.garreRiaSingleComboCom1.ComboBox.SelectedItem;
                this.garreRiaDateCom4.DateTime.EditValue = item.DayStart;
                this.garreRiaDateCom3.DateTime.EditValue = item.DayEnd;
                this.LoadData();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Reloads using whatever dates the two controls hold now, which may have been typed by
        /// hand rather than taken from a period.
        /// </summary>
        private void garreRiaButton1_Click(object sender, EventArgs e)
        {
            try
            {
                this.LoadData();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Opens the editor for the focused row; the false argument is ignored by ShowFormEditor.
        /// </summary>
        private void garreRiaButton2_Click(object sender, EventArgs e)
        {
            this.ShowFormEditor(false);
        }
        /// <summary>
        /// Asks for confirmation with a localized message that has the focused row's FULLNAME
        /// formatted in. On Yes, it calls UpdateToTargetTable for that row's EMPLOYEEID and reloads
        /// the list. It acts on the focused row's employee only, even when several rows are
        /// checked.
        /// </summary>
        private void garreRiaButton3_Click(object sender, EventArgs e)
        {
            try
            {
                string fullName = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetFocusedRowCellValue("FULLNAME").ToString();
                if (GARRERIAMessageBox.ShowYesNoMessage(string.Format(this.GARRERIAMain.ResourceManager.GetLocalizedText("SYS", "UPDATE_TO_TARGET_TABLES"), fullName))
                    == DialogResult.Yes)
                {
                    string empployeeId = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).GetFocusedRowCellValue("EMPLOYEEID").ToString();
                    odataobj.UpdateToTargetTable(empployeeId);
                    // Reloading runs the query again with the current date range and reapplies the
                    // status filter.
                    this.LoadData();
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Reapplies the status filter at once, without running the query again.
        /// </summary>
        private void garreRiaCheckCom1_CheckedChanged(object sender, EventArgs e)
        {
            this.SetFilterStatus();
        }
        /// <summary>
        /// Releases the designer components container, then lets the base form free its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer-style setup. It suspends layout on the form and panels, creates the
        /// bottom-panel controls and sets their positions, wires their events, then resumes layout.
        /// The wiring here connects the combo, the three buttons and the check box to their
        /// handlers.
        /// </summary>
        private void InitializeComponent2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_JsonDataChange_List));
            this.garreRiaSingleComboCom1 = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.garreRiaDateCom4 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.garreRiaDateCom3 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.garreRiaButton1 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreRiaButton2 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreRiaButton3 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreRiaShadowPanel1 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.garreRiaLabel1 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.garreRiaLabel2 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.garreRiaLabel3 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.garreRiaLabel4 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.garreRiaLabel5 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.garreRiaLabel6 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.garreRiaLabel7 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.garreRiaCheckCom1 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.garreRiaShadowPanel1)).BeginInit();
            this.garreRiaShadowPanel1.SuspendLayout();
            // SuspendLayout pairs with ResumeLayout at the end, so the many size and position
            // changes are applied in a single layout pass.
            this.SuspendLayout();
            this.toolbar.Margin = new System.Windows.Forms.Padding(4);
            this.toolbar.Size = new System.Drawing.Size(1024, 32);
            this.palMain.Location = new System.Drawing.Point(0, 32);
            this.palMain.Margin = new System.Windows.Forms.Padding(4);
            this.palMain.Size = new System.Drawing.Size(1024, 466);
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(1024, 6);
            // Every control this form adds sits in palBottom, which is docked to the bottom with
            // height 72. The period combo and date controls form the top row, the check box and
            // legend panel sit below them, and the buttons are on the right.
            this.palBottom.Controls.Add(this.garreRiaCheckCom1);
            this.palBottom.Controls.Add(this.garreRiaShadowPanel1);
            this.palBottom.Controls.Add(this.garreRiaButton3);
            this.palBottom.Controls.Add(this.garreRiaButton2);
            this.palBottom.Controls.Add(this.garreRiaButton1);
            this.palBottom.Controls.Add(this.garreRiaDateCom3);
            this.palBottom.Controls.Add(this.garreRiaDateCom4);
            this.palBottom.Controls.Add(this.garreRiaSingleComboCom1);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 504);
            this.palBottom.Margin = new System.Windows.Forms.Padding(4);
            this.palBottom.Size = new System.Drawing.Size(1024, 72);
            this.palRight.Location = new System.Drawing.Point(824, 32);
            this.palRight.Margin = new System.Windows.Forms.Padding(4);
            this.palRight.Size = new System.Drawing.Size(200, 466);
            this.splitRight.Location = new System.Drawing.Point(818, 32);
            this.splitRight.Margin = new System.Windows.Forms.Padding(4);
            this.splitRight.Size = new System.Drawing.Size(6, 466);
            this.garreRiaSingleComboCom1.HelpText = "";
            this.garreRiaSingleComboCom1.LabelLength = 80;
            this.garreRiaSingleComboCom1.LabelText = "";
            this.garreRiaSingleComboCom1.Location = new System.Drawing.Point(6, 8);
            this.garreRiaSingleComboCom1.Margin = new System.Windows.Forms.Padding(4);
            this.garreRiaSingleComboCom1.Name = "garreRiaSingleComboCom1";
            this.garreRiaSingleComboCom1.Size = new System.Drawing.Size(260, 22);
            this.garreRiaSingleComboCom1.TabIndex = 0;
            this.garreRiaSingleComboCom1.Text = "";
            // This wiring links period selection to garreRiaSingleComboCom1_ComboChange, which
            // reloads the grid.
            this.garreRiaSingleComboCom1.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.garreRiaSingleComboCom1_ComboChange);
            this.garreRiaDateCom4.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaDateCom4.HelpText = "";
            this.garreRiaDateCom4.IsChanged = false;
            this.garreRiaDateCom4.LabelLength = 60;
            this.garreRiaDateCom4.LabelText = "";
            this.garreRiaDateCom4.Location = new System.Drawing.Point(272, 8);
            this.garreRiaDateCom4.Margin = new System.Windows.Forms.Padding(4);
            this.garreRiaDateCom4.Name = "garreRiaDateCom4";
            this.garreRiaDateCom4.Size = new System.Drawing.Size(180, 22);
            this.garreRiaDateCom4.TabIndex = 1;
            this.garreRiaDateCom4.Text = "";
            this.garreRiaDateCom3.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaDateCom3.HelpText = "";
            this.garreRiaDateCom3.IsChanged = false;
            this.garreRiaDateCom3.LabelLength = 60;
            this.garreRiaDateCom3.LabelText = "";
            this.garreRiaDateCom3.Location = new System.Drawing.Point(458, 8);
            this.garreRiaDateCom3.Margin = new System.Windows.Forms.Padding(4);
            this.garreRiaDateCom3.Name = "garreRiaDateCom3";
            this.garreRiaDateCom3.Size = new System.Drawing.Size(180, 22);
            this.garreRiaDateCom3.TabIndex = 2;
            this.garreRiaDateCom3.Text = "";
            this.garreRiaButton1.Appearance.Options.UseTextOptions = true;
            this.garreRiaButton1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.garreRiaButton1.HelpText = "";
            // Button images come from the form's resource file under the control name plus
            // ".Image"; the button text is left empty here.
            this.garreRiaButton1.Image = ((System.Drawing.Image)(resources.GetObject("garreRiaButton1.Image")));
            this.garreRiaButton1.Location = new System.Drawing.Point(646, 5);
            this.garreRiaButton1.Margin = new System.Windows.Forms.Padding(4);
            this.garreRiaButton1.Name = "garreRiaButton1";
            this.garreRiaButton1.Size = new System.Drawing.Size(100, 28);
            this.garreRiaButton1.TabIndex = 3;
            this.garreRiaButton1.Text = "";
            this.garreRiaButton1.Click += new System.EventHandler(this.garreRiaButton1_Click);
            this.garreRiaButton2.Appearance.Options.UseTextOptions = true;
            this.garreRiaButton2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.garreRiaButton2.HelpText = "";
            this.garreRiaButton2.Image = ((System.Drawing.Image)(resources.GetObject("garreRiaButton2.Image")));
            this.garreRiaButton2.Location = new System.Drawing.Point(752, 5);
            this.garreRiaButton2.Margin = new System.Windows.Forms.Padding(4);
            this.garreRiaButton2.Name = "garreRiaButton2";
            this.garreRiaButton2.Size = new System.Drawing.Size(100, 28);
            this.garreRiaButton2.TabIndex = 4;
            this.garreRiaButton2.Text = "";
            this.garreRiaButton2.Click += new System.EventHandler(this.garreRiaButton2_Click);
            this.garreRiaButton3.Appearance.Options.UseTextOptions = true;
            this.garreRiaButton3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.garreRiaButton3.HelpText = "";
            this.garreRiaButton3.Image = ((System.Drawing.Image)(resources.GetObject("garreRiaButton3.Image")));
            this.garreRiaButton3.Location = new System.Drawing.Point(858, 5);
            this.garreRiaButton3.Margin = new System.Windows.Forms.Padding(4);
            this.garreRiaButton3.Name = "garreRiaButton3";
            this.garreRiaButton3.Size = new System.Drawing.Size(120, 28);
            this.garreRiaButton3.TabIndex = 5;
            this.garreRiaButton3.Text = "";
            this.garreRiaButton3.Click += new System.EventHandler(this.garreRiaButton3_Click);
            // Legend strip: three 20x14 colored swatches (Red, Gold, LawnGreen), each followed by
            // a text label, with a bold label, garreRiaLabel7, at the left.
            this.garreRiaShadowPanel1.BorderColor = System.Drawing.Color.Empty;
            this.garreRiaShadowPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.garreRiaShadowPanel1.Controls.Add(this.garreRiaLabel1);
            this.garreRiaShadowPanel1.Controls.Add(this.garreRiaLabel2);
            this.garreRiaShadowPanel1.Controls.Add(this.garreRiaLabel3);
            this.garreRiaShadowPanel1.Controls.Add(this.garreRiaLabel4);
            this.garreRiaShadowPanel1.Controls.Add(this.garreRiaLabel5);
            this.garreRiaShadowPanel1.Controls.Add(this.garreRiaLabel6);
            this.garreRiaShadowPanel1.Controls.Add(this.garreRiaLabel7);
            this.garreRiaShadowPanel1.Location = new System.Drawing.Point(272, 38);
            this.garreRiaShadowPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.garreRiaShadowPanel1.Name = "garreRiaShadowPanel1";
            this.garreRiaShadowPanel1.NoBorderColor = false;
            this.garreRiaShadowPanel1.ShowCaption = false;
            this.garreRiaShadowPanel1.Size = new System.Drawing.Size(706, 28);
            this.garreRiaShadowPanel1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.garreRiaShadowPanel1.TabIndex = 6;
            this.garreRiaShadowPanel1.Text = "garreRiaShadowPanel1";
            this.garreRiaLabel1.AutoSize = true;
            this.garreRiaLabel1.HelpText = "";
            this.garreRiaLabel1.Location = new System.Drawing.Point(300, 7);
            this.garreRiaLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.garreRiaLabel1.Name = "garreRiaLabel1";
            this.garreRiaLabel1.Size = new System.Drawing.Size(60, 14);
            this.garreRiaLabel1.TabIndex = 0;
            this.garreRiaLabel1.Text = "";
            this.garreRiaLabel2.AutoSize = false;
            this.garreRiaLabel2.BackColor = System.Drawing.Color.Red;
            this.garreRiaLabel2.HelpText = "";
            this.garreRiaLabel2.Location = new System.Drawing.Point(276, 7);
            this.garreRiaLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.garreRiaLabel2.Name = "garreRiaLabel2";
            this.garreRiaLabel2.Size = new System.Drawing.Size(20, 14);
            this.garreRiaLabel2.TabIndex = 1;
            this.garreRiaLabel2.Text = "";
            this.garreRiaLabel3.AutoSize = true;
            this.garreRiaLabel3.HelpText = "";
            this.garreRiaLabel3.Location = new System.Drawing.Point(200, 7);
            this.garreRiaLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.garreRiaLabel3.Name = "garreRiaLabel3";
            this.garreRiaLabel3.Size = new System.Drawing.Size(60, 14);
            this.garreRiaLabel3.TabIndex = 2;
            this.garreRiaLabel3.Text = "";
            this.garreRiaLabel4.AutoSize = false;
            this.garreRiaLabel4.BackColor = System.Drawing.Color.Gold;
            this.garreRiaLabel4.HelpText = "";
            this.garreRiaLabel4.Location = new System.Drawing.Point(176, 7);
            this.garreRiaLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.garreRiaLabel4.Name = "garreRiaLabel4";
            this.garreRiaLabel4.Size = new System.Drawing.Size(20, 14);
            this.garreRiaLabel4.TabIndex = 3;
            this.garreRiaLabel4.Text = "";
            this.garreRiaLabel5.AutoSize = true;
            this.garreRiaLabel5.HelpText = "";
            this.garreRiaLabel5.Location = new System.Drawing.Point(100, 7);
            this.garreRiaLabel5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.garreRiaLabel5.Name = "garreRiaLabel5";
            this.garreRiaLabel5.Size = new System.Drawing.Size(60, 14);
            this.garreRiaLabel5.TabIndex = 4;
            this.garreRiaLabel5.Text = "";
            this.garreRiaLabel6.AutoSize = false;
            this.garreRiaLabel6.BackColor = System.Drawing.Color.LawnGreen;
            this.garreRiaLabel6.HelpText = "";
            this.garreRiaLabel6.Location = new System.Drawing.Point(76, 7);
            this.garreRiaLabel6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.garreRiaLabel6.Name = "garreRiaLabel6";
            this.garreRiaLabel6.Size = new System.Drawing.Size(20, 14);
            this.garreRiaLabel6.TabIndex = 5;
            this.garreRiaLabel6.Text = "";
            this.garreRiaLabel7.AutoSize = true;
            this.garreRiaLabel7.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.garreRiaLabel7.HelpText = "";
            this.garreRiaLabel7.Location = new System.Drawing.Point(6, 7);
            this.garreRiaLabel7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.garreRiaLabel7.Name = "garreRiaLabel7";
            this.garreRiaLabel7.Size = new System.Drawing.Size(60, 14);
            this.garreRiaLabel7.TabIndex = 6;
            this.garreRiaLabel7.Text = "";
            this.garreRiaCheckCom1.HelpText = "";
            this.garreRiaCheckCom1.LabelLenght = 120;
            this.garreRiaCheckCom1.LabelText = "";
            this.garreRiaCheckCom1.Location = new System.Drawing.Point(6, 40);
            this.garreRiaCheckCom1.Name = "garreRiaCheckCom1";
            this.garreRiaCheckCom1.Size = new System.Drawing.Size(260, 22);
            this.garreRiaCheckCom1.TabIndex = 7;
            this.garreRiaCheckCom1.Text = "";
            // Toggling the check box calls SetFilterStatus through this handler.
            this.garreRiaCheckCom1.CheckedChanged += new System.EventHandler(this.garreRiaCheckCom1_CheckedChanged);
            // Font-based autoscaling from a 7x14 base scales the fixed pixel positions above with
            // the system font.
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 576);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmHr_JsonDataChange_List";
            this.Text = "FrmHr_JsonDataChange_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.garreRiaShadowPanel1)).EndInit();
            this.garreRiaShadowPanel1.ResumeLayout(false);
            // PerformLayout on the legend panel lays out its auto-sized labels now that they have
            // been added.
            this.garreRiaShadowPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
