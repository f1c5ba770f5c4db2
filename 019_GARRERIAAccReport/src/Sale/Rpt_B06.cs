/*
 * Builds a receivables ageing report per organization, PR_DETAIL_ID and item. It splits each
 * remaining sale balance into an amount within credit and overdue amounts bucketed by age.
 * CalculateReport fills a TMP table through the inherited ProcessData, derives REMAIN_AMOUNT and
 * groups the rows into Template_Table_Tmp. A first pass gives each sale its payment term and
 * credit limits from the SBO record valid on the sale date, computes a due date and ages the
 * balance. The table is then regrouped without sale date, and a second pass redoes the split for
 * items whose current term is FIXED_DATE_NEXT_MONTH, using this month's ledger revenue; that pass
 * must come last because it overwrites the first pass's amounts for those rows.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Business;

namespace GARRERIA.AccReport.Sale
{
    /// <summary>
    /// Only CalculateReport is overridden here; ProcessData, DataSet, ReportPeriod and the table
    /// names come from Rpt_SalePaymentSummary.
    /// </summary>
    [Serializable]
    public class Rpt_B06 : Rpt_SalePaymentSummary
    {
        //Constructor
        public Rpt_B06(String ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        //Override methods
        public override void CalculateReport()
        {
            ProcessData("TMP", string.Empty, string.Empty);
            // REMAIN_AMOUNT is an expression column, recalculated on every row from the three
            // amounts: a sale of 1,000 with adjustment -100 and payment 600 gives 300. It must
            // exist before the grouping below, which takes it as its value column.
            DataColumn colRemainAmount = new DataColumn("REMAIN_AMOUNT", Type.GetType("System.Decimal"), "SALE_AMOUNT  + ADJUSTED_AMOUNT - PAYMENT_AMOUNT");
            DataSet.Tables["TMP"].Columns.Add(colRemainAmount);
            // SALE_TRAN_DATE stays among the keys so each balance remains tied to one sale date,
            // which the due date and ageing below are computed from; the result lands in
            // Template_Table_Tmp, read next as details.
            Functions.GroupTable(DataSet, "TMP", Template_Table_Tmp, "ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SALE_TRAN_DATE,SALE_ITEM_ID", "REMAIN_AMOUNT");
            DataTable details = DataSet.Tables[Template_Table_Tmp];
            // A column added to a table that already has rows fills those rows with its
            // DefaultValue, so a detail with no matching SBO record keeps an empty term, zero
            // limits and the default payment date set below.
            DataColumn colPaymentTermID = new DataColumn("PAYMENT_TERM_ID", Type.GetType("System.String"));
            colPaymentTermID.DefaultValue = string.Empty;
            details.Columns.Add(colPaymentTermID);

            DataColumn colCreditLimit = new DataColumn("CREDIT_LIMIT", Type.GetType("System.Decimal"));
            colCreditLimit.DefaultValue = 0;
            details.Columns.Add(colCreditLimit);

            DataColumn colTotalCreditLimit = new DataColumn("TOTAL_CREDIT_LIMIT", Type.GetType("System.Decimal"));
            colTotalCreditLimit.DefaultValue = 0;
            details.Columns.Add(colTotalCreditLimit);

            DataColumn colPaymentDate = new DataColumn("PAYMENT_DATE", Type.GetType("System.DateTime"));
            colPaymentDate.DefaultValue = new DateTime(1900, 1, 1);
            details.Columns.Add(colPaymentDate);

            // Loads every SBO header and detail pair approved by the report end date;
            // TOTAL_CREDIT_LIMIT is the header's limit and CREDIT_LIMIT the detail line's, and
            // both loops pick from this table the record in force on a given date.
            DataTable sbo = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT DISTINCT APPROVE_DATE,RELEASE_DATE,PR_DETAIL_ID,ITEM_ID,SBO.CREDIT_LIMIT AS TOTAL_CREDIT_LIMIT, SBO_DETAIL.CREDIT_LIMIT,SBO_DETAIL.PAYMENT_TERM_ID FROM SBO INNER JOIN SBO_DETAIL ON SBO.PR_KEY=SBO_DETAIL.FR_KEY WHERE APPROVE_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd)), "SBO");

            DataTable paymentTerm = GARRERIAMain.TableManager.LoadTableDefinition("DM_PAYMENT_TERM");
            // First day of the report end month; together with DayEnd it bounds the current-month
            // revenue query.
            DateTime monthFrom = new DateTime(ReportPeriod.DayEnd.Year, ReportPeriod.DayEnd.Month, 1);
            DataTable organization = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");

            // Limits the ledger query below to the organizations selected for the report.
            string organizationFilter = Dm_Organization.GetOrganizationFilter(GARRERIAMain, organization, GetSelectedValue("ORGANIZATION_ID").Trim());

            // Net revenue per PR_DETAIL_ID and item for the current month on 511 accounts: credits
            // count positive and debits negative, so 500 credited and 50 debited give 450.
            string sql = "SELECT SUM(CASE WHEN DEBIT_CREDIT='CRD' THEN AMOUNT ELSE AMOUNT*-1 END) AS AMOUNT,PR_DETAIL_ID,ITEM_ID FROM LEDGER WHERE TRAN_DATE >="+Functions.ParseDate(monthFrom)+" AND TRAN_DATE <= "+Functions.ParseDate(ReportPeriod.DayEnd)+" AND ACCOUNT_ID LIKE '511%'  AND " + organizationFilter + " GROUP BY PR_DETAIL_ID,ITEM_ID";

            DataTable kehangmoithangnay = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), "pstienhang");
            // The two-column key lets the second pass look a row up with Rows.Find on the same
            // pair.
            kehangmoithangnay.PrimaryKey = new DataColumn[] { kehangmoithangnay.Columns["PR_DETAIL_ID"], kehangmoithangnay.Columns["ITEM_ID"] };
            foreach (DataRow rw in details.Rows)
            {
                // Replaces the organization with its company-level parent, so the regrouping after
                // this loop merges balances of child organizations into one row.
                rw["ORGANIZATION_ID"] = Dm_Organization.GetCompanyParentOrganization(organization, rw["ORGANIZATION_ID"].ToString());

                // Picks the SBO line for this PR_DETAIL_ID and item that was approved on or before
                // the sale date and released on or after it, newest approval first; that first row
                // supplies the term and the item limit.
                DataView source = new DataView(sbo, "PR_DETAIL_ID='" + rw["PR_DETAIL_ID"] + "' and ITEM_ID='"+rw["ITEM_ID"]+"' AND APPROVE_DATE <=" + Functions.ParseDateFilter((DateTime)rw["SALE_TRAN_DATE"]) + " AND RELEASE_DATE >=" + Functions.ParseDateFilter((DateTime)rw["SALE_TRAN_DATE"]), "APPROVE_DATE DESC", DataViewRowState.CurrentRows);
                if (source.Count > 0)
                {
                    rw["PAYMENT_TERM_ID"] = source[0]["PAYMENT_TERM_ID"];
                    rw["CREDIT_LIMIT"] = source[0]["CREDIT_LIMIT"];

                }

                // Same lookup without the item, because the total limit comes from the SBO header
                // and any of its lines carries it.
                source = new DataView(sbo, "PR_DETAIL_ID='" + rw["PR_DETAIL_ID"] +  "' AND APPROVE_DATE <=" + Functions.ParseDateFilter((DateTime)rw["SALE_TRAN_DATE"]) + " AND RELEASE_DATE >=" + Functions.ParseDateFilter((DateTime)rw["SALE_TRAN_DATE"]), "APPROVE_DATE DESC", DataViewRowState.CurrentRows);
                if (source.Count > 0)
                {
                    rw["TOTAL_CREDIT_LIMIT"] = source[0]["TOTAL_CREDIT_LIMIT"];

                }


                // With no matching term, payment_type stays empty and no branch below applies, so
                // the due date remains the sale date.
                int payment_days = 0;
                String payment_type = string.Empty;
                DataRow drPaymentTerm = paymentTerm.Rows.Find(rw["PAYMENT_TERM_ID"]);
                if (drPaymentTerm != null)
                {
                    payment_type = drPaymentTerm["DUE_DATE_TYPE"].ToString();
                    payment_days = (int)drPaymentTerm["DUE_DAYS"];
                }

                DateTime paymentDate = (DateTime)rw["SALE_TRAN_DATE"];
                if (payment_type == DateType.DAY)
                    paymentDate = ((DateTime)rw["SALE_TRAN_DATE"]).AddDays(payment_days);
                else if (payment_type == DateType.MONTH)
                    paymentDate = ((DateTime)rw["SALE_TRAN_DATE"]).AddMonths(payment_days);
                else if (payment_type == DateType.FIXED_DATE_NEXT_MONTH)
                {
                    // The due date is a fixed day in the month after the sale. A DUE_DAYS past
                    // that month's length falls on its last day.
                    DateTime dt = ((DateTime)rw["SALE_TRAN_DATE"]).AddMonths(1);
                    // For example, a sale in January with DUE_DAYS 30 gets the last day of
                    // February.
                    paymentDate = new DateTime(dt.Year, dt.Month, Math.Min(payment_days, DateTime.DaysInMonth(dt.Year, dt.Month)));
                }
                else if (payment_type == DateType.FIXED_DATE_THIS_MONTH)
                {
                    DateTime dt = (DateTime)rw["SALE_TRAN_DATE"];
                    // A sale on or after the fixed day rolls to that day of the next month: with
                    // DUE_DAYS 15, a sale on the 20th is due the 15th of the next month, and one
                    // on the 10th is due the 15th of the same month.
                    if (dt.Day >= payment_days)
                    {
                        dt = ((DateTime)rw["SALE_TRAN_DATE"]).AddMonths(1);
                        paymentDate = new DateTime(dt.Year, dt.Month, Math.Min(payment_days, DateTime.DaysInMonth(dt.Year, dt.Month)));
                    }
                    else
                    {
                        paymentDate = new DateTime(dt.Year, dt.Month, Math.Min(payment_days, DateTime.DaysInMonth(dt.Year, dt.Month)));
                    }

                }
                rw["PAYMENT_DATE"] = paymentDate;

                DateTime saleDate = (DateTime)rw["SALE_TRAN_DATE"];

                // Rows with no term, or a DAY term of zero days, count as due at sale, so any
                // positive balance is overdue and aged from the sale month.
                if (rw["PAYMENT_TERM_ID"].ToString() == string.Empty || (payment_type == DateType.DAY && payment_days == 0))
                {

                    if ((decimal)rw["REMAIN_AMOUNT"] > 0)
                    {
                        rw["WITHIN_CREDIT_AMOUNT"] =0;
                        rw["OVER_CREDIT_AMOUNT"] = rw["REMAIN_AMOUNT"];
                        // Age is in whole calendar months, Year*12+Month of DayEnd minus the same
                        // for the sale date, with days ignored; a sale in March and a DayEnd in
                        // October of the same year give 7, which falls in the 1Y bucket.
                        if ((ReportPeriod.DayEnd.Month + ReportPeriod.DayEnd.Year * 12) - saleDate.Month - saleDate.Year * 12 < 6)
                        {
                            rw["OVER_CREDIT_6M"] = rw["REMAIN_AMOUNT"];
                        }
                        else
                        {
                            if ((ReportPeriod.DayEnd.Month + ReportPeriod.DayEnd.Year * 12) - saleDate.Month - saleDate.Year * 12 < 12)
                                {
                                    rw["OVER_CREDIT_1Y"] = rw["REMAIN_AMOUNT"];
                                }
                                else
                                {
                                    if ((ReportPeriod.DayEnd.Month + ReportPeriod.DayEnd.Year * 12) - saleDate.Month - saleDate.Year * 12 < 24)
                                    {
                                        rw["OVER_CREDIT_2Y"] = rw["REMAIN_AMOUNT"];
                                    }
                                    else
                                    {
                                        if ((ReportPeriod.DayEnd.Month + ReportPeriod.DayEnd.Year * 12) - saleDate.Month - saleDate.Year * 12 < 36)
                                        {
                                            rw["OVER_CREDIT_3Y"] = rw["REMAIN_AMOUNT"];
                                        }
                                        else
                                        {
                                            rw["OVER_CREDIT_O3Y"] = rw["REMAIN_AMOUNT"];
                                        }
                                    }
                                }

                        }

                    }
                    else
                    {
                        // A zero or negative balance goes wholly into WITHIN_CREDIT_AMOUNT, so
                        // credits and overpayments lower the within-credit total after grouping.
                        rw["WITHIN_CREDIT_AMOUNT"] = rw["REMAIN_AMOUNT"];

                    }
                    
                }



                    // DAY terms with a non-zero day count are aged from the due date instead of
                    // the sale date. Rows whose term has another type are set by neither block and
                    // keep the amounts they already had.
                    if (rw["PAYMENT_TERM_ID"].ToString() != string.Empty && payment_type == DateType.DAY && payment_days != 0)
                    {
                        // Overdue only when DayEnd is strictly later than the due date; a balance
                        // due on DayEnd itself still counts as within credit.
                        if (DateTime.Compare(ReportPeriod.DayEnd, paymentDate) > 0)
                    {
                        if ((decimal)rw["REMAIN_AMOUNT"] > 0)
                        {
                            rw["WITHIN_CREDIT_AMOUNT"] = 0;
                            rw["OVER_CREDIT_AMOUNT"] = rw["REMAIN_AMOUNT"];
                            // Same month-index ageing as above, measured from paymentDate, so a
                            // balance that fell due in DayEnd's own month counts as 0 months.
                            if ((ReportPeriod.DayEnd.Month + ReportPeriod.DayEnd.Year * 12) - paymentDate.Month - paymentDate.Year * 12 < 6)
                            {
                                rw["OVER_CREDIT_6M"] = rw["REMAIN_AMOUNT"];
                            }
                            else
                            {
                                if ((ReportPeriod.DayEnd.Month + ReportPeriod.DayEnd.Year * 12) - paymentDate.Month - paymentDate.Year * 12 < 12)
                                {
                                    rw["OVER_CREDIT_1Y"] = rw["REMAIN_AMOUNT"];
                                }
                                else
                                {
                                    if ((ReportPeriod.DayEnd.Month + ReportPeriod.DayEnd.Year * 12) - paymentDate.Month - paymentDate.Year * 12 < 24)
                                    {
                                        rw["OVER_CREDIT_2Y"] = rw["REMAIN_AMOUNT"];
                                    }
                                    else
                                    {
                                        if ((ReportPeriod.DayEnd.Month + ReportPeriod.DayEnd.Year * 12) - paymentDate.Month - paymentDate.Year * 12 < 36)
                                        {
                                            rw["OVER_CREDIT_3Y"] = rw["REMAIN_AMOUNT"];
                                        }
                                        else
                                        {
                                            rw["OVER_CREDIT_O3Y"] = rw["REMAIN_AMOUNT"];
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            rw["WITHIN_CREDIT_AMOUNT"] = rw["REMAIN_AMOUNT"];
                        }
                    }
                    else
                    {
                        rw["WITHIN_CREDIT_AMOUNT"] = rw["REMAIN_AMOUNT"];
                    }
                }
            }




            // Regroups by organization, PR_DETAIL_ID and item, dropping account and sale date,
            // with all amount columns as values, so each such triple ends on one row.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ORGANIZATION_ID,PR_DETAIL_ID,ITEM_ID", "REMAIN_AMOUNT,WITHIN_CREDIT_AMOUNT,OVER_CREDIT_AMOUNT,OVER_CREDIT_6M,OVER_CREDIT_1Y,OVER_CREDIT_2Y,OVER_CREDIT_3Y,OVER_CREDIT_O3Y");
            details = DataSet.Tables[Template_Table_Tmp];
            foreach (DataRow rw in details.Rows)
            {
                string payment_type = string.Empty;

                // With no sale date left on the row, the term comes from the SBO line in force at
                // DayEnd instead.
                DataView source = new DataView(sbo, "PR_DETAIL_ID='" + rw["PR_DETAIL_ID"] + "' and ITEM_ID='" + rw["ITEM_ID"] + "' AND APPROVE_DATE <=" + Functions.ParseDateFilter(ReportPeriod.DayEnd) + " AND RELEASE_DATE >=" + Functions.ParseDateFilter(ReportPeriod.DayEnd), "APPROVE_DATE DESC", DataViewRowState.CurrentRows);
                if (source.Count > 0)
                {
                    DataRow drPaymentTerm = paymentTerm.Rows.Find(source[0]["PAYMENT_TERM_ID"]);
                    if (drPaymentTerm != null)
                    {
                        payment_type = drPaymentTerm["DUE_DATE_TYPE"].ToString();
                        int payment_days = (int)drPaymentTerm["DUE_DAYS"];
                    }
                }

                // For FIXED_DATE_NEXT_MONTH terms the first pass's ageing is replaced: this
                // month's net revenue counts as within credit, and only the balance above it is
                // overdue, all in the 6M bucket.
                if (payment_type == DateType.FIXED_DATE_NEXT_MONTH)
                {
                    DataRow drK= kehangmoithangnay.Rows.Find(new object[]{  rw["PR_DETAIL_ID"]  ,  rw["ITEM_ID"]});
                    if(drK!=null)
                   { if ((decimal)rw["REMAIN_AMOUNT"] > 0)
                        {

                            // Example: REMAIN_AMOUNT 150 with monthly revenue 100 gives 100 within
                            // credit and 50 in both OVER_CREDIT_AMOUNT and OVER_CREDIT_6M; with
                            // revenue 200, all 150 is within credit.
                            if ((decimal)rw["REMAIN_AMOUNT"] > (decimal)drK["AMOUNT"])
                            {
                                rw["WITHIN_CREDIT_AMOUNT"] = drK["AMOUNT"];
                                rw["OVER_CREDIT_AMOUNT"] =(decimal)rw["REMAIN_AMOUNT"] - (decimal)drK["AMOUNT"];
                                rw["OVER_CREDIT_6M"] = (decimal)rw["REMAIN_AMOUNT"] - (decimal)drK["AMOUNT"];
                                rw["OVER_CREDIT_1Y"] = 0;
                                rw["OVER_CREDIT_2Y"] = 0;
                                rw["OVER_CREDIT_3Y"] =0;
                                rw["OVER_CREDIT_O3Y"] = 0;

                            }
                            else
                            {
                                rw["WITHIN_CREDIT_AMOUNT"] =  rw["REMAIN_AMOUNT"];
                                rw["OVER_CREDIT_AMOUNT"] = 0;
                                rw["OVER_CREDIT_6M"] = 0;
                                rw["OVER_CREDIT_1Y"] = 0;
                                rw["OVER_CREDIT_2Y"] = 0;
                                rw["OVER_CREDIT_3Y"] = 0;
                                rw["OVER_CREDIT_O3Y"] = 0;
                            }

                            
                        }
                   else
                        {
                            // A zero or negative balance is wholly within credit, as in the first
                            // pass.
                            rw["WITHIN_CREDIT_AMOUNT"] = rw["REMAIN_AMOUNT"];
                            rw["OVER_CREDIT_AMOUNT"] = 0;
                            rw["OVER_CREDIT_6M"] = 0;
                            rw["OVER_CREDIT_1Y"] = 0;
                            rw["OVER_CREDIT_2Y"] = 0;
                            rw["OVER_CREDIT_3Y"] = 0;
                            rw["OVER_CREDIT_O3Y"] = 0;
                        }

                    }
                   else
                    {
                        // With no 511 revenue for the pair this month, the whole balance is
                        // treated as overdue by less than six months.
                        rw["WITHIN_CREDIT_AMOUNT"] = 0;
                        rw["OVER_CREDIT_AMOUNT"] = rw["REMAIN_AMOUNT"];
                        rw["OVER_CREDIT_6M"] =rw["REMAIN_AMOUNT"];
                        rw["OVER_CREDIT_1Y"] =0;
                        rw["OVER_CREDIT_2Y"] = 0;
                        rw["OVER_CREDIT_3Y"] =0;
                        rw["OVER_CREDIT_O3Y"] = 0;
                    }



                }
            }

        }

    }
}
