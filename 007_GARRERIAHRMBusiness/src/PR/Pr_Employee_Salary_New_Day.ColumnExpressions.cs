/*
 * Computes and saves one day's salary timesheet. CalcuServiceSalaryNewDay runs the stages in a
 * fixed order: it builds the timesheet, loads the day's data into a keyed table when none is
 * passed, fills timesheet values, applies column formulas through UpdateColumnExpression, then
 * writes the table back. UpdateColumnExpression loads the column layout for the form. It then
 * either hands all the work to one check call when the CHECKFAST system variable is true, or
 * evaluates "t_" formulas row by row, runs the check, binds formulas as DataColumn expressions
 * through SetExpression and finishes with UpdateAllColumn. Each stage reports failure by returning
 * false with text in msg, which is cleared before each stage.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;

using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_New_Day : ObjectBase
    {

        /// <summary>
        /// Every failure path returns false, with msg holding either a stage's message or a caught
        /// exception's text. The stages must keep this order: formulas are applied to the values
        /// computed just before them, and UpdateData writes the finished table.
        /// </summary>
        public static Boolean CalcuServiceSalaryNewDay(GARRERIAMain garreriaMain, DataTable dataTable, string timeKeepingType, string timeWorkType, DateTime dayWork, string name_form, string listEmployee, ref string msg, Boolean isShowWaitDialog = false)
        {
            try
            {
                // With no form name given, the name is derived from the salary period that
                // contains dayWork, and that name is then used by every later stage.
                if (string.IsNullOrEmpty(name_form))
                {
                    var startDay = DateTime.Today;
                    var endDay = DateTime.Today;
                    ReportPeriod.GetDayStartDayEnd(garreriaMain, dayWork, ref startDay, ref endDay);
                    name_form = Functions.GetNameFormSalary(GlobalVars.Modules.ModuleHRM, timeKeepingType, startDay, endDay);
                }

                // The dialog is shown once and only its caption changes from stage to stage; the
                // finally block hides it on every exit, including when an exception is thrown.
                if (isShowWaitDialog)
                {
                    garreriaMain.WaitDialogShow("Tính công " + dayWork.ToString("dd/MM/yyyy"), "", StartupFormPosition.CenterScreen, true);
                }
                if (isShowWaitDialog)
                {
                    garreriaMain.WaitDialogSetCaption("Tạo bảng công " + dayWork.ToString("dd/MM/yyyy"));
                }
                msg = string.Empty;
                // Timesheet creation runs first; if it fails, nothing is loaded, calculated or
                // written.
                if (!CreateTimeSheet(garreriaMain, timeKeepingType, timeWorkType, dayWork, listEmployee, ref msg))
                {
                    return false;
                }
                // When the caller supplies no table, one is loaded for the single day (start and
                // end are both dayWork). It is keyed by MaNv, ID_ChamCong and STT so that rows can
                // be found by those three values.
                if (dataTable == null)
                {
                    DataSet ds = new DataSet();
                    var tbl = "TABLE_NAME_DATA";
                    if (!GetUsp_LoadDataPrEmployeeSalaryNewDay(garreriaMain, ds, dayWork, dayWork, timeKeepingType, true, ref msg, ""))
                    {
                        return false;
                    }
                    dataTable = ds.Tables[tbl];
                    msg = string.Empty;
                    if (!CreatePrimaryKey(dataTable, ref msg))
                    {
                        return false;
                    }
                    // Assigning PrimaryKey here replaces any key already set on the loaded table.
                    dataTable.PrimaryKey = new DataColumn[]
                    {
                        dataTable.Columns["MaNv"],
                        dataTable.Columns["ID_ChamCong"],
                        dataTable.Columns["STT"]
                    };
                }

                if (isShowWaitDialog)
                {
                    garreriaMain.WaitDialogSetCaption("Tính giá trị cột " + dayWork.ToString("dd/MM/yyyy"));
                }
                msg = string.Empty;
                if (!CalcTimeSheetInSalaryDay(garreriaMain, dataTable, timeKeepingType, timeWorkType, name_form, dayWork, listEmployee, ref msg))
                {
                    return false;
                }
                if (isShowWaitDialog)
                {
                    garreriaMain.WaitDialogSetCaption("Biểu thức các cột " + dayWork.ToString("dd/MM/yyyy"));
                }
                msg = string.Empty;
                if (!UpdateColumnExpression(garreriaMain, dataTable, dayWork, name_form, listEmployee, ref msg))
                {
                    return false;
                }
                msg = string.Empty;
                if (isShowWaitDialog)
                {
                    garreriaMain.WaitDialogSetCaption("Ghi dữ liệu " + dayWork.ToString("dd/MM/yyyy"));
                }
                if (!UpdateData(garreriaMain, dataTable, ref msg))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // The exception text becomes msg, and control falls through to return false after
                // the finally block has hidden the dialog.
                msg = ex.Message;
            }
            finally
            {
                if (isShowWaitDialog)
                {
                    garreriaMain.WaitDialogHide();
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the check call, every formula step and UpdateAllColumn finish
        /// with msg empty; any caught exception returns false with its message.
        /// </summary>
        public static Boolean UpdateColumnExpression(GARRERIAMain garreriaMain, DataTable dataTable, DateTime dayWork, string name_form, string listEmployee, ref string msg)
        {
            try
            {
                var startDay = DateTime.Today;
                var endDay = DateTime.Today;
                // The period bounds feed the @startday and @endday parameters and the placeholders
                // in formulas. SYS_FORM_CURRENT, the form name found for that period, is passed
                // with name_form to load the column layout.
                ReportPeriod.GetDayStartDayEnd(garreriaMain, dayWork, ref startDay, ref endDay);
                DataSet dsSysFormCalculation = new DataSet();
                var SYS_FORM_CURRENT = Functions.GetNameFormSalaryNear(garreriaMain, name_form, startDay, endDay);
                var result = Pr_Employee_Salary_New_Config.ExecUsp_GetUpdateSysGrid(garreriaMain, dsSysFormCalculation, name_form, SYS_FORM_CURRENT, true);
                var dataTableSysFormCalculation = dsSysFormCalculation.Tables["TABLE_NAME_COLUMN_LAYOUT"];
                // The key order matters for the Find call below, which passes name_form, the
                // literal "formula" and a data column name. A layout row therefore matches only
                // when its name_column is "formula" and its id_column equals that column's name.
                dataTableSysFormCalculation.PrimaryKey = new DataColumn[]
                {
                    dataTableSysFormCalculation.Columns["sys_form_code"],
                    dataTableSysFormCalculation.Columns["name_column"],
                    dataTableSysFormCalculation.Columns["id_column"]
                };
                // Dates are formatted as dd/MM/yyyy before conversion, year and month come from
                // dayWork, and listEmployee is passed through PopulateString.
                Hashtable hashtable = new Hashtable();
                hashtable.Add("@startday", startDay.ToString("dd/MM/yyyy").FormatConvertDataSave("DateTime"));
                hashtable.Add("@endday", endDay.ToString("dd/MM/yyyy").FormatConvertDataSave("DateTime"));
                hashtable.Add("@year_salary", dayWork.Year.ToString().FormatConvertDataSave("Int"));
                hashtable.Add("@month_salary", dayWork.Month.ToString().FormatConvertDataSave("Int"));
                hashtable.Add("@list_image", listEmployee.PopulateString());
                // When CHECKFAST is true, the single check call does all the work and its result
                // is returned directly; none of the expression binding below runs.
                if (Convert.ToBoolean(garreriaMain.SystemVars["CHECKFAST"]))
                {
                    bool isSuccess = Functions.CheckSysFormCalculation(garreriaMain, name_form, hashtable, dataTable, false, false, ref msg);
                    return isSuccess;
                }
                else
                {
                    Boolean isSuccess = false;
                    //Tính toán biểu thức cột
                    foreach (DataRow dataRow in dataTableSysFormCalculation.Rows)
                    {
                        string name_column = dataRow["name_column"].ToString();
                        string formula = dataRow["formula"].ToString();
                        // Only t_ columns that are not imported from Excel and whose formula is
                        // longer than eight characters are run here. For example, a
                        // twenty-character formula on a non-imported t_ column runs, while the
                        // same formula on an imported column is skipped.
                        if (name_column.StartsWith("t_"))
                        {
                            if (!Convert.ToBoolean(dataRow["is_import_excel"]))
                            {
                                if (formula.Length > 8)
                                {
                                    // Formulas beginning with "=sum_" keep their placeholders. In
                                    // all others, each @startday, @endday and @day_work text is
                                    // replaced by that date in dd/MM/yyyy form.
                                    if (!formula.StartsWith("=sum_"))
                                    {
                                        formula = formula.Replace("@startday", startDay.ToString("dd/MM/yyyy"));
                                        formula = formula.Replace("@endday", endDay.ToString("dd/MM/yyyy"));
                                        formula = formula.Replace("@day_work", dayWork.ToString("dd/MM/yyyy"));
                                    }
                                    int decimalPlaces = GetDecimalPlaces(dataTableSysFormCalculation, name_form, name_column, true);
                                    isSuccess = MiroRiaFormulaColumn.RunFormulaColumn(garreriaMain, dataTable, "STT", name_column, formula, ref msg, decimalPlaces);
                                    // A failed run stops the method only when msg has text; a
                                    // false result with an empty msg moves on to the next layout
                                    // row.
                                    if (!isSuccess)
                                    {
                                        if (!string.IsNullOrEmpty(msg))
                                            return isSuccess;
                                    }
                                }
                            }
                        }
                    }
                    msg = string.Empty;
                    // The check runs with both flags true after the row loop and follows the same
                    // rule: it ends the method only when it returns false and leaves a message.
                    isSuccess = Functions.CheckSysFormCalculation(garreriaMain, name_form, hashtable, dataTable, true, true, ref msg);
                    if (!isSuccess)
                    {
                        if (!string.IsNullOrEmpty(msg))
                            return isSuccess;
                    }

                    //Tính biểu thức các cột
                    DataRow row = null;
                    msg = string.Empty;
                    foreach (DataColumn dataColumn in dataTable.Columns)
                    {
                        // Candidate columns have names starting with c, o3_ or t_; the companion
                        // columns ending in expr000000 are excluded even when they start with
                        // those prefixes.
                        if ((dataColumn.ColumnName.StartsWith("c") && !dataColumn.ColumnName.EndsWith("expr000000"))
                            || (dataColumn.ColumnName.StartsWith("o3_") && !dataColumn.ColumnName.EndsWith("expr000000"))
                            || (dataColumn.ColumnName.StartsWith("t_") && !dataColumn.ColumnName.EndsWith("expr000000")))
                        {
                            row = dataTableSysFormCalculation.Rows.Find(new object[] { name_form, "formula", dataColumn.ColumnName });
                            if (row != null)
                            {
                                if (!string.IsNullOrEmpty(row["formula"].ToString()))
                                {
                                    if (!Check_Column_IsImport(dataTableSysFormCalculation, name_form.ToUpper(), dataColumn.ColumnName))
                                    {
                                        try
                                        {
                                            var expression = row["formula"].ToString();
                                            // SetExpression is called only when the stored formula
                                            // text differs from this column's current Expression.
                                            if (expression != dataTable.Columns[dataColumn.ColumnName].Expression)
                                            {
                                                SetExpression(expression, dataColumn.ColumnName, dataTable);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            // On failure the layout row's formula is cleared and
                                            // the column gets a fallback expression: empty for t_
                                            // columns, "0" for all others. The loop continues, so
                                            // every column is tried and msg keeps only the last
                                            // failing column before the method returns false
                                            // below.
                                            msg = "Biểu thức bị lỗi: cột " + dataColumn.ColumnName + " " + "là: " + row["formula"].ToString();
                                            row["formula"] = string.Empty;
                                            row.EndEdit();
                                            if (dataColumn.ColumnName.StartsWith("t_"))
                                            {
                                                dataTable.Columns[dataColumn.ColumnName].Expression = "";
                                            }
                                            else
                                            {
                                                dataTable.Columns[dataColumn.ColumnName].Expression = "0";
                                            }
                                        }
                                    }                                   
                                }
                            }                           
                        }
                    }
                    if (!string.IsNullOrEmpty(msg))
                    {
                        return false;
                    }
                    msg = string.Empty;
                    // UpdateAllColumn runs only after every expression has been bound without
                    // error; a message from it also makes the method return false.
                    UpdateAllColumn(dataTable, null, dataTableSysFormCalculation, name_form.ToUpper(), ref msg);
                    if (!string.IsNullOrEmpty(msg))
                    {
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Writes the expression onto the companion column named column_name plus "expr000000", not
        /// onto column_name itself. An empty expression becomes "" for t_ columns and "0" for
        /// others, the same fallback rule used in UpdateColumnExpression's catch block. An
        /// expression that DataColumn rejects throws, and the caller's catch block handles it.
        /// </summary>
        public static void SetExpression(string expression, string column_name, DataTable dataTable)
        {
            try
            {
                if (string.IsNullOrEmpty(expression))
                {
                    if (column_name.StartsWith("t_"))
                    {
                        dataTable.Columns[column_name + "expr000000"].Expression = "";
                    }
                    else
                    {
                        dataTable.Columns[column_name + "expr000000"].Expression = "0";
                    }
                }
                else
                {
                    dataTable.Columns[column_name + "expr000000"].Expression = expression;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
