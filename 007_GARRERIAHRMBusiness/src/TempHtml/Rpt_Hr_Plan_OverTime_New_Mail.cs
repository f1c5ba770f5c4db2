/*
 * Builds the values for an HTML mail template about overtime plans. Each constructor stores one
 * filter: a single plan key, a raw SQL condition, or a key list plus checker employee codes. It
 * then loads the matching plans, joined with message and decision-type names, into the inherited
 * dataset, and also loads the address and phone of the first plan's employee into table "M".
 * GetVarList names the placeholders and GetParameter answers each one. Those answers are system
 * variables, HTML image blocks keyed by the first row's EMPL_CODE, or the checkers' group names.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Hr_Plan_OverTime_New_Mail : TemplateHtm
    {
        #region Property
        /// <summary>
        /// Defaults to an empty string so that LoadDataSet skips the single-key filter when the
        /// other constructors are used. A pr_key passed in must not be null, because LoadDataSet
        /// calls ToString on it.
        /// </summary>
        public Object Pr_key = string.Empty;
        /// <summary>
        /// Both stay empty unless the third constructor sets them; empty means no key-list filter
        /// and no checker group names.
        /// </summary>
        string List_Prkey = string.Empty;
        string ListChecker = string.Empty;
        #endregion
        #region Constructors
        /// <summary>
        /// The key is stored before LoadDataSet runs, because that method reads Pr_key to build its
        /// WHERE clause.
        /// </summary>
        public Rpt_Hr_Plan_OverTime_New_Mail(GARRERIAMain garreriaMain, Object pr_key) : base(garreriaMain, "Rpt_Hr_Plan_OverTime_New_MailNew.html")
        {
            Report_File_Name = "Rpt_Hr_Plan_OverTime_New_Mail.cs";
            Pr_key = pr_key;
            LoadDataSet(null);
            LoadParameter();
        }

        /// <summary>
        /// The condition is appended to the query as raw SQL after " AND ", so it must be a valid
        /// predicate over the joined tables.
        /// </summary>
        public Rpt_Hr_Plan_OverTime_New_Mail(GARRERIAMain garreriaMain, string condition) : base(garreriaMain, "Rpt_Hr_Plan_OverTime_New_MailNew.html")
        {
            Report_File_Name = "Rpt_Hr_Plan_OverTime_New_Mail.cs";
            base.Condittion = condition;
            LoadDataSet(null);
            LoadParameter();
        }

        /// <summary>
        /// The parameters share the fields' names, hence the explicit this. Both must be set before
        /// LoadDataSet, which uses List_Prkey, while GetParameter later uses ListChecker.
        /// </summary>
        public Rpt_Hr_Plan_OverTime_New_Mail(GARRERIAMain garreriaMain, string List_Prkey, string ListChecker) : base(garreriaMain, "Rpt_Hr_Plan_OverTime_New_MailNew.html")
        {
            Report_File_Name = "Rpt_Hr_Plan_OverTime_New_Mail.cs";
            this.List_Prkey = List_Prkey;
            this.ListChecker = ListChecker;
            LoadDataSet(null);
            LoadParameter();
        }
        #endregion
        /// <summary>
        /// Filters combine with AND, so the query returns plans that pass every filter that is set.
        /// </summary>
        private void LoadDataSet(DataTable dataTable)
        {
            string sql = string.Empty;
            DbCommand dbCommand = null;

            // WHERE 1=1 lets every optional filter be appended with a leading " AND ". The INNER
            // JOIN drops plans whose MESS_CODE has no MASTER_MESS_OT row, while the LEFT JOIN
            // keeps plans without a decision type and leaves DETY_NAME null.
            sql = @"SELECT HR_PLAN_OVERTIME.*, MASTER_MESS_OT.MAME_NAME, HR_DECISION_TYPE.DETY_NAME
                        FROM  HR_PLAN_OVERTIME 
                        INNER JOIN MASTER_MESS_OT ON HR_PLAN_OVERTIME.MESS_CODE = MASTER_MESS_OT.MAME_CODE
                        LEFT JOIN HR_DECISION_TYPE ON HR_PLAN_OVERTIME.DETY_CODE = HR_DECISION_TYPE.DETY_CODE  
                        WHERE 1=1 ";

            // For example, pr_key 15 adds " AND HR_PLAN_OVERTIME.PR_KEY = " plus the provider's
            // parameter name, and the value 15 is bound below.
            if (Pr_key.ToString() != string.Empty)
                sql += @" AND HR_PLAN_OVERTIME.PR_KEY = " + GARRERIAMain.DbMain.BuildParameterName("PR_KEY");

            // Functions.PopulateString turns the stored key list into the text that follows IN.
            if (!string.IsNullOrEmpty(List_Prkey))
                sql += " AND HR_PLAN_OVERTIME.PR_KEY IN " + Functions.PopulateString(List_Prkey);

            if (!string.IsNullOrEmpty(base.Condittion)) { sql += " AND " + base.Condittion; }

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The PR_KEY parameter is added on every path, even when the key filter was not
            // appended to the SQL.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY", GARRERIA.Base.Utilities.GARRERIAConst.Text, Pr_key);

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, TableName);
            DataTable = mDataSet.Tables[TableName];

            // Only the first loaded row drives the employee lookup. When a key list loads several
            // plans, table "M" holds the details of the first row's employee only, matched on both
            // EMPL_CODE and ED_CODE.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                DataRow dr = mDataSet.Tables[mTableName].Rows[0];
                string Ed = "select ED_ADDR, ED_PHONE from HR_EMPLOYEE where EMPL_CODE = " + GARRERIAMain.DbMain.BuildParameterName("EMPL_CODE") + " and ED_CODE = " + GARRERIAMain.DbMain.BuildParameterName("ED_CODE");
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(Ed);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPL_CODE", GARRERIA.Base.Utilities.GARRERIAConst.Text, dr["EMPL_CODE"]);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "ED_CODE", GARRERIA.Base.Utilities.GARRERIAConst.Text, dr["ED_CODE"]);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, "M");
            }
        }

        /// <summary>
        /// Looks up the groups of the given employee codes and returns their distinct names joined
        /// with ";". For example, checkers in groups "A" and "A" then "B" give "A;B". Empty input
        /// returns an empty string without running a query.
        /// </summary>
        private string ListChecker_Name(string ListChecker)
        {
            string grnames = string.Empty;
            if (!string.IsNullOrEmpty(ListChecker))
            {
                string sql = @"select HR_GROUPS.[GR_NAME] from INS_EMPL_OTHER INNER JOIN [HR_GROUPS]
                            ON INS_EMPL_OTHER.GR_KEY=HR_GROUPS.GR_KEY
                            INNER JOIN HR_EMPLOYEE ON INS_EMPL_OTHER.EMPL_KEY = HR_EMPLOYEE.EMPL_KEY
                            WHERE HR_EMPLOYEE.EMPL_CODE IN " + Functions.PopulateString(ListChecker);
                DbCommand dbCommand;
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                List<string> l1 = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "HR_GROUPS").AsEnumerable().Select(r => r.Field<string>("GR_NAME")).Distinct().ToList();
                grnames = string.Join(";", l1);
            }
            return grnames;
        }

        /// <summary>
        /// Values come from the first row of the loaded table. When no rows were loaded, dr stays
        /// null and every image placeholder returns an empty string. The checker group query runs
        /// on each call, whatever paraname is asked for.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            string b_file = GARRERIAMain.SystemVars["B_File_Path"].ToString();
            DataRow dr = null;
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                dr = mDataSet.Tables[mTableName].Rows[0];
            }
            string grnames = ListChecker_Name(ListChecker);
            switch (paraname)
            {
                // These seven names map to system variables, trimmed. Some of them drop the
                // trailing "1" that the placeholder name carries.
                case "LogoPath":
                    return GARRERIAMain.SystemVars["LogoPath"].ToString().Trim();

                case "NationalFont1":
                    return GARRERIAMain.SystemVars["NationalFont"].ToString().Trim();

                case "LOD_FORM1":
                    return GARRERIAMain.SystemVars["LOD_FORM"].ToString().Trim();

                case "MESS_CODE1":
                    return GARRERIAMain.SystemVars["MESS_CODE"].ToString().Trim();

                case "COMP_NAME":
                    return GARRERIAMain.SystemVars["COMP_NAME"].ToString().Trim();

                case "COMP_ADDR":
                    return GARRERIAMain.SystemVars["COMP_ADDR"].ToString().Trim();

                case "COMP_PHONE1":
                    return GARRERIAMain.SystemVars["COMP_PHONE"].ToString().Trim();

                case "MESSAGE":
                    if (dr != null)
                    {
                        // The block is an image of fixed size followed by a bold localized label.
                        // For example, a B_File_Path of "C:\B\" and EMPL_CODE "E01" give
                        // src="C:\B\Images\Employee\E01.jpg". The MESSAGE, CARE, EMPL_CODE and
                        // REMARK cases differ only in the label's resource key.
                        string _picture = b_file + @"Images\Employee\" + dr["EMPL_CODE"].ToString();
                        string[] urls = new string[5];
                        urls[0] = "<div><img width=\"110\" height=\"132\"  src=\"";
                        urls[1] = _picture;
                        urls[2] = ".jpg\" /></br><b>";
                        urls[3] = GARRERIAMain.ResourceManager.GetLocalizedText("Rpt_Hr_Plan_OverTime_New_MailNew_Message", "lblMessage");
                        urls[4] = "</b></div>";
                        return string.Concat(urls);
                    }
                    return "";

                case "CARE":
                    if (dr != null)
                    {
                        string _picture = b_file + @"Images\Employee\" + dr["EMPL_CODE"].ToString();
                        string[] urls = new string[5];
                        urls[0] = "<div><img width=\"110\" height=\"132\"  src=\"";
                        urls[1] = _picture;
                        urls[2] = ".jpg\" /></br><b>";
                        urls[3] = GARRERIAMain.ResourceManager.GetLocalizedText("Rpt_Hr_Plan_OverTime_New_MailNew_Care", "lblCare");
                        urls[4] = "</b></div>";
                        return string.Concat(urls);
                    }
                    return "";

                case "EMPL_CODE":
                    if (dr != null)
                    {
                        string _picture = b_file + @"Images\Employee\" + dr["EMPL_CODE"].ToString();
                        string[] urls = new string[5];
                        urls[0] = "<div><img width=\"110\" height=\"132\"  src=\"";
                        urls[1] = _picture;
                        urls[2] = ".jpg\" /></br><b>";
                        urls[3] = GARRERIAMain.ResourceManager.GetLocalizedText("Rpt_Hr_Plan_OverTime_New_MailNew_EmplCode", "lblEmplCode");
                        urls[4] = "</b></div>";
                        return string.Concat(urls);
                    }
                    return "";

                case "REMARK":
                    if (dr != null)
                    {
                        string _picture = b_file + @"Images\Employee\" + dr["EMPL_CODE"].ToString();
                        string[] urls = new string[5];
                        urls[0] = "<div><img width=\"110\" height=\"132\"  src=\"";
                        urls[1] = _picture;
                        urls[2] = ".jpg\" /></br><b>";
                        urls[3] = GARRERIAMain.ResourceManager.GetLocalizedText("Rpt_Hr_Plan_OverTime_New_MailNew_Remark", "lblRemark");
                        urls[4] = "</b></div>";
                        return string.Concat(urls);
                    }
                    return "";

                case "PHONE_NUMBER":
                    if (dr != null)
                    {
                        // PHONE_NUMBER and FULL_NAME take the image from the Checker folder, yet
                        // they still use the plan row's EMPL_CODE, not a checker code.
                        string _picture = b_file + @"Images\Checker\" + dr["EMPL_CODE"].ToString();
                        string[] urls = new string[5];
                        urls[0] = "<div><img width=\"110\" height=\"132\"  src=\"";
                        urls[1] = _picture;
                        urls[2] = ".jpg\" /></br><b>";
                        urls[3] = GARRERIAMain.ResourceManager.GetLocalizedText("Rpt_Hr_Plan_OverTime_New_MailNew_Phone", "lblPhoneNumber");
                        urls[4] = "</b></div>";
                        return string.Concat(urls);
                    }
                    return "";

                case "FULL_NAME":
                    if (dr != null)
                    {
                        string _picture = b_file + @"Images\Checker\" + dr["EMPL_CODE"].ToString();
                        string[] urls = new string[5];
                        urls[0] = "<div><img width=\"110\" height=\"132\"  src=\"";
                        urls[1] = _picture;
                        urls[2] = ".jpg\" /></br><b>";
                        urls[3] = GARRERIAMain.ResourceManager.GetLocalizedText("Rpt_Hr_Plan_OverTime_New_MailNew_FullName", "lblFullName");
                        urls[4] = "</b></div>";
                        return string.Concat(urls);
                    }
                    return "";

                case "CHECKER":
                    // Holds the ";"-joined group names computed above from ListChecker.
                    return grnames;

                case "APPROVER_PICTURE":
                    if (dr != null)
                    {
                        // Same block as above, using the Approver folder and the approver label.
                        string _picture = b_file + @"Images\Approver\" + dr["EMPL_CODE"].ToString();
                        string[] urls = new string[5];
                        urls[0] = "<div><img width=\"110\" height=\"132\"  src=\"";
                        urls[1] = _picture;
                        urls[2] = ".jpg\" /></br><b>";
                        urls[3] = GARRERIAMain.ResourceManager.GetLocalizedText("Rpt_Hr_Plan_OverTime_New_MailNew_Approver", "lblApprover");
                        urls[4] = "</b></div>";
                        return string.Concat(urls);
                    }
                    return "";
            }
            // Names not handled by the switch yield an empty string.
            return "";
        }
        #region Kb_Report_Variable
        /// <summary>
        /// Holds the 15 names that GetParameter handles, and each has a matching case in the
        /// switch.
        /// </summary>
        public override List<string> GetVarList()
        {
            return new List<string>(new string[] { "LogoPath", "NationalFont1", "LOD_FORM1", "MESS_CODE1", "COMP_PHONE1", "COMP_NAME", "COMP_ADDR", "MESSAGE", "CARE", "EMPL_CODE", "REMARK", "PHONE_NUMBER", "FULL_NAME", "CHECKER", "APPROVER_PICTURE" });
        }
        #endregion
    }
}
