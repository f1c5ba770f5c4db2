/*
 * Builds the row set and template variables for a disciplinary-action email report. The
 * constructor stores the key list and the checker list and sets the report file name. It then runs
 * LoadData before LoadParameter, so the rows are loaded before parameters are resolved. LoadData
 * reads a table function, optionally narrowed by the keys and by the inherited Condittion.
 * GetParameter maps the variable names listed in GetVarList onto values from
 * GARRERIAMain.SystemVars.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.TempHtml.DisciplinaryTreatTemp
{
    public class Rpt_Email_Disciplinary_Action : TemplateHtm
    {
        private string S_PRKEY = string.Empty;
        private string S_CHECKER = string.Empty;
        /// <summary>
        /// An empty List_Prkey loads rows without the key filter, and an empty ListChecker is
        /// simply stored.
        /// </summary>
        public Rpt_Email_Disciplinary_Action(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string List_Prkey, string ListChecker = "") : base(garreriaMain, "")
        {
            this.Report_File_Name = "HRD_EXE_FILE_APPROVE_GOUT";
            this.S_PRKEY = List_Prkey;
            this.S_CHECKER = ListChecker;
            LoadData();
            LoadParameter();
        }

        public override void LoadData()
        {
            string l_Sql = string.Empty;
            DbCommand cmd = null;
            l_Sql = " Select * from TABLE (rp_hrm_setting_data_pkg.fns_rp_disciplinary_action)";
            if (!string.IsNullOrEmpty(S_PRKEY))
            {
                // The PR_KEY filter is merged into the query only when keys were given, and the
                // Condittion step below then works on this already-filtered text.
                l_Sql = Utils.StringFormat(l_Sql, " Where PR_KEY in ($0)".Replace("$0", S_PRKEY.PopulateString()));
            }
            if (!string.IsNullOrEmpty(Condittion))
            {
                l_Sql = Utils.StringFormat(l_Sql, " where $0", Condittion);
            }

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(l_Sql);
            // Rows from an earlier load are cleared before the refill so they are not kept
            // alongside the new result.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, mTableName);
            // DataTable is taken from the data set under TableName, which is expected to name the
            // same table that mTableName filled.
            this.DataTable = mDataSet.Tables[TableName];
        }

        /// <summary>
        /// Returns the distinct EMAIL_ADDRESS values for the given usernames, joined with ";". For
        /// example, two users who share x@y give just "x@y", and an empty checker list returns an
        /// empty string without querying.
        /// </summary>
        private string GET_USER_EMAIL(string S_CHECKER)
        {
            string List_Email = string.Empty;
            if (!string.IsNullOrEmpty(S_CHECKER))
            {

                var sqlBuilder = @"select u.EMAIL_ADDRESS from sys_user u where u.username in " + S_CHECKER.PopulateString();
                System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlBuilder);
                List<string> lsUserName = GARRERIAMain.DbMain.LoadDataTable(cmd, "USER").AsEnumerable().Select(r => r.Field<string>("EMAIL_ADDRESS")).Distinct().ToList();
                List_Email = string.Join(";", lsUserName);
            }
            return List_Email;

        }
        /// <summary>
        /// Resolves a template variable to a trimmed system variable. EmailLogin and EmailFrom both
        /// read "EmailFrom", and UsernameLogin reads "Fullname".
        /// </summary>
        public override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "FullNameLogin":
                    {
                        return GARRERIAMain.SystemVars["FullNameLogin"].ToString().Trim();
                    }
                case "EmailLogin":
                    {
                        return GARRERIAMain.SystemVars["EmailFrom"].ToString().Trim();
                    }
                case "UsernameLogin":
                    {
                        return GARRERIAMain.SystemVars["Fullname"].ToString().Trim();
                    }
                case "PasswordLogin":
                    {
                        return GARRERIAMain.SystemVars["Password"].ToString().Trim();
                    }
                case "Sent_Email_to":
                    {
                        return GARRERIAMain.SystemVars["EmailTo"].ToString().Trim();
                    }
                case "EmailFrom":
                    {
                        return GARRERIAMain.SystemVars["EmailFrom"].ToString().Trim();
                    }
                case "PortNumber":
                    {
                        return GARRERIAMain.SystemVars["PortNumber"].ToString().Trim();
                    }
            }
            // Names with no case here, including SMTPMailServer, TextMessage and both header names
            // from GetVarList, resolve to an empty string.
            return string.Empty;
        }
        /// <summary>
        /// Lists all 11 variable names the template can use, in a fixed order.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] List = new string[11];
            List[0] = "FullNameLogin";
            List[1] = "EmailLogin";
            List[2] = "UsernameLogin";
            List[3] = "PasswordLogin";
            List[4] = "Sent_Email_to";
            List[5] = "EmailFrom";
            List[6] = "PortNumber";
            List[7] = "SMTPMailServer";
            List[8] = "TextMessage";
            List[9] = "Header_Companyname";
            List[10] = "Header_Address";
            return new List<string>(List);
        }



    }
}
