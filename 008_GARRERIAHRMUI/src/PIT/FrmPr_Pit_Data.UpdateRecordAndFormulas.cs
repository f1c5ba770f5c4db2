/*
 * Keeps a tax-data editing form's calculated variable columns in step with formulas stored in a
 * configuration table. Each formula row is looked up by a three-part key: the upper-cased form
 * name, the literal "EXPRESSION" and the column name. Saving temporarily strips helper columns
 * ending in "_N" in Local mode and rebuilds them afterwards from their stored formulas. Other
 * methods push formulas onto grid columns and the data object, write edited formulas back, copy
 * linked database columns into income variables, and preselect a report period by month.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Selection;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMUI.PIT
{
    public partial class FrmPr_Pit_Data : FrmDataEditList
    {
        public override void UpdateRecord()
        {
            // A locked data set is read-only, so saving is refused before any dialog or config
            // update happens.
            if (pitData.Is_lock)
            {
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("BN_AFTER_COMPUTE_TAX_LOCK", "Dữ liệu bảng lương đã được tính thuế. Bạn không được phép thay đổi!"));
                return;
            }


            waitDialog = new DevExpress.Utils.WaitDialogForm("Hệ thống đang cập nhật biến ...", GARRERIAMain.ResourceManager.GetLocalizedText("ENV_SERVER_PROCESSING_FROM_LEFT_TO_RIGHT", "Xử lý từ trái sang phải !"), new Size(250, 50));
            DateTime fdate = DateTime.Now;

            try
            {
                pitData.Pr_Data_Config.UpdateData();
                // Clone copies only the schema, without rows, so it serves as the list of columns
                // to restore after the save.
                DataTable tmpDTN = pitData.DataTable.Clone();

                // In Local mode every "V_..._N" column is dropped before saving; enumerating the
                // clone lets columns be removed from the live table without disturbing the loop.
                if (this.GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Local)
                {
                    IEnumerator enm = tmpDTN.Columns.GetEnumerator();
                    while (enm.MoveNext())
                    {
                        DataColumn col = (DataColumn)enm.Current;
                        if (col.ColumnName.StartsWith("V_") && col.ColumnName.EndsWith("_N") || col.ColumnName.StartsWith("V_") && col.ColumnName.EndsWith("_N"))
                        {
                            pitData.DataTable.Columns.Remove(col.ColumnName);
                        }
                    }
                }

                try
                {
                // The finally block puts the columns back even if the base save throws; the catch
                // below still reports that exception.
                base.UpdateRecord();
                }
                finally
                {
                if (this.GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Local)
                {
                    DataColumn Column = new DataColumn();
                    DataRow rFind = null;
                    string sColumnName = string.Empty;
                    string sOldExpression = string.Empty;
                    IEnumerator enm = tmpDTN.Columns.GetEnumerator();
                    while (enm.MoveNext())
                    {
                        DataColumn col = (DataColumn)enm.Current;
                        // Only columns that are now missing are recreated, with their original
                        // type and a default of 0; their previous values are not carried over.
                        if (!pitData.DataTable.Columns.Contains(col.ColumnName))
                        {
                            // Drops the last two characters to get the formula key, e.g.
                            // "V_SALARY_N" gives "V_SALARY".
                            sColumnName = col.ColumnName.Substring(0, col.ColumnName.Length - 2);
                            //create column
                            Column = new DataColumn(col.ColumnName, col.DataType);
                            Column.DefaultValue = 0;
                            pitData.DataTable.Columns.Add(Column);

                            DataRowCollection inRows = pitData.Pr_Data_Config.DataTable.Rows;
                            // Find with three values needs a three-part primary key on the config
                            // table, in the order form name, "EXPRESSION", column name.
                            rFind = inRows.Find(new object[] { base.Name.ToUpper(), "EXPRESSION", sColumnName });
                            if (rFind != null)
                            {
                                if (!StringUtils.IsNullOrEmpty(rFind["EXPRESSION"].ToString()))
                                {
                                    sOldExpression = rFind["EXPRESSION"].ToString();
                                    // The formula is applied under the name without the suffix,
                                    // not under the recreated "_N" column.
                                    pitData.SetExpression(sOldExpression, sColumnName);
                                }
                            }
                        }
                    }
                }
                }
                // The dialog is closed here on success and again in the catch, so exactly one path
                // disposes it.
                waitDialog.Hide();
                waitDialog.Dispose();

            }
            catch (Exception ex)
            {
                waitDialog.Hide();
                waitDialog.Dispose();
                GARRERIAMessageBox.ShowErrorMessage(string.Format("{0}{1}{2}", ex.Message, "\n", ex.ToString()));
            }
        }

        /// <summary>
        /// Disables sorting on every grid column, then, for each "V_" column with a stored
        /// non-empty formula that differs from its current unbound expression, applies that formula
        /// to the grid and to the data object unless the data is locked.
        /// </summary>
        private void ApplyColumnExpressions()
        {
            try
            {
                string ss = string.Empty;
                string expr = string.Empty;
                DataRow rFind = null;

                foreach (GridColumn col in this.grid.ViewGrid.Columns)
                {
                    col.OptionsColumn.AllowSort = DefaultBoolean.False;
                    if (col.Name.StartsWith("V_"))
                    {
                        DataRowCollection inRows = pitData.Pr_Data_Config.DataTable.Rows;
                        rFind = inRows.Find(new object[] { base.Name.ToUpper(), "EXPRESSION", col.Name }); ;

                        if (rFind != null)
                        {
                            if (!StringUtils.IsNullOrEmpty(rFind["EXPRESSION"].ToString()))
                            {
                                // A formula that fails to apply is logged into the summary, erased
                                // from its config row and replaced on the grid by the constant
                                // "0", so later loads skip it.
                                try
                                {
                                    expr = rFind["EXPRESSION"].ToString();
                                    if (!StringUtils.StringEqual(expr, col.UnboundExpression))
                                    {
                                        if (!pitData.Is_lock)
                                        {
                                            col.UnboundExpression = expr;
                                            pitData.SetExpression(expr, col.Name);
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    string[] str = new string[6];

                                    str[0] = ss;
                                    str[1] = "FIELD:";
                                    str[2] = col.Name;
                                    str[3] = " ERROR: ";
                                    str[4] = rFind["EXPRESSION"].ToString();
                                    str[5] = " ;";
                                    // Failures accumulate, e.g. two bad columns give "FIELD:V_A
                                    // ERROR: x ;FIELD:V_B ERROR: y ;".
                                    ss = string.Concat(str);

                                    rFind["EXPRESSION"] = string.Empty;
                                    rFind.EndEdit();
                                    col.UnboundExpression = "0";
                                }

                            }
                        }

                    }
                }

                // All columns are recalculated only when no formula failed; otherwise only the
                // error summary is shown.
                if (!StringUtils.IsNullOrEmpty(ss))
                {
                    GARRERIAMessageBox.ShowErrorMessage(ss);
                }
                else
                {
                    pitData.UpdateAllColumn(true);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("UpdateName", ex);
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Writes an edited formula back to the config row of a "V_" column. The prefix test
        /// ignores case, but the lookup uses the name exactly as given.
        /// </summary>
        private void SetConfigValue(string sColName, string sExpression)
        {
            if (sColName.ToUpper().StartsWith("V_"))
            {
                DataRowCollection inRows = pitData.Pr_Data_Config.DataTable.Rows;
                DataRow rFind = inRows.Find(new object[] { base.Name.ToUpper(), "EXPRESSION", sColName });
                if (rFind != null)
                {
                    // The comparison is case-insensitive, so an edit that only changes letter case
                    // is not written.
                    if (!StringUtils.StringEqual(rFind["EXPRESSION"].ToString().ToUpper(), sExpression.ToUpper()))
                    {
                        rFind["EXPRESSION"] = sExpression;
                        rFind.EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the payroll report periods into the combo and selects the first one whose end
        /// date falls in the same calendar month as currentMonth.
        /// </summary>
        private void SelectReportPeriod(DateTime beginMonth, DateTime currentMonth)
        {
            ArrayList ar = ReportPeriod.LoadReportPeriodByMonth_PR(this.GARRERIAMain, false);
            periodCombo.Set(ar);

            int i = 0;
            while (i < periodCombo.ComboBox.Properties.Items.Count)
            {
                // Only the month number is compared, so a period ending in March of any year
                // matches a March currentMonth; if nothing matches, the selection is left as set
                // by periodCombo.Set.
                if (((ReportPeriod)periodCombo.ComboBox.Properties.Items[i]).DayEnd.Month == currentMonth.Month)
                {
                    periodCombo.ComboBox.SelectedIndex = i;
                    return;
                }
                i += 1;
            }

        }

        /// <summary>
        /// Walks the config rows and, for non-input income variables whose formula has the form
        /// "DBCOL|&lt;column&gt;", copies that column's value into the variable's column in every
        /// data row.
        /// </summary>
        private void ApplyConfigFormulas()
        {
            IEnumerator enm = pitData.Pr_Data_Config.DataTable.Rows.GetEnumerator();
            while (enm.MoveNext())
            {
                DataRow row = (DataRow)enm.Current;
                if (row["PIT_ID"].ToString().StartsWith("INC"))
                {
                    // Requires more than one character, so empty and one-character formulas are
                    // skipped.
                    if (row["EXPRESSION"].ToString().Length > 1)
                    {
                        // IS_INPUT must be 0; any other value marks a user-entered variable, which
                        // is never overwritten here.
                        if (Convert.ToInt16(row["IS_INPUT"]) == 0)
                        {
                            string sex = row["EXPRESSION"].ToString().Trim();
                            if (sex.StartsWith("DBCOL|"))
                            {
                                string[] sSplitTemp = sex.Split(new char[] { '|' });
                                // Exactly two parts are accepted: "DBCOL|BASIC_SAL" splits into
                                // "DBCOL" and "BASIC_SAL", while "DBCOL|A|B" gives three parts and
                                // is reported as an invalid reference.
                                if (sSplitTemp.Length == 2)
                                {
                                    if (pitData.DataTable.Columns.Contains(sSplitTemp[1].Trim()))
                                    {
                                        // Types are matched by their short names, e.g. a Decimal
                                        // target with a Double source is rejected rather than
                                        // converted; the target column is indexed by the PIT_ID
                                        // value itself.
                                        if (!StringUtils.StringEqual(pitData.DataTable.Columns[row["PIT_ID"].ToString()].DataType.Name, pitData.DataTable.Columns[sSplitTemp[1].Trim()].DataType.Name))
                                        {
                                            GARRERIAMessageBox.ShowErrorMessage(string.Concat(row["PIT_ID"].ToString(), " - Không thể nối biến (khác kiểu dữ liệu) với tham chiếu: ", sex));
                                        }
                                        else
                                        {
                                            IEnumerator enmData = pitData.DataTable.Rows.GetEnumerator();
                                            while (enmData.MoveNext())
                                            {
                                                DataRow rowData = (DataRow)enmData.Current;
                                                // The copy is made row by row, with EndEdit ending
                                                // each row's edit before moving on.
                                                rowData[row["PIT_ID"].ToString()] = rowData[sSplitTemp[1].Trim()];
                                                rowData.EndEdit();

                                            }
                                        }

                                    }
                                    else
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(string.Concat(row["PIT_ID"].ToString(), " - Không thể nối biến với tham chiếu: ", sex));
                                    }
                                }
                                else
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(string.Concat(row["PIT_ID"].ToString(), " - Không thể nối biến với tham chiếu: ", sex));
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
