/*
 * Prepares an HTML email template from the minutes-meeting view. The constructor records the
 * meeting keys and optional checker keys, then runs LoadData and the base LoadParameter in that
 * order. LoadData fills the shared dataset from VIEW_HRM_MINUTESMEETING, filtered by key and by
 * any extra condition. GetParameter maps template placeholder names to system variables.
 * GetVarList lists those names, and GetEmailsRecord builds a joined email list from checker keys.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.HRMBusiness.TempHtml;

namespace GARRERIA.HRMBusiness.TempHtml.DisciplinaryTreatTemp
{
    public class Rpt_Email_Minutes_Meeting : TemplateHtm
    {
        /// <summary>
        /// Meeting keys matched against aa.PRKEY in LoadData; when it is empty, the whole view is
        /// read.
        /// </summary>
        private string List_Prkey = string.Empty;
        /// <summary>
        /// Defaults to "" through the constructor's optional argument, in which case
        /// GetEmailsRecord returns an empty string.
        /// </summary>
        private string ListChecker = string.Empty;
        /// <summary>
        /// LoadData runs inside the constructor and depends on the fields assigned just before it,
        /// so those assignments must stay first.
        /// </summary>
        public Rpt_Email_Minutes_Meeting(GARRERIAMain garreriaMain, string List_Prkey, string ListChecker = "") : base(garreriaMain, "GARRERIA.HRMBusiness.TempHtml.DisciplinaryTreatTemp.Rpt_Email_Minutes_Meeting")
        {
            this.Report_File_Name = "GARRERIA.HRMBusiness.TempHtml/DisciplinaryTreatTemp/Rpt_Email_Minutes_Meeting.html";
            this.List_Prkey = List_Prkey;
            this.ListChecker = ListChecker;
            this.LoadData();
            this.LoadParameter();
        }
        public override void LoadData()
        {
            string sqlSelectClause = string.Empty;
            DbCommand DBSelectMaster = null;
            //Load Table
            sqlSelectClause = @"SELECT *
                                FROM  VIEW_HRM_MINUTESMEETING aa ";
            if (!string.IsNullOrEmpty(List_Prkey))
            {
                sqlSelectClause = Functions.Add_Condition(sqlSelectClause, "aa.PRKEY", Functions.PopulateString(List_Prkey));
            }
            //Set Condition
            if (!string.IsNullOrEmpty(this.Condittion))
            {
                // Condittion is added on top of the key filter, never in place of it.
                sqlSelectClause = Functions.Add_Condition(sqlSelectClause, " And ",this.Condittion);
            }
            DBSelectMaster = GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelectClause);
            if (this.DataTable != null)
            {
                // An existing table is emptied before the reload so that the fill does not merge
                // new view rows with old ones.
                this.DataTable.Clear();
            }
            // The view rows go into mDataSet as mTableName, and DataTable is then taken from the
            // same dataset.
            GARRERIAMain.DbMain.LoadDataSet(DBSelectMaster, mDataSet, mTableName);
            this.DataTable = mDataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Returns "" for an empty or null key list. Otherwise it queries C_HRM_CHECKER rows that
        /// are not flagged deleted and joins their distinct PORTAL_ACCOUNT_EMAIL values with ";".
        /// </summary>
        private string GetEmailsRecord(string ListChecker)
        {
            string result = string.Empty;
            if (!string.IsNullOrEmpty(ListChecker))
            {
                string query = string.Format(@"SELECT aa.PORTAL_ACCOUNT_EMAIL 
                            FROM C_HRM_CHECKER AA  
                            WHERE (DELETED IS NULL OR DELETED = 0) 
                            AND AA.PRKEY IN ({0})", Functions.PopulateString(ListChecker));

                DbCommand DBCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);

                // Keys whose checkers share an address produce it once. For example, emails x, x
                // and z give "x;z".
                List<string> capabilities = GARRERIAMain.DbMain.LoadDataTable(DBCommand, "TMP").AsEnumerable().Select(partner => partner.Field<string>("PORTAL_ACCOUNT_EMAIL")).Distinct().ToList();
                result = string.Join(";", capabilities);
            }
            return result;
        }

        /// <summary>
        /// The first view row is read only when the table has rows. The checker lookup query runs
        /// again on every call. The result depends solely on the placeholder name and SystemVars.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            string para = GARRERIAMain.SystemVars["Prkey"].ToString();
            DataRow drTable =null;
            if (mDataSet.Tables[this.mTableName].Rows.Count > 0)
            {
                drTable = mDataSet.Tables[this.mTableName].Rows[0];
            }
            string emailToArr = GetEmailsRecord(ListChecker);
            switch (paraname)
            {
                case "EmailFrom":
                    return GARRERIAMain.SystemVars["EmailFrom"].ToString().Trim();
                case "EmailTo":
                    return GARRERIAMain.SystemVars["DEPT_EMAIL"].ToString().Trim();
                case "EmailCc":
                    return GARRERIAMain.SystemVars["DEPT_EMAIL"].ToString().Trim();
                case "EmailBcc":
                    return GARRERIAMain.SystemVars["DEPT_EMAIL"].ToString().Trim();
                case "EmailSubject":
                    // The subject is taken from the RPT_Email_Monthly_Attendance system variable.
                    return GARRERIAMain.SystemVars["RPT_Email_Monthly_Attendance"].ToString().Trim();
                case "EMAIL_TO":
                    return GARRERIAMain.SystemVars["EMAIL_TO"].ToString().Trim();
                case "EMAILBODY":
                    return GARRERIAMain.SystemVars["EMAILBODY"].ToString().Trim();
                default:
                    break;
            }
            // Listed names without a case here, such as DearTitle or EMAIL_CC, fall through to an
            // empty string.
            return "";
        }
        /// <summary>
        /// list dictionary var and value
        /// </summary>
        /// <returns></returns>
        public override List<string> GetVarList()
        {
            // Writing index 10 requires COUNT_FIELD to be 11 or more. Any extra positions remain
            // null entries in the list.
            var strings = new string[TemplateHtm.COUNT_FIELD];
            strings[0] = "EmailFrom";
            strings[1] = "EmailTo";
            strings[2] = "EmailCc";
            strings[3] = "EmailBcc";
            strings[4] = "EmailSubject";
            strings[5] = "EMAIL_TO";
            strings[6] = "EMAILBODY";
            strings[7] = "DearTitle";
            strings[8] = "SALUTATION";
            strings[9] = "EMAIL1";
            strings[10] = "EMAIL_CC";
            return new List<string>(strings);
        }
    }
}
