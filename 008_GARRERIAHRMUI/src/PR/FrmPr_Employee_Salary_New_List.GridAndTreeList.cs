/*
 * Sets up the grid and job tree of an employee salary list form. When a grid cell is about to open
 * an editor, a configuration flag decides whether the edit is allowed. Focusing a tree node clears
 * both filter strings, runs the base handling and then reads new filter values from that node's
 * record. Loading the layout keeps the form in list mode and hides the toolbar commands that
 * create, delete or edit records.
 */
#region Using

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Selection;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.Handler;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils.Paint;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Tools;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness;
using GARRERIA.ShareBusiness;

#endregion

namespace GARRERIA.HRMUI.PR
{
    #region Namespace

    #endregion

    /// <summary>
    /// For HRM
    /// </summary>
    public partial class FrmPr_Employee_Salary_New_List : FrmDataList
    {
        #region Events

        protected override void ConfigGrid()
        {
            base.ConfigGrid();
            // OnGridShowingEditor runs every time the view is about to open a cell editor, so it
            // can cancel any edit.
            grid.ViewGrid.ShowingEditor += new CancelEventHandler(OnGridShowingEditor);
        }

        /// <summary>
        /// Checks if column can be edit or not
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void OnGridShowingEditor(object sender, CancelEventArgs e)
        {
            // Basic-salary columns are controlled by AllowEditSalaryBasic and every other column
            // by AllowEditSalaryAllowance. For example, with AllowEditSalaryBasic = 0 and
            // AllowEditSalaryAllowance = 1, a SalaryAmount cell stays read-only while an allowance
            // cell can be edited.
            if (Utils.CheckStringExistedInArray(grid.ViewGrid.FocusedColumn.FieldName, "WorkDay,Standard,Unit,UnitIncentive,SalaryAmount,StandardIncentive,WorkTimeAllowance,SalaryAmountAfterUpdated,WorkTimeAllowanceAfterUpdated,UnitAfterUpdated,UnitIncentiveAfterUpdated,StandardAfterUpdated,StandardIncentiveAfterUpdated"))
            {
                e.Cancel = GARRERIAConstant.AllowEditSalaryBasic == 0;
            }
            else
            {
                e.Cancel = GARRERIAConstant.AllowEditSalaryAllowance == 0;
            }
        }
        #endregion

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Mode is set both before and after the base call, so it is LIST while the base layout
            // loads and stays LIST once it returns.
            Mode = ListMode.LIST;            
            base.LoadLayout(ftsmain);                        
            Mode = ListMode.LIST;
            //Hide toolbar items

         
            toolbar.ChoiceVisible = BarItemVisibility.Never;
            toolbar.CloseVisible = BarItemVisibility.Never;
            ToolBar.NewVisible = BarItemVisibility.Never;
            ToolBar.DeleteVisible = BarItemVisibility.Never;
            toolbar.EditVisible = BarItemVisibility.Never;
            toolbar.EditListVisible = BarItemVisibility.Never;
            toolbar.ChangeIDVisible = BarItemVisibility.Never;
            ToolBar.ConfigVisible = BarItemVisibility.Never;

            // Tooltips close after 1000 ms, and the grid below uses this same controller.
            toolTipController.AutoPopDelay = 1000;


            grid.ToolTipController = toolTipController;
            

        }

        public override void ConfigTreeList()
        {
            base.ConfigTreeList();
            treeList.FocusedNodeChanged += new FocusedNodeChangedEventHandler(OnTreeFocusedNodeChanged);
        }

        private void OnTreeFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // An empty ColumnFilterInfo clears any WorkDay filter, so the filter does not carry
            // over from one job node to the next.
            grid.ViewGrid.Columns["WorkDay"].FilterInfo = new ColumnFilterInfo("");
        }

        public override void BindTreeList()
        {
            // Tree nodes come from the PR_JOB table, shown by JOBNAME and keyed by JOBID.
            treeList.CreateTreeList(DataObject.DataSet.Tables["PR_JOB"], "JOBNAME", "JOBID");
            treeList.SetTextColumn(DataObject.GetFieldInfo("JOBNAME"), GARRERIAConstant.TreeListShowThreeColumn);
            treeList.SetTextColumn(DataObject.GetFieldInfo("JOBID"), GARRERIAConstant.TreeListShowThreeColumn);
            treeList.SetTextColumn(DataObject.GetFieldInfo("IDCODE"), GARRERIAConstant.TreeListShowThreeColumn);
            treeList.BindData();
        }

        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                // Both filters are cleared before the base call so that it filters with empty
                // values, and they stay empty if reading the node's record throws.
                employeeFilter = string.Empty;
                salaryCodeFilter = string.Empty;
                base.FocusedNodeChanged(node);
                // The node's record is cast to DataRowView. The tree-relation field supplies the
                // employee filter and the parent grid-relation field supplies the salary-code
                // filter.
                employeeFilter = ((DataRowView)TreeList.GetDataRecordByNode(node))[this.RelTreeListIdField].ToString();
                salaryCodeFilter = ((DataRowView)TreeList.GetDataRecordByNode(node))[this.ParentRelGridIdField].ToString();
                // The row indicator is resized to fit the number of rows now visible.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (Exception exc)
            {
                ExceptionManager.ProcessException("FilterGrid", exc);
            }
        }

        private void ApplyPeriodDates(DateTime StartTime, DateTime EndTime)
        {
            ArrayList dataSource = ReportPeriod.LoadReportPeriodByMonth_PR(GARRERIAMain, GARRERIAConstant.IncludeHoliday);
            periodCombo.Set(dataSource);
            // Only the month of each period's DayEnd is compared with EndTime, so the first period
            // ending in that month is selected. If no period matches, the current selection is
            // left as it is.
            for (int i = GARRERIAConstant.FirstIDArray; i < periodCombo.ComboBox.Properties.Items.Count; i++)
            {
                if (((ReportPeriod)periodCombo.ComboBox.Properties.Items[i]).DayEnd.Month == EndTime.Month)
                {
                    periodCombo.ComboBox.SelectedIndex = i;
                    break;
                }
            }

            dateEnd.DateTime.EditValue = StartTime;
            endDateBox.DateTime.EditValue = EndTime;
        }

    }
}
