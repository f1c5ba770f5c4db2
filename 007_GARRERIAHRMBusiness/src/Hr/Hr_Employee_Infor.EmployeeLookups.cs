/*
 * Reads and updates employee records through the shared GARRERIAMain database wrapper. Each static
 * method builds command text from pieces returned by l, binds values through DbMain, and then
 * either loads a DataTable or executes the command. The lookup methods set their out values to
 * today's date or an empty string first, so callers get a default when no row, or only an empty
 * column, comes back. Two overloads build a delimited string of employee ids, one from an
 * in-memory view and one from a database query over an organization and its children. The write
 * methods handle failure differently: one returns false, the other logs the error and returns.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Infor : GARRERIA.Base.Classes.ObjectBase
    {
        public static void GetStart_Date(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string employee_id, out DateTime start_date)
        {
            // Today is the fallback. It is replaced only when a row exists and the first row's
            // column renders as a non-empty string.
            start_date = DateTime.Today;
            // Placeholder {0} receives the provider-specific parameter name from
            // BuildParameterName. The value itself is bound on the following lines under the
            // unprefixed key.
            string sql = String.Format(
                l("99465f699c053004047022f5291cefe3", 5706313), ftsmain.BuildParameterName(l("99465f699c053004047022f5291cefe3", 36984)), l("99465f699c053004047022f5291cefe3", 5706434));

            DbCommand cmd =ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, l("99465f699c053004047022f5291cefe3", 36984), DbType.String, employee_id);

            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, l("99465f699c053004047022f5291cefe3", 105930));
            if (dt.Rows.Count > 0)
            {
                // The column is tested through ToString, so both DBNull and an empty string keep
                // the default. A non-empty value that is not a date makes Convert.ToDateTime
                // throw, and nothing here catches it.
                if (dt.Rows[0][l("99465f699c053004047022f5291cefe3", 38398)].ToString().Length > 0)
                {
                    start_date = Convert.ToDateTime(dt.Rows[0][l("99465f699c053004047022f5291cefe3", 38398)]);
                }
            }
        }
        /// <summary>
        /// Uses the same parameter, binding and table-name keys as GetStart_Date but reads three
        /// date columns and a name. Each date falls back to today on its own, so one empty column
        /// does not affect the others.
        /// </summary>
        public static void GetMainInfo(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string employee_id, out DateTime DateCompany, out string EmployeeName, out DateTime StartWorkDate, out DateTime DOB)
        {
            DateCompany = DateTime.Today;
            StartWorkDate = DateTime.Today;
            DOB = DateTime.Today;
            EmployeeName = String.Empty;
            try
            {
                string sql = String.Format(l("99465f699c053004047022f5291cefe3", 5706481),
                    ftsmain.BuildParameterName(l("99465f699c053004047022f5291cefe3", 36984)), l("99465f699c053004047022f5291cefe3", 5706434));
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(cmd, l("99465f699c053004047022f5291cefe3", 36984), DbType.String, employee_id);

                DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, l("99465f699c053004047022f5291cefe3", 105930));
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0][l("99465f699c053004047022f5291cefe3", 38398)].ToString().Length > 0)
                    {
                        DateCompany = Convert.ToDateTime(dt.Rows[0][l("99465f699c053004047022f5291cefe3", 38398)]);
                    }
                    if (dt.Rows[0][l("99465f699c053004047022f5291cefe3", 1099060)].ToString().Length > 0)
                    {
                        StartWorkDate = Convert.ToDateTime(dt.Rows[0][l("99465f699c053004047022f5291cefe3", 1099060)]);
                    }
                    if (dt.Rows[0][l("99465f699c053004047022f5291cefe3", 38176)].ToString().Length > 0)
                    {
                        DOB = Convert.ToDateTime(dt.Rows[0][l("99465f699c053004047022f5291cefe3", 38176)]);
                    }
                    // The name is copied as-is, so a DBNull column yields an empty string.
                    EmployeeName = dt.Rows[0][l("99465f699c053004047022f5291cefe3", 38149)].ToString();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a bad date conversion, reaches the caller as an
                // exception.
                throw ex;
            }

        }       
        /// <summary>
        /// Returns an empty string when pr_organization_id is empty or no row in dm_pr_org matches
        /// it. The RowFilter set below stays on the caller's Info_View after return.
        /// </summary>
        public static string GetList_Employee_ID(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataView Info_View, DataTable dm_pr_org, string pr_organization_id)
        {
            string MaBPMacDinh = string.Empty;
            string result= String.Empty;

            if (pr_organization_id != String.Empty)
            {
                foreach (DataRow dr in dm_pr_org.Rows)
                {
                    // The search stops at the first matching row, so duplicate organization ids
                    // resolve to the earliest one.
                    if (dr[l("99465f699c053004047022f5291cefe3", 36334)].ToString() == pr_organization_id)
                    {
                        MaBPMacDinh = dr[l("99465f699c053004047022f5291cefe3", 246201)].ToString();
                        break;
                    }
                }
                if (MaBPMacDinh != string.Empty)
                {
                    // Once the filter is applied, Count and the indexer on Info_View cover only
                    // the rows that pass it. The loop below therefore walks just the matching
                    // employees.
                    string RowFillter = string.Format(l("99465f699c053004047022f5291cefe3", 5706671), MaBPMacDinh, l("99465f699c053004047022f5291cefe3", 92965));
                    Info_View.RowFilter = RowFillter;
                    for (int i = 0; i < Info_View.Count; i++)
                    {
                        // Each id is wrapped in a prefix piece and a suffix piece before being
                        // appended.
                        result = String.Concat(result, l("99465f699c053004047022f5291cefe3", 71643), Info_View[i][l("99465f699c053004047022f5291cefe3", 36984)].ToString(), l("99465f699c053004047022f5291cefe3", 2337400));
                    }
                    if (result.Length > 0)
                    {
                        // Only the last character is dropped, so the first entry keeps its prefix.
                        // Compare the other overload, which also drops the leading character.
                        result = result.Substring(0,result.Length - 1);
                    }
                }
            }
            return result;
        }

        public static string GetList_Employee_ID(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string organization_id)
        {
            string ListOrganizationID = String.Empty;
            string strQuery = string.Empty;
            // The returned organization list is placed directly into the query text rather than
            // bound as a parameter. The query therefore depends on the exact format that
            // GetChildOrganization_HR produces.
            ListOrganizationID = Dm_HR_Organization.GetChildOrganization_HR(ftsmain, organization_id);

            strQuery = String.Format(l("99465f699c053004047022f5291cefe3", 5706718), ListOrganizationID, l("99465f699c053004047022f5291cefe3", 92965));
            string listEmployeeId = string.Empty;
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strQuery);
            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, l("99465f699c053004047022f5291cefe3", 85069));

            foreach (DataRow dr in dt.Rows)
            {
                listEmployeeId = String.Concat(listEmployeeId, l("99465f699c053004047022f5291cefe3", 71643), dr[l("99465f699c053004047022f5291cefe3", 36984)].ToString(), l("99465f699c053004047022f5291cefe3", 2337400));
            }
            if (listEmployeeId.Length > 0)
            {
                // Drops both the first and the last character. For example, a 12-character list
                // keeps characters 1 through 10.
                listEmployeeId = listEmployeeId.Substring(1, listEmployeeId.Length - 2);
            }
            return listEmployeeId;
        }      
        public static DataTable GetList_Employee_With_DateEff_And_PrOrg(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DateTime day_start,DateTime date_end,string organization_id)
        {
            string strQuery = string.Empty;
            // Even indexes hold SQL text and odd indexes hold provider parameter names. The start
            // date appears at 1, 5 and 21, the end date at 3, 7, 13, 17 and 23, the organization
            // at 9 and 11, the status at 15 and 19, and the approval value at 25.
            string[] sqlParts = new string[26];
            sqlParts[0] = l("99465f699c053004047022f5291cefe3", 5706870);
            sqlParts[1] = ftsmain.BuildParameterName(l("99465f699c053004047022f5291cefe3", 36188));
            sqlParts[2] = l("99465f699c053004047022f5291cefe3", 5708806);
            sqlParts[3] = ftsmain.BuildParameterName(l("99465f699c053004047022f5291cefe3", 101298));
            sqlParts[4] = l("99465f699c053004047022f5291cefe3", 5709206);
            sqlParts[5] = ftsmain.BuildParameterName(l("99465f699c053004047022f5291cefe3", 36188));
            sqlParts[6] = l("99465f699c053004047022f5291cefe3", 92954);
            sqlParts[7] = ftsmain.BuildParameterName(l("99465f699c053004047022f5291cefe3", 101298));
            sqlParts[8] = l("99465f699c053004047022f5291cefe3", 5709602);
            sqlParts[9] = ftsmain.BuildParameterName(l("99465f699c053004047022f5291cefe3", 36334));
            sqlParts[10] = l("99465f699c053004047022f5291cefe3", 5709776);
            sqlParts[11] = ftsmain.BuildParameterName(l("99465f699c053004047022f5291cefe3", 36334));
            sqlParts[12] = l("99465f699c053004047022f5291cefe3", 5710268);
            sqlParts[13] = ftsmain.BuildParameterName(l("99465f699c053004047022f5291cefe3", 101298));
            sqlParts[14] = l("99465f699c053004047022f5291cefe3", 5711012);
            sqlParts[15] = ftsmain.BuildParameterName(l("99465f699c053004047022f5291cefe3", 38328));
            sqlParts[16] = l("99465f699c053004047022f5291cefe3", 2319925);
            sqlParts[17] = ftsmain.BuildParameterName(l("99465f699c053004047022f5291cefe3", 101298));
            sqlParts[18] = l("99465f699c053004047022f5291cefe3", 2320004);
            sqlParts[19] = ftsmain.BuildParameterName(l("99465f699c053004047022f5291cefe3", 38328));
            sqlParts[20] = l("99465f699c053004047022f5291cefe3", 2320101);
            sqlParts[21] = ftsmain.BuildParameterName(l("99465f699c053004047022f5291cefe3", 36188));
            sqlParts[22] = l("99465f699c053004047022f5291cefe3", 5711490);
            sqlParts[23] = ftsmain.BuildParameterName(l("99465f699c053004047022f5291cefe3", 101298));
            sqlParts[24] = l("99465f699c053004047022f5291cefe3", 5711782);
            sqlParts[25] = ftsmain.BuildParameterName(l("99465f699c053004047022f5291cefe3", 1760260));
            strQuery = String.Concat(sqlParts);
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strQuery);
            // Each name is bound once even though it appears several times in the text, and the
            // binding order differs from the text order. Matching therefore relies on parameter
            // names, not on position.
            ftsmain.DbMain.AddInParameter(cmd, l("99465f699c053004047022f5291cefe3", 101298), DbType.Date, date_end);
            ftsmain.DbMain.AddInParameter(cmd, l("99465f699c053004047022f5291cefe3", 36188), DbType.Date, day_start);
            // Approved is passed as a string parameter, so only records carrying that approval
            // value can match that condition.
            ftsmain.DbMain.AddInParameter(cmd, l("99465f699c053004047022f5291cefe3", 1760260), DbType.String, Hr_Employee_Accept_Status.Approved);
            ftsmain.DbMain.AddInParameter(cmd, l("99465f699c053004047022f5291cefe3", 36334), DbType.String, organization_id);
            // The default employee status is read through Hr_Default_Values on every call, not
            // cached here.
            ftsmain.DbMain.AddInParameter(cmd, l("99465f699c053004047022f5291cefe3", 38328), DbType.String, Hr_Default_Values.GetEmployee_Status_Default(ftsmain));
            return ftsmain.DbMain.LoadDataTable(cmd, l("99465f699c053004047022f5291cefe3", 85069));
        }
        
        /// <summary>
        /// function Update_DateCompany(execute);
        /// Cập nhật ngày bắt đầu làm việc
        /// </summary>
        public static bool Update_DateCompany(string employee_id, System.DateTime date_start_work, GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
        {
            // Placeholders {1} and {2} each appear twice, once as a column name and again after @
            // as a parameter name.
            string strSQL = string.Format(@"UPDATE {0} SET {1}=@{1} WHERE {2}=@{2}",
                l("99465f699c053004047022f5291cefe3", 77026),garreriaMain.BuildParameterName(l("99465f699c053004047022f5291cefe3", 76926)), l("99465f699c053004047022f5291cefe3", 77269), garreriaMain.BuildParameterName(l("99465f699c053004047022f5291cefe3", 76893)));
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strSQL);
            garreriaMain.DbMain.AddInParameter(cmd, garreriaMain.BuildParameterName(l("99465f699c053004047022f5291cefe3", 76926)), DbType.Date, date_start_work);
            garreriaMain.DbMain.AddInParameter(cmd, garreriaMain.BuildParameterName(l("99465f699c053004047022f5291cefe3", 76893)), DbType.String, employee_id);
            try
            {

                // The update runs on a new connection opened here, with its own transaction
                // committed immediately after execution.
                DbTransaction tran = null;
                using (DbConnection conn = garreriaMain.DbMain.CreateConnection())
                {
                    conn.Open();
                    tran = conn.BeginTransaction();
                    int intResult = garreriaMain.DbMain.ExecuteNonQuery(cmd, tran);
                    tran.Commit();

                    // Returns true when any row was affected and false when no employee matched.
                    return intResult != 0;
                }
            }
            catch (Exception)
            {

                // Any failure, whether opening the connection, executing or committing, returns
                // false with nothing logged. Callers cannot tell an error apart from a missing
                // employee.
                return false;
            }
        }
        /// <summary>
        /// function Update_EmployeeNow;//(execute);
        /// Thiet Lap Nhan Vien Hien Tai
        /// </summary>
        public static void Update_EmployeeNow(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string listEmployeeId = "", bool isUpdate = true, bool isUpdateFuture = false)
        {
            try
            {
                // Exits early only when the list is empty and isUpdate is false. With an empty
                // list and isUpdate true, the procedure still runs with an empty string. isUpdate
                // itself is never sent to the procedure.
                if (listEmployeeId == string.Empty && isUpdate == false)
                {
                    return;
                }

                String strCommand =
                 l("99465f699c053004047022f5291cefe3", 5712327);
                DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strCommand);
                // The looked-up text is executed as a stored procedure name, not as inline SQL.
                cmd.CommandType = CommandType.StoredProcedure;
                garreriaMain.DbMain.AddInParameter(cmd, l("99465f699c053004047022f5291cefe3", 2484478), DbType.String, listEmployeeId);
                garreriaMain.DbMain.AddInParameter(cmd, l("99465f699c053004047022f5291cefe3", 5712408), DbType.Boolean, isUpdateFuture);
                garreriaMain.DbMain.ExecuteNonQuery(cmd);
                // This step follows the procedure call, so the server timestamp is stored in the
                // system variable only after the procedure succeeds. The timestamp is formatted
                // with a looked-up format string.
                garreriaMain.SystemVars.SetSystemVarString(l("99465f699c053004047022f5291cefe3", 5712437), Functions.GetShortDateTimeServer(garreriaMain).ToString(l("99465f699c053004047022f5291cefe3", 312602)));
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the caller receives no signal that the
                // update or the timestamp write failed.
                ExceptionManager.SaveLogError(l("99465f699c053004047022f5291cefe3", 5712482), ex);
            }
        }
    }
}
