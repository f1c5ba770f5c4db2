/*
 * Builds the values for an HTML contract-evaluation email template from rows of
 * Employee_Contract_V and from the system variables. Each constructor sets the template file name
 * and its filter inputs, then runs LoadData and LoadParameter in that order. LoadData fills the
 * shared data set that GetParameter later reads. GetParameter resolves each placeholder name that
 * GetVarList returns, and may also query the user table for the checkers' email addresses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using HtmlAgilityPack;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Contract_Evaluation_New : TemplateHtm
    {
        /// <summary>
        /// 某一行的信息
        /// </summary>
        private DataRow _rowTransfer;

        /// <summary>
        /// Comma-style key list for the contract view; when non-empty it takes precedence over
        /// Condittion in LoadData.
        /// </summary>
        private string _List_Prkey = string.Empty;
        /// <summary>
        /// Key list of rows in GARRERIA_USERS whose email addresses GetString joins for the
        /// placeholders.
        /// </summary>
        private string _ListChecker = string.Empty;

        public Rpt_Email_Contract_Evaluation_New(GARRERIAMain garreriaMain, string condition) : base(garreriaMain, "Employee_Contract_V")
        {
            Report_File_Name = "Rpt_Email_Contract_Evaluation_New.htm";
            // The filter must be set before LoadData, which builds its WHERE clause from it.
            Condittion = condition;
            LoadData();
            LoadParameter();
        }

        public Rpt_Email_Contract_Evaluation_New(GARRERIAMain garreriaMain, string List_Prkey, string ListChecker) : base(garreriaMain, "Employee_Contract_V")
        {
            Report_File_Name = "Rpt_Email_Contract_Evaluation_New.htm";
            _List_Prkey = List_Prkey;
            _ListChecker = ListChecker;
            LoadData();
            LoadParameter();
        }

        public Rpt_Email_Contract_Evaluation_New(GARRERIAMain garreriaMain, string List_Prkey, string ListChecker, DataRow rowTransfer) : base(garreriaMain, "Employee_Contract_V")
        {
            Report_File_Name = "Rpt_Email_Contract_Evaluation_New.htm";
            _List_Prkey = List_Prkey;
            _ListChecker = ListChecker;
            _rowTransfer = rowTransfer;
            LoadData();
            LoadParameter();
        }

        public override void LoadData()
        {
            string strSqlCommand = String.Empty;
            DbCommand dbCommand;
            strSqlCommand = "select * from Employee_Contract_V where {0}";

            // The key list is substituted first, so {0} is already gone when the Condittion check
            // below runs and the condition has no effect in that case.
            if (!string.IsNullOrEmpty(_List_Prkey))
            {
                strSqlCommand = strSqlCommand.Replace("{0}", string.Format("PRKEY IN ({0})", _List_Prkey.PopulateString()));
            }
            if (!string.IsNullOrEmpty(Condittion))
            {
                strSqlCommand = strSqlCommand.Replace("{0}", Condittion);
            }
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlCommand);
            // Clearing the existing table before reloading keeps repeated loads from appending
            // rows to the same table in mDataSet.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, mTableName);
            DataTable = mDataSet.Tables[TableName];
        }

        /// <summary>
        /// Returns an empty string when no checker keys are given; otherwise every matching user's
        /// email, with duplicates removed and joined with semicolons. For example, emails a, a, b
        /// give "a;b".
        /// </summary>
        private string GetString(string _ListChecker)
        {
            string data = String.Empty;
            if (!string.IsNullOrEmpty(_ListChecker))
            {
                string strSql = string.Format("select email from [dbo].[GARRERIA_USERS] where PRKEY IN ({0})", _ListChecker.PopulateString());
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                // The result table reuses mTableName as its name, but LoadDataTable returns its
                // own table, not the one in mDataSet.
                var list_emails = GARRERIAMain.DbMain.LoadDataTable(dbCommand, mTableName).AsEnumerable().Select(x => x.Field<string>("email")).Distinct().ToList();
                data = string.Join(";", list_emails);
            }
            return data;
        }

        /// <summary>
        /// Runs the checker email query again on every call, whatever placeholder is asked for.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            // Load data dữ liệu hệ thống
            string date = GARRERIAMain.SystemVars["SERVER_DATETIME"].ToString();
            DataRow systemLang = null;
            // Only the first loaded contract row supplies I_NAME and UN_NAME; with no rows those
            // placeholders resolve to an empty string.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                systemLang = mDataSet.Tables[mTableName].Rows[0];
            }
            string _emailTo = GetString(_ListChecker);
            switch (paraname)
            {
                case "SYSTEM_COMPNAME":
                    return GARRERIAMain.SystemVars["SYSTEM_COMPNAME"].ToString().Trim();

                case "COMPANY":
                    return GARRERIAMain.SystemVars["COMPANY"].ToString().Trim();

                case "COMPANY_LOGO":
                    return GARRERIAMain.SystemVars["COMPANY_LOGO"].ToString().Trim();

                case "COMPANY_KEY":
                    return GARRERIAMain.SystemVars["COMPANY_KEY"].ToString().Trim();

                case "ADDRESS":
                    return GARRERIAMain.SystemVars["ADDRESS"].ToString().Trim();

                case "TAX_CODE":
                    return GARRERIAMain.SystemVars["TAX_CODE"].ToString().Trim();

                case "MODULE_BRANCH":
                    return GARRERIAMain.SystemVars["MODULE_BRANCH"].ToString().Trim();

                case "I_NAME":
                    if (systemLang != null)
                    {
                        // The placeholder text is the joined email list with {year} replaced by
                        // the row value and $br$ turned into an HTML line break.
                        string c1 = _emailTo.Replace("{year}", systemLang["I_NAME"].ToString());
                        return c1.Replace("$br$", "<br>");
                    }
                    else
                        return "";
                case "UN_NAME":
                    if (systemLang != null)
                    {
                        string c1 = _emailTo.Replace("{year}", systemLang["UN_NAME"].ToString());
                         bool isForeign = false;
                        // Any failure reading or converting YEAR is swallowed, so the plain
                        // UN_NAME text is used.
                        try
                        {
                            // The check is a case-insensitive substring search, so any YEAR value
                            // containing VI selects the prefixed form.
                            isForeign = (GARRERIAMain.SystemVars["YEAR"].ToString().IndexOf("VI", StringComparison.CurrentCultureIgnoreCase) > -1);
                        }
                        catch
                        {
                        }
                        if (isForeign)
                        {
                            // Same substitution as the plain case but with the prefix "Miền "
                            // before the UN_NAME value.
                            string c2 = _emailTo.Replace("{year}", "Miền "+systemLang["UN_NAME"]);
                            return c2.Replace("$br$", "<br>");
                        }
                        return c1.Replace("$br$", "<br>");
                    }
                    else
                        return "";

                case "GLOBAL_SYSTEM_YEAR":
                    return _emailTo;
                case "_TITLE":
                    // The second argument is the fallback text used by the resource manager for
                    // this key.
                    return GARRERIAMain.ResourceManager.GetLocalizedText("WEB_CONTRACT_BOARD_SMALL", "Thư thông báo cho mỗi hợp đồng");
                case "_WorkplName":
	                if (_rowTransfer != null)
	                {
		                return _rowTransfer["WorkplName"].ToString();
	                }
	                else
	                {
		                return "";
	                }
                default:
                    return "";
            }
        }

        /// <summary>
        /// Every name here has a matching case in GetParameter; a new placeholder needs an entry in
        /// both places.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] list = new string[]{
           "SYSTEM_COMPNAME", "COMPANY", "COMPANY_LOGO", "COMPANY_KEY","ADDRESS","TAX_CODE", "MODULE_BRANCH", "I_NAME","UN_NAME","GLOBAL_SYSTEM_YEAR","_TITLE","_WorkplName"
         };

            return new List<string>(list);
        }
    }
}
