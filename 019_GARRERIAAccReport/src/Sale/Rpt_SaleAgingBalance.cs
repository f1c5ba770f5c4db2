/*
 * Computes a receivable aging balance on top of Rpt_SalePaymentBalance. Queried sale and payment
 * rows in TMP get remaining-balance expressions and are grouped into Template_Table_Tmp. Each
 * grouped row is then keyed by date, transaction ID and number, given a due date and an overdue
 * amount, and that amount lands in one of five day buckets C1 to C5, mirrored in _EXTRA columns.
 * Bucket bounds are read from report config into baseline on every CalculateReport call. The mode
 * passed to the constructor chooses aging from the transaction date or from a computed due date
 * measured against ReportPeriod.DayEnd.
 */
using System;
using System.Data;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
namespace GARRERIA.AccReport.Sale
{
    [Serializable]
    public class Rpt_SaleAgingBalance : Rpt_SalePaymentBalance
    {
        /// <summary>
        /// Day bounds for the buckets. Pairs at indexes 0–1, 2–3, 4–5 and 6–7 are inclusive start
        /// and end values, and index 8 opens the unbounded fifth bucket.
        /// </summary>
        private Int32[] baseline = new Int32[10];
        /// <summary>
        /// Only the exact text "PS" selects transaction-date aging with the whole remainder
        /// overdue. Every other value, null included, uses due dates.
        /// </summary>
        private String mps_tt = "PS";
        public Rpt_SaleAgingBalance(String ma_baocao, GARRERIAMain garreriaMain, String ps_tt)
            : base(ma_baocao, garreriaMain, false)
        {
            mps_tt = ps_tt;
        }

        public override void CalculateReport()
        {
            // GroupTable below reads from the literal "TMP", so this name and that argument must
            // match.
            string table = "TMP"; //Bang trung gian de query ra

            // This boxed bool picks the detail query or the summary query, and it is checked again
            // later for blanking SALE_ITEM_ID.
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
            // Per-row expression: a sale of 800 with an adjustment of -20 and payments of 500
            // leaves 280. It is added before grouping because GroupTable takes it as an amount
            // column.
            column = new DataColumn("REMAIN_AMOUNT", System.Type.GetType("System.Decimal"), "SALE_AMOUNT  + ADJUSTED_AMOUNT - PAYMENT_AMOUNT");
            DataSet.Tables[table].Columns.Add(column);

            // No adjustment appears in the original-currency remainder, only the sale minus the
            // payment equivalent.
            column = new DataColumn("REMAIN_AMOUNT_ORIG", System.Type.GetType("System.Decimal"), "SALE_AMOUNT_ORIG   - PAYMENT_AMOUNT_EQUIVALENT");
            DataSet.Tables[table].Columns.Add(column);

            column = new DataColumn("REMAIN_AMOUNT_EXTRA", System.Type.GetType("System.Decimal"), "SALE_AMOUNT_EXTRA   + ADJUSTED_AMOUNT_EXTRA - PAYMENT_AMOUNT_EXTRA");
            DataSet.Tables[table].Columns.Add(column);

            // Template_Table_Tmp is built from TMP with twelve key columns and three amount
            // columns. The loops below read SALE_TRAN_DATE, SALE_PAYMENT_DATE, PR_DETAIL_ID and
            // the remainders from it, so those must stay listed.
            Functions.GroupTable(DataSet, "TMP", Template_Table_Tmp, "ACCOUNT_ID,PR_DETAIL_ID,SALE_PR_KEY, SALE_TRAN_ID,SALE_TRAN_DATE,SALE_TRAN_NO,SALE_VAT_TRAN_NO,SALE_PAYMENT_DATE,SALE_PAYMENT_TERM_ID,SALE_CURRENCY_ID,COMMENTS,SALE_ITEM_ID", "REMAIN_AMOUNT,REMAIN_AMOUNT_ORIG,REMAIN_AMOUNT_EXTRA");
            // Tao lai khoa
            column = new DataColumn("TRAN_KEY", System.Type.GetType("System.String"));
            column.DefaultValue = string.Empty;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            // --> SALE_TRAN_DATE/SALE_TRAN_ID/SALE_TRAN_NO
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Item IDs are cleared only when both item-level and payment-detail options are
                // off. This runs on already grouped rows and causes no regrouping.
                if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("PR_DETAIL_BY_ITEM") && !(bool)GARRERIAMain.SystemVars.GetSystemVar("PR_PAYMENT_DETAIL"))
                {
                    row["SALE_ITEM_ID"] = string.Empty;
                }
                // This cast throws if the grouped row has no transaction date.
                DateTime tran_date = (DateTime)row["SALE_TRAN_DATE"];
                // Example: day 5 of month 11, ID SI and number 40 give YYYY/11/05_SI_40. The
                // padding keeps text order equal to date order.
                row["TRAN_KEY"] = tran_date.Year
                    + "/" + tran_date.Month.ToString().PadLeft(2, '0')
                    + "/" + tran_date.Day.ToString().PadLeft(2, '0')
                    + "_" + row["SALE_TRAN_ID"]
                    + "_" + row["SALE_TRAN_NO"];
            }

