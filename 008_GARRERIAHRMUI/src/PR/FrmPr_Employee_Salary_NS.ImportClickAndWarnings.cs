/*
 * Compares the salary grid against configured rules for the current salary period and reports the
 * results to the user. The import handler stops if the period is locked. Otherwise it walks the
 * salary configuration rows and, for each active "SET <column>" rule, copies that source column
 * into the configured salary column and flags the rows that change. The warning routine totals
 * each warned column per organisation group and compares the total with two stored bounds. It
 * writes the excess or shortfall into the warning rows and shows all breaches in one message. The
 * layout override saves the context menu item states after the base layout.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;

using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMUI.HR;
using GARRERIA.HRMReport.PR;

namespace GARRERIA.HRMUI.PR
{
	public partial class FrmPr_Employee_Salary_NS : FrmDataEditList
	{
        private void ImportSalaryConfig_Click(object sender, System.EventArgs e)
        {
            #region Check lock
            // The lock check comes first, so a closed period shows its message and no salary row
            // is read or changed.
            if (salaryBusiness.CheckLockSalary(salaryDate))
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("msgPr_SalaryPeriodClose_Check_Title", "msgPr_SalaryPeriodClose_Check_Content"));
                return;
            }
            #endregion

            this.waitDialog = null;
            // The success path and the catch block both hide and dispose this dialog, so it is
            // closed whether or not the loop throws.
            this.waitDialog = new DevExpress.Utils.WaitDialogForm("Đang xử lý chấm công theo lịch phân ca", GARRERIAMain.ResourceManager.GetString("msgWaitDialog_Title_ServerBusy"), new System.Drawing.Size(300, 50));
            System.Diagnostics.Stopwatch sw = new Stopwatch();
            try
            {
                sw.Start();


                // This runs before the loop, so the copies below read whatever values it leaves in
                // the salary table.
                RefreshUnboundExpressions();

                foreach (DataRow dr in salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows)
                {
                    #region Gán cho cột tính lương
                    // Only configuration codes starting with SN or CN are handled. The length test
                    // skips a bare "SET" (three characters) without raising an error.
                    if ((dr["Code"].ToString().StartsWith("SN") || dr["Code"].ToString().StartsWith("CN")) && 
                        dr["ExpressionTotal"].ToString().Length >= 4)
                    {
                        // Only rows with Status 0 are applied. A DBNull Status makes
                        // Convert.ToInt16 throw, and the catch block below reports it.
                        if (Convert.ToInt16(dr["Status"]) == 0)
                        {
                            string strExpressionTotal = dr["ExpressionTotal"].ToString().Trim();
                            if (strExpressionTotal.StartsWith("SET"))
                            {
                                // The split is on single spaces: "SET BASIC" gives two parts and
                                // copies column BASIC. "SET  BASIC" with two spaces gives three
                                // parts and takes the error branch.
                                string[] strExpressionTotals = strExpressionTotal.Split(new char[] { ' ' });
                                if (strExpressionTotals.Length == 2)
                                {
                                    // A source column not found in the salary table shows an error
                                    // for this rule only; the loop goes on to the next
                                    // configuration row.
                                    if (salaryBusiness.DataTable.Columns.Contains(strExpressionTotals[1].Trim()))
                                    {
                                        foreach (DataRow dt in salaryBusiness.DataTable.Rows)
                                        {
                                            // Values are compared as strings, and only differing
                                            // rows are written, so rows already equal keep their
                                            // existing Changed value.
                                            if (dt[dr["Code"].ToString()].ToString() != dt[strExpressionTotals[1].Trim()].ToString())
                                            {
                                                dt[dr["Code"].ToString()] = dt[strExpressionTotals[1].Trim()];
                                                // Changed is set to 2 on each row this copy
                                                // modifies, and EndEdit commits that row's edit.
                                                dt["Changed"] = 2;
                                                dt.EndEdit();
                                            }
                                        }
                                    }
                                    else
                                        GARRERIAMessageBox.ShowErrorMessage(string.Concat(dr["Code"].ToString(), "SET", strExpressionTotal));
                                }
                                else
                                {
                                    // The message is the code, then "SET", then the full
                                    // expression. For code "SN01" and expression "SET A B" it
                                    // reads "SN01SETSET A B".
                                    GARRERIAMessageBox.ShowErrorMessage(string.Concat(dr["Code"].ToString(), "SET", strExpressionTotal));
                                }
                            }
                        }
                    }
                    #endregion
                }

                waitDialog.Hide();
                waitDialog.Dispose();
                sw.Stop();

                string strSuccess = GARRERIAMain.ResourceManager.GetLocalizedText("msgSystemSuccess_Title", "msgTakeTime_Content");
                // The elapsed time is appended in TimeSpan's default format after the localized
                // success text.
                GARRERIAMessageBox.ShowInfoMessage(string.Concat(strSuccess, " ", sw.Elapsed.ToString()));
            }
		    catch (Exception x)
		    {
				waitDialog.Hide();
				waitDialog.Dispose();
                sw.Stop();

				// The exception text is appended to the localized reload-data message and shown as
				// an info message, not an error.
				GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText("msgPr_TimekeepingEmployee_ReLoadData_Title", "msgPr_TimekeepingEmployee_ReLoadData_Content"),
					" ", x.Message));
		    }
        }

        /// <summary>
        /// Runs the base layout save first, then stores each context menu item's state through the
        /// grid manager under this form's name and the permission's grid name.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);

            if (contextMenu != null)
            {
                ToolStripItem item = null;
                // Items are saved only when both the form's contextMenu and the grid's own
                // ContextMenuStrip exist.
                if (grid.ContextMenuStrip != null)
                {
                    for (int i = 0; i < contextMenu.Items.Count; i = i + 1)
                    {
                        // The separator test reads the grid's ContextMenuStrip at index i, while
                        // the saved item is taken from contextMenu at the same index.
                        if (!(grid.ContextMenuStrip.Items[i] is ToolStripSeparator))
                        {
                            item = contextMenu.Items[i];
                            // Visible, Available, Width and ImageIndex are passed as they stand,
                            // then false, then Enabled three times, then an empty string.
                            this.GARRERIAMain.GridManager.SaveLayout(this.Name, this.UserPermission.STenLuoi
                                , item.Name, (item.Visible == true)
                                , item.Available, item.Width, item.ImageIndex, false
                                , (item.Enabled == true), (item.Enabled == true)
                                , (item.Enabled == true), "");
                        }
                    }
                }
            }
        }

        #region Check bảng lương
        /// <summary>
        /// Runs only when the system variable IsEnableCheckSalaryWarning converts to true. It loads
        /// the warning rows for salaryDate and currentUserId and checks each one against the
        /// current group total.
        /// </summary>
        private void ShowSalaryWarnings()
        {
            Boolean bHasWarning = false;
            string strSalaryMessage = string.Empty;
            decimal dOldValue = 0, dOldValue1 = 0, d3 = 0;
            Pr_Salary_Warning mPr_Salary_Warning;
            string strColumn = string.Empty;

            try
            {
                bHasWarning = false;
                // A missing or unconvertible value is swallowed here, which leaves the check
                // disabled.
                try { bHasWarning = System.Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("IsEnableCheckSalaryWarning")); } catch { }

                if (bHasWarning)
                {
                    strSalaryMessage = string.Empty;
                    mPr_Salary_Warning = new Pr_Salary_Warning(GARRERIAMain, salaryDate, currentUserId);
                    if (mPr_Salary_Warning.DataTable.Rows.Count > 0)
                    {
                        strColumn = string.Empty;
                        dOldValue = 0;
                        dOldValue1 = 0;
                        d3 = 0;
                        string val = string.Empty, strPOrganizationCode = string.Empty;

                        foreach (DataRow dr in mPr_Salary_Warning.DataTable.Rows)
                        {
                            strPOrganizationCode = dr["POrganizationCode"].ToString();
                            strColumn = dr["Code"].ToString();
                            // Seven slots are allocated but six are filled; string.Concat treats
                            // the null last slot as empty.
                            string[] strMessages = new string[7];
                            strMessages[0] = "Vượt ";
                            strMessages[1] = salaryBusiness.GetPrOrganizationName(strPOrganizationCode);
                            strMessages[2] = ": ";
                            strMessages[3] = strColumn;
                            strMessages[4] = " - ";
                            // The caption comes from the grid column whose name equals the
                            // warning's Code, so each warned code is looked up as a grid column.
                            strMessages[5] = grid.ViewGrid.Columns[strColumn].Caption;
                            val = string.Concat(strMessages);
                            dOldValue = System.Convert.ToDecimal(dr["OLDVALUE"]);
                            dOldValue1 = System.Convert.ToDecimal(dr["OLDVALUE1"]);
                            // d3 is the current total of this column for the organisation group.
                            // OLDVALUE1 acts as the upper bound and OLDVALUE as the lower bound.
                            d3 = salaryBusiness.GetTotalValueByGroup(strPOrganizationCode, strColumn);

                            // Example: OLDVALUE1 = 500 and d3 = 650 write 150 into the column and
                            // set Status to 0. The line shows 650 and then the excess 150.
                            if (d3 > dOldValue1)
                            {
                                dr[strColumn] = d3 - dOldValue1;
                                dr["Status"] = 0;
                                if (strSalaryMessage.Length == 0)
                                    strSalaryMessage = val + " " + d3.ToString("n0") + GARRERIAMain.ResourceManager.GetLocalizedText("msgTitlePr_SalaryWarning3", "msgBeOverPr_SalaryWarning4") + " " + Convert.ToDecimal(dr[strColumn]).ToString("n0");

                                else
                                    strSalaryMessage = strSalaryMessage + "\n" + val + " " + d3.ToString("n0") + GARRERIAMain.ResourceManager.GetLocalizedText("msgTitlePr_SalaryWarning3", "msgBeOverPr_SalaryWarning4") + " " + Convert.ToDecimal(dr[strColumn]).ToString("n0");

                            }
                            // Example: OLDVALUE = 100 and d3 = 80 set Status to 20 and the column
                            // to 0. The two checks are independent, so when both hold, both run
                            // and this one sets the column to 0.
                            if (d3 < dOldValue)
                            {
                                dr["Status"] = dOldValue - d3;
                                dr[strColumn] = 0;
                                if (strSalaryMessage.Length == 0)
                                    strSalaryMessage = val + " " + d3.ToString("n0") + GARRERIAMain.ResourceManager.GetLocalizedText("msgTitlePr_SalaryWarning3", "msgBeOverPr_SalaryWarning3") + " " + Convert.ToDecimal(dr["Status"]).ToString("n0");
                                else
                                    strSalaryMessage = strSalaryMessage + "\n" + val + " " + d3.ToString("n0") + GARRERIAMain.ResourceManager.GetLocalizedText("msgTitlePr_SalaryWarning3", "msgBeOverPr_SalaryWarning3") + " " + Convert.ToDecimal(dr["Status"]).ToString("n0");
                            }
                        }
                    }

                    // Each breach adds one line joined by "\n", so a single message lists every
                    // warning, and nothing is shown when there were none.
                    if (strSalaryMessage.Length > 1)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(strSalaryMessage);
                    }
                }


            }
            catch (Exception x)
            {
                // Any exception in the check, including a failed decimal conversion, ends the
                // whole check with one error message.
                GARRERIAMessageBox.ShowErrorMessage(x.Message);
            }
        }
        #endregion

        private void OnFormShown(object sender, System.EventArgs e)
        {
           
        }
	}
}
