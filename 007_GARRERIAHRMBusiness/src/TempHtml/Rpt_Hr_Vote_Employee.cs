/*
 * Builds an HTML report from a vote-employee detail view. The constructor picks the HTML template
 * and output name, stores the key, then calls LoadData to fill the shared data set before
 * LoadParameter. LoadData queries the view, filtered by the key as @STT when the key passes a
 * check, into mDataSet under mTableName and exposes it as DataTable. GetVarList names the template
 * variables, and GetParameter resolves each name from GARRERIAMain.SystemVars.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Hr_Vote_Employee : TemplateHtm
    {
        /// <summary>
        /// Key of the record to report; LoadData calls ToString on it, so it must not be null.
        /// </summary>
        public object Pr_key = string.Empty;
        public Rpt_Hr_Vote_Employee(GARRERIAMain garreriaMain, object pr_key)
            : base(garreriaMain, "Html.Regis.Html_Vote_Employee.htm")
        {
            Report_File_Name = "Vote_Employee";
            Pr_key = pr_key;
            // Data is loaded before parameters, so the table is already filled when LoadParameter
            // runs.
            LoadData();
            LoadParameter();
        }
        
        public override void LoadData()
        {
            string sql = string.Empty;
            DbCommand cmd = null;
            sql = "SELECT * FROM VIEW_HR_VOTE_EMPLOYEE_DETAIL_EN ";
            // The WHERE filter is added only when Func.CheckMaLap accepts the key; otherwise every
            // row of the view is read.
            if (Func.CheckMaLap(Pr_key.ToString(), String.Empty))
            {
                sql = Func.SqlSubFilter(sql, "WHERE [STT]=@STT");
            }
            
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clearing first means rows from an earlier load are not kept alongside the new
            // result.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            // The @STT parameter is added even when the SQL has no WHERE clause.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@STT", DbType.String, Pr_key.ToString());
            GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, mTableName);
            DataTable = mDataSet.Tables[TableName];
        }
        public override string GetParameter(string paraname)
        {
            string Lang = GARRERIAMain.SystemVars["SystemLanguage"].ToString();
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                DataRow dr = mDataSet.Tables[mTableName].Rows[0];
            }

            // Each known name maps to the SystemVars entry of the same name, trimmed; any other
            // name gets an empty string.
            switch (paraname)
            {
               
                case "Year":
                    {
                        return GARRERIAMain.SystemVars["Year"].ToString().Trim();
                    }
                case "Month":
                    {
                        return GARRERIAMain.SystemVars["Month"].ToString().Trim();
                    }
                case "Day":
                    {
                        return GARRERIAMain.SystemVars["Day"].ToString().Trim();
                    }
                case "Monthname":
                    {
                        return GARRERIAMain.SystemVars["Monthname"].ToString().Trim();
                    }
                case "Monthname1":
                    {
                        return GARRERIAMain.SystemVars["Monthname1"].ToString().Trim();
                    }
                case "Date":
                    {
                        return GARRERIAMain.SystemVars["Date"].ToString().Trim();
                    }
                case "Param7":
                    {
                        return GARRERIAMain.SystemVars["Param7"].ToString().Trim();
                    }
                
            }
            return "";
        }
        public override List<string> GetVarList()
        {
            // Ten slots hold seven distinct names: Date appears three times and Monthname1 twice,
            // and every name is handled in the GetParameter switch.
            string[] vl = new string[10];

            vl[0] = ("Year");
            vl[1] = ("Month");
            vl[2] = ("Day");
            vl[3] = ("Monthname");
            vl[4] = ("Monthname1");
            vl[5] = ("Date");
            vl[6] = ("Param7");
            vl[7] = ("Date");
            vl[8] = ("Monthname1");
            vl[9] = ("Date");

            return new List<string>(vl);
           
        }
    }
}