            #region Create baseline

            // A null setting converts to 0 and non-numeric text throws, so a missing bound
            // silently means day 0.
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
            // Existing rows receive this 0 default, so bucket columns not filled by the loop stay
            // 0.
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
                // "PS" mode counts the whole remainder as overdue regardless of DayEnd and ages it
                // from the transaction date.
                if (mps_tt == "PS")
                {
                    row["DUE_DATE"] = row["SALE_TRAN_DATE"];
                    row["OVERDUE_AMOUNT"] = row["REMAIN_AMOUNT"];
                    row["OVERDUE_AMOUNT_EXTRA"] = row["REMAIN_AMOUNT_EXTRA"];
                }
                else
                {
                    // A blank or DBNull term gets its due date from LedgerManager using
                    // PR_DETAIL_ID and the transaction date. A term without a payment date uses
                    // the transaction date, and otherwise the payment date is used.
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
                    // Full date-time comparison: a due date equal to DayEnd counts as overdue, and
                    // a later one does not.
                    if (DateTime.Compare((DateTime)row["DUE_DATE"], ReportPeriod.DayEnd) <= 0)
                    { //Neu DUE_DATE <= DayEnd thi se hien thi overdue amount (den han)
                        row["OVERDUE_AMOUNT"] = row["REMAIN_AMOUNT"];
                        row["OVERDUE_AMOUNT_EXTRA"] = row["REMAIN_AMOUNT_EXTRA"];
                    }
                    else
                    {
                        // Amounts not yet due are zeroed, so the bucket chosen below also gets 0.
                        row["OVERDUE_AMOUNT"] = 0;
                        row["OVERDUE_AMOUNT_EXTRA"] = 0;
                    }
                }
                //THEM CACH TINH DUE_DATE
                TimeSpan t = ReportPeriod.DayEnd.Date - ((DateTime)row["DUE_DATE"]).Date;
                // Days between DUE_DATE and DayEnd ignore time of day, and the else-if chain takes
                // the first fit. If the bounds are 0–30, 31–60, 61–90 and 91–120 with 121 upward,
                // an age of 95 fills C4.
                if (t.Days >= baseline[0] && t.Days <= baseline[1])
                {
                    // The column lookup falls back to a case-insensitive match when no exact name
                    // exists, so "c1" writes C1.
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
                    // Ages at or above baseline[8] fall here. Negative ages, or ages falling
                    // between configured ranges, fill no bucket.
                    row["c5"] = row["OVERDUE_AMOUNT"];
                    row["c5_EXTRA"] = row["OVERDUE_AMOUNT_EXTRA"];
                }

            }
        }
        /// <summary>
        /// Only in DETAIL print style does this open the source transaction, keyed by SALE_TRAN_ID
        /// and SALE_PR_KEY.
        /// </summary>
        public override void DrillDown(DataRow row)
        {
            // Errors from opening the transaction are rethrown to the caller by both handlers.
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
        /// The base preparation must run first. Afterwards each listed field found in
        /// sys_reportfield gets its DECIMAL_DIGIT from a system variable.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();
            // Find uses the DataTable's primary key, so the key values must be field names. A
            // missing field returns null and is skipped.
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
                // Only the original-currency remainder uses DECIMAL_AMOUNT_ORIG, and the _EXTRA
                // fields are not adjusted here.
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
