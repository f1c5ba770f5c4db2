/*
 * Builds a sales receivable aging table. Sale and payment rows are queried into TMP,
 * remaining-balance expression columns are added, and the rows are grouped into
 * Template_Table_Tmp. Each grouped row then gets a TRAN_KEY, a DUE_DATE and an overdue amount, and
 * that amount is copied into one of five day-range columns C1 to C5 with _EXTRA twins. The ranges
 * are reloaded from report config into baseline on each CalculateReport call. The constructor's
 * mode string decides whether ages run from the transaction date with the whole balance overdue,
 * or from a due date that counts only balances due by ReportPeriod.DayEnd.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.Base.Forms;
namespace GARRERIA.AccReport.Sale
{
    [Serializable]
    public class Rpt_SaleAging : Rpt_SalePayment
    {
        /// <summary>
        /// Holds the aging interval bounds in days, filled in CalculateReport. Indexes 0, 2, 4 and
        /// 6 hold interval starts, and the odd index after each holds its inclusive end. Index 8 is
        /// the start of the open-ended fifth interval.
        /// </summary>
        private Int32[] baseline = new Int32[10];
        /// <summary>
        /// Aging mode. The exact string "PS" ages every row from its transaction date and treats
        /// its whole remaining balance as overdue; any other value uses the due-date rules in
        /// CalculateReport.
        /// </summary>
        private String mps_tt = "PS";
        public Rpt_SaleAging(String ma_baocao, GARRERIAMain garreriaMain, String ps_tt)
            : base(ma_baocao, garreriaMain,false)
        {
            // The later == "PS" test is ordinal and case-sensitive, so "ps" or a null mode takes
            // the due-date path.
            mps_tt = ps_tt;
        }

        public override void CalculateReport()
        {
            // The grouping call below names this intermediate table by the literal "TMP", so a
            // rename must change both places.
            string table = "TMP"; //Bang trung gian de query ra

            // True runs the per-payment detail query and false the summary query. The same flag is
            // read again below when deciding whether to blank SALE_ITEM_ID.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("PR_PAYMENT_DETAIL"))
            {
                QueryDataDetail(table, string.Empty, string.Empty);
            }
            else
            {
                QueryData(table, string.Empty, string.Empty);
            }

            // Neu nguyen te <> nguyen te nen thi tong cong phai tach roi de tinh toan
            DataColumn column;
            // The DataTable evaluates this expression per row: SALE_AMOUNT 1000, ADJUSTED_AMOUNT
            // 50 and PAYMENT_AMOUNT 300 give 750. It must exist before GroupTable, which receives
            // it in its amount list.
            column = new DataColumn("REMAIN_AMOUNT", System.Type.GetType("System.Decimal"), "SALE_AMOUNT  + ADJUSTED_AMOUNT - PAYMENT_AMOUNT");
            DataSet.Tables[table].Columns.Add(column);

            // No adjustment term here: an original-currency sale of 500 with a payment equivalent
            // of 200 leaves 300.
            column = new DataColumn("REMAIN_AMOUNT_ORIG", System.Type.GetType("System.Decimal"), "SALE_AMOUNT_ORIG   - PAYMENT_AMOUNT_EQUIVALENT");
            DataSet.Tables[table].Columns.Add(column);

            column = new DataColumn("REMAIN_AMOUNT_EXTRA", System.Type.GetType("System.Decimal"), "SALE_AMOUNT_EXTRA   + ADJUSTED_AMOUNT_EXTRA - PAYMENT_AMOUNT_EXTRA");
            DataSet.Tables[table].Columns.Add(column);

            // Receives the twelve key columns and the three remaining-amount columns. Everything
            // after this reads and writes Template_Table_Tmp, so REMAIN_AMOUNT, SALE_TRAN_DATE,
            // SALE_PAYMENT_DATE and the other columns used below must stay in these lists.
            Functions.GroupTable(DataSet, "TMP", Template_Table_Tmp, "ACCOUNT_ID,PR_DETAIL_ID,SALE_PR_KEY, SALE_TRAN_ID,SALE_TRAN_DATE,SALE_TRAN_NO,SALE_VAT_TRAN_NO,SALE_PAYMENT_DATE,SALE_PAYMENT_TERM_ID,SALE_CURRENCY_ID,COMMENTS,SALE_ITEM_ID", "REMAIN_AMOUNT,REMAIN_AMOUNT_ORIG,REMAIN_AMOUNT_EXTRA");
            // Tao lai khoa
            column = new DataColumn("TRAN_KEY", System.Type.GetType("System.String"));
            column.DefaultValue = string.Empty;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            // --> SALE_TRAN_DATE/SALE_TRAN_ID/SALE_TRAN_NO
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // The item is blanked only when neither item-level nor payment-detail reporting is
                // on. Because this runs after grouping, the rows are not merged again here.
                if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("PR_DETAIL_BY_ITEM") && !(bool)GARRERIAMain.SystemVars.GetSystemVar("PR_PAYMENT_DETAIL"))
                {
                    row["SALE_ITEM_ID"] = string.Empty;
                }
                // A DBNull SALE_TRAN_DATE fails this cast and stops the whole calculation.
                DateTime tran_date = (DateTime)row["SALE_TRAN_DATE"];
                // Zero-padded month and day make keys sort in date order as text. A transaction on
                // day 7 of month 3 with ID INV and number 12 gives YYYY/03/07_INV_12.
                row["TRAN_KEY"] = tran_date.Year
                    + "/" + tran_date.Month.ToString().PadLeft(2, '0')
                    + "/" + tran_date.Day.ToString().PadLeft(2, '0')
                    + "_" + row["SALE_TRAN_ID"]
                    + "_" + row["SALE_TRAN_NO"];
            }

            #region Create baseline

            // Convert.ToInt32 turns a null config value into 0 and throws on non-numeric text, so
            // an absent bound becomes day 0.
            baseline[0] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_1_START"));
            baseline[1] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_1_END"));
            baseline[2] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_2_START"));
            baseline[3] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_2_END"));
            baseline[4] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_3_START"));
            baseline[5] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_3_END"));
            baseline[6] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_4_START"));
            baseline[7] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_4_END"));
            baseline[8] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_5_START"));
            #endregion
            // THEM CACH TINH DUE_DATE
            column = new DataColumn("DUE_DATE", System.Type.GetType("System.DateTime"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("OVERDUE_AMOUNT", System.Type.GetType("System.Decimal"));
            // The overdue and bucket columns start at 0 on every existing row, so a row whose age
            // fits no interval shows 0 in all buckets.
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("OVERDUE_AMOUNT_EXTRA", System.Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("C1", System.Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("C2", System.Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("C3", System.Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("C4", System.Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("C5", System.Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("C1_EXTRA", System.Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("C2_EXTRA", System.Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("C3_EXTRA", System.Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("C4_EXTRA", System.Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("C5_EXTRA", System.Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            //THEM CACH TINH DUE_DATE
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // In "PS" mode even a transaction dated after DayEnd counts its full remaining
                // balance as overdue.
                if (mps_tt == "PS")
                {
                    row["DUE_DATE"] = row["SALE_TRAN_DATE"];
                    row["OVERDUE_AMOUNT"] = row["REMAIN_AMOUNT"];
                    row["OVERDUE_AMOUNT_EXTRA"] = row["REMAIN_AMOUNT_EXTRA"];
                }
                else
                {
                    // Due-date precedence follows. An empty or DBNull payment term asks
                    // LedgerManager for a date from PR_DETAIL_ID and the transaction date. A term
                    // with no SALE_PAYMENT_DATE falls back to the transaction date; otherwise the
                    // stored payment date is used.
                    if (row["SALE_PAYMENT_TERM_ID"].ToString() == string.Empty)
                    {
                        row["DUE_DATE"] = LedgerManager.GetDueDate(GARRERIAMain, row["PR_DETAIL_ID"].ToString(), (DateTime)row["SALE_TRAN_DATE"]);
                    }
                    else if (row["SALE_PAYMENT_DATE"] == DBNull.Value) // Không có dien giai ngay den han, lay ngay chung tu
                    {
                        row["DUE_DATE"] = row["SALE_TRAN_DATE"];
                    }
                    else
                    {
                        row["DUE_DATE"] = row["SALE_PAYMENT_DATE"];
                    }
                    // Compares full date-time values, so a due time later than DayEnd's time on
                    // the same day counts as not yet due. The age computed below drops times.
                    if (DateTime.Compare((DateTime)row["DUE_DATE"], ReportPeriod.DayEnd) <= 0)
                    { //Neu DUE_DATE <= DayEnd thi se hien thi overdue amoount (den han)
                        row["OVERDUE_AMOUNT"] = row["REMAIN_AMOUNT"];
                        row["OVERDUE_AMOUNT_EXTRA"] = row["REMAIN_AMOUNT_EXTRA"];
                    }
                    else
                    {
                        // Not due by DayEnd, so whichever bucket is filled below receives 0.
                        row["OVERDUE_AMOUNT"] = 0;
                        row["OVERDUE_AMOUNT_EXTRA"] = 0;
                    }
                }
                //THEM CACH TINH DUE_DATE
                TimeSpan t = ReportPeriod.DayEnd.Date - ((DateTime)row["DUE_DATE"]).Date;
                // Age is in whole days from DUE_DATE to DayEnd, and the first matching interval
                // wins. With bounds 0–30 and 31–60, a row due 45 days before DayEnd fails the
                // first range and fills C2. A due date after DayEnd gives a negative age that fits
                // no range starting at 0.
                if (t.Days >= baseline[0] && t.Days <= baseline[1])
                {
                    // Lower-case "c1" still reaches column C1 because DataRow name lookup falls
                    // back to a case-insensitive match.
                    row["c1"] = row["OVERDUE_AMOUNT"];
                    row["c1_EXTRA"] = row["OVERDUE_AMOUNT_EXTRA"];
                }
                else if (t.Days >= baseline[2] && t.Days <= baseline[3])
                {
                    row["c2"] = row["OVERDUE_AMOUNT"];
                    row["c2_EXTRA"] = row["OVERDUE_AMOUNT_EXTRA"];
                }
                else if (t.Days >= baseline[4] && t.Days <= baseline[5])
                {
                    row["c3"] = row["OVERDUE_AMOUNT"];
                    row["c3_EXTRA"] = row["OVERDUE_AMOUNT_EXTRA"];
                }
                else if (t.Days >= baseline[6] && t.Days <= baseline[7])
                {
                    row["c4"] = row["OVERDUE_AMOUNT"];
                    row["c4_EXTRA"] = row["OVERDUE_AMOUNT_EXTRA"];
                }
                else if (t.Days >= baseline[8])
                {
                    // Ages in gaps between configured ranges, or below baseline[0], leave every
                    // bucket at 0.
                    row["c5"] = row["OVERDUE_AMOUNT"];
                    row["c5_EXTRA"] = row["OVERDUE_AMOUNT_EXTRA"];
                }

            }
        }
        /// <summary>
        /// Opens the transaction behind a report row from its SALE_TRAN_ID and SALE_PR_KEY. Print
        /// styles other than DETAIL do nothing, and both handlers pass exceptions on to the caller.
        /// </summary>
        public override void DrillDown(DataRow row)
        {
            try
            {
                if (Print_Style == "DETAIL")
                {
                    GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["SALE_TRAN_ID"].ToString(), row["SALE_PR_KEY"]);
                }
            }
            catch (GARRERIAException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Runs the base preparation first, then sets display decimals for the overdue, bucket and
        /// remaining fields. A field absent from sys_reportfield is skipped.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();
            // Rows.Find searches by the table's primary key, so sys_reportfield's table needs a
            // key whose values are field names such as OVERDUE_AMOUNT.
            DataRow dr = sys_reportfield.DataTable.Rows.Find("OVERDUE_AMOUNT"); //THEM
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }
            dr = sys_reportfield.DataTable.Rows.Find("C1"); //THEM
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }
            dr = sys_reportfield.DataTable.Rows.Find("C2");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }
            dr = sys_reportfield.DataTable.Rows.Find("C3");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }
            dr = sys_reportfield.DataTable.Rows.Find("C4");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }
            dr = sys_reportfield.DataTable.Rows.Find("C5");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }
            dr = sys_reportfield.DataTable.Rows.Find("REMAIN_AMOUNT_ORIG");
            if (dr != null)
            {
                // Original-currency remainders take DECIMAL_AMOUNT_ORIG, and the other fields here
                // take DECIMAL_AMOUNT. The _EXTRA fields are left as they are.
                dr["DECIMAL_DIGIT"] = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            }
            dr = sys_reportfield.DataTable.Rows.Find("REMAIN_AMOUNT");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }
        }
    }
}
