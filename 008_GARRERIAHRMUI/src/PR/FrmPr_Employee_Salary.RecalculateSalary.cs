/*
 * Recalculates the salary grid for the current salary date and reports how long it took. The steps
 * run in order: refuse if the date is locked, run a first calculation check, apply column
 * expressions, then apply @COPY rules from the salary config to copy one column into another, and
 * finish with a second check. The shared waitDialog field is created for each run and is hidden
 * and disposed on every return and in the catch. The file also saves context menu item settings
 * with the layout and opens a salary warning dialog.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.ShareBusiness;
using System;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary : FrmDataEditList
    {
        #region Event
        private void RecalculateSalary(object sender, EventArgs e)
        {
            // The lock check comes before the wait dialog is created, so returning here leaves
            // nothing to dispose.
            if (salaryBusiness.CheckLockSalary(salaryDate))
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("PR_FrmEmployee_Salary_WarningLockDate", "PR_FrmEmployee_Salary_WarningLockDateTitle"));
                return;
            }

            waitDialog = new DevExpress.Utils.WaitDialogForm("Message_Info_StartRecalculate", GARRERIAMain.ResourceManager.GetLocalizedText("Message_Info", "Message_Info"), new System.Drawing.Size(400, 40));
            System.Diagnostics.Stopwatch mWatch = new System.Diagnostics.Stopwatch();

            try
            {
                string vMessage = string.Empty;
                // Recalculation stops only when the check fails and also returns a message; a
                // failure with an empty message carries on.
                if (!DataObject.CheckSysFormCalculation(DataObject.DataTable, ref vMessage, true, true))
                {
                    if (vMessage != string.Empty)
                    {
                        waitDialog.Hide();
                        waitDialog.Dispose();
                        GARRERIAMessageBox.ShowErrorMessage(vMessage);
                        return;
                    }
                }
                // Timing starts after the first check, so the reported time covers the
                // expressions, the copy rules and the second check.
                mWatch.Start();
                ApplyColumnExpressions();
                foreach (DataRow rowcase in salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows)
                {
                    // Only config rows whose column name starts with one of these two prefixes and
                    // whose code is longer than four characters are considered.
                    if ((rowcase["COLUMNNAME"].ToString().StartsWith("V_KhacLan") || rowcase["COLUMNNAME"].ToString().StartsWith("V_CoDinh")) && rowcase["CODE"].ToString().Length > 4)
                    {
                        // A null ISCHECK makes Convert.ToInt16 throw, which ends the run through
                        // the catch message.
                        if (Convert.ToInt16(rowcase["ISCHECK"]) == 0)
                        {
                            string vCode = rowcase["CODE"].ToString().Trim();
                            // For example, column V_KhacLan1 with code "@COPY(A,B)" splits into
                            // "@COPY", "A" and "B". In every salary row where V_KhacLan1 and A
                            // have equal text, V_KhacLan1 takes B's value.
                            if (vCode.StartsWith("@COPY("))
                            {
                                // Empty elements are dropped, so "@COPY(A,B)" splits into three
                                // parts and passes the length check here.
                                string[] vArr = vCode.Split(new char[] { '(', ',', ')' }, StringSplitOptions.RemoveEmptyEntries);
                                // Any other part count shows an error for this config row, and the
                                // loop moves on to the next rule.
                                if (vArr.Length == 3)
                                {
                                    // Only the column named by the first argument is checked here;
                                    // the second is read directly when copying.
                                    if (salaryBusiness.DataTable.Columns.Contains(vArr[1].Trim()))
                                    {
                                        foreach (DataRow vSourceRow in salaryBusiness.DataTable.Rows)
                                        {
                                            // The values are compared as strings, so DBNull and an
                                            // empty string count as equal.
                                            if (vSourceRow[rowcase["COLUMNNAME"].ToString()].ToString() == vSourceRow[vArr[1].Trim()].ToString())
                                            {
                                                vSourceRow[rowcase["COLUMNNAME"].ToString()] = vSourceRow[vArr[2].Trim()];
                                                vSourceRow.EndEdit();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(string.Concat(rowcase["COLUMNNAME"].ToString(), " Paste: ", vCode));
                                    }
                                }
                                else
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(string.Concat(rowcase["COLUMNNAME"].ToString(), " Paste: ", vCode));
                                }
                            }
                        }
                    }
                }
                vMessage = string.Empty;
                // The second check runs with its first flag false, after all copy rules have been
                // applied.
                if (!DataObject.CheckSysFormCalculation(DataObject.DataTable, ref vMessage, false, true))
                {
                    if (vMessage != string.Empty)
                    {
                        waitDialog.Hide();
                        waitDialog.Dispose();
                        GARRERIAMessageBox.ShowErrorMessage(vMessage);
                        return;
                    }
                }
                waitDialog.Hide();
                waitDialog.Dispose();
                mWatch.Stop();
                // The "mm:ss" format shows only the minutes and seconds parts, so any whole hours
                // are not shown.
                GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText("Message_Info_EndRecalculate", "Message_Info"), ": ", mWatch.Elapsed.ToString(@"mm\:ss")));
            }
            catch (Exception ex)
            {
                waitDialog.Hide();
                waitDialog.Dispose();
                mWatch.Stop();
                // Any exception is reported as an info message with its text, not as an error.
                GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText("Message_Info_ErrorRecalculate", "Message_Info"), ": ", ex.Message));
            }
        }
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            if (gridContextMenu != null)
            {
                ToolStripItem vItem = null;
                // The first five context menu items are skipped, and separators are not saved. The
                // separator test reads grid.ContextMenuStrip at the same index.
                for (int i = 5; i < gridContextMenu.Items.Count; i++)
                {
                    if (grid.ContextMenuStrip.Items[i] as ToolStripSeparator == null)
                    {
                        vItem = gridContextMenu.Items[i];
                        // Only the item's visibility, width and image index vary; the other
                        // arguments are fixed.
                        base.GARRERIAMain.GridManager.SaveColumnSettings(this.Name, grid.ViewGrid.Name, vItem.Name, true, vItem.Available, vItem.Width, vItem.ImageIndex, 0, false, false, false, "", "");
                    }
                }
            }
        }
        private void OnToolTipGetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {

        }
        private void OnLoaded(object sender, EventArgs e)
        {

        }
        #endregion

        private void ShowSalaryWarning(object sender, EventArgs e)
        {
            try
            {
                FrmPr_Salary_Warning frmSalaryWarn = new FrmPr_Salary_Warning(base.GARRERIAMain, salaryDate, currentUserCode, grid.ViewGrid);
                System.Windows.Forms.DialogResult dr = frmSalaryWarn.ShowDialog();
            }
            catch (Exception ex)
            {
                // Failures opening the warning dialog go to background exception handling, not to
                // a message box.
                base.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }
    }
}
