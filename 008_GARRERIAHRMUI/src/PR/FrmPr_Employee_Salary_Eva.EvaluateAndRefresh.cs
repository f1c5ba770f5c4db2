/*
 * Runs the configured salary formulas that fill computed columns of the employee salary table,
 * recomputes column expressions, and saves the grid's context menu layout. EvaluateSalaryClick
 * walks the salary config rows. For each one it either copies one salary column into another or
 * runs a date-filled query whose first result column is matched to employees by Staff_Code, and
 * then it calls ApplyColumnExpressions. RefreshSalaryClick only calls ApplyColumnExpressions. Both
 * handlers stop at once when employeeSalaryEva.Is_lock is set, and both use the shared waitDialog
 * field, which each creates and then hides and disposes on success or failure.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using DevExpress.XtraBars;
using System.Linq;
using GARRERIA.Base.Systems;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Eva : FrmDataEditList
    {
        #region [ Private ]

        #region [Event]

        /// <summary>
        /// Each config row is handled on its own. A row with a bad formula or a failed query shows
        /// an error and the loop moves on, so one run can fill some columns and leave others
        /// unchanged. Only an exception ends the whole run.
        /// </summary>
        private void EvaluateSalaryClick(object sender, EventArgs e)
        {
            // The lock check comes before the dialog and the timer, so a locked table is never
            // touched.
            if (this.employeeSalaryEva.Is_lock)
            {
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("ApplicationGeneral.Noti", "Đã khóa sổ"));
                return;
            }
            try
            {
                waitDialog = new WaitDialogForm("Vui lòng chờ trong giây lát...", this.GARRERIAMain.ResourceManager.GetLocalizedText("ApplicationGeneral.XuLy", "Đang xử lý..."), new Size(400, 70));
                Stopwatch t = new Stopwatch();
                t.Start();
                // Holds the query row matched to the current employee. It is reassigned for every
                // salary row, so no match carries over between employees.
                DataRow rowSelect = null;
                foreach (DataRow row2 in this.employeeSalaryEva.mPr_Employee_Salary_Config.DataTable.Rows)
                {
                    // Only config rows whose Description begins with "(" or "#" are computed here.
                    // The same Description text is used as the name of the target column in the
                    // salary table.
                    if (row2["Description"].ToString().StartsWith("(") || row2["Description"].ToString().StartsWith("#"))
                    {
                        // Formulas of three characters or fewer, and rows with a nonzero
                        // HasProcedure, are skipped. A DBNull in HasProcedure makes
                        // Convert.ToInt16 throw, which ends the run in the catch block.
                        if (row2["Formular_Char"].ToString().Length > 3 && Convert.ToInt16(row2["HasProcedure"]) == 0)
                        {
                            string SQl_chk = row2["Formular_Char"].ToString().Trim();
                            // A formula starting with "(" is a column copy. For "(A)=Basic",
                            // splitting on '=' gives two parts, and the trimmed right part "Basic"
                            // must be an existing column. The left part is not used. More than one
                            // '=' or an unknown column shows an error for this row instead.
                            if (SQl_chk.StartsWith("("))
                            {
                                string[] _sqlCmd_Get = SQl_chk.Split(new char[1] { '=' });
                                if (_sqlCmd_Get.Length == 2)
                                {
                                    if (this.employeeSalaryEva.DataTable.Columns.Contains(_sqlCmd_Get[1].Trim()))
                                    {
                                        foreach (DataRow row in this.employeeSalaryEva.DataTable.Rows)
                                        {
                                            // Deleted rows are skipped because reading values from
                                            // a deleted DataRow throws.
                                            if (row.RowState == DataRowState.Deleted) continue;
                                            row[row2["Description"].ToString()] = row[_sqlCmd_Get[1].Trim()];
                                            row.EndEdit();
                                        }
                                    }
                                    else
                                        GARRERIAMessageBox.ShowErrorMessage(string.Concat(row2["Description"].ToString(), " Công thức  ", SQl_chk));
                                }
                                else
                                    GARRERIAMessageBox.ShowErrorMessage(string.Concat(row2["Description"].ToString(), " Công thức  ", SQl_chk));
                            }
                            else
                            {
                                // Any other formula is a query with <DateFrom> and <DateTo>
                                // placeholders. These become dayStart and dayEnd as two-digit day,
                                // two-digit month and four-digit year. In a .NET custom format the
                                // '/' is replaced by the current culture's date separator.
                                SQl_chk = SQl_chk.Replace("<DateFrom>", dayStart.ToString("dd/MM/yyyy"));
                                SQl_chk = SQl_chk.Replace("<DateTo>", dayEnd.ToString("dd/MM/yyyy"));
                                string str = string.Empty;
                                // A null table is taken as failure, and the text the call put into
                                // str is shown as the error.
                                DataTable dt = GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Config.Execute_SQl_Column(this.GARRERIAMain, SQl_chk, ref str);
                                if (dt == null)
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(string.Concat(row2["Description"].ToString(), ".  Lỗi ", str));
                                }
                                else
                                {
                                    // The result's first column must suit the target column's
                                    // type. A String target accepts String, Double, Decimal or
                                    // Int64 results. The single & does not short-circuit, so every
                                    // comparison is evaluated. If no column matches Description,
                                    // Columns returns null and reading DataType throws into the
                                    // catch block.
                                    if (this.employeeSalaryEva.DataTable.Columns[row2["Description"].ToString()].DataType == Type.GetType("System.String") &
                                        !dt.Columns[0].DataType
                                            .Equals(Type.GetType("System.String")) &
                                        !dt.Columns[0].DataType
                                            .Equals(Type.GetType("System.Double")) &
                                        !dt.Columns[0].DataType
                                            .Equals(Type.GetType("System.Decimal")) &
                                        !dt.Columns[0].DataType
                                            .Equals(Type.GetType("System.Int64")))
                                    {
                                        string mess = string.Concat("Column fomular (kiểu dử liệu không phù hợp)! Công thức: ", SQl_chk);
                                        GARRERIAMessageBox.ShowErrorMessage(string.Concat(row2["Description"].ToString(), ".  Lỗi ", mess));
                                    }
                                    else
                                    {
                                        // A Decimal target accepts only Decimal or Int64 results.
                                        if (this.employeeSalaryEva.DataTable.Columns[row2["Description"].ToString()].DataType == Type.GetType("System.Decimal") &
                                        !dt.Columns[0].DataType
                                            .Equals(Type.GetType("System.Decimal")) &
                                        !dt.Columns[0].DataType
                                            .Equals(Type.GetType("System.Int64")))
                                        {
                                            string mess = string.Concat("Column fomular (kiểu dử liệu không phù hợp)! Công thức: ", SQl_chk);
                                            GARRERIAMessageBox.ShowErrorMessage(string.Concat(row2["Description"].ToString(), ".  Lỗi ", mess));
                                        }
                                        else
                                        {
                                            // An Int64 target accepts only an Int64 result.
                                            if (this.employeeSalaryEva.DataTable.Columns[row2["Description"].ToString()].DataType == Type.GetType("System.Int64") &
                                            !dt.Columns[0].DataType
                                                .Equals(Type.GetType("System.Int64")))
                                            {
                                                string mess = string.Concat("Column fomular (kiểu dử liệu không phù hợp)! Công thức: ", SQl_chk);
                                                GARRERIAMessageBox.ShowErrorMessage(string.Concat(row2["Description"].ToString(), ".  Lỗi ", mess));
                                            }
                                            else
                                            {
                                                // An Int32 target accepts Int32 or Int16 results. A
                                                // target of any type not checked above passes with
                                                // no type check.
                                                if (this.employeeSalaryEva.DataTable.Columns[row2["Description"].ToString()].DataType ==
                                                    Type.GetType("System.Int32") &
                                                    !dt.Columns[0].DataType
                                                    .Equals(Type.GetType("System.Int32")) &
                                                    !dt.Columns[0].DataType
                                                    .Equals(Type.GetType("System.Int16")))
                                                {
                                                    string mess = string.Concat("Column fomular (kiểu dử liệu không phù hợp)! Công thức: ", SQl_chk);
                                                    GARRERIAMessageBox.ShowErrorMessage(string.Concat(row2["Description"].ToString(), ".  Lỗi ", mess));
                                                }
                                                else
                                                {

                                                    //Fill kết quả ra ngoài
                                                    foreach (DataRow r in this.employeeSalaryEva.DataTable.Rows)
                                                    {
                                                        if (r.RowState != DataRowState.Deleted)
                                                        {
                                                            DataRowCollection rs = dt.Rows;
                                                            // Rows.Find searches by the result table's primary
                                                            // key, so the query result needs a key whose value
                                                            // equals Staff_Code. With no primary key, Find
                                                            // throws and the run ends in the catch block.
                                                            rowSelect = rs.Find(new[] { r["Staff_Code"] });
                                                            if (rowSelect != null)
                                                            {
                                                                // The matched row's first column is the value
                                                                // written. Any other result columns are ignored.
                                                                r[row2["Description"].ToString()] = rowSelect[0];
                                                            }
                                                            else
                                                            {
                                                                // Employees missing from the query result get 0
                                                                // rather than keeping their old value.
                                                                r[row2["Description"].ToString()] = 0;
                                                            }

                                                            r.EndEdit();
                                                        }

                                                    }
                                                }
                                            }

                                        }

                                    }

                                }
                            }
                        }
                    }
                }
                // Expressions run only after every formula column is filled, so expression columns
                // see the new values.
                this.ApplyColumnExpressions();
                waitDialog.Hide();
                waitDialog.Dispose();
                t.Stop();
                // The elapsed time follows the message in days.hours:minutes:seconds.milliseconds
                // form; for example, 3.25 seconds shows as 0.00:00:03.250.
                GARRERIAMessageBox.ShowInfoMessage(string.Concat(this.GARRERIAMain.ResourceManager.GetLocalizedText("ApplicationGeneral.Confirm", "Bạn có chấp nhận Thoát không - Đồng ý/ Không "), "Time=", t.Elapsed.ToString("d'.'hh':'mm':'ss'.'fff")));
            }
            catch (Exception ex)
            {
                waitDialog.Hide();
                waitDialog.Dispose();
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("ApplicationGeneral.Exception_DatabaseChoice", "Lỗi"));
                // Unlike RefreshSalaryClick, the full exception goes to the ExceptionManager after
                // the generic message.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Recomputes expression columns from the current values without running any formula or
        /// query. It follows the same lock rule as EvaluateSalaryClick.
        /// </summary>
        private void RefreshSalaryClick(object sender, EventArgs e)
        {
            if (this.employeeSalaryEva.Is_lock)
            {
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("ApplicationGeneral.Noti", "Đã khóa sổ"));
                return;
            }
            // The dialog is created before the try, so the catch block always has it to hide and
            // dispose.
            waitDialog = new WaitDialogForm("Vui lòng chờ trong giây lát...", this.GARRERIAMain.ResourceManager.GetLocalizedText("ApplicationGeneral.XuLy", "Đang xử lý..."), new Size(400, 70));
            Stopwatch m = new Stopwatch();
            try
            {
                m.Start();
                ApplyColumnExpressions();
                waitDialog.Hide();
                waitDialog.Dispose();
                m.Stop();
                GARRERIAMessageBox.ShowInfoMessage(string.Concat(this.GARRERIAMain.ResourceManager.GetLocalizedText("ApplicationGeneral.Confirm", "Bạn có chấp nhận Thoát không - Đồng ý/ Không "), "Time=", m.Elapsed.ToString("d'.'hh':'mm':'ss'.'fff")));
            }
            catch (Exception ex)
            {
                waitDialog.Hide();
                waitDialog.Dispose();
                m.Stop();
                // Here the exception text is shown inline and is not passed to the
                // ExceptionManager.
                GARRERIAMessageBox.ShowInfoMessage(string.Concat(this.GARRERIAMain.ResourceManager.GetLocalizedText("ApplicationGeneral.Exception_DatabaseChoice", "Lỗi"), ": ", ex.Message));
            }
        }

        private void OnPlaceholderClick(object sender, EventArgs e)
        {

        }
        #endregion [Event]

        #endregion [Private]
        #region [Protected]

        /// <summary>
        /// The components container is disposed only on an explicit Dispose (disposing true). The
        /// base class is disposed in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion [Protected]

        #region  [ Public ]
        /// <summary>
        /// SaveLayout
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            // The base layout is saved first, then one entry for each context menu item.
            base.SaveLayout(ftsmain);
            if (contextMenu != null)
            {
                ToolStripItem item;
                for (int i = 0; i < contextMenu.Items.Count; i += 0x1)
                {
                    // Separators are skipped. Each other item's Name, Available flag, Width and
                    // ImageIndex are stored under this form's Name and the "pMenuGird" key.
                    if (!(grid.ContextMenuStrip.Items[i] is ToolStripSeparator))
                    {
                        item = contextMenu.Items[i];
                        this.GARRERIAMain.GridManager.SetMenu_Layout_Grid(this.Name, "pMenuGird", item.Name, true, item.Available, item.Width,
                            item.ImageIndex, 0, true,
                            true,
                            true,
                            "", "");
                    }
                }
            }
        }
        #endregion [ Public ]
    }
}
