/*
 * Builds the values for an HTML email template about employee priority records. Each constructor
 * sets its filter fields first and then calls LoadData, so the rows from v_Employee_Priority are
 * in mDataSet before LoadParameter runs. GetVarList names the template's placeholders, and
 * GetParameter returns a string for each one. It draws on system variables, the first loaded row,
 * and the full names of the users in the checker key list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;


using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Employee_Priority : TemplateHtm
    {
        /// <summary>
        /// Filters the loaded rows by a raw SQL condition; close_brace and _Checker stay empty
        /// here, so the key filter is skipped and PRIORITY_LIST returns "".
        /// </summary>
        public Rpt_Email_Employee_Priority(GARRERIAMain garreriaMain, string condition)
            : base(garreriaMain, "v_Employee_Priority")
        {

            Report_File_Name = "Rpt_Email_Employee_Priority.htm";
            Condittion = condition;
            LoadData();
            LoadParameter();
        }
        /// <summary>
        /// Key list for the Pr_Key filter in LoadData; the field is named close_brace but holds
        /// keys.
        /// </summary>
        string close_brace = string.Empty;
        /// <summary>
        /// User keys whose full names make up PRIORITY_LIST.
        /// </summary>
        string _Checker = string.Empty;
        /// <summary>
        /// Selects rows by a Pr_Key list instead of a condition and keeps a checker key list for
        /// PRIORITY_LIST.
        /// </summary>
        public Rpt_Email_Employee_Priority(GARRERIAMain garreriaMain, string List_Prkey, string ListChecker)
            : base(garreriaMain, "v_Employee_Priority")
        {

            Report_File_Name = "Rpt_Email_Employee_Priority.htm";
            close_brace = List_Prkey;
            _Checker = ListChecker;
            LoadData();
            LoadParameter();
        }

        private void LoadData()
        {
            string sql = string.Empty;
            DbCommand cmd = null;
            sql = "Select *  from v_Employee_Priority ";
            // The key list is passed through PopulateString before it is appended after "in".
            if (!string.IsNullOrEmpty(close_brace))
            {
                sql = sql + " where Pr_Key in " + close_brace.PopulateString();
            }
            if (!string.IsNullOrEmpty(Condittion))
            {
                sql = sql + " where " + Condittion;
            }
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clears any rows already held so that the reload starts from an empty table.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, mTableName);
            DataTable = mDataSet.Tables[TableName];

        }

        /// <summary>
        /// Returns "" without a query when no keys are given. Otherwise it joins the distinct full
        /// names with " ; ", so names A, A, B give "A ; B".
        /// </summary>
        private string GetChecker(string _Checker)
        {
            string result = string.Empty;
            if (!string.IsNullOrEmpty(_Checker))
            {
                string strsql_Checker = "Select Fullname from ss_user where us_key in " + _Checker.PopulateString();
                DbCommand cmd_Checker = GARRERIAMain.DbMain.GetSqlStringCommand(strsql_Checker);
                var v_Checker = GARRERIAMain.DbMain.LoadDataTable(cmd_Checker, "Fullname").AsEnumerable().Select(c => c.Field<string>("Fullname")).Distinct().ToList();
                result = string.Join(" ; ", v_Checker);
            }
            return result;
        }

        /// <summary>
        /// Returns "" for any unknown name.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            // checker is the FullName system value, used as the prefix in RESEARCH_DOMAIN and
            // CHECKER.
            string checker = GARRERIAMain.SystemVars["FullName"].ToString();
            DataRow dr = null;
            // dr stays null when nothing was loaded, which makes RESEARCH_DOMAIN and CHECKER
            // return "".
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                dr = mDataSet.Tables[mTableName].Rows[0];
            }
            // The user lookup runs on every call, whatever name is asked for.
            string v_Checker = GetChecker(_Checker);
            switch (paraname)
            {
                case "SYS_DATE": return GARRERIAMain.SystemVars["SYS_DATE"].ToString().Trim();
                case "DATE": return GARRERIAMain.SystemVars["today"].ToString().Trim();
                case "SYSTEM_NAME": return GARRERIAMain.SystemVars["systemname"].ToString().Trim();
                case "TIME": return GARRERIAMain.SystemVars["now"].ToString().Trim();
                case "PAY_PERIOD": return GARRERIAMain.SystemVars["pp_number"].ToString().Trim();
                case "FULLNAME": return GARRERIAMain.SystemVars["FULLNAME"].ToString().Trim();
                case "PLACE_WORK_NAME": return GARRERIAMain.SystemVars["PLACE_WORK_NAME"].ToString().Trim();
                case "RESEARCH_DOMAIN":
                    {
                        if (dr != null)
                        {
                            var v = string.Empty;
                            // The suffix depends on mTableName. An unmatched table name leaves v
                            // empty and gives "<span></span>".
                            switch (mTableName)
                            {
                                case "dt_units_research_doamin":
                                    v = checker + " - research domain";
                                    break;
                                case "ss_user":
                                    v = checker + " - user";
                                    break;
                                case "v_Employee_Priority":
                                    v = checker + " - employee";
                                    break;
                                default: break;
                            }
                            return "<span>" + v + "</span>";
                        }
                        return "";
                    }

                case "CHECKER":
                    {
                        if (dr != null)
                        {
                            var v = string.Empty;
                            // With mTableName "v_Employee_Priority" and FullName "X", this gives
                            // "<span>X - employee</span><br/>".
                            switch (mTableName)
                            {
                                case "dt_units_research_doamin":
                                    v = checker + " - research domain";
                                    break;
                                case "ss_user":
                                    v = checker + " - user";
                                    break;
                                case "v_Employee_Priority":
                                    v = checker + " - employee";
                                    break;
                                case "dt_units":
                                    // Only this case reads the first row. It takes the place name
                                    // from the Place_Work_Name column.
                                    v = checker + " - " + dr["Place_Work_Name"].ToString();
                                    break;
                                default: break;
                            }
                            return "<span>" + v + "</span><br/>";
                        }
                        return "";
                    }
                case "PRIORITY_LIST": return v_Checker;
                case "RESEARCH_TOPIC": return "";

                default: break;
            }

            return "";
        }
        /// <summary>
        /// Lists eleven placeholder names, each of which has a case in GetParameter.
        /// </summary>
        public override List<string> GetVarList()
        {
            var s = new string[]
            {
                "SYS_DATE",
                "DATE",
                "SYSTEM_NAME",
                "TIME",
                "PAY_PERIOD",
                "FULLNAME",
                "PLACE_WORK_NAME",
                "RESEARCH_DOMAIN",
                "CHECKER",
                "PRIORITY_LIST",
                "RESEARCH_TOPIC",
            };
            // Returns a new list on every call.
            return new List<string>(s);
        }
    }
}
