/*
 * Supplies the salary form's grid and tree behaviour: a custom summary that totals only rows
 * flagged as group summaries, the employee tree binding, initial control settings, loading
 * per-column formulas from the salary configuration table into unbound grid columns, and warnings
 * that compare column totals with configured bounds. ApplyColumnExpressions and ShowSalaryWarnings
 * both work over grid.ViewGrid columns and the salaryBusiness object. The warnings read each
 * column's SummaryItem.SummaryValue, so they reflect whatever totals the grid holds when called.
 * CalculateCustomSummary shares runningTotal across its Start, Calculate and Finalize passes, so
 * one summary's passes must run in that order.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary : FrmDataEditList
    {
        /// <summary>
        /// Custom summary handler that adds up a column over rows whose IsGroupSummary cell is
        /// true. For example, values 100 (flag true), 50 (flag false) and 30 (flag true) give 130.
        /// </summary>
        private void CalculateCustomSummary(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            // The cast expects every summary item on this view to be a GridSummaryItem; any other
            // item type makes it throw InvalidCastException.
            GridSummaryItem item = (GridSummaryItem)e.Item;
            // Summaries of other types are left alone, so the grid computes them itself.
            if (item.SummaryType == DevExpress.Data.SummaryItemType.Custom)
            {
                switch (e.SummaryProcess)
                {
                    case DevExpress.Data.CustomSummaryProcess.Start:
                        {
                            // Resetting here keeps a total from an earlier summary computation
                            // from carrying into this one.
                            runningTotal = 0;
                            break;
                        }
                    case DevExpress.Data.CustomSummaryProcess.Calculate:
                        {
                            // Only rows flagged as group summaries contribute; all other rows are
                            // read but skipped.
                            bool blnIsGroupSummary = Convert.ToBoolean
                                (this.grid.ViewGrid.GetRowCellValue(e.RowHandle, "IsGroupSummary"));
                            if (blnIsGroupSummary)
                            {
                                runningTotal += Convert.ToDecimal(this.grid.ViewGrid.GetRowCellValue(e.RowHandle, item.FieldName));
                            }
                            break;
                        }
                    case DevExpress.Data.CustomSummaryProcess.Finalize:
                        {
                            // The accumulated sum becomes the value the grid displays for this
                            // summary.
                            e.TotalValue = runningTotal;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Builds the employee tree from the master table, keyed on employee ID with the full name
        /// as display text. The columns are configured before BindData so the bound tree picks them
        /// up.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables[ProjectConstant.TABLE_MASTER],
               ProjectConstant.EMPLOYEE_ID, ProjectConstant.EMPLOYEE_FULLNAME);
            // The flag is true for the ID and name columns and false for the group ID column.
            treeList.SetTextColumn(DataObject.GetFieldInfo(ProjectConstant.EMPLOYEE_ID), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(ProjectConstant.EMPLOYEE_FULLNAME), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(ProjectConstant.GROUP_EMPLOYEE_ID), false);

            treeList.BindData();
        }

        public override void SetControls()
        {
            // The period combo is disabled here so the period can't be changed from this form, and
            // the calculator gets a fixed 9pt font.
            periodCombo.ComboBox.Enabled = false;
            calculator.Calculator.Font =
                    new Font("Tahoma", 9);
        }
        private void ApplyColumnExpressions()
        {
            try
            {
                string strError = string.Empty;
                string strExpressionText = string.Empty;

                DataRow drSalary = null;

                // Sorting is turned off for every column, including those the filter below skips.
                foreach (GridColumn grdcol in grid.ViewGrid.Columns)
                {
                    grdcol.OptionsColumn.AllowSort = DefaultBoolean.False;
                    //cột tổng hợp nhưng không phải cột SAL3.
                    if ((grdcol.Name.StartsWith(ProjectConstant.COLUMN_SUM)
                                && !grdcol.Name.EndsWith(ProjectConstant.SUM_SAL3)) ||
                        (grdcol.Name.StartsWith(ProjectConstant.COLUMN_SUM_NC)
                                && !grdcol.Name.EndsWith(ProjectConstant.SUM_SAL3)))
                    {
                        // The lookup key is the upper-cased form name, the literal "TABLE_NAME"
                        // and the column name, in that order. Rows.Find matches these against the
                        // config table's primary key and returns null when no row matches.
                        List<object> lstObjectCriterial = new List<object>();
                        lstObjectCriterial.Add(Name.ToUpper());
                        lstObjectCriterial.Add("TABLE_NAME");
                        lstObjectCriterial.Add(grdcol.Name);
                        drSalary = salaryBusiness.mPr_Employee_Salary_Config.DataTable.Rows.Find(lstObjectCriterial.ToArray());
                        //cột này có tồn tại trong tblPr_Employee_Salary_Config.

                        if (drSalary != null)
                        {
                            // A blank expression leaves the column's current unbound expression as
                            // it is.
                            if (!string.Empty.Equals(drSalary["EXPRESSION"].ToString()))
                            {
                                //lưu công thức phục vụ cho cập nhật giá trị.
                                if (!salaryBusiness.Check_Column_IsImport(grdcol.Name))
                                {
                                    try
                                    {
                                        strExpressionText = drSalary["EXPRESSION"].ToString();
                                        // An expression identical to the one already on the column
                                        // is skipped, so SetExpression isn't called again for an
                                        // unchanged formula.
                                        if (!string.Equals(strExpressionText, grdcol.UnboundExpression))
                                        {
                                            //biến Is_lock: Kiểm tra biến tạm Is_lock được sử dụng để nhận biết trường hợp khi người dùng không cho sửa 
                                            //giá trị thì cũng không cho phép can thiệp lúc cập nhật dữ liệu trong phương thức SetExrression
                                            if (!salaryBusiness.Is_lock)
                                            {
                                                //lưu biểu thức vào cột.
                                                grdcol.UnboundExpression = strExpressionText;
                                                // The grid column and the business object receive
                                                // the same formula text.
                                                salaryBusiness.SetExpression(strExpressionText, grdcol.Name);
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        //log cột bị lỗi biểu thức nếu có
                                        string[] strErrorformat = new string[] {                                            
                                            strError.ToString(),
                                            "Lỗi biểu thức : ",
                                            grdcol.Name.ToString(),
                                            "[",
                                            drSalary["EXPRESSION"].ToString(),
                                            "]"
                                        };
                                        // Each failing column's text is appended directly after
                                        // the errors collected earlier in the loop.
                                        strError = string.Concat(strErrorformat);

                                        //cập nhật tạm thời biểu thức để lần tới load không bị lỗi.
                                        drSalary["EXPRESSION"] = string.Empty;
                                        // EndEdit commits the cleared expression to the in-memory
                                        // config row. The next run then skips this column at the
                                        // blank-expression check instead of failing again.
                                        drSalary.EndEdit();

                                        //chuyển trường về dạng Any để lỗi biểu thức không ảnh hưởng người dùng
                                        grdcol.UnboundExpression = "ANY";
                                    }
                                }
                            }
                        }
                    }
                }

                // A single failed column is enough to show the collected errors and skip
                // UpdateAllColumn. UpdateAllColumn(true) runs only when every expression applied
                // cleanly.
                if (!string.Empty.Equals(strError))
                {
                    GARRERIAMessageBox.ShowErrorMessage(strError);
                }
                else
                {
                    salaryBusiness.UpdateAllColumn(true);
                }
            }
            catch (Exception ex)
            {
                // Any other exception raised during the loop is shown as a message and not
                // rethrown.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Compares each configured column's grid total with a lower and an upper bound taken from
        /// Pr_Salary_Warning. It writes the gap back into the warning row and collects one message
        /// line per breach.
        /// </summary>
        private void ShowSalaryWarnings()
        {
            try
            {
                bool wait = false;
                try
                {
                    // A missing setting or a value that can't be converted is swallowed and leaves
                    // wait false, so no warnings are checked.
                    wait = Convert.ToBoolean(GARRERIAMain.SystemVars["USE_SALARY_WARNING"]);
                }
                catch { }

                if (wait)
                {
                    string msg = string.Empty;

                    // The warning rows are loaded for the current salaryDate and currentUserCode.
                    // Each row names a grid column and supplies its bounds.
                    Pr_Salary_Warning salarywarning = new Pr_Salary_Warning(GARRERIAMain, salaryDate, currentUserCode, false);
                    if (salarywarning.DataTable.Rows.Count > 0)
                    {
                        string strColumn = string.Empty;
                        decimal decSAl3 = 0;
                        decimal decSalaryValue = 0;
                        decimal decValue = 0;
                        string strColumnName = string.Empty;
                        foreach (DataRow dr in salarywarning.DataTable.Rows)
                        {
                            strColumn = dr["COLUMN_NAME"].ToString();
                            // The label is the column name followed by the grid caption. A name
                            // with no matching grid column makes the lookup return null, and the
                            // resulting exception ends the method through the outer catch.
                            strColumnName = string.Concat(strColumn, " - ", grid.ViewGrid.Columns[strColumn].Caption);

                            // SALVALUE serves as the lower bound (checked below) and SALARYVALUE
                            // as the upper bound.
                            decSAl3 = Convert.ToDecimal(dr["SALVALUE"]);
                            decSalaryValue = Convert.ToDecimal(dr["SALARYVALUE"]);
                            // The compared total is the column's current grid summary value, so it
                            // depends on the summaries the grid has already calculated.
                            decValue = Convert.ToDecimal(grid.ViewGrid.Columns[strColumn].SummaryItem.SummaryValue);

                            // Above the upper bound, the excess goes into DIFFERENCE and
                            // ISHIGHORLOW is zeroed. For example, an upper bound of 1,000 and a
                            // total of 1,200 give a DIFFERENCE of 200.
                            if (decValue > decSalaryValue)
                            {
                                dr["DIFFERENCE"] = decValue - decSalaryValue;
                                dr["ISHIGHORLOW"] = 0;

                                // The first message starts without a separator. Later ones are
                                // appended to msg behind a "<br>".
                                if (msg.Length == 0)
                                {
                                    string[] strErr = new string[] {
                                                                strColumnName,
                                                                "Giá trị (chuẩn/tổng):",
                                                                decValue.ToString(ProjectCulture.Culture_Currency),
                                                                GARRERIAMain.ResourceManager.GetLocalizedText( "Higher","Hơn"),
                                                                @"<br>",
                                                                Convert.ToDecimal(dr["DIFFERENCE"]).ToString(
                                                                    ProjectCulture.Culture_Currency)
                                                              };
                                    msg = string.Concat(strErr);
                                }
                                else
                                {
                                    string[] strErrs = new string[] {
                                                                msg,
                                                                "<br>",
                                                                strColumnName,
                                                                "Giá trị (chuẩn/tổng):",
                                                                decValue.ToString(ProjectCulture.Culture_Currency),
                                                                GARRERIAMain.ResourceManager.GetLocalizedText( "Higher","Hơn"),
                                                                @"<br>",
                                                                Convert.ToDecimal(dr["DIFFERENCE"]).ToString(
                                                                    ProjectCulture.Culture_Currency)
                                                        };

                                    msg = string.Concat(strErrs);
                                }

                            }
                            // This check is independent of the one above. A lower bound of 500 and
                            // a total of 400 store 100 in ISHIGHORLOW and reset DIFFERENCE to 0.
                            // If both bounds are breached, DIFFERENCE ends as 0 and both messages
                            // are kept.
                            if (decValue < decSAl3)
                            {
                                dr["ISHIGHORLOW"] = decSAl3 - decValue;
                                dr["DIFFERENCE"] = 0;
                                if (msg.Length == 0)
                                {
                                    string[] strErr = new string[] {
                                                    strColumnName,
                                                   "Giá trị (chuẩn/tổng):",
                                                   decValue.ToString(ProjectCulture.Culture_Currency),
                                                   GARRERIAMain.ResourceManager.GetLocalizedText( "Higher","Thấp"),
                                                   @"<br>",
                                                   Convert.ToDecimal(dr["ISHIGHORLOW"]).ToString(
                                                                 ProjectCulture.Culture_Currency)
                                                    };

                                    msg = string.Concat(strErr);
                                }
                                else
                                {
                                    string[] strErrs = new string[] {
                                                        msg,
                                                        "<br>",
                                                        strColumnName,
                                                       "Giá trị (chuẩn/tổng):",
                                                       decValue.ToString(ProjectCulture.Culture_Currency),
                                                       GARRERIAMain.ResourceManager.GetLocalizedText( "Higher","Thấp"),
                                                       @"<br>",
                                                       Convert.ToDecimal(dr["ISHIGHORLOW"]).ToString(
                                                                ProjectCulture.Culture_Currency)
                                                        };

                                    msg = string.Concat(strErrs);
                                }

                            }
                        }
                    }

                    // The info box appears only when at least one column fell outside its bounds.
                    // The differences written above stay in the warning table's rows.
                    if (msg.Length > 0)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(msg);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from loading the warnings or from a column lookup are reported here
                // and not rethrown.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
    }
}
