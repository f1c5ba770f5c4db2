/*
 * Partial form class that shows employee salary records for a date range. An employee tree sits
 * beside a grid, and the grid can be edited and saved. LoadData is called twice: the first call
 * only creates the Pr_Employee_Salary_New_Day business object, and later calls copy the form's
 * dates and filters into it and reload. Cell edits, saving and expression calculation all check
 * two things first: the PR_SA_SAVE permission (cell edits skip this one) and the salary lock from
 * CheckLockSalaly. SaveLayout and UpdateRecord both write the salary config through
 * mPr_Employee_Salary_New_Config.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using GARRERIA.HRMBusiness.PR;
using GARRERIA.ShareUI.Common;
namespace GARRERIA.HRMUI.PR
{
	public partial class FrmPr_Employee_Salary_New_Day : FrmDataEditList
	{
        public override void BindTreeList()
        {
            // Builds the tree from the employee table, keyed by EMPLOYEE_ID with FULL_NAME as the
            // node text, and adds ID, name and department as text columns before binding.
            treeList.CreateTreeList(DataObject.DataSet.Tables[Mpr_Employee.s_tbl_Pr_Employee], Mpr_Employee.s_EMPLOYEE_ID, Mpr_Employee.s_FULL_NAME);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Mpr_Employee.s_EMPLOYEE_ID), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Mpr_Employee.s_FULL_NAME), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Mpr_Employee.s_DEPARTMENT_NAME), true);
            treeList.BindData();
        }

        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            try
            {
                // Both values are cleared so the base handler runs with empty values. The focused
                // node's values are stored only after the base call returns.
                this.SearchKeyword = string.Empty;
                this.SortExpression = string.Empty;
                base.FocusedNodeChanged(node);
                // Reads the row behind the focused node twice: once for the tree relation ID field
                // and once for the parent grid ID field.
                this.SearchKeyword = ((DataRowView)((DevExpress.XtraTreeList.TreeList)base.TreeList).GetDataRecordByNode(node))[base.RelTreeListIdField].ToString();
                this.SortExpression = ((DataRowView)((DevExpress.XtraTreeList.TreeList)base.TreeList).GetDataRecordByNode(node))[base.ParentRelGridIdField].ToString();
                // Resizes the row indicator to fit the grid's new row count.
                grid.SetIndicatorWidth(((BaseView)grid.ViewGrid).RowCount);
            }
            catch (Exception exception)
            {
                ExceptionManager.ProcessException("FrmPr_Employee_Salary_New_Day.FocusedNodeChanged", exception);
            }
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Maps a table name to the detail editor form type through GetTypeDic.
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                // Skips draw events that have no column, so the alignment settings are not applied
                // to a null column.
                if (e.Column != null)
                {
                    e.Column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    e.Column.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                }
            }
            catch (Exception exception)
            {
                ExceptionManager.ProcessException("FrmPr_Employee_Salary_New_Day.GridColumnHeaderCustomDraw", exception);
            }
        }
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // A negative handle means no data row is focused, so the edit is not applied.
                if (gridview.FocusedRowHandle < 0)
                {
                    return;
                }
                // A locked salary period blocks the edit: the user gets a warning and the value is
                // not written.
                if (this.salaryBusiness.CheckLockSalaly())
                {
                    GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(CaptionMsg.MsgWarningTitle, CaptionMsg.MsgLocking));
                    return;
                }
                else
                {
                    BaseEdit activeEditor = gridview.ActiveEditor as BaseEdit;

                    // The AND binds before the OR. Text editors need a non-null BaseEdit, while
                    // any CheckEdit passes.
                    if (gridview.ActiveEditor as TextEdit != null && activeEditor != null || gridview.ActiveEditor as CheckEdit != null)
                    {

                        // Only editors with a Tag set have their value written through here.
                        if (!(activeEditor.Tag == null))
                        {
                            if (gridview.FocusedColumn != null)
                            {
                                GridColumn gridColumn = gridview.FocusedColumn;
                                int focusedRowHandle = gridview.FocusedRowHandle;
                                // Writes the value straight into the row, then ends the binding
                                // and the data object edits so the change is committed to the
                                // underlying table.
                                grid.SetValue(focusedRowHandle, gridColumn.FieldName, e.Value);
                                grid.BindingContext[((GridControl)grid).DataSource, ((GridControl)grid).DataMember].EndCurrentEdit();
                                base.DataObject.EndEdit();
                                // Edits to EMPLOYEE_ID or to NGAYCH itself stop here. Any other
                                // column sets NGAYCH to 1 on the same row.
                                if (gridColumn.FieldName.ToUpper() == Mpr_Employee.s_EMPLOYEE_ID || gridColumn.FieldName.ToUpper() == "NGAYCH")
                                {
                                    return;
                                }
                                grid.SetValue(focusedRowHandle, "NGAYCH", 1);
                            }
                            return;
                        }
                    }
                }
            }
            catch (Exception exception1)
            {
                ExceptionManager.ProcessException("FrmPr_Employee_Salary_New_Day.GridValidatingCell", exception1);
            }
        }

        public override void LoadData()
		{
			// First call: creates the business object and loads its config with an empty form
			// name, then returns without loading any rows.
			if (DataObject == null)
			{
                DataObject = new Pr_Employee_Salary_New_Day(base.GARRERIAMain, false);
				salaryBusiness = DataObject as Pr_Employee_Salary_New_Day;
				salaryBusiness.LoadDataConfig(string.Empty);
				return;
			}

            // An empty FormName marks the first real load. The form name and the quoted start and
            // end date SQL parameters are set only at this point, so they keep their first values
            // on later reloads.
            if (salaryBusiness.FormName == string.Empty)
            {
                salaryBusiness.FormName = this.Name;
                salaryBusiness.ParaSQL = new Hashtable();
                salaryBusiness.ParaSQL.Add(PB_OrgConstantSQL.Pb_OrgParaSQL_Date_Start, "'" + ToDate.ToString(DateTimeFormat.UniversalDateTimePattern) + "'");
                salaryBusiness.ParaSQL.Add(PB_OrgConstantSQL.Pb_OrgParaSQL_Date_End, "'" + FromDate.ToString(DateTimeFormat.UniversalDateTimePattern) + "'");
            }

            // The filter, type and date values are copied from the form on every load, before
            // LoadData reads with them.
            salaryBusiness.Condittion = ConditionFilter;
			salaryBusiness.TimeKeepingType = DepartmentCode;
			salaryBusiness.TimeKeepingTypeBase = BaseTypeData;
			salaryBusiness.TimeWorkType = EmployeeCode;
			salaryBusiness.Time_TMP = TimeKeepingValue;
			salaryBusiness.Day_Start = ToDate;
			salaryBusiness.Day_End = FromDate;
			salaryBusiness.LoadData();
			salaryBusiness.LoadDataConfig(this.Name);
			// Accepting changes right after the load means the freshly loaded rows are not seen as
			// pending edits.
			salaryBusiness.DataSet.AcceptChanges();
			EnableSalaryCheck = false;
			// Dates that compare equal (a single-day range, e.g. start and end both on the same
			// day) turn IsCalculating on. Any other range turns it off.
			if (ToDate.CompareTo(FromDate) == 0)
			{
				IsCalculating = true;
				return;
			}

			IsCalculating = false;

		}
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
            // These flags are set before the base layout runs.
            AllowShowNote = true;
            IsUpdateSummaryGrid = true;
            base.LoadLayout(ftsmain);
            ToolBar.NewVisible = BarItemVisibility.Never;
            ToolBar.SaveNewVisible = BarItemVisibility.Never;
            ToolBar.CopyVisible = BarItemVisibility.Never;
            ToolBar.SaveVisible = BarItemVisibility.Never;
            ToolBar.DeleteVisible = BarItemVisibility.Never;
            ToolBar.RefreshVisible = BarItemVisibility.Never;
            ToolBar.UndoVisible = BarItemVisibility.Never;
            ToolBar.ImportExcelVisible = BarItemVisibility.Never;
            ToolBar.ConfigVisible = BarItemVisibility.Never;
            // Tooltips stay visible for 60,000 ms, which is 60 seconds.
            toolTipController.AutoPopDelay = 60000;
            grid.ToolTipController = this.toolTipController;
            try
            {
                // CheckSecurity throws when the user lacks the save right. The catch then keeps
                // Save hidden and enables AddButton.
                base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_SAVE, MIRORIAFunctionCollection.EXECU_PR_SA_SAVE, DataAction.ExecuteAction, "");
            }
            catch
            {
                ToolBar.SaveVisible = BarItemVisibility.Never;
                AddButton.Enabled = true;
            }
        }
		private void SelectReportPeriod(DateTime dayStart, DateTime dayEnd)
		{
			// Picks the first period whose range contains dayStart. For example, if dayStart falls
			// between a period's DayStart and DayEnd, that item is selected. If no period matches,
			// the first item is used.
			ArrayList arrayLists = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriodByMonth_PR(base.GARRERIAMain, false);
			PeriodCombo.Set(arrayLists);
			for (int i = 0; i < PeriodCombo.ComboBox.Properties.Items.Count; i++)
			{
				GARRERIA.Base.Systems.ReportPeriod item = (GARRERIA.Base.Systems.ReportPeriod)PeriodCombo.ComboBox.Properties.Items[i];
				if (item.DayStart.CompareTo(dayStart) <= 0)
				{
					if (item.DayEnd.CompareTo(dayStart) >= 0)
					{
						PeriodCombo.ComboBox.SelectedIndex = i;
						break;
					}
				}
			}
			if (PeriodCombo.ComboBox.SelectedIndex < 0)
			{
				PeriodCombo.ComboBox.SelectedIndex = 0;
			}
			ToDateBox.DateTime.EditValue = dayStart;
			FromDateBox.DateTime.EditValue = dayEnd;
			// ToDate receives the start day and FromDate the end day, the same order LoadData
			// reads them in.
			ToDate = dayStart;
			FromDate = dayEnd;
        }
		public override void SaveLayout(GARRERIAMain ftsmain)
		{
			base.SaveLayout(ftsmain);
			// Writes the salary config along with the layout.
			salaryBusiness.mPr_Employee_Salary_New_Config.UpdateData();
			if (GridContextMenu != null)
			{
				ToolStripItem toolStripItem = null;
				for (int i = 0; i < GridContextMenu.Items.Count; i++)
				{
					// Separators are skipped. For every other item, the stored visibility is
					// compared with Available, and only items that differ are written back, with
					// position i if available and 0 otherwise.
					if (!(grid.ContextMenuStrip.Items[i] as ToolStripSeparator != null))
					{
						toolStripItem = GridContextMenu.Items[i];
						if (base.GARRERIAMain.GridManager.GetGARRERIAGridCOMDetail(base.Name, Mpr_Employee.s_tbl_Pr_Employee, grid.ContextMenuStrip.Items[i].Name.ToUpper()).Visible != toolStripItem.Available)
						{
							base.GARRERIAMain.GridManager.Update(base.Name, Mpr_Employee.s_tbl_Pr_Employee, toolStripItem.Name, false, toolStripItem.Available, toolStripItem.Width, (toolStripItem.Available ? i : 0), 0, false, true, false, "", "");
						}
					}
				}
				// Reloads the grid settings for this form after the updates.
				base.GARRERIAMain.GridManager.RefreshFromDB(base.Name);
			}
		}
		public override void SetControls()
		{
			PeriodCombo.ComboBox.Enabled = false;
            Calculator.Calculator.Font = new Font(Mpr_Employee.s_tbl_Pr_Employee, 11);
			RefreshToolbarState();
		}
		public override void UpdateRecord()
		{
			try
			{
				// A permission failure goes to the exception manager and the save is cancelled.
				base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_SAVE, MIRORIAFunctionCollection.EXECU_PR_SA_SAVE, DataAction.ExecuteAction, "");
			}
			catch (GARRERIAException exception1)
			{
                base.GARRERIAMain.ExceptionManager.ProcessException(exception1);
                return;
			}
			if (this.salaryBusiness.CheckLockSalaly())
			{
				GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(CaptionMsg.MsgWarningTitle, CaptionMsg.MsgLocking));
				return;
			}
			// When ApplyNewDayFilter returns true, the user must confirm. Answering No cancels the
			// save.
			if (ApplyNewDayFilter())
			{
				if (GARRERIAMessageBox.ShowYesNoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(CaptionMsg.MsgConfirmation, CaptionMsg.MsgConfirmNumberZero)) == DialogResult.No)
				{
					return;
				}
			}
			try
			{
				// The wait dialog is hidden on both the success and the error path, so it never
				// stays open after a failure.
				WaitDialogShow(string.Empty, "", 0, 1);
				salaryBusiness.mPr_Employee_Salary_New_Config.UpdateData();
				base.UpdateRecord();
				// Salary warnings are recalculated only after the base save succeeds.
				CalculateSalaryWarnings();
				WaitDialogHide();
			}
			catch (Exception exception2)
			{
				WaitDialogHide();
                base.GARRERIAMain.ExceptionManager.ProcessException(exception2);
			}
		}

		protected override void LayoutGrid()
		{
			base.LayoutGrid();
			grid.ViewGrid.ColumnPanelRowHeight = 25;
			grid.ViewGrid.OptionsView.ShowColumnHeaders = true;
			grid.ViewGrid.OptionsMenu.EnableColumnMenu = false;
			grid.ViewGrid.OptionsView.ShowGroupPanel = false;
			grid.ViewGrid.OptionsView.ShowAutoFilterRow = false;
			// Name, work date, weekday time and TIME_TMP are read-only. Rows sort by DATE_WORK,
			// then by SHIFT_ID.
			grid.ViewGrid.Columns[Mpr_Employee.s_FULL_NAME].OptionsColumn.AllowEdit = false;
			grid.ViewGrid.Columns["DATE_WORK"].OptionsColumn.AllowEdit = false;
			grid.ViewGrid.Columns["TIME_WEEKDAY"].OptionsColumn.AllowEdit = false;
			grid.ViewGrid.Columns["TIME_TMP"].OptionsColumn.AllowEdit = false;
			grid.ViewGrid.Columns["DATE_WORK"].SortOrder = ColumnSortOrder.Ascending;
			grid.ViewGrid.Columns["SHIFT_ID"].SortOrder = ColumnSortOrder.Ascending;
		}
		public override void ExpressionCalculation()
		{
			try
			{
				base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SA_SAVE, MIRORIAFunctionCollection.EXECU_PR_SA_SAVE, DataAction.ExecuteAction, "");
			}
			catch (GARRERIAException garreRiaException1)
			{
				// Unlike UpdateRecord, a permission failure here shows the exception message
				// directly to the user.
				GARRERIAMessageBox.ShowErrorMessage(garreRiaException1.Message);
				return;
			}
			if (salaryBusiness.CheckLockSalaly())
			{
				GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(CaptionMsg.MsgWarningTitle, CaptionMsg.MsgLocking));
				return;
			}
			// The base calculation runs only when the user has permission and the salary period is
			// not locked.
			base.ExpressionCalculation();
		}
	}
}
