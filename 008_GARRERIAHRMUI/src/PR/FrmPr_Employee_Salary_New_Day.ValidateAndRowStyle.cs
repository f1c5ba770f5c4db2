/*
 * Handles a validate click and cell colouring for a grid of salary rows. The click calls
 * ApplyNewDayFilter, which scans the business DataTable for added or modified rows whose IsSelect
 * is false and turns their Employee_History_ID values into the grid's active filter. When it finds
 * none, it clears the column filters and the click shows an info message. The cell-style handler
 * paints IsSelect cells red when their value converts to 1.
 */
using System;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.HR;
using DevExpress.Utils.Win;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Base.Properties;
using GARRERIA.Base.Utilities;
using System.Drawing;
using GARRERIA.HRMBusiness.PR;
using DevExpress.XtraGrid.Views.Grid;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_New_Day: FrmDataEditList
    {
        #region --------FORM MANAGEMENT--------
        private void OnValidateClick(object sender, EventArgs e)
        {
            // A false result means no qualifying rows were found, and the column filters have
            // already been cleared.
            if (!ApplyNewDayFilter())
            {
                GARRERIAMessageBox.ShowInfoMessage(Resources.msgEmpty + " - Chức danh");
            }
        }

        private void OnRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                short decision = 0;
                // Negative row handles are not data rows, so they are skipped.
                if (e.RowHandle >= 0)
                {
                    if (e.Column.FieldName == ConstFieldName.IsSelect)
                    {
                        try
                        {
                            // If the conversion throws, decision stays 0 and the cell keeps its
                            // normal appearance.
                            decision = Convert.ToInt16(e.CellValue);
                        }
                        catch { }
                        if (decision == 1)
                        {
                            e.Appearance.BackColor = Color.Red;
                            // The cell's display text and red are also passed to the grid, not
                            // just set on this paint's appearance.
                            grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Color.Red);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion


        #region --------UTILITIES--------
        /// <summary>
        /// Kiểm tra đã chọn dữ liệu chưa
        /// </summary>
        /// <returns></returns>
        private bool ApplyNewDayFilter()
        {
            string strEmployee_History_ID = string.Empty;
            foreach (DataRow drow in salaryBusiness.DataTable.Rows)
            {
                // Unchanged rows are ignored, and deleted rows are skipped because reading their
                // fields throws.
                if (drow.RowState != DataRowState.Unchanged && drow.RowState != DataRowState.Deleted)
                    if (!Convert.ToBoolean(drow[ConstFieldName.IsSelect]))
                        if (strEmployee_History_ID == string.Empty)
                            strEmployee_History_ID = ConstFieldName.Pr_Employee_Salary_New_Day_ID + drow[ConstFieldName.Employee_History_ID].ToString() + ConstFieldName.Pr_Employee_Salary_New_Day_ID;
                        else
                            strEmployee_History_ID = strEmployee_History_ID + ConstValue.Accumulate + drow[ConstFieldName.Employee_History_ID].ToString() + ConstFieldName.Pr_Employee_Salary_New_Day_ID;

            }

            if (strEmployee_History_ID != string.Empty)
            {
                // Any earlier column filter is cleared first so that it does not combine with the
                // new one.
                grid.ViewGrid.ClearColumnsFilter();
                this.grid.ViewGrid.ActiveFilterString = ConstFieldName.Neq + ConstValue.BracketOpen + ConstFieldName.Employee_History_ID + strEmployee_History_ID + ConstValue.CloseBracket;
                // Summaries are recomputed over the rows left after filtering.
                grid.ViewGrid.UpdateSummary();
                return true;
            }
            else
            {
                grid.ViewGrid.ClearColumnsFilter();
                return false;
            }
        }
        #endregion

    }
}
