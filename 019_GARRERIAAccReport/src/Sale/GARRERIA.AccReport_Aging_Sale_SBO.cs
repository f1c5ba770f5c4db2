/*
 * Builds a receivables aging report from the sale and payment data the base report queries. Open
 * balances are grouped per sale line, and each line gets a due date from the customer's credit
 * agreement and payment term. The overdue part is then placed into five age buckets, C1 to C5,
 * whose bounds come from report configuration. Credit agreements are read from the SBO tables and
 * matched by customer, and also by item class when the CREDIT_LIMIT_BY_ITEM_CLASS1 system variable
 * is on; the newest agreement valid on the sale date is used. The constructor's flags choose month
 * or day bucketing, aging from the sale date or the due date, and an optional credit pass that
 * regroups rows and splits each balance into within-limit and over-limit amounts.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;

using System.Data;
using System.Windows.Forms;

using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Business;
using GARRERIA.Base.Forms;

using GARRERIA.ShareBusiness;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Linq;

using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccBusiness;
namespace GARRERIA.AccReport.Sale
{
    #region Báo cáo công nợ phải thu khách hàng (CHI TIET THEO TAI KHOAN VA DOI TUONG)
    /// <summary>
    /// Aging report built on Rpt_SalePayment, whose QueryData and QueryDataDetail fill the TMP
    /// table, and whose inherited Template_Table_Tmp holds the grouped rows that every later step
    /// reads and writes.
    /// </summary>
    [Serializable]
    public class Rpt_SaleAgingSBO : Rpt_SalePayment
    {
        /// <summary>
        /// When true, CalculateReport ends with the credit pass: rows are regrouped per customer
        /// and item class, WITHIN_CREDIT_AMOUNT and OVER_CREDIT_AMOUNT are added and filled, and a
        /// shared header-level limit is shown once. When false, the output keeps one row per sale
        /// line.
        /// </summary>
        protected bool mCreditLimit;
        /// <summary>
        /// True buckets by whole calendar months between the due date and the day after the period
        /// end; false buckets by the number of days between the due date and the period end. The
        /// same baseline bounds are read either way, so their unit follows this flag.
        /// </summary>
        protected bool mByMonth;

        /// <summary>
        /// Bucket bounds loaded at the start of each CalculateReport. Index pairs 0–1, 2–3, 4–5 and
        /// 6–7 are the start and end of C1 to C4, and index 8 is the start of the open-ended C5.
        /// </summary>
        protected int[] baseline = new int[10];

        /// <summary>
        /// "PS" ages each line from its sale date and treats the whole remaining balance as
        /// overdue. Any other value ages from the computed payment date and counts a balance as
        /// overdue only when that date is on or before the period end.
        /// </summary>
        protected string mps_tt = "PS";
        /// <summary>
        /// Only stores the three flags and passes false as the base report's third argument; no
        /// data is loaded until CalculateReport runs.
        /// </summary>
        public Rpt_SaleAgingSBO(string ma_baocao, GARRERIAMain garreriaMain, string ps_tt, bool creditlimit, bool bymonth)
            : base(ma_baocao, garreriaMain, false)
        {
            mCreditLimit = creditlimit;
            mByMonth = bymonth;
            mps_tt = ps_tt;

        }

        /// <summary>
        /// Runs in a fixed order: query and group open balances; load agreements, terms and bucket
        /// bounds; add output columns; for each row, resolve its agreement and payment date and
        /// fill the buckets; in credit mode, regroup and compute credit usage. Each step reads
        /// columns that an earlier one added, so the steps can't be reordered.
        /// </summary>
        public override void CalculateReport()
        {

            // mIsParent is read only in the credit pass, for rows whose term counts days.
            string mAccountID = GetSelectedValue("ACCOUNT_ID");
            bool mIsParent = Dm_Account.IsParentAccount(GARRERIAMain, mAccountID);
            string tableTmp = "TMP";
            // The PR_PAYMENT_DETAIL system variable picks the detailed or the summary base query.
            // Either one must leave a TMP table with the sale, adjustment and payment columns that
            // the expression columns below refer to.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("PR_PAYMENT_DETAIL"))
            {
                QueryDataDetail("TMP", string.Empty, string.Empty);
            }
            else
            {
                QueryData("TMP", string.Empty, string.Empty);
            }



            // Remaining balance per TMP row, evaluated by the DataTable itself: sale 1000,
            // adjustment -50 and payment 300 give 650. These columns must exist before the
            // grouping below, which sums them.
            DataColumn c1 = new DataColumn("REMAIN_AMOUNT", System.Type.GetType("System.Decimal"), "SALE_AMOUNT  + ADJUSTED_AMOUNT - PAYMENT_AMOUNT");
            DataSet.Tables[tableTmp].Columns.Add(c1);


            // The original-currency balance subtracts PAYMENT_AMOUNT_EQUIVALENT and, unlike the
            // other two balances, has no adjustment term.
            c1 = new DataColumn("REMAIN_AMOUNT_ORIG", System.Type.GetType("System.Decimal"), "SALE_AMOUNT_ORIG   - PAYMENT_AMOUNT_EQUIVALENT");
            DataSet.Tables[tableTmp].Columns.Add(c1);

            c1 = new DataColumn("REMAIN_AMOUNT_EXTRA", System.Type.GetType("System.Decimal"), "SALE_AMOUNT_EXTRA   + ADJUSTED_AMOUNT_EXTRA - PAYMENT_AMOUNT_EXTRA");
            DataSet.Tables[tableTmp].Columns.Add(c1);

            // Collapses TMP into the template table with one row per organization, account,
            // customer and sale line, summing the three remaining balances. For example, two TMP
            // rows for the same sale line with remaining 700 and -250 become one row with 450.
            Functions.GroupTable(DataSet, "TMP", Template_Table_Tmp
                , "ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,PR_DETAIL_CLASS_ID,SALE_PR_KEY, SALE_TRAN_ID,SALE_TRAN_DATE,SALE_TRAN_NO,SALE_CURRENCY_ID,SALE_ITEM_ID"
                , "REMAIN_AMOUNT,REMAIN_AMOUNT_ORIG,REMAIN_AMOUNT_EXTRA");

            DataTable templateTable = DataSet.Tables[Template_Table_Tmp];
            DataTable dtSBO;
            // In item-class mode each agreement row pairs a header with its detail lines, grouped
            // per validity window, customer, item class and term pair. CREDIT_LIMIT is the summed
            // detail limit and PARENT_CREDIT_LIMIT the summed header limit. Only agreements
            // approved on or before the period end are loaded.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("CREDIT_LIMIT_BY_ITEM_CLASS1"))
            {
                dtSBO = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT APPROVE_DATE,RELEASE_DATE,PR_DETAIL_ID,ITEM_CLASS1_ID, SUM(SBO.CREDIT_LIMIT) AS PARENT_CREDIT_LIMIT,SUM(SBO_DETAIL.CREDIT_LIMIT) AS CREDIT_LIMIT,SBO_DETAIL.PAYMENT_TERM_ID,SBO.PAYMENT_TERM_ID AS PARENT_PAYMENT_TERM_ID FROM SBO INNER JOIN SBO_DETAIL ON SBO.PR_KEY=SBO_DETAIL.FR_KEY WHERE APPROVE_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY APPROVE_DATE,RELEASE_DATE,PR_DETAIL_ID,ITEM_CLASS1_ID,SBO_DETAIL.PAYMENT_TERM_ID,SBO.PAYMENT_TERM_ID"), "SBO");
            }
            else
            {
                // Without item classes only header rows are read, so this table has CREDIT_LIMIT
                // and PAYMENT_TERM_ID but no ITEM_CLASS1_ID or PARENT_ columns. Every select or
                // read of those columns below sits inside the CREDIT_LIMIT_BY_ITEM_CLASS1 branch.
                dtSBO = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT APPROVE_DATE,RELEASE_DATE,PR_DETAIL_ID,SBO.CREDIT_LIMIT, SBO.PAYMENT_TERM_ID FROM SBO " +
                   " WHERE APPROVE_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + ""), "SBO");
            }
            // Payment terms are found with Rows.Find on PAYMENT_TERM_ID, both for the due-date
            // rules and for the credit rules.
            DataTable dtPaymentTerm = GARRERIAMain.TableManager.LoadTableDefinition("DM_PAYMENT_TERM");
            // First day of the period-end month. It only sets the range of the ledger query in the
            // credit pass, which covers the whole previous calendar month.
            DateTime saleDate = new DateTime(ReportPeriod.DayEnd.Year, ReportPeriod.DayEnd.Month, 1);
            DataTable dtOrganization = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");

            // Both organization filters are joined with AND, so the ledger query sees only
            // organizations that are inside both the selected one and the user's own. This filter
            // is used nowhere else.
            string filterOrganization = Dm_Organization.GetOrganizationFilter(GARRERIAMain
                , dtOrganization
                , GetSelectedValue("ORGANIZATION_ID").Trim())
                + " AND "
                + Dm_Organization.GetOrganizationFilter(GARRERIAMain, dtOrganization, GARRERIAMain.UserInfo.OrganizationID);
            #region tinh toan khoang thoi gian


            // Indexes 0 to 8 are filled in start/end order, so baseline[2k] and baseline[2k+1]
            // bound bucket C(k+1). The tests below compare the month distance or the day count
            // against these raw values with no scaling.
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
            // Each DefaultValue is set before Add, so the already grouped rows take it. Buckets a
            // row doesn't fall in stay 0, and PAYMENT_DATE starts at 1 Jan 1900.
            DataColumn col = new DataColumn("DUE_DATE", System.Type.GetType("System.DateTime"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("OVERDUE_AMOUNT", System.Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("OVERDUE_AMOUNT_EXTRA", System.Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("C1", System.Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("C2", System.Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("C3", System.Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("C4", System.Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("C5", System.Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("C1_EXTRA", System.Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("C2_EXTRA", System.Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("C3_EXTRA", System.Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("C4_EXTRA", System.Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("C5_EXTRA", System.Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("ITEM_CLASS1_ID", System.Type.GetType("System.String"));
            col.DefaultValue = string.Empty;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("PAYMENT_TERM_ID", System.Type.GetType("System.String"));
            col.DefaultValue = string.Empty;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);


            col = new DataColumn("PAYMENT_TERM_NAME", System.Type.GetType("System.String"));
            col.DefaultValue = string.Empty;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("CREDIT_LIMIT", System.Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("PAYMENT_DATE", System.Type.GetType("System.DateTime"));
            col.DefaultValue = new DateTime(1900, 1, 1);
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            // Marks rows whose credit limit came from the header-level fallback in item-class
            // mode. It is a grouping key in the credit pass and selects the rows whose repeated
            // limit is zeroed at the end.
            col = new DataColumn("IS_DUPLICATE", System.Type.GetType("System.Int16"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            // Items are found with Rows.Find on the item ID to pick up their ITEM_CLASS1_ID.
            DataTable dtItem = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ITEM_CLASS1_ID", "1=1");
            foreach (DataRow dr in templateTable.Rows)
            {
                //Neu co nhieu chi nhanh tren 1 chi nhanh cha thi cung hien thi
                dr["ORGANIZATION_ID"] = Dm_Organization.GetCompanyParentOrganization(dtOrganization, dr["ORGANIZATION_ID"].ToString());
                // The item's class replaces the item on the row, and SALE_ITEM_ID is blanked
                // either way. An unknown item leaves an empty class, which in item-class mode
                // matches only agreements whose ITEM_CLASS1_ID is empty.
                DataRow drItem = dtItem.Rows.Find(dr["SALE_ITEM_ID"]);
                if (drItem != null)
                {
                    dr["ITEM_CLASS1_ID"] = drItem["ITEM_CLASS1_ID"];
                    dr["SALE_ITEM_ID"] = string.Empty;
                }
                else
                {
                    dr["ITEM_CLASS1_ID"] = string.Empty;
                    dr["SALE_ITEM_ID"] = string.Empty;
                }
                DataRow[] drSBO = null;
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("CREDIT_LIMIT_BY_ITEM_CLASS1"))
                {
                    // Keeps agreements for this customer and item class that were approved on or
                    // before the sale date and released on or after it. They are sorted by
                    // APPROVE_DATE descending, so index 0 is the latest approved agreement in
                    // force on that day.
                    drSBO = dtSBO.Select(string.Format("PR_DETAIL_ID='{0}' and ITEM_CLASS1_ID='{1}' AND APPROVE_DATE <={2} AND RELEASE_DATE >= {2}"
                        , dr["PR_DETAIL_ID"], dr["ITEM_CLASS1_ID"], Functions.ParseDateFilter((DateTime)dr["SALE_TRAN_DATE"])), "APPROVE_DATE DESC");
                    if (drSBO.Length > 0)
                    {

                        // The detail line's term and limit win. An empty detail term falls back to
                        // the header term, and a zero detail limit falls back to the header limit,
                        // so detail 0 with header 500 gives 500.
                        if (drSBO[0]["PAYMENT_TERM_ID"].ToString() != string.Empty)
                        {
                            dr["PAYMENT_TERM_ID"] = drSBO[0]["PAYMENT_TERM_ID"];
                        }
                        else
                        {
                            dr["PAYMENT_TERM_ID"] = drSBO[0]["PARENT_PAYMENT_TERM_ID"];
                        }
                        if ((decimal)drSBO[0]["CREDIT_LIMIT"] != 0)
                        {
                            dr["CREDIT_LIMIT"] = drSBO[0]["CREDIT_LIMIT"];
                        }
                        else
                        {
                            dr["CREDIT_LIMIT"] = drSBO[0]["PARENT_CREDIT_LIMIT"];
                        }

                    }
                    else
                    {
                        //Tinh cho ca truong hop cap tren toan chi nhanh
                        drSBO = dtSBO.Select(string.Format("PR_DETAIL_ID='{0}' AND APPROVE_DATE <={1} AND RELEASE_DATE >= {1}"
                            , dr["PR_DETAIL_ID"], Functions.ParseDateFilter((DateTime)dr["SALE_TRAN_DATE"])), "APPROVE_DATE DESC");
                        // No agreement names this item class, so the customer's header values are
                        // used: the header term if it isn't empty, and the header limit if it
                        // isn't zero. A header limit taken this way repeats on each item class of
                        // the customer, so IS_DUPLICATE=1 lets the credit pass show it once.
                        if (drSBO.Length > 0)
                        {
                            if (drSBO[0]["PARENT_PAYMENT_TERM_ID"].ToString() != string.Empty)
                            {
                                dr["PAYMENT_TERM_ID"] = drSBO[0]["PARENT_PAYMENT_TERM_ID"];

                            }
                            if ((decimal)drSBO[0]["PARENT_CREDIT_LIMIT"] != 0)
                            {
                                dr["CREDIT_LIMIT"] = drSBO[0]["PARENT_CREDIT_LIMIT"];
                                dr["IS_DUPLICATE"] = 1;
                            }


                        }
                    }
                }
                else
                {
                    // Header-only mode copies the newest valid agreement's term and limit as they
                    // are, with no fallback. Rows with no agreement keep an empty term and a limit
                    // of 0.
                    drSBO = dtSBO.Select(string.Format("PR_DETAIL_ID='{0}' and  APPROVE_DATE <={1} AND RELEASE_DATE >= {1}"
                        , dr["PR_DETAIL_ID"], Functions.ParseDateFilter((DateTime)dr["SALE_TRAN_DATE"])), "APPROVE_DATE DESC");
                    if (drSBO.Length > 0)
                    {

                        dr["PAYMENT_TERM_ID"] = drSBO[0]["PAYMENT_TERM_ID"];
                        dr["CREDIT_LIMIT"] = drSBO[0]["CREDIT_LIMIT"];
                    }
                }
                // All term parameters start at 0 and the type starts empty. A row with no term, or
                // with a term ID not in DM_PAYMENT_TERM, matches no branch below, and its payment
                // date stays the sale date.
                int dueDate = 0;
                int dueDate1 = 0;
                int paymentDayInSameMonth = 0;
                int paymentDayInNextMonth = 0;
                int paymentDayInNextMonth1 = 0;
                int paymentDayInNextMonth2 = 0;

                string dueDateType = string.Empty;
                DataRow drPaymentTerm = dtPaymentTerm.Rows.Find(dr["PAYMENT_TERM_ID"]);
                if (drPaymentTerm != null)
                {
                    // An empty DUE_DATE_TYPE counts as DAY. The (int) unboxing of each day field
                    // throws if a value is DBNull or not an Int32.
                    dueDateType = drPaymentTerm["DUE_DATE_TYPE"].ToString();
                    if (dueDateType == string.Empty)
                    {
                        dueDateType = DateType.DAY;
                    }
                    dueDate = (int)drPaymentTerm["DUE_DAYS"];
                    dueDate1 = (int)drPaymentTerm["DUE_DAYS1"];
                    paymentDayInSameMonth = (int)drPaymentTerm["PAYMENT_DAY_SAME_MONTH"];
                    paymentDayInNextMonth = (int)drPaymentTerm["PAYMENT_DAY_NEXT_MONTH"];
                    paymentDayInNextMonth1 = (int)drPaymentTerm["PAYMENT_DAY_NEXT_MONTH1"];
                    paymentDayInNextMonth2 = (int)drPaymentTerm["PAYMENT_DAY_NEXT_MONTH2"];

                }
                DateTime paymentDate = (DateTime)dr["SALE_TRAN_DATE"];
                if (dueDateType == DateType.DAY)
                {
                    // DUE_DAYS counts calendar days: a sale on 10 Mar with 30 days is due on 9
                    // Apr.
                    paymentDate = ((DateTime)dr["SALE_TRAN_DATE"]).AddDays(dueDate);
                }
                else if (dueDateType == DateType.MONTH)
                {
                    // Here DUE_DAYS counts months. AddMonths clips to the last valid day, so 31
                    // Jan plus one month gives the last day of February.
                    paymentDate = ((DateTime)dr["SALE_TRAN_DATE"]).AddMonths(dueDate);
                }
                else if (dueDateType == DateType.FIXED_DATE_NEXT_MONTH)
                {
                    // DUE_DAYS is a day of the following month. A sale on 20 Jan with DUE_DAYS 31
                    // asks GetDate for 31 February, which backs off to 28 or 29 February.
                    DateTime date = ((DateTime)dr["SALE_TRAN_DATE"]).AddMonths(1);
                    paymentDate = GetDate(date.Year, date.Month, dueDate);


                }
                else if (dueDateType == DateType.FIXED_DATE_THIS_MONTH)
                {
                    // A sale on or after the fixed day is due on that day next month; an earlier
                    // sale is due on that day this month. With DUE_DAYS 15, a sale on 10 Mar is
                    // due 15 Mar, and a sale on 15 Mar is due 15 Apr.
                    DateTime date = ((DateTime)dr["SALE_TRAN_DATE"]);
                    if (date.Day >= dueDate)
                    {
                        date = ((DateTime)dr["SALE_TRAN_DATE"]).AddMonths(1);
                        paymentDate = GetDate(date.Year, date.Month, dueDate);
                    }
                    else
                    {
                        paymentDate = GetDate(date.Year, date.Month, dueDate);
                    }


                }
                else if (dueDateType == DateType.FIXED_DATE_THIS_MONTH_NEXT_MONTH)
                {
                    // DUE_DAYS is a cutoff: sales up to and including that day are due on
                    // PAYMENT_DAY_SAME_MONTH, and later ones on PAYMENT_DAY_NEXT_MONTH of the next
                    // month. With cutoff 20, same-month day 25 and next-month day 10, a sale on 20
                    // Mar is due 25 Mar and a sale on 21 Mar is due 10 Apr.
                    DateTime date = ((DateTime)dr["SALE_TRAN_DATE"]);
                    if (date.Day > dueDate)
                    {
                        date = ((DateTime)dr["SALE_TRAN_DATE"]).AddMonths(1);
                        paymentDate = GetDate(date.Year, date.Month, paymentDayInNextMonth);
                    }
                    else
                    {
                        paymentDate = GetDate(date.Year, date.Month, paymentDayInSameMonth);
                    }
                }
                else if (dueDateType == DateType.FIXED_DATE_NEXT_MONTH1)
                {
                    // Both outcomes fall in the next month, and the cutoff only picks the day. A
                    // sale after DUE_DAYS uses PAYMENT_DAY_NEXT_MONTH; otherwise it uses
                    // PAYMENT_DAY_NEXT_MONTH1.
                    DateTime date = ((DateTime)dr["SALE_TRAN_DATE"]);
                    if (date.Day > dueDate)
                    {
                        date = ((DateTime)dr["SALE_TRAN_DATE"]).AddMonths(1);
                        paymentDate = GetDate(date.Year, date.Month, paymentDayInNextMonth);

                    }
                    else
                    {
                        date = ((DateTime)dr["SALE_TRAN_DATE"]).AddMonths(1);
                        paymentDate = GetDate(date.Year, date.Month, paymentDayInNextMonth1);
                    }


                }
                else if (dueDateType == DateType.FIXED_DATE_NEXT_MONTH2)
                {
                    // Three tiers, all in the next month. A sale day up to DUE_DAYS uses
                    // PAYMENT_DAY_NEXT_MONTH, up to DUE_DAYS1 uses PAYMENT_DAY_NEXT_MONTH1, and
                    // anything later uses PAYMENT_DAY_NEXT_MONTH2. With cutoffs 10 and 20, a sale
                    // on 15 Mar takes PAYMENT_DAY_NEXT_MONTH1 in April. If DUE_DAYS1 is not above
                    // DUE_DAYS, the middle tier is never reached.
                    DateTime date = ((DateTime)dr["SALE_TRAN_DATE"]);
                    if (date.Day <= dueDate)
                    {
                        date = ((DateTime)dr["SALE_TRAN_DATE"]).AddMonths(1);
                        paymentDate = GetDate(date.Year, date.Month, paymentDayInNextMonth);

                    }
                    else if (date.Day <= dueDate1)
                    {
                        date = ((DateTime)dr["SALE_TRAN_DATE"]).AddMonths(1);
                        paymentDate = GetDate(date.Year, date.Month, paymentDayInNextMonth1);
                    }
                    else
                    {
                        date = ((DateTime)dr["SALE_TRAN_DATE"]).AddMonths(1);
                        paymentDate = GetDate(date.Year, date.Month, paymentDayInNextMonth2);
                    }



                }
                // Kept on the row for output. Outside "PS" mode it also becomes DUE_DATE, the date
                // both bucketing methods measure from.
                dr["PAYMENT_DATE"] = paymentDate;

                if (mByMonth)
                {
                    #region Cach tinh theo thang
                    // "PS" ages from the sale date, so a balance that is not yet due under its
                    // term still counts as fully overdue.
                    if (mps_tt == "PS")
                    {
                        dr["DUE_DATE"] = dr["SALE_TRAN_DATE"];
                        dr["OVERDUE_AMOUNT"] = dr["REMAIN_AMOUNT"];
                        dr["OVERDUE_AMOUNT_EXTRA"] = dr["REMAIN_AMOUNT_EXTRA"];


                    }
                    else
                    {
                        // A due date on or before the period end makes the whole remaining balance
                        // overdue. A later due date sets the overdue amounts to 0; such rows still
                        // go through bucketing but add nothing.
                        dr["DUE_DATE"] = dr["PAYMENT_DATE"];
                        if (DateTime.Compare((DateTime)dr["DUE_DATE"], this.ReportPeriod.DayEnd) <= 0)
                        {


                            dr["OVERDUE_AMOUNT"] = dr["REMAIN_AMOUNT"];
                            dr["OVERDUE_AMOUNT_EXTRA"] = dr["REMAIN_AMOUNT_EXTRA"];
                        }
                        else
                        {
                            dr["OVERDUE_AMOUNT"] = 0;
                            dr["OVERDUE_AMOUNT_EXTRA"] = 0;


                        }
                    }

                    // Month distance between the day after the period end and the due date,
                    // counting only year and month. With period end 20 Mar of year Y, the
                    // reference day is 21 Mar, and a due date of 10 Dec of year Y-1 gives (Y*12+3)
                    // - ((Y-1)*12+12) = 3.
                    int m = ((this.ReportPeriod.DayEnd.AddDays(1)).Date.Year * 12 + (this.ReportPeriod.DayEnd.AddDays(1)).Date.Month) - ((DateTime)dr["DUE_DATE"]).Date.Year * 12 - ((DateTime)dr["DUE_DATE"]).Date.Month;
                    int days = 0;
                    // days compares the day of the month of the same two dates: 0 when equal, 1
                    // when the reference day is later in its month, -1 when earlier. For 21 Mar
                    // against 10 Dec it is 1; against 25 Dec it is -1. It decides which side of a
                    // boundary month a row falls on.
                    if ((this.ReportPeriod.DayEnd.AddDays(1)).Day == ((DateTime)dr["DUE_DATE"]).Date.Day)
                    {
                        days = 0;
                    }
                    if ((this.ReportPeriod.DayEnd.AddDays(1)).Day > ((DateTime)dr["DUE_DATE"]).Date.Day)
                    {
                        days = 1;
                    }
                    if ((this.ReportPeriod.DayEnd.AddDays(1)).Day < ((DateTime)dr["DUE_DATE"]).Date.Day)
                    {
                        days = -1;
                    }

                    // C1 takes rows strictly between its bounds, rows exactly at its start when
                    // days is 0 or 1, and rows exactly at its end when days is 0 or -1. A row at
                    // the end with days 1 goes to C2 instead. With bounds 0 and 3, a due date of
                    // 25 Dec (m 3, days -1) lands in C1, while 10 Dec (m 3, days 1) lands in C2.
                    if (m > baseline[0] && m < baseline[1])
                    {
                        // The lowercase names reach the C1 and C1_EXTRA columns because DataTable
                        // column lookup falls back to a case-insensitive match.
                        dr["c1"] = dr["OVERDUE_AMOUNT"];
                        dr["c1_EXTRA"] = dr["OVERDUE_AMOUNT_EXTRA"];
                    }
                    if (m == baseline[0])
                    {
                        if (days == 0 || days == 1)
                        {
                            if (m < baseline[1])
                            {
                                dr["c1"] = dr["OVERDUE_AMOUNT"];
                                dr["c1_EXTRA"] = dr["OVERDUE_AMOUNT_EXTRA"];

                            }
                        }
                    }

                    if ((m > baseline[0] && m == baseline[1]))
                    {
                        if (days == 0 || days == -1)
                        {
                            dr["c1"] = dr["OVERDUE_AMOUNT"];
                            dr["c1_EXTRA"] = dr["OVERDUE_AMOUNT_EXTRA"];

                        }
                    }
                    if (m == baseline[1] && days == 1)
                    {
                        dr["c2"] = dr["OVERDUE_AMOUNT"];
                        dr["c2_EXTRA"] = dr["OVERDUE_AMOUNT_EXTRA"];

                    }

                    // C2, C3 and C4 repeat the C1 rules with their own bound pairs. Each one hands
                    // a row at its end month with days 1 on to the next bucket.
                    if (m > baseline[2] && m < baseline[3])
                    {
                        dr["c2"] = dr["OVERDUE_AMOUNT"];
                        dr["c2_EXTRA"] = dr["OVERDUE_AMOUNT_EXTRA"];
                    }
                    if (m == baseline[2])
                    {
                        if (days == 0 || days == 1)
                        {
                            if (m < baseline[3])
                            {
                                dr["c2"] = dr["OVERDUE_AMOUNT"];

                                dr["c2_EXTRA"] = dr["OVERDUE_AMOUNT_EXTRA"];


                            }
                        }
                    }

                    if ((m > baseline[2] && m == baseline[3]))
                    {
                        if (days == 0 || days == -1)
                        {
                            dr["c2"] = dr["OVERDUE_AMOUNT"];
                            dr["c2_EXTRA"] = dr["OVERDUE_AMOUNT_EXTRA"];

                        }
                    }
                    if (m == baseline[3] && days == 1)
                    {
                        dr["c3"] = dr["OVERDUE_AMOUNT"];

                        dr["c3_EXTRA"] = dr["OVERDUE_AMOUNT_EXTRA"];

                    }

                    if (m > baseline[4] && m < baseline[5])
                    {
                        dr["c3"] = dr["OVERDUE_AMOUNT"];
                        dr["c3_EXTRA"] = dr["OVERDUE_AMOUNT_EXTRA"];
                    }
                    if (m == baseline[4])
                    {
                        if (days == 0 || days == 1)
                        {
                            if (m < baseline[5])
                            {
                                dr["c3"] = dr["OVERDUE_AMOUNT"];
                                dr["c3_EXTRA"] = dr["OVERDUE_AMOUNT_EXTRA"];

                            }
                        }
                    }

                    if ((m > baseline[4] && m == baseline[5]))
                    {
                        if (days == 0 || days == -1)
                        {
                            dr["c3"] = dr["OVERDUE_AMOUNT"];

                            dr["c3_EXTRA"] = dr["OVERDUE_AMOUNT_EXTRA"];


                        }
                    }

                    if (m == baseline[5] && days == 1)
                    {
                        dr["c4"] = dr["OVERDUE_AMOUNT"];

                        dr["c4_EXTRA"] = dr["OVERDUE_AMOUNT_EXTRA"];

                    }

                    if (m > baseline[6] && m < baseline[7])
                    {
                        dr["c4"] = dr["OVERDUE_AMOUNT"];

                        dr["c4_EXTRA"] = dr["OVERDUE_AMOUNT_EXTRA"];

                    }
                    if (m == baseline[6])
                    {
                        if (days == 0 || days == 1)
                        {
                            if (m < baseline[7])
                            {
                                dr["c4"] = dr["OVERDUE_AMOUNT"];

                                dr["c4_EXTRA"] = dr["OVERDUE_AMOUNT_EXTRA"];

                            }
                        }
                    }

                    if ((m > baseline[6] && m == baseline[7]))
                    {
                        if (days == 0 || days == -1)
                        {
                            dr["c4"] = dr["OVERDUE_AMOUNT"];

                            dr["c4_EXTRA"] = dr["OVERDUE_AMOUNT_EXTRA"];

                        }
                    }
                    if (m == baseline[7] && days == 1)
                    {
                        dr["c5"] = dr["OVERDUE_AMOUNT"];

                        dr["c5_EXTRA"] = dr["OVERDUE_AMOUNT_EXTRA"];

                    }
                    // C5 is open-ended: it takes every month distance beyond its start, plus the
                    // start month itself when days is 0 or 1. Each test is its own if, so
                    // overlapping bound pairs can copy the same amount into two buckets, and a row
                    // matching no test keeps zeros.
                    if (m > baseline[8])
                    {
                        dr["c5"] = dr["OVERDUE_AMOUNT"];

                        dr["c5_EXTRA"] = dr["OVERDUE_AMOUNT_EXTRA"];

                    }
                    if (m == baseline[8] && (days == 0 || days == 1))
                    {
                        dr["c5"] = dr["OVERDUE_AMOUNT"];

                        dr["c5_EXTRA"] = dr["OVERDUE_AMOUNT_EXTRA"];

                    }

                    #endregion
                }
                else
                {
                    #region Cach tinh theo ngay
                    // Day mode sets DUE_DATE and the overdue amounts by the same rules as month
                    // mode; only the distance and the bucket tests differ.
                    if (mps_tt == "PS")
                    {
                        dr["DUE_DATE"] = dr["SALE_TRAN_DATE"];


                        dr["OVERDUE_AMOUNT"] = dr["REMAIN_AMOUNT"];
                        dr["OVERDUE_AMOUNT_EXTRA"] = dr["REMAIN_AMOUNT_EXTRA"];

                    }
                    else
                    {
                        dr["DUE_DATE"] = dr["PAYMENT_DATE"];
                        if (DateTime.Compare((DateTime)dr["DUE_DATE"], this.ReportPeriod.DayEnd) <= 0)
                        {

                            dr["OVERDUE_AMOUNT"] = dr["REMAIN_AMOUNT"];
                            dr["OVERDUE_AMOUNT_EXTRA"] = dr["REMAIN_AMOUNT_EXTRA"];

                        }
                        else
                        {
                            dr["OVERDUE_AMOUNT"] = 0;
                            dr["OVERDUE_AMOUNT_EXTRA"] = 0;

                        }
                    }
                 
                    // Whole days from the due date to the period end, with both truncated to the
                    // date. A due date of 1 Mar with period end 31 Mar gives 30, and a due date
                    // after the period end gives a negative count.
                    TimeSpan detalDate = this.ReportPeriod.DayEnd.Date - ((DateTime)dr["DUE_DATE"]).Date;

                    // Inclusive ranges are tested in order with else-if, so the first matching
                    // bucket wins. A count that falls in a gap between ranges, or below the first
                    // start, fills no bucket. With bounds 1–30 and 31–60, 30 days lands in C1 and
                    // 31 days in C2.
                    if (detalDate.Days >= baseline[0] && detalDate.Days <= baseline[1])
                    {

                        dr["c1"] = dr["OVERDUE_AMOUNT"];

                        dr["c1_EXTRA"] = dr["OVERDUE_AMOUNT_EXTRA"];


                    }
                    else if (detalDate.Days >= baseline[2] && detalDate.Days <= baseline[3])
                    {
                        dr["c2"] = dr["OVERDUE_AMOUNT"];

                        dr["c2_EXTRA"] = dr["OVERDUE_AMOUNT_EXTRA"];
                    }
                    else if (detalDate.Days >= baseline[4] && detalDate.Days <= baseline[5])
                    {
                        dr["c3"] = dr["OVERDUE_AMOUNT"];

                        dr["c3_EXTRA"] = dr["OVERDUE_AMOUNT_EXTRA"];


                    }
                    else if (detalDate.Days >= baseline[6] && detalDate.Days <= baseline[7])
                    {
                        dr["c4"] = dr["OVERDUE_AMOUNT"];

                        dr["c4_EXTRA"] = dr["OVERDUE_AMOUNT_EXTRA"];


                    }
                    else if (detalDate.Days >= baseline[8])
                    {
                        dr["c5"] = dr["OVERDUE_AMOUNT"];

                        dr["c5_EXTRA"] = dr["OVERDUE_AMOUNT_EXTRA"];

                    }
                    #endregion
                }

                // Display name, looked up by the row's PAYMENT_TERM_ID as set above.
                dr["PAYMENT_TERM_NAME"] = GARRERIAMain.TableManager.GetRowValueByColumn(dtPaymentTerm, "DM_PAYMENT_TERM", "PAYMENT_TERM_NAME", dr["PAYMENT_TERM_ID"].ToString());
            }
            // Credit-limit mode regroups to one row per organization, account, customer and item
            // class, summing the amounts and buckets. CREDIT_LIMIT is not summed, and is then
            // overwritten below wherever an agreement or rule applies.
            if (mCreditLimit)
            {
                // IS_DUPLICATE and PR_DETAIL_CLASS_ID are also grouping keys. Rows carrying a
                // header-level fallback limit therefore stay apart from agreement-matched rows of
                // the same customer and item class.
                Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp
                    , "ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,PR_DETAIL_CLASS_ID,ITEM_CLASS1_ID,IS_DUPLICATE"
                    , "REMAIN_AMOUNT,REMAIN_AMOUNT_ORIG,REMAIN_AMOUNT_EXTRA,OVERDUE_AMOUNT,OVERDUE_AMOUNT_EXTRA," +
                    "C1,C1_EXTRA,C2,C2_EXTRA,C3,C3_EXTRA,C4,C4_EXTRA,C5,C5_EXTRA");
                // These two columns exist only in credit mode and split REMAIN_AMOUNT into the
                // part covered by the limit and the part above it. Both stay 0 on rows that no
                // rule below reaches.
                col = new DataColumn("WITHIN_CREDIT_AMOUNT", System.Type.GetType("System.Decimal"));
                col.DefaultValue = 0;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
                col = new DataColumn("OVER_CREDIT_AMOUNT", System.Type.GetType("System.Decimal"));
                col.DefaultValue = 0;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                // Net movement of the previous calendar month on accounts starting with 131, with
                // debits positive and credits negative, per customer and item class. Only rows
                // with an item class and inside the combined organization filter count. For period
                // end 20 Mar, the range is 1 Feb to the last day of February.
                string sql = "SELECT SUM(CASE WHEN DEBIT_CREDIT='DEB' THEN AMOUNT ELSE AMOUNT*-1 END) AS AMOUNT,PR_DETAIL_ID,ITEM_CLASS1_ID FROM LEDGER_VIEW WHERE TRAN_DATE >=" +
                Functions.ParseDate(saleDate.AddMonths(-1)) + " AND TRAN_DATE <= " + Functions.ParseDate(saleDate.AddDays(-1)) + " AND ACCOUNT_ID LIKE '131%'  AND  ITEM_CLASS1_ID IS NOT NULL AND ITEM_CLASS1_ID <> '' AND " + filterOrganization +
                    " GROUP BY PR_DETAIL_ID,ITEM_CLASS1_ID";
                DataTable dtpstienhang = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), "pstienhang");
                // The two-column key lets Rows.Find look up a customer and item class pair
                // directly.
                dtpstienhang.PrimaryKey = new DataColumn[] { dtpstienhang.Columns["PR_DETAIL_ID"], dtpstienhang.Columns["ITEM_CLASS1_ID"] };

                foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
                {

                    DataRow[] drSBO = null;
                    // The agreement is selected again for the grouped row, with the same filters
                    // as the first pass and newest approval first. When one is found, its
                    // PAYMENT_TERM_ID is copied onto the row.
                    if ((bool)GARRERIAMain.SystemVars.GetSystemVar("CREDIT_LIMIT_BY_ITEM_CLASS1"))
                    {
                        drSBO = dtSBO.Select(string.Format("PR_DETAIL_ID='{0}' and ITEM_CLASS1_ID='{1}' AND APPROVE_DATE <={2} AND RELEASE_DATE >= {2}"
                        , dr["PR_DETAIL_ID"], dr["ITEM_CLASS1_ID"], Functions.ParseDateFilter((DateTime)dr["SALE_TRAN_DATE"])), "APPROVE_DATE DESC");
                    }
                    else
                    {
                        drSBO = dtSBO.Select(string.Format("PR_DETAIL_ID='{0}' AND APPROVE_DATE <={1} AND RELEASE_DATE >= {1}"
                        , dr["PR_DETAIL_ID"], Functions.ParseDateFilter((DateTime)dr["SALE_TRAN_DATE"])), "APPROVE_DATE DESC");
                    }
                    if (drSBO.Length > 0)
                    {

                        dr["PAYMENT_TERM_ID"] = drSBO[0]["PAYMENT_TERM_ID"];

                    }

                    // Only the term's type and DUE_DAYS matter for credit. A missing term leaves
                    // the type empty and the day count 0, and an empty DUE_DATE_TYPE counts as
                    // DAY.
                    int creidtTerm = 0;
                    string creditType = string.Empty;
                    DataRow drPaymentTerm = dtPaymentTerm.Rows.Find(dr["PAYMENT_TERM_ID"]);
                    if (drPaymentTerm != null)
                    {
                        creditType = drPaymentTerm["DUE_DATE_TYPE"].ToString();
                        if (creditType == string.Empty)
                        {
                            creditType = DateType.DAY;
                        }
                        creidtTerm = (int)drPaymentTerm["DUE_DAYS"];

                    }

                    #region tinh cho nhung doi tuong phai thu ko co dieu khoan thanh toan hoac dieu khoan thanh toan 0 ngay ,
                    // Rows with no term, or with a zero-day DAY term: with no limit, the whole
                    // balance counts as within credit. With a limit and a positive balance it is
                    // all or nothing, so limit 100 and balance 150 give within 0 and over 150. A
                    // zero or negative balance clears the limit and puts the balance in
                    // WITHIN_CREDIT_AMOUNT. Later steps may overwrite these values.
                    if (dr["PAYMENT_TERM_ID"].ToString() == string.Empty
                        || (creditType == DateType.DAY && creidtTerm == 0))
                    {
                        if ((decimal)dr["CREDIT_LIMIT"] == 0)
                        {
                            if ((decimal)dr["REMAIN_AMOUNT"] > 0)
                            {
                                dr["CREDIT_LIMIT"] = 0;
                                dr["OVER_CREDIT_AMOUNT"] = 0;
                                dr["WITHIN_CREDIT_AMOUNT"] = dr["REMAIN_AMOUNT"];
                            }
                            else
                            {
                                dr["CREDIT_LIMIT"] = 0;
                                dr["OVER_CREDIT_AMOUNT"] = 0;
                                dr["WITHIN_CREDIT_AMOUNT"] = dr["REMAIN_AMOUNT"];
                            }
                        }
                        else
                        {
                            if ((decimal)dr["REMAIN_AMOUNT"] > 0)
                            {
                                if ((decimal)dr["REMAIN_AMOUNT"] > (decimal)dr["CREDIT_LIMIT"])
                                {
                                    dr["WITHIN_CREDIT_AMOUNT"] = 0;
                                    dr["OVER_CREDIT_AMOUNT"] = dr["REMAIN_AMOUNT"];
                                }
                                else
                                {
                                    dr["WITHIN_CREDIT_AMOUNT"] = dr["REMAIN_AMOUNT"];
                                    dr["OVER_CREDIT_AMOUNT"] = 0;
                                }
                            }
                            else
                            {
                                dr["CREDIT_LIMIT"] = 0;
                                dr["OVER_CREDIT_AMOUNT"] = 0;
                                dr["WITHIN_CREDIT_AMOUNT"] = dr["REMAIN_AMOUNT"];
                            }
                        }
                    }
                    #endregion
                    if ((bool)GARRERIAMain.SystemVars.GetSystemVar("CREDIT_LIMIT_BY_ITEM_CLASS1"))
                    {
                        #region tinh truong dieu khoan thanhtoan 1 thang truoc
                        // Item-class mode with a FIXED_DATE_NEXT_MONTH term: from the 15th of the
                        // period-end month, the limit becomes last month's net ledger movement for
                        // this customer and item class, or 0 if there was none. A balance above it
                        // is split, so 120 against 100 gives within 100 and over 20. Otherwise the
                        // whole balance is within.
                        if (dr["PAYMENT_TERM_ID"].ToString() != string.Empty && creditType == DateType.FIXED_DATE_NEXT_MONTH)
                        {
                            if (ReportPeriod.DayEnd.Day >= 15)
                            {
                                DataRow drpstienhang = dtpstienhang.Rows.Find(new object[] { dr["PR_DETAIL_ID"], dr["ITEM_CLASS1_ID"] });
                                dr["CREDIT_LIMIT"] = 0;
                                if (drpstienhang != null)
                                {
                                    dr["CREDIT_LIMIT"] = drpstienhang["AMOUNT"];

                                }

                                if ((decimal)dr["REMAIN_AMOUNT"] > (decimal)dr["CREDIT_LIMIT"])
                                {
                                    dr["WITHIN_CREDIT_AMOUNT"] = dr["CREDIT_LIMIT"];
                                    dr["OVER_CREDIT_AMOUNT"] = (decimal)dr["REMAIN_AMOUNT"] - (decimal)dr["CREDIT_LIMIT"];
                                }
                                else
                                {
                                    dr["OVER_CREDIT_AMOUNT"] = 0;
                                    dr["WITHIN_CREDIT_AMOUNT"] = dr["REMAIN_AMOUNT"];
                                }
                            }
                            else
                            {
                                // Before the 15th, the newest agreement's summed detail
                                // CREDIT_LIMIT is used. A limit of 0 or less puts the whole
                                // balance within credit. With no agreement, the row keeps what
                                // earlier steps set.
                                if (drSBO.Length > 0)
                                {


                                    dr["CREDIT_LIMIT"] = drSBO[0]["CREDIT_LIMIT"];



                                    if ((decimal)dr["CREDIT_LIMIT"] > 0)
                                    {
                                        if ((decimal)dr["REMAIN_AMOUNT"] > (decimal)dr["CREDIT_LIMIT"])
                                        {
                                            dr["WITHIN_CREDIT_AMOUNT"] = dr["CREDIT_LIMIT"];
                                            dr["OVER_CREDIT_AMOUNT"] = (decimal)dr["REMAIN_AMOUNT"] - (decimal)dr["CREDIT_LIMIT"];
                                        }
                                        else
                                        {
                                            dr["OVER_CREDIT_AMOUNT"] = 0;
                                            dr["WITHIN_CREDIT_AMOUNT"] = dr["REMAIN_AMOUNT"];
                                        }
                                    }
                                    else
                                    {
                                        dr["OVER_CREDIT_AMOUNT"] = 0;
                                        dr["WITHIN_CREDIT_AMOUNT"] = dr["REMAIN_AMOUNT"];
                                    }
                                }


                            }

                        }
                        #endregion
                    }
                    else
                    {
                        // Header-only mode: whenever an agreement is found, its limit replaces the
                        // row's and the balance is split; limit 500 and balance 650 give within
                        // 500 and over 150. A limit of 0 or less puts everything within credit.
                        if (drSBO.Length > 0)
                        {
                            dr["CREDIT_LIMIT"] = drSBO[0]["CREDIT_LIMIT"];



                            if ((decimal)dr["CREDIT_LIMIT"] > 0)
                            {
                                if ((decimal)dr["REMAIN_AMOUNT"] > (decimal)dr["CREDIT_LIMIT"])
                                {
                                    dr["WITHIN_CREDIT_AMOUNT"] = dr["CREDIT_LIMIT"];
                                    dr["OVER_CREDIT_AMOUNT"] = (decimal)dr["REMAIN_AMOUNT"] - (decimal)dr["CREDIT_LIMIT"];
                                }
                                else
                                {
                                    dr["OVER_CREDIT_AMOUNT"] = 0;
                                    dr["WITHIN_CREDIT_AMOUNT"] = dr["REMAIN_AMOUNT"];
                                }
                            }
                            else
                            {
                                dr["OVER_CREDIT_AMOUNT"] = 0;
                                dr["WITHIN_CREDIT_AMOUNT"] = dr["REMAIN_AMOUNT"];
                            }
                        }
                    }

                    #region tinh cho nhung doi tuong phai thu dieu khoan thanh toan ò day>0
                    // DAY terms with a non-zero day count and a found agreement take the
                    // agreement's CREDIT_LIMIT, whichever way mIsParent is set. The balance is
                    // split by the same rule, replacing whatever earlier steps wrote for such
                    // rows.
                    if (dr["PAYMENT_TERM_ID"].ToString() != string.Empty
                       && creditType == DateType.DAY && creidtTerm != 0 && drSBO.Length > 0)
                    {
                        if (mIsParent)
                        {
                            dr["CREDIT_LIMIT"] = drSBO[0]["CREDIT_LIMIT"];
                        }
                        else
                        {
                            dr["CREDIT_LIMIT"] = drSBO[0]["CREDIT_LIMIT"];
                        }

                        if ((decimal)dr["CREDIT_LIMIT"] > 0)
                        {
                            if ((decimal)dr["REMAIN_AMOUNT"] > (decimal)dr["CREDIT_LIMIT"])
                            {
                                dr["WITHIN_CREDIT_AMOUNT"] = dr["CREDIT_LIMIT"];
                                dr["OVER_CREDIT_AMOUNT"] = (decimal)dr["REMAIN_AMOUNT"] - (decimal)dr["CREDIT_LIMIT"];
                            }
                            else
                            {
                                dr["OVER_CREDIT_AMOUNT"] = 0;
                                dr["WITHIN_CREDIT_AMOUNT"] = dr["REMAIN_AMOUNT"];
                            }
                        }
                        else
                        {
                            dr["OVER_CREDIT_AMOUNT"] = 0;
                            dr["WITHIN_CREDIT_AMOUNT"] = dr["REMAIN_AMOUNT"];
                        }
                    }
                    #endregion
                    // Read again because PAYMENT_TERM_ID may have changed in this pass.
                    dr["PAYMENT_TERM_NAME"] = GARRERIAMain.TableManager.GetRowValueByColumn(dtPaymentTerm, "DM_PAYMENT_TERM", "PAYMENT_TERM_NAME", dr["PAYMENT_TERM_ID"].ToString());
                }
                // A header limit shared by several fallback rows is shown once. Rows marked
                // IS_DUPLICATE are walked in organization, account and customer order, and each
                // row whose organization and customer equal the previous row's gets CREDIT_LIMIT
                // 0. A customer with fallback rows for item classes A and B, both at 500, ends
                // with 500 on the first and 0 on the second.
                DataView duplicateView = new DataView(DataSet.Tables[Template_Table_Tmp], "IS_DUPLICATE=1", "ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID", DataViewRowState.CurrentRows);
                string orgID = string.Empty;
                string pr_detail = string.Empty;
                foreach (DataRowView drView in duplicateView)
                {
                    // Only the trimmed organization and customer IDs are compared. orgID and
                    // pr_detail start empty, so the first row in the view keeps its limit unless
                    // both its IDs are empty.
                    if (drView["ORGANIZATION_ID"].ToString().Trim() == orgID && drView["PR_DETAIL_ID"].ToString().Trim() == pr_detail)
                    {
                        drView.Row["CREDIT_LIMIT"] = 0;

                    }
                    orgID = drView["ORGANIZATION_ID"].ToString().Trim();
                    pr_detail = drView["PR_DETAIL_ID"].ToString().Trim();

                }
            }

        }
        #region BaseReport Members

        /// <summary>
        /// Opens the sale transaction behind a report row, by SALE_TRAN_ID and SALE_PR_KEY, but
        /// only in the DETAIL print style; other styles do nothing. GARRERIAException passes
        /// through unchanged, and other exceptions are rethrown.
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
        /// Runs the base preparation, then gives the overdue amount, the five buckets and
        /// REMAIN_AMOUNT the DECIMAL_AMOUNT precision, and REMAIN_AMOUNT_ORIG the
        /// DECIMAL_AMOUNT_ORIG precision. A field that this report does not define is skipped.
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
        /// <summary>
        /// Builds a date for a fixed payment day, stepping the day back by one up to three times
        /// when it doesn't exist in that month. Day 31 in February gives 29 Feb in a leap year and
        /// 28 Feb otherwise. When all four attempts fail, as for day 0 or day 35, it returns 1 Jan
        /// 1900, which the aging then treats as already due.
        /// </summary>
        private DateTime GetDate(int year, int month, int day)
        {
            DateTime date = new DateTime(1900, 1, 1);
            try
            {
                date = new DateTime(year, month, day);
            }
            catch (Exception)
            {

                try
                {
                    date = new DateTime(year, month, day - 1);
                }
                catch (Exception)
                {

                    try
                    {
                        date = new DateTime(year, month, day - 2);
                    }
                    catch (Exception)
                    {
                        try
                        {
                            date = new DateTime(year, month, day - 3);
                        }
                        catch (Exception)
                        {


                        }

                    }
                }

            }
            return date;

        }
        #endregion
    }
    #endregion
}
