/*
 * Loads the non-deleted rows of a table into the base class dataset, optionally narrowed to one
 * record by its key, and answers report parameter requests. Both constructors set the report file,
 * load data and then load parameters, in that order, so GetParameter can read the first loaded
 * row. Most parameter values come from system variables and are trimmed; only "Table" uses the
 * loaded row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Sql;
using DevExpress.XtraReports.Parameters;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Uniform_Register : TemplateHtm
    {
        /// <summary>
        /// Key of a single record; when empty, loading applies no key filter.
        /// </summary>
        private string m_PrKey = string.Empty;
        public Rpt_Email_Uniform_Register(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename, string Pr_Key)
            : base(garreriaMain, tablename)
        {
            Report_File_Name = LocalVars.LocalVars.Rpt_More_Info;            
            m_PrKey = Pr_Key;           
            this.pLoadData();
            this.LoadParameter();           
        }

        /// <summary>
        /// Takes no key, so m_PrKey stays empty and loading returns every non-deleted row of the
        /// default table.
        /// </summary>
        public Rpt_Email_Uniform_Register(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string condition)
            : base(garreriaMain,LocalVars.LocalVars.lclTable)
        {
            Report_File_Name = LocalVars.LocalVars.Rpt_More_Info;
            this.Condittion = condition;
            this.pLoadData();
            this.LoadParameter();
        }

        private void pLoadData()
        {
            string sSql = string.Empty;
            System.Data.Common.DbCommand dbCommand = null;
            // Rows with a null or zero Is_Delete count as live. The literal {0} passed as the
            // second argument keeps a slot in the query for the optional key filter below.
            sSql = GARRERIA.Base.Utilities.Functions.StringFormat("Select * From {0} Where (Is_Delete is null or Is_Delete = 0) {1}", TableName, "{0}");
            if(string.IsNullOrEmpty(m_PrKey) == false)
            {
                sSql = GARRERIA.Base.Utilities.Functions.StringFormat(sSql, " And Pr_Key = @PrKey");
            }
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            if(string.IsNullOrEmpty(m_PrKey) == false)
            {
                // The key must parse as a GUID; otherwise Guid.Parse throws a FormatException
                // before any query runs.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "PrKey", DbType.Guid, Guid.Parse(m_PrKey));
            }                         
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, mTableName);
            DataTable = this.mDataSet.Tables[TableName];
        }

        public override string GetParameter(string paraname)
        {
            string Tbn = GARRERIAMain.SystemVars.GetSystemVar("Garreria_UserLocation").ToString();
            DataRow dr = null;
            // With no loaded rows, dr stays null and "Table" gets an empty key.
            if(mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                dr = this.mDataSet.Tables[mTableName].Rows[0];
            }

            switch (paraname)
            {
                case "rAdr_Location": return GARRERIAMain.SystemVars.GetSystemVar("rAdr_Location").ToString().Trim();
                case "rWeb": return GARRERIAMain.SystemVars.GetSystemVar("Garreria_Website").ToString().Trim();
                case "rEmail": return GARRERIAMain.SystemVars.GetSystemVar("Garreria_Email").ToString().Trim();
                case "rTell": return GARRERIAMain.SystemVars.GetSystemVar("Garreria_Tell").ToString().Trim();
                case "Cye_Code": return GARRERIAMain.SystemVars.GetSystemVar("Garreria_Cye_Code").ToString().Trim();
                case "Cye_Name": return GARRERIAMain.SystemVars.GetSystemVar("Cye_Name").ToString().Trim();
                case "Com_CName": return GARRERIAMain.SystemVars.GetSystemVar("Com_CName").ToString().Trim();

                // The user location system variable acts as a format string, filled with a fixed
                // report label and the first row's key.
                case "Table":
                    return GARRERIA.Base.Utilities.Functions.StringFormat(Tbn, "Report.Rpt_More_Info 13-Apr-2022", dr != null ? dr["PrKey"].ToString() : string.Empty);

                // Unknown names fall through to an empty string.
                default: break;
            }
            return "";
        }

        public override List<string> GetVarList()
        {
            // Only names resolved from system variables are listed; "Table" is not among them.
            string[] strA = new string[7];
            strA[0] = "rAdr_Location";
            strA[1] = "rWeb";
            strA[2] = "rEmail";
            strA[3] = "rTell";
            strA[4] = "Cye_Code";
            strA[5] = "Cye_Name";
            strA[6] = "Com_CName";

            return new List<string>(strA);
        }
    }
}
