/*
 * Builds a comparison report that sets this year's account balances and turnover beside last
 * year's for the same dates, one row per grouping key. CalculateReport drives everything: it fixes
 * the shared grouping list in fieldlist, then calls GetPRAccountBalanceList and GetPRAccount many
 * times. Each call adds rows to the report's temporary table under a text tag in DATE_MONTH and
 * regroups by key plus tag. CalculateReport then spreads each tag's amounts into their own columns
 * and collapses the tags into one row per key. From those it derives average monthly balances,
 * average daily turnover and their ratio, and deletes rows whose visible comparison columns are
 * all zero.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccReport.Sale 
{
    /// <summary>
    /// Holds two lookup tables loaded in the constructor and the fieldlist grouping string.
    /// CalculateReport must set fieldlist before either query method runs, because both methods
    /// splice it into SELECT, GROUP BY and the grouping key.
    /// </summary>
    [Serializable]
    public class Rpt_PrAccountSumaryCompare : GARRERIAReport
    {
        /// <summary>
        /// Active organizations (ACTIVE=1) with their parent links. The only use is as input to
        /// Dm_Organization.GetOrganizationFilter, which turns the user's organization into an SQL
        /// condition for the query methods.
        /// </summary>
        private DataTable mDmOrganization;
        /// <summary>
        /// Lookup of detail ids to names, keyed on PR_DETAIL_ID so CalculateReport can fill
        /// PR_DETAIL_NAME with Rows.Find.
        /// </summary>
        private DataTable mDmPrDetail;
        /// <summary>
        /// Comma list of grouping columns, used verbatim as the leading SELECT columns, the GROUP
        /// BY clause and the in-memory grouping key. It stays empty until CalculateReport rebuilds
        /// it at the start of each run.
        /// </summary>
        private string fieldlist = string.Empty;
        private string result = string.Empty;

        /// <summary>
        /// Loads both lookup tables once per report object, so repeated CalculateReport runs reuse
        /// them instead of querying again.
        /// </summary>
        public Rpt_PrAccountSumaryCompare(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
            mDmOrganization = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            mDmPrDetail = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(
                "SELECT PR_DETAIL_ID,PR_DETAIL_NAME,REF_PR_DETAIL_ID FROM DM_PR_DETAIL"), "DM_PR_DETAIL");
            // The primary key is what makes mDmPrDetail.Rows.Find work in CalculateReport; without
            // it Find throws MissingPrimaryKeyException.
            mDmPrDetail.PrimaryKey = new DataColumn[] { mDmPrDetail.Columns["PR_DETAIL_ID"] };
        }

        string[] date_month = new string[13];
        /// <summary>
        /// Depends on state from the base report: ReportPeriod, Group_Field, FilterString,
        /// sys_reportfield and the table named by Template_Table_Tmp. The order matters. Balance
        /// and turnover rows are loaded first under tags, then value columns are added and filled
        /// per tag. Rows are then grouped by key only, and averages computed on the grouped rows.
        /// Rows to hide are collected and deleted last.
        /// </summary>
        public override void CalculateReport()
        {
            // Lay so du cua so cu
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("GROUP_PR_BY_ORGANIZATION"))
            {
                // With the system flag on, organization becomes the leading grouping key, so
                // balances of the same account and detail stay apart per organization. The (bool)
                // cast requires the system variable to hold a boolean; any other type throws
                // InvalidCastException.
                fieldlist = "ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
            }
            else 
            {
                // Without the flag, rows from every organization that passes the filter are summed
                // together per account and detail.
                fieldlist = "ACCOUNT_ID,PR_DETAIL_ID";
            }

            // These four date strings are the DATE_MONTH tags for the single-date balances and are
            // later compared against row values to route amounts. They only need to be consistent
            // within one run, but they must differ from each other. If DayStart and DayEnd fall on
            // the same day, thang1 equals thang2, the two balance lists merge under one tag, and
            // both AMOUNT_DAYSTART and AMOUNT_DAYEND receive the combined sum.
            String thang1 = this.ReportPeriod.DayStart.ToShortDateString();
            String thang2 = this.ReportPeriod.DayEnd.ToShortDateString();
            // The last-year tags shift the same dates back one year with AddYears(-1). For a start
            // of 29 February this gives 28 February of the previous year.
            String thang1_lastyear = this.ReportPeriod.DayStart.AddYears(-1).ToShortDateString();
            String thang2_lastyear = this.ReportPeriod.DayEnd.AddYears(-1).ToShortDateString();
            String nam_to_year_current = GARRERIAMain.DayStartOfCurrentYear.ToShortDateString();
            String nam_lastyear_current = GARRERIAMain.DayStartOfCurrentYear.AddYears(-1).ToShortDateString();

            // Appends the user's extra grouping columns, trimmed and upper-cased, after the fixed
            // ones. For example, with the flag off and Group_Field = {"account_id", " customer_id
            // "}, fieldlist becomes "ACCOUNT_ID,PR_DETAIL_ID,CUSTOMER_ID".
            for (int k = 0; k < Group_Field.Length; k++)
            {
                string fListTemp = Group_Field[k].ToUpper().Trim();

                // ACCOUNT_ID and PR_DETAIL_ID are already in fieldlist, so adding them again would
                // repeat a column in SELECT and GROUP BY. Blank entries are skipped so the list
                // never gets an empty item such as ",,".
                if (fListTemp != String.Empty && fListTemp != "ACCOUNT_ID" && fListTemp != "PR_DETAIL_ID")
                {
                    fieldlist = fieldlist + "," + fListTemp;
                }
            }
            // So du cuoi thang truoc (bao gom loai renbevan nguyen te)
            GetPRAccountBalanceList(GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString().Trim(), this.ReportPeriod.DayStart.AddDays(-1), FilterString, thang1);
            // So du cuoi bao cao (bao gom loai renbevan nguyen te)
            GetPRAccountBalanceList(this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString().Trim(), this.ReportPeriod.DayEnd, FilterString, thang2);

            // So du cuoi thang cua nam ngoai (bao gom loai renbevan nguyen te)
            GetPRAccountBalanceList(this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString().Trim(), this.ReportPeriod.DayStart.AddYears(-1).AddDays(-1), FilterString, thang1_lastyear);
            // So du cuoi bao cao nam ngoai (bao gom loai renbevan nguyen te)
            GetPRAccountBalanceList(this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString().Trim(), this.ReportPeriod.DayEnd.AddYears(-1), FilterString, thang2_lastyear);

            //so du dau nam cua nam nay
            GetPRAccountBalanceList(this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString().Trim(), this.GARRERIAMain.DayStartOfCurrentYear.AddDays(-1), this.FilterString, "DAYSTART");

            //so du cuoi nam cua nam nay
            GetPRAccountBalanceList(this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString().Trim(), this.GARRERIAMain.DayStartOfCurrentYear.AddDays(-1), this.FilterString, "DAYEND");

            //so du dau nam cua nam ngoai
            GetPRAccountBalanceList(this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString().Trim(), this.GARRERIAMain.DayStartOfCurrentYear.AddYears(-1).AddDays(-1), this.FilterString, "DAYSTART_LASTYEAR");

            //so du cuoi nam cua nam ngoai
            GetPRAccountBalanceList(this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString().Trim(), this.GARRERIAMain.DayStartOfCurrentYear.AddYears(-1).AddDays(-1), this.FilterString, "DAYEND_LASTYEAR");


            // Lay so phat sinh tu dau nam den hien tai
            //so dau nam
            DateTime dau_thang_dau_nam = this.GARRERIAMain.DayStartOfCurrentYear;
            // The calls above store the balance as of the day before the year start under each of
            // the four aggregate tags. The loops below add month-end balances under the same tags.
            // Because every call regroups by key plus tag, each aggregate tag ends with AMOUNT
            // equal to the sum of all those balances, which is later divided by a month count to
            // get an average.
            int thang_dau = dau_thang_dau_nam.Month;

            // Adds the balance at each month end before the report's start month.
            // AddMonths(thang_dau).AddDays(-1) takes the last day of the month that is thang_dau
            // months after the year start. With a 1 January year start and a period of 1 April to
            // 30 June, thang_dau runs 1, 2, 3, giving 31 January, the end of February and 31
            // March. Together with the 31 December opening balance, DAYSTART sums 4 balances.
            while (thang_dau < ReportPeriod.DayStart.Month)
            {
                //so dau thang
                GetPRAccountBalanceList(this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString().Trim(), this.GARRERIAMain.DayStartOfCurrentYear.AddMonths(thang_dau).AddDays(-1), this.FilterString, "DAYSTART");
                thang_dau++;
            }

            // Resets the month counter so the DAYEND loop starts again from the first month of the
            // year.
            thang_dau = GARRERIAMain.DayStartOfCurrentYear.Month;

            // The condition is <= here, so the month containing DayEnd is included. In the same
            // example, thang_dau runs 1 to 6, giving month ends from 31 January to 30 June. With
            // the opening balance, DAYEND sums 7 balances.
            while (thang_dau <= ReportPeriod.DayEnd.Month)
            {
                //so cuoi thang
                GetPRAccountBalanceList(this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString().Trim(), this.GARRERIAMain.DayStartOfCurrentYear.AddMonths(thang_dau).AddDays(-1), this.FilterString, "DAYEND");
                thang_dau++;
            }


            // Repeats the DAYSTART loop for the previous year. Dates come from the year start
            // shifted back one year, while the month bounds still come from this year's period.
            // The last-year tags therefore sum exactly as many balances as the current-year tags.
            int thang_dau_lastyear = GARRERIAMain.DayStartOfCurrentYear.Month;
            while (thang_dau_lastyear < ReportPeriod.DayStart.Month)
            {
                //so dau thang
                GetPRAccountBalanceList(this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString().Trim(), this.GARRERIAMain.DayStartOfCurrentYear.AddYears(-1).AddMonths(thang_dau_lastyear).AddDays(-1), this.FilterString, "DAYSTART_LASTYEAR");
                thang_dau_lastyear++;
            }
            // Resets the counter for the last-year DAYEND loop, which mirrors the current-year
            // DAYEND loop with dates one year back.
            thang_dau_lastyear = GARRERIAMain.DayStartOfCurrentYear.Month;

            // Inclusive of DayEnd's month, so DAYEND_LASTYEAR sums the same number of balances as
            // DAYEND.
            while (thang_dau_lastyear <= ReportPeriod.DayEnd.Month)
            {
                //so cuoi thang
                GetPRAccountBalanceList(this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString().Trim(), this.GARRERIAMain.DayStartOfCurrentYear.AddYears(-1).AddMonths(thang_dau_lastyear).AddDays(-1), this.FilterString, "DAYEND_LASTYEAR");
                thang_dau_lastyear++;
            }

            // Adds turnover from the year start to the day before the period starts under
            // DAYSTART. These rows carry zero in AMOUNT, so regrouping leaves the summed balances
            // untouched and only fills AMOUNT_DEBIT_PS and AMOUNT_CREDIT_PS for the tag.
            GetPRAccount(this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString().Trim(), this.GARRERIAMain.DayStartOfCurrentYear, this.ReportPeriod.DayStart.AddDays(-1), this.FilterString, "DAYSTART");
            
            // Adds turnover from the year start through the period end under DAYEND, so that tag's
            // debit turnover covers the same days as denNgay below.
            GetPRAccount(this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString().Trim(), this.GARRERIAMain.DayStartOfCurrentYear, this.ReportPeriod.DayEnd, this.FilterString, "DAYEND");

            // Adds last year's turnover from last year's start to the day before last year's
            // equivalent period start, matching tuNgayLastyear.
            GetPRAccount(this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString().Trim(), this.GARRERIAMain.DayStartOfCurrentYear.AddYears(-1), this.ReportPeriod.DayStart.AddYears(-1).AddDays(-1), this.FilterString, "DAYSTART_LASTYEAR");
            
            // Adds last year's turnover through last year's equivalent period end, matching
            // denNgayLastyear.
            GetPRAccount(this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString().Trim(), this.GARRERIAMain.DayStartOfCurrentYear.AddYears(-1), this.ReportPeriod.DayEnd.AddYears(-1), this.FilterString, "DAYEND_LASTYEAR");

            // Tinh
            DataColumn col = new DataColumn("AMOUNT_DAYEND_LASTYEAR", Type.GetType("System.Decimal"));
            // A zero default is what rows not matched by any tag keep in this column, so later
            // sums and decimal casts work with 0.
            col.DefaultValue = 0;
            // The column is added to a table that already holds every tagged row from the query
            // methods; this and the following columns receive values per tag in the loop below.
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("AMOUNT_DAYSTART_LASTYEAR", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("AMOUNT_DAYSTART", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("AMOUNT_DAYEND", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            // The TOTAL_AMOUNT columns receive the summed month-end balances of the four aggregate
            // tags.
            col = new DataColumn("TOTAL_AMOUNT_DAYSTART", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("TOTAL_AMOUNT_DAYEND", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("TOTAL_AMOUNT_DAYSTART_LASTYEAR", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("TOTAL_AMOUNT_DAYEND_LASTYEAR", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);


            // The TOTAL_AMOUNT_PS columns receive the debit turnover of the four aggregate tags.
            // The per-day averages are later computed from these.
            col = new DataColumn("TOTAL_AMOUNT_PS_DAYSTART", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("TOTAL_AMOUNT_PS_DAYEND", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("TOTAL_AMOUNT_PS_DAYSTART_LASTYEAR", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("TOTAL_AMOUNT_PS_DAYEND_LASTYEAR", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);


            // Commits the schema change and current values as the baseline before rows are filled
            // and regrouped.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();

            // Rows to remove are collected here during enumeration and deleted in a separate pass
            // after it ends.
            List<DataRow> drs = new List<DataRow>(); 

            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Routes a single-date balance into its own column, but only when the balance is
                // positive. A zero or net-credit balance, where credit exceeds debit, leaves the
                // column at 0. The (decimal) cast requires AMOUNT to hold a decimal, and a DBNull
                // value throws.
                if (row["DATE_MONTH"].ToString().Trim() == thang1 && (decimal)row["AMOUNT"] > 0)
                {
                    row["AMOUNT_DAYSTART"] = row["AMOUNT"];
                }

                if (row["DATE_MONTH"].ToString().Trim() == thang2 && (decimal)row["AMOUNT"] > 0)
                {
                    row["AMOUNT_DAYEND"] = row["AMOUNT"];
                }

                // Last year's balance at the day before the equivalent period start goes to
                // AMOUNT_DAYSTART_LASTYEAR, under the same positive-only rule.
                if (row["DATE_MONTH"].ToString().Trim() == thang1_lastyear && (decimal)row["AMOUNT"] > 0)
                {
                    row["AMOUNT_DAYSTART_LASTYEAR"] = row["AMOUNT"];
                }

                if (row["DATE_MONTH"].ToString().Trim() == thang2_lastyear && (decimal)row["AMOUNT"] > 0)
                {
                    row["AMOUNT_DAYEND_LASTYEAR"] = row["AMOUNT"];
                }


                // An aggregate-tag row carries two values: AMOUNT, the sum of month-end balances,
                // and AMOUNT_DEBIT_PS, the filtered debit turnover. Both are copied whatever their
                // sign, unlike the single-date columns above.
                if (row["DATE_MONTH"].ToString().Trim() == "DAYSTART")
                {
                    row["TOTAL_AMOUNT_DAYSTART"] = row["AMOUNT"];
                    row["TOTAL_AMOUNT_PS_DAYSTART"] = row["AMOUNT_DEBIT_PS"];
                }

                if (row["DATE_MONTH"].ToString().Trim() == "DAYEND")
                {
                    row["TOTAL_AMOUNT_DAYEND"] = row["AMOUNT"];
                    row["TOTAL_AMOUNT_PS_DAYEND"] = row["AMOUNT_DEBIT_PS"];
                }

                if (row["DATE_MONTH"].ToString().Trim() == "DAYSTART_LASTYEAR")
                {
                    row["TOTAL_AMOUNT_DAYSTART_LASTYEAR"] = row["AMOUNT"];
                    row["TOTAL_AMOUNT_PS_DAYSTART_LASTYEAR"] = row["AMOUNT_DEBIT_PS"];
                }

                if (row["DATE_MONTH"].ToString().Trim() == "DAYEND_LASTYEAR")
                {
                    row["TOTAL_AMOUNT_DAYEND_LASTYEAR"] = row["AMOUNT"];
                    row["TOTAL_AMOUNT_PS_DAYEND_LASTYEAR"] = row["AMOUNT_DEBIT_PS"];
                }

            }

            // Grouping by fieldlist alone, without DATE_MONTH, merges each key's rows from all
            // tags. The result is one row per key holding every period column side by side. Each
            // column was non-zero in only one tag's row, so summing just moves the value into
            // place.
            GARRERIA.Base.Utilities.Functions.GroupTable(DataSet,
                        Template_Table_Tmp,
                        Template_Table_Tmp,
                        fieldlist,
                       "AMOUNT,AMOUNT_EXTRA,AMOUNT_ORIG,AMOUNT_DAYSTART,AMOUNT_DAYEND,AMOUNT_DAYSTART_LASTYEAR,AMOUNT_DAYEND_LASTYEAR,TOTAL_AMOUNT_DAYSTART,TOTAL_AMOUNT_DAYEND,TOTAL_AMOUNT_DAYSTART_LASTYEAR,TOTAL_AMOUNT_DAYEND_LASTYEAR,TOTAL_AMOUNT_PS_DAYSTART,TOTAL_AMOUNT_PS_DAYEND,TOTAL_AMOUNT_PS_DAYSTART_LASTYEAR,TOTAL_AMOUNT_PS_DAYEND_LASTYEAR");
            // The _PS_ average columns hold turnover per day, computed as the TOTAL_AMOUNT_PS
            // value divided by a day count.
            DataColumn column = new DataColumn("AMOUNT_PS_DAYSTART_AVERAGE", Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

            column = new DataColumn("AMOUNT_PS_DAYEND_AVERAGE", Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

            column = new DataColumn("AMOUNT_PS_DAYSTART_LASTYEAR_AVERAGE", Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

            column = new DataColumn("AMOUNT_PS_DAYEND_LASTYEAR_AVERAGE", Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);


            // These average columns hold balance per month end, computed as the TOTAL_AMOUNT value
            // divided by the number of balances summed into it.
            column = new DataColumn("AMOUNT_DAYSTART_AVERAGE", Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

            column = new DataColumn("AMOUNT_DAYEND_AVERAGE", Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

            column = new DataColumn("AMOUNT_DAYSTART_LASTYEAR_AVERAGE", Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

            column = new DataColumn("AMOUNT_DAYEND_LASTYEAR_AVERAGE", Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);


            // The DAYS columns hold the average balance divided by the average daily turnover,
            // which is a count of days.
            column = new DataColumn("DAYS_DAYSTART_AVERAGE", Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

            column = new DataColumn("DAYS_DAYEND_AVERAGE", Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

            column = new DataColumn("DAYS_DAYSTART_LASTYEAR_AVERAGE", Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

            column = new DataColumn("DAYS_DAYEND_LASTYEAR_AVERAGE", Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);


            // A text column with a default of 0. Rows whose PR_DETAIL_ID is not found in
            // mDmPrDetail keep that default as their name.
            column = new DataColumn("PR_DETAIL_NAME", Type.GetType("System.String"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

            //biến số ngày đầu kỳ, cuối kỳ, đầu năm ngoái, cuối năm ngoái tính theo số tháng
            int tuThang = ReportPeriod.DayStart.Month - GARRERIAMain.DayStartOfCurrentYear.Month + 1;
            // The month counts match the number of balances the loops summed. tuThang is the
            // DayStart month minus the start month plus 1. denThang adds 2 because the DAYEND loop
            // includes DayEnd's month on top of the opening balance. In the April to June example
            // with a January start, tuThang = 4 - 1 + 1 = 4 and denThang = 6 - 1 + 2 = 7.
            int denThang = ReportPeriod.DayEnd.Month - GARRERIAMain.DayStartOfCurrentYear.Month + 2;

            //biến số ngày đầu kỳ, cuối kỳ, đầu năm ngoái, cuối năm ngoái tính theo số ngày
            int tuNgay = (ReportPeriod.DayStart.AddDays(-1) - GARRERIAMain.DayStartOfCurrentYear).Days + 1;
            // The day counts run from the year start inclusive. tuNgay counts through the day
            // before DayStart and denNgay through DayEnd. For a 1 January 2023 start and a period
            // of 1 April to 30 June, tuNgay = 89 + 1 = 90 and denNgay = 180 + 1 = 181. If DayStart
            // is the year start itself, tuNgay is (-1) + 1 = 0, which the zero guards below catch.
            int denNgay = (ReportPeriod.DayEnd - GARRERIAMain.DayStartOfCurrentYear).Days + 1;

            // Last year's day counts are computed separately because a leap year changes them.
            // With 2024 as last year, the span from 1 January to 31 March gives 91 days instead of
            // 90.
            int tuNgayLastyear = (ReportPeriod.DayStart.AddYears(-1).AddDays(-1) - GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)).Days + 1;
            int denNgayLastyear = (ReportPeriod.DayEnd.AddYears(-1) - GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)).Days + 1;


            // Holds the names of the comparison columns that are marked visible in the report
            // field setup. Row pruning below checks only these.
            string[] arrSerch = new string[4];
            //Kiểm tra cột nào không có dữ liệu thì xóa đi
            int i = 0;
            // Column names in a DataTable are unique, so at most four columns can match the list.
            // That fits the four slots.
            foreach (DataColumn column1 in DataSet.Tables[Template_Table_Tmp].Columns)
            {
                // Only the four single-date comparison columns take part in the visibility check;
                // averages and totals do not.
                if (Functions.InListAbsolute(column1.ColumnName, "AMOUNT_DAYSTART,AMOUNT_DAYEND,AMOUNT_DAYSTART_LASTYEAR,AMOUNT_DAYEND_LASTYEAR"))
                {
                    // Looks up the column's setup row by name, which requires sys_reportfield's
                    // table to have a primary key on that name. A missing setup row leaves its
                    // slot empty.
                    DataRow rowFind = sys_reportfield.DataTable.Rows.Find(column1.ColumnName);
                    if (rowFind != null)
                    {
                        // The (Int16) cast requires VISIBLE to be stored as a 16-bit integer. A
                        // hidden column leaves its slot null, so it never keeps a row alive.
                        if ((Int16)rowFind["VISIBLE"] == 1)
                            arrSerch[i] = column1.ColumnName;
                    }

                    // The index advances for every listed column, visible or not, so each matched
                    // column has a fixed slot.
                    i++;
                }
            }


            //biến các kỳ bình quân
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {

                // Fills the detail name from the keyed lookup table. A null PR_DETAIL_ID or an
                // unknown id finds nothing and leaves the default.
                DataRow dr = mDmPrDetail.Rows.Find(row["PR_DETAIL_ID"]);
                if (dr != null)
                {
                    row["PR_DETAIL_NAME"] = dr["PR_DETAIL_NAME"];
                }

                // Average daily turnover is total debit turnover divided by the day count. A zero
                // count, as at the very start of the year, yields 0 instead of a
                // DivideByZeroException.
                row["AMOUNT_PS_DAYSTART_AVERAGE"] = (tuNgay != 0) ? (decimal)row["TOTAL_AMOUNT_PS_DAYSTART"] / tuNgay : 0;
                row["AMOUNT_PS_DAYEND_AVERAGE"] = (denNgay != 0) ? (decimal)row["TOTAL_AMOUNT_PS_DAYEND"] / denNgay : 0;

                row["AMOUNT_PS_DAYSTART_LASTYEAR_AVERAGE"] = (tuNgayLastyear != 0) ? (decimal)row["TOTAL_AMOUNT_PS_DAYSTART_LASTYEAR"] / tuNgayLastyear : 0;
                row["AMOUNT_PS_DAYEND_LASTYEAR_AVERAGE"] = (denNgayLastyear != 0) ? (decimal)row["TOTAL_AMOUNT_PS_DAYEND_LASTYEAR"] / denNgayLastyear : 0;

                // Average month-end balance is the summed balances divided by the number of
                // balances summed. In the example, DAYSTART's four balances are divided by tuThang
                // = 4.
                row["AMOUNT_DAYSTART_AVERAGE"] = (tuThang != 0) ? (decimal)row["TOTAL_AMOUNT_DAYSTART"] / tuThang : 0;
                row["AMOUNT_DAYEND_AVERAGE"] = (denThang != 0) ? (decimal)row["TOTAL_AMOUNT_DAYEND"] / denThang : 0;

                // Last year's balances are divided by this year's month counts. The last-year
                // loops used the same month bounds, so they summed the same number of balances.
                row["AMOUNT_DAYSTART_LASTYEAR_AVERAGE"] = (tuThang != 0) ? (decimal)row["TOTAL_AMOUNT_DAYSTART_LASTYEAR"] / tuThang : 0;
                row["AMOUNT_DAYEND_LASTYEAR_AVERAGE"] = (denThang != 0) ? (decimal)row["TOTAL_AMOUNT_DAYEND_LASTYEAR"] / denThang : 0;

                // Divides the average balance by the average daily turnover. For example, an
                // average balance of 900 against turnover of 9,000 over 90 days gives 100 per day
                // and a result of 9. Zero turnover yields 0.
                row["DAYS_DAYSTART_AVERAGE"] = ((decimal)row["AMOUNT_PS_DAYSTART_AVERAGE"] != 0) ? (decimal)row["AMOUNT_DAYSTART_AVERAGE"] / (decimal)row["AMOUNT_PS_DAYSTART_AVERAGE"] : 0;
                row["DAYS_DAYEND_AVERAGE"] = ((decimal)row["AMOUNT_PS_DAYEND_AVERAGE"] != 0) ? (decimal)row["AMOUNT_DAYEND_AVERAGE"] / (decimal)row["AMOUNT_PS_DAYEND_AVERAGE"] : 0;

                row["DAYS_DAYSTART_LASTYEAR_AVERAGE"] = ((decimal)row["AMOUNT_PS_DAYSTART_LASTYEAR_AVERAGE"] != 0) ? (decimal)row["AMOUNT_DAYSTART_LASTYEAR_AVERAGE"] / (decimal)row["AMOUNT_PS_DAYSTART_LASTYEAR_AVERAGE"] : 0;
                row["DAYS_DAYEND_LASTYEAR_AVERAGE"] = ((decimal)row["AMOUNT_PS_DAYEND_LASTYEAR_AVERAGE"] != 0) ? (decimal)row["AMOUNT_DAYEND_LASTYEAR_AVERAGE"] / (decimal)row["AMOUNT_PS_DAYEND_LASTYEAR_AVERAGE"] : 0;

                //Kiem tra cot liet ke co du lieu khong
                bool xoa_di_dong = true;
                // A row survives if any visible comparison column is non-zero. Null slots are
                // skipped, so if no comparison column is visible, nothing clears the flag and
                // every row is removed.
                foreach (string pc in arrSerch)
                {
                    if (pc != null && pc != string.Empty)
                        if ((decimal)row[pc] != 0)
                        {
                            xoa_di_dong = false;
                        }
                }

                // Deleting here would change the table while its rows are being enumerated, so the
                // row is only queued.
                if (xoa_di_dong)
                {
                    drs.Add(row);
                }

            }

            // Delete only marks rows; the AcceptChanges below removes them from the table.
            foreach (var dr in drs)
            {
                dr.Delete();
            }

            // Commits the computed values and removes the deleted rows, leaving the table in its
            // final state for output.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        /// <summary>
        /// Adds the balance at todate for every grouping key under the tag strdatemonth. It runs
        /// four queries: opening debit and credit from BALANCE_VIEW up to DayStartOfCurrentYear,
        /// and debit and credit movements from LEDGER_VIEW between DayStartOfFirstYear and todate.
        /// Credit sums are negated, so after regrouping AMOUNT is debit minus credit. For example,
        /// an opening debit of 1000, opening credit of 200, movement debit of 500 and movement
        /// credit of 300 give 1000.
        /// </summary>
        public void GetPRAccountBalanceList(string organizationid, string currencyid, DateTime todate, string filter, string strdatemonth)
        {
            // Builds an organization SQL condition from the organization table. The condition is
            // only spliced into queries when organizationid is non-empty.
            string org_id = Dm_Organization.GetOrganizationFilter(GARRERIAMain, this.mDmOrganization, organizationid);
            // Doubles single quotes because the currency and the tag are placed inside quoted SQL
            // literals. A null stays null.
            currencyid = currencyid == null ? null : currencyid.Replace("'", "''");
            strdatemonth = strdatemonth == null ? null : strdatemonth.Replace("'", "''");

            // Four branches choose whether the organization and currency conditions appear. The
            // four queries in each branch differ only in these conditions.
            if (organizationid != string.Empty)
            {
                // Only an empty string drops the currency condition. A null currency still takes
                // this branch.
                if (currencyid != string.Empty)
                {
                    // The debit opening balance, grouped by fieldlist, with the tag added as a
                    // constant DATE_MONTH column. The turnover columns are SUM(x*0) so every query
                    // returns the same column list as the GetPRAccount queries in the shared
                    // table.
                    string sqlSelect = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG,"
                         + "  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                         + "  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG "
                         + " from " + "BALANCE_VIEW"+ " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND CURRENCY_ID='" + currencyid + "' AND " + org_id + " AND " + filter + " AND TRAN_DATE <= " + Functions.ParseDate(this.GARRERIAMain.DayStartOfCurrentYear) + " GROUP BY " + fieldlist;
                    // Adds the query's rows to the temporary table next to rows from earlier
                    // calls. The regrouping at the end of the method merges them.
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect), DataSet, Template_Table_Tmp);

                    // The credit opening balance with amounts multiplied by -1, so summing it with
                    // the debit rows nets the balance.
                    sqlSelect = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG,"
                         + "  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                         + "  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG "
                         + " from " + "BALANCE_VIEW"+ " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND CURRENCY_ID='" + currencyid + "' AND " + org_id + " AND " + filter + " AND TRAN_DATE <= " + Functions.ParseDate(this.GARRERIAMain.DayStartOfCurrentYear) + " GROUP BY " + fieldlist;
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect), DataSet, Template_Table_Tmp);

                    // Debit movements up to todate. Adding these to the opening balance gives the
                    // balance as of todate.
                    sqlSelect = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG,"
                         + "  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                         + "  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG "
                         + " from " + "LEDGER_VIEW"+ " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND CURRENCY_ID='" + currencyid + "' AND " + org_id + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(this.GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <=" + Functions.ParseDate(todate) + " GROUP BY " + fieldlist;
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect), DataSet, Template_Table_Tmp);

                    // Credit movements up to todate, negated like the credit opening balance.
                    sqlSelect = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG,"
                         + "  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                         + "  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG "
                         + " from " + "LEDGER_VIEW" + " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "'AND CURRENCY_ID='" + currencyid + "' AND " + org_id + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(this.GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <= " + Functions.ParseDate(todate) + " GROUP BY " + fieldlist;
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect), DataSet, Template_Table_Tmp);
                }
                else
                {

                    // The same four-part balance without a currency condition, so all currencies
                    // are summed together.
                    string sqlSelect = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG,"
                         + "  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                         + "  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG "
                         + " from " + "BALANCE_VIEW"+ " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND " + org_id + " AND " + filter + " AND TRAN_DATE <= " + Functions.ParseDate(this.GARRERIAMain.DayStartOfCurrentYear) + " GROUP BY " + fieldlist;
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect), DataSet, Template_Table_Tmp);

                    sqlSelect = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG,"
                         + "  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                         + "  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG "
                         + " from " + "BALANCE_VIEW"+ " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "'AND " + org_id + " AND TRAN_DATE <= " + Functions.ParseDate(this.GARRERIAMain.DayStartOfCurrentYear) + " GROUP BY " + fieldlist;
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect), DataSet, Template_Table_Tmp);

                    sqlSelect = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG,"
                         + "  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                         + "  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG "
                         + " from " + "LEDGER_VIEW" + " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND " + org_id + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(this.GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <=" + Functions.ParseDate(todate) + " GROUP BY " + fieldlist;
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect), DataSet, Template_Table_Tmp);

                    sqlSelect = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG,"
                         + "  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                         + "  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG "
                         + " from " + "LEDGER_VIEW" + " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND " + org_id + " AND TRAN_DATE >= " + Functions.ParseDate(this.GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <= " + Functions.ParseDate(todate) + " GROUP BY " + fieldlist;
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect), DataSet, Template_Table_Tmp);

                }

            }
            else
            {
                // The organization condition is left out here, so rows from every organization
                // that passes the filter are included.
                if (currencyid != string.Empty)
                {
                    string sqlSelect = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG,"
                         + "  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                         + "  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG "
                         + " from " + "BALANCE_VIEW"+ " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND CURRENCY_ID='" + currencyid + "' AND " + filter + " AND TRAN_DATE <= " + Functions.ParseDate(this.GARRERIAMain.DayStartOfCurrentYear) + " GROUP BY " + fieldlist;
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect), DataSet, Template_Table_Tmp);

                    sqlSelect = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG,"
                         + "  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                         + "  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG "
                         + " from " + "BALANCE_VIEW" + " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND CURRENCY_ID='" + currencyid + "' AND " + filter + " AND TRAN_DATE <= " + Functions.ParseDate(this.GARRERIAMain.DayStartOfCurrentYear) + " GROUP BY " + fieldlist;
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect), DataSet, Template_Table_Tmp);

                    sqlSelect = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG,"
                         + "  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                         + "  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG "
                         + " from " + "LEDGER_VIEW"+ " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND CURRENCY_ID='" + currencyid + "' AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(this.GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <=" + Functions.ParseDate(todate) + " GROUP BY " + fieldlist;
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect), DataSet, Template_Table_Tmp);

                    sqlSelect = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG,"
                         + "  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                         + "  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG "
                         + " from " + "LEDGER_VIEW" + " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND CURRENCY_ID='" + currencyid + "' AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(this.GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <= " + Functions.ParseDate(todate) + " GROUP BY " + fieldlist;
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect), DataSet, Template_Table_Tmp);
                }
                else
                {
                    // Neither the currency nor the organization condition applies; only the
                    // caller's filter and the dates restrict the rows.
                    string sqlSelect = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG,"
                         + "  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                         + "  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG "
                         + " from " + "BALANCE_VIEW"+ " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND " + filter + " AND TRAN_DATE <= " + Functions.ParseDate(this.GARRERIAMain.DayStartOfCurrentYear) + " GROUP BY " + fieldlist;
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect), DataSet, Template_Table_Tmp);

                    sqlSelect = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG,"
                         + "  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                         + "  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG "
                         + " from " + "BALANCE_VIEW" + " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND " + filter + " AND TRAN_DATE <= " + Functions.ParseDate(this.GARRERIAMain.DayStartOfCurrentYear) + " GROUP BY " + fieldlist;
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect), DataSet, Template_Table_Tmp);

                    sqlSelect = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG,"
                         + "  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                         + "  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG "
                         + " from " + "LEDGER_VIEW"+ " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(this.GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <=" + Functions.ParseDate(todate) + " GROUP BY " + fieldlist;
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect), DataSet, Template_Table_Tmp);

                    sqlSelect = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG,"
                         + "  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                         + "  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG "
                         + " from " +  "LEDGER_VIEW" + " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(this.GARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <= " + Functions.ParseDate(todate) + " GROUP BY " + fieldlist;
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect), DataSet, Template_Table_Tmp);
                }

            }

            // Merges the debit and credit rows, and any earlier rows with the same tag, into one
            // row per key and tag. This is how the monthly loops in CalculateReport accumulate a
            // sum of balances under one tag.
            GARRERIA.Base.Utilities.Functions.GroupTable(DataSet,
                        Template_Table_Tmp, 
                        Template_Table_Tmp,
                        fieldlist + ",DATE_MONTH",
                       "AMOUNT,AMOUNT_EXTRA,AMOUNT_ORIG,AMOUNT_DEBIT_PS,AMOUNT_DEBIT_PS_EXTRA,AMOUNT_DEBIT_PS_ORIG,AMOUNT_CREDIT_PS,AMOUNT_CREDIT_PS_EXTRA,AMOUNT_CREDIT_PS_ORIG,AMOUNT_DEBIT_PS,AMOUNT_DEBIT_PS_EXTRA,AMOUNT_DEBIT_PS_ORIG,AMOUNT_CREDIT_PS,AMOUNT_CREDIT_PS_EXTRA,AMOUNT_CREDIT_PS_ORIG");
       
        }

        /// <summary>
        /// Adds turnover between fromdate and todate under the tag strdatemonth. Debit amounts go
        /// to AMOUNT_DEBIT_PS and credit amounts to AMOUNT_CREDIT_PS, while AMOUNT is zeroed.
        /// Merging these rows into a balance tag therefore adds turnover without changing the
        /// summed balances.
        /// </summary>
        public void GetPRAccount(string organizationid, string currencyid, DateTime fromdate, DateTime todate, string filter, string strdatemonth)
        {
            // Same organization condition and quoting as in GetPRAccountBalanceList.
            string org_id = Dm_Organization.GetOrganizationFilter(GARRERIAMain, this.mDmOrganization, organizationid);
            currencyid = currencyid == null ? null : currencyid.Replace("'", "''");
            strdatemonth = strdatemonth == null ? null : strdatemonth.Replace("'", "''");

            if (organizationid != string.Empty)
            {
                if (currencyid != string.Empty)
                {
                    // The debit query counts only entries whose contra account starts with 511 or
                    // 333. CalculateReport divides this debit turnover by day counts.
                    string sqlSelect = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT*0) AS AMOUNT,SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG,"
                         + " SUM(AMOUNT) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_PS_ORIG, "
                         + "  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG "
                         + " from " + "LEDGER_VIEW"+ " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND CURRENCY_ID='" + currencyid + "' AND " + org_id + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(fromdate) + " AND TRAN_DATE <=" + Functions.ParseDate(todate) + " and (ACCOUNT_ID_CONTRA like '511%' or ACCOUNT_ID_CONTRA like '333%') GROUP BY " + fieldlist;
                    // Adds rows under the same tag as the month-end balances, so the regrouping
                    // merges both into one row per key.
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect), DataSet, Template_Table_Tmp);

                    // Credit turnover in the period, with no contra-account condition, stored in
                    // AMOUNT_CREDIT_PS.
                    sqlSelect = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT*0) AS AMOUNT,SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG,"
                         + "  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                         + "  SUM(AMOUNT) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_PS_ORIG "
                         + " from " + "LEDGER_VIEW"+ " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND CURRENCY_ID='" + currencyid + "' AND " + org_id + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(fromdate) + " AND TRAN_DATE <=" + Functions.ParseDate(todate) + " GROUP BY " + fieldlist;
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect), DataSet, Template_Table_Tmp);


                }
                else
                {

                    // The organization condition applies but the currency condition does not, so
                    // turnover in all currencies is summed.
                    string sqlSelect = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT*0) AS AMOUNT,SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG,"
                         + "  SUM(AMOUNT) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_DEBIT_ORIG) AS AMOUNT_PS_ORIG, "
                         + "  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG "
                         + " from " + "LEDGER_VIEW"+ " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "'  AND  " + org_id + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(fromdate) + " AND TRAN_DATE <=" + Functions.ParseDate(todate) + " and (ACCOUNT_ID_CONTRA like '511%' or ACCOUNT_ID_CONTRA like '333%') GROUP BY " + fieldlist;
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect), DataSet, Template_Table_Tmp);

                    sqlSelect = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT*0) AS AMOUNT,SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG,"
                         + "  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_DEBIT_ORIG*0) AS AMOUNT_PS_ORIG, "
                         + "  SUM(AMOUNT) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_PS_ORIG "
                         + " from " + "LEDGER_VIEW" + " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND  " + org_id + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(fromdate) + " AND TRAN_DATE <=" + Functions.ParseDate(todate) + "  GROUP BY " + fieldlist;
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect), DataSet, Template_Table_Tmp);
                }

            }
            else
            {
                if (currencyid != string.Empty)
                {
                    // The currency condition applies but the organization condition does not.
                    string sqlSelect = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT*0) AS AMOUNT,SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG,"
                         + "  SUM(AMOUNT) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_PS_ORIG, "
                         + "  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG "
                         + " from " + "LEDGER_VIEW"+ " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND CURRENCY_ID = '" + currencyid + "' AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(fromdate) + " AND TRAN_DATE <=" + Functions.ParseDate(todate) + " and (ACCOUNT_ID_CONTRA like '511%' or ACCOUNT_ID_CONTRA like '333%') GROUP BY " + fieldlist;
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect), DataSet, Template_Table_Tmp);

                    sqlSelect = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT*0) AS AMOUNT,SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG,"
                         + "  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                         + "  SUM(AMOUNT) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_PS_ORIG "
                         + " from " + "LEDGER_VIEW"+ " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND CURRENCY_ID = '" + currencyid + "' AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(fromdate) + " AND TRAN_DATE <=" + Functions.ParseDate(todate) + " GROUP BY " + fieldlist;
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect), DataSet, Template_Table_Tmp);

                }
                else
                {

                    // Neither the organization nor the currency condition applies; the caller's
                    // filter, the dates and the contra-account prefixes restrict the rows.
                    string sqlSelect = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT*0) AS AMOUNT,SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG,"
                         + "  SUM(AMOUNT) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_PS_ORIG, "
                         + "  SUM(AMOUNT*0) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_CREDIT_PS_ORIG "
                         + " from " + "LEDGER_VIEW"+ " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(fromdate) + " AND TRAN_DATE <=" + Functions.ParseDate(todate) + " and (ACCOUNT_ID_CONTRA like '511%' or ACCOUNT_ID_CONTRA like '333%') GROUP BY " + fieldlist;
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect), DataSet, Template_Table_Tmp);

                    // The credit query in this branch also keeps only contra accounts starting
                    // with 511 or 333.
                    sqlSelect = "select " + fieldlist + ",'" + strdatemonth + "' as DATE_MONTH,SUM(AMOUNT*0) AS AMOUNT,SUM(AMOUNT_EXTRA*0) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_ORIG,"
                         + "  SUM(AMOUNT*0) AS AMOUNT_DEBIT_PS,SUM(AMOUNT_EXTRA*0) AS AMOUNT_DEBIT_PS_EXTRA,SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_PS_ORIG, "
                         + "  SUM(AMOUNT) AS AMOUNT_CREDIT_PS,SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_PS_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_PS_ORIG "
                         + " from " + "LEDGER_VIEW"+ " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(fromdate) + " AND TRAN_DATE <=" + Functions.ParseDate(todate) + " and (ACCOUNT_ID_CONTRA like '511%' or ACCOUNT_ID_CONTRA like '333%') GROUP BY " + fieldlist;
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect), DataSet, Template_Table_Tmp);
                }

            }


            // Merges debit and credit turnover, and any rows already under the same tag, into one
            // row per key and tag before the next call adds more rows.
            GARRERIA.Base.Utilities.Functions.GroupTable(DataSet,
                        Template_Table_Tmp,
                        Template_Table_Tmp,
                        fieldlist + ",DATE_MONTH",
                       "AMOUNT,AMOUNT_EXTRA,AMOUNT_ORIG,AMOUNT_DEBIT_PS,AMOUNT_DEBIT_PS_EXTRA,AMOUNT_DEBIT_PS_ORIG,AMOUNT_CREDIT_PS,AMOUNT_CREDIT_PS_EXTRA,AMOUNT_CREDIT_PS_ORIG");
        }

    }

}
