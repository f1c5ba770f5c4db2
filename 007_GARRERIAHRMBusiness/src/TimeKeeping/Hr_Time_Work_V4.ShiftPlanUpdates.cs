/*
 * Writes an employee's shift assignment for one day to the database through stored procedures. The
 * weekly-plan variant first checks the configured weekly holiday shift against the weekdays the
 * employee has registered, and blocks the update on a clash. Each update method returns a bool and
 * passes back, through the ref string, either the procedure's @MessageError output or a caught
 * exception's message. UpdateHr_Sg_Employee_Plan turns a failed check into an exception, so the
 * check's message reaches its caller.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Global;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4 : ObjectBase
    {


        public static bool UpdateHrShiftPlanEmployee(GARRERIAMain garreriaMain,string employeeId,string shiftId, DateTime dayUpdate,ref string msg)
        {

            try
            {

                #region

                DbCommand dbCmd = garreriaMain.DbMain.GetSqlStringCommand("SP_UPDATE_SHIFT_PLAN_EMPLOYEE");
                dbCmd.CommandType = CommandType.StoredProcedure;

                garreriaMain.DbMain.AddInParameter(dbCmd, "@EMPLOYEEID", DbType.String, employeeId);
                garreriaMain.DbMain.AddInParameter(dbCmd, "@SHIFTID", DbType.String, shiftId);
                garreriaMain.DbMain.AddInParameter(dbCmd, "@DAYS_APPLY", DbType.Date, dayUpdate);  
                garreriaMain.DbMain.AddInParameter(dbCmd, "@USERID", DbType.String, garreriaMain.UserInfo.UserID);
                garreriaMain.DbMain.AddInParameter(dbCmd, "@LOCAL_NETWORK", DbType.String, garreriaMain.UserInfo.Local_network);   
                garreriaMain.DbMain.AddOutParameter(dbCmd, "@MessageError", DbType.String, 1000);
                // The scalar result is ignored; only the output parameter, read after execution,
                // decides the outcome.
                object tmp = garreriaMain.DbMain.ExecuteScalar(dbCmd);

                msg = dbCmd.Parameters["@MessageError"].Value.ToString();

                if (msg == string.Empty)
                    return true;
                else
                    return false;

                #endregion
            }
            catch (Exception x)
            {
                // Connection or procedure errors land here, are reported through msg, and fall
                // through to return false.
                msg = x.Message;
            }
            return false;
        }

        /// <summary>
        /// Does nothing and returns true unless the system variable P_SHOW_PLAN_WEEKLY equals
        /// CommonInt.OneValue. A missing or non-numeric value makes Convert.ToInt16 throw, which
        /// the catch turns into false.
        /// </summary>
        public static bool UpdateHr_Sg_Employee_Plan(GARRERIAMain garreriaMain, string employeeId, string shiftId, DateTime dayUpdate, ref string msg)
        {
            try
            {

                if (Convert.ToInt16(garreriaMain.SystemVars[CommonVars.P_SHOW_PLAN_WEEKLY]) == CommonInt.OneValue)
                {

                    string msgCheck = string.Empty;
                    if (!CheckEmployee_Weekly_Holiday(garreriaMain, employeeId, shiftId, dayUpdate, out msgCheck))
                    {
                        // Throwing sends the check's message into the catch below, so msg carries
                        // it and the procedure is never called.
                        throw new Exception(msgCheck);
                    }

                    #region
                    DbCommand dbCmd = garreriaMain.DbMain.GetSqlStringCommand("SP_UPDATE_EMPLOYEE_PLAN");
                    dbCmd.CommandType = CommandType.StoredProcedure;

                    garreriaMain.DbMain.AddInParameter(dbCmd, "@EMPLOYEEID", DbType.String, employeeId);
                    garreriaMain.DbMain.AddInParameter(dbCmd, "@SHIFTID", DbType.String, shiftId);
                    garreriaMain.DbMain.AddInParameter(dbCmd, "@DAYS_APPLY", DbType.Date, dayUpdate);
                    garreriaMain.DbMain.AddOutParameter(dbCmd, "@MessageError", DbType.String, 1000);
                    object tmp = garreriaMain.DbMain.ExecuteScalar(dbCmd);
                    msg = dbCmd.Parameters["@MessageError"].Value.ToString();
                    #endregion

                    if (msg == string.Empty)
                        return true;
                    else
                        return false;
                }

                return true;
            }
            catch (Exception x)
            {
                msg = x.Message;
            }
            return false;
        }


        /// <summary>
        /// Returns true without querying when no HolidayWeeklyId is configured or shiftId differs
        /// from it; only assigning that holiday shift is checked.
        /// </summary>
        public static bool CheckEmployee_Weekly_Holiday(GARRERIAMain garreriaMain, string employeeId, string shiftId, DateTime dayUpdate, out string mes)
        {
            mes = string.Empty;
            if (garreriaMain.SystemVars["HolidayWeeklyId"].ToString() != string.Empty)
            {
                if (garreriaMain.SystemVars["HolidayWeeklyId"].ToString() == shiftId)
                {

                    #region 

                    DbCommand dbCmd = garreriaMain.DbMain.GetSqlStringCommand("SP_GET_DATA_FROM_REGISTER_AND_SHIFT_PLAN_WEEKLY");
                    dbCmd.CommandType = CommandType.StoredProcedure;

                    garreriaMain.DbMain.AddInParameter(dbCmd, "@EMPLOYEEID", DbType.String, employeeId);
                    garreriaMain.DbMain.AddInParameter(dbCmd, "@DAYS_APPLY", DbType.Date, dayUpdate);
                    DataTable dt = garreriaMain.DbMain.LoadDataTable(dbCmd, "GetDataFromRESCHEDULE");
                    DataColumn[] pk = new DataColumn[1];
                    pk[0] = dt.Columns["EMPLOYEEID"];
                    // Assigning this key requires EMPLOYEEID to be unique across the returned
                    // rows; otherwise the assignment throws out of this method.
                    dt.PrimaryKey = pk;

                    if (dt != null)
                    {
                        string[] dayOfWeek = new string[1];
                        dayOfWeek[0] = "";

                        foreach (DataRow item in dt.Rows)
                        {

                            if (item["DAYS_OF_WEEK"].ToString().Trim() != string.Empty)
                            {
                                dayOfWeek = Functions.ParseStringbySymbol(item["DAYS_OF_WEEK"].ToString().Trim(), ",");
                                if (dayOfWeek.Length >= 1)
                                {
                                    foreach (string i in dayOfWeek)
                                    {

                                        // Tokens are compared to the English weekday name. With
                                        // DAYS_OF_WEEK "Saturday,Sunday" and a DAYS_APPLY on a
                                        // Sunday, the token "Sunday" matches and the assignment is
                                        // rejected.
                                        if (i == Convert.ToDateTime(item["DAYS_APPLY"]).DayOfWeek.ToString())
                                        {
                                            string[] tmpmsg = new string[7];
                                            tmpmsg[0] = "Tại DAYS'S: ";
                                            tmpmsg[1] = item["EMPLOYEEID"].ToString();
                                            tmpmsg[2] = " TRÙNG GIỜ ĐĂNG KÝ NGÀY : ";
                                            tmpmsg[3] = Convert.ToDateTime(item["DAYS_APPLY"]).ToString("dd/MM/yyyy");
                                            tmpmsg[4] = " (Nhân viên có đăng ký giờ vào giờ ra tại ngày này)";
                                            // Five of the seven slots are filled; String.Concat
                                            // treats the null slots as empty, giving a message
                                            // with the employee ID and the date as dd/MM/yyyy.
                                            string msg = string.Concat(tmpmsg);
                                            mes = msg;
                                            return false;

                                        }

                                    }
                                }
                            }

                        }
                        // Reached when no row's weekday list contains its own DAYS_APPLY weekday,
                        // including when the procedure returns no rows.
                        return true;
                    }
                    #endregion
                }
            }
            return true;
        }

    }
}
