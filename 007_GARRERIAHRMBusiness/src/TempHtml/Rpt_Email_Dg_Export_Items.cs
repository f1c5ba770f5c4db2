/*
 * Builds an HTML report from PROFILE_CHECKLIST rows that are not deleted and have ISHRM = '1',
 * optionally narrowed to a list of owner keys and to an extra condition held by the base class.
 * The constructor stores the keys, names the template file, loads the rows and then the
 * parameters. GetParameter answers each placeholder name, mostly from system variables.
 * LIST_CHECKER is answered with the checklist texts from NS_LIB_CHECKLIST. GetVarList returns the
 * same eleven names the switch handles.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Global;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Linq;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Dg_Export_Items : TemplateHtm
    {
        /// <summary>
        /// Owner keys for the IN filter in LoadData; when empty, rows of every owner are loaded.
        /// </summary>
        string pPR_KEY = string.Empty;
        /// <summary>
        /// Checklist keys used for LIST_CHECKER; when empty, that placeholder becomes an empty
        /// string.
        /// </summary>
        string pListChecker = string.Empty;

        #region Constructor
        public Rpt_Email_Dg_Export_Items(GARRERIAMain garreriaMain, string List_Prkey, string ListChecker) : base(garreriaMain, Prop_ReportParameter.REPORTPARAMETER)
        {
            Report_File_Name = "Bao_cao_hoan_thien_ho_so_nhan_su.htm";
            this.pPR_KEY = List_Prkey;
            this.pListChecker = ListChecker;
            LoadData();
            LoadParameter();
        }
        #endregion

        /// <summary>
        /// Builds the query text step by step, adding one AND clause for each filter that is not
        /// empty, then fills mDataSet under mTableName.
        /// </summary>
        public override void LoadData()
        {
            var sqlCommand = string.Empty;
            DbCommand dbCommand;
            sqlCommand = "SELECT * FROM PROFILE_CHECKLIST WHERE DELETED_DATE IS NULL AND ISHRM = '1'";

            if (!string.IsNullOrEmpty(pPR_KEY))
            {
                sqlCommand += " AND [OWNER] IN (@Param1)";
                // The key list is put into the text in place of @Param1, inside the parentheses,
                // and is not sent as a bound parameter.
                sqlCommand = sqlCommand.Replace("@Param1", Functions.PopulateString(pPR_KEY));
            }

            if (!string.IsNullOrEmpty(Condittion))
            {
                sqlCommand += " AND @Condittion";
                // Condittion is added as written after AND, so it must hold a complete boolean
                // expression.
                sqlCommand = sqlCommand.Replace("@Condittion", Condittion);
            }

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

            // Clearing first keeps rows from an earlier load from piling up in the same table when
            // LoadDataSet fills it again.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, mTableName);
            DataTable = mDataSet.Tables[TableName];
        }
        /// <summary>
        /// Returns the distinct LIST_CONTENT values of the matching checklist entries, joined by
        /// HTML line breaks. For example, contents "A", "B", "A" give "A" and "B" joined as
        /// "A&lt;br/&gt;B".
        /// </summary>
        string GenListChecker(string pListChecker)
        {
            var results = string.Empty;
            if (!string.IsNullOrEmpty(pListChecker))
            {
                var sqlCommand = "SELECT * FROM NS_LIB_CHECKLIST WHERE DELETED_DATE IS NULL AND TYPE = 'PROF' AND PR_KEY IN " + Functions.PopulateString(pListChecker);

                var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                var dataRows = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "TABLE").AsEnumerable().Select(x => x.Field<string>("LIST_CONTENT")).Distinct().ToList();
                
                results = string.Join("<br/>", dataRows);
            }
            return results;
        }

        /// <summary>
        /// Only the first loaded row is used. When no rows were loaded, the names that read a row
        /// return an empty string, and any name not listed also returns an empty string.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            var sysDate = GARRERIAMain.SystemVars["SYSDATE"].ToString();

            DataRow reportRow = null;
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                reportRow = mDataSet.Tables[mTableName].Rows[0];
            }

            // This runs before the switch, so the checklist query is sent on every call whatever
            // name is asked for, whenever pListChecker is not empty.
            var list_checker = GenListChecker(pListChecker);

            switch (paraname)
            {
                case "USER_FULL_NAME":
                    return GARRERIAMain.SystemVars["USER_FULL_NAME"].ToString().Trim();
                case "SYSDATE":
                    return GARRERIAMain.SystemVars["SYSDATE"].ToString().Trim();
                case "FROM_DATE":
                    return GARRERIAMain.SystemVars["FROM_DATE"].ToString().Trim();
                case "TO_DATE":
                    return GARRERIAMain.SystemVars["TO_DATE"].ToString().Trim();
                case "OWNER_NAME":
                    return GARRERIAMain.SystemVars["OWNER_NAME"].ToString().Trim();
                case "REPORT_TITLE":
                    return GARRERIAMain.SystemVars["REPORT_TITLE"].ToString().Trim();
                case "TO_MONTH":
                    return GARRERIAMain.SystemVars["TO_MONTH"].ToString().Trim();
                case "LIST_CHECKER":
                    return list_checker;
                case "Employee_ID":
                    if (reportRow != null)
                    {
                        var dataResult = sysDate + "HTML";
                        return "@Value".Replace(dataResult, "&nbsp;");
                    }
                    return "";
                case "Employee_Name":
                    if (reportRow != null)
                    {
                        var dataResult = sysDate + "HTML";
                        return "@Value".Replace(dataResult, "&nbsp;");
                    }
                    return "";
                
                case "Year":
                    if (reportRow != null)
                    {
                        var dataResult = sysDate.Replace("@Year", reportRow["dtWorkingTimePrevious"].ToString());
                        return "@Value".Replace(dataResult, "&nbsp;");
                    }
                    return "";

                default:
                    return "";
            }
        }

        /// <summary>
        /// The names here must match the case labels in GetParameter so that every placeholder gets
        /// a value.
        /// </summary>
        public override List<string> GetVarList()
        {
            var temp = new string[] {
                "USER_FULL_NAME",
                "SYSDATE",
                "FROM_DATE",
                "TO_DATE",
                "OWNER_NAME",
                "REPORT_TITLE",
                "TO_MONTH",
                "Employee_ID",
                "Employee_Name",
                "LIST_CHECKER",
                "Year"
            };
            return new List<string>(temp);
        }
    }
}
