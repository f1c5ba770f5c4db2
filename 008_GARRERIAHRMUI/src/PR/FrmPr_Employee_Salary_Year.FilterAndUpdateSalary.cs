/*
 * Adds three grid actions to the yearly salary editing form: a reconciliation filter, filling
 * salary columns from configured queries, and recalculation. A toggle applies or clears a custom
 * filter on the gross-income column, and it tracks its state in the shared filterToggleCount
 * field. The update handler walks the salary config rows and fills year-table columns. It does
 * this either by copying another column or by running a date-substituted query whose rows are
 * matched to employees by id, and then it calls LoadColumnExpressions. The recalculate handler
 * calls only LoadColumnExpressions. Both handlers refuse to run while the salary year is locked,
 * and both time their work behind a wait dialog.
 */
using System;
using System.Data;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Year : FrmDataEditList
    {
        /// <summary>
        /// Keeps only the rows where gross income plus allowance minus total insurance minus son
        /// deduction equals taxable, or where total insurance is 1. It then refreshes the grid
        /// summaries so the totals follow the filtered rows. For example, gross 1000, allowance
        /// 200, insurance 100, deduction 50 and taxable 1050 keeps the row, while taxable 1000
        /// hides it unless insurance is 1. Any exception is swallowed.
        /// </summary>
        private void ApplyBlankColumnFilter()
        {
            try
            {
                grid.ViewGrid.Columns[TN_PR_SALARY_YEAR.COLUMN_GROSS_INCOME].FilterInfo =
                    new ColumnFilterInfo(ColumnFilterType.Custom, "", string.Format("[{0}]+[{1}]-[{2}]-[{3}]=[{4}] or [{5}]={6}", TN_PR_SALARY_YEAR.COLUMN_GROSS_INCOME, TN_PR_SALARY_YEAR.COLUMN_ALLOWANCEAMT, TN_PR_SALARY_YEAR.COLUMN_TOTAL_INSUR, TN_PR_SALARY_YEAR.COLUMN_SON_DEDUCT_AMT, TN_PR_SALARY_YEAR.COLUMN_TAXABLE, TN_PR_SALARY_YEAR.COLUMN_TOTAL_INSUR, 1));
                grid.ViewGrid.UpdateSummary();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Even counts apply the filter and odd counts clear it, so clicks alternate: 0 applies, 1
        /// clears, 2 applies again. The counter is incremented only after the action and tooltip
        /// are set, and any other write to filterToggleCount shifts this alternation.
        /// </summary>
        private void OnFilterToggleClick(object sender, EventArgs e)
        {
            if (filterToggleCount % 2 == 0)
            {
                ApplyBlankColumnFilter();
                filterButton.ToolTip = "Lập bảng đối chiếu tiền lương";
            }
            else
            {
                grid.ViewGrid.ClearColumnsFilter();
                filterButton.ToolTip = "Xóa bảng đối chiếu tiền lương";
            }
            filterToggleCount += 1;
        }

        private void OnUpdateSalaryClick(object sender, EventArgs e)
        {
            // A locked salary year is rejected before the wait dialog opens or any row is touched.
            if (salaryYear.Is_lock)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("PR_Warning_Body", "PR_Warning_Lock_Body"));
                return;
            }
            try
            {
                // The wait dialog is hidden and disposed both after a successful run and in the
                // catch block.
                waitDialog = new WaitDialogForm("Đang lấy thông tin...", GARRERIAMain.ResourceManager.GetLocalizedText("PR_Wait_Body", "Vui lòng đợi giây lát"), new Size(200, 80));
                System.Diagnostics.Stopwatch objSW = new System.Diagnostics.Stopwatch();
                objSW.Start();
                DataRow drEmployee = null;
                // A config row is processed only if its formula value starts with the gross income
                // or net amount column name, its SQL text is longer than two characters, and its
                // execute flag is 0. The formula value names the year-table column to fill.
                foreach (DataRow dr in salaryYear.mPr_Employee_Salary_Config.DataTable.Rows)
                {
                    if (dr[TN_PR_SALARY_CONFIG.COLUMN_FORMULA].ToString().StartsWith(TN_PR_SALARY_YEAR.COLUMN_GROSS_INCOME)
                        || dr[TN_PR_SALARY_CONFIG.COLUMN_FORMULA].ToString().StartsWith(TN_PR_SALARY_MONTH.COLUMN_NET_AMOUNT))
                    {
                        if (dr[TN_PR_SALARY_CONFIG.COLUMN_SQL_SQL].ToString().Length > 2)
                        {
                            if (Convert.ToInt16(dr[TN_PR_SALARY_CONFIG.COLUMN_IS_EXECUTE]) == 0)
                            {
                                string formula = dr[TN_PR_SALARY_CONFIG.COLUMN_SQL_SQL].ToString().Trim();
                                // SQL that starts with the direct prefix copies one year-table
                                // column into another without querying. The text is split on the
                                // first character of TN_SPLIT and must yield exactly two parts,
                                // the second naming an existing column. Anything else shows an
                                // error and moves on to the next config row.
                                if (formula.StartsWith(TN_PR_SALARY_CONFIG.TN_TN_DIRECT))
                                {
                                    string substr = formula;
                                    string[] vtemp = substr.Split(new char[1]
                                    {
                                        TN_PR_SALARY_CONFIG.TN_SPLIT[0]
                                    });
                                    if (vtemp.Length == 2)
                                    {
                                        if (salaryYear.DataTable.Columns.Contains(vtemp[1].Trim()))
                                        {
                                            foreach (DataRow dtrow in salaryYear.DataTable.Rows)
                                            {
                                                // Deleted rows are skipped because reading their
                                                // current values throws.
                                                if (dtrow.RowState == DataRowState.Deleted)
                                                {
                                                    continue;
                                                }
                                                dtrow[dr[TN_PR_SALARY_CONFIG.COLUMN_FORMULA].ToString()] = dtrow[vtemp[1].Trim()];
                                                dtrow.EndEdit();
                                            }
                                            // After the copy, processing moves to the next config
                                            // row without running any query.
                                            continue;
                                        }
                                        GARRERIAMessageBox.ShowErrorMessage(dr[TN_PR_SALARY_CONFIG.COLUMN_FORMULA].ToString() + " co câu lệnh thực thi không chính xác " + formula);
                                        continue;
                                    }
                                    GARRERIAMessageBox.ShowErrorMessage(dr[TN_PR_SALARY_CONFIG.COLUMN_FORMULA].ToString() + " co câu lệnh thực thi không chính xác " + formula);
                                    continue;
                                }
                                // The placeholders named by the year and period column constants
                                // are replaced with the end and start dates as yyyy-MM-dd text
                                // before the query runs.
                                formula = formula.Replace(TN_PR_SALARY_YEAR.COLUMN_YEAR, dayEnd.ToString("yyyy-MM-dd"));
                                formula = formula.Replace(TN_PR_SALARY_YEAR.COLUMN_PERIOD, dayStart.ToString("yyyy-MM-dd"));
                                string msg = string.Empty;
                                // Execute_SQl_Column can report a message through msg. A null or
                                // empty result shows that message and skips the config row,
                                // leaving the target column unchanged.
                                DataTable dtbData = Pr_Employee_Salary_Config.Execute_SQl_Column(GARRERIAMain, formula, ref msg);
                                if (dtbData == null || dtbData.Rows.Count == 0)
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(dr[TN_PR_SALARY_CONFIG.COLUMN_FORMULA].ToString() + " Không có dữ liệu thực thi " + msg);
                                    continue;
                                }
                                // The target column type is compared with the type of the result's
                                // second column. String targets accept string, decimal, double or
                                // int; double targets accept double or int; int targets accept
                                // only int; datetime targets accept datetime or date. Other target
                                // types pass unchecked, and a mismatch shows an error and skips
                                // the config row.
                                Type colType = salaryYear.DataTable.Columns[dr[TN_PR_SALARY_CONFIG.COLUMN_FORMULA].ToString()].DataType;
                                Type tblcolType = dtbData.Columns[1].DataType;
                                if (colType == Type.GetType(DataType.STRING) && tblcolType != Type.GetType(DataType.STRING)
                                    && tblcolType != Type.GetType(DataType.DECIMAL) && tblcolType != Type.GetType(DataType.DOUBLE)
                                    && tblcolType != Type.GetType(DataType.INT))
                                {
                                    msg = "Kiểu dữ liệu của trường không khớp! " + formula;
                                    GARRERIAMessageBox.ShowErrorMessage(dr[TN_PR_SALARY_CONFIG.COLUMN_FORMULA].ToString() + " Không có dữ liệu thực thi " + msg);
                                    continue;
                                }
                                colType = salaryYear.DataTable.Columns[dr[TN_PR_SALARY_CONFIG.COLUMN_FORMULA].ToString()].DataType;
                                tblcolType = dtbData.Columns[1].DataType;
                                if (colType == Type.GetType(DataType.DOUBLE) && tblcolType != Type.GetType(DataType.DOUBLE)
                                    && tblcolType != Type.GetType(DataType.INT))
                                {
                                    msg = "Kiểu dữ liệu của trường không khớp! " + formula;
                                    GARRERIAMessageBox.ShowErrorMessage(dr[TN_PR_SALARY_CONFIG.COLUMN_FORMULA].ToString() + " Không có dữ liệu thực thi " + msg);
                                    continue;
                                }
                                colType = salaryYear.DataTable.Columns[dr[TN_PR_SALARY_CONFIG.COLUMN_FORMULA].ToString()].DataType;
                                tblcolType = dtbData.Columns[1].DataType;
                                if (colType == Type.GetType(DataType.INT) && tblcolType != Type.GetType(DataType.INT))
                                {
                                    msg = "Kiểu dữ liệu của trường không khớp! " + formula;
                                    GARRERIAMessageBox.ShowErrorMessage(dr[TN_PR_SALARY_CONFIG.COLUMN_FORMULA].ToString() + " Không có dữ liệu thực thi " + msg);
                                    continue;
                                }
                                colType = salaryYear.DataTable.Columns[dr[TN_PR_SALARY_CONFIG.COLUMN_FORMULA].ToString()].DataType;
                                tblcolType = dtbData.Columns[1].DataType;
                                if (colType == Type.GetType(DataType.DATETIME) && tblcolType != Type.GetType(DataType.DATETIME)
                                    && tblcolType != Type.GetType(DataType.DATE))
                                {
                                    msg = "Kiểu dữ liệu của trường không khớp! " + formula;
                                    GARRERIAMessageBox.ShowErrorMessage(dr[TN_PR_SALARY_CONFIG.COLUMN_FORMULA].ToString() + " Không có dữ liệu thực thi " + msg);
                                    continue;
                                }
                                // Each non-deleted year row looks up its employee id with
                                // Rows.Find, which searches the result table's primary key. A
                                // match writes the result's second column, and employees missing
                                // from the result get 0.
                                foreach (DataRow drTemp in salaryYear.DataTable.Rows)
                                {
                                    if (drTemp.RowState == DataRowState.Deleted)
                                    {
                                        continue;
                                    }
                                    drEmployee = dtbData.Rows.Find(new object[1]
                                    {
                                        drTemp[TN_PR_SALARY_YEAR.COLUMN_EMPLOYEE_ID]
                                    });
                                    if (drEmployee != null)
                                    {
                                        drTemp[dr[TN_PR_SALARY_CONFIG.COLUMN_FORMULA].ToString()] = drEmployee[1];
                                    }
                                    else
                                    {
                                        drTemp[dr[TN_PR_SALARY_CONFIG.COLUMN_FORMULA].ToString()] = 0;
                                    }
                                    // EndEdit ends each row's edit as soon as its value is
                                    // written.
                                    drTemp.EndEdit();
                                }
                            }
                        }
                    }
                }
                // LoadColumnExpressions runs once, after every config row has been applied, so it
                // sees all the filled columns.
                LoadColumnExpressions();
                waitDialog.Hide();
                waitDialog.Dispose();
                objSW.Stop();
                // The elapsed time is appended to the success message, formatted with the HMS date
                // constant.
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("PR_Success_Body", "Thao tác thành công") + " - Thời gian thực hiện: " + objSW.Elapsed.ToString(GARRERIADateConstant.GARRERIA_DF_HMS_STRING));
            }
            catch (Exception exception)
            {
                waitDialog.Hide();
                waitDialog.Dispose();
                // On any exception the user sees a generic error and the exception goes to the
                // exception manager. Values already written to rows before the failure stay in the
                // table.
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("PR_Error_Body", "Có lỗi xảy ra trong quá trình xử lý"));
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Reruns only LoadColumnExpressions on the current data, using the same lock check, wait
        /// dialog and timing as the update. On failure it appends the exception message to the
        /// error text instead of passing the exception to the exception manager.
        /// </summary>
        private void OnRecalculateClick(object sender, EventArgs e)
        {
            if (salaryYear.Is_lock)
            {
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("PR_Warning_Body", "PR_Warning_Lock_Body"));
                return;
            }
            // The dialog and stopwatch are created before the try block, so the catch block can
            // always hide the dialog and stop the timer.
            waitDialog = new WaitDialogForm("Đang lấy thông tin...", GARRERIAMain.ResourceManager.GetLocalizedText("PR_Wait_Body", "Vui lòng đợi giây lát"), new Size(200, 80));
            System.Diagnostics.Stopwatch objSW = new System.Diagnostics.Stopwatch();
            try
            {
                objSW.Start();
                LoadColumnExpressions();
                waitDialog.Hide();
                waitDialog.Dispose();
                objSW.Stop();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("PR_Success_Body", "Thao tác thành công") + " - Thời gian thực hiện: " + objSW.Elapsed.ToString(GARRERIADateConstant.GARRERIA_DF_HMS_STRING));
            }
            catch (Exception exception)
            {
                waitDialog.Hide();
                waitDialog.Dispose();
                objSW.Stop();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("PR_Error_Body", "Có lỗi xảy ra trong quá trình xử lý") + ": " + exception.Message);
            }
        }

        /// <summary>
        /// The handler body is empty, so this click has no effect.
        /// </summary>
        private void OnPlaceholderClick(object sender, EventArgs e)
        {
        }
    }
}
