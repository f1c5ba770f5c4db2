/*
 * Runs the time-keeping stored procedures for the current user's organizations and loads, saves
 * and checks the rows they work on. LoadData and LoadEmptyData fill the instance DataSet and then
 * call LoadOtherDm, and LoadEmptyData also fills the shared static fields through
 * LoadVariablesStatic. The static methods take the main object as an argument, so they can run
 * without an instance. CreateTimeSheet and UpdateData both report failure through the procedure's
 * @ErrorString output, where an empty text means success.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3_1 : ObjectBase
    {
        public static bool GetUsp_CreateTimeSheetHrTimeWorkV3(GARRERIAMain garreriaMain, DateTime startDate, ref string msg, string listEmployee = "")
        {
            try
            {
                // The five parts are joined and then cut to at most three characters, so a user ID
                // of three or more characters alone decides the log ID. For example, UserID "ab"
                // gives "ab2".
                string[] id = new string[5];
                id[0] = garreriaMain.UserInfo.UserID;
                id[1] = "2.0.0.0";
                id[2] = garreriaMain.UserInfo.ClientIP;
                id[3] = "2.0.0.0";
                id[4] = garreriaMain.UserInfo.ClientMachineName;
                string userId = string.Concat(id);
                userId = userId.Length > 3 ? userId.Substring(0, 3) : userId;
                string sqlCommand = "Usp_CreateTimeSheetHrTimeWorkV3";
                DbCommand commandGARRERIA = garreriaMain.DbMain.GetSqlStringCommand(sqlCommand);
                commandGARRERIA.CommandType = CommandType.StoredProcedure;
                garreriaMain.DbMain.AddInParameter(commandGARRERIA, "@Organization_List", DbType.String, garreriaMain.UserInfo.ListOrganizationID);
                garreriaMain.DbMain.AddInParameter(commandGARRERIA, "@Pr_Organization_List", DbType.String, garreriaMain.UserInfo.ListPrOrganizationID);
                garreriaMain.DbMain.AddInParameter(commandGARRERIA, "@List_Employee", DbType.String, listEmployee);
                garreriaMain.DbMain.AddInParameter(commandGARRERIA, "@Start_Date", DbType.Date, startDate);
                // The three workday kinds are passed as integers so the procedure can tell
                // holidays, workdays and days off apart.
                garreriaMain.DbMain.AddInParameter(commandGARRERIA, "@Day_Type_Holiday", DbType.Int32, Hr_Workday_Type.Holiday);
                garreriaMain.DbMain.AddInParameter(commandGARRERIA, "@Day_Day_Of_Work", DbType.Int32, Hr_Workday_Type.DayOfWork);
                garreriaMain.DbMain.AddInParameter(commandGARRERIA, "@Day_Is_Day_Off", DbType.Int32, Hr_Workday_Type.DayOff);
                garreriaMain.DbMain.AddInParameter(commandGARRERIA, "@Sys_User_ID", DbType.String, garreriaMain.UserInfo.UserID);
                garreriaMain.DbMain.AddInParameter(commandGARRERIA, "@Sys_User_Log_ID", DbType.String, userId);
                garreriaMain.DbMain.AddOutParameter(commandGARRERIA, "@ErrorString", DbType.String, 1000);
                object obj = garreriaMain.DbMain.ExecuteScalar(commandGARRERIA);
                // A DBNull output turns into an empty string here, which counts as success.
                msg = commandGARRERIA.Parameters["@ErrorString"].Value.ToString();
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
                // The exception text is appended to whatever msg already held.
                msg = msg + " " + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Fills the shared static fields from system variables and from reason rows in tblReason.
        /// Every instance sees the values from the last call.
        /// </summary>
        public static void LoadVariablesStatic(GARRERIAMain garreriaMain, DataTable tblReason)
        {
            cf8704336d15a45f7de7a603718d2001b = Convert.ToInt32(garreriaMain.SystemVars["wDaysPerWeek"].ToString());
            c34e108af1aede09d36a69f663cce251a = Convert.ToInt32(garreriaMain.SystemVars["win_attend"].ToString());
            c7f663c307046cf9177f680148cb4a160 = Convert.ToBoolean(garreriaMain.SystemVars["coop"]);
            cb00d5f3c4e3316b2824a60db590e8f32 = garreriaMain.SystemVars["reason_before"].ToString();
            // Each '*' in the stored text is turned into a single quote.
            cb00d5f3c4e3316b2824a60db590e8f32 = cb00d5f3c4e3316b2824a60db590e8f32.Replace("*", "'");
            c8dc464d7c860e173f3eaf6adff044e8f = GetHrReasonType(Hr_Reason_Type.Is_Before, tblReason);
            c56d1cec44e9f763b752919d6f2dca4a1 = GetHrReasonType(Hr_Reason_Type.Is_Come, tblReason);
            c26e9c07287465ba458c65d69339f3e18 = GetHrReasonType(Hr_Reason_Type.Is_Check_Odd, tblReason);
            cef3ff3b0792ba84764f139e85a2ec8c4 = GetHrReasonType(Hr_Reason_Type.Is_Forget, tblReason);
            c5901c55f0cc0fef844fa23a2345f5cc7 = GetHrReasonType(Hr_Reason_Type.Is_Unknow, tblReason);
            Is_Working = GetHrReasonType(Hr_Reason_Type.Is_Work, tblReason);
            c19ff2c2e977f777094c05d0b473b8762 = GetHrReasonType(Hr_Reason_Type.Is_Weekend, tblReason);
            c2bcbd113b373bd5167ef4075e8e35ffb = GetHrReasonType(Hr_Reason_Type.Is_Holiday, tblReason);

        }
        /// <summary>
        /// Sends every row of tblUpdate in one call as a table-valued parameter. An empty table
        /// skips the call and returns false with msg unchanged.
        /// </summary>
        public static bool UpdateData(GARRERIAMain garreriaMain, DataTable tblUpdate, ref string msg)
        {
            try
            {
                if (tblUpdate.Rows.Count > 0)
                {
                    // Connection encryption is off only for this call. The finally block turns it
                    // back on on every path, including the empty-table case.
                    garreriaMain.SetConnectionEncryption(false);
                    DbCommand commandGARRERIA = garreriaMain.DbMain.GetSqlStringCommand("Usp_Hr_Time_Work_VietnamV3_Update");
                    commandGARRERIA.CommandType = CommandType.StoredProcedure;
                    // A SqlParameter with SqlDbType.Structured is what carries a DataTable to SQL
                    // Server, so this command must run against a SqlClient connection.
                    SqlParameter parTbl = new SqlParameter("@tblHrTimeWork", tblUpdate);
                    parTbl.SqlDbType = SqlDbType.Structured;
                    commandGARRERIA.Parameters.Add(parTbl);
                    garreriaMain.DbMain.AddOutParameter(commandGARRERIA, "@ErrorString", DbType.String, 1000);
                    int result = garreriaMain.DbMain.ExecuteNonQuery(commandGARRERIA);
                    msg = commandGARRERIA.Parameters["@ErrorString"].Value.ToString();
                    if (msg == string.Empty)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and put in msg, and control then falls through to return
                // false.
                GARRERIA.Base.Systems.ExceptionManager.SaveLogError("Unable To Update Time Work", ex);
                msg = ex.Message; 
            }
            finally
            {
                garreriaMain.SetConnectionEncryption(true);
            }
            return false;
        }
        /// <summary>
        /// Asks whether HR time-work data for start_date is locked. Any exception is treated as
        /// locked (true), so a failed check blocks changes instead of allowing them.
        /// </summary>
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                bool _result = PR.Pr_Sa_Lock.Check_LockData(base.GARRERIAMain, start_date, PR.Pr_Sa_Lock_Type.HR_TIME_WORK);
                return _result;
            }
            catch
            {
                return true;
            }

        }
        /// <summary>
        /// Loads two result sets from one procedure call for Day_Start across all employees. The
        /// first goes into TableName and the second into View_Hr_Time_Work_Month, matching the
        /// order of id.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                string[] id = new string[2];
                id[0] = TableName;
                id[1] = "View_Hr_Time_Work_Month";
                string sqlCommand = "Usp_LoadData_Hr_Time_Work";
                DbCommand commandGARRERIA = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                commandGARRERIA.CommandType = CommandType.StoredProcedure;
                GARRERIAMain.DbMain.AddInParameter(commandGARRERIA, "@Organization_List", DbType.String, GARRERIAMain.UserInfo.ListOrganizationID);
                GARRERIAMain.DbMain.AddInParameter(commandGARRERIA, "@Pr_Organization_List", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
                GARRERIAMain.DbMain.AddInParameter(commandGARRERIA, "@List_Employee", DbType.String, "");
                GARRERIAMain.DbMain.AddInParameter(commandGARRERIA, "@Start_Date", DbType.Date, Day_Start);
                // Both tables are cleared before the fill, so rows from an earlier month do not
                // stay mixed with the new ones.
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                if (DataSet.Tables["View_Hr_Time_Work_Month"] != null)
                {
                    DataSet.Tables["View_Hr_Time_Work_Month"].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(commandGARRERIA, DataSet, id);
                // DataTable is set again because the fill may have created the table when it did
                // not exist before.
                DataTable = DataSet.Tables[TableName];
                LoadOtherDm();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public override void LoadEmptyData()
        {
            // The condition is never true, so only the column layout of Hr_Time_Work comes back,
            // with no rows.
            string sqlCommand = "Select * From Hr_Time_Work Where 1 = 2";
            DbCommand commandGARRERIA = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(commandGARRERIA, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // The key allows one row per card number and date. Adding a second row with the same
            // pair raises a ConstraintException.
            DataTable.PrimaryKey = new DataColumn[]
            {
                DataTable.Columns["Cardnumber"],
                DataTable.Columns["Date_Time_Work"]
            };
            LoadOtherDm();
            // This runs after LoadOtherDm and reads the "Hr_Reason" table from the same DataSet.
            LoadVariablesStatic(GARRERIAMain, DataSet.Tables["Hr_Reason"]);
        }
    }
}
