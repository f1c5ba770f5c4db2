/*
 * Builds an HTML email report for asset rotation requests, listing each request's assets,
 * quantities and the employee's name, code, department and position. One constructor selects
 * requests by a caller-supplied condition; the other selects a single request by key and request
 * type. Both then run LoadData and LoadParameter in that order. When more than twelve rows come
 * back, LoadData also fills "Table01" and "Table03" with extra line items and history for the
 * request on the thirteenth row. GetParameter answers template variables from SystemVars,
 * localized labels and today's date.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using System.Data;
using System.Linq;
using HtmlAgilityPack;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Assets_Rotation : TemplateHtm
    {
        /// <summary>
        /// Request key; it stays empty when the condition constructor is used, which sends LoadData
        /// down the condition branch.
        /// </summary>
        public object Pr_Key = string.Empty;
        public string request_type = string.Empty;
        public string server_map = String.Empty;
        /// <summary>
        /// Condition form: the base gets "Table02" and the stored condition is used to filter the
        /// query.
        /// </summary>
        public Rpt_Email_Assets_Rotation(GARRERIAMain ftsmain, string Condittion)
            : base(ftsmain, "Table02")
        {
            Report_File_Name = "Email_Assets_Rotation.htm";
            this.Condittion = Condittion;
            LoadData();
            LoadParameter();
        }

        public Rpt_Email_Assets_Rotation(GARRERIAMain ftsmain, object pr_key, string request_type)
            : base(ftsmain, "Table")
        {
            Pr_Key = pr_key;
            Report_File_Name = "Email_Assets_Rotation.htm";
            this.request_type = request_type;
            Condittion = Condittion;
            LoadData();
            LoadParameter();
        }

        /// <summary>
        /// A non-empty key takes priority over the condition; when both are empty the query runs
        /// without a WHERE clause.
        /// </summary>
        public override void LoadData()
        {
            var strSQL = string.Empty;


            DbCommand dbCmd;
            strSQL = "Select ha_asset_rotation.pr_key,ha_asset_rotation.request_type,ha_asset_rotation.issued_date,ha_asset_rotation.request_date,ha_asset_rotation.return_date,ha_asset_rotation.remarks,ha_asset_rotation.received_by,ha_asset_rotationio.quantity,hu_asset.asset_code,hu_asset.description,hu_employee_transfer_r.emp_name_new emp_name,hu_employee_transfer_r.emp_code_new emp_code,hu_employee_transfer_r.dept_name_new dept_name,hu_employee_transfer_r.pos_name_new pos_name from ha_asset_rotation inner join ha_asset_rotationio ON ha_asset_rotation.pr_key = ha_asset_rotationio.ha_asset_rotation_key inner join hu_asset ON ha_asset_rotationio.ha_asset_key = hu_asset.pr_key inner join hu_employee_transfer_r ON ha_asset_rotation.pr_key = hu_employee_transfer_r.ha_asset_rotation_key";
            if (!string.IsNullOrEmpty(Pr_Key.ToString().Trim()))
            {
                strSQL = strSQL + " Where ha_asset_rotation.pr_key = @pr_key";
            }
            else if (!string.IsNullOrEmpty(Condittion))
            {
                if (Condittion != null)
                {
                    // Rewrites references to "toht.hu_asset_rotation" into the table name used
                    // here. The condition is appended with no separator, so it must carry its own
                    // leading space and WHERE keyword.
                    Condittion = Condittion.Replace("toht.hu_asset_rotation", "ha_asset_rotation");
                    strSQL += Condittion;
                }
            }
            // The key is passed as a parameter rather than joined into the text.
            dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            if (!string.IsNullOrEmpty(Pr_Key.ToString().Trim()))
            {
                AddParameter(dbCmd, "@pr_key", Pr_Key.ToString());
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, mDataSet, mTableName);
            DataTable = mDataSet.Tables[mTableName];
            // Only when more than 12 rows are loaded: the row at index 12, the thirteenth,
            // supplies the key for the two follow-up queries.
            if (DataTable.Rows.Count > 12)
            {
                DataRow row01 = mDataSet.Tables[mTableName].Rows[12];
                // Loads only the line items whose serial_num, converted to an integer, is above 12
                // into "Table01"; a serial_num that does not convert to an integer makes the query
                // fail.
                strSQL = "Select hu_asset_rotationio.pr_key,hu_asset_rotationio.toht_asset_rotation_key,hu_asset_rotationio.serial_num,hu_asset_rotationio.quantity,hu_asset_rotationio.description from hu_asset_rotationio Where hu_asset_rotationio.toht_asset_rotation_key = @pr_key"
                     + " AND CONVERT(INT, serial_num) > 12";
                dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                AddParameter(dbCmd, "@pr_key", row01["pr_key"]);
                GARRERIAMain.DbMain.LoadDataSet(dbCmd, mDataSet, "Table01");
                // Loads every history line for the same request into "Table03" without a serial
                // number filter.
                strSQL = "Select hu_asset_rotation_historyio.pr_key,hu_asset_rotation_historyio.hu_asset_rotation_key,hu_asset_rotation_historyio.serial_num,hu_asset_rotation_historyio.issued_quantity,hu_asset_rotation_historyio.return_quantity,hu_asset_rotation_historyio.description from hu_asset_rotation_historyio Where hu_asset_rotation_historyio.hu_asset_rotation_key = @pr_key";
                dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                AddParameter(dbCmd, "@pr_key", row01["pr_key"]);
                GARRERIAMain.DbMain.LoadDataSet(dbCmd, mDataSet, "Table03");
            }
        }

        /// <summary>
        /// Attaches a named parameter to the command, mapping a null value to DBNull.Value so the
        /// database receives SQL NULL.
        /// </summary>
        private static void AddParameter(DbCommand dbCmd, string name, object value)
        {
            DbParameter para = dbCmd.CreateParameter();
            para.ParameterName = name;
            para.Value = value ?? DBNull.Value;
            dbCmd.Parameters.Add(para);
        }

        /// <summary>
        /// Names without a case return an empty string, including "request_date" from GetVarList.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            var strownum = GARRERIAMain.SystemVars["ROW_COMPANY"].ToString();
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
                // Wraps the ROW_COMPANY value and "/asset_rotation" in square brackets, so a
                // ROW_COMPANY of "1" yields "[1/asset_rotation]".
                case "strlink":
                    string strCon = strownum + "/asset_rotation";
                    return string.Concat("[", strCon, "]");
                case "company_name":
                    return GARRERIAMain.SystemVars["COMPANY_NAME"].ToString().Trim();
                // Joins three localized labels with today's day, month and year, separated by
                // single spaces: label H00812, the day, label H00813, the month, label H00814, the
                // year. Day and month carry no leading zero, so the 7th of month 9 gives "… 7 … 9
                // …".
                case "inchu_asset_rotation1":
                    string[] byPara = new string[11];
                    byPara[0] = GARRERIAMain.MsgManager.Localize("H00812");
                    byPara[1] = " ";
                    byPara[2] = DateTime.Today.Day.ToString();
                    byPara[3] = " ";
                    byPara[4] = GARRERIAMain.MsgManager.Localize("H00813");
                    byPara[5] = " ";
                    byPara[6] = DateTime.Today.Month.ToString();
                    byPara[7] = " ";
                    byPara[8] = GARRERIAMain.MsgManager.Localize("H00814");
                    byPara[9] = " ";
                    byPara[10] = DateTime.Today.Year.ToString();
                    return string.Concat(byPara);
            }
            return "";
        }

        /// <summary>
        /// Ten names this template exposes; GetParameter returns an empty string for
        /// "request_date".
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] strTemp = new string[10];
            strTemp[0] = "server_map";
            strTemp[1] = "pr_key";
            strTemp[2] = "request_type";
            strTemp[3] = "strconditon";
            strTemp[4] = "company_name";
            strTemp[5] = "tomentioned";
            strTemp[6] = "server_map_out";
            strTemp[7] = "request_date";
            strTemp[8] = "inchu_asset_rotation1";
            strTemp[9] = "strlink";
            return new List<string>(strTemp);
        }
    }
}
