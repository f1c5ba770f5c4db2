/*
 * Fills the shared DataSet with three tables for one employee selection and date range: in/out
 * rows under Pr_In_Out_Employee.Name_In_Out, holiday rows under "Dm_Holiday", and middle-shift
 * working rows under Pr_Employee.LockShift. Each table is loaded the same way: build the SQL text,
 * bind @TimeFrom/@TimeTo and any reason parameters, clear the old table, load, then set a primary
 * key so callers can look rows up by key. The selection is either a quoted employee list or a SQL
 * condition in strWhere. A non-empty strWhere switches the first and third queries to join
 * Fn_Employee on that condition. Reason IDs come from GARRERIAMain.SystemVars and from the
 * leave-reason table held in the same DataSet.
 */
using System;
using System.Data;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Year : ObjectBase
    {

        #region Get_BeginOut_FromTo_ByEmpID
        /// <summary>
        /// Every path ends in true or an exception, so the return value does not tell a caller
        /// whether data was loaded.
        /// </summary>
        private bool Get_BeginOut_FromTo_ByEmpID(string strEmployeeID, DateTime dtTime_From, DateTime dtTime_To, string strWhere)
        {
            try
            {
                // While Is_lock is set, none of the three tables is touched, so they keep whatever
                // an earlier call loaded.
                if (Is_lock)
                {
                    /// khoa so cua hrm thi ko hien thi
                    return true;
                }
                // The list is placed raw into the procedure call text, so an empty ID becomes
                // "'#'" and the call ends in "@ListEmployee='#'" rather than a missing value.
                if (strEmployeeID.Equals(string.Empty))
                {
                    strEmployeeID = "'#'";
                }

                // Quotes are stripped only when strWhere has at least two characters, so a
                // one-character strWhere keeps the quotes but still takes the filtered branch
                // below.
                if (strWhere.Length > 1)//co ko bo "and"
                {
                    strEmployeeID = strEmployeeID.Replace("'", "");
                }
                string sqlCommand = string.Empty;
                DbCommand dbCommandWrapper = null;
                // Convert.ToInt32 returns 0 for a null setting and throws for non-numeric text;
                // the catch below then rethrows that exception.
                int UnknowReason_ID = Convert.ToInt32(GARRERIAMain.SystemVars["UnknownReasonID"]);


                // An empty strWhere sends the whole selection to the stored procedure, with the
                // employee list in the command text and the dates and reason IDs as bound
                // parameters.
                if (strWhere.Equals(string.Empty))
                {
                    string strSql = "exec Pr_EmployeeSalaryYear"
                                                                    + " @TimeFrom=@TimeFrom"
                                                                    + ",@TimeTo=@TimeTo"
                                                                    + ",@Reason_ID=@Reason_ID"
                                                                    + ",@UnknowReason_ID=@UnknowReason_ID"
                                                                    + ",@Is_Forget=@Is_Forget"
                                                                    + ",@ListEmployee={0}";

                    sqlCommand = String.Format(strSql, strEmployeeID);
                }
                else
                {
                    // Subquery A groups HrPeriod by employee and status, keeping status '00000000'
                    // groups whose Date_To span holds TimeTo, holds TimeFrom, or lies inside the
                    // range. B takes each such employee's highest Period_ID over all of their
                    // HrPeriod rows. The outer query returns Fn_Employee IDs that have no
                    // Vu_EmployeeLate row for that period among the employees matching strWhere.
                    string strSql2 = "select Fn_Employee.Employee_ID"
                                                        + " from Fn_Employee"
                                                        + " where Fn_Employee.Employee_ID not in "
                                                        + " (select Fn_Employee.Employee_ID"
                                                            + " from Vu_EmployeeLate"
                                                            + " INNER JOIN" // ===== có ở kỳ hiện tại nhưng ko có đc chấm công
                                                            + "  (select MAX(HrPeriod.Period_ID) as MaxPeriod_ID,Employee_ID"
                                                                        + " from HrPeriod"
                                                                        + " INNER JOIN" // ===== có ở kỳ hiện tại nhưng ko có đc chấm công
                                                                        + "  (select MIN(HrPeriod.Date_To) as MinDateTo, MAX(HrPeriod.Date_To) as MaxDateTo,Employee_ID,Record_Status "
                                                                            + " from HrPeriod"
                                                                            + " GROUP BY Employee_ID,Record_Status"
                                                                            + " Having Record_Status='00000000'"
                                                                            + "  AND ((MAX(Date_To) >=@TimeTo And MIN(Date_To)<=@TimeTo )"
                                                                            + " OR (MAX(Date_To) >=@TimeFrom And MIN(Date_To)<=@TimeFrom )"
                                                                            + " OR (MAX(Date_To) <=@TimeTo And MIN(Date_To)>=@TimeFrom))"
                                                                            + " ) A ON HrPeriod.Employee_ID=A.Employee_ID"
                                                                            + " GROUP BY  Employee_ID"
                                                                            + ") B  ON Vu_EmployeeLate.Period_ID=B.MaxPeriod_ID"
                                                            + " INNER JOIN"
                                                            + " Fn_Employee on Vu_EmployeeLate.Employee_ID=Fn_Employee.Employee_ID and {0}"
                                                            + ")";

                    sqlCommand = String.Format(strSql2, strWhere);
                }

                dbCommandWrapper = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

                GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@TimeFrom", DbType.DateTime, dtTime_From);
                GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@TimeTo", DbType.DateTime, dtTime_To);
                // @Reason_ID takes the system setting, while @UnknowReason_ID below is looked up
                // in the leave-reason table, so the two values can differ.
                GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@Reason_ID", DbType.Int32, UnknowReason_ID);
                GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@UnknowReason_ID", DbType.Int32, Dm_Hr_Leave_Reason.GetReason_ID(DataSet.Tables[Dm_Hr_Leave_Reason.Name], ShareBusiness.HR.Hr_Reason_Type.Is_Unknow));
                GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@Is_Forget", DbType.Int32, Dm_Hr_Leave_Reason.GetReason_ID(DataSet.Tables[Dm_Hr_Leave_Reason.Name], ShareBusiness.HR.Hr_Reason_Type.Is_Forget));

                // Clearing before the load keeps rows from an earlier selection out of the new
                // result, so the key set after the load covers only this call's rows.
                if (DataSet.Tables[Pr_In_Out_Employee.Name_In_Out] != null)
                {
                    DataSet.Tables[Pr_In_Out_Employee.Name_In_Out].Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, DataSet, Pr_In_Out_Employee.Name_In_Out);
                // Setting a key throws if the loaded rows repeat an Employee_ID, so the query must
                // return at most one row per employee.
                DataSet.Tables[Pr_In_Out_Employee.Name_In_Out].PrimaryKey = new DataColumn[] { DataSet.Tables[Pr_In_Out_Employee.Name_In_Out].Columns[Fn_Employee.Fld_Employee_ID] };

                // The holiday call sends no employee list or strWhere, so it is the same for both
                // kinds of selection.
                string strSqlHoliday = "exec Pr_EmployeeSalaryYear"
                                                              + " @TimeFrom=@TimeFrom"
                                                              + ",@TimeTo=@TimeTo"
                                                              + ",@Is_Holiday=@Is_Holiday";

                sqlCommand = String.Format(strSqlHoliday, strEmployeeID);
                dbCommandWrapper = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

                GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@TimeFrom", DbType.DateTime, dtTime_From);
                GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@TimeTo", DbType.DateTime, dtTime_To);
                // The holiday reason is sent as the enum's own integer value and is not looked up
                // in the leave-reason table.
                GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@Is_Holiday", DbType.Int32, (int)ShareBusiness.HR.Hr_Reason_Type.Is_Holiday);
                if (DataSet.Tables["Dm_Holiday"] != null)
                {
                    DataSet.Tables["Dm_Holiday"].Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, DataSet, "Dm_Holiday");
                // Holiday rows are also keyed by Employee_ID alone, so the procedure must return
                // one row per employee.
                DataSet.Tables["Dm_Holiday"].PrimaryKey = new DataColumn[] { DataSet.Tables["Dm_Holiday"].Columns[Fn_Employee.Fld_Employee_ID] };

                // The date bounds are inclusive at both ends: with TimeFrom 1 Jan and TimeTo 31
                // Jan, rows dated on both days are returned. If Date carries a time part, rows
                // later on 31 Jan fall outside.
                if (strWhere.Equals(string.Empty))
                {
                    string strSql = "select Vu_EmployeeMiddleShiftWorking.*"
                                                        + " from Vu_EmployeeMiddleShiftWorking"
                                                        + " where Vu_EmployeeMiddleShiftWorking.Date>=@TimeFrom"
                                                        + " and Vu_EmployeeMiddleShiftWorking.Date<=@TimeTo";

                    sqlCommand = String.Format(strSql, strEmployeeID);
                }
                else
                {
                    // The condition in strWhere is placed into the join on Fn_Employee, so it can
                    // refer to Fn_Employee columns to narrow the employees.
                    string strSql2 = "select Vu_EmployeeMiddleShiftWorking.*"
                                                        + " from Vu_EmployeeMiddleShiftWorking"
                                                        + " INNER JOIN"
                                                        + " Fn_Employee on Vu_EmployeeMiddleShiftWorking.Employee_ID=Fn_Employee.Employee_ID and {0}"
                                                        + " where Vu_EmployeeMiddleShiftWorking.Date>=@TimeFrom"
                                                        + " and Vu_EmployeeMiddleShiftWorking.Date<=@TimeTo";

                    sqlCommand = String.Format(strSql2, strWhere);
                }

                dbCommandWrapper = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@TimeFrom", DbType.DateTime, dtTime_From);
                GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@TimeTo", DbType.DateTime, dtTime_To);

                if (DataSet.Tables[Pr_Employee.LockShift] != null)
                {
                    DataSet.Tables[Pr_Employee.LockShift].Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, DataSet, Pr_Employee.LockShift);
                // The key is employee, shift and date together, so one employee may have several
                // shifts on a day but never the same shift twice on one date.
                DataSet.Tables[Pr_Employee.LockShift].PrimaryKey = new DataColumn[] { DataSet.Tables[Pr_Employee.LockShift].Columns[Fn_Employee.Fld_Employee_ID],
                                                                                                    DataSet.Tables[Pr_Employee.LockShift].Columns[Dm_Shift.Fld_Shift_ID],
                                                                                                    DataSet.Tables[Pr_Employee.LockShift].Columns[Pr_Shift_Scheduler.Fld_Date]};

                return true;
            }
            catch (Exception exc)
            {
                // Any failure in a query, a parameter lookup or a key assignment reaches the
                // caller through this rethrow. Tables already loaded by earlier steps keep their
                // new contents.
                throw exc;
            }
        }
        #endregion

    }
}
