/*
 * Runs a month time-work edit form. It builds an organisation tree over the shift-plan-employee
 * table, filters the grid to the node the user focuses, styles column headers by field name, and
 * pushes cell edits into the Hr_Time_Work_V4 business object. LoadData creates that object on its
 * first call and loads rows only on later calls, after copying the form's dates, employee and
 * organisation query into it. A shift typed into the day column is checked against the salary lock
 * and a month flag, then written to two plan stores, and then the day's work time is recalculated
 * for that employee.
 */
#region

using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.XtraGrid;
using GARRERIA.HRMUI.Systems;
using static GARRERIA.HRMBusiness.TimeKeeping.Hr_Time_Work_V4;

#endregion

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_EditList : FrmDataEditList
    {
        #region Load Hr_Day_Time_Work_V4

        /// <summary>
        /// Creates the tree from the shift-plan-employee table, keyed by organisation ID with
        /// organisation name as its text. It then adds organisation ID, organisation name and
        /// employee ID columns, and binds only after those columns exist.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables[Hr_Shift_Plan_Employee.TABLE_NAME],
                Hr_Shift_Plan_Employee_.PR_ORG_ID, Hr_Shift_Plan_Employee_.PR_ORG_NAME);
            treeList.SetTextColumn(
                DataObject.GetFieldInfo(Hr_Shift_Plan_Employee_.PR_ORG_ID), true);
            treeList.SetTextColumn(
                DataObject.GetFieldInfo(Hr_Shift_Plan_Employee_.PR_ORG_NAME), true);
            treeList.SetTextColumn(
                DataObject.GetFieldInfo(Hr_Employee_.EMPLOYEE_ID), true);
            treeList.BindData();
        }

        public override void FocusedNodeChanged(TreeListNode node)
        {
            base.FocusedNodeChanged(node);

            // Stores the RelTreeListIdField value of the focused node's record before
            // ApplyGridFilter runs, so the filter is applied after the new node's ID is set.
            focusedRecordId = ((DataRowView)treeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
            // Widens the row indicator to fit the current grid row count.
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            ApplyGridFilter();
        }

        /// <summary>
        /// Maps a dictionary table name to its detail edit form type through the HRM lookup.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Maps a dictionary table name to its list form type through the shared UI lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        #endregion

        #region Grid

        private void HandleGridCellMerge(object sender, CellMergeEventArgs e)
        {
        }

        /// <summary>
        /// Header styling, where the first matching rule wins. Code columns, matched by prefix, are
        /// blue bold. For one customer setting, the two coefficient prefixes are blue italic.
        /// Otherwise TIME_LATE_EARLY is red bold, unpaid leave is orange bold and absence is red
        /// bold. Prefixes use StartsWith; exact names are compared ignoring case. Errors are
        /// logged, not shown.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column == null)
                    return;

                // Every header with a column wraps its text, including headers that match none of
                // the colour rules below.
                e.Appearance.TextOptions.WordWrap = WordWrap.Wrap;

                if (e.Column.FieldName.StartsWith(Hr_Time_Work_V4.CODE_COLUMN_NAME))
                {
                    e.Appearance.ForeColor = Color.Blue;
                    // Building the font from the current one keeps its family and size and changes
                    // only the style.
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                }
                else
                {
                    // The customer setting and the enum member are compared as integers.
                    if ((int)GARRERIAMain.Customer == (int)Repair.Fenratra)
                    {
                        if (e.Column.FieldName.StartsWith(Hr_Time_Work_V4.COLUMN_NAME_HE_SO_CA_OT_V2) || e.Column.FieldName.StartsWith(Hr_Time_Work_V4.COLUMN_NAME_HE_SO_CA_V2))
                        {
                            e.Appearance.ForeColor = Color.Blue;
                            e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Italic);
                            return;
                        }
                    }


                    if (e.Column.FieldName.EqualsIgnorecase("TIME_LATE_EARLY"))
                    {
                        e.Appearance.ForeColor = Color.Red;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName.EqualsIgnorecase(Hr_Time_Work_V4.LEAVE_DAY_UNPAID_COLUMN))
                    {
                        e.Appearance.ForeColor = Color.Orange;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName.EqualsIgnorecase(Hr_Time_Work_V4.ABSENT_COLUMN))
                    {
                        e.Appearance.ForeColor = Color.Red;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("GridColumnHeaderCustomDraw", ex);
            }
        }

        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // A negative focused handle means there is no data row behind the edit, so nothing
                // is written.
                var rowHandle = gridview.FocusedRowHandle;
                if (rowHandle < 0) return;

                var column = gridview.FocusedColumn;
                // Columns whose name starts with the shift-plan table name are left alone, except
                // the day column.
                if (!column.FieldName.ToUpper().EqualsIgnorecase(CustomDataRelation.DayName))
                {
                    if (column.FieldName.ToUpper().StartsWith(Hr_Shift_Plan_.TABLE_NAME))
                    {
                        return;
                    }
                }

                //Cap nhat lai value vao ca Row
                grid.SetValue(rowHandle, column.FieldName, e.Value);
                // Commits the pending edit to the bound data source before
                // timeWorkBusiness.EndEdit, so the business object sees the new value.
                grid.ViewGrid.GridControl.BindingContext[grid.ViewGrid.GridControl.DataSource, grid.ViewGrid.GridControl.DataMember].EndCurrentEdit();
                //Save Detail
                timeWorkBusiness.EndEdit();

                if (column.FieldName.ToUpper().EqualsIgnorecase(CustomDataRelation.DayName))
                {
                    // SHIFT_ID is read after the day cell was written, but that write went to the
                    // day column, so SHIFT_ID still holds the earlier shift. A null SHIFT_ID, or a
                    // typed value equal to it ignoring case, ends the method here.
                    var oldVal = grid.GetValue(rowHandle, Hr_Shift_Plan_Employee_.SHIFT_ID);
                    var empId = grid.GetValue(rowHandle, Hr_Shift_Plan_Employee_.EMPLOYEE_ID).ToString();
                    if (oldVal == null) return;
                    if (oldVal.ToString().EqualsIgnorecase(Convert.ToString(e.Value))) return;
                    var garreriaMessage = string.Empty;
                    // The row's server date column gives the day being changed, and the info
                    // column is read as a flag saying the month's plan already exists.
                    var fDate = Convert.ToDateTime(grid.GetValue(rowHandle, CustomDataRelation.DateServerColumnName));
                    var isExistShiftPlanEmplMonth = grid.GetValue(rowHandle, CustomDataRelation.InfoColumnName);
                    var shiftPlanEmplExistMonth = Convert.ToBoolean(isExistShiftPlanEmplMonth);
                    // The change is refused with a message when the salary lock covers this
                    // time-work type and date, or when the month flag is true.
                    if (Pr_Employee_Salary_Lock.CheckLockTimeWork(GARRERIAMain, timeWorkTypeId, fDate) ||
                        shiftPlanEmplExistMonth)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("M005-0020","Dữ liệu không được phép sửa, quá thời gian cho phép"));
                        return;
                    }
                    // Both updates always run and append to the same message by ref. If either
                    // succeeds, the message is cleared and the day is recalculated. For example,
                    // with r1 false and r2 true, RecalculateWorkTime still runs. Only when both
                    // fail is the localized prefix shown with the collected text.
                    var r1 = UpdateHrShiftPlanEmployee(GARRERIAMain, empId, Convert.ToString(e.Value), fDate, ref garreriaMessage);
                    var r2 = UpdateHr_Sg_Employee_Plan(GARRERIAMain, empId, Convert.ToString(e.Value), fDate, ref garreriaMessage);
                    if ((r1 || r2))
                    {
                        garreriaMessage = string.Empty;
                        if (!RecalculateWorkTime(fDate, empId, false, ref garreriaMessage, null, true))
                            GARRERIAMessageBox.ShowErrorMessage(garreriaMessage);
                    }
                    else
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("M010-0001") + garreriaMessage);
                }else
                if (column.FieldName.ToUpper().StartsWith(Hr_Shift_Plan_.TABLE_NAME))
                {
                    DataRow r = grid.ViewGrid.GetDataRow(rowHandle);
                    bool resutl = SaveRow(r);
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is handled here, and any other exception type propagates
                // to the grid.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region Load, Save data

        /// <summary>
        /// A wait dialog covers the whole load, and the finally block hides it on success and on
        /// error. When timeWorkBusiness is null, this call only creates the object, sets it as
        /// DataObject and loads its config with an empty form name; rows are loaded on a later
        /// call.
        /// </summary>
        public override void LoadData()
        {
            try
            {               
                GARRERIAMain.WaitDialogShow(GARRERIAMain.ResourceManager.GetLocalizedText("M006-0003", "Đang nạp dữ liệu"), "",'1', '2');
                if (timeWorkBusiness == null)
                {
                    DataObject = new Hr_Time_Work_V4(GARRERIAMain, true);
                    timeWorkBusiness = (Hr_Time_Work_V4) DataObject;
                    timeWorkBusiness.LoadDataConfig(string.Empty);
                }
                else
                {
                    // ParaSQL is built only while FormName is empty, and FormName is then set to
                    // the form's Name. Later loads reuse the same parameters even if the dates
                    // change, unless LoadConfigExpression rebuilds them.
                    if (timeWorkBusiness.FormName == string.Empty)
                    {
                        timeWorkBusiness.FormName = Name;
                        timeWorkBusiness.ParaSQL = new Hashtable();
                        // Each parameter is the date or employee text passed through
                        // Functions.PopulateString, with single quote characters for the date
                        // values. Day_Start and Day_End_Month take endDate and Day_End takes
                        // startDate, matching the properties set below.
                        timeWorkBusiness.ParaSQL.Add("DayStart", Functions.PopulateString(PeriodStart.ToString(), '\'','\'', false));
                        timeWorkBusiness.ParaSQL.Add("DayEnd", Functions.PopulateString(PeriodEnd.ToString(), '\'','\'', false));
                        timeWorkBusiness.ParaSQL.Add("Day_Start", Functions.PopulateString(endDate.ToString(), '\'', '\'', false));
                        timeWorkBusiness.ParaSQL.Add("Day_End", Functions.PopulateString(startDate.ToString(), '\'', '\'', false));
                        timeWorkBusiness.ParaSQL.Add("Day_End_Month", Functions.PopulateString(endDate.ToString(), '\'', '\'', false));
                        timeWorkBusiness.ParaSQL.Add("EmployeeId", Functions.PopulateString(employeeId));
                    }


                    timeWorkBusiness.Day_Start = endDate;
                    timeWorkBusiness.Day_End = startDate;
                    timeWorkBusiness.EmployeeId = employeeId;
                    timeWorkBusiness.ListPrOrg = lastQuery;
                    timeWorkBusiness.TimeWorkTypeId = timeWorkTypeId;

                    // Rows are loaded before the form's config, so LoadDataConfig(Name) runs
                    // against the data just fetched.
                    timeWorkBusiness.LoadData();
                    timeWorkBusiness.LoadDataConfig(Name);
                    IsLoading = true;

                    // Equal dates put the form in view-only mode with the monthly label and one
                    // date. For example, both dates 31/01 give a read-only month view. Different
                    // dates allow editing, and the label runs from endDate to startDate.
                    if (endDate.CompareTo(startDate) == 0)
                    {
                        IsViewOnly = true;
                        dateRangeLabel.Text = GARRERIAMain.ResourceManager.GetLocalizedText("M010-0002","Bảng công tháng") + endDate.ToString("dd/MM/yyyy");
                    }
                    else
                    {
                        IsViewOnly = false;
                        dateRangeLabel.Text = GARRERIAMain.ResourceManager.GetLocalizedText("M010-0003","VÀO/RA từ ngày") + endDate.ToString("dd/MM/yyyy") +
                                        " đến ngày " + startDate.ToString("dd/MM/yyyy");
                    }

                }
            }catch (Exception ex)
            {
                // IsLoading is set on failure as well, the same as on the success path.
                IsLoading = true;
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }finally
            {
                GARRERIAMain.WaitDialogHide();
            }
        }

        /// <summary>
        /// Rebuilds ParaSQL for a given form name with the same keys as LoadData. A fresh Hashtable
        /// each time keeps Add from failing on keys already present. An empty name changes nothing,
        /// and no data is reloaded here.
        /// </summary>
        public void LoadConfigExpression(string formName)
        {
            if (formName != string.Empty)
            {
                timeWorkBusiness.FormName = formName;
                timeWorkBusiness.ParaSQL = new Hashtable();
                timeWorkBusiness.ParaSQL.Add("DayStart", Functions.PopulateString(PeriodStart.ToString(), '\'', '\'', false));
                timeWorkBusiness.ParaSQL.Add("DayEnd", Functions.PopulateString(PeriodEnd.ToString(), '\'', '\'', false));
                timeWorkBusiness.ParaSQL.Add("Day_Start", Functions.PopulateString(endDate.ToString(), '\'', '\'', false));
                timeWorkBusiness.ParaSQL.Add("Day_End", Functions.PopulateString(startDate.ToString(), '\'', '\'', false));
                timeWorkBusiness.ParaSQL.Add("Day_End_Month", Functions.PopulateString(endDate.ToString(), '\'', '\'', false));
                timeWorkBusiness.ParaSQL.Add("EmployeeId", Functions.PopulateString(employeeId));
            }
        }


        #endregion

    }
}
