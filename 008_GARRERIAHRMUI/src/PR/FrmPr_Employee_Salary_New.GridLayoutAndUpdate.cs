/*
 * Drives the employee salary grid form: binding the department tree, filtering by the focused
 * node, committing cell edits, loading data, managing toolbar layout and saving. The business
 * object is created as DataObject and kept cast in salaryBusiness, which later calls reuse. The
 * first LoadData call only builds it and loads its config; later calls push the form's date and
 * type settings into it and reload. When a cell is edited, the value is committed, the row is
 * flagged as updated and numeric columns are sent to UpdateEmployeeColumn. UpdateRecord checks
 * permission, salary lock and the row filter before it saves the config and calls the base update.
 */
using DevExpress.Pdf.Native;
using DevExpress.Utils;
using DevExpress.Utils.DragDrop;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.ShareUI;
using GARRERIA.Tools;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using static GARRERIA.ShareBusiness.Common.CommonBusiness;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_New : FrmDataEditList
    {
        public override void BindTreeList()
        {
            // Builds the tree from the department table, using col_DeptID as key and col_DeptName
            // as display. The settings below decide whether code, name and location text can be
            // searched.
            treeList.CreateTreeList(DataObject.DataSet.Tables[TableName.HR_Department], col_DeptID, col_DeptName);
            treeList.SetTextColumn(DataObject.GetFieldInfo(col_DeptID), ResourceManager.AllowSearchCode == 1);
            treeList.SetTextColumn(DataObject.GetFieldInfo(col_DeptName), ResourceManager.AllowSearchName == 1);
            treeList.SetTextColumn(DataObject.GetFieldInfo(col_LocationName), ResourceManager.AllowSearchInfo == 1);
            treeList.BindData();
        }

        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            try
            {
                // Both filters are cleared before the base handler runs, so it sees no stale
                // values. If the node's record can't be read, the catch leaves them empty.
                employeeFilter = "";
                departmentFilter = "";
                base.FocusedNodeChanged(node);
                employeeFilter = ((DataRowView)TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
                departmentFilter = ((DataRowView)TreeList.GetDataRecordByNode(node))[ParentRelGridIdField].ToString();
                // The row indicator is resized to fit the row count shown after the node change.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (Exception ex)
            {
                ExceptionManager.ProcessException(PathCollection.H94, ex);
            }
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                // Header areas with no column are skipped.
                if (e.Column != null)
                {
                    e.Column.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                    e.Column.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.ProcessException(PathCollection.H95, ex);
            }
        }

        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // Negative handles, such as group rows or the new item row, are not data rows, so
                // nothing is written.
                if (gridview.FocusedRowHandle < 0)
                {
                    return;
                }
                // When salary is locked, the user gets a message and the edited value is never
                // written to the row.
                if (salaryBusiness.CheckLockSalaly())
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(PathCollection.QwQ, PathCollection.Q92));
                    return;
                }
                BaseEdit edit = gridview.ActiveEditor;
                try
                {
                    bool a = Convert.ToBoolean(edit.Tag);
                }
                catch { }
                // By operator precedence, this accepts a TextEdit or a CheckEdit, but only when
                // the editor's Tag is set and a column is focused.
                if ((((gridview.ActiveEditor is TextEdit && edit != null) || gridview.ActiveEditor is CheckEdit) && edit.Tag != null && gridview.FocusedColumn != null))
                {
                    GridColumn column = gridview.FocusedColumn;
                    int rowHandle = gridview.FocusedRowHandle;
                    // The value is set, then the binding edit is ended and the data object's edit
                    // is ended. This puts the new value in the underlying row before the flag and
                    // the column update below read it.
                    grid.SetValue(rowHandle, column.FieldName, e.Value);
                    //tiến hành kết thúc việc edit thì lúc đó hàm validate đc xử lý và trả kết quả là giá trị vừa edit, khi đã vào hàm validate thì không edit nữa
                    grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                    DataObject.EndEdit();
                    // Edits to the update flag or the check column commit only, so toggling them
                    // never marks the row as changed.
                    if (column.FieldName.ToUpper() == colRow_IsUpdateEmp || column.FieldName.ToUpper() == colRow_CheckCol)
                    {
                        return;
                    }
                    // A 1 here marks the row's employee as edited.
                    grid.SetValue(rowHandle, colRow_IsUpdateEmp, 1);
                    //Get Employee ID
                    var EmpID = gridview.GetRowCellValue(rowHandle, PaySalary.Col_EmployeeID).ToString();

                    // By precedence, this reads A || (!B && !C). Any column starting with the
                    // salary prefix qualifies. So does a column that starts with neither prefix
                    // and is not an import column. A formula column is rejected unless it also
                    // starts with the salary prefix.
                    if (column.FieldName.ToUpper().StartsWith(PaySalary.Col_Salary.ToUpper()) || !column.FieldName.ToUpper().StartsWith(PaySalary.Col_Formula.ToUpper()) && !salaryBusiness.Check_Column_IsImport(column.FieldName))
                    {
                        // Only long, decimal and double are matched, by type name. Int or other
                        // numeric columns fall through with no update.
                        if (column.ColumnType.Name == typeof(long).Name || column.ColumnType.Name == typeof(decimal).Name || column.ColumnType.Name == typeof(double).Name)
                        {
                            salaryBusiness.UpdateEmployeeColumn(EmpID, column.FieldName, column.ColumnType.Name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.ProcessException(PathCollection.H96, ex);
            }
        }

        public override void LoadData()
        {
            // On the first call, the business object is created and its config is loaded with an
            // empty form name. The method then returns without loading rows.
            if (DataObject == null)
            {
                DataObject = new Pr_Employee_Salary_New(GARRERIAMain, false);

                salaryBusiness = (Pr_Employee_Salary_New)DataObject;
                salaryBusiness.LoadDataConfig(string.Empty);
                return;
            }
            else if (salaryBusiness.FormName == string.Empty)
            {
                salaryBusiness.FormName = Name;

                salaryBusiness.ParaSQL = new Hashtable();
                salaryBusiness.ParaSQL.Add("@Day_Start", toDate.ToString().GARRERIALocalDate());
                salaryBusiness.ParaSQL.Add("@Day_End", fromDate.ToString().GARRERIALocalDate());
            }
            // Every call after the first copies the current filter, type and date settings into
            // the business object before it reloads.
            salaryBusiness.Condittion = condition;
            salaryBusiness.TimeKeepingType = employeeCode;
            salaryBusiness.TimeKeepingTypeBase = timeKeepingTypeBase;
            salaryBusiness.TimeWorkType = timeWorkType;
            salaryBusiness.Time_TMP = timeTemporary;

            salaryBusiness.Day_Start = toDate;
            salaryBusiness.Day_End = fromDate;

            salaryBusiness.LoadData();
            salaryBusiness.LoadDataConfig(Name);

            // Accepting changes right after loading marks the loaded rows as unchanged, so only
            // later user edits count as pending changes.
            salaryBusiness.DataSet.AcceptChanges();
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            this.AllowShowNote = false;
            this.IsUpdateSummaryGrid = false;

            base.LoadLayout(ftsmain);
            base.ToolBar.NewVisible = BarItemVisibility.Never;
            base.ToolBar.SaveNewVisible = BarItemVisibility.Never;
            base.ToolBar.CopyVisible = BarItemVisibility.Never;
            base.ToolBar.SaveVisible = BarItemVisibility.Always;
            base.ToolBar.DeleteVisible = BarItemVisibility.Never;
            base.ToolBar.RefreshVisible = BarItemVisibility.Always;
            base.ToolBar.UndoVisible = BarItemVisibility.Never;
            base.ToolBar.ImportExcelVisible = BarItemVisibility.Always;
            base.ToolBar.ConfigVisible = BarItemVisibility.Always;
            // 60000 ms keeps grid tooltips visible for a minute.
            toolTipController.AutoPopDelay = 60000;
            grid.ToolTipController = toolTipController;
            try
            {
                // CheckSecurity throws when the user lacks save rights. The catch then hides Save
                // and disables actionButton1.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_SAVE, MIRORIAFunctionCollection.EXECU_PR_SA_SAVE, DataAction.ExecuteAction, "");
            }
            catch
            {
                base.ToolBar.SaveVisible = BarItemVisibility.Never;
                actionButton1.Enabled = false;
            }
            filterButton.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(PathCollection.BBM, PathCollection.B2B);
            actionButton5.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(PathCollection.BBj, PathCollection.BBk);
            actionButton1.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(PathCollection.BBl, PathCollection.BBm);
            actionButton4.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(PathCollection.BBn, PathCollection.BBo);
            actionButton7.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(PathCollection.BBp, PathCollection.BBq);
            actionButton8.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(PathCollection.BBr, PathCollection.C2CF);
            actionButton2.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(PathCollection.BBs, PathCollection.BBt);
            actionButton7.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(PathCollection.BBr, PathCollection.C2CF);
            deleteButton.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(PathCollection.BBw, PathCollection.C2CF);
            actionButton3.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(PathCollection.BBx, PathCollection.BBF);
        }

        private void SelectPeriodByMonth(DateTime startMonthFilter, DateTime endMonthFilter)
        {
            // The period list is reloaded each time before an entry is picked.
            ArrayList arrList = ReportPeriod.LoadReportPeriodByMonth_PR(GARRERIAMain, true);
            periodCombo.Set(arrList);

            for (int idx = 0; idx < periodCombo.ComboBox.Properties.Items.Count; idx++)
            {
                // Only the month of each period's DayEnd is compared with endMonthFilter, and the
                // first match is selected. If nothing matches, the selection is left unchanged.
                if (((ReportPeriod)periodCombo.ComboBox.Properties.Items[idx]).DayEnd.Month == endMonthFilter.Month)
                {
                    periodCombo.ComboBox.SelectedIndex = idx;
                    break;
                }
            }
        }

        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            // The column config is written before the context menu items are saved.
            salaryBusiness.mPr_Employee_Salary_New_Config.UpdateData();
            if (gridContextMenu != null)
            {
                ToolStripItem menu;
                for (int i = 0; i < gridContextMenu.Items.Count; i++)
                {
                    // Separators are skipped; every other menu item is saved with its visibility
                    // and width.
                    if (base.grid.ContextMenuStrip.Items[i] as ToolStripSeparator == null)
                    {
                        menu = gridContextMenu.Items[i];
                        // A visible item keeps its index as its order, so the item at index 3 is
                        // saved with order 3. A hidden item is saved with order 0.
                        GARRERIAMain.GridManager.SaveUserGridConfigNotValue(Name, GridControlName, menu.Name, true, menu.Available, menu.Width, (menu.Available == true) ? i : 0, 0, false, false, false, GARRERIAStringConstant.ZeroString, "");
                    }
                }
                // The collected item settings are stored in one call after the loop.
                GARRERIAMain.GridManager.SaveUserGridConfig(Name);
            }
        }

        public override void SetControls()
        {
            // The period combo is disabled and its entry is picked by SelectPeriodByMonth, which
            // matches on the month of fromDate.
            periodCombo.ComboBox.Enabled = false;
            calculator.Calculator.Font = new Font(GARRERIAStringConstant.SansSerif, 11);
            SelectPeriodByMonth(toDate, fromDate);
            noteTextBox.Properties.ReadOnly = true;
        }

        public override void UpdateRecord()
        {
            try
            {
                // Unlike LoadLayout, a failed permission check here is reported to the user, and
                // the save stops.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_SAVE, MIRORIAFunctionCollection.EXECU_PR_SA_SAVE, DataAction.ExecuteAction, "");
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                return;
            }
            if (salaryBusiness.CheckLockSalaly())
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(PathCollection.QwQ, PathCollection.Q92));
                return;
            }

            // When ApplyRowFilter returns true, the user is asked a yes/no question. Answering Yes
            // returns without saving.
            if (ApplyRowFilter())
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(PathCollection.C90, PathCollection.CP)) == GARRERIAMessageBoxButton.BUTTON_Yes)
                {
                    return;
                }
            }

            try
            {
                // The wait dialog is hidden on both the success path and the exception path.
                WaitDialogShow();
                // The column config is saved before the base update writes the grid data.
                // CheckSalaryWarnings runs only after that update has not thrown.
                salaryBusiness.mPr_Employee_Salary_New_Config.UpdateData();
                base.UpdateRecord();
                CheckSalaryWarnings();
                WaitDialogHide();
            }
            catch (Exception ex)
            { WaitDialogHide(); base.GARRERIAMain.ExceptionManager.ProcessException(ex); }
        }
    }
}
