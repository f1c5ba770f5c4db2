/*
 * Recomputes configured columns of the salary-evaluation table for each non-deleted row, then
 * re-applies column expressions; the form's menu-layout saving and disposal also live here.
 * UpdateSalaryEvaClick walks the salary config rows. A formula starting with HMAC: copies another
 * column of the same table. Any other non-system formula runs as SQL through
 * Pr_Employee_Salary_Config.Execute_SQl_Column, and its first result column is matched to rows by
 * Employee_IDNumber. Both click handlers refuse to run while salaryEvaBusiness.Is_lock is set,
 * share the waitDialog field, and finish by calling ApplyColumnExpressions and showing the elapsed
 * time.
 */
namespace GARRERIA.HRMUI.PR
{
    using DevExpress.Utils;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.PR;
    using GARRERIA.HRMUI;
    using GARRERIA.ShareBusiness;
    using GARRERIA.Tools;
    using System;
    using System.Collections;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FrmPr_Employee_Salary_Eva_N : FrmDataEditList
    {
        /// <summary>
        /// Recalculates every configurable column in one pass over mPr_Employee_Salary_Config, then
        /// refreshes the expressions. A config row with a bad formula or failed query only shows an
        /// error and is skipped, so the remaining rows still run. An exception anywhere aborts the
        /// whole pass and lands in the outer catch.
        /// </summary>
        private void UpdateSalaryEvaClick(object sender, EventArgs e)
        {
            // Locked data is never recalculated; the user gets the locked message and nothing is
            // touched.
            if (this.salaryEvaBusiness.Is_lock)
            {
                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("M055", "Số liệu đã khóa !!"));
                return;
            }
            try
            {
                this.waitDialog = new WaitDialogForm("Please wait...", base.GARRERIAMain.ResourceManager.GetLocalizedText("Pr_Employee_TaxGeneral_New005", "Annual tax generation"), new Size(0x150, 0x14E));
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();
                DataRow resultRow = null;
                // The enumerator is walked by hand and disposed in the matching finally block at
                // the end of the loop.
                IEnumerator configEnumerator = this.salaryEvaBusiness.mPr_Employee_Salary_Config.DataTable.Rows.GetEnumerator();
                try
                {
                    while (configEnumerator.MoveNext())
                    {
                        string fieldFormula;
                        string[] formulaParts;
                        DataTable searchTable;
                        DataRow configRow = (DataRow)configEnumerator.Current;
                        // Only config rows whose Field_Code starts with Exec: or HMAC: and that
                        // have a non-empty Formula are processed; all others are ignored silently.
                        if ((configRow["Field_Code"].ToString().StartsWith("Exec:") || configRow["Field_Code"].ToString().StartsWith("HMAC:")) && (configRow["Formula"].ToString().Length > 0))
                        {
                            // Rows flagged Is_system (non-zero) are left unchanged here.
                            if (Convert.ToInt16(configRow["Is_system"]) == 0)
                            {
                                fieldFormula = configRow["Formula"].ToString().Trim();
                                // The HMAC: prefix is tested on the Formula, not on Field_Code, so
                                // either Field_Code prefix can hold a copy formula.
                                if (fieldFormula.StartsWith("HMAC:"))
                                {
                                    string formula = fieldFormula;
                                    char[] separator = new char[1];
                                    separator[0] = ':';
                                    // Splitting on ':' must yield exactly two parts. For example,
                                    // "HMAC: Base_Salary" gives "HMAC" and " Base_Salary", trimmed
                                    // to Base_Salary, while "HMAC:a:b" gives three parts and is
                                    // reported as a configuration error.
                                    formulaParts = formula.Split(separator);
                                    if (formulaParts.Length == 2)
                                    {
                                        // The source column must exist in the salary table;
                                        // otherwise the copy is reported as misconfigured.
                                        if (this.salaryEvaBusiness.DataTable.Columns.Contains(formulaParts[1].Trim()))
                                        {
                                            IEnumerator copyEnumerator = this.salaryEvaBusiness.DataTable.Rows.GetEnumerator();
                                            try
                                            {
                                                while (copyEnumerator.MoveNext())
                                                {
                                                    DataRow salaryRow = (DataRow)copyEnumerator.Current;
                                                    // Reading a column of a deleted DataRow throws, so
                                                    // deleted rows are skipped.
                                                    if (salaryRow.RowState == DataRowState.Deleted)
                                                    {
                                                        continue;
                                                    }
                                                    // Copies the source value into the Field_Code column
                                                    // row by row, with no type check; an incompatible
                                                    // value throws and aborts the whole pass.
                                                    salaryRow[configRow["Field_Code"].ToString()] = salaryRow[formulaParts[1].Trim()];
                                                    salaryRow.EndEdit();
                                                }
                                            }
                                            finally
                                            {
                                                IDisposable disposable = copyEnumerator as IDisposable;
                                                if (disposable != null)
                                                {
                                                    disposable.Dispose();
                                                }
                                            }
                                            // After a successful copy, the loop moves straight to
                                            // the next config row and skips the SQL path.
                                            continue;
                                        }
                                        GARRERIAMessageBox.ShowErrorMessage(string.Concat(configRow["Field_Code"].ToString(), " chưa đúng cấu hình ", fieldFormula));
                                        continue;
                                    }
                                    GARRERIAMessageBox.ShowErrorMessage(string.Concat(configRow["Field_Code"].ToString(), " chưa đúng cấu hình ", fieldFormula));
                                    continue;
                                }
                                // Each @Company_id token is replaced by dayEnd and each
                                // @Division_list token by dayStart, both formatted as yyyyMMdd
                                // (for example 20240131), before the text runs as SQL.
                                fieldFormula = fieldFormula.Replace("@Company_id", this.dayEnd.ToString("yyyyMMdd"));
                                fieldFormula = fieldFormula.Replace("@Division_list", this.dayStart.ToString("yyyyMMdd"));
                                string messageCode = string.Empty;
                                // messageCode is filled by the call and is shown to the user when
                                // the query gives nothing back.
                                DataTable resultTable = Pr_Employee_Salary_Config.Execute_SQl_Column(base.GARRERIAMain, fieldFormula, ref messageCode);
                                // A null or empty result leaves the column unchanged for all rows
                                // and reports the execution error.
                                if ((resultTable == null) || (resultTable.Rows.Count == 0))
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(string.Concat(configRow["Field_Code"].ToString(), " Lỗi thi hành ", messageCode));
                                    continue;
                                }
                                // The target column's type decides which result-column types are
                                // accepted. A String target takes String, Char, Decimal or Double;
                                // a Decimal target takes Decimal or Double; a Double target takes
                                // only Double; an Int32 target takes Int32 or Int64. Other target
                                // types are not checked. If Field_Code names no column, the
                                // indexer returns null, and reading DataType throws into the outer
                                // catch.
                                if (this.salaryEvaBusiness.DataTable.Columns[configRow["Field_Code"].ToString()].DataType == Type.GetType("System.String"))
                                {
                                    if (((resultTable.Columns[0].DataType != Type.GetType("System.String")) && (resultTable.Columns[0].DataType != Type.GetType("System.Char"))) && ((resultTable.Columns[0].DataType != Type.GetType("System.Decimal")) && (resultTable.Columns[0].DataType != Type.GetType("System.Double"))))
                                    {
                                        messageCode = string.Concat("Dữ liệu cột [Return] không hợp lệ: ", fieldFormula);
                                        GARRERIAMessageBox.ShowErrorMessage(string.Concat(configRow["Field_Code"].ToString(), " Lỗi thi hành ", messageCode));
                                        continue;
                                    }
                                }
                                else if (this.salaryEvaBusiness.DataTable.Columns[configRow["Field_Code"].ToString()].DataType == Type.GetType("System.Decimal"))
                                {
                                    if ((resultTable.Columns[0].DataType != Type.GetType("System.Decimal")) && (resultTable.Columns[0].DataType != Type.GetType("System.Double")))
                                    {
                                        messageCode = string.Concat("Dữ liệu cột [Return] không hợp lý: ", fieldFormula);
                                        GARRERIAMessageBox.ShowErrorMessage(string.Concat(configRow["Field_Code"].ToString(), " Lỗi thi hành ", messageCode));
                                        continue;
                                    }
                                }
                                else if (this.salaryEvaBusiness.DataTable.Columns[configRow["Field_Code"].ToString()].DataType == Type.GetType("System.Double"))
                                {
                                    if (resultTable.Columns[0].DataType != Type.GetType("System.Double"))
                                    {
                                        messageCode = string.Concat("Dữ liệu cột [Return] không hợp: ", fieldFormula);
                                        GARRERIAMessageBox.ShowErrorMessage(string.Concat(configRow["Field_Code"].ToString(), " Lỗi thi hành ", messageCode));
                                        continue;
                                    }
                                }
                                else if (this.salaryEvaBusiness.DataTable.Columns[configRow["Field_Code"].ToString()].DataType == Type.GetType("System.Int32"))
                                {
                                    if ((resultTable.Columns[0].DataType != Type.GetType("System.Int32")) && (resultTable.Columns[0].DataType != Type.GetType("System.Int64")))
                                    {
                                        messageCode = string.Concat("Dữ liệu cột [Return ] không hợp lệ: ", fieldFormula);
                                        GARRERIAMessageBox.ShowErrorMessage(string.Concat(configRow["Field_Code"].ToString(), " Lỗi thi hành ", messageCode));
                                        continue;
                                    }
                                }
                                // Writes the query's first result column into each non-deleted
                                // salary row.
                                IEnumerator salaryRowEnumerator = this.salaryEvaBusiness.DataTable.Rows.GetEnumerator();
                                try
                                {
                                    while (salaryRowEnumerator.MoveNext())
                                    {
                                        DataRow salaryRow = (DataRow)salaryRowEnumerator.Current;
                                        // Deleted rows are skipped because reading a column of a
                                        // deleted DataRow throws, as in the HMAC copy loop
                                        // above.
                                        if (salaryRow.RowState != DataRowState.Deleted)
                                        {
                                            searchTable = resultTable;
                                            object[] keys = new object[1];
                                            keys[0] = salaryRow["Employee_IDNumber"];
                                            // DataRowCollection.Find looks up resultTable's
                                            // primary key. If resultTable has no primary key, it
                                            // throws MissingPrimaryKeyException, which ends the
                                            // whole pass in the outer catch.
                                            resultRow = searchTable.Rows.Find(keys);
                                            if (resultRow != null)
                                            {
                                                salaryRow[configRow["Field_Code"].ToString()] = resultRow[0];
                                            }
                                            else
                                            {
                                                // An employee missing from the result gets 0, which
                                                // a String column stores as "0".
                                                salaryRow[configRow["Field_Code"].ToString()] = 0;
                                            }
                                            // EndEdit commits the assignment before the next row
                                            // is processed.
                                            salaryRow.EndEdit();
                                        }
                                    }
                                }
                                finally
                                {
                                    IDisposable disposable = salaryRowEnumerator as IDisposable;
                                    if (disposable != null)
                                    {
                                        disposable.Dispose();
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    IDisposable disposable = configEnumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                // Runs once, after every config column has been filled, so the expressions see the
                // new values.
                this.ApplyColumnExpressions();
                this.waitDialog.Hide();
                this.waitDialog.Dispose();
                stopwatch.Stop();
                string successMessage = base.GARRERIAMain.ResourceManager.GetLocalizedText("M247", "Thi hành thành công ");
                string timeLabel = "Execute time: ";
                TimeSpan elapsed = stopwatch.Elapsed;
                // The elapsed time uses the hours component, so a run of 75 seconds shows as
                // 00:01:15.
                GARRERIAMessageBox.ShowInfoMessage(string.Concat(successMessage, timeLabel, elapsed.ToString(@"hh\:mm\:ss")));
            }
            catch (Exception exception)
            {
                // The failure message is shown and the exception goes to the exception manager.
                // Rows already written before the failure keep their new values.
                this.waitDialog.Hide();
                this.waitDialog.Dispose();
                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("M253", "Thi hành thất bại"));
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Re-applies only the column expressions without rerunning any formula, under the same
        /// lock rule and timing as the update. On failure, the exception text is appended to the
        /// message instead of being passed to the exception manager.
        /// </summary>
        private void ReloadSalaryEvaClick(object sender, EventArgs e)
        {
            if (this.salaryEvaBusiness.Is_lock)
            {
                GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("M055", "Số liệu đã khóa !!"));
            }
            else
            {
                this.waitDialog = new WaitDialogForm("Please wait...", base.GARRERIAMain.ResourceManager.GetLocalizedText("Pr_Employee_TaxGeneral_New005", "Annual tax generation"), new Size(300, 350));
                Stopwatch stopwatch = new Stopwatch();
                try
                {
                    stopwatch.Start();
                    this.ApplyColumnExpressions();
                    this.waitDialog.Hide();
                    this.waitDialog.Dispose();
                    stopwatch.Stop();
                    string successMessage = base.GARRERIAMain.ResourceManager.GetLocalizedText("M247", "Thi hành thành công ");
                    string timeLabel = "Execute time: ";
                    TimeSpan elapsed = stopwatch.Elapsed;
                    GARRERIAMessageBox.ShowInfoMessage(string.Concat(successMessage, timeLabel, elapsed.ToString(@"hh\:mm\:ss")));
                }
                catch (Exception exception)
                {
                    this.waitDialog.Hide();
                    this.waitDialog.Dispose();
                    stopwatch.Stop();
                    // Produces text such as the failure message, then ", ", then
                    // exception.Message.
                    GARRERIAMessageBox.ShowInfoMessage(string.Format("{0}{1}{2}", base.GARRERIAMain.ResourceManager.GetLocalizedText("M253", "Thi hành thất bại"), ", ", exception.Message));
                }
            }
        }

        private void HandleNoOpClick(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Saves the base layout first, then records context-menu items through
        /// GridManager.SaveMenuLayout when a context menu exists.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            if (this.gridContextMenu != null)
            {
                ToolStripItem menu = null;
                // The index steps by two, so only items 0, 2, 4 and so on are recorded.
                for (int i = 0; i < this.gridContextMenu.Items.Count; i += 2)
                {
                    if (this.grid.ContextMenuStrip.Items[i] != null)
                    {
                        menu = this.gridContextMenu.Items[i];
                        // (i / 2) != 0 is false only for the first recorded item. The shortcut
                        // argument is 0 when the item has no ShortcutKeys and 1 otherwise; the
                        // cast to ToolStripMenuItem throws for any other item kind.
                        base.GARRERIAMain.GridManager.SaveMenuLayout(base.Name, "ccec830bbfb5ee9c1ea03ec12d94064ce", menu.Name, (i / 2) != 0, menu.Available, menu.Width, menu.ImageIndex, false, (((ToolStripMenuItem)menu).ShortcutKeys.ToString() == "None") ? 0 : 1, menu.Alignment, 0, "");
                    }
                }
            }
        }


        /// <summary>
        /// Disposes the designer components container before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
