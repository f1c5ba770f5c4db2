/*
 * Reports balances per ORGANIZATION_ID and PR_DETAIL_ID for one configured account, alongside a
 * second configured account whose amounts go into the PREVENTIVE columns. For each account,
 * GetPRAccountBalanceList nets debits and credits over the account and all its sub-accounts, which
 * the recursive GetSubAccount pair collects through a shared string field. The first result is
 * grouped into the template table. The second is appended as extra rows, and the table is
 * regrouped so a key pair can hold both sets of amounts. Each row then gets its PR_DETAIL name and
 * the latest debit transaction date for that pair.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccBusiness;
using GARRERIA.AccBusiness.Voucher;
using GARRERIA.Base.Utilities;
namespace GARRERIA.AccReport.Voucher
{
    /// <summary>
    /// Tinh trang chi tra
    /// </summary>
    [Serializable]
    public class Rpt_PaymentInability : GARRERIAReport
    {
        #region Constructor
        /// <summary>
        /// Load báo cáo
        /// </summary>
        /// <param name="ma_baocao">Mã báo cáo</param>
        /// <param name="garreriaMain">Đối tượng hệ thống</param>
        public Rpt_PaymentInability(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        #endregion

        #region Function

        /// <summary>
        /// Accumulator for GetSubAccount: it is reset at the start of each call and appended to by
        /// the recursion, so only one sub-account list can be built at a time.
        /// </summary>
        private string result = string.Empty;

        /// <summary>
        /// Tinh report
        /// </summary>
        public override void CalculateReport()
        {
            //Lay tai khoan lay so
            string AccountIdCNPT = string.Empty;
            string AccountIdDPKD = string.Empty;
            // If reading either config value throws, the exception is swallowed, and any id not
            // yet read stays empty.
            try
            {
                AccountIdCNPT = Sys_Report_Config.GetConfigValue("ACCOUNT_ID_CNPT").ToString();
                AccountIdDPKD = Sys_Report_Config.GetConfigValue("ACCOUNT_ID_DPKD").ToString();
            }
            catch { }
            DataTable dtBal = new DataTable();
            // The first balance table is added to the report DataSet and read back by name as TMP
            // when it is grouped into the template table.
            dtBal = GetPRAccountBalanceList(AccountIdCNPT, this.ReportPeriod.DayEnd, this.FilterString);
            this.DataSet.Tables.Add(dtBal);
            Functions.GroupTable(DataSet, "TMP", Template_Table_Tmp, "ORGANIZATION_ID,PR_DETAIL_ID", "AMOUNT,AMOUNT_EXTRA,AMOUNT_ORIG");
            //Lay du phong
            dtBal = GetPRAccountBalanceList(AccountIdDPKD, this.ReportPeriod.DayEnd, this.FilterString);
            // Renamed before adding, because a DataSet cannot hold two tables with the same name
            // and the returned copy keeps the name it had in the helper's DataSet.
            dtBal.TableName = "TMP1";
            this.DataSet.Tables.Add(dtBal);

            DataColumn dc1;
            // The three provision columns are added to the template table after the first
            // grouping, so rows already present hold no value in them.
            dc1 = new DataColumn("PREVENTIVE_AMOUNT", System.Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc1);
            dc1 = new DataColumn("PREVENTIVE_AMOUNT_EXTRA", System.Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc1);
            dc1 = new DataColumn("PREVENTIVE_AMOUNT_ORIG", System.Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc1);
            //Add du phong
            foreach (DataRow drr in DataSet.Tables["TMP1"].Rows)
            {
                // Each provision row enters with zero base amounts, so rows from the two sources
                // differ only in which column set is filled. Regrouping on ORGANIZATION_ID and
                // PR_DETAIL_ID can then bring a pair that has both onto one row.
                DataRow dr = DataSet.Tables[Template_Table_Tmp].NewRow();
                dr["ORGANIZATION_ID"] = drr["ORGANIZATION_ID"];
                dr["PR_DETAIL_ID"] = drr["PR_DETAIL_ID"];
                dr["AMOUNT"] = 0;
                dr["AMOUNT_EXTRA"] = 0;
                dr["AMOUNT_ORIG"] = 0;
                dr["PREVENTIVE_AMOUNT"] = drr["AMOUNT"];
                dr["PREVENTIVE_AMOUNT_EXTRA"] = drr["AMOUNT_EXTRA"];
                dr["PREVENTIVE_AMOUNT_ORIG"] = drr["AMOUNT_ORIG"];
                DataSet.Tables[Template_Table_Tmp].Rows.Add(dr);
            }
            // Regroups the template table onto itself over all six amount columns.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ORGANIZATION_ID,PR_DETAIL_ID", "AMOUNT,AMOUNT_EXTRA,AMOUNT_ORIG,PREVENTIVE_AMOUNT,PREVENTIVE_AMOUNT_EXTRA,PREVENTIVE_AMOUNT_ORIG");
            DataTable pr_detail = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "1=1");
            dc1 = new DataColumn("PR_DETAIL_NAME", System.Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc1);
            dc1 = new DataColumn("TRAN_DATE", System.Type.GetType("System.DateTime"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc1);
            // Latest debit TRAN_DATE per pair for the first account and its sub-accounts. The
            // inner queries take the maximum from BALANCE_VIEW up to the start of the current
            // year, and from LEDGER_SUMMARY_VIEW from the first-year start to before DayEnd. The
            // outer MAX keeps the later of the two.
            string strSelect = "select ORGANIZATION_ID,PR_DETAIL_ID,  MAX(TRAN_DATE) AS TRAN_DATE " +
             "FROM( " +
            "select ORGANIZATION_ID,PR_DETAIL_ID,  MAX(TRAN_DATE) AS TRAN_DATE from BALANCE_VIEW " + "WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(AccountIdCNPT) + " AND " + this.FilterString + " AND TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) +
             " GROUP BY ORGANIZATION_ID,PR_DETAIL_ID " +
             " UNION ALL " +
               "select ORGANIZATION_ID,PR_DETAIL_ID, MAX(TRAN_DATE) AS TRAN_DATE from LEDGER_SUMMARY_VIEW " + "WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(AccountIdCNPT) + " AND " +
            this.FilterString + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear) + " AND TRAN_DATE <" + Functions.ParseDate(this.ReportPeriod.DayEnd) +
             " GROUP BY ORGANIZATION_ID,PR_DETAIL_ID) a GROUP BY a.ORGANIZATION_ID, a.PR_DETAIL_ID";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSelect), this.DataSet, "TMP_DATE");
            // Fills the name and date on each grouped row; an unknown PR_DETAIL_ID, or a pair with
            // no debit date, leaves that column empty.
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                DataRow prdet = pr_detail.Rows.Find(dr["PR_DETAIL_ID"]);
                if (prdet != null)
                {
                    dr["PR_DETAIL_NAME"] = prdet["PR_DETAIL_NAME"];
                }
                // Ids are trimmed before matching against TMP_DATE, and only the first match is
                // used; the outer GROUP BY yields at most one row per pair.
                DataView dvDate = new DataView(DataSet.Tables["TMP_DATE"], "ORGANIZATION_ID = '" + dr["ORGANIZATION_ID"].ToString().Trim() + "' AND PR_DETAIL_ID = '" + dr["PR_DETAIL_ID"].ToString().Trim() + "' ", "", DataViewRowState.CurrentRows);
                if (dvDate.Count != 0)
                {
                    dr["TRAN_DATE"] = dvDate[0]["TRAN_DATE"];
                }
            }
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        #region 999. Getsubaccount
        /// <summary>
        /// Four queries append to the same table: debits as positive amounts and credits negated.
        /// Each sign is read from BALANCE_VIEW up to and including the start of the current year,
        /// and from LEDGER_SUMMARY_VIEW from the first-year start to before todate. For example,
        /// debits of 1500 and credits of 400 for one pair give rows of 1500 and -400, which grouped
        /// on the pair give 1100.
        /// </summary>
        public DataTable GetPRAccountBalanceList(string account_id,DateTime todate, string filter)
        {
            DataSet ds = new DataSet();
            string strSelect;
            strSelect = "select ORGANIZATION_ID,PR_DETAIL_ID,  SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from BALANCE_VIEW " +
                            "WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + filter + " AND TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) +
                            " GROUP BY ORGANIZATION_ID,PR_DETAIL_ID";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSelect), ds, "tmp");

            strSelect = "select ORGANIZATION_ID,PR_DETAIL_ID, SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from BALANCE_VIEW " +
                "WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + filter + " AND TRAN_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) +
                " GROUP BY ORGANIZATION_ID,PR_DETAIL_ID";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSelect), ds, "tmp");
            
            strSelect = "select ORGANIZATION_ID,PR_DETAIL_ID, SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW " +
                        "WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear) + " AND TRAN_DATE <" + Functions.ParseDate(todate) +
                        " GROUP BY ORGANIZATION_ID,PR_DETAIL_ID";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSelect), ds, "tmp");
          
            strSelect = "select ORGANIZATION_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW " +
                        "WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(todate) +
                        " GROUP BY ORGANIZATION_ID,PR_DETAIL_ID";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSelect), ds, "tmp");
            Functions.GroupTable(ds, "TMP", "TMP", "ORGANIZATION_ID,PR_DETAIL_ID", "AMOUNT,AMOUNT_EXTRA,AMOUNT_ORIG");
            // A copy is returned because this table belongs to the local DataSet, and a DataTable
            // can be added to only one DataSet.
            return ds.Tables["TMP"].Copy();
        }
        /// <summary>
        /// Builds a SQL IN list of the account and every descendant under parent_account_id,
        /// depth-first, with children in query order. For 331 with children 3311 and 3312, where
        /// 3311 has child 33111, the result is ('331','3311','33111','3312'). Each call repeats the
        /// full walk, one query per account visited.
        /// </summary>
        public string GetSubAccount(string account_id)
        {
            result = "('" + EscapeSql(account_id) + "'";
            GetSubAccount1(account_id);
            return result + ")";
        }
        private void GetSubAccount1(string account_id)
        {
            // Rows that list themselves as their own parent are excluded, so an account never
            // recurses into itself.
            string strCondition = "select account_id from dm_account where parent_account_id='"+EscapeSql(account_id)+"' AND ACCOUNT_ID <> '"+EscapeSql(account_id)+"'";
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(strCondition), "DM_ACCOUNT");
            foreach (DataRow ddr in dt.Rows)
            {
                result += ",'" + EscapeSql(ddr["ACCOUNT_ID"].ToString()) + "'";
                GetSubAccount1(ddr["ACCOUNT_ID"].ToString());
            }
        }
        /// <summary>
        /// Doubles single quotes for use inside quoted SQL literals; null passes through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
        /// <summary>
        /// Show chứng từ
        /// </summary>
        /// <param name="row">Row chứng từ cần show</param>
        public override void DrillDown(DataRow row)
        {
            // Opens the transaction only in DETAIL print style and for rows of type 02, passing
            // the row's TRAN_ID and PR_KEY.
            if (Print_Style == "DETAIL" && row["RECORD_TYPE"].ToString() == "02")
            {
                GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY"]);
            }
        }

        /// <summary>
        /// Xử lý các thông tin cần thiết
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();
            // Book precision applies to the debit and credit fields, and original-currency
            // precision to the ORIG and EXTRA fields; any field missing from the report definition
            // is skipped.
            int DecimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int DecimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            DataRow drField = sys_reportfield.GetRow("AMOUNT_DEBIT");
            if (drField != null)
                drField["DECIMAL_DIGIT"] = DecimalAmount;
            drField = sys_reportfield.GetRow("AMOUNT_CREDIT");
            if (drField != null)
                drField["DECIMAL_DIGIT"] = DecimalAmount;
            drField = sys_reportfield.GetRow("AMOUNT_DEBIT_ORIG");
            if (drField != null)
                drField["DECIMAL_DIGIT"] = DecimalAmountOrig;
            drField = sys_reportfield.GetRow("AMOUNT_CREDIT_ORIG");
            if (drField != null)
                drField["DECIMAL_DIGIT"] = DecimalAmountOrig;
            drField = sys_reportfield.GetRow("AMOUNT_DEBIT_EXTRA");
            if (drField != null)
                drField["DECIMAL_DIGIT"] = DecimalAmountOrig;
            drField = sys_reportfield.GetRow("AMOUNT_CREDIT_EXTRA");
            if (drField != null)
                drField["DECIMAL_DIGIT"] = DecimalAmountOrig;
            sys_reportfield.UpdateData();

            //Sắp xếp
            this.Sort_Field[0] = "RECORD_TYPE";
            // Sort keys: record type, transaction date, DEBIT_CREDIT descending, then TRAN_NO.
            // UpdateReport runs only after all four are set.
            this.Sort_Direction[0] = "ASC";
            this.Sort_Field[1] = "TRAN_DATE";
            this.Sort_Direction[1] = "ASC";
            this.Sort_Field[2] = "DEBIT_CREDIT";
            this.Sort_Direction[2] = "DESC";
            this.Sort_Field[3] = "TRAN_NO";
            this.Sort_Direction[3] = "ASC";

            this.UpdateReport();                   
        }

        #endregion
    }
}
