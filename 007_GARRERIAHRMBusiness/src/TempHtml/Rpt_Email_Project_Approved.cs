/*
 * Builds the values for an approved-project HTML email template. Each constructor stores either a
 * raw SQL condition or a project key. It then queries the project, joined to its employee and
 * branch, into the base class's data set and caches the first row's employee, project and branch
 * names. LoadParameter from the base class runs after that load. GetParameter resolves each
 * placeholder listed by GetVarList from system variables, the cached names and the loaded row.
 * When no row is found, every row-based placeholder comes back empty.
 */
namespace GARRERIA.HRMBusiness.TempHtml
{
    using GARRERIA.Base;
    using GARRERIA.Global;
    using GARRERIA.Tools;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Linq;

    public class Rpt_Email_Project_Approved : TemplateHtm
    {
        /// <summary>
        /// Project key used for a parameterized lookup when no condition is given.
        /// </summary>
        private object pr_key;
        private DataTable dtData;
        /// <summary>
        /// These three are filled from the first result row and stay empty if the query returns
        /// nothing.
        /// </summary>
        private string NameSender = string.Empty;
        private string NameProject = string.Empty;
        private string BranchAddress = string.Empty;

        /// <summary>
        /// Condittion is appended verbatim after the joins, so it must begin with a space and form
        /// a valid clause, e.g. " WHERE HRM_PROJECT.pr_key='P1'".
        /// </summary>
        public Rpt_Email_Project_Approved(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string Condittion) :
            base(garreriaMain, "Template Approved Project")
        {
            this.Report_File_Name = @"Emm_Template_Approved_Project.htm";
            this.Condittion = Condittion;   
            LoadReportAccount(dtData);
            LoadParameter();
        }
        /// <summary>
        /// Leaves Condittion unset, so the lookup falls back to pr_key.
        /// </summary>
        public Rpt_Email_Project_Approved(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, object pr_key) :
            base(garreriaMain, "Template Approved Project")
        {
            this.pr_key = pr_key;
            LoadReportAccount(dtData);
            LoadParameter();
        }
        private void LoadReportAccount(DataTable mDataTable)
        {
            string mSQL = string.Empty;
            DbCommand dbCommand = null;
            bool byKey = false;
            mSQL = mSQL = @"SELECT * FROM HRM_PROJECT " +
                "LEFT JOIN HRM_EMPLOYEE ON HRM_PROJECT.empcode = HRM_EMPLOYEE.empcode " +
                "LEFT JOIN HRM_BRANCH ON HRM_EMPLOYEE.brn_emp = HRM_BRANCH.brn_code";

            // A non-empty condition takes precedence over pr_key; with neither, the query has no
            // filter and only the first row returned is used.
            if (!object.Equals(Condittion, string.Empty) && Condittion != null)
            {
                mSQL = string.Concat(mSQL, Condittion);
            }
            else
            {
                if (pr_key != null && !object.Equals(pr_key.ToString(), string.Empty))
                {
                    // The key is bound as a string parameter rather than spliced into the SQL
                    // text.
                    mSQL = string.Concat(mSQL, " WHERE HRM_PROJECT.pr_key=@pr_key");
                    byKey = true;
                }
            }
            
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(mSQL);
            if (byKey)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@pr_key", DbType.String, pr_key.ToString());
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, mTableName);
            // Only the first row is read; with several matches the others are ignored.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                DataRow Row = mDataSet.Tables[mTableName].Rows[0];
                NameSender = Row["empname"].ToString();
                NameProject = Row["prj_name"].ToString();
                BranchAddress = Row["brn_name"].ToString();
            }
        }

        public override string GetParameter(string paraname)
        {
            // Read untrimmed here, unlike the trimmed copies returned by the FLINK_IMG and company
            // cases.
            string mFILE_NAME = this.GARRERIAMain.SystemVars["FILE_NAME"].ToString();
            System.Data.DataRow dr = null;
            // dr stays null on an empty result, which makes project and sender return an empty
            // string.
            if (this.mDataSet.Tables[this.mTableName].Rows.Count > 0)
            {
                dr = this.mDataSet.Tables[this.mTableName].Rows[0];
            }
            switch (paraname)
            {
                case "COM_NAME":
                    return this.GARRERIAMain.SystemVars["COM_NAME"].ToString().Trim();

                case "FLINK_IMG":
                    return this.GARRERIAMain.SystemVars["FILE_NAME"].ToString().Trim();

                case "COM_ADDRESS":
                    return this.GARRERIAMain.SystemVars["COM_ADDRESS"].ToString().Trim();

                // Returns the same system variable as FLINK_IMG.
                case "company":
                    return this.GARRERIAMain.SystemVars["FILE_NAME"].ToString().Trim();

                case "NameEmailSupport":
                    return this.GARRERIAMain.SystemVars["COM_EMAIL"].ToString().Trim();

                case "COM_TEL":
                    return this.GARRERIAMain.SystemVars["COM_TEL"].ToString().Trim();

                case "COM_WEB":
                    return this.GARRERIAMain.SystemVars["COM_WEB"].ToString().Trim();

                case "date":
                    // Formatted with the current culture's default date and time pattern.
                    return DateTime.Now.ToString();

                case "branch":
                    return BranchAddress;

                case "empname":
                    // Comes from the cached field, so it is empty rather than null when nothing
                    // was loaded.
                    return NameSender;

                case "project":
                    if (dr != null)
                    {
                        // For FILE_NAME "X", employee "A" and project "P" this yields
                        // "<p>X<br/>A<br/>P</p>".
                        string[] args = new string[5];
                        args[0] = mFILE_NAME;
                        args[1] = "<br/>";
                        args[2] = dr["empname"].ToString();
                        args[3] = "<br/>";
                        args[4] = NameProject;
                        string s = string.Concat(args);
                        return string.Concat("<p>", s, "</p>");
                    }
                    return "";

                case "sender":
                    if (dr != null)
                    {
                        // Same layout as project without the project line, e.g. "<p>X<br/>A</p>".
                        string s = string.Concat(mFILE_NAME, "<br/>", dr["empname"].ToString());
                        return string.Concat("<p>", s, "</p>");
                    }
                    return "";

                default:
                    return "";
            }
        }

        /// <summary>
        /// GETCURRENTDATE and language are listed but have no case in GetParameter, so they resolve
        /// to an empty string through the default branch.
        /// </summary>
        public override List<string> GetVarList()
        {
            return new List<string>(new string[]
            {
            "COM_NAME",
            "FLINK_IMG",
            "COM_ADDRESS",
            "company",
            "NameEmailSupport",
            "COM_TEL",
            "COM_WEB",
            "GETCURRENTDATE",
            "date",
            "branch",
            "language",
            "empname",
            "project",
            "sender"
            });
        }
    }
}
