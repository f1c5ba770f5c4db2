/*
 * Fills the salary sheet held in this object's DataTable from a stored procedure result. It also
 * has helpers that pick a group calculation by function name, read per-column import flags from
 * the salary config table, and check lock and modify permission. Calc_TimeSheet needs Day_Start,
 * Day_End, TimeKeepingType, TimeWorkType and the sheet's rows already loaded, because it only
 * updates rows that are already there, matched by key. CheckIsModifySalary keeps the permission
 * row in row_sec_user after its first successful lookup.
 */
#region using

using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Business;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.Tools;

#endregion

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_New : ObjectBase
    {
        #region Methods (7) 


        // Public Methods (7) 

        public void Calc_TimeSheet(string listEmployeeId = "")
        {
            try
            {
                // The command text is run as a stored procedure with the configured timeout, and
                // every input is sent as an ANSI string, including the two day bounds.
                string sql = Pr_Timesheet.c697e0600fb9618fedb002d64850ce265(7889448);
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                cmd.CommandTimeout = GARRERIAMain.SQLCommandTimeout;
                cmd.CommandType = CommandType.StoredProcedure;
                GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Timesheet.c697e0600fb9618fedb002d64850ce265(7502236), DbType.AnsiString, c7cf66d81fa2ed8227f4f28985b6bbcf7);
                GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Timesheet.c697e0600fb9618fedb002d64850ce265(9636299), DbType.AnsiString, GARRERIAMain.UserInfo.ListOrganizationID);
                // A null payroll organization list is sent as an empty string, not as a null
                // parameter value.
                GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Timesheet.c697e0600fb9618fedb002d64850ce265(9649010), DbType.AnsiString, GARRERIAMain.UserInfo.ListPrOrganizationID != null ? GARRERIAMain.UserInfo.ListPrOrganizationID : string.Empty);
                GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Timesheet.c697e0600fb9618fedb002d64850ce265(5280535), DbType.AnsiString, listEmployeeId);
                GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Timesheet.c697e0600fb9618fedb002d64850ce265(4288169), DbType.AnsiString, Day_Start);
                GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Timesheet.c697e0600fb9618fedb002d64850ce265(8915114), DbType.AnsiString, Day_End);
                GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Timesheet.c697e0600fb9618fedb002d64850ce265(4337253), DbType.AnsiString, TimeKeepingType);
                GARRERIAMain.DbMain.AddInParameter(cmd, Pr_Timesheet.c697e0600fb9618fedb002d64850ce265(802657), DbType.AnsiString, TimeWorkType);

                // The 512-character output parameter is declared before execution so the procedure
                // can return its status text along with the result set.
                GARRERIAMain.DbMain.AddOutParameter(cmd, Pr_Timesheet.c697e0600fb9618fedb002d64850ce265(7281910), DbType.AnsiString, 512);

                DataTable table = GARRERIAMain.DbMain.LoadDataTable(cmd, Pr_Timesheet.c697e0600fb9618fedb002d64850ce265(5667979));
                // The output value is read only after LoadDataTable has executed the command,
                // because output parameters are filled in only by execution.
                string result_check = cmd.Parameters[Pr_Timesheet.c697e0600fb9618fedb002d64850ce265(121879)].Value.ToString();
                // A non-empty status from the procedure is treated as failure and aborts the whole
                // fill before any sheet row is touched.
                if (!result_check.Equal(string.Empty))
                {
                    throw new Exception(Pr_Timesheet.c697e0600fb9618fedb002d64850ce265(1458293) + result_check); ;
                }
                if (table.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow row in table.Rows)
                    {
                        // Each result row is matched to a sheet row through the primary key of
                        // DataTable. The key has four parts: the second is the current
                        // TimeKeepingType, and the last two come from the same result column. A
                        // result row with no matching sheet row is skipped, so this loop never
                        // adds rows.
                        DataRow dialog = DataTable.Rows.Find(new object[] { row[Pr_Timesheet.c697e0600fb9618fedb002d64850ce265(3097057)],
                                                                            TimeKeepingType,
                                                                            row[Pr_Timesheet.c697e0600fb9618fedb002d64850ce265(552211)],
                                                                            row[Pr_Timesheet.c697e0600fb9618fedb002d64850ce265(552211)] });
                        if (dialog != null)
                        {
                            foreach (DataColumn item in table.Columns)
                            {
                                // A result column is copied only when its name starts with either
                                // of two prefixes, its .NET type name equals one fixed name, and
                                // the sheet also has a column of that name.
                                if (item.ColumnName.StartsWith(Pr_Timesheet.c697e0600fb9618fedb002d64850ce265(9643433)) || item.ColumnName.StartsWith(Pr_Timesheet.c697e0600fb9618fedb002d64850ce265(9640171)))
                                {
                                    if (item.DataType.Name == Pr_Timesheet.c697e0600fb9618fedb002d64850ce265(10158047))
                                    {

                                        if (DataTable.Columns.Contains(item.ColumnName))
                                        {
                                            // Values go through MiroRiaFormulaColumn.SetValue, not
                                            // direct assignment, with the decimal places for that
                                            // column taken from GetDecimalPlaces.
                                            MiroRiaFormulaColumn.SetValue(dialog, item.ColumnName, row[item.ColumnName], false, (int)GetDecimalPlaces(item.ColumnName, false));
                                        }
                                    }

                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// An empty name, or any name other than the two recognised ones, returns null. The first
        /// name runs CalculateGroup(true) and the second runs CalculateGroup(false).
        /// </summary>
        public DataTable CalculateManual_Function(string function_name)
        {
            DataTable resultTable = null;
        
            if (function_name.Length > 0)
            {
                if (function_name.Equal(Pr_Timesheet.c697e0600fb9618fedb002d64850ce265(8849410)))
                {
                    resultTable = CalculateGroup(true);
                }
                else if (function_name.Equal(Pr_Timesheet.c697e0600fb9618fedb002d64850ce265(8849479)))
                {
                    resultTable = CalculateGroup(false);
                }
            }
            return resultTable;
           
        }

        /// <summary>
        /// Finds the config row keyed by the uppercased c7cf66d81fa2ed8227f4f28985b6bbcf7, one
        /// fixed value and the column name, then returns that row's flag field as a bool. A missing
        /// row gives false. Any error is shown in a message box and also gives false, so the caller
        /// never gets an exception.
        /// </summary>
        public bool Check_Column_IsImport(string name_columns)
        {
            try
            {
                DataRow dtr = mPr_Employee_Salary_New_Config.DataTable.Rows.Find(new object[] { c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper(), Pr_Timesheet.c697e0600fb9618fedb002d64850ce265(5821323), name_columns });
                if (null != dtr)
                {
                    return Convert.ToBoolean(dtr[Pr_Timesheet.c697e0600fb9618fedb002d64850ce265(8048661)]);
                }

                return false;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Passes this form's FormName, ParaSQL and Column_Pos_Type to the shared checker, which
        /// fills msg.
        /// </summary>
        public override bool CheckSysFormCalculation(DataTable dataTable, ref string msg, bool isRunSql = true, bool isRunExpression = true)
        {
            return GARRERIA.Base.Utilities.Functions.CheckSysFormCalculation(GARRERIAMain, FormName, ParaSQL, dataTable, isRunSql, isRunExpression, ref msg, Column_Pos_Type);
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        /// <summary>
        /// The lock check uses the same c7cf66d81fa2ed8227f4f28985b6bbcf7 value that Calc_TimeSheet
        /// sends as the procedure's first parameter.
        /// </summary>
        public bool CheckLockSalaly()
        {
            return Pr_Employee_Salary_Lock.CheckLockData(GARRERIAMain, c7cf66d81fa2ed8227f4f28985b6bbcf7);
        }

        public bool CheckIsModifySalary()
        {
            // The security row is looked up at most once per object while the lookup succeeds. A
            // failed lookup leaves row_sec_user null, so the next call tries again.
            if(row_sec_user == null)
            {
                row_sec_user = Pr_Employee_Salary_Sec_User.Check_Sec_User(GARRERIAMain, TimeKeepingType);
            }

            if (null == row_sec_user)
            {
                return false;
            }

            // When no security row exists for the user, the method has already returned false.
            return Convert.ToBoolean(row_sec_user[Pr_Timesheet.c697e0600fb9618fedb002d64850ce265(4359303)]);
        }


        #endregion Methods 
    }
}
