/*
 * Computes interest charged on contract debts for one contract type. Implementation rows
 * (DATA_TYPE 'I') and payment rows ('II') from DayStartOfFirstYear to DayEnd are loaded into a
 * temporary table. These rows are chained by date per contract, detail id and account, so each row
 * holds the running debt and the day before the next transaction. A transaction list and a rate
 * table are then loaded. For each listed transaction the code derives a due date from its payment
 * term and picks the latest rate valid by DayEnd. It then walks the matching rows, charging the
 * normal rate before the due point and the overdue rate after it, and writes RATE_AMOUNT,
 * FROM_DATE, the debit columns and ENDDING_AMOUNT back to those rows.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.AccBusiness.Contracts;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccReport.Contracts
{
    [Serializable]
    public class Rpt_ContractRate : GARRERIAReport
    {
        /// <summary>
        /// Contract type with single quotes doubled so it fits inside quoted CONTRACT_TYPE literals
        /// in both the SQL and the DataView filters; null stays null.
        /// </summary>
        private string mContractType;

        public Rpt_ContractRate(string ma_baocao, GARRERIAMain garreriaMain, string contracttype)
            : base(ma_baocao, garreriaMain)
        {
            mContractType = contracttype == null ? null : contracttype.Replace("'", "''");
        }

        /// <summary>
        /// CONTRACT_LIST and RATE are cleared before loading, so running this again does not stack
        /// their rows.
        /// </summary>
        public override void CalculateReport()
        {
            // Only active payment terms are loaded; later looked up with Rows.Find by
            // PAYMENT_TERM_ID, which needs a primary key on this table. A transaction whose term
            // is not found keeps the default dates.
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_PAYMENT_TERM", "ACTIVE=1");
            //tinh phat sinh
            string sSql = "select 'I' as DATA_TYPE,CONTRACT_NO, CONTRACT_NAME,CONTRACT_DATE, CONTRACT_AMOUNT, CONTRACT_AMOUNT_ORIG, CONTRACT_AMOUNT_EXTRA,ACCOUNT_ID,PR_DETAIL_ID,AMOUNT*0 AS BEGIN_AMOUNT, AMOUNT_ORIG*0 AS BEGIN_AMOUNT_ORIG,AMOUNT_EXTRA*0 AS BEGIN_AMOUNT_EXTRA, AMOUNT AS IMPL_AMOUNT, AMOUNT_ORIG AS IMPL_AMOUNT_ORIG,AMOUNT_EXTRA AS IMPL_AMOUNT_EXTRA, AMOUNT*0 AS PAYMENT_AMOUNT, AMOUNT_ORIG*0 AS PAYMENT_AMOUNT_ORIG,AMOUNT_EXTRA*0 AS PAYMENT_AMOUNT_EXTRA, " +
                " PAYMENT_TERM_ID, TRAN_DATE " +
                " from contract_implementation_view " +
                " where CONTRACT_TYPE='" + mContractType + "' AND " + FilterString + " and tran_date >= "
                + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            // Implementation rows carry their amount in the IMPL columns plus the contract totals
            // from the view. The range runs from DayStartOfFirstYear through DayEnd inclusive, so
            // the chaining sees earlier history as well as the period.
            DbCommand _dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.LoadDataSet(_dbCommand, DataSet, Template_Table_Tmp);
            // Payment rows over the same range, with their amount in the PAYMENT columns and IMPL
            // zeroed.
            sSql = "select 'II' as DATA_TYPE,CONTRACT_NO, CONTRACT_NAME,CONTRACT_DATE, CONTRACT_AMOUNT, CONTRACT_AMOUNT_ORIG, CONTRACT_AMOUNT_EXTRA,ACCOUNT_ID,PR_DETAIL_ID,AMOUNT*0 AS BEGIN_AMOUNT, AMOUNT_ORIG*0 AS BEGIN_AMOUNT_ORIG,AMOUNT_EXTRA*0 AS BEGIN_AMOUNT_EXTRA, AMOUNT*0 AS IMPL_AMOUNT, AMOUNT_ORIG*0 AS IMPL_AMOUNT_ORIG,AMOUNT_EXTRA*0 AS IMPL_AMOUNT_EXTRA, AMOUNT AS PAYMENT_AMOUNT, AMOUNT_ORIG AS PAYMENT_AMOUNT_ORIG,AMOUNT_EXTRA AS PAYMENT_AMOUNT_EXTRA, " +
                " PAYMENT_TERM_ID, TRAN_DATE" +
                " from contract_payment_view " +
                " where CONTRACT_TYPE='" + mContractType + "' AND " + FilterString + " and tran_date >= "
                + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            _dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.LoadDataSet(_dbCommand, DataSet, Template_Table_Tmp);
            
            // Working columns filled in below: the amount columns default to 0 and the date
            // columns to DBNull.
            DataColumn _dtCol = new DataColumn("RATE_AMOUNT", System.Type.GetType("System.Decimal"));
            _dtCol.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(_dtCol);
            _dtCol = new DataColumn("FROM_DATE", System.Type.GetType("System.DateTime"));
            _dtCol.DefaultValue = DBNull.Value;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(_dtCol);
            _dtCol = new DataColumn("DEBIT_BEGINNING", System.Type.GetType("System.Decimal"));
            _dtCol.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(_dtCol);
            _dtCol = new DataColumn("DEBIT_ENDDING", System.Type.GetType("System.Decimal"));
            _dtCol.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(_dtCol);
            _dtCol = new DataColumn("ENDDING_AMOUNT", System.Type.GetType("System.Decimal"));
            _dtCol.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(_dtCol);
            _dtCol = new DataColumn("RENBEVAN_TINH_LAI", System.Type.GetType("System.Decimal"));
            _dtCol.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(_dtCol);
            _dtCol = new DataColumn("OVER_DATE", System.Type.GetType("System.DateTime"));
            _dtCol.DefaultValue = DBNull.Value;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(_dtCol);
            // Each row starts with its own net movement, IMPL minus PAYMENT: an 'I' row of 1000
            // gets 1000 and a 'II' row of 400 gets -400. OVER_DATE starts at DayEnd.
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                row["RENBEVAN_TINH_LAI"] = Convert.ToDecimal(row["IMPL_AMOUNT"]) - Convert.ToDecimal(row["PAYMENT_AMOUNT"]);
                row["OVER_DATE"] = ReportPeriod.DayEnd;
            }

            // Visits rows in CONTRACT_NO then TRAN_DATE order and adds each row's balance into the
            // earliest strictly later row of the same contract, detail id and account. Because a
            // target is always visited after it receives its additions, balances accumulate
            // forward: 'I' 1000 on day 1 then 'II' 400 on day 10 leaves 600 on the day-10 row.
            // Rows sharing a date each add into the next later row, not into one another.
            foreach (DataRowView rv in new DataView(DataSet.Tables[Template_Table_Tmp], string.Empty, "CONTRACT_NO,TRAN_DATE ASC", DataViewRowState.CurrentRows))
            {
                DataView dv = new DataView(DataSet.Tables[Template_Table_Tmp], "CONTRACT_NO = '" + rv["CONTRACT_NO"].ToString()
                    + "' and PR_DETAIL_ID = '" + rv["PR_DETAIL_ID"].ToString() + "' and ACCOUNT_ID = '"
                    + rv["ACCOUNT_ID"].ToString().Trim() + "' and TRAN_DATE >  "
                    + Functions.ParseDateFilter((DateTime)rv["TRAN_DATE"]), "TRAN_DATE ASC", DataViewRowState.CurrentRows);
                // The last row of a chain finds no later row and keeps its own balance and DayEnd
                // as OVER_DATE.
                if (dv.Count > 0)
                {
                    // The current balance stands until the day before the next transaction; the
                    // receiving row's OVER_DATE is reset to DayEnd until its own successor moves
                    // it.
                    rv["OVER_DATE"] = Convert.ToDateTime(dv[0]["TRAN_DATE"]).AddDays(-1);
                    dv[0]["RENBEVAN_TINH_LAI"] = Convert.ToDecimal(dv[0]["RENBEVAN_TINH_LAI"]) + Convert.ToDecimal(rv["RENBEVAN_TINH_LAI"]);
                    dv[0]["OVER_DATE"] = ReportPeriod.DayEnd;
                }
            }

            // CONTRACT_LIST holds every implementation and payment transaction up to DayEnd, with
            // no lower date bound. OVERDUE_DATE starts as TRAN_DATE and is overwritten with the
            // computed due date.
            sSql = "select CONTRACT_NO,CONTRACT_DATE,ACCOUNT_ID,PR_DETAIL_ID,TRAN_DATE, PAYMENT_TERM_ID, TRAN_DATE, TRAN_DATE as OVERDUE_DATE " +
                " FROM contract_implementation_view " +
                " where CONTRACT_TYPE='" + mContractType + "' AND " + FilterString + " and tran_date <= "
                + Functions.ParseDate(ReportPeriod.DayEnd);
            _dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            if (DataSet.Tables["CONTRACT_LIST"] != null)
            {
                DataSet.Tables["CONTRACT_LIST"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(_dbCommand, DataSet, "CONTRACT_LIST");

            sSql = "select CONTRACT_NO,CONTRACT_DATE,ACCOUNT_ID,PR_DETAIL_ID,TRAN_DATE, PAYMENT_TERM_ID, TRAN_DATE, TRAN_DATE as OVERDUE_DATE " +
                " FROM contract_payment_view " +
                " where CONTRACT_TYPE='" + mContractType + "' AND " + FilterString + " and tran_date <= "
                + Functions.ParseDate(ReportPeriod.DayEnd);
            _dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.LoadDataSet(_dbCommand, DataSet, "CONTRACT_LIST");


            // All rates for all contracts, newest VALID_DATE first; each transaction filters its
            // own subset below.
            sSql = "select * from CONTRACT_RATE order by CONTRACT_NO, PR_DETAIL_ID, VALID_DATE desc";
            _dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            if (DataSet.Tables["RATE"] != null)
            {
                DataSet.Tables["RATE"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(_dbCommand, DataSet, "RATE");
            DataTable dt_Rate = DataSet.Tables["RATE"];
            int _round = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            // The locals are reset for every listed transaction, so interest accrues only across
            // the rows matching that one transaction.
            foreach (DataRow row in DataSet.Tables["CONTRACT_LIST"].Rows)
            {
                decimal begin_amount = 0;//luu so renbevan goc con lai, bat dau luc cua bang du lieu
                decimal debit_amount = 0; //luu so renbevan goc no lai, sau khi co phat sinh hoac tra no
                decimal rate_amount = 0; //luu chi phi lai vay hoac ngoai dinh muc
                decimal rate = 0; //ty le lai suat
                decimal overdate_rate = 0; //ty le lai suat qua han
                Int16 daysOfYearOrMonth = 0; //so ngay trong nam
                // Without a matching payment term, the due point defaults to DayEnd.
                DateTime from_date = ReportPeriod.DayStart;
                DateTime to_date = ReportPeriod.DayEnd;

                //tinh qua han
                DataRow rowPaymentTerm = DataSet.Tables["DM_PAYMENT_TERM"].Rows.Find(row["PAYMENT_TERM_ID"]);
                // DAY terms add DUE_DAYS days to TRAN_DATE, and MONTH terms add DUE_DAYS months;
                // 15 Jan with 2 months gives 15 Mar.
                if (rowPaymentTerm != null)
                {
                    if (rowPaymentTerm["DUE_DATE_TYPE"].ToString() == DateType.DAY)
                    {
                        to_date = ((DateTime)row["TRAN_DATE"]).AddDays((int)rowPaymentTerm["DUE_DAYS"]);
                    }
                    else if (rowPaymentTerm["DUE_DATE_TYPE"].ToString() == DateType.MONTH)
                    {
                        to_date = ((DateTime)row["TRAN_DATE"]).AddMonths((int)rowPaymentTerm["DUE_DAYS"]);
                    }
                    else if (rowPaymentTerm["DUE_DATE_TYPE"].ToString() == DateType.FIXED_DATE_NEXT_MONTH)
                    {
                        // Fixed day of the next month, clamped to that month's length. TRAN_DATE
                        // 20 Jan with DUE_DAYS 31 gives the last day of February.
                        from_date = ((DateTime)row["TRAN_DATE"]).AddMonths(1);
                        to_date = new DateTime(from_date.Year, from_date.Month, Math.Min((int)rowPaymentTerm["DUE_DAYS"], DateTime.DaysInMonth(from_date.Year, from_date.Month)));
                    }
                    else if (rowPaymentTerm["DUE_DATE_TYPE"].ToString() == DateType.FIXED_DATE_THIS_MONTH)
                    {
                        from_date = (DateTime)row["TRAN_DATE"];
                        // Fixed day of this month: if the transaction day has reached DUE_DAYS,
                        // the due date moves to the next month. With DUE_DAYS 10, 5 Mar gives 10
                        // Mar and 12 Mar gives 10 Apr.
                        if (from_date.Day >= (int)rowPaymentTerm["DUE_DAYS"])
                        {
                            from_date = ((DateTime)row["TRAN_DATE"]).AddMonths(1);
                            to_date = new DateTime(from_date.Year, from_date.Month, Math.Min((int)rowPaymentTerm["DUE_DAYS"], DateTime.DaysInMonth(from_date.Year, from_date.Month)));
                        }
                        else
                        {
                            to_date = new DateTime(from_date.Year, from_date.Month, Math.Min((int)rowPaymentTerm["DUE_DAYS"], DateTime.DaysInMonth(from_date.Year, from_date.Month)));
                        }
                    }
                }
                // Only OVERDUE_DATE keeps this due date; the interest steps below take to_date
                // from the matched row's OVER_DATE instead.
                row["OVERDUE_DATE"] = to_date;
                //het tinh qua han
                DataView dv_Rate =
                    new DataView(dt_Rate,
                                    "CONTRACT_NO = '" + row["CONTRACT_NO"].ToString() +
                                    "' and PR_DETAIL_ID = '" + row["PR_DETAIL_ID"].ToString() + "' AND CONTRACT_TYPE = '"
                                    + mContractType + "' and ACCOUNT_ID = '" +
                                    row["ACCOUNT_ID"].ToString().Trim() + "' and VALID_DATE <= " +
                                    Functions.ParseDateFilter(ReportPeriod.DayEnd), "VALID_DATE desc",
                                    DataViewRowState.CurrentRows); ;
                // Takes the latest rate row valid on or before DayEnd for the same contract,
                // detail id, type and account. With no rate row, rate stays 0 and
                // daysOfYearOrMonth stays 0, so every interest step below is skipped.
                if (dv_Rate.Count > 0)
                {
                    rate = (decimal)dv_Rate[0]["INTEREST_RATE"];
                    overdate_rate = (decimal)dv_Rate[0]["OVER_INTEREST_RATE"];

                    // Monthly rates divide by 30 days, and any other rate type divides by 365.
                    // With rate 0.12 yearly, 1000 over 30 days gives 1000*0.12*30/365, about 9.86.
                    if (dv_Rate[0]["RATE_TYPE"].ToString() == RateType.MONTH)
                    {
                        daysOfYearOrMonth = 30;
                    }
                    else
                    {
                        daysOfYearOrMonth = 365;
                    }
                }

                // Rows of Template_Table_Tmp with the same contract, contract date, detail id,
                // account and exact TRAN_DATE. Sorting by DATA_TYPE puts 'I' rows before 'II'
                // rows.
                DataView dv =
                    new DataView(DataSet.Tables[Template_Table_Tmp], "CONTRACT_NO = '" + row["CONTRACT_NO"].ToString().Trim() +
                                                                    "' and CONTRACT_DATE = " +
                                                                    Functions.ParseDateFilter(
                                                                        (DateTime)row["CONTRACT_DATE"]) +
                                                                    " and PR_DETAIL_ID = '" +
                                                                    row["PR_DETAIL_ID"].ToString().Trim() +
                                                                    "' and ACCOUNT_ID = '" +
                                                                    row["ACCOUNT_ID"].ToString().Trim() +
                                                                    "' and TRAN_DATE = " +
                                                                    Functions.ParseDateFilter(
                                                                        (DateTime)row["TRAN_DATE"]), "CONTRACT_NO,CONTRACT_DATE,PR_DETAIL_ID,ACCOUNT_ID,DATA_TYPE,TRAN_DATE",
                                    DataViewRowState.CurrentRows);
                // Reads the first matched row without checking the count, so a matching row must
                // exist. Its OVER_DATE becomes the end of the normal-rate window.
                to_date = (DateTime)dv[0]["OVER_DATE"];
                foreach (DataRowView rv in dv)
                {
                    // 'I' rows accrue nothing; they add to the opening debt, take the running
                    // balance as the debit and start the interval at the transaction date.
                    if (rv["DATA_TYPE"].ToString().Trim() == "I")
                    {   
                        begin_amount = begin_amount + Convert.ToDecimal(rv["BEGIN_AMOUNT"]) + Convert.ToDecimal(rv["IMPL_AMOUNT"]);
                        debit_amount = Convert.ToDecimal(rv["RENBEVAN_TINH_LAI"]);
                        from_date = Convert.ToDateTime(row["TRAN_DATE"]);
                    }
                    else
                    {
                        // 'II' rows close an interval: the debit before this row becomes
                        // DEBIT_BEGINNING, the row's running balance becomes DEBIT_ENDDING, and
                        // the interval runs from the previous from_date to this row's date.
                        begin_amount = debit_amount;
                        debit_amount = Convert.ToDecimal(rv["RENBEVAN_TINH_LAI"]);
                        rv["FROM_DATE"] = from_date;
                        rv["DEBIT_BEGINNING"] = begin_amount;
                        rv["DEBIT_ENDDING"] = debit_amount;
                        from_date = Convert.ToDateTime(rv["TRAN_DATE"]);

                        TimeSpan t = from_date - ((DateTime)rv["FROM_DATE"]).Date;
                        int days = t.Days;
                        // Three cases follow, depending on where to_date falls against the
                        // interval. If to_date is on or before its start, every day is charged at
                        // the overdue rate. If to_date falls inside the interval, the days are
                        // split between the two rates. If to_date is after the interval, every day
                        // is charged at the normal rate. Example: debt 1000, yearly rates 0.12 and
                        // 0.18, interval 1–31 Mar with to_date 11 Mar gives 3.29 for 10 days plus
                        // 9.86 for 20 days, 13.15 in all.
                        if (to_date <= (DateTime)rv["FROM_DATE"])
                        {
                            if (daysOfYearOrMonth != 0)
                            {
                                rate_amount = begin_amount * overdate_rate * days / daysOfYearOrMonth;
                            }
                        }
                        else if (to_date >= (DateTime)rv["FROM_DATE"] && to_date <= from_date)
                        {
                            t = to_date - (DateTime)rv["FROM_DATE"];
                            days = t.Days;
                            if (daysOfYearOrMonth != 0)
                            {
                                rate_amount = begin_amount * rate * days / daysOfYearOrMonth;
                            }
                            t = from_date - to_date;
                            days = t.Days;
                            if (daysOfYearOrMonth != 0)
                            {
                                rate_amount = rate_amount + (begin_amount * overdate_rate * days / daysOfYearOrMonth);
                            }
                        }
                        else
                        {
                            t = from_date - ((DateTime)rv["FROM_DATE"]).Date;
                            days = t.Days;
                            if (daysOfYearOrMonth != 0)
                            {
                                rate_amount = rate_amount + (begin_amount * rate * days / daysOfYearOrMonth);
                            }
                        }
                        rv["RATE_AMOUNT"] = rate_amount;
                    }
                }

                //Tinh cho nha qua han sau penden date, de nhay qua 1 ky de tinh phat olanh qua han luon
                if (dv.Count >= 1)
                {
                    // Tail interval from the last from_date to DayEnd on the final debit, using
                    // the same three cases. In the split case the normal part counts one extra
                    // day: from 1 Dec, due 10 Dec, DayEnd 31 Dec gives 10 normal days and 21
                    // overdue days.
                    TimeSpan t = ReportPeriod.DayEnd - from_date;
                    int days = t.Days;
                    if (to_date < from_date)
                    {
                        if (daysOfYearOrMonth != 0)
                        {
                            rate_amount = rate_amount + (debit_amount * overdate_rate * days / daysOfYearOrMonth);
                        }
                    }
                    else if (from_date <= to_date && to_date <= ReportPeriod.DayEnd)
                    {
                        t = to_date - from_date;
                        days = t.Days + 1;
                        if (daysOfYearOrMonth != 0)
                        {
                            rate_amount = rate_amount + (debit_amount * rate * days / daysOfYearOrMonth);
                        }
                        t = ReportPeriod.DayEnd - to_date;
                        days = t.Days;
                        if (daysOfYearOrMonth != 0)
                        {
                            rate_amount = rate_amount + (debit_amount * overdate_rate * days / daysOfYearOrMonth);
                        }
                    }
                    else
                    {
                        t = ReportPeriod.DayEnd - from_date;
                        days = t.Days;
                        if (daysOfYearOrMonth != 0)
                        {
                            rate_amount = rate_amount + (debit_amount * rate * days / daysOfYearOrMonth);
                        }
                    }
                    // The final interest and the closing debt go onto the first matched row,
                    // replacing any RATE_AMOUNT the loop wrote there.
                    dv[0]["RATE_AMOUNT"] = rate_amount;
                    dv[0]["ENDDING_AMOUNT"] = debit_amount;
                }
            }
        }
    }
}
