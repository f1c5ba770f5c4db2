/*
 * Handlers and a layout helper for a salary edit form, all working on the shared salaryBusiness
 * table and the grid bound to it. The tax and formula actions first refuse to run when
 * CheckLockSalaly reports the period locked. They then change salary data and call
 * LoadSalaryData(false, false, "", "") to refresh the grid; the formula action reloads before
 * copying columns, so the copies work on fresh rows. ApplyColumnLayout reads the current user row
 * and the salary config table, keyed by form name, "Success" and field name, to set each grid
 * column's look, editability and number format. Errors in the event handlers are caught and shown
 * in a message box or passed to the exception manager.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using System.Diagnostics;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraBars;
using DevExpress.Utils;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_V1
        : FrmDataEditList
    {
        /// <summary>
        /// Opens the reduce-tax editor modally and continues only when it returns OK with a
        /// working-days table holding at least one row. It then passes "RES_EMPLOYEE_ID" and that
        /// table to SetPIT and reloads the salary grid. A cancelled dialog, a null table or an
        /// empty table ends with no message.
        /// </summary>
        private void ApplyWorkingDaysTax(object sender, EventArgs e)
        {
            try
            {
                if (salaryBusiness.CheckLockSalaly())
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("Common_Message_Locked"), GARRERIAMain.ResourceManager.GetString("Common_Information"));
                    return;
                }
                FrmPr_Employee_Reduce_Tax_EditList frmPr_Employee_Reduce_Tax_EditList = new FrmPr_Employee_Reduce_Tax_EditList(GARRERIAMain);
                // MdiParent is cleared so that ShowDialog can be used; a form that is an MDI child
                // cannot be shown modally.
                frmPr_Employee_Reduce_Tax_EditList.MdiParent = null;
                if (frmPr_Employee_Reduce_Tax_EditList.ShowDialog() == DialogResult.OK && salaryBusiness != null && frmPr_Employee_Reduce_Tax_EditList.TBLWORKING_DAYS != null)
                {
                    if (frmPr_Employee_Reduce_Tax_EditList.TBLWORKING_DAYS.Rows.Count > 0)
                    {
                        WaitDialogForm waitDialogForm = new WaitDialogForm("DlgMsg_010", GARRERIAMain.ResourceManager.GetString("Common_Message_CaptionMessage"), new Size(300, 70));
                        try
                        {
                            // Lets the wait dialog paint before SetPIT blocks the UI thread.
                            Application.DoEvents();
                            salaryBusiness.SetPIT("RES_EMPLOYEE_ID", frmPr_Employee_Reduce_Tax_EditList.TBLWORKING_DAYS);
                            LoadSalaryData(false, false, "", "");
                            waitDialogForm.Hide();
                            waitDialogForm.Dispose();
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("Common_Message_Success"));
                        }
                        catch
                        {
                            // On any failure the inner catch closes the wait dialog so it is not
                            // left open, and shows a generic failure without the exception text;
                            // only exceptions outside this block reach the outer handler with full
                            // details.
                            waitDialogForm.Hide();
                            waitDialogForm.Dispose();
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("Process_not_Successful"), GARRERIAMain.ResourceManager.GetString("Common_Message_Failure"));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message, GARRERIAMain.ResourceManager.GetString("Common_Error"), ex.ToString());
            }
        }

        /// <summary>
        /// Checks the salary formulas with CheckSysFormCalculation and reloads salary data. It then
        /// applies every editable "=COPY/&lt;column&gt;" config row by copying the source column
        /// into the FIELD_NAME column on all salary rows, and reports the elapsed time. "=SOURCE"
        /// rows pass the first filter but change nothing, because only the "=COPY" branch acts.
        /// </summary>
        private void ValidateSalaryFormulas(object sender, EventArgs e)
        {
            if (salaryBusiness.CheckLockSalaly())
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("Common_Message_Locked"), GARRERIAMain.ResourceManager.GetString("Common_Information"));
                return;
            }
            Stopwatch stopwatch = new Stopwatch();
            try
            {
                stopwatch.Start();
                string ErrorMsg = string.Empty;
                // A failed check shows the ErrorMsg that CheckSysFormCalculation filled in, and
                // stops before any reload or copy.
                if (!DataObject.CheckSysFormCalculation(DataObject.DataTable, ref ErrorMsg, false, false))
                {
                    GARRERIAMessageBox.ShowErrorMessage(ErrorMsg);
                    return;
                }
                LoadSalaryData(false, false, "", "");
                foreach (DataRow configRow in salaryBusiness.mPr_Employee_Salary_Config_V1.DataTable.Rows)
                {
                    // Only config rows whose FORMULA starts with "=SOURCE" or "=COPY" are looked at
                    // here; every other row is skipped.
                    if (!configRow["FORMULA"].ToString().StartsWith("=SOURCE") && !configRow["FORMULA"].ToString().StartsWith("=COPY"))
                    {
                        continue;
                    }
                    // Only rows whose FIELD_NAME has more than four characters and whose
                    // IS_READONLY converts to 0 are applied; a read-only row, or a short name such
                    // as "BAS", is skipped without a message.
                    if (configRow["FIELD_NAME"].ToString().Length > 4 && Convert.ToInt16(configRow["IS_READONLY"]) == 0)
                    {
                        string formula = configRow["FORMULA"].ToString().Trim()
                            .Trim();
                        // FORMULA must have the form "=COPY/<column>". For example,
                        // "=COPY/BASIC" splits on '/' into ["=COPY", "BASIC"], and BASIC is copied
                        // into the column named by FIELD_NAME on every salary row.
                        if (formula.StartsWith("=COPY"))
                        {
                            string[] formulaParts = formula.Split('/');
                            if (formulaParts.Length == 2)
                            {
                                // The source name is trimmed after the split, so "=COPY/ BASIC"
                                // still finds the BASIC column.
                                if (salaryBusiness.DataTable.Columns.Contains(formulaParts[1].Trim()))
                                {
                                    foreach (DataRow salaryRow in salaryBusiness.DataTable.Rows)
                                    {
                                        // FIELD_NAME is used as the target column name. If the salary
                                        // table has no such column, the indexer throws and the
                                        // remaining config rows are not processed.
                                        salaryRow[configRow["FIELD_NAME"].ToString()] = salaryRow[formulaParts[1].Trim()];
                                        // EndEdit commits each row's copied value before the next
                                        // row is written.
                                        salaryRow.EndEdit();
                                    }
                                    // After a successful copy, continue skips the error message
                                    // below, so that message is shown only when the source column
                                    // is missing.
                                    continue;
                                }
                                GARRERIAMessageBox.ShowErrorMessage(configRow["FORMULA"].ToString() + "=COPY/" + formula);
                            }
                            else
                            {
                                // A formula with no '/' or with more than one, such as "=COPY" or
                                // "=COPY/A/B", splits into a count other than 2 and lands here.
                                GARRERIAMessageBox.ShowErrorMessage(configRow["FORMULA"].ToString() + "=COPY/" + formula);
                            }
                        }
                    }
                }
                stopwatch.Stop();
                // Elapsed time is shown as hours, minutes and seconds, so a 75-second run reads
                // 00:01:15.
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("Common_Message_Success") + "\r\n" + GARRERIAMain.ResourceManager.GetString("FrmPr_Salary_Result_19") + stopwatch.Elapsed.ToString(@"hh\:mm\:ss"));
            }
            catch (Exception ex)
            {
                // Any exception, including a missing FIELD_NAME column, stops the loop; rows
                // already copied keep their new values, and the exception text is appended to the
                // failure caption.
                stopwatch.Stop();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("Process_not_Successful"), GARRERIAMain.ResourceManager.GetString("Common_Message_Failure") + ex.Message);
            }
        }

        /// <summary>
        /// Opens the salary warning dialog modally with the period end date, the key filter and the
        /// grid view; exceptions go to the exception manager instead of a message box.
        /// </summary>
        private void ShowSalaryWarning(object sender, EventArgs e)
        {
            try
            {
                FrmPr_Salary_Warning frmPr_Salary_Warning = new FrmPr_Salary_Warning(GARRERIAMain, endDate, keyFilter, grid.ViewGrid);
                DialogResult dialogResult = frmPr_Salary_Warning.ShowDialog();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Reads the focused row's Money and ORG_ID and its handle into locals; a null cell value
        /// makes ToString throw, and the catch turns that into an error message.
        /// </summary>
        private void ReadFocusedRowValues(object sender, EventArgs e)
        {
            try
            {
                string str = grid.ViewGrid.GetFocusedRowCellValue("Money").ToString();
                string str2 = grid.ViewGrid.GetFocusedRowCellValue("ORG_ID").ToString();
                int focusedRowHandle = grid.ViewGrid.FocusedRowHandle;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Applies per-user and per-column layout to the salary grid from currentRow and the salary
        /// config table. Non-admin users get five action buttons disabled, the whole grid made
        /// read-only and the config toolbar item hidden.
        /// </summary>
        private void ApplyColumnLayout()
        {
            decimal decimalPlaces = default(decimal);
            DataRow configRow = null;
            // HIDE_COLUMNS is read once and checked against each column's Name at the end of the
            // loop.
            string hiddenColumns = currentRow["HIDE_COLUMNS"].ToString();
            if (!Convert.ToBoolean(currentRow["IS_ADMIN"]))
            {
                actionButton1.Enabled = false;
                actionButton5.Enabled = false;
                actionButton42.Enabled = false;
                actionButton32.Enabled = false;
                actionButton22.Enabled = false;
                grid.ViewGrid.OptionsBehavior.Editable = false;
                ToolBar.ConfigVisible = BarItemVisibility.Never;
            }
            foreach (GridColumn gridColumn in grid.ViewGrid.Columns)
            {
                // Rows.Find needs the config table's primary key to be these three values in this
                // order: the form Name in upper case, "Success" and the column's FieldName. A
                // column with no match keeps its designer settings and is only checked against the
                // hidden list.
                configRow = salaryBusiness.mPr_Employee_Salary_Config_V1.DataTable.Rows.Find(new object[3]
                {
                    Name.ToUpper(),
                    "Success",
                    gridColumn.FieldName
                });
                if (configRow != null)
                {
                    GARRERIAGridColumnInfo garreRiaGridColumnInfo = Pr_Data_Config.LoadUpdateConfigGrid(configRow);
                    gridColumn.VisibleIndex = garreRiaGridColumnInfo.VisibleIndex;
                    gridColumn.Visible = garreRiaGridColumnInfo.Visible;
                    gridColumn.Width = garreRiaGridColumnInfo.Width;
                    // The IS_READONLY branches below set AllowEdit again in every case, so they,
                    // not this Enabled value, decide editability.
                    gridColumn.OptionsColumn.AllowEdit = garreRiaGridColumnInfo.Enabled;
                    gridColumn.OptionsFilter.AllowFilter = garreRiaGridColumnInfo.Filtered;
                    gridColumn.Caption = garreRiaGridColumnInfo.DisplayName;
                    gridColumn.ToolTip = gridColumn.FieldName + " - " + gridColumn.Caption + " - " + configRow["DESCRIPTIONS"].ToString();
                    gridColumn.Fixed = (garreRiaGridColumnInfo.FixColumn ? FixedStyle.Left : FixedStyle.None);
                    if (garreRiaGridColumnInfo.IsSum)
                    {
                        grid.SetSummary(gridColumn, garreRiaGridColumnInfo.SumType);
                    }
                    IRequire require = gridColumn as IRequire;
                    if (require != null)
                    {
                        require.Require = garreRiaGridColumnInfo.Require;
                        if (require.Require)
                        {
                            // Required columns get the system tooltip colour as cell background; a
                            // HEADER_BACKGROUND value set below replaces it.
                            gridColumn.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                            gridColumn.AppearanceCell.Options.UseBackColor = true;
                        }
                    }
                    if (configRow["HEADER_BACKGROUND"].ToString() != string.Empty)
                    {
                        int result = 0;
                        // A numeric value is taken as a packed ARGB integer, so "-65536" gives
                        // opaque red; any other text goes to String2Color.
                        if (int.TryParse(configRow["HEADER_BACKGROUND"].ToString(), out result))
                        {
                            System.Drawing.Color backColor = System.Drawing.Color.FromArgb(result);
                            gridColumn.AppearanceCell.BackColor = backColor;
                        }
                        else
                        {
                            gridColumn.AppearanceCell.BackColor = GARRERIA.Base.Utilities.Functions.String2Color(configRow["HEADER_BACKGROUND"].ToString());
                        }
                    }
                    if (Convert.ToBoolean(configRow["IS_READONLY"]))
                    {
                        // Read-only columns whose FieldName starts with C or T (either case) are
                        // locked without being added to columnNameList, and IS_READONLY is written
                        // back as 1 on their config row. All other read-only columns are locked
                        // and have their Name appended with a trailing '|'.
                        if (!gridColumn.FieldName.ToUpper().StartsWith("C") && !gridColumn.FieldName.ToUpper().StartsWith("T"))
                        {
                            gridColumn.OptionsColumn.AllowEdit = false;
                            // Both branches produce the same text, name plus '|', because the list
                            // starts empty; this method never clears columnNameList, so calling it
                            // again appends the names a second time.
                            if (columnNameList == string.Empty)
                            {
                                columnNameList = gridColumn.Name + "|";
                            }
                            else
                            {
                                columnNameList = columnNameList + gridColumn.Name + "|";
                            }
                        }
                        else
                        {
                            configRow["IS_READONLY"] = 1;
                            configRow.EndEdit();
                            gridColumn.OptionsColumn.AllowEdit = false;
                        }
                    }
                    else
                    {
                        gridColumn.OptionsColumn.AllowEdit = true;
                    }
                    if (gridColumn.ColumnEdit.DisplayFormat.FormatType == DevExpress.Utils.FormatType.Numeric)
                    {
                        decimalPlaces = 0m;
                        // A DECIMALS value of 3 or less gives no decimals, so DECIMALS 2 shows
                        // "n0" while DECIMALS 5 shows "n5".
                        if (Convert.ToInt16(configRow["DECIMALS"]) > 3)
                        {
                            decimalPlaces = Convert.ToInt16(configRow["DECIMALS"]);
                        }
                        RepositoryItemTextEdit repositoryItemTextEdit = gridColumn.ColumnEdit as RepositoryItemTextEdit;
                        // BeginInit and EndInit group the display, edit and mask format changes so
                        // the editor applies them together.
                        repositoryItemTextEdit.BeginInit();
                        repositoryItemTextEdit.DisplayFormat.FormatString = "n" + decimalPlaces.ToString();
                        repositoryItemTextEdit.EditFormat.FormatString = "n" + decimalPlaces.ToString();
                        repositoryItemTextEdit.Mask.EditMask = "n" + decimalPlaces.ToString();
                        repositoryItemTextEdit.EndInit();
                    }
                }
                // The hidden-list check runs for every column, matched or not, after the config
                // settings. It therefore overrides a config Visible of true, and it also removes
                // the column from the customization form so the user cannot show it again.
                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(gridColumn.Name, hiddenColumns))
                {
                    gridColumn.Visible = false;
                    gridColumn.OptionsColumn.ShowInCustomizationForm = false;
                }
            }
        }
    }
}
