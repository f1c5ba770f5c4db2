/*
 * Wraps three time-keeping stored procedures and loads static settings for the Hr_Time_Work_V4
 * class. Each wrapper builds a stored-procedure command on garreriaMain.DbMain, binds the caller's
 * arguments and values from the logged-in user's info, and runs it. On failure a wrapper returns
 * false or an empty table and appends the exception text to the caller's msg. LoadVariablesStatic
 * fills static fields from SystemVars and a reason table, so its values are shared across the
 * class until it runs again.
 */
using System;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4 : ObjectBase
    {
        #region Public methods

        public static bool GetUsp_CreateTimeSheetHrTimeWorkV4(GARRERIAMain garreriaMain, DateTime startDate, string timeWorkTypeId, ref string msg, string listEmployee = "", string listOrganizationID = "", string listPrOrganizationID = "")
        {
            try
            {

                // Only an empty string triggers the fallback; a null argument makes CompareTo
                // throw, and the catch turns that into a false result.
                if (listOrganizationID.CompareTo(string.Empty) == 0)
                {
                    // Prefers the user's organization list and falls back to the single
                    // OrganizationID when that list is null.
                    listOrganizationID = garreriaMain.UserInfo.ListOrganizationID == null ? garreriaMain.UserInfo.OrganizationID : garreriaMain.UserInfo.ListOrganizationID;
                }

                if (listPrOrganizationID.CompareTo(string.Empty) == 0)
                {
                    // If the user has no parent-organization list, the parameter is sent as an
                    // empty string.
                    if (garreriaMain.UserInfo.ListPrOrganizationID != null)
                        listPrOrganizationID = garreriaMain.UserInfo.ListPrOrganizationID;
                }

                string strLoadData = @"USP_CreateTimeSheetHrTimeWorkV4";
                System.Data.Common.DbCommand cmdDB = garreriaMain.DbMain.GetSqlStringCommand(strLoadData);
                // Only this wrapper applies the configured SQL timeout; the other two keep the
                // command's default.
                cmdDB.CommandTimeout = garreriaMain.SQLCommandTimeout;
                cmdDB.CommandType = CommandType.StoredProcedure;

                garreriaMain.DbMain.AddInParameter(cmdDB, "@ListOrganizationID", System.Data.DbType.String, listOrganizationID);
                garreriaMain.DbMain.AddInParameter(cmdDB, "@ListPrOrganizationID", System.Data.DbType.String, listPrOrganizationID);
                garreriaMain.DbMain.AddInParameter(cmdDB, "@ListEmployee", System.Data.DbType.String, listEmployee);
                garreriaMain.DbMain.AddInParameter(cmdDB, "@TimeWorkTypeID", System.Data.DbType.String, timeWorkTypeId);
                garreriaMain.DbMain.AddInParameter(cmdDB, "@TimeWorkDate", System.Data.DbType.DateTime, startDate);//Ngay lam viec
                garreriaMain.DbMain.AddInParameter(cmdDB, "@HolidayType", System.Data.DbType.String, Hr_Workday_Type.Holiday);
                garreriaMain.DbMain.AddInParameter(cmdDB, "@WorkdayType", System.Data.DbType.String, Hr_Workday_Type.DayOfWork);
                garreriaMain.DbMain.AddInParameter(cmdDB, "@DayOffType", System.Data.DbType.String, Hr_Workday_Type.DayOff);
                garreriaMain.DbMain.AddInParameter(cmdDB, "@Modifyer", System.Data.DbType.String, garreriaMain.UserInfo.UserID);
                garreriaMain.DbMain.AddInParameter(cmdDB, "@Local_network", System.Data.DbType.String, garreriaMain.UserInfo.Local_network);
                garreriaMain.DbMain.AddOutParameter(cmdDB, "@msg", System.Data.DbType.String, 2000);

                object cDouble = garreriaMain.DbMain.ExecuteScalar(cmdDB);

                // The output replaces whatever msg held on entry; a database null becomes an empty
                // string here and so counts as success.
                msg = cmdDB.Parameters["@msg"].Value.ToString();
                if (msg.CompareTo(string.Empty) == 0)
                    return true;
                else
                    return false;
            }
            catch (Exception exc)
            {
                // Appends rather than replaces, so text already in msg stays ahead of the
                // exception message.
                msg = msg + exc.Message;
                return false;
            }
        }

        /// <summary>
        /// Loads the rows for the range startDate to endDate into a table named tblTable;
        /// isLoadOTMax is passed through unchanged as a flag.
        /// </summary>
        public static DataTable GetUsp_LoadDataMonthHrTimeWorkV4(GARRERIAMain garreriaMain, DateTime startDate, DateTime endDate, string timeWorkTypeId, ref string msg, string listEmployee = "", bool isLoadOTMax = false)
        {
            try
            {
                string strLoadData = @"USP_LoadDataMonthHrTimeWorkV4";

                System.Data.Common.DbCommand cmdDB = garreriaMain.DbMain.GetSqlStringCommand(strLoadData);
                cmdDB.CommandType = CommandType.StoredProcedure;

                // Unlike the create wrapper, both organization lists come straight from the user
                // info with no fallback, so nulls are sent as they are.
                garreriaMain.DbMain.AddInParameter(cmdDB, "@ListOrganizationID", System.Data.DbType.String, garreriaMain.UserInfo.ListOrganizationID);
                garreriaMain.DbMain.AddInParameter(cmdDB, "@ListPrOrganizationID", System.Data.DbType.String, garreriaMain.UserInfo.ListPrOrganizationID);
                garreriaMain.DbMain.AddInParameter(cmdDB, "@ListEmployee", System.Data.DbType.String, listEmployee);
                garreriaMain.DbMain.AddInParameter(cmdDB, "@TimeWorkTypeID", System.Data.DbType.String, timeWorkTypeId);
                garreriaMain.DbMain.AddInParameter(cmdDB, "@StartDate", System.Data.DbType.DateTime, startDate);
                garreriaMain.DbMain.AddInParameter(cmdDB, "@EndDate", System.Data.DbType.DateTime, endDate);
                garreriaMain.DbMain.AddInParameter(cmdDB, "@IsLoadOTMax", System.Data.DbType.Boolean, isLoadOTMax);
                return garreriaMain.DbMain.LoadDataTable(cmdDB, "tblTable");
            }
            catch (Exception exc)
            {
                msg = msg + exc.Message;
                // The fallback table has no columns, so callers must check msg to tell a failure
                // apart from a range with no rows.
                return new DataTable();
            }
        }

        /// <summary>
        /// Sets or clears the lock flag for the keys listed in ListPrkey.
        /// </summary>
        public static bool GetUsp_UpdateHrTimeWorkV4Lock(GARRERIAMain garreriaMain, string ListPrkey, bool isLock, ref string msg)
        {
            try
            {
                string strLoadData = @"USP_UpdateHrTimeWorkV4Lock";

                System.Data.Common.DbCommand cmdDB = garreriaMain.DbMain.GetSqlStringCommand(strLoadData);
                cmdDB.CommandType = CommandType.StoredProcedure;

                garreriaMain.DbMain.AddInParameter(cmdDB, "@ListPrkey", System.Data.DbType.String, ListPrkey);
                garreriaMain.DbMain.AddInParameter(cmdDB, "@IsLock", System.Data.DbType.Boolean, isLock);

                object cDouble = garreriaMain.DbMain.ExecuteScalar(cmdDB);

                // Success here means only that the call raised no exception; nothing the procedure
                // returns is checked.
                return true;
            }
            catch (Exception exc)
            {
                msg = msg + exc.Message;
                return false;
            }
        }

        #endregion

        #region Load variables

        /// <summary>
        /// Assigns static fields, so one call sets the values for every user of the class and a
        /// later call replaces them.
        /// </summary>
        public static void LoadVariablesStatic(GARRERIAMain garreriaMain, DataTable tblReason)
        {
            // Convert.ToInt32 throws if the Hr_Gross_Time setting is not an integer string, and
            // with no catch here the error reaches the caller.
            c34e108af1aede09d36a69f663cce251a = Convert.ToInt32(garreriaMain.SystemVars["Hr_Gross_Time"].ToString());
            c7f663c307046cf9177f680148cb4a160 = Convert.ToBoolean(garreriaMain.SystemVars["Hr_Is_Work"]);
            cb00d5f3c4e3316b2824a60db590e8f32 = garreriaMain.SystemVars["Hr_Is_Before"].ToString();
            cb00d5f3c4e3316b2824a60db590e8f32 = cb00d5f3c4e3316b2824a60db590e8f32.Replace("000000", "235900");//Sớm sửa thành 235900

            // Each reason field comes from the same tblReason through GetHrReasonType, looked up
            // by a different Hr_Reason_Type.
            c8dc464d7c860e173f3eaf6adff044e8f = GetHrReasonType(Hr_Reason_Type.Is_Before, tblReason);
            c56d1cec44e9f763b752919d6f2dca4a1 = GetHrReasonType(Hr_Reason_Type.Is_Come, tblReason);
            c26e9c07287465ba458c65d69339f3e18 = GetHrReasonType(Hr_Reason_Type.Is_Check_Odd, tblReason);
            cef3ff3b0792ba84764f139e85a2ec8c4 = GetHrReasonType(Hr_Reason_Type.Is_Forget, tblReason);
            c5901c55f0cc0fef844fa23a2345f5cc7 = GetHrReasonType(Hr_Reason_Type.Is_Unknow, tblReason);
            Is_Working = GetHrReasonType(Hr_Reason_Type.Is_Work, tblReason);

            /*Danh sách những nhân viên không chấm vân tay*/
            c967500e29939198a0c99801bff5db33b = GARRERIA.Base.Utilities.Functions.GetListEmployeeNotCheckInOut(garreriaMain);

            // The weekend and holiday reason types are read from tblReason in the same way as the
            // earlier ones.
            c19ff2c2e977f777094c05d0b473b8762 = GetHrReasonType(Hr_Reason_Type.Is_Weekend, tblReason);
            c2bcbd113b373bd5167ef4075e8e35ffb = GetHrReasonType(Hr_Reason_Type.Is_Holiday, tblReason);
        }

        #endregion
    }
}
