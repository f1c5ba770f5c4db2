/*
 * Builds a contract interest report for one contract type. Implementation, payment and
 * opening-balance rows are merged into one table and chained into running-balance segments per
 * contract, partner detail and account. Each segment that reaches into the report period is then
 * priced with the latest matching rate, split into in-term interest and overdue interest at the
 * expiry date, and matched against interest vouchers received in the same span. Prepare sets the
 * day-count display precision and, when that field is visible, hides rows the interest loop never
 * filled.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.ReportBase;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.AccBusiness.Contracts;

namespace GARRERIA.AccReport.Contracts
{
    [Serializable()]	 
    public class Rpt_Contract_Rate : GARRERIAReport
    {
        /// <summary>
        /// Contract type that every loaded movement row must match; it is also used as a filter
        /// when rates are looked up.
        /// </summary>
        private string mContractType;
        public Rpt_Contract_Rate(string ma_baocao, Base.Systems.GARRERIAMain garreriaMain, string contracttype)
            : base(ma_baocao, garreriaMain)
        {
            mContractType=contracttype;
        }
        #region Calculate
        public override void CalculateReport()
        {
            // Single quotes are doubled so the type can sit inside the quoted SQL literals below;
            // a null type becomes an empty string.
            string contractTypeSql = (mContractType ?? string.Empty).Replace("'", "''");
            #region statement
            string statement;             
            // Implementation rows ('I') carry their amounts in the IMPL_* columns. The BEGIN_* and
            // PAYMENT_* columns are written as AMOUNT*0 so that they come back typed like the
            // amount columns but hold zero, which lets all three queries fill the same table
            // layout.
            statement = "select 'I' as DATA_TYPE,CONTRACT_NO," +
                          "CONTRACT_NAME,CONTRACT_DATE, CONTRACT_AMOUNT, CONTRACT_AMOUNT_ORIG, CONTRACT_AMOUNT_EXTRA,ACCOUNT_ID,PR_DETAIL_ID,PR_DETAIL_NAME,AMOUNT*0 AS BEGIN_AMOUNT, AMOUNT_ORIG*0 AS BEGIN_AMOUNT_ORIG,AMOUNT_EXTRA*0 AS BEGIN_AMOUNT_EXTRA, AMOUNT AS IMPL_AMOUNT, AMOUNT_ORIG AS IMPL_AMOUNT_ORIG,AMOUNT_EXTRA AS IMPL_AMOUNT_EXTRA, AMOUNT*0 AS PAYMENT_AMOUNT, AMOUNT_ORIG*0 AS PAYMENT_AMOUNT_ORIG,AMOUNT_EXTRA*0 AS PAYMENT_AMOUNT_EXTRA,  PAYMENT_TERM_ID, TRAN_DATE,EXPIRE_DATE " +
                          " from contract_implementation_view "+
                          " where CONTRACT_TYPE='" + contractTypeSql + "' AND " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(statement);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, Template_Table_Tmp);

            // Payment rows ('II') use the mirror layout: IMPL_* are zero and the amounts sit in
            // PAYMENT_*, so the IMPL minus PAYMENT step later turns them into negative movements.
            statement = "select 'II' as DATA_TYPE,CONTRACT_NO,CONTRACT_NAME,CONTRACT_DATE, CONTRACT_AMOUNT, " +
                        "CONTRACT_AMOUNT_ORIG, CONTRACT_AMOUNT_EXTRA,ACCOUNT_ID,PR_DETAIL_ID,PR_DETAIL_NAME," +
                        "AMOUNT*0 AS BEGIN_AMOUNT, AMOUNT_ORIG*0 AS BEGIN_AMOUNT_ORIG,AMOUNT_EXTRA*0 AS BEGIN_AMOUNT_EXTRA," +
                        "AMOUNT*0 AS IMPL_AMOUNT, AMOUNT_ORIG*0 AS IMPL_AMOUNT_ORIG,AMOUNT_EXTRA*0 AS IMPL_AMOUNT_EXTRA," +
                        "AMOUNT AS PAYMENT_AMOUNT, AMOUNT_ORIG AS PAYMENT_AMOUNT_ORIG,AMOUNT_EXTRA AS PAYMENT_AMOUNT_EXTRA," +
                        "PAYMENT_TERM_ID, TRAN_DATE,EXPIRE_DATE"+
                   " from contract_payment_view " +
                   " where CONTRACT_TYPE='" + contractTypeSql + "' AND " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(statement);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, Template_Table_Tmp);

            // Opening balances ('0') come only from CONTRACT_BALANCE rows dated exactly on the
            // first day of the first year, and they are treated like implementation amounts.
            statement = "select '0' as DATA_TYPE,CONTRACT_NO," +
                          "CONTRACT_NAME,CONTRACT_DATE, CONTRACT_AMOUNT, CONTRACT_AMOUNT_ORIG, CONTRACT_AMOUNT_EXTRA," +
                          "ACCOUNT_ID,PR_DETAIL_ID,PR_DETAIL_NAME,AMOUNT*0 AS BEGIN_AMOUNT, AMOUNT_ORIG*0 AS BEGIN_AMOUNT_ORIG," +
                          "AMOUNT_EXTRA*0 AS BEGIN_AMOUNT_EXTRA, AMOUNT AS IMPL_AMOUNT, AMOUNT_ORIG AS IMPL_AMOUNT_ORIG," +
                          "AMOUNT_EXTRA AS IMPL_AMOUNT_EXTRA, AMOUNT*0 AS PAYMENT_AMOUNT, AMOUNT_ORIG*0 AS PAYMENT_AMOUNT_ORIG," +
                          "AMOUNT_EXTRA*0 AS PAYMENT_AMOUNT_EXTRA,  PAYMENT_TERM_ID, TRAN_DATE,EXPIRE_DATE "+
                          " from CONTRACT_BALANCE " +
                          " where CONTRACT_TYPE='" + contractTypeSql + "' AND " + FilterString + " and tran_date = " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear);
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(statement);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, Template_Table_Tmp);
            #endregion

            DataColumn _col;           
            // These computed columns are added after all three loads, and each default keeps
            // existing rows at 0. DATE_END is the exception and starts as null.
            _col = new DataColumn("RATE_AMOUNT", typeof(decimal));
            _col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(_col);

            _col = new DataColumn("OVER_RATE_AMOUNT", typeof(decimal));
            _col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(_col);
            _col = new DataColumn("RENBEVAN_TINH_LAI", typeof(decimal));
            _col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(_col);

            _col = new DataColumn("INTEREST_RATE", typeof(decimal));
            _col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(_col);

            _col = new DataColumn("RATE_AMOUNT_PAYMENT", typeof(decimal));
            _col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(_col);

            _col = new DataColumn("NUMBER_DAY_RATE", typeof(decimal));
            _col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(_col);

            _col = new DataColumn("DATE_END", typeof(DateTime));
            _col.DefaultValue = DBNull.Value;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(_col);

            // Each row becomes a signed movement that is open until period end. For example, an
            // implementation of 1,000 gives +1,000 and a payment of 400 gives -400.
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)                            
            {
                row["RENBEVAN_TINH_LAI"] = Convert.ToDecimal(row["IMPL_AMOUNT"]) - Convert.ToDecimal(row["PAYMENT_AMOUNT"]);
                row["DATE_END"] = ReportPeriod.DayEnd;
                row["NUMBER_DAY_RATE"] = 0;
            }
            #region Statement
            //load dữ liệu chứng từ phục vụ cho tính lãi suất:                                
            statement = @"SELECT 
	                    TRAN_ID,TRAN_NO,TRAN_DATE,CONTRACT_NO,CONTRACT_DATE,AMOUNT,AMOUNT_ORIG,AMOUNT_EXTRA 
                    FROM voucher_view 
                    WHERE CONTRACT_NO <> '' and ACCOUNT_ID_CREDIT like '515%' 
                          AND " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(statement);
            // Vouchers whose credit account starts with 515 and that name a contract are loaded
            // into their own table, which is named like the RATE_AMOUNT_PAYMENT column that is
            // later summed from it.
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "RATE_AMOUNT_PAYMENT");
            #endregion
            #region Kết thúc thời gian tính lãi suất trên dữ liệu chứng từ giữa các khế ước có cùng mã khế ước
            // Rows are walked in contract and date order so that each balance has already been
            // carried forward before it is passed on to the next later row.
            DataView viewContract = new DataView(DataSet.Tables[Template_Table_Tmp], String.Empty, "CONTRACT_NO,TRAN_DATE ASC", DataViewRowState.CurrentRows);
            foreach (DataRowView rowContract in viewContract)
            {
                // Finds later movements of the same contract, partner detail and account. Only
                // strictly later dates match, so rows on the same date do not chain to each other;
                // each of them adds into the next later row instead.
                DataView view = new DataView(DataSet.Tables[Template_Table_Tmp], "CONTRACT_NO = '" + rowContract["CONTRACT_NO"].ToString() + "' and PR_DETAIL_ID = '" + rowContract["PR_DETAIL_ID"].ToString() + "' and ACCOUNT_ID = '" + rowContract["ACCOUNT_ID"].ToString().Trim() + "' and TRAN_DATE >  " + Functions.ParseDateFilter((DateTime)rowContract["TRAN_DATE"]), "TRAN_DATE ASC", DataViewRowState.CurrentRows);
                if (view.Count > 0)
                {
                    // The current segment ends the day before the next movement, and its balance
                    // is added into that row. For example, +1,000 on 1 Jan and -400 on 10 Jan
                    // gives a 1 Jan to 9 Jan segment of 1,000 and a segment of 600 from 10 Jan to
                    // the period end.
                    rowContract["DATE_END"] = Convert.ToDateTime(view[0]["TRAN_DATE"]).AddDays(-1);
                    view[0]["RENBEVAN_TINH_LAI"] = Convert.ToDecimal(view[0]["RENBEVAN_TINH_LAI"]) + Convert.ToDecimal(rowContract["RENBEVAN_TINH_LAI"]);
                    view[0]["DATE_END"] = ReportPeriod.DayEnd;
                }
            }
            #endregion
            statement = "select * from CONTRACT_RATE order by CONTRACT_NO, PR_DETAIL_ID, VALID_DATE desc";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(statement);
            // Clearing before each load keeps a second run of the report from adding duplicate
            // rate rows to the existing table; the addendum table below is handled the same way.
            if (DataSet.Tables["RATE"] != null)
            {
                DataSet.Tables["RATE"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "RATE");
            DataTable  tblRate = DataSet.Tables["RATE"];
            int decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            #region statement
            statement = @"SELECT * 
                    FROM CONTRACT_ADDENDUM 
                    WHERE TRAN_DATE <=" + Functions.ParseDate(ReportPeriod.DayEnd);
            #endregion
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(statement);
            if (DataSet.Tables["Addendum"] != null)
            {
                DataSet.Tables["Addendum"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "Addendum");
            DataTable tblAddendum = DataSet.Tables["Addendum"];

            // Only segments that end on or after the period start are priced, even if they began
            // earlier. Rows outside this view keep NUMBER_DAY_RATE at 0.
            DataView view1 = new DataView(DataSet.Tables[Template_Table_Tmp], "DATE_END >= " + Functions.ParseDateFilter(ReportPeriod.DayStart), "CONTRACT_NO,TRAN_DATE ASC", DataViewRowState.CurrentRows);
            foreach (DataRowView row in view1)
            {                
                decimal rateAmount, rateAmountOver;
                rateAmount = 0; rateAmountOver = 0;
                // Without a matching rate row, both rates stay 0, so the segment gets zero
                // interest but still gets its day count.
                int dayRate = 30;
                
                // The newest addendum for the contract replaces the row's expiry date with the
                // addendum's END_DATE.
                System.Data.DataRow[] rowAddendums = tblAddendum.Select("CONTRACT_NO = '" + row["CONTRACT_NO"].ToString() + "'", "TRAN_DATE DESC");
                if (rowAddendums.Length > 0)
                {
                    row["EXPIRE_DATE"] = rowAddendums[0]["END_DATE"];
                }

                // Takes the rate with the latest VALID_DATE on or before period end and applies it
                // to the whole segment. A MONTH rate type divides by 30 days; any other type
                // divides by 360.
                DataView viewRate = new DataView(tblRate, "CONTRACT_NO = '" + row["CONTRACT_NO"].ToString() + "' and PR_DETAIL_ID = '" + row["PR_DETAIL_ID"].ToString() + "' AND CONTRACT_TYPE = '" + mContractType + "' and ACCOUNT_ID = '" + row["ACCOUNT_ID"].ToString().Trim() + "' and VALID_DATE <= " + Functions.ParseDateFilter(ReportPeriod.DayEnd), "VALID_DATE desc", DataViewRowState.CurrentRows);
                if (viewRate.Count > 0)
                {
                    rateAmount = (decimal)viewRate[0]["INTEREST_RATE"];
                    rateAmountOver = (decimal)viewRate[0]["OVER_INTEREST_RATE"];
                    if (viewRate[0]["RATE_TYPE"].ToString() == RateType.MONTH)
                    {
                        dayRate = 30;
                    }
                    else
                    {
                        dayRate = 360;
                    }
                }
                decimal deAmt = (decimal)row["RENBEVAN_TINH_LAI"];
                DateTime dateEnd = (DateTime)row["DATE_END"];
                DateTime dateTran = (DateTime)row["TRAN_DATE"];
                DateTime dateExpire = (DateTime)row["EXPIRE_DATE"];
                // A segment that began before the period is clamped to the period start, and the
                // clamped date is written back, because the day counts below read TRAN_DATE from
                // the row.
                if (dateTran < ReportPeriod.DayStart)
                {
                    dateTran = ReportPeriod.DayStart;
                    row["TRAN_DATE"] = dateTran; 
                }                
                // The whole segment lies within the contract term, so all days are inclusive,
                // in-term days. For example, 1 Mar to 31 Mar gives 31 days, and 600 at a monthly
                // 0.01 gives 600*31*0.01/30 = 6.2.
                if (dateExpire >= dateEnd)
                {
                    TimeSpan ts = ((DateTime)row["DATE_END"]).Date - ((DateTime)row["TRAN_DATE"]).Date;
                    row["RATE_AMOUNT"] = deAmt * (ts.Days + 1) * rateAmount / dayRate;
                    row["INTEREST_RATE"] = rateAmount * 100;
                    row["NUMBER_DAY_RATE"] = ts.Days + 1;
                }
                else if (dateTran < dateExpire)
                {
                    // Here the expiry date falls inside the segment. In-term days run from
                    // TRAN_DATE through EXPIRE_DATE inclusive, and overdue days run from the day
                    // after expiry to DATE_END. For example, 1 Mar, expiry 20 Mar and end 31 Mar
                    // give 20 in-term days, 11 overdue days and a total of 31.
                    TimeSpan tsRate = ((DateTime)row["EXPIRE_DATE"]).Date - ((DateTime)row["TRAN_DATE"]).Date;
                    row["RATE_AMOUNT"] = deAmt * (tsRate.Days + 1) * rateAmount / dayRate;
                    row["INTEREST_RATE"] = rateAmount * 100;

                    TimeSpan tsRateOver = ((DateTime)row["DATE_END"]).Date - ((DateTime)row["EXPIRE_DATE"]).Date;
                    row["OVER_RATE_AMOUNT"] = deAmt * tsRateOver.Days * rateAmountOver / dayRate;
                    row["NUMBER_DAY_RATE"] = tsRate.Days + tsRateOver.Days + 1;
                }
                else
                {
                    // The contract had already expired when the segment started, so every day is
                    // charged at the overdue rate and INTEREST_RATE stays at its default of 0.
                    TimeSpan ts = ((DateTime)row["DATE_END"]).Date - ((DateTime)row["TRAN_DATE"]).Date;
                    row["OVER_RATE_AMOUNT"] = deAmt * (ts.Days + 1) * rateAmountOver / dayRate;
                    row["NUMBER_DAY_RATE"] = ts.Days + 1;
                }

                // Sums the interest vouchers of this contract from the clamped start to the
                // segment end. When no voucher matches, Compute returns DBNull, so the column is
                // left null.
                row["RATE_AMOUNT_PAYMENT"] = DataSet.Tables["RATE_AMOUNT_PAYMENT"].Compute("SUM(AMOUNT)", "CONTRACT_NO = '" + row["CONTRACT_NO"].ToString() + "' AND TRAN_DATE >= " + Functions.ParseDateFilter(dateTran) + " AND TRAN_DATE <=" + Functions.ParseDateFilter(dateEnd));
            }
        }
        #endregion

        #region Prepare
        public override void Prepare()
        {
            // The base preparation runs first, and Print_Condition is read after it to build the
            // extra condition.
            base.Prepare();
            string str = string.Empty;
           
            int decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            DataRow row;
            row = sys_reportfield.GetRow("NUMBER_DAY_RATE");
            if (row != null)
            {
                // The day count is shown with the system amount precision.
                row["DECIMAL_DIGIT"] = decimalAmount;
                // When the day-count field is visible, rows with a count of 0 are excluded from
                // printing; these are the rows that ended before the period start.
                if ((Int16)row["VISIBLE"] == 1)
                {
                    str += "NUMBER_DAY_RATE <> 0 ";
                }
            }

            if (str.Length > 0)
            {
                // The new condition is ANDed onto the existing print condition, and the field
                // settings are saved only when such a condition was added.
                Print_Condition_Extra = "(" + Print_Condition + ") and (" + str + ")";
                sys_reportfield.UpdateData();
            }
        }
        #endregion
    }
}
