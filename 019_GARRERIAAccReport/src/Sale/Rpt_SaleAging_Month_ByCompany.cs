/*
 * Builds an aging table of unpaid sale balances, puts each overdue amount into a month bucket,
 * then regroups the table and appends a total row and provisioning rows. CalculateReport fills raw
 * rows through the inherited ProcessData and groups them into Template_Table_Tmp. It then adds
 * computed columns and makes two sorted passes: the first sets due dates, overdue amounts, running
 * order totals and month buckets, and the second sets running item totals and the within-limit
 * amount. Interval bounds and provisioning percentages come from report configuration and are kept
 * in the baseline and ratioline fields. The PR_DETAIL_BY_ITEM system variable is set to 1 when it
 * reads 0, and the value read is written back at the end of the method. Prepare sets decimal
 * places for the amount fields, and DrillDown opens a source transaction in the detail print
 * style.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
namespace GARRERIA.AccReport.Sale
{
    /// <summary>
    /// The group argument picks the final grouping: "COMPANY" groups by parent organization,
    /// "PR_DETAIL_ID" by detail, and any other value by detail class. The ps_tt argument decides
    /// whether the due date is the transaction date ("PS") or is worked out from payment terms.
    /// </summary>
    [Serializable]
    public class Rpt_SaleAging_Month_ByCompany : Rpt_SalePayment
    {
        #region Private variants
        /// <summary>
        /// Holds up to 12 start/end pairs of month thresholds followed by one open-ended start,
        /// read in order from INTERVAL_1_START to INTERVAL_13_START. Slot 2k is the inclusive lower
        /// bound and slot 2k+1 the exclusive upper bound of bucket C(k+1). Only the first
        /// so_luong_moc slots are used in a run.
        /// </summary>
        int[] baseline = new int[25];
        /// <summary>
        /// Provisioning percentages read from DEBIT_PLAN_RATIO_1 to DEBIT_PLAN_RATIO_5;
        /// ratioline[j] applies to bucket column C(j+1).
        /// </summary>
        int[] ratioline = new int[5];





        /// <summary>
        /// Compared with "PS" in CalculateReport; any other value turns on the payment-term due
        /// dates and fills the beginning-overdue columns.
        /// </summary>
        string mps_tt = "PS";
        #endregion
        /// <summary>
        /// Grouping mode from the constructor; only "COMPANY" and "PR_DETAIL_ID" are tested for,
        /// and every other value is handled as detail-class grouping.
        /// </summary>
        string group = string.Empty;

        #region Constructor

        /// <summary>
        /// Both values are stored as given, with no check, so an unrecognised group value falls
        /// through to the detail-class path.
        /// </summary>
        public Rpt_SaleAging_Month_ByCompany(string ma_baocao, GARRERIAMain garreriaMain, string ps_tt, string group)
            : base(ma_baocao, garreriaMain, false)
        {
            this.mps_tt = ps_tt;
            this.group = group;
        }


        #endregion
        #region IReport Members

        /// <summary>
        /// The steps depend on their order. ProcessData fills TMP, the first GroupTable builds
        /// Template_Table_Tmp, and columns are added before the passes read them. The second pass
        /// compares against TOTAL_REMAIN_AMOUNT_SBO set by the first. SumField runs after the final
        /// regrouping, so the total row adds up grouped rows.
        /// </summary>
        public override void CalculateReport()
        {
            // dtTable is filled only in company mode and dtTable2/dtTable3 only in the other
            // modes; the first pass reads the set that matches the mode.
            DataTable dtTable = new DataTable();
            DataTable dtTable2 = new DataTable();
            DataTable dtTable3 = new DataTable();
            string group_fields = string.Empty;



            // The value read here is written back at the end of the method; a 0 is replaced by 1
            // for the data load and the calculations.
            short iPercentDetail = Convert.ToInt16(this.GARRERIAMain.SystemVars.GetSystemVar("PR_DETAIL_BY_ITEM"));
            if (iPercentDetail == 0)
                this.GARRERIAMain.SystemVars.SetSystemVarInt("PR_DETAIL_BY_ITEM", 1);


            // Company mode runs ProcessData once for each active organization of type COMPANY,
            // each call limited by that company's organization filter, so TMP gathers the rows of
            // every such company before grouping. dtTable is kept for the name lookup in the first
            // pass.
            if (group == "COMPANY")
            {
                dtTable = this.GARRERIAMain.TableManager.LoadTableWithFilter("DM_ORGANIZATION", "ACTIVE = 1");
                group_fields = "PARENT_ORGANIZATION_ID";
                foreach (DataRow drow_temporary in dtTable.Rows)
                {
                    if (drow_temporary["ORGANIZATION_TYPE"].ToString().Trim() == OrganizationType.COMPANY)
                    {
                        string strOrgFilterPath = Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, dtTable, drow_temporary["ORGANIZATION_ID"].ToString());
                        ProcessData("TMP", drow_temporary["ORGANIZATION_ID"].ToString(), strOrgFilterPath);
                    }
                }
            }
            else
            {
                // The other modes load the detail and detail class tables for name lookups and run
                // ProcessData once with no organization filter.
                dtTable2 = this.GARRERIAMain.TableManager.LoadTableWithFilter("DM_PR_DETAIL", "ACTIVE = 1");
                dtTable3 = this.GARRERIAMain.TableManager.LoadTableWithFilter("DM_PR_DETAIL_CLASS", "ACTIVE = 1");
                group_fields = "PR_DETAIL_ID";
                ProcessData("TMP", string.Empty, string.Empty);
            }

            // Collapses TMP into Template_Table_Tmp with one row per group field and transaction
            // date, summing the three remaining-amount columns. All later steps work on
            // Template_Table_Tmp.
            GARRERIA.Base.Utilities.Functions.GroupTable(this.DataSet, "TMP", Template_Table_Tmp, group_fields + ",SALE_TRAN_DATE",
             "REMAIN_AMOUNT,REMAIN_AMOUNT_ORIG,REMAIN_AMOUNT_EXTRA");


            int so_luong_moc = 0;
            int so_luong_muc_trich = 0;

            // Bounds are read in sequence and so_luong_moc counts the ones read. The first read or
            // conversion that throws ends the block silently, so so_luong_moc is the number of
            // leading bounds available. Example: if INTERVAL_3_START throws, so_luong_moc is 4 and
            // only baseline[0..3] are used.
            try
            {
                this.baseline[0] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_1_START"));
                so_luong_moc++;
                this.baseline[1] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_1_END"));
                so_luong_moc++;
                this.baseline[2] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_2_START"));
                so_luong_moc++;
                this.baseline[3] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_2_END"));
                so_luong_moc++;
                this.baseline[4] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_3_START"));
                so_luong_moc++;
                this.baseline[5] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_3_END"));
                so_luong_moc++;
                this.baseline[6] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_4_START"));
                so_luong_moc++;
                this.baseline[7] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_4_END"));
                so_luong_moc++;
                this.baseline[8] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_5_START"));
                so_luong_moc++;
                this.baseline[9] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_5_END"));
                so_luong_moc++;

                this.baseline[10] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_6_START"));
                so_luong_moc++;
                this.baseline[11] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_6_END"));
                so_luong_moc++;
                this.baseline[12] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_7_START"));
                so_luong_moc++;
                this.baseline[13] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_7_END"));
                so_luong_moc++;
                this.baseline[14] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_8_START"));
                so_luong_moc++;
                this.baseline[15] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_8_END"));
                so_luong_moc++;
                this.baseline[16] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_9_START"));
                so_luong_moc++;
                this.baseline[17] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_9_END"));
                so_luong_moc++;
                this.baseline[18] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_10_START"));
                so_luong_moc++;
                this.baseline[19] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_10_END"));
                so_luong_moc++;
                this.baseline[20] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_11_START"));
                so_luong_moc++;
                this.baseline[21] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_11_END"));
                so_luong_moc++;
                this.baseline[22] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_12_START"));
                so_luong_moc++;
                this.baseline[23] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_12_END"));
                so_luong_moc++;
                this.baseline[24] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("INTERVAL_13_START"));
                so_luong_moc++;

            }
            catch (Exception)
            {
            }

            // Percentages are read the same way, so so_luong_muc_trich ends between 0 and 5: the
            // number of leading ratios that converted.
            try
            {
                this.ratioline[0] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("DEBIT_PLAN_RATIO_1"));
                so_luong_muc_trich++;
                this.ratioline[1] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("DEBIT_PLAN_RATIO_2"));
                so_luong_muc_trich++;
                this.ratioline[2] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("DEBIT_PLAN_RATIO_3"));
                so_luong_muc_trich++;
                this.ratioline[3] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("DEBIT_PLAN_RATIO_4"));
                so_luong_muc_trich++;
                this.ratioline[4] = Convert.ToInt32(this.Sys_Report_Config.GetConfigValue("DEBIT_PLAN_RATIO_5"));
                so_luong_muc_trich++;

            }
            catch (Exception)
            {
            }

            // Columns added to a table that already has rows give those rows the column default,
            // so amounts the passes do not set stay 0. DUE_DATE has no default and starts as
            // DBNull.
            DataColumn drow_tmp = new DataColumn("DUE_DATE", Type.GetType("System.DateTime"));
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(drow_tmp);

            drow_tmp = new DataColumn("IN_LIMIT_AMOUNT", Type.GetType("System.Decimal"));
            drow_tmp.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(drow_tmp);

            drow_tmp = new DataColumn("OVERDUE_AMOUNT", Type.GetType("System.Decimal"));
            drow_tmp.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(drow_tmp);

            drow_tmp = new DataColumn("OVERDUE_AMOUNT_EXTRA", Type.GetType("System.Decimal"));
            drow_tmp.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(drow_tmp);

            drow_tmp = new DataColumn("BEGIN_OVERDUE_AMOUNT", Type.GetType("System.Decimal"));
            drow_tmp.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(drow_tmp);

            drow_tmp = new DataColumn("BEGIN_OVERDUE_AMOUNT_EXTRA", Type.GetType("System.Decimal"));
            drow_tmp.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(drow_tmp);

            drow_tmp = new DataColumn("BEGIN_YEAR_OVERDUE_AMOUNT", Type.GetType("System.Decimal"));
            drow_tmp.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(drow_tmp);

            drow_tmp = new DataColumn("BEGIN_YEAR_OVERDUE_AMOUNT_EXTRA", Type.GetType("System.Decimal"));
            drow_tmp.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(drow_tmp);

            // The loop runs so_luong_moc/2 + 1 times, giving one column pair per closed interval
            // plus one more. Example: 25 bounds give C1..C13; 4 bounds give C1..C3, and C3 is
            // never filled because there is no open-ended bound; 0 bounds give C1 only.
            for (int i = 0; i <= so_luong_moc / 2; i++)
            {
                drow_tmp = new DataColumn("C" + (i + 1), Type.GetType("System.Decimal"));
                drow_tmp.DefaultValue = 0;
                this.DataSet.Tables[Template_Table_Tmp].Columns.Add(drow_tmp);
                drow_tmp = new DataColumn("C" + (i + 1) + "_EXTRA", Type.GetType("System.Decimal"));
                drow_tmp.DefaultValue = 0;
                this.DataSet.Tables[Template_Table_Tmp].Columns.Add(drow_tmp);
            }

            // CREDIT_LIMIT_ITEM and CREDIT_LIMIT are compared with the item and order running
            // totals in the second pass.
            drow_tmp = new DataColumn("CREDIT_LIMIT_ITEM", Type.GetType("System.Decimal"));
            drow_tmp.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(drow_tmp);

            drow_tmp = new DataColumn("CREDIT_LIMIT", Type.GetType("System.Decimal"));
            drow_tmp.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(drow_tmp);

            drow_tmp = new DataColumn("TOTAL_REMAIN_AMOUNT_SBO", Type.GetType("System.Decimal"));
            drow_tmp.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(drow_tmp);

            drow_tmp = new DataColumn("TOTAL_REMAIN_AMOUNT_SBO_ITEM", Type.GetType("System.Decimal"));
            drow_tmp.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(drow_tmp);

            drow_tmp = new DataColumn("DUE_DAYS", Type.GetType("System.String"));
            drow_tmp.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(drow_tmp);

            drow_tmp = new DataColumn("ORGANIZATION_NAME", Type.GetType("System.String"));
            drow_tmp.DefaultValue = string.Empty;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(drow_tmp);

            drow_tmp = new DataColumn("PR_DETAIL_CLASS_ID", Type.GetType("System.String"));
            drow_tmp.DefaultValue = string.Empty;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(drow_tmp);

            drow_tmp = new DataColumn("PR_DETAIL_NAME", Type.GetType("System.String"));
            drow_tmp.DefaultValue = string.Empty;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(drow_tmp);

            drow_tmp = new DataColumn("PR_DETAIL_CLASS_NAME", Type.GetType("System.String"));
            drow_tmp.DefaultValue = string.Empty;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(drow_tmp);

            // DATA_TYPE "A" marks data rows and the total row; the provisioning rows appended
            // later use "B".
            drow_tmp = new DataColumn("DATA_TYPE", Type.GetType("System.String"));
            drow_tmp.DefaultValue = "A";
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(drow_tmp);

            // LIST_ORDER gets each row's position in the first pass's sort order; the provisioning
            // rows set it to values from 0 to 4.
            drow_tmp = new DataColumn("LIST_ORDER", Type.GetType("System.Int16"));
            drow_tmp.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(drow_tmp);

            drow_tmp = new System.Data.DataColumn("FONT_BOLD", Type.GetType("System.Int16"));
            drow_tmp.DefaultValue = 0;
            this.DataSet.Tables[Template_Table_Tmp].Columns.Add(drow_tmp);

            // i_stt numbers rows in sort order; dec_Remain and dec_Remain_Item are the running
            // order total and the running item total.
            int i_stt = 0;
            string str_SalePrDetailId = string.Empty;
            string str_StatementToDate = string.Empty;
            decimal dec_Remain = 0;
            decimal dec_Remain_Item = 0;
            // Sorting by detail, order number and date puts the rows of one order next to each
            // other, so a running total can be kept across adjacent rows. The "1=1" filter keeps
            // all rows.
            System.Data.DataView dview = new System.Data.DataView(this.DataSet.Tables[Template_Table_Tmp],
                   "1=1",
                   "PR_DETAIL_ID,SALE_SBO_TRAN_NO,SALE_TRAN_DATE",
                   DataViewRowState.CurrentRows);

            // Keys of the previous row for the change tests. They start empty, but dec_Remain
            // starts at 0, so the first row's total equals its own remainder either way.
            string str_last_so = string.Empty;
            string str_last_item = string.Empty;


            foreach (DataRowView drowview in dview)
            {
                i_stt++;
                if (group == "COMPANY")
                {
                    // Rows.Find looks up by the loaded table's primary key; if no organization
                    // matches, the name stays empty.
                    drowview["ORGANIZATION_NAME"] = dtTable.Rows.Find(drowview["PARENT_ORGANIZATION_ID"]) == null ? string.Empty : dtTable.Rows.Find(drowview["PARENT_ORGANIZATION_ID"])["ORGANIZATION_NAME"];
                }
                else
                {
                    // The class ID is written first because the class name lookup on the next line
                    // reads it back from the row.
                    drowview["PR_DETAIL_CLASS_ID"] = dtTable2.Rows.Find(drowview["PR_DETAIL_ID"]) == null ? string.Empty : dtTable2.Rows.Find(drowview["PR_DETAIL_ID"])["PR_DETAIL_CLASS_ID"];
                    drowview["PR_DETAIL_CLASS_NAME"] = dtTable3.Rows.Find(drowview["PR_DETAIL_CLASS_ID"]) == null ? string.Empty : dtTable3.Rows.Find(drowview["PR_DETAIL_CLASS_ID"])["PR_DETAIL_CLASS_NAME"];
                    drowview["PR_DETAIL_NAME"] = dtTable2.Rows.Find(drowview["PR_DETAIL_ID"]) == null ? string.Empty : dtTable2.Rows.Find(drowview["PR_DETAIL_ID"])["PR_DETAIL_NAME"];
                }
                drowview["LIST_ORDER"] = i_stt;
                // In "PS" mode the whole remaining amount counts as overdue from the transaction
                // date, and the BEGIN_ columns keep their default of 0.
                if (mps_tt == "PS")
                {
                    drowview["DUE_DATE"] = drowview["SALE_TRAN_DATE"];
                    drowview["OVERDUE_AMOUNT"] = drowview["REMAIN_AMOUNT"];
                    drowview["OVERDUE_AMOUNT_EXTRA"] = drowview["REMAIN_AMOUNT_EXTRA"];
                }
                else
                {
                    // With no payment term, the due date comes from LedgerManager.GetDueDate for
                    // the detail and the transaction date. With a term, the row's payment date is
                    // used, or the transaction date when the payment date is null.
                    if (drowview["SALE_PAYMENT_TERM_ID"].ToString() == string.Empty) drowview["DUE_DATE"] = GARRERIA.AccBusiness.Ledger.LedgerManager.GetDueDate(this.GARRERIAMain,
                        drowview["PR_DETAIL_ID"].ToString(),
                              (DateTime)(drowview["SALE_TRAN_DATE"]));
                    else
                        if (drowview["SALE_PAYMENT_DATE"] == DBNull.Value)
                            drowview["DUE_DATE"] = drowview["SALE_TRAN_DATE"];
                        else
                            drowview["DUE_DATE"] = drowview["SALE_PAYMENT_DATE"];

                    // A due date on or before the period end makes the whole remainder overdue.
                    // Otherwise overdue is 0, which also keeps the row out of the month buckets
                    // below.
                    if (DateTime.Compare((DateTime)drowview["DUE_DATE"], this.ReportPeriod.DayEnd) <= 0)
                    {
                        drowview["OVERDUE_AMOUNT"] = drowview["REMAIN_AMOUNT"];
                        drowview["OVERDUE_AMOUNT_EXTRA"] = drowview["REMAIN_AMOUNT_EXTRA"];
                    }
                    else
                    {
                        drowview["OVERDUE_AMOUNT"] = 0;
                        drowview["OVERDUE_AMOUNT_EXTRA"] = 0;
                    }

                    // The same test against the period start moves the beginning balance into the
                    // beginning-overdue columns.
                    if (DateTime.Compare((DateTime)drowview["DUE_DATE"], this.ReportPeriod.DayStart) <= 0)
                    {
                        drowview["BEGIN_OVERDUE_AMOUNT"] = drowview["BEGIN_AMOUNT"];
                        drowview["BEGIN_OVERDUE_AMOUNT_EXTRA"] = drowview["BEGIN_AMOUNT_EXTRA"];
                    }
                    else
                    {
                        drowview["BEGIN_OVERDUE_AMOUNT"] = 0;
                        drowview["BEGIN_OVERDUE_AMOUNT_EXTRA"] = 0;
                    }

                    // The same test against the start of the current year fills the
                    // beginning-of-year overdue columns, also from BEGIN_AMOUNT.
                    if (DateTime.Compare((DateTime)drowview["DUE_DATE"], this.GARRERIAMain.DayStartOfCurrentYear) <= 0)
                    {
                        drowview["BEGIN_YEAR_OVERDUE_AMOUNT"] = drowview["BEGIN_AMOUNT"];
                        drowview["BEGIN_YEAR_OVERDUE_AMOUNT_EXTRA"] = drowview["BEGIN_AMOUNT_EXTRA"];
                    }
                    else
                    {
                        drowview["BEGIN_YEAR_OVERDUE_AMOUNT"] = 0;
                        drowview["BEGIN_YEAR_OVERDUE_AMOUNT_EXTRA"] = 0;
                    }
                }

                // Element 1 of the returned array is a count and element 0 is a type code.
                object[] aDueDay = GARRERIA.AccBusiness.Ledger.LedgerManager.GetCreditDueDays(this.GARRERIAMain, drowview["PR_DETAIL_ID"].ToString().Trim(),
                     (DateTime)(drowview["SALE_TRAN_DATE"]));
                // A count of "0" gives empty text. Otherwise the count is followed by the
                // localized text for "DATE_TYPE_" plus the code; for example, count 30 with code T
                // gives "30 " followed by the localized DATE_TYPE_T. An empty code localizes the
                // empty string.
                drowview["DUE_DAYS"] = (aDueDay[1].ToString().Trim() == "0" ? string.Empty :
                                aDueDay[1].ToString().Trim() + " " + this.GARRERIAMain.MsgManager.Localize(aDueDay[0].ToString().Trim() != string.Empty ? "DATE_TYPE_" + aDueDay[0].ToString() : aDueDay[0].ToString().Trim()));

                decimal aCredit = GARRERIA.AccBusiness.Ledger.LedgerManager.GetCreditLimit(this.GARRERIAMain, drowview["ORGANIZATION_ID"].ToString(),
                                drowview["ACCOUNT_ID"].ToString(), drowview["PR_DETAIL_ID"].ToString(), (DateTime)(drowview["SALE_TRAN_DATE"]));
                // The fixed and item credit limits are copied from the first row of the SBO_FIXED
                // and SBO_ITEM tables in the DataSet when those tables exist and have rows;
                // otherwise the columns stay at 0.
                if (DataSet.Tables["SBO_FIXED"] != null)
                    if (DataSet.Tables["SBO_FIXED"].Rows.Count > 0)
                        drowview["CREDIT_LIMIT"] = this.DataSet.Tables["SBO_FIXED"].Rows[0]["CREDIT_LIMIT_FIXED"];
                if (DataSet.Tables["SBO_ITEM"] != null)
                    if (DataSet.Tables["SBO_ITEM"].Rows.Count > 0)
                        drowview["CREDIT_LIMIT_ITEM"] = this.DataSet.Tables["SBO_ITEM"].Rows[0]["CREDIT_LIMIT_ITEM"];

                // This opens a new running total when the order or customer changes. str_last_so
                // holds the order number of the previous row.
                if ((drowview["SALE_SBO_TRAN_NO"].ToString().Trim() != str_last_so)
                        ||
                    (drowview["PR_DETAIL_ID"].ToString().Trim() != str_SalePrDetailId)
                    )
                {
                    dec_Remain = (decimal)drowview["REMAIN_AMOUNT"];
                }
                else
                {
                    // This adds the current remainder to the running total of the order.
                    dec_Remain = (decimal)drowview["REMAIN_AMOUNT"] + dec_Remain;
                }
                drowview["TOTAL_REMAIN_AMOUNT_SBO"] = dec_Remain;
                // Days from the due date to the period end, with the time of day dropped from
                // both; the result is negative when the due date falls after the period end.
                TimeSpan tsvalue = this.ReportPeriod.DayEnd.Date - ((DateTime)drowview["DUE_DATE"]).Date;

                // Whole months, by integer division of days by 30, truncated toward zero. Example:
                // 89 days gives 2, 90 gives 3 and -45 gives -1.
                decimal iSo_Thang = tsvalue.Days == 0 ? 0 : tsvalue.Days / 30;
                // A row goes into bucket C(i+1) when its month count is at least baseline[2i] and
                // below baseline[2i+1] and its overdue amount is positive. Example: bounds 0,3,3,6
                // put 89 days into C1 and 90 days into C2. If intervals overlap, the amount is
                // written into each matching column.
                for (int i = 0; i < so_luong_moc / 2; i++)
                {
                    if (iSo_Thang >= baseline[2 * i] && iSo_Thang < baseline[2 * i + 1])
                        if (Convert.ToDecimal(drowview["OVERDUE_AMOUNT"]) > 0)
                        {
                            drowview["C" + (i + 1).ToString()] = drowview["OVERDUE_AMOUNT"];
                            drowview["C" + (i + 1).ToString() + "_EXTRA"] = drowview["OVERDUE_AMOUNT_EXTRA"];
                        }
                }
                // With an odd number of bounds, the last bound has no end, so the last column
                // takes every overdue row at or above it. For example, 25 bounds test baseline[24]
                // and fill C13.
                if (so_luong_moc % 2 == 1)
                {
                    if (iSo_Thang >= baseline[so_luong_moc - 1])
                        if (Convert.ToDecimal(drowview["OVERDUE_AMOUNT"]) > 0)
                        {
                            drowview["C" + (so_luong_moc / 2 + 1)] = drowview["OVERDUE_AMOUNT"];
                            drowview["C" + (so_luong_moc / 2 + 1) + "_EXTRA"] = drowview["OVERDUE_AMOUNT_EXTRA"];
                        }
                }

                // These are stored after the bucket step so that the next row is compared with
                // this one.
                str_SalePrDetailId = drowview["PR_DETAIL_ID"].ToString().Trim();
                str_last_so = drowview["SALE_SBO_TRAN_NO"].ToString().Trim();
            }

            // Adding SALE_ITEM_ID to the sort puts the rows of one item within one order together
            // for the item running total. The previous keys carry over from the first pass, but
            // dec_Remain_Item starts at 0, so the first row's total is its own remainder.
            DataView dview_limited = new System.Data.DataView(this.DataSet.Tables[Template_Table_Tmp],
                   "1=1",
                   "PR_DETAIL_ID,SALE_SBO_TRAN_NO,SALE_ITEM_ID,SALE_TRAN_DATE",
                   DataViewRowState.CurrentRows);
            foreach (DataRowView drowview in dview_limited)
            {
                // A new item total starts when the detail, order or item changes; otherwise the
                // remainder is added to it. Example: the same item with remainders of 40 then 60
                // gives totals of 40 and 100.
                if ((drowview["PR_DETAIL_ID"].ToString().Trim() != str_SalePrDetailId)
                  || (drowview["SALE_SBO_TRAN_NO"].ToString().Trim() != str_last_so)
                    || (drowview["SALE_ITEM_ID"].ToString().Trim() != str_last_item)
                )
                {
                    dec_Remain_Item = (decimal)drowview["REMAIN_AMOUNT"];
                }
                else
                {
                    dec_Remain_Item = (decimal)drowview["REMAIN_AMOUNT"] + dec_Remain_Item;
                }
                drowview["TOTAL_REMAIN_AMOUNT_SBO_ITEM"] = dec_Remain_Item;
                str_SalePrDetailId = drowview["PR_DETAIL_ID"].ToString().Trim();
                str_last_so = drowview["SALE_SBO_TRAN_NO"].ToString().Trim();
                str_last_item = drowview["SALE_ITEM_ID"].ToString().Trim();
                // A row counts as within limit only when both the item total and the order total
                // are at or under their limits. Limits default to 0, so without a limit only rows
                // whose totals are not above 0 qualify.
                if ((decimal)drowview["TOTAL_REMAIN_AMOUNT_SBO_ITEM"] <= (decimal)drowview["CREDIT_LIMIT_ITEM"]
                    && (decimal)drowview["TOTAL_REMAIN_AMOUNT_SBO"] <= (decimal)drowview["CREDIT_LIMIT"]
                    )
                    drowview["IN_LIMIT_AMOUNT"] = drowview["REMAIN_AMOUNT"];
            }

            // Collects the bucket columns that are appended to the sum list of the regrouping.
            string group_method = string.Empty;
            // The number of percentages is capped at the bucket count, so_luong_moc/2 rounded up.
            // This keeps the provisioning loops inside the C columns that exist. The cap on
            // so_luong_moc repeated before each later loop has no further effect after this one.
            int so_luong_cot = (so_luong_moc + 1) / 2;
            if (so_luong_cot < so_luong_muc_trich) so_luong_muc_trich = so_luong_cot;

            // Every bucket column is summed by the regrouping below.
            for (int j = 0; j < so_luong_cot; j++)
            {
                // Example: so_luong_cot 3 gives ",C1,C2,C3". With an even so_luong_moc, the extra
                // column C(so_luong_moc/2+1) is left out of this list.
                group_method = group_method + ",C" + (j + 1);
            }

            // Regroups Template_Table_Tmp in place into one row per detail, company or detail
            // class, summing the listed amount columns.
            if (group == "PR_DETAIL_ID")
            {
                group_fields = "PR_DETAIL_ID";
                GARRERIA.Base.Utilities.Functions.GroupTable(this.DataSet, Template_Table_Tmp, Template_Table_Tmp, group_fields,
                "REMAIN_AMOUNT,REMAIN_AMOUNT_ORIG,REMAIN_AMOUNT_EXTRA,OVERDUE_AMOUNT,OVERDUE_AMOUNT_EXTRA,IN_LIMIT_AMOUNT,BEGIN_OVERDUE_AMOUNT,BEGIN_OVERDUE_AMOUNT_EXTRA,BEGIN_YEAR_OVERDUE_AMOUNT,BEGIN_YEAR_OVERDUE_AMOUNT_EXTRA" + group_method);
            }
            else if (group == "COMPANY")
            {
                // group_fields still holds PARENT_ORGANIZATION_ID, set at the start of the method.
                GARRERIA.Base.Utilities.Functions.GroupTable(this.DataSet, Template_Table_Tmp, Template_Table_Tmp, group_fields,
                    "REMAIN_AMOUNT,REMAIN_AMOUNT_ORIG,REMAIN_AMOUNT_EXTRA,OVERDUE_AMOUNT,OVERDUE_AMOUNT_EXTRA,IN_LIMIT_AMOUNT,BEGIN_OVERDUE_AMOUNT,BEGIN_OVERDUE_AMOUNT_EXTRA,BEGIN_YEAR_OVERDUE_AMOUNT,BEGIN_YEAR_OVERDUE_AMOUNT_EXTRA" + group_method);
            }
            else
            {
                // Any other group value groups by the detail class ID filled in during the first
                // pass.
                group_fields = "PR_DETAIL_CLASS_ID";
                GARRERIA.Base.Utilities.Functions.GroupTable(this.DataSet, Template_Table_Tmp, Template_Table_Tmp, group_fields,
               "REMAIN_AMOUNT,REMAIN_AMOUNT_ORIG,REMAIN_AMOUNT_EXTRA,OVERDUE_AMOUNT,OVERDUE_AMOUNT_EXTRA,IN_LIMIT_AMOUNT,BEGIN_OVERDUE_AMOUNT,BEGIN_OVERDUE_AMOUNT_EXTRA,BEGIN_YEAR_OVERDUE_AMOUNT,BEGIN_YEAR_OVERDUE_AMOUNT_EXTRA" + group_method);
            }



            //  them dong tong cong -
            DataRow drow = DataSet.Tables[Template_Table_Tmp].NewRow();
            // Each column gets a value by its type (strings empty, dates today, GUIDs new,
            // anything else 0), so the appended row has no null cells.
            foreach (DataColumn dcol in DataSet.Tables[Template_Table_Tmp].Columns)
            {
                if (dcol.DataType == Type.GetType("System.String"))
                    drow[dcol.ColumnName] = string.Empty;
                else if (dcol.DataType == Type.GetType("System.DateTime"))
                    drow[dcol.ColumnName] = DateTime.Today;
                else if (dcol.DataType == Type.GetType("System.Guid"))
                    drow[dcol.ColumnName] = Guid.NewGuid();
                else
                    drow[dcol.ColumnName] = 0;
            }
            // The key columns are set to "A" so the total row has a distinct key in every grouping
            // mode.
            drow["DATA_TYPE"] = "A";
            drow["PARENT_ORGANIZATION_ID"] = "A";
            drow["PR_DETAIL_ID"] = "A";
            drow["PR_DETAIL_CLASS_ID"] = "A";
            drow["FONT_BOLD"] = 1;
            drow["ORGANIZATION_NAME"] = "TỔNG CỘNG CÔNG NỢ";
            drow["PR_DETAIL_CLASS_NAME"] = "TỔNG CỘNG CÔNG NỢ";
            drow["PR_DETAIL_NAME"] = "TỔNG CỘNG CÔNG NỢ";
            // SumField runs before this row is added, so the sums cover only the grouped rows.
            drow["REMAIN_AMOUNT"] = SumField("REMAIN_AMOUNT");
            drow["REMAIN_AMOUNT_ORIG"] = SumField("REMAIN_AMOUNT_ORIG");
            drow["REMAIN_AMOUNT_EXTRA"] = SumField("REMAIN_AMOUNT_EXTRA");
            drow["OVERDUE_AMOUNT"] = SumField("OVERDUE_AMOUNT");
            drow["OVERDUE_AMOUNT_EXTRA"] = SumField("OVERDUE_AMOUNT_EXTRA");
            if (so_luong_moc < so_luong_muc_trich) so_luong_muc_trich = so_luong_moc;

            for (int j = 0; j < so_luong_cot; j++)
            {
                drow["C" + (j + 1)] = SumField("C" + (j + 1));
            }

            DataSet.Tables[Template_Table_Tmp].Rows.Add(drow);
            // The total row is kept so that the provisioning values can be worked out from its
            // bucket sums.
            DataRow drow_col_pm = drow;

            //  them dong phan trich lap du phong
            if (so_luong_muc_trich > 0)
            {
                // The provisioning block is added only when at least one percentage was read and
                // at least one bucket exists. Its first row is a heading with key "B" and zero
                // amounts.
                drow = DataSet.Tables[Template_Table_Tmp].NewRow();
                foreach (DataColumn dcol in DataSet.Tables[Template_Table_Tmp].Columns)
                {
                    if (dcol.DataType == Type.GetType("System.String"))
                        drow[dcol.ColumnName] = string.Empty;
                    else if (dcol.DataType == Type.GetType("System.DateTime"))
                        drow[dcol.ColumnName] = DateTime.Today;
                    else if (dcol.DataType == Type.GetType("System.Guid"))
                        drow[dcol.ColumnName] = Guid.NewGuid();
                    else
                        drow[dcol.ColumnName] = 0;
                }
                // DATA_TYPE "B" marks provisioning rows, and LIST_ORDER 0 puts this heading before
                // rows 01 to 04.
                drow["DATA_TYPE"] = "B";
                drow["PARENT_ORGANIZATION_ID"] = "B";
                drow["PR_DETAIL_CLASS_ID"] = "B";
                drow["PR_DETAIL_ID"] = "B";
                drow["FONT_BOLD"] = 1;
                drow["LIST_ORDER"] = 0;
                drow["ORGANIZATION_NAME"] = "PHẦN TRÍCH LẬP DỰ PHÒNG";
                drow["PR_DETAIL_CLASS_NAME"] = "PHẦN TRÍCH LẬP DỰ PHÒNG";
                drow["PR_DETAIL_NAME"] = "PHẦN TRÍCH LẬP DỰ PHÒNG";
                drow["REMAIN_AMOUNT"] = 0;
                drow["REMAIN_AMOUNT_ORIG"] = 0;
                drow["REMAIN_AMOUNT_EXTRA"] = 0;
                drow["OVERDUE_AMOUNT"] = 0;
                drow["OVERDUE_AMOUNT_EXTRA"] = 0;
                if (so_luong_moc < so_luong_muc_trich) so_luong_muc_trich = so_luong_moc;

                for (int j = 0; j < so_luong_muc_trich; j++)
                {
                    drow["C" + (j + 1)] = 0;
                }

                DataSet.Tables[Template_Table_Tmp].Rows.Add(drow);

                //  them dong muc phan tram trich lap du phong
                drow = DataSet.Tables[Template_Table_Tmp].NewRow();
                foreach (DataColumn dcol in DataSet.Tables[Template_Table_Tmp].Columns)
                {
                    if (dcol.DataType == Type.GetType("System.String"))
                        drow[dcol.ColumnName] = string.Empty;
                    else if (dcol.DataType == Type.GetType("System.DateTime"))
                        drow[dcol.ColumnName] = DateTime.Today;
                    else if (dcol.DataType == Type.GetType("System.Guid"))
                        drow[dcol.ColumnName] = Guid.NewGuid();
                    else
                        drow[dcol.ColumnName] = 0;
                }
                // Row "01" shows each percentage in both C and C_EXTRA, for buckets up to
                // so_luong_muc_trich.
                drow["DATA_TYPE"] = "B";
                drow["PARENT_ORGANIZATION_ID"] = "01";
                drow["PR_DETAIL_CLASS_ID"] = "01";
                drow["PR_DETAIL_ID"] = "01";
                drow["LIST_ORDER"] = 1;
                drow["ORGANIZATION_NAME"] = "Mức trích lập (%)";
                drow["PR_DETAIL_CLASS_NAME"] = "Mức trích lập (%)";
                drow["PR_DETAIL_NAME"] = "Mức trích lập (%)";
                if (so_luong_moc < so_luong_muc_trich) so_luong_muc_trich = so_luong_moc;

                for (int j = 0; j < so_luong_muc_trich; j++)
                {
                    drow["C" + (j + 1)] = ratioline[j];
                    drow["C" + (j + 1) + "_EXTRA"] = ratioline[j];
                }

                DataSet.Tables[Template_Table_Tmp].Rows.Add(drow);

                //  them dong gia tri phan trich lap du phong
                drow = DataSet.Tables[Template_Table_Tmp].NewRow();
                foreach (DataColumn dcol in DataSet.Tables[Template_Table_Tmp].Columns)
                {
                    if (dcol.DataType == Type.GetType("System.String"))
                        drow[dcol.ColumnName] = string.Empty;
                    else if (dcol.DataType == Type.GetType("System.DateTime"))
                        drow[dcol.ColumnName] = DateTime.Today;
                    else if (dcol.DataType == Type.GetType("System.Guid"))
                        drow[dcol.ColumnName] = Guid.NewGuid();
                    else
                        drow[dcol.ColumnName] = 0;
                }
                // Row "02" holds the provision for each bucket: the total row's bucket sum times
                // the percentage, divided by 100. OVERDUE_AMOUNT holds the sum of these values.
                // Example: a C1 total of 1,000,000 at 50 gives 500,000.
                drow["DATA_TYPE"] = "B";
                drow["PARENT_ORGANIZATION_ID"] = "02";
                drow["PR_DETAIL_CLASS_ID"] = "02";
                drow["PR_DETAIL_ID"] = "02";
                drow["LIST_ORDER"] = 2;
                drow["ORGANIZATION_NAME"] = "Giá trị trích lập dự phòng";
                drow["PR_DETAIL_CLASS_NAME"] = "Giá trị trích lập dự phòng";
                drow["PR_DETAIL_NAME"] = "Giá trị trích lập dự phòng";
                decimal dec_amount = 0;
                if (so_luong_moc < so_luong_muc_trich) so_luong_muc_trich = so_luong_moc;

                for (int j = 0; j < so_luong_muc_trich; j++)
                {
                    // The arithmetic is in decimal, so dividing by 100 does not truncate.
                    drow["C" + (j + 1)] = Convert.ToDecimal(drow_col_pm["C" + (j + 1)]) * ratioline[j] / 100;
                    dec_amount += Convert.ToDecimal(drow_col_pm["C" + (j + 1)]) * ratioline[j] / 100;
                }
                drow["OVERDUE_AMOUNT"] = dec_amount;
                DataSet.Tables[Template_Table_Tmp].Rows.Add(drow);

                //  them dong gia tri da trich lap
                drow = DataSet.Tables[Template_Table_Tmp].NewRow();
                foreach (DataColumn dcol in DataSet.Tables[Template_Table_Tmp].Columns)
                {
                    if (dcol.DataType == Type.GetType("System.String"))
                        drow[dcol.ColumnName] = string.Empty;
                    else if (dcol.DataType == Type.GetType("System.DateTime"))
                        drow[dcol.ColumnName] = DateTime.Today;
                    else if (dcol.DataType == Type.GetType("System.Guid"))
                        drow[dcol.ColumnName] = Guid.NewGuid();
                    else
                        drow[dcol.ColumnName] = 0;
                }
                // Rows "03" and "04" are laid out like the other rows, with all bucket columns at
                // 0.
                drow["DATA_TYPE"] = "B";
                drow["PARENT_ORGANIZATION_ID"] = "03";
                drow["PR_DETAIL_CLASS_ID"] = "03";
                drow["PR_DETAIL_ID"] = "03";
                drow["LIST_ORDER"] = 3;
                drow["ORGANIZATION_NAME"] = "Giá trị đã trích lập đến đầu kỳ báo cáo";
                drow["PR_DETAIL_CLASS_NAME"] = "Giá trị đã trích lập đến đầu kỳ báo cáo";
                drow["PR_DETAIL_NAME"] = "Giá trị đã trích lập đến đầu kỳ báo cáo";

                if (so_luong_moc < so_luong_muc_trich) so_luong_muc_trich = so_luong_moc;

                for (int j = 0; j < so_luong_muc_trich; j++)
                {
                    drow["C" + (j + 1)] = 0;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(drow);

                //  them dong gia tri trich lap them
                drow = DataSet.Tables[Template_Table_Tmp].NewRow();
                foreach (DataColumn dcol in DataSet.Tables[Template_Table_Tmp].Columns)
                {
                    if (dcol.DataType == Type.GetType("System.String"))
                        drow[dcol.ColumnName] = string.Empty;
                    else if (dcol.DataType == Type.GetType("System.DateTime"))
                        drow[dcol.ColumnName] = DateTime.Today;
                    else if (dcol.DataType == Type.GetType("System.Guid"))
                        drow[dcol.ColumnName] = Guid.NewGuid();
                    else
                        drow[dcol.ColumnName] = 0;
                }
                drow["DATA_TYPE"] = "B";
                drow["PARENT_ORGANIZATION_ID"] = "04";
                drow["PR_DETAIL_CLASS_ID"] = "04";
                drow["PR_DETAIL_ID"] = "04";
                drow["LIST_ORDER"] = 4;
                drow["ORGANIZATION_NAME"] = "Giá trị trích lập thêm";
                drow["PR_DETAIL_CLASS_NAME"] = "Giá trị trích lập thêm";
                drow["PR_DETAIL_NAME"] = "Giá trị trích lập thêm";

                if (so_luong_moc < so_luong_muc_trich) so_luong_muc_trich = so_luong_moc;

                for (int j = 0; j < so_luong_muc_trich; j++)
                {
                    drow["C" + (j + 1)] = 0;
                }
                DataSet.Tables[Template_Table_Tmp].Rows.Add(drow);


            }
            // Writes back the value read at the start of the method, undoing the temporary change
            // to PR_DETAIL_BY_ITEM.
            this.GARRERIAMain.SystemVars.SetSystemVarInt("PR_DETAIL_BY_ITEM", iPercentDetail);

        }

        /// <summary>
        /// Adds up one column over every row now in Template_Table_Tmp, and returns 0 for an empty
        /// table. Every cell in that column must hold a decimal, because the cast throws on DBNull
        /// or on any other type.
        /// </summary>
        private decimal SumField(string fieldname)
        {
            decimal dAmount = 0;
            foreach (DataRow drow in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                dAmount += (decimal)drow[fieldname];
            }
            return dAmount;
        }


        /// <summary>
        /// DrillDown event
        /// </summary>
        /// <param name="row">DataRow which double-clicked</param>

        public override void DrillDown(DataRow row)
        {
            try
            {
                // Only the DETAIL print style opens a transaction, using the row's SALE_TRAN_ID
                // and SALE_PR_KEY; in other styles nothing happens.
                if (Print_Style == "DETAIL")
                    GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["SALE_TRAN_ID"].ToString(), row["SALE_PR_KEY"]);

            }
            catch (GARRERIAException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Rethrowing with "throw ex" resets the stack trace. GARRERIAException is rethrown
                // as it is.
                throw ex;
            }
        }


        public override void Prepare()
        {
            base.Prepare();

            // The overdue, remaining and C1 to C5 fields take their decimal places from
            // DECIMAL_AMOUNT, and any field missing from the report field table is skipped. Bucket
            // fields after C5 are not changed here.
            DataRow row = sys_reportfield.DataTable.Rows.Find("OVERDUE_AMOUNT");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }

            row = sys_reportfield.DataTable.Rows.Find("C1");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }

            row = sys_reportfield.DataTable.Rows.Find("C2");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }

            row = sys_reportfield.DataTable.Rows.Find("C3");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }

            row = sys_reportfield.DataTable.Rows.Find("C4");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }

            row = sys_reportfield.DataTable.Rows.Find("C5");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }

            // The original-currency amount takes DECIMAL_AMOUNT_ORIG instead.
            row = sys_reportfield.DataTable.Rows.Find("REMAIN_AMOUNT_ORIG");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            }

            row = sys_reportfield.DataTable.Rows.Find("REMAIN_AMOUNT");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }
        }
        #endregion
    }
}
