/*
 * Builds the data and placeholder values for an HTML email template about a recruitment request. A
 * constructor stores either a filter condition or a list of record keys and checker keys, then
 * loads the query results into the shared data set before parameters are loaded. GetVarList names
 * the placeholders, and GetParameter resolves each one from system variables, from the first row
 * of the loaded table, or from the full names of the checker users.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Recruitment_Request_New : TemplateHtm
    {
        /// <summary>
        /// Key list substituted into the report query. The condition constructor leaves it empty,
        /// so the key placeholder is then not replaced.
        /// </summary>
        private string List_Prkey = string.Empty;
        /// <summary>
        /// Keys of the users whose full names fill the UserName placeholder; it stays empty when
        /// the object is built from a condition.
        /// </summary>
        private string ListChecker = string.Empty;
        public Rpt_Email_Recruitment_Request_New(GARRERIAMain garreriaMain, string condition)
            : base(garreriaMain, "Rpt_Email_Recruitment_Request_New")
        {
            Report_File_Name = "GARRERIA.HRMBusiness.TempHtml.Rpt_Email_Recruitment_Request_New";
            Condittion = condition;           
            LoadData();
            LoadParameter();
        }
        /// <summary>
        /// Fields are assigned before LoadData because LoadData, and later GetParameter, read them.
        /// </summary>
        public Rpt_Email_Recruitment_Request_New(GARRERIAMain garreriaMain, string List_Prkey,string ListChecker)
            : base(garreriaMain, "Rpt_Email_Recruitment_Request_New")
        {
            Report_File_Name = "GARRERIA.HRMBusiness.TempHtml.Rpt_Email_Recruitment_Request_New";
            this.List_Prkey = List_Prkey;
            this.ListChecker = ListChecker;
            LoadData();
            LoadParameter();
        }
        private void LoadData()
        {
            String sql = String.Empty;
            DbCommand myCommand = null;
            sql = ResourceLoader.mGetResoure("HRMBusiness.Sql.Recruitment.rpt_Recruitment_Request_New.sql");

            // Each placeholder is replaced only when its value is non-empty; otherwise the marker
            // text stays in the SQL as loaded from the resource.
            if (!string.IsNullOrEmpty(List_Prkey))
            {
                sql = sql.Replace("[*@PrKeys*]", Functions.PopulateString(List_Prkey));
            }
            if (!string.IsNullOrEmpty(Condittion))
            {
                sql = sql.Replace("[*@CONDITTION*]", Condittion);
            }
            myCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clears rows from an earlier load so the new results are not appended to them.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(myCommand, mDataSet, mTableName);
            // DataTable is reassigned only when the first table of the set has rows; with no rows
            // it keeps its prior value.
            if (mDataSet.Tables[0].Rows.Count > 0)
            {
                DataTable = mDataSet.Tables[TableName];
            }
            // Runs the same query text again with the same substitutions and loads the result into
            // a separate "ReportHeader" table of the set.
            sql = ResourceLoader.mGetResoure("HRMBusiness.Sql.Recruitment.rpt_Recruitment_Request_New.sql");
            if (!string.IsNullOrEmpty(List_Prkey))
            {
                sql = sql.Replace("[*@PrKeys*]", Functions.PopulateString(List_Prkey));
            }
            if (!string.IsNullOrEmpty(Condittion))
            {
                sql = sql.Replace("[*@CONDITTION*]", Condittion);
            }
            myCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(myCommand, mDataSet, "ReportHeader");          
        }
        /// <summary>
        /// Returns the distinct full names of the listed users, joined by a comma and a space; for
        /// rows named A, B, A the result is "A, B". An empty key list gives an empty string without
        /// running a query.
        /// </summary>
        private string GetHRListChecker(string ListChecker)
        {
            string ResultUserName = string.Empty;
            if (!string.IsNullOrEmpty(ListChecker))
            {
                string sql = ResourceLoader.GetResource("HRMBusiness.Sql.Users.spt_Usr_Get_ListUserFromPrkeys.Sql").Replace("[*PrKeys*]", Functions.PopulateString(ListChecker));
                DbCommand myCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                List<string> ListUser = GARRERIAMain.DbMain.LoadDataTable(myCommand, "Users").AsEnumerable().Select(r => r.Field<string>("usr_FullName")).Distinct().ToList();
                ResultUserName = string.Join(", ", ListUser);
            }
            return ResultUserName;
        }
        public override string GetParameter(string paraname)
        {
            String DoB=GARRERIAMain.SystemVars.GetLanguagePlanguage().ToString();
            // Stays null when the main table is empty, which makes both company-name placeholders
            // return an empty string.
            DataRow rReportHeader = null;
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
                rReportHeader = mDataSet.Tables[mTableName].Rows[0];
            // This is resolved before the switch, so the user lookup runs on every call whatever
            // placeholder is requested.
            string ListUsers= GetHRListChecker(ListChecker);
            #region Const Params
            switch (paraname)
            {
                // System-variable placeholders return the stored value with surrounding spaces
                // trimmed.
                case "UnHide":
                    return GARRERIAMain.SystemVars.GetSystemVar("UnHide").ToString().Trim();
                case "AppName":
                    return GARRERIAMain.SystemVars.GetSystemVar("AppName").ToString().Trim();          
                case "HidePrice":
                    return GARRERIAMain.SystemVars.GetSystemVar("HidePrice").ToString().Trim();
                case "HidePaperFree":
                    return GARRERIAMain.SystemVars.GetSystemVar("HidePaperFree").ToString().Trim();
                case "HideInsuranceTitle":
                    return GARRERIAMain.SystemVars.GetSystemVar("HideInsuranceTitle").ToString().Trim();
                case "HideInsurancePhone":
                    return GARRERIAMain.SystemVars.GetSystemVar("HideInsurancePhone").ToString().Trim();
                case "HideInsuranceFax":
                    return GARRERIAMain.SystemVars.GetSystemVar("HideInsuranceFax").ToString().Trim();
                case "TeamCompanyNameVn":
                    if (rReportHeader != null)
                    {
                        string companyName = string.Empty;
                        return String.Format("<h1 id= 'ReportCompanyVn'> {0}</h1>", companyName);
                    }
                    else
                    {
                        return "";
                    }
                case "TeamCompanyNameVi":
                    if (rReportHeader != null)
                    {
                        string companyName = string.Empty;
                        // The company name is read from the header row only when the table name
                        // matches this report; otherwise the heading is produced with an empty
                        // name.
                        if (mTableName == "Rpt_Email_Recruitment_Request_New")
                        {
                            companyName = rReportHeader["log_CompanyNameVi"].ToString();
                        }
                        return String.Format("<h1 id= 'ReportCompanyEng'> {0}</h1>", companyName);
                    }
                    else
                    {
                        return "";
                    }
                case "RequestFor":
                    return "";
                case "UserName":
                    return ListUsers;
                // Unknown placeholder names resolve to an empty string rather than failing.
                default:
                    return "";
             }
            #endregion
        }      
        /// <summary>
        /// Supplies the placeholder names that GetParameter answers, set at indexes 0 through 10
        /// below.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] str = new string[23];
            str[0] = "HidePaperFree";
            str[1] = "HidePrice";
            str[2] = "HideInsuranceTitle";
            str[3] = "HideInsurancePhone";
            str[4] = "HideInsuranceFax";
            str[5] = "AppName";
            str[6] = "UnHide";
            str[7] = "TeamCompanyNameVn";
            str[8] = "TeamCompanyNameVi";
            str[9] = "UserName";
            str[10] = "RequestFor";
            var x = new List<string>(str);
            return (x);
        }

    }
}
