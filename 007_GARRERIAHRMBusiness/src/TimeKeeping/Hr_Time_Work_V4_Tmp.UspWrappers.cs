/*
 * Wraps three stored-procedure calls for timekeeping rows and a static setup step for the partial
 * class. Each database method builds a command on garreriaMain.DbMain and runs it as a stored
 * procedure. The create and load calls also pass the current user's organization lists from
 * UserInfo. Failures do not throw to the caller; they return false or null and add the exception
 * text to the ref msg string through Utils.ProcessMessage. LoadVariablesStatic fills static fields
 * from system variables and a reason table.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;

using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.TimeKeeping;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4_Tmp : ObjectBase
    {
        public static bool GetUsp_CreateTimeSheetHrTimeWorkV4(GARRERIAMain garreriaMain, DateTime startDate, string timeWorkTypeId, ref string msg, string listEmployee = "")
        {
            try
            {
                string strSql = "Usp_CreateTimeSheetHrTimeWorkV4";
                // The procedure name goes in as command text, and the next line switches the type
                // so the name is run as a stored procedure rather than as raw SQL.
                DbCommand dbCom = garreriaMain.DbMain.GetSqlStringCommand(strSql);
                dbCom.CommandType = CommandType.StoredProcedure;
                garreriaMain.DbMain.AddInParameter(dbCom, "@ListOrganizationID", DbType.String, garreriaMain.UserInfo.ListOrganizationID);
                garreriaMain.DbMain.AddInParameter(dbCom, "@ListPrOrganizationID", DbType.String, garreriaMain.UserInfo.ListPrOrganizationID);
                garreriaMain.DbMain.AddInParameter(dbCom, "@ListEmployee", DbType.String, listEmployee);
                garreriaMain.DbMain.AddInParameter(dbCom, "@TimeWorkTypeId", DbType.String, timeWorkTypeId);
                garreriaMain.DbMain.AddInParameter(dbCom, "@StartDate", DbType.DateTime, startDate);
                garreriaMain.DbMain.AddInParameter(dbCom, "@UserId", DbType.String, garreriaMain.UserInfo.UserID);
                garreriaMain.DbMain.AddInParameter(dbCom, "@Local_network", DbType.String, garreriaMain.UserInfo.Local_network);
                // The procedure reports problems through this 255-character output parameter
                // instead of throwing, so longer messages are cut to that size.
                garreriaMain.DbMain.AddOutParameter(dbCom, "@Msg", DbType.String, 255);
                object vl = garreriaMain.DbMain.ExecuteScalar(dbCom);
                // If the procedure leaves @Msg as DBNull, ToString yields an empty string, which
                // the check below treats as success.
                msg = dbCom.Parameters["@Msg"].Value.ToString();

                // An empty message means success. Any text the procedure wrote is handed back in
                // msg with a false result.
                if (msg == string.Empty)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Connection or execution errors are merged into msg so the caller sees them the
                // same way as procedure messages.
                msg = Utils.ProcessMessage(msg, ex.Message);
                return false;
            }
        }

        public static DataTable GetUsp_LoadDataMonthHrTimeWorkV4(GARRERIAMain garreriaMain, DateTime startDate, DateTime endDate, string timeWorkTypeId, ref string msg, string listEmployee = "")
        {
            try
            {
                string strSql = "Usp_LoadDataMonthHrTimeWorkV4";
                DbCommand dbCom = garreriaMain.DbMain.GetSqlStringCommand(strSql);
                dbCom.CommandType = CommandType.StoredProcedure;
                garreriaMain.DbMain.AddInParameter(dbCom, "@ListOrganizationID", DbType.String, garreriaMain.UserInfo.ListOrganizationID);
                garreriaMain.DbMain.AddInParameter(dbCom, "@ListPrOrganizationID", DbType.String, garreriaMain.UserInfo.ListPrOrganizationID);
                garreriaMain.DbMain.AddInParameter(dbCom, "@ListEmployee", DbType.String, listEmployee);
                garreriaMain.DbMain.AddInParameter(dbCom, "@TimeWorkTypeId", DbType.String, timeWorkTypeId);
                garreriaMain.DbMain.AddInParameter(dbCom, "@FromDate", DbType.DateTime, startDate);
                garreriaMain.DbMain.AddInParameter(dbCom, "@ToDate", DbType.DateTime, endDate);
                // The result table is named HrTimeWorkV4. On an exception the method returns null,
                // so callers must check for null as well as reading msg.
                return garreriaMain.DbMain.LoadDataTable(dbCom, "HrTimeWorkV4");
            }
            catch (Exception ex)
            {
                msg = Utils.ProcessMessage(msg, ex.Message);
                return null;
            }
        }

        public static bool GetUsp_UpdateHrTimeWorkV4Lock(GARRERIAMain garreriaMain, string ListPrkey, bool isLock, ref string msg)
        {
            try
            {
                string strSql = "Usp_UpdateHrTimeWorkV4Lock";
                DbCommand dbCom = garreriaMain.DbMain.GetSqlStringCommand(strSql);
                dbCom.CommandType = CommandType.StoredProcedure;
                garreriaMain.DbMain.AddInParameter(dbCom, "@ListPrkey", DbType.String, ListPrkey);
                garreriaMain.DbMain.AddInParameter(dbCom, "@IsLock", DbType.Boolean, isLock);
                object dt = garreriaMain.DbMain.ExecuteScalar(dbCom);
                // True is returned whenever no exception occurs. Unlike the create call, no output
                // message is read here.
                return true;
            }
            catch(Exception ex)
            {
                msg = Utils.ProcessMessage(msg, ex.Message);
                return false;
            }
        }

        public static void LoadVariablesStatic(GARRERIAMain garreriaMain, DataTable tblReason)
        {
            // There is no try block in this method, so a missing or non-numeric system variable
            // makes Convert throw straight to the caller.
            _R_HOLIDAY = Convert.ToInt32(garreriaMain.SystemVars[SysVarCts.R_HOLIDAY].ToString());
            Is_Show_Time = Convert.ToBoolean(garreriaMain.SystemVars[SysVarCts.Time_Keeping_Is_Show_Time_Of_Symboy]);
            Default_Time_Work_Type = garreriaMain.SystemVars[SysVarCts.Default_Time_Work_Type_Id].ToString();
            // Every "TC." occurrence is removed from the stored value, for example "TC.X" becomes
            // "X".
            Default_Time_Work_Type = Default_Time_Work_Type.Replace("TC.", "");

            // Each reason flag is looked up in tblReason through GetHrReasonType, which takes one
            // Hr_Reason_Type member per static field.
            Is_Before = GetHrReasonType(Hr_Reason_Type.Is_Before, tblReason);
            Is_Come = GetHrReasonType(Hr_Reason_Type.Is_Come, tblReason);
            Is_Check_Odd = GetHrReasonType(Hr_Reason_Type.Is_Check_Odd, tblReason);
            Is_Forget = GetHrReasonType(Hr_Reason_Type.Is_Forget, tblReason);
            Is_Unknow = GetHrReasonType(Hr_Reason_Type.Is_Unknow, tblReason);
            Is_Working = GetHrReasonType(Hr_Reason_Type.Is_Work, tblReason);
            Is_Weekend = GetHrReasonType(Hr_Reason_Type.Is_Weekend, tblReason);
            Is_Holiday = GetHrReasonType(Hr_Reason_Type.Is_Holiday, tblReason);
        }
    }
}
