/*
 * Builds an HTML email report of assets whose warranty start or end date falls within the next
 * week or has already passed, listing each asset with its current main holder and department. The
 * constructor stores an employee key, runs LoadData to fill the template's table, then calls
 * LoadParameter. GetParameter and GetVarList supply the named values the template can use, mostly
 * read from the application's SystemVars.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using System.Data;
namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Asset_Warranty : TemplateHtm
    {
        /// <summary>
        /// Employee key passed to the constructor; an empty value adds no employee clause to the
        /// query.
        /// </summary>
        String pr_key = string.Empty;
        /// <summary>
        /// The base is given the table name "Table", and data is loaded before LoadParameter runs.
        /// </summary>
        public Rpt_Email_Asset_Warranty(GARRERIAMain ftsmain, string Pr_Key) : base(ftsmain, "Table")
        {
            Report_File_Name = "Email_Asset_Warranty.htm";
            this.pr_key = Pr_Key;
            LoadData();
            LoadParameter();
        }

        /// <summary>
        /// Rebuilds the query text, runs it through the main database and points DataTable at the
        /// resulting table in the shared dataset.
        /// </summary>
        public override void LoadData()
        {
            // DATEDIFF(day, today, date) < 8 keeps dates up to 7 days ahead and every past date:
            // an end date 5 days ahead gives 5 and is kept, 10 days ahead gives 10 and is dropped,
            // 3 days ago gives -3 and is kept. Only assets with alert_expiration = 1 and a
            // non-null warr_by qualify. The holder comes from main employee transfers whose
            // effective date is among the latest dates per warr_by and asset over active ('O')
            // main transfers. Grouping removes duplicate rows from the joins.
            var strSQL = "select HU_ASSET.ASSET_CODE,HU_ASSET.DESCRIPTION,hu_asset.warr_month,hu_asset.warr_start,hu_asset.warr_end,hu_asset.warr_by,HU_EMPLOYEE.EMP_NAME,HU_EMPLOYEE.EMP_CODE,hu_department.dept_name from hu_asset left JOIN hu_asset_transfer ON hu_asset_transfer.ha_asset_key = hu_asset.pr_key left  JOIN hu_employee_transfer ON hu_employee_transfer.pr_key = hu_asset_transfer.ht_employee_transfer_key left JOIN HU_EMPLOYEE ON HU_EMPLOYEE.PR_KEY = hu_employee_transfer.ha_employee_key left JOIN hu_department ON hu_department.pr_key = hu_asset.dept_key where  (DATEDIFF(day, getdate(), hu_asset.warr_end)<8 OR DATEDIFF(day, getdate(), hu_asset.warr_start)<8) AND hu_asset.alert_expiration = 1  AND hu_asset.warr_by IS NOT NULL AND  hu_employee_transfer.is_main = '1' AND  hu_employee_transfer.effective_date in (SELECT  MAX(hu_employee_transfer.effective_date) from hu_employee_transfer  JOIN hu_asset_transfer ON hu_employee_transfer.pr_key = hu_asset_transfer.ht_employee_transfer_key   JOIN hu_asset ON hu_asset.pr_key = hu_asset_transfer.ha_asset_key  WHERE hu_employee_transfer.is_main = '1'and hu_employee_transfer.active= 'O' GROUP BY hu_asset.warr_by ,hu_asset_transfer.ha_asset_key) group by hu_asset.warr_by,hu_asset.pr_key,hu_asset.asset_code,hu_asset.description,hu_asset.warr_month,hu_asset.warr_start,hu_asset.warr_end,HU_EMPLOYEE.EMP_NAME,HU_EMPLOYEE.EMP_CODE,hu_department.dept_name order by hu_asset.warr_by";
            if (!string.IsNullOrEmpty(pr_key))
            {
                strSQL += " AND HU_EMPLOYEE.pr_key = " + Functions.PopulateString(pr_key);
            }
            if (!string.IsNullOrEmpty(Condittion))
            {
                strSQL += " " + Condittion;
            }
            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // Empties previously loaded rows before the dataset is filled again.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, mDataSet, mTableName);
            DataTable = mDataSet.Tables[TableName];
        }
        /// <summary>
        /// Looks up the requested name in SystemVars and returns it trimmed; any name outside the
        /// switch returns an empty string.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            var strownum = GARRERIAMain.SystemVars["ROW_COMPANY"].ToString();
            DataRow objRow;
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                objRow = mDataSet.Tables[mTableName].Rows[0];
            }
            switch (paraname)
            {
                case "server_map":
                    return GARRERIAMain.SystemVars["server_map"].ToString().Trim();
                case "pr_key":
                    return GARRERIAMain.SystemVars["PR_KEY"].ToString().Trim();
                case "request_type":
                    return GARRERIAMain.SystemVars["REQUEST_TYPE"].ToString().Trim();
                case "strconditon":
                    return GARRERIAMain.SystemVars["strConditon"].ToString().Trim();
                case "tomentioned":
                    return GARRERIAMain.SystemVars["tomentioned"].ToString().Trim();
                case "server_map_out":
                    return GARRERIAMain.SystemVars["server_map_out"].ToString().Trim();
                case "company_name":
                    return GARRERIAMain.SystemVars["COMPANY_NAME"].ToString().Trim();
            }
            return "";
        }

        /// <summary>
        /// Names the variables this template exposes; only some of them have a case in
        /// GetParameter.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] strTemp = new string[9];
            strTemp[0] = "server_map";
            strTemp[1] = "pr_key";
            strTemp[2] = "request_type";
            strTemp[3] = "strconditon";
            strTemp[4] = "company_name";
            strTemp[5] = "tomentioned";
            strTemp[6] = "server_map_out";
            strTemp[7] = "inc";
            strTemp[8] = "ot";
            return new List<string>(strTemp);
        }
    }
}
