/*
 * Looks up leave and priority records in the database for employees, by running parameterized SQL
 * through the DbMain data layer of the GARRERIAMain object passed in. One static check finds a
 * leave record that overlaps a proposed date range and hands back a ready-made message describing
 * it. The other static lookups return the reason id of an approved record covering one day, either
 * for one employee or for the first matching employee in an organization. One instance method
 * resolves a reason id to its stored value from the object's own loaded DataSet.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Priority : ObjectBase
    {

        /// <summary>
        /// Returns true, and sets msg, when the employee has another leave record that is not
        /// cancelled and whose dates overlap start_date..end_date. pr_key excludes the record being
        /// edited, so saving an existing record does not count it against itself.
        /// </summary>
        public static bool CheckDuplicateDate(GARRERIAMain garreriaMain, string pr_key, string employee_id, DateTime start_date, DateTime end_date, ref string msg)
        {
            string stringBuilder = string.Empty;
            DbCommand dbCommand = null;


            // The SQL builds the message text itself: the employee name, both dates in dd/mm/yyyy
            // form (style 103), a session label for each end chosen by comparing the part column
            // with Job_Tran_Status.TYPE_SESSION, and the translated reason value.
            string[] sqlStatements = {
                "select dbo.GARRERIA_Get_Employee_Name(a.employee_id)+' đã đăng ký phép của '+ convert(varchar(10), pr_start_date,103)+' '+"
                + "case when a.[pr_start_part] = '"+Job_Tran_Status.TYPE_SESSION+"' then N'Chiều' else N'Sáng' end+' - '+"
                + "convert(varchar(10), pr_end_date,103)+' '+"
                + "case when a.[pr_end_part] = '"+Job_Tran_Status.TYPE_SESSION+"' then N'Chiều' else N'Sáng' end+' '+"
                + "dbo.GARRERIA_Get_Report_Translate(dbo.GARRERIA_Get_Value(c.garreria_value, 'VI')) as msg"
                + " from "
                + " Hr_Employee_Priority a left outer join Hr_Priority b on a.employee_id = b.employee_id and a.pr_reason_id = b.pr_reason_id"
                + " left outer join Pl_Reason c on a.pr_reason_id=c.reason_id"
                + " where a.employee_id="
                ,garreriaMain.DbMain.BuildParameterName("employee_id")
                ," and a.pr_key<>"
                ,garreriaMain.DbMain.BuildParameterName("pr_key")
                ," and a.pr_tran_status<>"
                ,garreriaMain.DbMain.BuildParameterName("cancel")
                ," and a.pr_start_date <= "
                ,garreriaMain.DbMain.BuildParameterName("end_date")
                ," and a.pr_end_date >= "
                ,garreriaMain.DbMain.BuildParameterName("start_date")
            };

            stringBuilder = String.Concat(sqlStatements);
            dbCommand = garreriaMain.DbMain.GetSqlStringCommand(stringBuilder.ToString());
            garreriaMain.DbMain.AddInParameter(dbCommand, "employee_id", DbType.String, employee_id);
            garreriaMain.DbMain.AddInParameter(dbCommand, "pr_key", DbType.String, pr_key);
            garreriaMain.DbMain.AddInParameter(dbCommand, "cancel", DbType.String, Job_Tran_Status.CANCEL);
            garreriaMain.DbMain.AddInParameter(dbCommand, "start_date", DbType.DateTime, start_date);
            garreriaMain.DbMain.AddInParameter(dbCommand, "end_date", DbType.DateTime, end_date);
            // ExecuteScalar yields only the first column of the first row, so only one clashing
            // record is reported. No row gives null, and a NULL message gives DBNull; both fall
            // through to false.
            object rtn = garreriaMain.DbMain.ExecuteScalar(dbCommand);
            if (rtn != null)
            {
                if (rtn != DBNull.Value)
                {
                    msg = rtn.ToString();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Linear scan of the Pl_Reason table already loaded into this object's DataSet. It returns
        /// garreria_value of the first row whose reason_id matches, or an empty string when nothing
        /// matches. The table must be present, or the Rows access fails.
        /// </summary>
        public string Get_ReasonName(string reason_id)
        {
            DataRow dr;
            foreach (Object obj in base.DataSet.Tables["Pl_Reason"].Rows)
            {
                dr = (DataRow)obj;
                // string.Equals compares ordinally and is case-sensitive, so ids that differ only
                // in case do not match.
                if (dr["reason_id"].ToString().Equals(reason_id))
                {
                    return dr["garreria_value"].ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the reason_id of an APPROVE leave record whose start and end dates both include
        /// day_work, or an empty string when there is none.
        /// </summary>
        public static string Get_Leave_Reason(GARRERIAMain ftsmain, DateTime day_work, string employee_id)
        {
            string rtn = string.Empty;
            string[] sqlStatements = {
                "select reason_id from Hr_Employee_Priority where pr_tran_status='APPROVE' and employee_id="
                ,ftsmain.BuildParameterName("employee_id")
                ," and "
                ,ftsmain.BuildParameterName("day_work")
                ," between pr_start_date and pr_end_date "
            };
            string query = String.Concat(sqlStatements);
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(dbCommand, "employee_id", DbType.String, employee_id);
            // The day is passed as DbType.Date, so the BETWEEN test works on the date alone, and
            // both boundary days count as covered.
            ftsmain.DbMain.AddInParameter(dbCommand, "day_work", DbType.Date, day_work);
            // If several approved records cover the day, the query has no ORDER BY, so which
            // reason comes back is not fixed.
            object val = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (val != null)
            {
                if (val != DBNull.Value)
                {
                    rtn = val.ToString();
                }
            }
            return rtn;
        }

        /// <summary>
        /// Same lookup as Get_Leave_Reason, but it reads pr_reason_id from Hr_Priority instead of
        /// the leave table.
        /// </summary>
        public static string Get_Priority_Reason(GARRERIAMain ftsmain, DateTime day_work, string employee_id)
        {
            string rtn = string.Empty;
            string[] sqlStatements = {
                "select pr_reason_id from Hr_Priority where pr_tran_status='APPROVE' and employee_id="
                ,ftsmain.BuildParameterName("employee_id")
                ," and "
                ,ftsmain.BuildParameterName("day_work")
                ," between pr_start_date and pr_end_date"
            };
            string query = String.Concat(sqlStatements);
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(dbCommand, "employee_id", DbType.String, employee_id);
            ftsmain.DbMain.AddInParameter(dbCommand, "day_work", DbType.Date, day_work);
            object val = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (val != null)
            {
                if (val != DBNull.Value)
                {
                    rtn = val.ToString();
                }
            }
            return rtn;
        }

        /// <summary>
        /// Gets a comma-separated employee id list for the organization from a stored routine. It
        /// then runs the approved-leave lookup for each id in turn and returns the first reason
        /// found.
        /// </summary>
        public static string Get_Leave_Reason_Of_Organization(GARRERIAMain ftsmain, DateTime day_work, string pr_organization_id)
        {
            try
            {
                string rtn = string.Empty;
                DataTable dt = null;
                string query = string.Empty; ;
                query = String.Concat("PK_Hr_Employee_Priority.GARRERIA_Get_Employee ", ftsmain.BuildParameterName("pr_organization_id"));
                
                DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(query);
                ftsmain.DbMain.AddInParameter(dbCommand, "pr_organization_id", DbType.String, pr_organization_id);
                if (dt != null)
                {
                    dt.Clear();
                }
                // Only the employee_ids column of the first returned row is used.
                dt = ftsmain.DbMain.LoadDataTable(dbCommand, "1data");
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        string values = dt.Rows[0]["employee_ids"].ToString();
                        string[] words = values.Split(',');
                        for (int i = 0; i < words.Length - 1; i++)
                        {
                            // This is the same query as Get_Leave_Reason. The parameter name
                            // pr_organization_id is reused here, but it carries the individual
                            // employee id from words[i].
                            string[] sqlStatements1 = {
                                "select reason_id from Hr_Employee_Priority where pr_tran_status='APPROVE' and employee_id="
                                ,ftsmain.BuildParameterName("pr_organization_id")
                                ," and "
                                , ftsmain.BuildParameterName("day_work")
                                ," between pr_start_date and pr_end_date "
                            };
                            query = String.Concat(sqlStatements1);
                            dbCommand = ftsmain.DbMain.GetSqlStringCommand(query);
                            ftsmain.DbMain.AddInParameter(dbCommand, "pr_organization_id", DbType.String, words[i]);
                            ftsmain.DbMain.AddInParameter(dbCommand, "day_work", DbType.Date, day_work);
                            // Returns on the first employee with an approved covering record, so
                            // later employees in the list are not queried.
                            object val = ftsmain.DbMain.ExecuteScalar(dbCommand);
                            if (val != null)
                            {
                                if (val != DBNull.Value)
                                {
                                    return val.ToString();
                                }
                            }
                        }
                        return string.Empty;
                    }
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
