/*
 * Builds the data and placeholder values for an overtime-plan item HTML report on top of
 * TemplateHtm. Each constructor sets Report_File_Name and either Pr_key, Condittion or a
 * ready-made table. It then fills mDataSet through LoadDataTable1 and, after that, calls the base
 * LoadParameter. GetParameter resolves template placeholders from GARRERIAMain.SystemVars, and
 * GetVarList supplies the placeholder names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.VisualBasic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;



namespace GARRERIA.HRMBusiness.TempHtml
{
    public partial class Rpt_Emai_Hr_Plan_OT_Item : TemplateHtm
    {
        /// <summary>
        /// Starts as an empty string; LoadDataTable1 calls ToString on it, so it must not be null
        /// when a query is built.
        /// </summary>
        public object Pr_key = string.Empty;
        private string mTitle = string.Empty;





        /// <summary>
        /// Passing null to LoadDataTable1 forces the database query path, filtered by the given
        /// key.
        /// </summary>
        public Rpt_Emai_Hr_Plan_OT_Item(GARRERIAMain garreriaMain, object pr_key)
            : base(garreriaMain, "rpHR_PLAN_OT_Item_v2K3120")
        {
            Report_File_Name = "Rpt_Emai_Hr_Plan_OT_Item.btmp";
            //define variable
            Pr_key = pr_key;
            this.LoadDataTable1(null);
            this.LoadParameter();
           
        }

        /// <summary>
        /// The table is renamed to the report's table name and then copied, so the copy, not the
        /// caller's table, is the one added to mDataSet. If dt has no rows, LoadDataTable1 ignores
        /// it and queries the database instead.
        /// </summary>
        public Rpt_Emai_Hr_Plan_OT_Item(GARRERIAMain garreriaMain, DataTable dt, string pr_key)
            : base(garreriaMain, "rpHR_PLAN_OT_Item_v2K3120")
        {
            this.Pr_key = pr_key;
            this.Report_File_Name = "Rpt_Emai_Hr_Plan_OT_Item.btmp";
            dt.TableName = "rpHR_PLAN_OT_Item_v2K3120";
            LoadDataTable1(dt.Copy());
            this.LoadParameter();
            
        }
        /// <summary>
        /// Pr_key keeps its empty-string default here, so only Condittion can alter the query text.
        /// </summary>
        public Rpt_Emai_Hr_Plan_OT_Item(GARRERIAMain garreriaMain, string condition)
            : base(garreriaMain, "rpHR_PLAN_OT_Item_v2K3120")
        {
            Report_File_Name = "Rpt_Emai_Hr_Plan_OT_Item.btmp";
            Condittion = condition;
            this.LoadDataTable1(null);
            this.LoadParameter();
           
        }

        /// <summary>
        /// Uses the given table only when it has at least one rows and mDataSet has no table named
        /// TableName yet; any other case runs the SQL text. Either way, DataTable ends up pointing
        /// at mDataSet's table of that name.
        /// </summary>
        private void LoadDataTable1(DataTable table)
        {
            if (table != null && table.Rows.Count > 0)
            {
                if (mDataSet.Tables.IndexOf(TableName) == -1)
                {
                    mDataSet.Tables.Add(table);
                }
            }
            else
            {
                string strSql = string.Empty;
                DbCommand dbCmd = emptyDbCommand;
                strSql = "rpHR_PLAN_OT_Item_v2K3120;1";

                // Condittion is applied first and the Pr_key replacement then runs on that result.
                if ((!Functions.IsNullObj(Condittion, string.Empty)))
                {
                    strSql = Strings.Replace(strSql, "[WHERE_CLAUSE]", Functions.PopulateString(Condittion));

                }
                if (!string.IsNullOrEmpty(Pr_key.ToString()))
                {
                    strSql = Strings.Replace(strSql, "[WHERE_CLAUSE]", Functions.PopulateString(Pr_key.ToString()));

                }
                dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

                // Loads the query result into mDataSet under TableName.
                GARRERIAMain.DbMain.LoadDataSet(dbCmd, mDataSet, TableName);
            }


            DataTable = mDataSet.Tables[TableName];



        }


        /// <summary>
        /// Each known name returns the trimmed SystemVars entry of the same name, so those values
        /// must be set before the report is rendered; any other name returns an empty string. The
        /// lookup of mDataSet.Tables[mTableName] needs that table to be present in mDataSet
        /// already.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            string CompName = this.GARRERIAMain.SystemVars["CompanyName"].ToString();
            DataRow firstRow = null;
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                firstRow = mDataSet.Tables[mTableName].Rows[0];
            }

            switch (paraname)
            {
                case "DEPT_NAME":
                    return GARRERIAMain.SystemVars["DEPT_NAME"].ToString().Trim();
                case "MANAGER_NAME":
                    return GARRERIAMain.SystemVars["MANAGER_NAME"].ToString().Trim();
                case "CREATE_DATE":
                    return GARRERIAMain.SystemVars["CREATE_DATE"].ToString().Trim();
                case "DATE_OT_NAME":
                    return GARRERIAMain.SystemVars["DATE_OT_NAME"].ToString().Trim();
                case "DAY_OF_WEEK":
                    return GARRERIAMain.SystemVars["DAY_OF_WEEK"].ToString().Trim();
                case "DATE_OT":
                    return GARRERIAMain.SystemVars["DATE_OT"].ToString().Trim();
                case "DATE_OT_H":
                    return GARRERIAMain.SystemVars["DATE_OT_H"].ToString().Trim();
                case "DATE_OT_W":
                    return GARRERIAMain.SystemVars["DATE_OT_W"].ToString().Trim();
                case "NOTE":
                    return GARRERIAMain.SystemVars["NOTE"].ToString().Trim();

            }
            return "";
        }

        /// <summary>
        /// These are the names exposed to the template. A name without a case in GetParameter, such
        /// as CompName, resolves to an empty string.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] res = new string[12];
            res[0] = "CompName";
            res[1] = "DEPT_NAME";
            res[2] = "MANAGER_NAME";
            res[3] = "CREATE_DATE";
            res[4] = "DATE_OT_NAME";
            res[5] = "DAY_OF_WEEK";
            res[6] = "DATE_OT";
            res[7] = "DATE_OT_H";
            res[8] = "DATE_OT_W";
            res[9] = "NOTE";
            res[10] = "HR_PLAN_OT_PR_KEY";
            return (new List<string>(res));
        }

    }
}
