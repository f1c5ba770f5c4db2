/*
 * Fills an HTML email template for one task-assignment detail record, using a row that the caller
 * supplies or that is queried by id from the TaskAssignDetail table. Both constructors load the
 * data into mDataSet before calling LoadParameter, so the row is in place before any placeholder
 * is resolved. GetVarList names the placeholders, and GetParameter answers each one from system
 * variables or from the first row of the loaded table. Dates are formatted through the DATE_FORMAT
 * system variable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.HRMBusiness.Hrm_Job;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_TaskAssignDetail : TemplateHtm
    {
        /// <summary>
        /// Record id used only by the query path of LoadDatatable; it stays null when the DataTable
        /// constructor is used.
        /// </summary>
        object _pr_key;
        DataTable mTaskAssignDetail;
        /// <summary>
        /// Uses the caller's rows when the table has any, and otherwise falls back to the database
        /// query keyed on _pr_key.
        /// </summary>
        public Rpt_Email_TaskAssignDetail(Base.Systems.GARRERIAMain garreriaMain, DataTable dt) : base(garreriaMain, "Rpt_Email_TaskAssignDetail")
        {
            mTaskAssignDetail = dt;
            Report_File_Name = "rpt_TaskAssignDetail_EN.html";
            LoadDatatable(dt);
            LoadParameter();
        }
        /// <summary>
        /// Always queries the database, because LoadDatatable receives null here.
        /// </summary>
        public Rpt_Email_TaskAssignDetail(Base.Systems.GARRERIAMain garreriaMain, object pr_key) : base(garreriaMain,"Rpt_Email_TaskAssignDetail")
        {
            _pr_key = pr_key;
            Report_File_Name = "rpt_TaskAssignDetail_EN.html";
            LoadDatatable(null);
            LoadParameter();
        }
        /// <summary>
        /// Both paths end by pointing DataTable at mDataSet.Tables[TableName], which finds a
        /// supplied table only when its own TableName matches.
        /// </summary>
        void LoadDatatable(DataTable dt)
        {
            // A null or empty table falls through to the query, so reaching the query requires
            // _pr_key to hold a GUID value or its string form.
            if (dt!= null)
            {
                if (dt.Rows.Count >0)
                {
                    mDataSet.Tables.Add(dt);
                    DataTable = mDataSet.Tables[TableName];
                    return;
                }
            }
            string Sql = string.Empty;

            DbCommand dbCommandover = null;
            // The pieces are joined with no separator, so each piece after the first carries its
            // own leading comma or space. Status colors and localized names are pasted in as SQL
            // literals, and the language id is wrapped by dbo.GARRERIA_GetVarchar.
            string[] lst = new string[]
            {"select *,"
            , " 0 as TASK_PROCESS"
            ,", STATUS_COLOR = '" + Task_Process.GetColor(Task_Process.Draft) + "'"
            ,", dbo.GARRERIA_GetDictionary('" + Task_Process.GetName(GARRERIAMain, Task_Process.Draft) +"') as TASK_PROCESS_NAME"
            ,", " + Task_Process.Wait + " as TASK_PROCESS"
            ,", STATUS_COLOR = '" + Task_Process.GetColor(Task_Process.Wait) + "'"
            ,", dbo.GARRERIA_GetDictionary('" + Task_Process.GetName(GARRERIAMain, Task_Process.Wait) +"') as TASK_PROCESS_NAME"
            ,", " + Task_Process.InProgress + " as TASK_PROCESS"
            ,", STATUS_COLOR = '" + Task_Process.GetColor(Task_Process.InProgress) + "'"
            ,", dbo.GARRERIA_GetDictionary('" + Task_Process.GetName(GARRERIAMain, Task_Process.InProgress) +"') as TASK_PROCESS_NAME"
            ,", " + Task_Process.Finish + " as TASK_PROCESS"
            ,", STATUS_COLOR = '" + Task_Process.GetColor(Task_Process.Finish) + "'"
            ,", dbo.GARRERIA_GetDictionary('" + Task_Process.GetName(GARRERIAMain, Task_Process.Finish) +"') as TASK_PROCESS_NAME"


            ,", " + TaskAssignDetail_Status.Submit + " as STATUS"
            ,", COMPLETE_STATUS_COLOR = '" + Task_Process.GetColor(TaskAssignDetail_Status.Submit) + "'"
            ,", dbo.GARRERIA_GetDictionary('" + TaskAssignDetail_Status.GetName(GARRERIAMain, TaskAssignDetail_Status.Submit) +"') as COMPLETE_STATUS_NAME"
            ,", " + TaskAssignDetail_Status.Finish + " as STATUS"
            ,", COMPLETE_STATUS_COLOR = '" + Task_Process.GetColor(TaskAssignDetail_Status.Finish) + "'"
            ,", dbo.GARRERIA_GetDictionary('" + TaskAssignDetail_Status.GetName(GARRERIAMain, TaskAssignDetail_Status.Finish) +"') as COMPLETE_STATUS_NAME"
            ,", dbo.GARRERIA_GetVarchar('" + ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).LGCID +"') as _LGCID"
            ,", dbo.GARRERIA_GetVarchar('LGC->002') as _LOGO_IMAGE"

            ," from " + TaskAssignDetail.Name+" with(nolock)"
            ," where id=@id"
            };



            // string.Concat over the array gives one SQL statement whose only parameter is @id.
            Sql = string.Concat(lst);

            // new Guid on the key's string form throws FormatException if that text is not a GUID.
            dbCommandover = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).DbMain.GetSqlStringCommand(Sql);

            ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).DbMain.AddInParameter(dbCommandover, "id", DbType.Guid, new Guid(_pr_key.ToString()));

            ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).DbMain.LoadDataSet(dbCommandover, mDataSet, mTableName);
            DataTable = mDataSet.Tables[TableName];
        }
        /// <summary>
        /// Unknown names return an empty string, as do the row-based names when the table has no
        /// rows.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            string dc = (((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).SystemVars["DATE_FORMAT"]).ToString();
            DataRow dr = null;
            // Only the first row feeds the date and time placeholders; any further rows are
            // ignored.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                dr = mDataSet.Tables[mTableName].Rows[0];
            }

            switch (paraname)
            {
                // The kb values come from system variables rather than the record, and are trimmed
                // of surrounding spaces.
                case "kb1":
                    return ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).SystemVars["KB1"].ToString().Trim();
                case "kb2":
                    return ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).SystemVars["KB2"].ToString().Trim();
                case "kb3":
                    return ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).SystemVars["KB3"].ToString().Trim();
                case "kb5":
                    return ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).SystemVars["KB5"].ToString().Trim();
                case "kb6":
                    return ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).SystemVars["KB6"].ToString().Trim();
                case "kb10":
                    return ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).SystemVars["KB10"].ToString().Trim();
                case "kb11":
                    return ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).SystemVars["KB11"].ToString().Trim();
                case "start_date":
                    if (dr != null)
                    {
                        return FormatDate(dr["START_DATE"], dc);
                    }
                    else
                    {
                        return "";
                    }
                // Times are returned with their default ToString text and skip the DATE_FORMAT
                // formatting.
                case "start_time":
                    if (dr != null)
                    {
                        return dr["START_TIME"].ToString();
                    }
                    else
                    {
                        return "";
                    }
                case "end_date":
                    if (dr != null)
                    {
                        return FormatDate(dr["END_DATE"], dc);
                    }
                    else
                    {
                        return "";
                    }
                case "end_time":
                    if (dr != null)
                    {
                        return dr["END_TIME"].ToString();
                    }
                    else
                    {
                        return "";
                    }

            }
            return "";
        }
        /// <summary>
        /// Returns an empty string for null or DBNull, so a missing date leaves its placeholder
        /// blank.
        /// </summary>
        private static string FormatDate(object value, string format)
        {
            if (value == null || value is DBNull)
                return "";
            DateTime d = Convert.ToDateTime(value);
            // Replacement is ordinal and case-sensitive, so only lowercase dd, mm, yyyy and yy are
            // replaced. For example, dd/mm/yyyy with day 5 and month 3 becomes 05/03/ followed by
            // the four-digit year. yyyy must be replaced before yy, or a year ending in 24 would
            // print as 2424.
            return format.Replace("dd", d.Day.ToString("00")).Replace("mm", d.Month.ToString("00"))
                .Replace("yyyy", d.Year.ToString("0000")).Replace("yy", (d.Year % 100).ToString("00"));
        }
        /// <summary>
        /// Lists exactly the names that GetParameter's switch handles; a new placeholder needs an
        /// entry in both places.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] lst = new string[]
            {
                "kb1"
                ,"kb2"
                ,"kb3"
                ,"kb5"
                ,"kb6"
                ,"kb10"
                ,"kb11"
                ,"start_date"
                ,"start_time"
                ,"end_date"
                ,"end_time"

            };

            return new List<string>(lst);
        }
    }
}
