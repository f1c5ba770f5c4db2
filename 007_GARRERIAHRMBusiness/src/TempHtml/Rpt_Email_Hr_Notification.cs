/*
 * Builds the data for the Rpt_Email_Hr_Notification HTML template, either from tables handed in by
 * the caller or by querying the database with a transaction key. Both constructors fill mDataSet
 * through LoadData before LoadParameter runs, so GetParameter can read the first row of the main
 * table. GetVarList names the placeholders the template may ask for. GetParameter answers each one
 * from system variables or, for the two table placeholders, from the loaded PR_TRANS_ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Hr_Notification : TemplateHtm
    {
        /// <summary>
        /// Transaction key used by the query path of LoadData; the table-based constructor leaves
        /// it as an empty string.
        /// </summary>
        public Object Pr_key = string.Empty;
        public System.Data.DataTable Table = new System.Data.DataTable();
        public System.Data.DataTable Detail = new System.Data.DataTable();

        /// <summary>
        /// When the supplied table has rows, LoadData attaches the tables as they are and runs no
        /// query.
        /// </summary>
        public Rpt_Email_Hr_Notification(GARRERIAMain garreriaMain, DataTable table, DataTable detail)
            : base(garreriaMain, "Rpt_Email_Hr_Notification")
        {
            Report_File_Name = "Rpt_Email_Hr_Notification";
            Table = table;
            Detail = detail;
            LoadData();
            LoadParameter();
        }


        /// <summary>
        /// Table and Detail stay empty here, so LoadData always takes the query path.
        /// </summary>
        public Rpt_Email_Hr_Notification(GARRERIAMain garreriaMain, Object pr_key)
            : base(garreriaMain, "Rpt_Email_Hr_Notification")
        {
            Report_File_Name = "Rpt_Email_Hr_Notification";
            Pr_key = pr_key;
            LoadData();
            LoadParameter();
            DataSet = mDataSet;
        }

        public override void LoadData()
        {

            string strSQL = string.Empty;
            System.Data.Common.DbCommand dbCommand = null; ;

            // Supplied rows take priority, and the method returns before any database call. Detail
            // is skipped when it is null or has no rows.
            if (Table.Rows.Count > 0)
            {
                mDataSet.Tables.Add(Table);
                DataTable = mDataSet.Tables[TableName];
                if (Detail != null && Detail.Rows.Count > 0)
                {
                    mDataSet.Tables.Add(Detail);
                }
                return;
            }


            // The query has no FROM clause and only echoes the key back, so the main table gets a
            // single row that carries PR_TRANS_ID.
            strSQL = @" Select @PR_TRANS_ID as PR_TRANS_ID";
            // When a key is given, FCommon.StringFormat combines the query with a PR_TRANS_ID_OWN
            // column built from the converted key.
            if (!FCommon.IsEqual(Pr_key.ToString(), string.Empty))
            {
                 strSQL = GARRERIA.FCommon.StringFormat(strSQL, @" , '{0}' as PR_TRANS_ID_OWN", GARRERIAMain.DBConvert.ToSqlString(Pr_key.ToString()));
            }

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_TRANS_ID", System.Data.DbType.String, Pr_key);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, TableName);
            DataTable = mDataSet.Tables[TableName];
            // A Detail table that already has rows takes the place of the translation query.
            if (Detail.Rows.Count > 0)
            {
                mDataSet.Tables.Add(Detail);
                return;
            }
            else if (mDataSet.Tables[mTableName].Rows.Count > 0 )
            {
                DataRow drow = mDataSet.Tables[mTableName].Rows[0];
                strSQL = " Select * from fn_tb_hr_notification_translate (@PR_TRANS_ID,11,'')";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_TRANS_ID", System.Data.DbType.String, drow["PR_TRANS_ID"].ToString());
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, "Detail");
            }
        }

        public override string GetParameter(string paraname)
        {
            string strSis = GARRERIAMain.SystemVars["SIS_LOGICAL_NAME"].ToString();
            DataRow dr = null;

            // dr stays null when the main table is empty, which makes both table placeholders
            // below return an empty string.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                dr = mDataSet.Tables[mTableName].Rows[0];
            }
            
            switch (paraname)
            {
                case "sisname":
                    return GARRERIAMain.SystemVars["sisname"].ToString().Trim();
                case "DBName":
                    return GARRERIAMain.SystemVars["LCM_GLOBAL_DB_DATABASE"].ToString().Trim();
                case "DBServer":
                    return GARRERIAMain.SystemVars["LCM_GLOBAL_DB_SERVER"].ToString().Trim();
                case "ConRegkey":
                    return GARRERIAMain.SystemVars["LCM_CONNECTIONREGISTRY_KEY"].ToString().Trim();
                case "organization":
                    return GARRERIAMain.SystemVars["DPM_COMPANY"].ToString().Trim();
                case "logo":
                    return GARRERIAMain.SystemVars["logo"].ToString().Trim();
                case "pr_trans_id":
                    return GARRERIAMain.SystemVars["pr_trans_id"].ToString().Trim();

                // Both table placeholders use SIS_LOGICAL_NAME to format the same translation
                // placeholder with the current PR_TRANS_ID. They differ only in the table name
                // passed to the outer pattern.
                case "tb_hr_notification":
                    if(dr != null)
                    {
                        string strSQL = FCommon.StringFormat(strSis, "@fn_tb_hr_notification_translate1$", dr["PR_TRANS_ID"].ToString());

                     return FCommon.StringFormat("%table_{1}%{0}%",strSQL,"tb_hr_notification") ;
                    }
                    return "";

                case "fn_tb_hr_notification_translate":
                    if (dr != null)
                    {
                        string strSQL = FCommon.StringFormat(strSis, "@fn_tb_hr_notification_translate1$", dr["PR_TRANS_ID"].ToString());

                        return FCommon.StringFormat("%table_{1}%{0}%", strSQL, "fn_tb_hr_notification_translate");
                    }
                    return "";

                // Any name not listed above yields an empty string instead of an error.
                default:
                    return "";
            }
        }

        public override List<string> GetVarList()
        {
            // Lists the nine names that GetParameter handles, in the same order as its cases.
            string[] varList = new string[9];
            varList[0] = "sisname";
            varList[1] = "DBName";
            varList[2] = "DBServer";
            varList[3] = "ConRegkey";
            varList[4] = "organization";
            varList[5] = "logo";
            varList[6] = "pr_trans_id";
            varList[7] = "tb_hr_notification";
            varList[8] = "fn_tb_hr_notification_translate";
            return new List<string>(varList);
        }
    }
}
