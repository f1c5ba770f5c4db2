/*
 * Builds a day-by-day forecast table for the report period, with one row per date from DayStart to
 * DayEnd inclusive. Each row holds the summed room revenue, discount and commission, plus the
 * number of folios occupying that night. For each date it queries HT_FOLIO for folios with status
 * DangOLai or DaRaKhoi whose stay covers the date and that match the report's FilterString. The
 * room price comes from HT_Rate lookups when the USE_HT_RATE system variable is true, and from
 * HT_Folio_Price otherwise. The finished table is added to the report DataSet under the name
 * Template_Table_Tmp.
 */
namespace GARRERIA.HotelReport.BookingReport
{
    #region Using
    using System;
    using System.Data;
    using System.Windows.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.Base.Business;
    using static GARRERIA.ShareBusiness.Hotel.HotelEnum;
    using GARRERIA.HotelBusiness.Hotel;
    #endregion

    public class Rpt_Forecasts : GARRERIA.ReportBase.GARRERIAReport
    {
        public Rpt_Forecasts(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {
        }

        /// <summary>
        /// Fills dt_tmp one date at a time. Each date issues its own query and folds every matching
        /// folio into that date's row before the row is added.
        /// </summary>
        public override void CalculateReport()
        {
            #region DataTable
            HT_Rate htrate = new HT_Rate(this.GARRERIAMain);
            // htfolioprice is created only when USE_HT_RATE is false, and only the else branch
            // below uses it. Both places read the same system variable, so they must stay in step.
            HT_Folio_Price htfolioprice = null;
            if (!(bool)this.GARRERIAMain.SystemVars.GetSystemVar("USE_HT_RATE"))
                htfolioprice = new HT_Folio_Price(this.GARRERIAMain, ReportPeriod.DayStart, ReportPeriod.DayEnd);
            DataTable dt_tmp = new DataTable(Template_Table_Tmp);
            // The three amount columns accumulate decimals across folios, and COUNT counts folios
            // per night.
            dt_tmp.Columns.Add("DATE", System.Type.GetType("System.DateTime"));
            dt_tmp.Columns.Add("AMOUNT", System.Type.GetType("System.Decimal"));
            dt_tmp.Columns.Add("DISCOUNT_AMOUNT", System.Type.GetType("System.Decimal"));
            dt_tmp.Columns.Add("COMMISSION_AMOUNT", System.Type.GetType("System.Decimal"));
            dt_tmp.Columns.Add("COUNT", System.Type.GetType("System.Int32"));
            // The loop is inclusive at both ends: a period of 1 to 3 March yields three rows.
            // Dates with no matching folio still get a row of zeros.
            for (DateTime date = ReportPeriod.DayStart; DateTime.Compare(date, ReportPeriod.DayEnd) <= 0; date = date.AddDays(1))
            {
                DataRow row = dt_tmp.NewRow();
                row["DATE"] = date;
                // The totals start at 0 because every folio below adds to the current cell value.
                // A DBNull cell would make the Convert.ToDecimal and (int) reads throw.
                row["AMOUNT"] = 0;
                row["DISCOUNT_AMOUNT"] = 0;
                row["COMMISSION_AMOUNT"] = 0;
                row["COUNT"] = 0;
                // A folio covers the date when ARRIVE_DATE <= date < DEPART_DATE, so the departure
                // day is not counted. For example, a stay arriving 1 March and departing 3 March
                // counts on 1 and 2 March. FilterString is joined to the status test with "and",
                // so it must be a complete condition.
                string strSql = "select SEASON_ID,MARKET_ID,PR_DETAIL_ID,RATE_TYPE_ID,ROOM_CLASS_ID,CURRENCY_ID,ARRIVE_DATE,DEPART_DATE,DISCOUNT_TYPE,COMMISSION_TYPE,UNIT_PRICE,EXCHANGE_RATE,DISCOUNT_RATE,COMMISSION_RATE,PR_KEY,PR_KEY_BOOKING_DETAIL from HT_FOLIO " +
                    "where ARRIVE_DATE <= " + this.GARRERIAMain.BuildParameterName("ARRIVE_DATE") +
                    " and DEPART_DATE > " + this.GARRERIAMain.BuildParameterName("DEPART_DATE") +
                    " and (STATUS = '" + FolioStatus.DangOLai.ToString() + "' or STATUS = '" + FolioStatus.DaRaKhoi.ToString() + "') and " + this.FilterString;
                System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                // Both parameters carry the same date; the two names only serve the two
                // comparisons in the WHERE clause.
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "ARRIVE_DATE", DbType.Date, date);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "DEPART_DATE", DbType.Date, date);
                using (IDataReader dr = this.GARRERIAMain.DbMain.ExecuteReader(cmd))
                {
                    while (dr.Read())
                    {
                        // Repeats in code the exclusion of the departure date that the SQL already
                        // applies.
                        if (date.CompareTo((DateTime)dr["DEPART_DATE"]) != 0)
                        {
                            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("USE_HT_RATE"))
                            {
                                // The rate is looked up for this single night, so the date is
                                // passed as both the start and the end of the range.
                                decimal amount = htrate.GetHTRate((string)dr["SEASON_ID"], (string)dr["MARKET_ID"], (string)dr["PR_DETAIL_ID"],
                                    (string)dr["RATE_TYPE_ID"], (string)dr["ROOM_CLASS_ID"], (string)dr["CURRENCY_ID"],
                                    date, date);
                                // When the folio currency differs from MAIN_CURRENCY, the
                                // assignment inside the expression also replaces amount with the
                                // converted value. The percentage discounts and commissions below
                                // are therefore computed on the main-currency amount.
                                if ((string)dr["CURRENCY_ID"] != this.GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
                                    row["AMOUNT"] = Convert.ToDecimal(row["AMOUNT"]) + (amount = GARRERIA.Base.Utilities.Functions.GetAmount(this.GARRERIAMain, amount, dr["EXCHANGE_RATE"]));
                                else
                                    row["AMOUNT"] = Convert.ToDecimal(row["AMOUNT"]) + amount;
                                #region DISCOUNT_TYPE
                                // The first-night types apply only when the date equals
                                // ARRIVE_DATE, and the all-nights and per-night types apply on
                                // every night. Percentage types treat DISCOUNT_RATE as a percent
                                // of amount: a rate of 10 on an amount of 500 adds 50. An
                                // unrecognised or empty type adds nothing.
                                switch (dr["DISCOUNT_TYPE"].ToString())
                                {
                                    case "Per_Of_First_Nights":
                                        if (date.CompareTo((DateTime)dr["ARRIVE_DATE"]) == 0)
                                            row["DISCOUNT_AMOUNT"] = Convert.ToDecimal(row["DISCOUNT_AMOUNT"]) + (decimal)dr["DISCOUNT_RATE"] * amount / 100;
                                        break;
                                    case "Fixed_Amount_First_Nights":
                                        if (date.CompareTo((DateTime)dr["ARRIVE_DATE"]) == 0)
                                            row["DISCOUNT_AMOUNT"] = Convert.ToDecimal(row["DISCOUNT_AMOUNT"]) + (decimal)dr["DISCOUNT_RATE"];
                                        break;
                                    case "Per_Of_All_Nights":
                                        row["DISCOUNT_AMOUNT"] = Convert.ToDecimal(row["DISCOUNT_AMOUNT"]) + (decimal)dr["DISCOUNT_RATE"] * amount / 100;
                                        break;
                                    case "Fixed_Amount_Per_Night":
                                        row["DISCOUNT_AMOUNT"] = Convert.ToDecimal(row["DISCOUNT_AMOUNT"]) + (decimal)dr["DISCOUNT_RATE"];
                                        break;
                                    case "Fixed_Amount_Per_Stay":
                                        // A per-stay amount is spread evenly over the whole days
                                        // between ARRIVE_DATE and DEPART_DATE. For example, 300 on
                                        // a three-night stay adds 100 to each night.
                                        if (DateTime.Compare(date, (DateTime)dr["DEPART_DATE"]) < 0)
                                            row["DISCOUNT_AMOUNT"] = Convert.ToDecimal(row["DISCOUNT_AMOUNT"])
                                                + (decimal)dr["DISCOUNT_RATE"] / (((DateTime)dr["DEPART_DATE"]).Subtract((DateTime)dr["ARRIVE_DATE"]).Days);
                                        break;
                                }
                                #endregion
                                #region COMMISSION_TYPE
                                // Commission follows the same five rules as the discount, using
                                // COMMISSION_RATE.
                                switch (dr["COMMISSION_TYPE"].ToString())
                                {
                                    case "Per_Of_First_Nights":
                                        if (date.CompareTo((DateTime)dr["ARRIVE_DATE"]) == 0)
                                            row["COMMISSION_AMOUNT"] = Convert.ToDecimal(row["COMMISSION_AMOUNT"])
                                                + (decimal)dr["COMMISSION_RATE"] * amount / 100;
                                        break;
                                    case "Fixed_Amount_First_Nights":
                                        if (date.CompareTo((DateTime)dr["ARRIVE_DATE"]) == 0)
                                            row["COMMISSION_AMOUNT"] = Convert.ToDecimal(row["COMMISSION_AMOUNT"])
                                                + (decimal)dr["COMMISSION_RATE"];
                                        break;
                                    case "Per_Of_All_Nights":
                                        row["COMMISSION_AMOUNT"] = Convert.ToDecimal(row["COMMISSION_AMOUNT"])
                                                + (decimal)dr["COMMISSION_RATE"] * amount / 100;
                                        break;
                                    case "Fixed_Amount_Per_Night":
                                        row["COMMISSION_AMOUNT"] = Convert.ToDecimal(row["COMMISSION_AMOUNT"])
                                                + (decimal)dr["COMMISSION_RATE"];
                                        break;
                                    case "Fixed_Amount_Per_Stay":
                                        if (DateTime.Compare(date, (DateTime)dr["DEPART_DATE"]) < 0)
                                            row["COMMISSION_AMOUNT"] = Convert.ToDecimal(row["COMMISSION_AMOUNT"])
                                                + (decimal)dr["COMMISSION_RATE"] / (((DateTime)dr["DEPART_DATE"]).Subtract((DateTime)dr["ARRIVE_DATE"]).Days);
                                        break;
                                }
                                #endregion
                            }
                            else
                            {
                                // A folio with no booking detail (Guid.Empty) is priced by its own
                                // PR_KEY; otherwise it is priced by its booking-detail key.
                                // UNIT_PRICE is passed to GetPrice in both cases. The Guid cast
                                // needs a non-null key.
                                if (((Guid)dr["PR_KEY_BOOKING_DETAIL"]) == Guid.Empty)
                                    row["AMOUNT"] = Convert.ToDecimal(row["AMOUNT"]) + htfolioprice.GetPrice(dr["PR_KEY"], date, HtFolioPriceFrom.FromFolio, dr["UNIT_PRICE"]);
                                else
                                    row["AMOUNT"] = Convert.ToDecimal(row["AMOUNT"]) + htfolioprice.GetPrice(dr["PR_KEY_BOOKING_DETAIL"], date, HtFolioPriceFrom.FromBookingDetail, dr["UNIT_PRICE"]);
                                #region DISCOUNT_TYPE
                                // In this branch the percentage types are taken of the folio's
                                // UNIT_PRICE, not of the price returned by GetPrice.
                                switch (dr["DISCOUNT_TYPE"].ToString())
                                {
                                    case "Per_Of_First_Nights":
                                        if (date.CompareTo((DateTime)dr["ARRIVE_DATE"]) == 0)
                                            row["DISCOUNT_AMOUNT"] = Convert.ToDecimal(row["DISCOUNT_AMOUNT"]) + (decimal)dr["DISCOUNT_RATE"] * (decimal)dr["UNIT_PRICE"] / 100;
                                        break;
                                    case "Fixed_Amount_First_Nights":
                                        if (date.CompareTo((DateTime)dr["ARRIVE_DATE"]) == 0)
                                            row["DISCOUNT_AMOUNT"] = Convert.ToDecimal(row["DISCOUNT_AMOUNT"]) + (decimal)dr["DISCOUNT_RATE"];
                                        break;
                                    case "Per_Of_All_Nights":
                                        row["DISCOUNT_AMOUNT"] = Convert.ToDecimal(row["DISCOUNT_AMOUNT"]) + (decimal)dr["DISCOUNT_RATE"] * (decimal)dr["UNIT_PRICE"] / 100;
                                        break;
                                    case "Fixed_Amount_Per_Night":
                                        row["DISCOUNT_AMOUNT"] = Convert.ToDecimal(row["DISCOUNT_AMOUNT"]) + (decimal)dr["DISCOUNT_RATE"];
                                        break;
                                    case "Fixed_Amount_Per_Stay":
                                        if (DateTime.Compare(date, (DateTime)dr["DEPART_DATE"]) < 0)
                                            row["DISCOUNT_AMOUNT"] = Convert.ToDecimal(row["DISCOUNT_AMOUNT"])
                                                + (decimal)dr["DISCOUNT_RATE"] / (((DateTime)dr["DEPART_DATE"]).Subtract((DateTime)dr["ARRIVE_DATE"]).Days);
                                        break;
                                }
                                #endregion
                                #region COMMISSION_TYPE
                                switch (dr["COMMISSION_TYPE"].ToString())
                                {
                                    case "Per_Of_First_Nights":
                                        if (date.CompareTo((DateTime)dr["ARRIVE_DATE"]) == 0)
                                            row["COMMISSION_AMOUNT"] = Convert.ToDecimal(row["COMMISSION_AMOUNT"])
                                                + (decimal)dr["COMMISSION_RATE"] * (decimal)dr["UNIT_PRICE"] / 100;
                                        break;
                                    case "Fixed_Amount_First_Nights":
                                        if (date.CompareTo((DateTime)dr["ARRIVE_DATE"]) == 0)
                                            row["COMMISSION_AMOUNT"] = Convert.ToDecimal(row["COMMISSION_AMOUNT"]) + (decimal)dr["COMMISSION_RATE"];
                                        break;
                                    case "Per_Of_All_Nights":
                                        row["COMMISSION_AMOUNT"] = Convert.ToDecimal(row["COMMISSION_AMOUNT"])
                                                + (decimal)dr["COMMISSION_RATE"] * (decimal)dr["UNIT_PRICE"] / 100;
                                        break;
                                    case "Fixed_Amount_Per_Night":
                                        row["COMMISSION_AMOUNT"] = Convert.ToDecimal(row["COMMISSION_AMOUNT"]) + (decimal)dr["COMMISSION_RATE"];
                                        break;
                                    case "Fixed_Amount_Per_Stay":
                                        if (DateTime.Compare(date, (DateTime)dr["DEPART_DATE"]) < 0)
                                            row["COMMISSION_AMOUNT"] = Convert.ToDecimal(row["COMMISSION_AMOUNT"])
                                                + (decimal)dr["COMMISSION_RATE"] / (((DateTime)dr["DEPART_DATE"]).Subtract((DateTime)dr["ARRIVE_DATE"]).Days);
                                        break;
                                }
                                #endregion
                            }
                            // Each folio covering the night adds exactly one, whatever its
                            // discount or commission type.
                            row["COUNT"] = (int)row["COUNT"] + 1;
                        }
                    }
                }
                #region MyRegion
                row.EndEdit();
                dt_tmp.Rows.Add(row);
                #endregion
            }
            // Marks all rows Unchanged before the table is handed to the report DataSet.
            dt_tmp.AcceptChanges();
            this.DataSet.Tables.Add(dt_tmp);
            #endregion
        }
    }
}
