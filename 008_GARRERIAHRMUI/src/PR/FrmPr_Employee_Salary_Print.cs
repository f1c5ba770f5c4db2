/*
 * Sets up two read-only DevExpress grids, a main one and a detail one, binds each to its data
 * table, and keeps a set of value boxes in step with stored totals. ConfigureGridColumns sets
 * column order, view options, widths and captions, and looks up the EmployeeID and
 * EmployeeDepartmentText columns by name, so those columns must already exist in both views when
 * it runs. BindGrids builds each grid from its table and resolves its ID and text columns through
 * FindFieldInfo, which throws on an unknown field name. RefreshTotals derives the remaining value
 * from the other three and pushes the values into the editors and grid summaries.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Tools;
using System;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Print : FrmTranPrint
    {
        private void ConfigureGridColumns()
        {
            // Columns are numbered in the order of the Columns collection, starting at 99 and
            // stepping by 4, so three columns get 99, 103 and 107.
            var fieldOrderIndex = 99;
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.mainGrid.ViewGrid.Columns)
            {
                col.VisibleIndex = fieldOrderIndex;
                fieldOrderIndex += 4;
            }

            // The counter is reset, so the detail grid's numbering also starts at 99 and does not
            // continue from the main grid's.
            fieldOrderIndex = 99;
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.detailGrid.ViewGrid.Columns)
            {
                col.VisibleIndex = fieldOrderIndex;
                fieldOrderIndex += 4;
            }
            // Makes the main grid read-only. It shows the auto-filter row and hides the group
            // panel, row indicator and footer.
            this.mainGrid.ViewGrid.OptionsBehavior.Editable = false;
            this.mainGrid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            this.mainGrid.ViewGrid.OptionsView.ShowGroupPanel = false;
            this.mainGrid.ViewGrid.OptionsView.ShowIndicator = false;
            this.mainGrid.ViewGrid.OptionsView.ShowFooter = false;
            ((DevExpress.XtraGrid.Views.Grid.GridView)this.mainGrid.ViewGrid).Columns["EmployeeID"].Width = 200;
            ((DevExpress.XtraGrid.Views.Grid.GridView)this.mainGrid.ViewGrid).Columns["EmployeeDepartmentText"].Width = 150;
            ((DevExpress.XtraGrid.Views.Grid.GridView)this.mainGrid.ViewGrid).OptionsSelection.MultiSelect = true;
            this.detailGrid.ViewGrid.OptionsBehavior.Editable = false;
            this.detailGrid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            this.detailGrid.ViewGrid.OptionsView.ShowGroupPanel = false;
            this.detailGrid.ViewGrid.OptionsView.ShowIndicator = false;
            this.detailGrid.ViewGrid.OptionsView.ShowFooter = false;
            ((DevExpress.XtraGrid.Views.Grid.GridView)this.detailGrid.ViewGrid).Columns["EmployeeID"].Width = 200;
            ((DevExpress.XtraGrid.Views.Grid.GridView)this.detailGrid.ViewGrid).Columns["EmployeeDepartmentText"].Width = 150;
            ((DevExpress.XtraGrid.Views.Grid.GridView)this.detailGrid.ViewGrid).OptionsSelection.MultiSelect = true;
            // Only under the VN language are the captions of the two named columns replaced, and
            // each is set to its field name.
            if (this.GARRERIAMain.Language == Language.VN)
            {
                ((DevExpress.XtraGrid.Views.Grid.GridView)this.mainGrid.ViewGrid).Columns["EmployeeID"].Caption = "EmployeeID";
                ((DevExpress.XtraGrid.Views.Grid.GridView)this.mainGrid.ViewGrid).Columns["EmployeeDepartmentText"].Caption = "EmployeeDepartmentText";
                ((DevExpress.XtraGrid.Views.Grid.GridView)this.detailGrid.ViewGrid).Columns["EmployeeID"].Caption = "EmployeeID";
                ((DevExpress.XtraGrid.Views.Grid.GridView)this.detailGrid.ViewGrid).Columns["EmployeeDepartmentText"].Caption = "EmployeeDepartmentText";
            }
        }

        private void BindGrids()
        {
            this.mainGrid.CreateGrid(this.mainDataTable);
            // The (bool) cast throws if the system variable holds a non-boolean value or is null.
            this.mainGrid.LikeSearchForIDColumn = (bool)this.GARRERIAMain.SystemVars.GetSystemVar(Constants.SYSTEMVARIABLE_LIKESEARCH_BY_COLUMN);
            this.mainGrid.SetIDTextColumn(FindFieldInfo("EmployeeID"));
            // The main grid sets its department column through SetTextColumnAdvanceSearch, while
            // the detail grid uses SetTextColumn with different flags.
            this.mainGrid.SetTextColumnAdvanceSearch(FindFieldInfo("EmployeeDepartmentText"), true, false);
            this.mainGrid.BindDataTable();

            this.detailGrid.CreateGrid(this.detailDataTable);
            this.detailGrid.LikeSearchForIDColumn = (bool)this.GARRERIAMain.SystemVars.GetSystemVar(Constants.SYSTEMVARIABLE_LIKESEARCH_BY_COLUMN);
            this.detailGrid.SetIDTextColumn(FindFieldInfo("EmployeeID"));
            this.detailGrid.SetTextColumn(FindFieldInfo("EmployeeDepartmentText"),false, true);
            this.detailGrid.BindDataTable();
        }

        private FieldInfo FindFieldInfo(string fieldName)
        {
            int i = 0;
            while (i < this.fieldInfos.Count)
            {

                // Matching ignores case, so "employeeid" finds "EmployeeID", and the first match
                // in the list wins.
                if (string.Compare(this.fieldInfos[i].FieldName, fieldName, true) == 0)
                    return this.fieldInfos[i];
                i += 1;
            }

            // A field name with no match stops binding with this exception instead of returning
            // null.
            throw new GARRERIAException(Message.ERX0001_InvalidFieldName, fieldName);
        }

        private void RefreshTotals()
        {
            ((DevExpress.XtraEditors.BaseEdit)this.firstValueBox.NumericTextBox).EditValue = firstValue;
            ((DevExpress.XtraEditors.BaseEdit)this.secondValueBox.NumericTextBox).EditValue = secondValue;
            // With total 1000, first 300 and second 200, remaining is 500. Nothing clamps the
            // result, so it goes negative when first plus second exceeds total.
            remainingValue = totalValue - firstValue - secondValue;
            ((DevExpress.XtraEditors.BaseEdit)this.remainingValueBox.NumericTextBox).EditValue = remainingValue;
            // Summaries are recalculated after the new values are set, so grid footers reflect the
            // current data.
            this.mainGrid.ViewGrid.UpdateSummary();
            this.detailGrid.ViewGrid.UpdateSummary();
            this.totalValueBox.Update();
            this.firstValueBox.Update();
            this.secondValueBox.Update();
            this.remainingValueBox.Update();
        }
    }
}
