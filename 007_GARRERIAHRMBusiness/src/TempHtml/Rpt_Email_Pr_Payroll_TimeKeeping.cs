/*
 * Builds the data and placeholder values for a detailed timekeeping report sent as an HTML email
 * template. Every constructor stores its inputs, then calls LoadDataset and then LoadParameter in
 * that order. LoadDataset reads rows filtered by job code, an optional person key and an optional
 * condition, and copies the first row's job code, period description and print dates into fields.
 * GetVarList names the placeholders, and GetParameter turns each name into a string using those
 * fields and system variables.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data.Common;
using GARRERIA.HRMBusiness.Hrm_Job;

namespace GARRERIA.HRMBusiness.TempHtml
{
    /// <summary>
    /// Báo cáo bảng chấm công chi tiết
    /// </summary>
    public class Rpt_Email_Pr_Payroll_TimeKeeping : TemplateHtm
    {
        /// <summary>
        /// Left at the DateTime default (year 1) unless a constructor or the first loaded row sets
        /// it; GetParameter checks for year 1 to spot an unset value.
        /// </summary>
        private DateTime pDayStart = new DateTime();
        private DateTime pDayEnd = new DateTime();
        /// <summary>
        /// Kept as an object so a Guid or a string can be passed; an empty string means no person
        /// filter is added and the Guid parameter is sent as DBNull.
        /// </summary>
        public object Pr_key = string.Empty;
        private string prPeriodDescription = string.Empty;
        /// <summary>
        /// Seeds the job-code filter for the first query, then is overwritten by the first row's
        /// Dm_Job_Code for the second query.
        /// </summary>
        private string jobCodePr = Dm_Job_Tran.PR_PAYROLL;
        #region Constructors and Destructor

        /// <summary>
        /// Leaves Pr_key and Condittion at their defaults, so the query is filtered by job code
        /// only.
        /// </summary>
        public Rpt_Email_Pr_Payroll_TimeKeeping(GARRERIAMain garreriaMain, DataTable table, DataTable detail)
            : base(garreriaMain, "Rpt_Email_Pr_Payroll_TimeKeeping")
        {            
            Report_File_Name = "Rpt_Email_Pr_Payroll_TimeKeeping";
            LoadDataset();
            LoadParameter();
        }

        /// <summary>
        /// Any day_start or day_end given here is replaced by PrPrintDateStart and PrPrintDateEnd
        /// when the query returns at least one row.
        /// </summary>
        public Rpt_Email_Pr_Payroll_TimeKeeping(GARRERIAMain garreriaMain, object pr_key, DateTime day_start = new DateTime(), DateTime day_end = new DateTime())
            : base(garreriaMain, "Rpt_Email_Pr_Payroll_TimeKeeping")
        {
            pDayStart = day_start;
            pDayEnd = day_end;
            Report_File_Name = "Rpt_Email_Pr_Payroll_TimeKeeping";
            Pr_key = pr_key;
            LoadDataset();
            LoadParameter();
        }

        public Rpt_Email_Pr_Payroll_TimeKeeping(GARRERIAMain garreriaMain, string condition)
            : base(garreriaMain, "Rpt_Email_Pr_Payroll_TimeKeeping")
        {
            Report_File_Name = "Rpt_Email_Pr_Payroll_TimeKeeping";
            // Occurrences of house.Dm_Person_Id in this text are rewritten to
            // person_h.Dm_Person_Id before the text is used as a filter.
            Condittion = condition;
            LoadDataset();
            LoadParameter();

        }

        #endregion Constructors and Destructor
        private void LoadDataset()
        {

            string sqlExt = string.Empty;
            DbCommand cmd = null;
            // The job-code filter always comes first; the other filters are added to it with
            // AddAnd.
            sqlExt = WhereConditionBase.GetWhere("house.Dm_Job_Code", jobCodePr, "and");
            Guid guid;
            if (!Pr_key.ToString().Equals(string.Empty))
            {
                var key = Pr_key.ToString();
                Guid.TryParse(key, out guid);
                // A key counts as a Guid only if it is unchanged by parsing and re-formatting. For
                // example, a lowercase hyphenated Guid string matches; an uppercase or
                // brace-wrapped one does not and takes the else branch.
                if (key.Equals(guid.ToString()))
                {
                    sqlExt = WhereConditionBase.AddAnd(sqlExt, "person_h.Dm_Person_KeyGuid = @Dm_Person_KeyGuid");
                }
                else
                {
                    // For a key that is not a Guid in the canonical form, the key itself is also
                    // passed to AddAnd through BuildParameterName.
                    sqlExt = WhereConditionBase.AddAnd(sqlExt, "person_h.Dm_Person_KeyGuid = @Dm_Person_KeyGuid", GARRERIAMain.BuildParameterName(key));
                }
            }
            if (!this.Condittion.Equals(string.Empty))
            {
                sqlExt = WhereConditionBase.AddAnd(sqlExt, Condittion.Replace("house.Dm_Person_Id", "person_h.Dm_Person_Id"));
            }
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlExt);
            // The Guid parameter is always added, even when no person filter was built. It holds
            // DBNull when Pr_key does not parse, so the same command text works in both cases.
            GARRERIAMain.DbMain.AddInParameter(cmd, "Dm_Person_KeyGuid", DbType.Guid, Guid.TryParse(Pr_key.ToString(), out guid) ? (object)guid : DBNull.Value);
            GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, TableName);
            // Rows are loaded into mDataSet under TableName; GetParameter later reads mTableName
            // from the same data set.
            DataTable = mDataSet.Tables[TableName];
            if (DataTable.Rows.Count > 0)
            {
                var dr = DataTable.Rows[0];
                // From here on, only the first row is used; any further rows do not affect the
                // period, the dates or the job_info lookup.
                jobCodePr = dr["Dm_Job_Code"].ToString();
                prPeriodDescription = dr["Pr_Period_Description"].ToString();
                // Convert.ToDateTime throws if these columns hold DBNull, so the query must return
                // both print dates for every row.
                pDayStart = Convert.ToDateTime(dr["PrPrintDateStart"]);
                pDayEnd = Convert.ToDateTime(dr["PrPrintDateEnd"]);
                // Builds a second, narrower query for the job_info table, keyed by the first row's
                // person Guid and job code instead of the original filters.
                sqlExt = WhereConditionBase.AddAnd(string.Empty, "person_h.Dm_Person_KeyGuid = @Dm_Person_KeyGuid");
                sqlExt = WhereConditionBase.AddAnd(sqlExt, "house.Dm_Job_Code = @Dm_Job_Code");
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlExt);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Dm_Person_KeyGuid", DbType.Guid, dr["Dm_Person_KeyGuid"].ToString());
                GARRERIAMain.DbMain.AddInParameter(cmd, "Dm_Job_Code", DbType.String, jobCodePr);
                GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, "job_info");
            }


        }

        /// <summary>
        /// Returns an empty string for any name not handled in the switch, and for link names when
        /// no row was loaded.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            var diaDiem = string.Empty;
            try
            {
                // A missing or null system variable leaves the location empty rather than failing;
                // trailing slashes are trimmed so the fixed text appended later joins without a
                // doubled slash.
                diaDiem = GARRERIAMain.SystemVars["BM_OUTPUT_LOCATION"].ToString().TrimEnd('/');
            }
            catch (Exception)
            {

            }
            var dept = string.Empty;
            try
            {
                dept = GARRERIAMain.SystemVars["DEPT_NAME"].ToString().TrimEnd('/');
            }
            catch (Exception)
            {

            }

            DataRow dr = null;
            // dr stays null when the query returned no rows, which is how the link cases and the
            // date fallbacks tell the two situations apart.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                dr = mDataSet.Tables[mTableName].Rows[0];
            }
            switch (paraname)
            {
                case "USERID":
                    return GARRERIAMain.SystemVars["USERID"].ToString().Trim();
                case "CurrentDate":
                    return GARRERIAMain.SystemVars["CURRENT_DATE"].ToString().Trim();
                case "CurrentDateTime":
                    return GARRERIAMain.SystemVars["CURRENT_DATETIME"].ToString().Trim();
                case "CurrentDate2":
                    return GARRERIAMain.SystemVars["CURRENT_DATE2"].ToString().Trim();
                case "USERNAME":
                    return GARRERIAMain.SystemVars["USERNAME"].ToString().Trim();
                case "Dm_Person_ID":
                    return GARRERIAMain.SystemVars["Dm_Person_ID"].ToString().Trim();
                case "CurrentDateTime2":
                    return GARRERIAMain.SystemVars["CURRENT_DATETIME2"].ToString().Trim();
                case "PrPrintDateStart":
                    // Year 1 means the field was never set. With no row and no date given, this
                    // falls through to formatting the default, which gives 01/01/0001.
                    if (pDayStart.Year != 1)
                    {
                        return pDayStart.ToString("dd/MM/yyyy");
                    }
                    else
                    {
                        if (dr != null)
                        {
                            // This fallback reads the row directly. It is reached only when a row
                            // exists but the field is still unset.
                            var tmp = Convert.ToDateTime(dr["PrPrintDateStart"]);
                            return tmp.ToString("dd/MM/yyyy");
                        }
                    }
                    return pDayStart.ToString("dd/MM/yyyy");
                case "PrPrintDateEnd":
                    if (pDayEnd.Year != 1)
                    {
                        return pDayEnd.ToString("dd/MM/yyyy");
                    }
                    else
                    {
                        if (dr != null)
                        {
                            var tmp = Convert.ToDateTime(dr["PrPrintDateEnd"]);
                            return tmp.ToString("dd/MM/yyyy");
                        }
                    }
                    return pDayEnd.ToString("dd/MM/yyyy");
                case "DateNow2":
                    return GARRERIAMain.UserInfo.EmployeeId;
                case "DateNow3":
                    return GARRERIAMain.UserInfo.UserName;
                case "payslip":
                    if (dr != null)
                    {
                        // The pieces are joined with no separators. For example, a location of L,
                        // a description of P and two dates give "L" + "Dm_Company_Name" + "P" +
                        // "PR_Period_Timestart" + the start date + "PR_Period_Timeend" + the end
                        // date, all written as yyyy-MM-dd.
                        var parblock = new[]
                        {
                            diaDiem,
                            "Dm_Company_Name",
                            prPeriodDescription,
                            "PR_Period_Timestart",
                            pDayStart.ToString("yyyy-MM-dd"),
                            "PR_Period_Timeend",
                            pDayEnd.ToString("yyyy-MM-dd"),
                        };
                        // Nothing here is escaped, so spaces or reserved characters in the
                        // description pass through as they are.
                        var queryCall = string.Concat(parblock);
                        return string.Concat("Payslip", queryCall, "--Time_Keeping");
                    }
                    return "";
                case "payslip2":
                    if (dr != null)
                    {
                        var parblock = new[]
                        {
                            diaDiem,
                            "Dm_Company_Name",
                            prPeriodDescription,
                            "PR_Period_Timestart",
                            pDayStart.ToString("yyyy-MM-dd"),
                            "PR_Period_Timeend",
                            pDayEnd.ToString("yyyy-MM-dd"),
                        };
                        var queryCall = string.Concat(parblock);
                        // Same text as payslip; only the trailing suffix differs.
                        return string.Concat("Payslip", queryCall, "--Time_Keeping3");
                    }
                    return "";
                case "TimesheetDownload":
                    {
                        if (dr != null)
                        {
                            // Uses the PR_Period_Description label where the payslip cases use
                            // Dm_Company_Name.
                            var parblock = new[]
                            {
                            diaDiem,
                            "PR_Period_Description",
                            prPeriodDescription,
                            "PR_Period_Timestart",
                            pDayStart.ToString("yyyy-MM-dd"),
                            "PR_Period_Timeend",
                            pDayEnd.ToString("yyyy-MM-dd"),
                        };
                            var queryCall = string.Concat(parblock);
                            return string.Concat("Payslip", queryCall, "--Time_Keeping4");
                        }
                        return "";
                    }
                case "appbpm":
                    if (dr != null)
                    {
                        var parblock = new[]
                        {
                            diaDiem,
                            "PR_Period_Description",
                            prPeriodDescription,
                            "PR_Period_Timestart",
                            pDayStart.ToString("yyyy-MM-dd"),
                            "PR_Period_Timeend",
                            pDayEnd.ToString("yyyy-MM-dd"),
                        };
                        var queryCall = string.Concat(parblock);
                        // Same text as TimesheetDownload except for the trailing suffix.
                        return string.Concat("Payslip", queryCall, "--Time_Keeping2");
                    }
                    return "";
                case "TimesheetDownloadSign":
                    {
                        if (dr != null)
                        {
                            // Starts with the department name instead of the location, because the
                            // location is added unescaped in front further down.
                            var parblock = new[]
                            {
                            dept,
                            "PR_Period_Description",
                            prPeriodDescription,
                            "PR_Period_Timestart",
                            pDayStart.ToString("yyyy-MM-dd"),
                            "PR_Period_Timeend",
                            pDayEnd.ToString("yyyy-MM-dd"),
                        };
                            // Only the joined parameter text is escaped with Uri.EscapeDataString;
                            // the location and the Time_Keeping text stay as they are.
                            var queryCall = Uri.EscapeDataString(string.Concat(parblock));
                            var link = string.Concat(diaDiem, "Time_Keeping", queryCall);
                            return string.Concat("Payslip", link, "--");
                        }
                        return "";
                    }
            }
            return "";
        }

        /// <summary>
        /// The list has the same 16 names as the switch cases in GetParameter, so a name added here
        /// also needs a matching case there, or it resolves to an empty string.
        /// </summary>
        public override List<string> GetVarList()
        {
            var retVal = new List<string>
            {
                "USERID",
                "CurrentDate",
                "CurrentDateTime",
                "CurrentDate2",
                "CurrentDateTime2",
                "USERNAME",
                "Dm_Person_ID",
                "PrPrintDateStart",
                "PrPrintDateEnd",
                "DateNow2",
                "DateNow3",
                "payslip2",
                "payslip",
                "appbpm",
                "TimesheetDownload",
                "TimesheetDownloadSign"
            };
            return retVal;
        }
    }
}
