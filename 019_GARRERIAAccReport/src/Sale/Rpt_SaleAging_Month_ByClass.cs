/*
 * Builds a month-based aging report of remaining sale amounts for each company-type organization,
 * broken down by PR_DETAIL class, with an optional block of ratio rows at the end. CalculateReport
 * has the base report load a TMP table per company and groups it into TMPSUM. It adds due-date,
 * overdue, credit-limit and bucket columns, then places each row's overdue amount into a bucket
 * column by whole 30-day months past its due date, using interval bounds read from the report
 * configuration. TMPSUM is then grouped by company and class into the template table. There
 * SumField totals the rows into a grand-total row and one header row per company, and each
 * company's class rows are numbered under its header. The baseline and ratioline fields are filled
 * by CalculateReport and read by its later steps, and mps_tt, set at construction, switches how
 * due dates and overdue amounts are derived.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace GARRERIA.AccReport.Sale
{
    /// <summary>
    /// Relies on Rpt_SalePayment for ProcessData, DataSet, ReportPeriod, Sys_Report_Config and
    /// Template_Table_Tmp, and overrides CalculateReport, DrillDown and Prepare; per-run state
    /// lives in the fields below and in base.DataSet.
    /// </summary>
    [Serializable]
    public class Rpt_SaleAging_Month_ByClass : GARRERIA.AccReport.Sale.Rpt_SalePayment
    {
        /// <summary>
        /// Interval bounds in months, stored as start/end pairs: index 2k holds
        /// INTERVAL_(k+1)_START and index 2k+1 its END, for intervals 1 to 12, while index 24 holds
        /// INTERVAL_13_START with no end, which opens a last bucket with no upper bound. Only the
        /// first baseline_count entries are read by CalculateReport.
        /// </summary>
        private int[] baseline = new int[25];
        /// <summary>
        /// Percent ratios DEBIT_PLAN_RATIO_1 to _5, matched by position to bucket columns C1 to C5.
        /// They are used only for the ratio and ratio-amount rows at the end of CalculateReport, so
        /// at most five buckets get a ratio.
        /// </summary>
        private int[] ratioline = new int[5];
        /// <summary>
        /// Mode switch. With "PS" the transaction date is taken as the due date and the whole
        /// remaining amount counts as overdue. Any other value derives due dates from payment terms
        /// and compares them with the report period.
        /// </summary>
        private string mps_tt = "PS";

        /// <summary>
        /// The base constructor always gets false as its third argument, and ps_tt replaces the
        /// "PS" default of mps_tt.
        /// </summary>
        public Rpt_SaleAging_Month_ByClass(string ma_baocao, GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string ps_tt)
            : base(ma_baocao, garreriaMain,false)
        {
            mps_tt = ps_tt;
        }
		/// <summary>
		/// Fills base.DataSet in a fixed order: TMP per company, TMPSUM with computed columns, then
		/// the template table with grouped, total and ratio rows. Each step reads columns or tables
		/// made by an earlier one, so the steps cannot be reordered.
		/// </summary>
		public override void CalculateReport()
		{
            // Rows.Find is used on these three tables below, and DataRowCollection.Find needs a
            // primary key on each of them; organization, detail and class ids are looked up
            // against those keys.
            System.Data.DataTable Dm_Organization = this.GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION");
            System.Data.DataTable Dm_Pr_Detail = this.GARRERIAMain.TableManager.LoadTableDefinition("DM_PR_DETAIL");
            System.Data.DataTable Dm_Pr_Detail_Class = this.GARRERIAMain.TableManager.LoadTableDefinition("DM_PR_DETAIL_CLASS");

            // Company ids are collected in DM_ORGANIZATION row order, and this order fixes the
            // block numbers 1, 2, 3 given to companies in the output.
            List<string> lstCompany = new List<string>(); 
            foreach (DataRow companyRow in Dm_Organization.Rows)
            {
                // Only organizations whose trimmed type equals COMPANY take part; other types get
                // neither a TMP load nor a block of their own in the output.
                if (companyRow["ORGANIZATION_TYPE"].ToString().Trim() == GARRERIA.Base.Business.OrganizationType.COMPANY)
                {
                    lstCompany.Add(companyRow["ORGANIZATION_ID"].ToString());
                    // Each call passes the TMP table name, the company id and that company's
                    // organization filter to the base loader; TMP is the table grouped just below.
                    base.ProcessData("TMP",companyRow["ORGANIZATION_ID"].ToString(), GARRERIA.Base.Business.Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, Dm_Organization, companyRow["ORGANIZATION_ID"].ToString())  );
                }
            }

            // Groups TMP into TMPSUM keyed by company, PR_DETAIL_ID, SBO number and transaction
            // date, with the three remaining-amount columns as value fields. The loops below also
            // read SALE_PAYMENT_TERM_ID, SALE_PAYMENT_DATE, BEGIN_AMOUNT, ORGANIZATION_ID,
            // ACCOUNT_ID and SALE_ITEM_ID from TMPSUM rows, so those columns must be present
            // there.
            GARRERIA.Base.Utilities.Functions.GroupTable(base.DataSet, "TMP", "TMPSUM", "PARENT_ORGANIZATION_ID,PR_DETAIL_ID,SALE_SBO_TRAN_NO,SALE_TRAN_DATE","REMAIN_AMOUNT,REMAIN_AMOUNT_ORIG,REMAIN_AMOUNT_EXTRA");

            // Each counter is raised only after its value is stored, so after its block it equals
            // the number of leading config keys read before the first exception. Example: if
            // reading INTERVAL_3_START throws, baseline_count is 4, giving two full intervals and
            // no open-ended bucket.
            int baseline_count = 0;
            int ratioline_count = 0;
            #region read data
            try
            {
                // If GetConfigValue or Convert.ToInt32 throws, for instance on text that is not an
                // integer, the rest of this block is skipped and later keys are not read even when
                // they exist.
                this.baseline[0] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_1_START"));
                baseline_count++;
                this.baseline[1] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_1_END"));
                baseline_count++;
                this.baseline[2] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_2_START"));
                baseline_count++;
                this.baseline[3] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_2_END"));
                baseline_count++;
                this.baseline[4] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_3_START"));
                baseline_count++;
                this.baseline[5] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_3_END"));
                baseline_count++;
                this.baseline[6] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_4_START"));
                baseline_count++;
                this.baseline[7] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_4_END"));
                baseline_count++;
                this.baseline[8] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_5_START"));
                baseline_count++;
                this.baseline[9] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_5_END"));
                baseline_count++;
                this.baseline[10] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_6_START"));
                baseline_count++;
                this.baseline[11] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_6_END"));
                baseline_count++;
                this.baseline[12] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_7_START"));
                baseline_count++;
                this.baseline[13] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_7_END"));
                baseline_count++;
                this.baseline[14] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_8_START"));
                baseline_count++;
                this.baseline[15] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_8_END"));
                baseline_count++;
                this.baseline[16] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_9_START"));
                baseline_count++;
                this.baseline[17] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_9_END"));
                baseline_count++;
                this.baseline[18] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_10_START"));
                baseline_count++;
                this.baseline[19] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_10_END"));
                baseline_count++;
                this.baseline[20] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_11_START"));
                baseline_count++;
                this.baseline[21] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_11_END"));
                baseline_count++;
                this.baseline[22] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_12_START"));
                baseline_count++;
                this.baseline[23] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_12_END"));
                baseline_count++;
                this.baseline[24] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_13_START"));
                baseline_count++;
            }
            catch (System.Exception) { };
            try
            {
                // Same cut-off rule as for the intervals: ratioline_count ends as the number of
                // leading ratios read, from 0 to 5.
                this.ratioline[0] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("DEBIT_PLAN_RATIO_1"));
                ratioline_count++;
                this.ratioline[1] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("DEBIT_PLAN_RATIO_2"));
                ratioline_count++;
                this.ratioline[2] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("DEBIT_PLAN_RATIO_3"));
                ratioline_count++;
                this.ratioline[3] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("DEBIT_PLAN_RATIO_4"));
                ratioline_count++;
                this.ratioline[4] = System.Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("DEBIT_PLAN_RATIO_5"));
                ratioline_count++;
            }
            catch (System.Exception) { }
            #endregion

            
            #region define new column TMPSUM
            // All computed columns are added to TMPSUM before any row is filled. Each amount
            // column gets DefaultValue 0 before it is added, and the loops below count on that for
            // the cells they leave unset, such as bucket columns a row does not fall into.
            DataColumn tmpSumColumn;
            // DUE_DATE has no default. Both branches of the row loop set it before it is cast to
            // DateTime for the month count.
            tmpSumColumn = new DataColumn("DUE_DATE", System.Type.GetType("System.DateTime"));
            base.DataSet.Tables["TMPSUM"].Columns.Add(tmpSumColumn);
            tmpSumColumn = new DataColumn("OVERDUE_AMOUNT", System.Type.GetType("System.Decimal"));
            tmpSumColumn.DefaultValue = 0;
            base.DataSet.Tables["TMPSUM"].Columns.Add(tmpSumColumn);
            tmpSumColumn = new DataColumn("OVERDUE_AMOUNT_EXTRA", System.Type.GetType("System.Decimal"));
            tmpSumColumn.DefaultValue = 0;
            base.DataSet.Tables["TMPSUM"].Columns.Add(tmpSumColumn);
            tmpSumColumn = new DataColumn("BEGIN_OVERDUE_AMOUNT", System.Type.GetType("System.Decimal"));
            tmpSumColumn.DefaultValue = 0;
            base.DataSet.Tables["TMPSUM"].Columns.Add(tmpSumColumn);
            tmpSumColumn = new DataColumn("BEGIN_OVERDUE_AMOUNT_EXTRA", System.Type.GetType("System.Decimal"));
            tmpSumColumn.DefaultValue = 0;
            base.DataSet.Tables["TMPSUM"].Columns.Add(tmpSumColumn);
            tmpSumColumn = new DataColumn("BEGIN_YEAR_OVERDUE_AMOUNT", System.Type.GetType("System.Decimal"));
            tmpSumColumn.DefaultValue = 0;
            base.DataSet.Tables["TMPSUM"].Columns.Add(tmpSumColumn);
            tmpSumColumn = new DataColumn("BEGIN_YEAR_OVERDUE_AMOUNT_EXTRA", System.Type.GetType("System.Decimal"));
            tmpSumColumn.DefaultValue = 0;
            base.DataSet.Tables["TMPSUM"].Columns.Add(tmpSumColumn);
            // The <= makes baseline_count / 2 + 1 bucket pairs: one per full interval plus one for
            // the open-ended bucket. Example: 25 bounds give 12 + 1 = 13 columns C1 to C13. 4
            // bounds give C1 to C3, and C3 stays 0 because no odd bound opens it.
            for (int i = 0; i <= baseline_count / 2; i++)
            {
                tmpSumColumn = new DataColumn("C" + (i+1).ToString(), System.Type.GetType("System.Decimal"));
                tmpSumColumn.DefaultValue = 0;
                base.DataSet.Tables["TMPSUM"].Columns.Add(tmpSumColumn);
                tmpSumColumn = new DataColumn("C" + (i + 1).ToString()+"_EXTRA", System.Type.GetType("System.Decimal"));
                tmpSumColumn.DefaultValue = 0;
                base.DataSet.Tables["TMPSUM"].Columns.Add(tmpSumColumn);
            }
            // CREDIT_LIMIT and CREDIT_LIMIT_ITEM stay 0 on rows for which SBO_FIXED or SBO_ITEM is
            // absent or empty, and that zero then decides the in-limit test of the second loop.
            tmpSumColumn = new DataColumn("CREDIT_LIMIT_ITEM", System.Type.GetType("System.Decimal"));
            tmpSumColumn.DefaultValue = 0;
            base.DataSet.Tables["TMPSUM"].Columns.Add(tmpSumColumn);
            tmpSumColumn = new DataColumn("CREDIT_LIMIT", System.Type.GetType("System.Decimal"));
            tmpSumColumn.DefaultValue = 0;
            base.DataSet.Tables["TMPSUM"].Columns.Add(tmpSumColumn);
            tmpSumColumn = new DataColumn("TOTAL_REMAIN_AMOUNT_SBO", System.Type.GetType("System.Decimal"));
            tmpSumColumn.DefaultValue = 0;
            base.DataSet.Tables["TMPSUM"].Columns.Add(tmpSumColumn);
            tmpSumColumn = new DataColumn("TOTAL_REMAIN_AMOUNT_SBO_ITEM", System.Type.GetType("System.Decimal"));
            tmpSumColumn.DefaultValue = 0;
            base.DataSet.Tables["TMPSUM"].Columns.Add(tmpSumColumn);
            tmpSumColumn = new DataColumn("IN_LIMIT_AMOUNT", System.Type.GetType("System.Decimal"));
            tmpSumColumn.DefaultValue = 0;
            base.DataSet.Tables["TMPSUM"].Columns.Add(tmpSumColumn);
            tmpSumColumn = new DataColumn("DUE_DAYS", System.Type.GetType("System.String"));
            tmpSumColumn.DefaultValue = 0;
            base.DataSet.Tables["TMPSUM"].Columns.Add(tmpSumColumn);

            tmpSumColumn = new DataColumn("ORGANIZATION_NAME", System.Type.GetType("System.String"));
            tmpSumColumn.DefaultValue = 0;
            base.DataSet.Tables["TMPSUM"].Columns.Add(tmpSumColumn);
            tmpSumColumn = new DataColumn("PR_DETAIL_CLASS_ID", System.Type.GetType("System.String"));
            tmpSumColumn.DefaultValue = 0;
            base.DataSet.Tables["TMPSUM"].Columns.Add(tmpSumColumn);
            tmpSumColumn = new DataColumn("PR_DETAIL_CLASS_NAME", System.Type.GetType("System.String"));
            tmpSumColumn.DefaultValue = 0;
            base.DataSet.Tables["TMPSUM"].Columns.Add(tmpSumColumn);
            // DATA_TYPE, LIST_ORDER and FONT_BOLD are the layout fields that every total, company,
            // class and ratio row built after the final grouping sets for itself.
            tmpSumColumn = new DataColumn("DATA_TYPE", System.Type.GetType("System.String"));
            tmpSumColumn.DefaultValue = "A";
            base.DataSet.Tables["TMPSUM"].Columns.Add(tmpSumColumn);
            tmpSumColumn = new DataColumn("LIST_ORDER", System.Type.GetType("System.String"));
            tmpSumColumn.DefaultValue = string.Empty;
            base.DataSet.Tables["TMPSUM"].Columns.Add(tmpSumColumn);
            tmpSumColumn = new DataColumn("FONT_BOLD", System.Type.GetType("System.Int16"));
            tmpSumColumn.DefaultValue = 0;
            base.DataSet.Tables["TMPSUM"].Columns.Add(tmpSumColumn);

            #endregion

            
            // The three key strings hold the previous row's trimmed values and drive the
            // group-change tests of both loops. They are not reset between the loops.
            int line_count = 0;
            string pr_detail_id = string.Empty;
            string pr_sbo_id = string.Empty;
            string sale_item_id = string.Empty;
            decimal totalremainamount = 0;
            decimal totalremainamountitem = 0;

            // Sorting by detail, then SBO number, then date puts all rows of one detail/SBO pair
            // next to each other in date order, which the running total below needs. Without this
            // sort a pair split across the view would restart its total.
            foreach (DataRowView row in new DataView(base.DataSet.Tables["TMPSUM"], "1=1", "PR_DETAIL_ID,SALE_SBO_TRAN_NO,SALE_TRAN_DATE", DataViewRowState.CurrentRows))
            {
                line_count++;
                #region data pre-calculation
                // Each lookup calls Find twice, and a missing key gives an empty string.
                // PR_DETAIL_CLASS_ID must be set before the next line, which finds the class name
                // by it.
                row["ORGANIZATION_NAME"] = Dm_Organization.Rows.Find(row["PARENT_ORGANIZATION_ID"]) == null ? string.Empty : Dm_Organization.Rows.Find(row["PARENT_ORGANIZATION_ID"])["ORGANIZATION_NAME"];
                row["PR_DETAIL_CLASS_ID"] = Dm_Pr_Detail.Rows.Find(row["PR_DETAIL_ID"]) != null ? Dm_Pr_Detail.Rows.Find(row["PR_DETAIL_ID"])["PR_DETAIL_CLASS_ID"] : string.Empty;
                row["PR_DETAIL_CLASS_NAME"] = Dm_Pr_Detail_Class.Rows.Find(row["PR_DETAIL_CLASS_ID"]) != null ? Dm_Pr_Detail_Class.Rows.Find(row["PR_DETAIL_CLASS_ID"])["PR_DETAIL_CLASS_NAME"] : string.Empty;

                // In "PS" mode every remaining amount counts as overdue from the transaction date,
                // and the BEGIN_* overdue columns keep their default 0.
                if (this.mps_tt == "PS")
                {
                    row["DUE_DATE"] = row["SALE_TRAN_DATE"];
                    row["OVERDUE_AMOUNT"] = row["REMAIN_AMOUNT"];
                    row["OVERDUE_AMOUNT_EXTRA"] = row["REMAIN_AMOUNT_EXTRA"];
                }
                else
                {
                    // Due date choice: with no payment term the ledger gives a due date for the
                    // detail and transaction date; a term with no SALE_PAYMENT_DATE falls back to
                    // the transaction date; otherwise the payment date is used. SALE_TRAN_DATE
                    // must be a non-null DateTime, since it is cast.
                    if (row["SALE_PAYMENT_TERM_ID"].ToString() == string.Empty)
                        row["DUE_DATE"] = GARRERIA.AccBusiness.Ledger.LedgerManager.GetDueDate(this.GARRERIAMain, row["PR_DETAIL_ID"].ToString(), (DateTime)row["SALE_TRAN_DATE"]);
                    else if (row["SALE_PAYMENT_DATE"] == System.DBNull.Value)
                        row["DUE_DATE"] = row["SALE_TRAN_DATE"];
                    else row["DUE_DATE"] = row["SALE_PAYMENT_DATE"];

                    // DateTime.Compare includes the time of day, and all three tests are
                    // inclusive. A due date equal to DayEnd counts as overdue at period end, one
                    // equal to DayStart as overdue at period start, and one equal to the first day
                    // of the current year as overdue at year start.
                    if (DateTime.Compare((DateTime)row["DUE_DATE"], this.ReportPeriod.DayEnd) <= 0)
                    {
                        row["OVERDUE_AMOUNT"] = row["REMAIN_AMOUNT"];
                        row["OVERDUE_AMOUNT_EXTRA"] = row["REMAIN_AMOUNT_EXTRA"];
                    }
                    else
                    {
                        row["OVERDUE_AMOUNT"] = 0;
                        row["OVERDUE_AMOUNT_EXTRA"] = 0;
                    }

                    if (DateTime.Compare((DateTime)row["DUE_DATE"], this.ReportPeriod.DayStart) <= 0)
                    {
                        // The BEGIN_* columns copy the opening BEGIN_AMOUNT values, not
                        // REMAIN_AMOUNT, for rows already due by the period start or the year
                        // start.
                        row["BEGIN_OVERDUE_AMOUNT"] = row["BEGIN_AMOUNT"];
                        row["BEGIN_OVERDUE_AMOUNT_EXTRA"] = row["BEGIN_AMOUNT_EXTRA"];
                    }
                    else
                    {
                        row["BEGIN_OVERDUE_AMOUNT"] = 0;
                        row["BEGIN_OVERDUE_AMOUNT_EXTRA"] = 0;
                    }

                    if (DateTime.Compare((DateTime)row["DUE_DATE"], this.GARRERIAMain.DayStartOfCurrentYear) <= 0)
                    {
                        row["BEGIN_YEAR_OVERDUE_AMOUNT"] = row["BEGIN_AMOUNT"];
                        row["BEGIN_YEAR_OVERDUE_AMOUNT_EXTRA"] = row["BEGIN_AMOUNT_EXTRA"];
                    }
                    else
                    {
                        row["BEGIN_YEAR_OVERDUE_AMOUNT"] = 0;
                        row["BEGIN_YEAR_OVERDUE_AMOUNT_EXTRA"] = 0;
                    }
                }

                // The result is read only by position: item 1 is a count and item 0 a type code.
                // Example: items {X, 30} give DUE_DAYS "30 " followed by the localized text of key
                // "DATE_TYPE_X". A count of "0" gives an empty string, and an empty code localizes
                // the empty key.
                object[] leadata = GARRERIA.AccBusiness.Ledger.LedgerManager.GetCreditDueDays(this.GARRERIAMain, row["PR_DETAIL_ID"].ToString().Trim(),(DateTime)row["SALE_TRAN_DATE"]);

                row["DUE_DAYS"] = leadata[1].ToString().Trim() == "0" ? string.Empty : leadata[1].ToString().Trim() + " " + this.GARRERIAMain.MsgManager.Localize(leadata[0].ToString().Trim() != string.Empty ? "DATE_TYPE_" + leadata[0].ToString() : leadata[0].ToString().Trim());

                // The return value of GetCreditLimit is not used here; the limits are taken from
                // the SBO_FIXED and SBO_ITEM tables of base.DataSet just below.
                GARRERIA.AccBusiness.Ledger.LedgerManager.GetCreditLimit(this.GARRERIAMain, row["ORGANIZATION_ID"].ToString(), row["ACCOUNT_ID"].ToString(), row["PR_DETAIL_ID"].ToString(), (DateTime)row["SALE_TRAN_DATE"]);

                // Only the first row of each table is read, however many rows it holds, and a
                // missing or empty table leaves that row's limit at 0.
                if (base.DataSet.Tables["SBO_FIXED"] != null && base.DataSet.Tables["SBO_FIXED"].Rows.Count > 0)
                {
                    row["CREDIT_LIMIT"] = base.DataSet.Tables["SBO_FIXED"].Rows[0]["CREDIT_LIMIT_FIXED"];
                }
                if (base.DataSet.Tables["SBO_ITEM"] != null && base.DataSet.Tables["SBO_ITEM"].Rows.Count > 0)
                {
                    row["CREDIT_LIMIT_ITEM"] = base.DataSet.Tables["SBO_ITEM"].Rows[0]["CREDIT_LIMIT_ITEM"];
                }

                // The first row of each customer/SBO group resets the running value to its own
                // REMAIN_AMOUNT. Each later row adds its REMAIN_AMOUNT to the running value, and
                // every row stores the running value in TOTAL_REMAIN_AMOUNT_SBO.
                if (row["SALE_SBO_TRAN_NO"].ToString().Trim() != pr_sbo_id || row["PR_DETAIL_ID"].ToString().Trim() != pr_detail_id)
                {
                    totalremainamount = (decimal)row["REMAIN_AMOUNT"];
                }
                else totalremainamount = (decimal)row["REMAIN_AMOUNT"] + totalremainamount;
                // Example: three sorted rows of one detail/SBO pair with REMAIN_AMOUNT 100, 50 and
                // -20 store 100, 150 and 130, and the next row of another SBO number stores its
                // own amount again. REMAIN_AMOUNT must be a non-null decimal, because it is
                // unboxed with a cast.
                row["TOTAL_REMAIN_AMOUNT_SBO"] = totalremainamount;

                #endregion

                #region calculation

                // Only the date parts are subtracted, so times of day are ignored. A due date
                // after DayEnd gives a negative span.
                TimeSpan ts = this.ReportPeriod.DayEnd.Date - ((DateTime)row["DUE_DATE"]).Date;
                // The integer division by 30 gives whole 30-day months, truncated toward zero
                // before the result becomes decimal. 29 days give 0, 75 days give 2 and -45 days
                // give -1, so rows not yet due get 0 or a negative month count.
                decimal overduedays = ts.Days == 0 ? 0 : ts.Days / 30; // tinh theo thang

                // Each full interval is half-open, with the start included and the end excluded,
                // and only positive overdue amounts are placed. Example: bounds 0, 3, 3, 6 and 6
                // (baseline_count 5) put 2 months in C1 and 3 months in C2. Overlapping bounds
                // copy one amount into more than one column, and a month count outside every
                // interval leaves all C columns at 0.
                for (int i = 0; i < baseline_count / 2; i++)
                {
                    if (overduedays >= baseline[2 * i] && overduedays < baseline[2 * i + 1] && System.Convert.ToDecimal(row["OVERDUE_AMOUNT"]) > 0)
                    {
                        row["C"+(i+1).ToString()] = row["OVERDUE_AMOUNT"];
                        row["C" + (i + 1).ToString()+"_EXTRA"] = row["OVERDUE_AMOUNT_EXTRA"];
                    }
                }
                // An odd baseline_count means the last bound read was a START with no END. That
                // bound opens the last column C(baseline_count / 2 + 1) for every month count at
                // or above it, so in the example above 7 months land in C3. With an even count
                // this column is never filled.
                if (baseline_count % 2 == 1 && overduedays >= baseline[baseline_count - 1] && System.Convert.ToDecimal(row["OVERDUE_AMOUNT"]) > 0)
                {
                    row["C" + (baseline_count / 2 + 1)] = row["OVERDUE_AMOUNT"];
                    row["C" + (baseline_count / 2 + 1)+"_EXTRA"] = row["OVERDUE_AMOUNT_EXTRA"];
                }

                #endregion
                // The keys are stored after bucketing, so the next row compares against this one.
                // They are trimmed to match the trimmed comparisons above.
                pr_detail_id = row["PR_DETAIL_ID"].ToString().Trim();
                pr_sbo_id = row["SALE_SBO_TRAN_NO"].ToString().Trim();
            }

            // This pass adds SALE_ITEM_ID to the sort, so rows of one detail/SBO/item triple are
            // adjacent. pr_detail_id and pr_sbo_id still hold the last row of the first pass while
            // sale_item_id starts empty, so the first row here restarts the total unless all three
            // keys match those values.
            foreach (DataRowView row in new DataView(base.DataSet.Tables["TMPSUM"], "1=1", "PR_DETAIL_ID,SALE_SBO_TRAN_NO,SALE_ITEM_ID,SALE_TRAN_DATE", DataViewRowState.CurrentRows))
            {
                if (row["PR_DETAIL_ID"].ToString().Trim() != pr_detail_id || row["SALE_SBO_TRAN_NO"].ToString().Trim() != pr_sbo_id || row["SALE_ITEM_ID"].ToString().Trim() != sale_item_id)
                {
                    totalremainamountitem = (decimal)row["REMAIN_AMOUNT"];
                }
                else totalremainamountitem = (decimal)row["REMAIN_AMOUNT"] + totalremainamountitem;
                row["TOTAL_REMAIN_AMOUNT_SBO_ITEM"] = totalremainamountitem;

                pr_detail_id = row["PR_DETAIL_ID"].ToString().Trim();
                pr_sbo_id = row["SALE_SBO_TRAN_NO"].ToString().Trim();
                sale_item_id = row["SALE_ITEM_ID"].ToString().Trim();
                // IN_LIMIT_AMOUNT is set only when the row's amount is positive and both running
                // totals are within their limits; otherwise it stays 0. The SBO total comes from
                // the first pass and spans all items of the pair. Example: item limit 500, SBO
                // limit 1000, item total 400 and SBO total 900 count the row as in limit. With
                // both limits left at 0, a positive row passes only if earlier negative amounts
                // keep both totals at or below 0.
                if ((decimal)row["REMAIN_AMOUNT"] > 0 && (decimal)row["TOTAL_REMAIN_AMOUNT_SBO_ITEM"] <= (decimal)row["CREDIT_LIMIT_ITEM"] && (decimal)row["TOTAL_REMAIN_AMOUNT_SBO"] <= (decimal)row["CREDIT_LIMIT"])
                {
                    row["IN_LIMIT_AMOUNT"] = row["REMAIN_AMOUNT"];
                }

            }


            // Only the first ratioline_count bucket columns are carried into the class-level
            // grouping. The cap here limits the count to the bucket columns created above.
            string gfield = string.Empty;
            // Example: with 4 bounds there are 3 bucket columns, so a ratioline_count of 5 becomes
            // 3.
            if (baseline_count / 2 + 1 < ratioline_count){
                ratioline_count = baseline_count / 2 + 1;
            }

            // Each pass puts a comma before the column name, so gfield can be appended to the
            // value-field list as it stands. Example: a count of 3 gives ",C1,C2,C3", and a count
            // of 0 leaves it empty, so no bucket column is summed.
            for (int i = 0; i < ratioline_count; i++)
            {
                gfield = gfield + ",C" + (i + 1).ToString();
            }

            // Groups TMPSUM by company and class into the template table, with the amount,
            // overdue, in-limit and begin-overdue columns plus the capped bucket columns as value
            // fields; the *_EXTRA bucket columns are not in this list. SumField and the company
            // loop below both work on this table.
            GARRERIA.Base.Utilities.Functions.GroupTable(base.DataSet, "TMPSUM", Template_Table_Tmp, "PARENT_ORGANIZATION_ID,PR_DETAIL_CLASS_ID", "REMAIN_AMOUNT,REMAIN_AMOUNT_ORIG,REMAIN_AMOUNT_EXTRA,OVERDUE_AMOUNT,OVERDUE_AMOUNT_EXTRA,IN_LIMIT_AMOUNT,BEGIN_OVERDUE_AMOUNT,BEGIN_OVERDUE_AMOUNT_EXTRA,BEGIN_YEAR_OVERDUE_AMOUNT,BEGIN_YEAR_OVERDUE_AMOUNT_EXTRA" + gfield);

            // xu ly các sheet
            DataTable dt = base.DataSet .Tables[Template_Table_Tmp];
            DataRow newrow;
            newrow = dt.NewRow();
            #region tao dong A0 tong
            // Every new row first gets a value in each column by type: empty text, today's date, a
            // new Guid, or 0 for any other type. No cell is left DBNull for the decimal casts in
            // SumField.
            foreach (DataColumn column in dt.Columns)
            {
                if (column.DataType == System.Type.GetType("System.String"))
                {
                    newrow[column.ColumnName] = string.Empty;
                }
                else if (column.DataType == System.Type.GetType("System.DateTime"))
                {
                    newrow[column.ColumnName] = System.DateTime.Today;
                }
                else if (column.DataType == System.Type.GetType("System.Guid"))
                {
                    newrow[column.ColumnName] = System.Guid.NewGuid();
                }
                else newrow[column.ColumnName] = 0;
            }

            // Grand-total row: the marker "A" in DATA_TYPE, PARENT_ORGANIZATION_ID and LIST_ORDER
            // sets it apart from company rows, which carry company ids and block numbers.
            newrow["DATA_TYPE"] = "A";
            newrow["PARENT_ORGANIZATION_ID"] = "A";
            newrow["LIST_ORDER"] = "A";
            newrow["FONT_BOLD"] = 1;
            newrow["ORGANIZATION_NAME"] = "TỔNG CỘNG CÔNG NỢ";
            // SumField runs before this row is added, so the totals cover only the grouped class
            // rows. Adding the row first would make it part of its own sums and double every
            // total.
            newrow["REMAIN_AMOUNT"] = this.SumField("REMAIN_AMOUNT", string.Empty);
            newrow["REMAIN_AMOUNT_ORIG"] = this.SumField("REMAIN_AMOUNT_ORIG", string.Empty);
            newrow["REMAIN_AMOUNT_EXTRA"] = this.SumField("REMAIN_AMOUNT_EXTRA", string.Empty);
            newrow["OVERDUE_AMOUNT"] = this.SumField("OVERDUE_AMOUNT", string.Empty);
            newrow["OVERDUE_AMOUNT_EXTRA"] = this.SumField("OVERDUE_AMOUNT_EXTRA", string.Empty);
            // This second cap changes ratioline_count only when baseline_count is 0. Example: with
            // no bounds read, the first cap leaves 1 and this one makes it 0, so no bucket totals
            // are written and the ratio block at the end is skipped. The same check before each
            // later block then never changes anything.
            if (baseline_count < ratioline_count)
            {
                ratioline_count= baseline_count;
            }
            for (int i = 0; i < ratioline_count; i++)
            {
                // Only the first ratioline_count buckets get totals, and any later C columns of
                // this row stay 0 from the type-based fill.
                newrow["C" + (i+1).ToString()] = this.SumField("C" + (i+1).ToString(), string.Empty);
            }
            // totalrow keeps a reference to the grand-total row; the ratio-amount row at the end
            // multiplies its bucket totals by the ratios.
            DataRow totalrow =  newrow;
            dt.Rows.Add(newrow);
            #endregion

            int nline_count = 0;
            int nline_count2 = 0;
            foreach (string comp in lstCompany)
            {
                #region  xu ly dong
                // nline_count numbers the company blocks 1, 2, 3 in lstCompany order. nline_count2
                // restarts at 0 for each company to number that company's class rows.
                nline_count++;
                nline_count2 = 0;
                newrow = dt.NewRow();
                foreach (DataColumn column in dt.Columns)
                {
                    if (column.DataType == System.Type.GetType("System.String"))
                    {
                        newrow[column.ColumnName] = string.Empty;
                    }
                    else if (column.DataType == System.Type.GetType("System.DateTime"))
                    {
                        newrow[column.ColumnName] = System.DateTime.Today;
                    }
                    else if (column.DataType == System.Type.GetType("System.Guid"))
                    {
                        newrow[column.ColumnName] = System.Guid.NewGuid();
                    }
                    else newrow[column.ColumnName] = 0;
                }
                // Company header row: DATA_TYPE is "A" plus the block number and LIST_ORDER is the
                // bare number, e.g. "A2" and "2" for the second company. Its sums are taken before
                // it is added, so they cover only that company's class rows.
                newrow["DATA_TYPE"] = "A" + nline_count.ToString();
                newrow["PARENT_ORGANIZATION_ID"] = comp;
                newrow["LIST_ORDER"] = nline_count.ToString();
                newrow["FONT_BOLD"] = 1;
                newrow["ORGANIZATION_NAME"] = Dm_Organization.Rows.Find(comp) == null ? string.Empty : Dm_Organization.Rows.Find(comp)["ORGANIZATION_NAME"];
                newrow["COMMENTS"] = Dm_Organization.Rows.Find(comp) == null ? string.Empty : Dm_Organization.Rows.Find(comp)["ORGANIZATION_NAME"];
                newrow["REMAIN_AMOUNT"] = this.SumField("REMAIN_AMOUNT", comp);
                newrow["REMAIN_AMOUNT_ORIG"] = this.SumField("REMAIN_AMOUNT_ORIG", comp);
                newrow["REMAIN_AMOUNT_EXTRA"] = this.SumField("REMAIN_AMOUNT_EXTRA", comp);
                newrow["OVERDUE_AMOUNT"] = this.SumField("OVERDUE_AMOUNT", comp);
                newrow["OVERDUE_AMOUNT_EXTRA"] = this.SumField("OVERDUE_AMOUNT_EXTRA", comp);
                if (baseline_count < ratioline_count)
                {
                    ratioline_count= baseline_count;
                }
                for (int i = 0; i < ratioline_count; i++)
                {
                    newrow["C" + (i+1).ToString()] = this.SumField("C" + (i+1).ToString(), comp);
                }
                dt.Rows.Add(newrow);

                // The view selects this company's rows except the header just added, whose
                // LIST_ORDER is the bare block number, sorted by class id. Replace doubles single
                // quotes so an id containing one stays a valid filter literal. Each row then gets
                // LIST_ORDER block.NN, e.g. "2.01", "2.02", with PadLeft giving two digits up to
                // 99.
                foreach (DataRowView row in new DataView(dt, "PARENT_ORGANIZATION_ID = '" + comp.Replace("'", "''") + "' and LIST_ORDER <> '"+nline_count.ToString()+"'", "PR_DETAIL_CLASS_ID", DataViewRowState.CurrentRows))
                {
                    nline_count2++;
                    row["DATA_TYPE"] = "A" + nline_count.ToString();
                    row["LIST_ORDER"] = nline_count.ToString () + "."+ nline_count2.ToString().Trim().PadLeft(2, '0');
                    row["FONT_BOLD"] = 0;
                    // ORGANIZATION_NAME is overwritten with the class name, or an empty string
                    // when the class id is not found, so each class row shows its class under the
                    // company header.
                    row["ORGANIZATION_NAME"] = Dm_Pr_Detail_Class.Rows.Find(row["PR_DETAIL_CLASS_ID"]) == null ? string.Empty : Dm_Pr_Detail_Class.Rows.Find(row["PR_DETAIL_CLASS_ID"])["PR_DETAIL_CLASS_NAME"];
                }
                #endregion
            }
            // The ratio block is added only when at least one ratio and one bound were read. Its
            // rows carry DATA_TYPE "B", PARENT_ORGANIZATION_ID "B" or "01" to "04", and LIST_ORDER
            // 0 to 4.
            if (ratioline_count > 0)
            {

                // Accumulates the ratio amounts of all buckets for the OVERDUE_AMOUNT cell of the
                // ratio-amount row.
                decimal TotalRowFinalAmount = 0;

                newrow = dt.NewRow();
                #region dong trong
                foreach (DataColumn column in dt.Columns)
                {
                    if (column.DataType == System.Type.GetType("System.String"))
                    {
                        newrow[column.ColumnName] = string.Empty;
                    }
                    else if (column.DataType == System.Type.GetType("System.DateTime"))
                    {
                        newrow[column.ColumnName] = System.DateTime.Today;
                    }
                    else if (column.DataType == System.Type.GetType("System.Guid"))
                    {
                        newrow[column.ColumnName] = System.Guid.NewGuid();
                    }
                    else newrow[column.ColumnName] = 0;
                }
                // Block header row with a fixed caption and every amount set to 0.
                newrow["DATA_TYPE"] = "B";
                newrow["PARENT_ORGANIZATION_ID"] = "B";
                newrow["FONT_BOLD"] = 1;
                newrow["LIST_ORDER"] = 0;
                newrow["ORGANIZATION_NAME"] = "PHẦN TRÍCH LẬP DỰ PHÒNG";
                newrow["REMAIN_AMOUNT"] = 0;
                newrow["REMAIN_AMOUNT_ORIG"] = 0;
                newrow["REMAIN_AMOUNT_EXTRA"] = 0;
                newrow["OVERDUE_AMOUNT"] = 0;
                newrow["OVERDUE_AMOUNT_EXTRA"] = 0;
                if (baseline_count < ratioline_count)
                {
                    ratioline_count= baseline_count;
                }
                for (int i = 0; i < ratioline_count; i++)
                {
                    newrow["C" + (i + 1).ToString()] = 0;
                }
                dt.Rows.Add(newrow);
                #endregion

                #region tra ve dong ti le trich lap
                newrow = dt.NewRow();
                foreach (DataColumn column in dt.Columns)
                {
                    if (column.DataType == System.Type.GetType("System.String"))
                    {
                        newrow[column.ColumnName] = string.Empty;
                    }
                    else if (column.DataType == System.Type.GetType("System.DateTime"))
                    {
                        newrow[column.ColumnName] = System.DateTime.Today;
                    }
                    else if (column.DataType == System.Type.GetType("System.Guid"))
                    {
                        newrow[column.ColumnName] = System.Guid.NewGuid();
                    }
                    else newrow[column.ColumnName] = 0;
                }
                // Ratio row: each bucket and its _EXTRA column hold the configured percent as it
                // was read, e.g. 30 for 30 percent.
                newrow["DATA_TYPE"] = "B";
                newrow["LIST_ORDER"] = 1;
                newrow["PARENT_ORGANIZATION_ID"] = "01" ;
                newrow["ORGANIZATION_NAME"] = "Mức trích lập (%)";
                newrow["COMMENTS"] = "Mức trích lập (%)";
                if (baseline_count < ratioline_count)
                {
                    ratioline_count= baseline_count;
                }
                for (int i = 0; i < ratioline_count; i++)
                {
                    newrow["C" + (i + 1).ToString()] = this.ratioline[i];
                    newrow["C" + (i + 1).ToString()+"_EXTRA"] = this.ratioline[i];
                }
                dt.Rows.Add(newrow);
                #endregion


                #region tra ve dong gia tri trich lap cuoi nam
                newrow = dt.NewRow();
                foreach (DataColumn column in dt.Columns)
                {
                    if (column.DataType == System.Type.GetType("System.String"))
                    {
                        newrow[column.ColumnName] = string.Empty;
                    }
                    else if (column.DataType == System.Type.GetType("System.DateTime"))
                    {
                        newrow[column.ColumnName] = System.DateTime.Today;
                    }
                    else if (column.DataType == System.Type.GetType("System.Guid"))
                    {
                        newrow[column.ColumnName] = System.Guid.NewGuid();
                    }
                    else newrow[column.ColumnName] = 0;
                }
                newrow["DATA_TYPE"] = "B";
                newrow["PARENT_ORGANIZATION_ID"] ="02" ;
                newrow["LIST_ORDER"] = 2;
                newrow["ORGANIZATION_NAME"] = "Giá trị trích lập dự phòng";
                newrow["COMMENTS"] = "Giá trị trích lập dự phòng";
                if (baseline_count < ratioline_count)
                {
                    ratioline_count= baseline_count;
                }
                for (int i = 0; i < ratioline_count; i++)
                {
                    // Each bucket holds the grand-total bucket times its percent over 100, worked
                    // out in decimal, so fractions are kept. Example: bucket totals 1,005 and
                    // 2,000 with ratios 30 and 50 give 301.5 and 1,000, and OVERDUE_AMOUNT becomes
                    // 1,301.5.
                    newrow["C" + (i + 1).ToString()] = (decimal)totalrow["C" + (i + 1).ToString()] * this.ratioline[i] / 100;
                    TotalRowFinalAmount = TotalRowFinalAmount + (decimal)totalrow["C" + (i + 1).ToString()] * this.ratioline[i] / 100;
                }
                newrow["OVERDUE_AMOUNT"] = TotalRowFinalAmount;
                dt.Rows.Add(newrow);
                #endregion

                #region tra ve dong gia tri trich lap dau ky
                newrow = dt.NewRow();
                foreach (DataColumn column in dt.Columns)
                {
                    if (column.DataType == System.Type.GetType("System.String"))
                    {
                        newrow[column.ColumnName] = string.Empty;
                    }
                    else if (column.DataType == System.Type.GetType("System.DateTime"))
                    {
                        newrow[column.ColumnName] = System.DateTime.Today;
                    }
                    else if (column.DataType == System.Type.GetType("System.Guid"))
                    {
                        newrow[column.ColumnName] = System.Guid.NewGuid();
                    }
                    else newrow[column.ColumnName] = 0;
                }
                newrow["DATA_TYPE"] = "B";
                // Every bucket cell of this row is set to 0, and OVERDUE_AMOUNT keeps the 0 from
                // the type-based fill.
                newrow["PARENT_ORGANIZATION_ID"] = "03";
                newrow["LIST_ORDER"] = 3;
                newrow["ORGANIZATION_NAME"] = "Giá trị đã trích lập đến đầu kỳ báo cáo";
                newrow["COMMENTS"] = "Giá trị đã trích lập đến đầu kỳ báo cáo";
                if (baseline_count < ratioline_count)
                {
                    ratioline_count= baseline_count;
                }
                for (int i = 0; i < ratioline_count; i++)
                {
                    newrow["C" + (i + 1).ToString()] = 0;
                }
                dt.Rows.Add(newrow);
                #endregion

                #region tra ve dong gia tri trich lap thieu
                newrow = dt.NewRow();
                foreach (DataColumn column in dt.Columns)
                {
                    if (column.DataType == System.Type.GetType("System.String"))
                    {
                        newrow[column.ColumnName] = string.Empty;
                    }
                    else if (column.DataType == System.Type.GetType("System.DateTime"))
                    {
                        newrow[column.ColumnName] = System.DateTime.Today;
                    }
                    else if (column.DataType == System.Type.GetType("System.Guid"))
                    {
                        newrow[column.ColumnName] = System.Guid.NewGuid();
                    }
                    else newrow[column.ColumnName] = 0;
                }
                newrow["DATA_TYPE"] = "B";
                // Same layout as row "03", also with every bucket set to 0.
                newrow["PARENT_ORGANIZATION_ID"] = "04";
                newrow["LIST_ORDER"] = 4;
                newrow["ORGANIZATION_NAME"] = "Giá trị trích lập thêm";
                newrow["COMMENTS"] = "Giá trị trích lập thêm";
                if (baseline_count < ratioline_count)
                {
                    ratioline_count= baseline_count;
                }
                for (int i = 0; i < ratioline_count; i++)
                {
                    newrow["C" + (i + 1).ToString()] = 0 ;
                }
                dt.Rows.Add(newrow);
                #endregion


            }
		}

        /// <summary>
        /// Sums one column over the template table: all rows for an empty organization_id,
        /// otherwise only rows whose trimmed PARENT_ORGANIZATION_ID equals organization_id, which
        /// is not trimmed. The table is read as it is at call time, so only rows added before the
        /// call count, and each call scans every row. The unboxing cast throws for a DBNull or
        /// non-decimal cell.
        /// </summary>
        private decimal SumField(string fieldname, string organization_id)
        {
            decimal summary = 0;
            foreach (DataRow row in base.DataSet.Tables[Template_Table_Tmp].Rows)
            {
                if (organization_id != string.Empty)
                {
                    if (row["PARENT_ORGANIZATION_ID"].ToString().Trim() == organization_id)
                    {
                        summary = summary + (decimal)row[fieldname];
                    }
                }
                else
                    summary = summary + (decimal)row[fieldname];
            }
            return summary;
        }

        /// <summary>
        /// Opens the source transaction of the clicked row only when the print style is "DETAIL",
        /// and does nothing for other styles. The row must carry SALE_TRAN_ID and SALE_PR_KEY.
        /// GARRERIAException is rethrown as is, and any other exception is rethrown from this
        /// method.
        /// </summary>
        public override void DrillDown(DataRow row)
		{
		   try 
		   { 
				if (base.Print_Style =="DETAIL")
				{
					GARRERIA.Base.Forms.GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["SALE_TRAN_ID"].ToString(), row["SALE_PR_KEY"]);
				}
			}
			catch (GARRERIA.Base.Systems.GARRERIAException)
			{ throw; }
			catch (System.Exception ex)
			{ throw ex; }
		  
		}

		/// <summary>
		/// Runs base.Prepare first, then sets DECIMAL_DIGIT on the report field rows found by name.
		/// OVERDUE_AMOUNT, C1 to C5 and REMAIN_AMOUNT take DECIMAL_AMOUNT, and REMAIN_AMOUNT_ORIG
		/// takes DECIMAL_AMOUNT_ORIG. Fields that are not found are skipped, and bucket fields from
		/// C6 on are not touched here.
		/// </summary>
		public override void Prepare()
		{
			base.Prepare ();

            DataRow dr;

            dr =  this.sys_reportfield.DataTable.Rows.Find("OVERDUE_AMOUNT");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }
            dr = this.sys_reportfield.DataTable.Rows.Find("C1");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }
            dr = this.sys_reportfield.DataTable.Rows.Find("C2");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }
            dr = this.sys_reportfield.DataTable.Rows.Find("C3");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }
            dr = this.sys_reportfield.DataTable.Rows.Find("C4");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }
            dr = this.sys_reportfield.DataTable.Rows.Find("C5");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }
            dr = this.sys_reportfield.DataTable.Rows.Find("REMAIN_AMOUNT_ORIG");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            }
            dr = this.sys_reportfield.DataTable.Rows.Find("REMAIN_AMOUNT");
            if (dr != null)
            {
                dr["DECIMAL_DIGIT"] = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }
        }

    }
}
