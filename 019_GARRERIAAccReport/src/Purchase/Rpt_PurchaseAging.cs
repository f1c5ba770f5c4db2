/*
 * Ages unpaid purchase balances into up to five day-count buckets measured at the report's end
 * date. CalculateReport calls the inherited ProcessData with table name TMP, groups TMP into
 * Template_Table_Tmp while summing the three REMAIN amounts, then reads bucket limits from report
 * configuration and adds due-date, overdue and bucket columns. Each row then gets a due date and
 * an overdue amount, both chosen by mps_tt, and that amount is copied into the first bucket whose
 * range holds the row's age in days. Prepare sets decimal places for the overdue, bucket and
 * remaining-amount fields, and DrillDown opens the purchase behind a row.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Purchase
{
    [Serializable]
    public class Rpt_PurchaseAging : Rpt_PurchasePayment
    {
        /// <summary>
        /// Day limits read from configuration: indices 0-1, 2-3, 4-5 and 6-7 bound buckets C1 to C4
        /// inclusively, and index 8 is the lower limit of the open-ended C5.
        /// </summary>
        private int[] baseline = new int[10];
        /// <summary>
        /// "PS" measures age from the purchase date; any other value uses PURCHASE_PAYMENT_DATE.
        /// The constructor argument replaces this initial value.
        /// </summary>
        private string mps_tt = "PS";

        public Rpt_PurchaseAging(string ma_baocao, GARRERIAMain garreriaMain, string ps_tt) : base(ma_baocao, garreriaMain, false)
        {
            mps_tt = ps_tt;
        }
        
        public override void CalculateReport()
        {
            this.ProcessData("TMP", string.Empty, string.Empty);

            // COMMENTS is among the key columns, so rows for the same purchase that differ only in
            // COMMENTS stay separate after grouping.
            Functions.GroupTable(DataSet, "TMP", Template_Table_Tmp,
                "TRAN_KEY,ACCOUNT_ID,PR_DETAIL_ID,PURCHASE_TRAN_ID,PURCHASE_TRAN_DATE,PURCHASE_TRAN_NO,PURCHASE_VAT_TRAN_NO,PURCHASE_PAYMENT_DATE,PURCHASE_CURRENCY_ID,COMMENTS"
                , "REMAIN_AMOUNT,REMAIN_AMOUNT_ORIG,REMAIN_AMOUNT_EXTRA");

            // Each limit is converted to a whole number of days; INTERVAL_5 has only a start, so
            // C5 takes every age from that value upward.
            baseline[0] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_1_START"));
            baseline[1] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_1_END"));

            baseline[2] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_2_START"));
            baseline[3] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_2_END"));

            baseline[4] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_3_START"));
            baseline[5] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_3_END"));

            baseline[6] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_4_START"));
            baseline[7] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_4_END"));

            baseline[8] = Convert.ToInt32(Sys_Report_Config.GetConfigValue("INTERVAL_5_START"));

            // DUE_DATE has no default and stays null until the loop sets it; the amount columns
            // default to 0, which also fills rows already in the table, so a row whose age misses
            // every bucket keeps zeros in C1 to C5.
            DataColumn col = new DataColumn("DUE_DATE", Type.GetType("System.DateTime"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("OVERDUE_AMOUNT", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("OVERDUE_AMOUNT_EXTRA", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("C1", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("C2", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("C3", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("C4", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("C5", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("C1_EXTRA", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("C2_EXTRA", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("C3_EXTRA", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("C4_EXTRA", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("C5_EXTRA", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // In "PS" mode the whole remaining balance counts as overdue and the age runs from
                // the purchase date.
                if (mps_tt == "PS")
                {
                    row["DUE_DATE"] = row["PURCHASE_TRAN_DATE"];

                    row["OVERDUE_AMOUNT"] = row["REMAIN_AMOUNT"];
                    row["OVERDUE_AMOUNT_EXTRA"] = row["REMAIN_AMOUNT_EXTRA"];
                }
                else
                {
                    // Otherwise the age runs from the payment date, and a balance is overdue only
                    // when that date is on or before DayEnd; a null PURCHASE_PAYMENT_DATE makes
                    // the DateTime cast throw.
                    row["DUE_DATE"] = row["PURCHASE_PAYMENT_DATE"];

                    if (DateTime.Compare((DateTime)row["DUE_DATE"], ReportPeriod.DayEnd) <= 0)
                    {
                        row["OVERDUE_AMOUNT"] = row["REMAIN_AMOUNT"];
                        row["OVERDUE_AMOUNT_EXTRA"] = row["REMAIN_AMOUNT_EXTRA"];
                    }
                    else
                    {
                        row["OVERDUE_AMOUNT"] = 0;
                        row["OVERDUE_AMOUNT_EXTRA"] = 0;
                    }
                }

                // Both sides are reduced to the date so time of day cannot shift the count; a due
                // date after DayEnd gives a negative number of days.
                TimeSpan ts = (ReportPeriod.DayEnd.Date - ((DateTime)row["DUE_DATE"]).Date);

                // Buckets are tested in order and the first match wins, so overlapping ranges
                // favour the earlier bucket, while an age in a gap or below INTERVAL_1_START
                // leaves every bucket at 0. Example: with INTERVAL_2 set to 31 and 60, a due date
                // 45 days before DayEnd gives ts.Days 45, and the overdue amount goes to C2 and
                // C2_EXTRA. The lowercase names such as "c1" still reach the C1 columns because
                // column lookup by name falls back to a case-insensitive match.
                if (ts.Days >= baseline[0] && ts.Days <= baseline[1])
                {
                    row["c1"] = row["OVERDUE_AMOUNT"];
                    row["c1_EXTRA"] = row["OVERDUE_AMOUNT_EXTRA"];
                }
                else if (ts.Days >= baseline[2] && ts.Days <= baseline[3])
                {
                    row["c2"] = row["OVERDUE_AMOUNT"];
                    row["c2_EXTRA"] = row["OVERDUE_AMOUNT_EXTRA"];
                }
                else if (ts.Days >= baseline[4] && ts.Days <= baseline[5])
                {
                    row["c3"] = row["OVERDUE_AMOUNT"];
                    row["c3_EXTRA"] = row["OVERDUE_AMOUNT_EXTRA"];
                }
                else if (ts.Days >= baseline[6] && ts.Days <= baseline[7])
                {
                    row["c4"] = row["OVERDUE_AMOUNT"];
                    row["c4_EXTRA"] = row["OVERDUE_AMOUNT_EXTRA"];
                }
                else if (ts.Days >= baseline[8])
                {
                    row["c5"] = row["OVERDUE_AMOUNT"];
                    row["c5_EXTRA"] = row["OVERDUE_AMOUNT_EXTRA"];
                }

                // EndEdit closes any pending edit and AcceptChanges marks the row Unchanged, so
                // the filled-in values are not left as pending modifications.
                row.EndEdit();
                row.AcceptChanges();
            }
            return;
        }
		
		/// <summary>
		/// Only DETAIL style opens the purchase, using PURCHASE_TRAN_ID and PURCHASE_PR_KEY from
		/// the row; any exception is passed on to the caller.
		/// </summary>
		public override void DrillDown(DataRow row)
        {
            try
            {
                if (Print_Style == "DETAIL")
                {
                    GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["PURCHASE_TRAN_ID"].ToString(),
                        row["PURCHASE_PR_KEY"]);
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
            return;
        }

		/// <summary>
		/// Once base.Prepare has run, the DECIMAL_DIGIT of specific report fields is set from
		/// system variables: OVERDUE_AMOUNT, C1 to C5 and REMAIN_AMOUNT use DECIMAL_AMOUNT, and
		/// REMAIN_AMOUNT_ORIG uses DECIMAL_AMOUNT_ORIG. Rows.Find searches the table's primary key
		/// and throws if it has none, and a field missing from the table is skipped.
		/// </summary>
		public override void Prepare()
        {
            base.Prepare();

            DataRow dr = sys_reportfield.DataTable.Rows.Find("OVERDUE_AMOUNT");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }

            dr = sys_reportfield.DataTable.Rows.Find("C1");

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
