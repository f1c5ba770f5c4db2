/*
 * Loads raw attendance punches from PR_QUICKLY_LOG into three tables of the class's shared
 * DataSet, for one date range and one list of employee IDs. Each table is built by the same steps:
 * compose SQL text, bind the date range and any lookup IDs as parameters, clear the previous
 * table, load and set a primary key. The steps run in a fixed order and share one command
 * variable. The DM_HR_LEAVE_REASON table must already be in the DataSet, because the first query's
 * reason IDs are read from it.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using Dm_Hr_Leave_Reason = GARRERIA.HRMBusiness.HR.Dm_Hr_Leave_Reason;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary : ObjectBase
    {
        /// <summary>
        /// Employee_ID is spliced verbatim into an IN (...) list, so it must be a comma-separated
        /// list such as "12,15". Filter, when not empty, is raw SQL that is ANDed into the first
        /// and third queries.
        /// </summary>
        private Boolean Int_Employee_Salary_List(string Employee_ID, DateTime DateTime_From, DateTime DateTime_To, string Filter)
        {
            try
            {
                // When locked, the method reports success without touching any table, so the
                // tables keep whatever was loaded before.
                if (Is_lock) return true;

                int intCompare = DateTime_From.CompareTo(DateTime_To);

                // An empty list would yield "IN ()", which is not valid SQL. "0" keeps the text
                // valid, and the queries then match only rows with EMPLOYEE_ID 0.
                if (Employee_ID == string.Empty) Employee_ID = "0";
                // With a non-trivial filter, every literal '%' token (quote, percent, quote) is
                // removed from the ID list before it is spliced.
                if (Filter.Length > 1) Employee_ID = Employee_ID.Replace("'%'", "");

                GARRERIAMainBase oGARRERIA = GARRERIAMain;
                string strS = string.Empty;
                DbCommand oCommand = null;
                // This scheduler ID is returned as a constant Scheduler_ID column on every row of
                // the first table. A system value that is not numeric makes Convert.ToInt32 throw.
                int intScheduler_ID = Convert.ToInt32(oGARRERIA.SystemVars.GetSystemVar("Standard_Scheduler"));

                if (Filter == string.Empty)
                {
                    // Time is 1 when the scaled VERIFYTYPE rounds to zero, otherwise 2. For
                    // example, 0 gives 0 and Time 1, while 32768 gives 1, then 100, and Time 2. In
                    // Leave_Reason_Id, a row with a missing in or out time gets the forget reason
                    // and a complete row gets 0. Because NULL = x and NULL <> x are both unknown,
                    // only rows whose Type is NULL reach the later branches, and all of those get
                    // the unknown reason.
                    string[] strR = new string[]
                        {
                            "SELECT DID, EMPLOYEE_ID, Time = (CASE WHEN ROUND(ROUND(VERIFYTYPE/POW(2,15),5)*100,0) = 0 THEN 1 ELSE 2 END), Type, DateTime, DateTime_In, DateTime_Out, Scheduler_ID = ",
                            oGARRERIA.BuildParameterName("Scheduler_ID"),
                            ", Leave_Reason_Id = (CASE WHEN Type = ",
                            oGARRERIA.BuildParameterName("Hr_Work_Type_Id"),
                            " THEN (CASE WHEN DateTime_In IS NULL THEN ",
                            oGARRERIA.BuildParameterName("Leave_Reason_Forget_Id"),
                            " WHEN DateTime_Out IS NULL THEN ",
                            oGARRERIA.BuildParameterName("Leave_Reason_Forget_Id"),
                            " ELSE 0 END) WHEN Type <> ",
                            oGARRERIA.BuildParameterName("Hr_Work_Type_Id"),
                            " THEN (CASE WHEN DateTime_In IS NULL THEN ",
                            oGARRERIA.BuildParameterName("Leave_Reason_Forget_Id"),
                            " WHEN DateTime_Out IS NULL THEN ",
                            oGARRERIA.BuildParameterName("Leave_Reason_Forget_Id"),
                            " ELSE 0 END) WHEN DateTime_In IS NULL AND DateTime_Out IS NULL THEN ",
                            oGARRERIA.BuildParameterName("Leave_Reason_UnknowD_ID"),
                            " WHEN DateTime_Out IS NULL THEN ",
                            oGARRERIA.BuildParameterName("Leave_Reason_UnknowD_ID"),
                            " ELSE ",
                            oGARRERIA.BuildParameterName("Leave_Reason_UnknowD_ID"),
                            " END) FROM PR_QUICKLY_LOG WHERE DateTime IS NOT NULL AND OPER_TYPE IS NULL AND isnull(Record_Type,1) = 1 AND DateTime >= ",
                            oGARRERIA.DbMain.BuildParameterName("DateTime_From"),
                            " AND DateTime <= ",
                            oGARRERIA.DbMain.BuildParameterName("DateTime_To"),
                            " AND EMPLOYEE_ID IN ("
                        };

                    // The IN list is closed here with the raw IDs, giving for example "IN
                    // (12,15)".
                    strS = string.Concat(strR);
                    strS += Employee_ID + ")";
                }
                else
                {
                    // The filter is wrapped in parentheses so that an OR inside it cannot escape
                    // the date and employee conditions around it.
                    string[] strR = new string[]
                    {
                        "SELECT DID,EMPLOYEE_ID, Time = (CASE WHEN ROUND(ROUND(VERIFYTYPE/POW(2,15),5)*100,0) = 0 THEN 1 ELSE 2 END), Type, DateTime, DateTime_In, DateTime_Out, Scheduler_ID = ",
                        oGARRERIA.BuildParameterName("Scheduler_ID"),
                        ", Leave_Reason_Id = (CASE WHEN Type = ",
                        oGARRERIA.BuildParameterName("Hr_Work_Type_Id"),
                        " THEN (CASE WHEN DateTime_In IS NULL THEN ",
                        oGARRERIA.BuildParameterName("Leave_Reason_Forget_Id"),
                        " WHEN DateTime_Out IS NULL THEN ",
                        oGARRERIA.BuildParameterName("Leave_Reason_Forget_Id"),
                        " ELSE 0 END) WHEN Type <> ",
                        oGARRERIA.BuildParameterName("Hr_Work_Type_Id"),
                        " THEN (CASE WHEN DateTime_In IS NULL THEN ",
                        oGARRERIA.BuildParameterName("Leave_Reason_Forget_Id"),
                        " WHEN DateTime_Out IS NULL THEN ",
                        oGARRERIA.BuildParameterName("Leave_Reason_Forget_Id"),
                        " ELSE 0 END) WHEN DateTime_In IS NULL AND DateTime_Out IS NULL THEN ",
                        oGARRERIA.BuildParameterName("Leave_Reason_UnknowD_ID"),
                        " WHEN DateTime_Out IS NULL THEN ",
                        oGARRERIA.BuildParameterName("Leave_Reason_UnknowD_ID"),
                        " ELSE ",
                        oGARRERIA.BuildParameterName("Leave_Reason_UnknowD_ID"),
                        " END) FROM PR_QUICKLY_LOG WHERE DateTime IS NOT NULL AND OPER_TYPE IS NULL AND isnull(Record_Type,1) = 1 AND (",
                        Filter,
                        ") AND DateTime >= ",
                        oGARRERIA.DbMain.BuildParameterName("DateTime_From"),
                        " AND DateTime <= ",
                        oGARRERIA.DbMain.BuildParameterName("DateTime_To"),
                        " AND EMPLOYEE_ID IN ("
                    };
                    strS = string.Concat(strR);
                    strS += Employee_ID + ") ";
                }

                // The names bound below must match those passed to BuildParameterName above. The
                // same parameter can be bound once even though it appears several times in the SQL
                // text.
                oCommand = oGARRERIA.DbMain.GetSqlStringCommand(strS);
                oGARRERIA.DbMain.AddInParameter(oCommand, "DateTime_From", DbType.DateTime, DateTime_From);
                oGARRERIA.DbMain.AddInParameter(oCommand, "DateTime_To", DbType.DateTime, DateTime_To);
                oGARRERIA.DbMain.AddInParameter(oCommand, "Scheduler_ID", DbType.Int32, intScheduler_ID);
                oGARRERIA.DbMain.AddInParameter(oCommand, "Hr_Work_Type_Id", DbType.Int32, Hr_Workday_Type.DayOfWork);
                // Both reason IDs are looked up in the in-memory reason table, which must be
                // loaded before this call.
                oGARRERIA.DbMain.AddInParameter(oCommand, "Leave_Reason_UnknowD_ID", DbType.Int32, Dm_Hr_Leave_Reason.GetReason_ID(DataSet.Tables["DM_HR_LEAVE_REASON"], Hr_Reason_Type.Is_Unknow));
                oGARRERIA.DbMain.AddInParameter(oCommand, "Leave_Reason_Forget_Id", DbType.Int32, Dm_Hr_Leave_Reason.GetReason_ID(DataSet.Tables["DM_HR_LEAVE_REASON"], Hr_Reason_Type.Is_Forget));

                // Clearing first stops rows from an earlier range or employee list from mixing
                // with the new load.
                if (DataSet.Tables["PR_QUICKLY_LOG_ZKT"] != null) DataSet.Tables["PR_QUICKLY_LOG_ZKT"].Clear();
                oGARRERIA.DbMain.LoadDataSet(oCommand, DataSet, "PR_QUICKLY_LOG_ZKT");
                // The key lets later code find rows with Rows.Find instead of scanning the table.
                DataSet.Tables["PR_QUICKLY_LOG_ZKT"].PrimaryKey = new DataColumn[] { DataSet.Tables["PR_QUICKLY_LOG_ZKT"].Columns["W_EMPLOYEE_ID"] };


                // The second query lists each distinct employee that has a row where either
                // Leave_Reason_Id or Type equals the one bound value.
                if (Filter == string.Empty)
                {
                    string[] strR = new string[]
                        {
                            "SELECT Distinct(employee_id) W_Employee_ID FROM PR_QUICKLY_LOG WHERE OPER_TYPE IS NULL AND isnull(Record_Type,1) = 1 AND DateTime >= ",
                            oGARRERIA.DbMain.BuildParameterName("DateTime_From"),
                            " AND DateTime <= ",
                            oGARRERIA.DbMain.BuildParameterName("DateTime_To"),
                            " AND (Leave_Reason_Id = ",
                            oGARRERIA.DbMain.BuildParameterName("Leave_Reason_Work_Id"),
                            " OR Type = ",
                            oGARRERIA.DbMain.BuildParameterName("Leave_Reason_Work_Id"),
                            ") AND EMPLOYEE_ID IN ("
                        };
                    strS = string.Concat(strR);
                    strS += Employee_ID + ")";
                }
                else
                {
                    // Unlike the unfiltered form, this variant also requires Is_Delete to be 0 or
                    // NULL. Filter itself is not part of this query.
                    string[] strR = new string[]
                        {
                            "SELECT Distinct(employee_id) W_Employee_ID FROM PR_QUICKLY_LOG WHERE Isnull(Is_Delete,0)=0 AND OPER_TYPE IS NULL AND isnull(Record_Type,1) = 1 AND DateTime >= ",
                            oGARRERIA.DbMain.BuildParameterName("DateTime_From"),
                            " AND DateTime <= ",
                            oGARRERIA.DbMain.BuildParameterName("DateTime_To"),
                            " AND (Leave_Reason_Id = ",
                            oGARRERIA.DbMain.BuildParameterName("Leave_Reason_Work_Id"),
                            " OR Type = ",
                            oGARRERIA.DbMain.BuildParameterName("Leave_Reason_Work_Id"),
                            ") AND EMPLOYEE_ID IN ("
                        };
                    strS = string.Concat(strR);
                    strS += Employee_ID + ") ";
                }

                // A new command is built, so parameters bound for the first query do not carry
                // over and must be bound again.
                oCommand = oGARRERIA.DbMain.GetSqlStringCommand(strS);
                oGARRERIA.DbMain.AddInParameter(oCommand, "DateTime_From", DbType.DateTime, DateTime_From);
                oGARRERIA.DbMain.AddInParameter(oCommand, "DateTime_To", DbType.DateTime, DateTime_To);
                // One parameter serves both comparisons in the WHERE clause.
                oGARRERIA.DbMain.AddInParameter(oCommand, "Leave_Reason_Work_Id", DbType.Int32, Hr_Reason_Type.Is_Holiday);

                if (DataSet.Tables["PR_QUICKLY_LOG_ZKT_Holiday"] != null) DataSet.Tables["PR_QUICKLY_LOG_ZKT_Holiday"].Clear();
                oGARRERIA.DbMain.LoadDataSet(oCommand, DataSet, "PR_QUICKLY_LOG_ZKT_Holiday");
                // DISTINCT returns one row per employee, so the single-column key is unique.
                DataSet.Tables["PR_QUICKLY_LOG_ZKT_Holiday"].PrimaryKey = new DataColumn[] { DataSet.Tables["PR_QUICKLY_LOG_ZKT_Holiday"].Columns["W_EMPLOYEE_ID"] };


                // In SQL, DISTINCT applies to the whole select list despite the parentheses. The
                // third query therefore returns one row per employee, type and reason combination,
                // for example (12, 1, 0) and (12, 1, 5) as two rows.
                if (Filter == string.Empty)
                {
                    string[] strR = new string[]
                        {
                            "SELECT Distinct(employee_id) W_Employee_ID,type as Hr_Work_Type_Id, Leave_Reason_Id FROM PR_quickly_log WHERE OPER_TYPE IS NULL AND isnull(Record_Type,1) = 1 AND DateTime >= ",
                            oGARRERIA.BuildParameterName("DateTime_From"),
                            " AND DateTime <= ",
                            oGARRERIA.BuildParameterName("DateTime_To"),
                            " AND EMPLOYEE_ID IN ("
                        };
                    strS = string.Concat(strR);
                    // The ORDER BY groups each employee's combinations together for readers that
                    // walk the rows in order.
                    strS += Employee_ID + ") ORDER BY employee_id";
                }
                else
                {
                    string[] strR = new string[]
                        {
                            "SELECT Distinct(employee_id) W_Employee_ID,type as Hr_Work_Type_Id, Leave_Reason_Id FROM PR_quickly_log WHERE OPER_TYPE IS NULL AND isnull(Record_Type,1) = 1 AND (",
                            Filter,
                            ") AND DateTime >= ",
                            oGARRERIA.BuildParameterName("DateTime_From"),
                            " AND DateTime <= ",
                            oGARRERIA.BuildParameterName("DateTime_To"),
                            " AND EMPLOYEE_ID IN ("
                        };
                    strS = string.Concat(strR);
                    strS += Employee_ID + ") ORDER BY employee_id ";
                }

                // Only the date range is bound here, because this query uses no lookup IDs.
                oCommand = oGARRERIA.DbMain.GetSqlStringCommand(strS);
                oGARRERIA.DbMain.AddInParameter(oCommand, "DateTime_From", DbType.DateTime, DateTime_From);
                oGARRERIA.DbMain.AddInParameter(oCommand, "DateTime_To", DbType.DateTime, DateTime_To);

                if (DataSet.Tables["PR_QUICKLY_LOG_ZKT_Working_Days"] != null) DataSet.Tables["PR_QUICKLY_LOG_ZKT_Working_Days"].Clear();
                oGARRERIA.DbMain.LoadDataSet(oCommand, DataSet, "PR_QUICKLY_LOG_ZKT_Working_Days");
                // The composite key mirrors the distinct triple. Setting it throws if any loaded
                // row repeats a triple or has NULL in one of these columns, since ADO.NET key
                // columns do not allow NULL.
                DataSet.Tables["PR_QUICKLY_LOG_ZKT_Working_Days"].PrimaryKey = new DataColumn[]
                {
                    DataSet.Tables["PR_QUICKLY_LOG_ZKT_Working_Days"].Columns["W_EMPLOYEE_ID"],
                    DataSet.Tables["PR_QUICKLY_LOG_ZKT_Working_Days"].Columns["Hr_Work_Type_Id"],
                    DataSet.Tables["PR_QUICKLY_LOG_ZKT_Working_Days"].Columns["Leave_Reason_Id"]
                };

                // Success is the only way to return normally, so the method never returns false.
                return true;
            }
            catch (Exception Err)
            {
                // Any failure reaches the caller. Tables loaded earlier in this call stay
                // refilled, while later ones keep their old contents.
                throw Err;
            }
        }
    }
}
