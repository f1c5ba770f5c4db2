/*
 * Prints the monthly time-work records from this edit list. The print form opens only after a
 * filter dialog confirms month mode. It then prints either the ticked rows, the focused row's
 * employee, or no selection, and is given the form's start date, end date and report title. A
 * second handler turns on editing for the selection column and the odd-numbered day columns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.HRMUI.PR;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_Month_EditList : FrmDataEditList
    {
        private void OnPrintClick(object sender, EventArgs e)
        {
            try
            {
                // With an empty table no filter dialog is shown and nothing prints.
                if (mHr_Time_Work.DataTable.Rows.Count > 0)
                {
                    var frm = new FrmChoose_Condition_Filter(GARRERIAMain);
                    // Printing goes ahead only when the dialog returns OK with month mode chosen;
                    // any other outcome does nothing.
                    if (frm.ShowDialog() == DialogResult.OK && frm.GetMonth)
                    {
                        if (frm.GetList_Em)
                        {
                            string dsEm = string.Empty;
                            string dsDM = string.Empty;
                            foreach (DataRow r in mHr_Time_Work.DataTable.Rows)
                            {
                                // Only rows whose S flag is true add their employee and department
                                // codes.
                                if (Convert.ToBoolean(r["S"]))
                                {
                                    dsEm = dsEm.Combine(r["PRO_Employee"].ToString().Trim());
                                    dsDM = dsDM.Combine(r["PRO_Department"].ToString().Trim());
                                }
                            }
                            // If no row is ticked, dsEm stays empty and no print form opens.
                            if (dsEm.Trim().Length > 0)
                            {
                                // Both strings lose their last character before being passed on,
                                // so dsDM must also be non-empty whenever dsEm is.
                                dsEm = dsEm.Remove(dsEm.Length - 1);
                                dsDM = dsDM.Remove(dsDM.Length - 1);
                                DialogResult d = new FrmHr_Time_Work_V3_Print(GARRERIAMain, mHr_Time_Work, startDate, endDate, reportTitle, dsEm, dsDM, "").ShowDialog();
                            }
                        }
                        else if (frm.GetEmployee)
                        {
                            var Pro_Employee = grid.ViewGrid.GetFocusedRowCellValue("PRO_Employee").ToString().Trim();
                            var PRO_EmployeeName = grid.ViewGrid.GetFocusedRowCellValue("EmployeeName").ToString().Trim();
                            var PRO_Department = grid.ViewGrid.GetFocusedRowCellValue("PRO_Department").ToString().Trim();
                            // The print form opens only for a valid focused row whose employee
                            // code is non-empty.
                            if (grid.ViewGrid.FocusedRowHandle >= 0)
                            {
                                if (Pro_Employee.Length > 0)
                                {
                                    DialogResult d = new FrmHr_Time_Work_V3_Print(GARRERIAMain, mHr_Time_Work, startDate, endDate, reportTitle, Pro_Employee, PRO_Department, "").ShowDialog();
                                }
                            }
                        }
                        else
                        {
                            // Empty employee and department arguments are passed instead of a
                            // selection.
                            DialogResult d = new FrmHr_Time_Work_V3_Print(GARRERIAMain, mHr_Time_Work, startDate, endDate, reportTitle, "", "", "").ShowDialog();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception from the dialogs or the row loop goes to the shared exception
                // manager rather than leaving the click handler.
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        private void ApplyColumnEditLocks(object sender, EventArgs e)
        {
            grid.ViewGrid.Columns["S"].OptionsColumn.AllowEdit = true;
            // Starting at 1 and stepping by 2 visits Day_1, Day_3 … Day_31, which is 16 columns,
            // and leaves the even-numbered days unchanged.
            for (int i = 1; i <= 31; i = i + 2)
            {
                grid.ViewGrid.Columns["Day_" + i.ToString()].OptionsColumn.AllowEdit = true;
            }
        }
    }
}
