/*
 * Posts room charges to a folio's billing rows for each night from the folio's MOVE_DATE up to
 * today, or through today once the configured close time has passed. ChargeDaily reads every folio
 * value from the first row of this object's DataTable. It picks a day-based or non-day rate type
 * from the number of nights and stores the chosen one in RATE_TYPE_ID before pricing. For each
 * date it asks ht_folio_billing for an existing room-service row; missing rows are built in full,
 * while existing rows are re-priced only when IS_FIX is 0. Each assigned price, discount and
 * commission column is passed to ht_folio_billing.ColumnValueChanged, and each touched row then
 * gets a final call with no column name.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Hotel;

#endregion

namespace GARRERIA.HotelBusiness.Hotel
{
    public partial class Ht_Folio : ObjectBase
    {
       /// <summary>Charge daily for phòng</summary>
        public void ChargeDaily(Ht_Folio_Billing ht_folio_billing, object pr_key_booking_detail)
        {
            // numberOfCharge first counts the whole days from MOVE_DATE up to but not including
            // today. Example: MOVE_DATE three days before today gives 3, so the three past nights
            // are charged and today is not.
            int numberOfCharge = 0;
            DateTime tmpDate = (DateTime)DataTable.Rows[0]["MOVE_DATE"];

            // The comparison uses DateTime.Today (midnight). A MOVE_DATE in the future leaves the
            // count at 0.
            while (DateTime.Compare(tmpDate, DateTime.Today) < 0)
            {
                ++numberOfCharge;
                tmpDate = tmpDate.AddDays(1);
            }

            // The close time is converted to minutes since midnight so it can be compared with the
            // current time. Example: a close hour of 12 and close minute of 0 give 720.
            int systemDay = (int)GARRERIAMain.SystemVars.GetSystemVar("HT_CLOSE_HOUR") * 60 + (int)GARRERIAMain.SystemVars.GetSystemVar("HT_CLOSE_MINUTE");
            DateTime now = DateTime.Now;

            int hour = now.Hour;

            int minute = now.Minute;
            // Nothing is charged when no past day is pending and the close time has not been
            // reached. Example: MOVE_DATE is today and it is 10:30 (630 minutes), which is below
            // 720, so the method returns before touching RATE_TYPE_ID or any billing row.
            if (numberOfCharge == 0 && (hour * 60 + minute) < systemDay)
                return;
            // The rate lookups use the count of past days only, before the today night is added
            // below. dayRate bounds how many leading nights in the loop use the day-based price.
            string dayRateType = Dm_Rate_Type.GetRateTypeByDay(GARRERIAMain, numberOfCharge); //Biểu giá theo ngày
            int dayRate = Dm_Rate_Type.GetDayRateTypeByDay(GARRERIAMain, numberOfCharge); //Số ngày áp dụng biểu giá theo ngày
            string nodayRateType = Dm_Rate_Type.GetRateTypeByNoDay(GARRERIAMain); //Biểu giá không theo ngày

            // An empty day-based rate type falls back to the non-day one, so RATE_TYPE_ID is set
            // on every path that gets this far.
            if (dayRateType != string.Empty)
            {
                SetValue("RATE_TYPE_ID", dayRateType);
            }
            else
            {
                SetValue("RATE_TYPE_ID", nodayRateType);
            }

            // tmpDate is reset because the counting loop above moved it to today.
            tmpDate = (DateTime)DataTable.Rows[0]["MOVE_DATE"];
            // When MOVE_DATE is exactly today, the count is still 0 here and the close time has
            // passed, so one night is added and today itself gets charged. A MOVE_DATE in the
            // future stays at 0 and the loop below does nothing.
            if (tmpDate.CompareTo(DateTime.Today) == 0) // Độ dài thời gian charge, trước ngày hiện tại hoặc đến ngày hiện tại
                numberOfCharge++;

            string roomServiceId = (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_ROOM");
            string roomVatTaxId = (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_ROOM_VAT_TAX_ID");

            // Iteration i covers the date MOVE_DATE plus i-1 days. i starts at 1 so that i <=
            // dayRate marks the first dayRate nights.
            for (int i = 1; i <= numberOfCharge; i++)
            {
                // A room-charge row is matched by room service and date, so running the method
                // again on the same day updates that row instead of adding a duplicate.
                DataRow row = ht_folio_billing.GetServiceChargeDaily(roomServiceId, tmpDate);

                // A new row is filled in full: keys, description, dates, currency, VAT, price,
                // discount, commission and split number.
                if (row == null) // Không có dòng tính tiền phòng
                {
                    row = ht_folio_billing.AddNew();

                    // Both FR_KEY and FR_KEY_ORIG point at the folio's PR_KEY.
                    row["FR_KEY"] = DataTable.Rows[0]["PR_KEY"];
                    row["FR_KEY_ORIG"] = DataTable.Rows[0]["PR_KEY"];

                    row["SERVICE_ID"] = roomServiceId; // Tính tiền phòng
                    // The service lookup uses DM_SERVICE's primary key. When no row is found,
                    // DESCRIPTION and IS_VAT keep their defaults, and ITEM_NAME copies whatever
                    // DESCRIPTION holds.
                    DataRow _rowDm = DataSet.Tables["DM_SERVICE"].Rows.Find(row["SERVICE_ID"]);
                    if (_rowDm != null)
                    {
                        row["DESCRIPTION"] = _rowDm["SERVICE_NAME"];
                        row["IS_VAT"] = _rowDm["IS_VAT"];
                    }

                    row["ITEM_ID"] = row["SERVICE_ID"];
                    row["ITEM_NAME"] = row["DESCRIPTION"];

                    row["TRAN_DATE"] = tmpDate;
                    row["NIGHT_AUDIT_DATE"] = tmpDate;

                    row["CURRENCY_ID"] = DataTable.Rows[0]["CURRENCY_ID"];
                    row["EXCHANGE_RATE"] = DataTable.Rows[0]["EXCHANGE_RATE"];

                    row["QUANTITY"] = 1;

                    row["VAT_TAX_ID"] = roomVatTaxId;
                    // The VAT percentage from DM_VAT_TAX is stored as a fraction. Example: 10
                    // becomes 0.1.
                    row["VAT_TAX_RATE"] = Convert.ToDecimal(GARRERIAMain.TableManager.GetRowValue(DataSet.Tables["DM_VAT_TAX"], roomVatTaxId, "VAT_TAX_RATE")) / 100;

                    // With USE_HT_RATE, the first dayRate nights use the one-argument GetHTRate
                    // and later nights use the non-day rate type explicitly. Example: dayRate 2
                    // over four nights prices nights 1–2 one way and nights 3–4 the other way.
                    // Without USE_HT_RATE, GetPrice is used for every night.
                    if ((bool)GARRERIAMain.SystemVars.GetSystemVar("USE_HT_RATE"))
                    {
                        if (dayRateType != string.Empty && i <= dayRate)
                        {
                            row["UNIT_PRICE_ORIG"] = GetHTRate(tmpDate);
                        }
                        else
                        {
                            row["UNIT_PRICE_ORIG"] = GetHTRate(nodayRateType, tmpDate);
                        }
                    }
                    else
                    {
                        row["UNIT_PRICE_ORIG"] = GetPrice(tmpDate);
                    }
                    // The price is handed to ColumnValueChanged before any discount or commission
                    // is set. Those are then applied to a row that already carries its unit price.
                    ht_folio_billing.ColumnValueChanged(row, "UNIT_PRICE_ORIG");

                    // DISCOUNT_RATE on the folio holds either a percentage or an amount, depending
                    // on DISCOUNT_TYPE. An unmatched type leaves the row's discount columns
                    // untouched.
                    switch (DataTable.Rows[0]["DISCOUNT_TYPE"].ToString())
                    {
                        // The "first nights" cases only match the night equal to ARRIVE_DATE, so
                        // only the arrival night gets the discount. Example: a folio rate of 15
                        // gives 0.15.
                        case "Per_Of_First_Nights": // Giảm theo phần trăm trước số đêm
                            if (tmpDate.CompareTo((DateTime)DataTable.Rows[0]["ARRIVE_DATE"]) == 0)
                            {
                                row["DISCOUNT_RATE"] = (decimal)DataTable.Rows[0]["DISCOUNT_RATE"] / 100;
                                ht_folio_billing.ColumnValueChanged(row, "DISCOUNT_RATE");
                            }
                            break;
                        case "Fixed_Amount_First_Nights": // Giảm số tiền cố định trước số đêm
                            if (tmpDate.CompareTo((DateTime)DataTable.Rows[0]["ARRIVE_DATE"]) == 0)
                            {
                                row["DISCOUNT_AMOUNT_ORIG"] = DataTable.Rows[0]["DISCOUNT_RATE"];
                                ht_folio_billing.ColumnValueChanged(row, "DISCOUNT_AMOUNT_ORIG");
                            }
                            break;
                        case "Per_Of_All_Nights": // Giảm theo phần trăm cho tất cả số đêm
                            row["DISCOUNT_RATE"] = (decimal)DataTable.Rows[0]["DISCOUNT_RATE"] / 100;
                            ht_folio_billing.ColumnValueChanged(row, "DISCOUNT_RATE");
                            break;
                        case "Fixed_Amount_Per_Night": // Giảm số tiền cố định trên mỗi đêm
                            row["DISCOUNT_AMOUNT_ORIG"] = DataTable.Rows[0]["DISCOUNT_RATE"];
                            ht_folio_billing.ColumnValueChanged(row, "DISCOUNT_AMOUNT_ORIG");
                            break;
                        // The stay amount is split evenly over the whole days between arrival and
                        // departure, and only nights before DEPART_DATE receive a share. Example:
                        // 300 over a three-night stay gives 100 per night.
                        case "Fixed_Amount_Per_Stay": // Giảm số tiền cố định trên 1 lần lưu trú
                            if (DateTime.Compare(tmpDate, (DateTime)DataTable.Rows[0]["DEPART_DATE"]) < 0)
                            {
                                row["DISCOUNT_AMOUNT_ORIG"] = (decimal)DataTable.Rows[0]["DISCOUNT_RATE"] / ((DateTime)DataTable.Rows[0]["DEPART_DATE"]).Subtract((DateTime)DataTable.Rows[0]["ARRIVE_DATE"]).Days;
                                ht_folio_billing.ColumnValueChanged(row, "DISCOUNT_AMOUNT_ORIG");
                            }
                            break;
                    }

                    // Commission follows the same five cases as discount, reading COMMISSION_TYPE
                    // and COMMISSION_RATE from the folio.
                    switch (DataTable.Rows[0]["COMMISSION_TYPE"].ToString())
                    {
                        case "Per_Of_First_Nights": // Tính hoa hồng theo phần trăm cho necessary nights
                            if (tmpDate.CompareTo((DateTime)DataTable.Rows[0]["ARRIVE_DATE"]) == 0)
                            {
                                row["COMMISSION_RATE"] = (decimal)DataTable.Rows[0]["COMMISSION_RATE"] / 100;
                                ht_folio_billing.ColumnValueChanged(row, "COMMISSION_RATE");
                            }
                            break;
                        case "Fixed_Amount_First_Nights": // Tính số tiền cố định cho necessary nights
                            if (tmpDate.CompareTo((DateTime)DataTable.Rows[0]["ARRIVE_DATE"]) == 0)
                            {
                                row["COMMISSION_AMOUNT_ORIG"] = DataTable.Rows[0]["COMMISSION_RATE"];
                                ht_folio_billing.ColumnValueChanged(row, "COMMISSION_AMOUNT_ORIG");
                            }
                            break;
                        case "Per_Of_All_Nights": // Tính hoa hồng theo phần trăm cho tất cả nights
                            row["COMMISSION_RATE"] = (decimal)DataTable.Rows[0]["COMMISSION_RATE"] / 100;
                            ht_folio_billing.ColumnValueChanged(row, "COMMISSION_RATE");
                            break;
                        case "Fixed_Amount_Per_Night": // Tính số tiền cố định trên mỗi nights
                            row["COMMISSION_AMOUNT_ORIG"] = DataTable.Rows[0]["COMMISSION_RATE"];
                            ht_folio_billing.ColumnValueChanged(row, "COMMISSION_AMOUNT_ORIG");
                            break;
                        // Example: a stay commission of 90 over three nights gives 30 per night
                        // before DEPART_DATE.
                        case "Fixed_Amount_Per_Stay": // Tính số tiền cố định trên 1 lần lưu trú
                            if (DateTime.Compare(tmpDate, (DateTime)DataTable.Rows[0]["DEPART_DATE"]) < 0)
                            {
                                row["COMMISSION_AMOUNT_ORIG"] = (decimal)DataTable.Rows[0]["COMMISSION_RATE"] / ((DateTime)DataTable.Rows[0]["DEPART_DATE"]).Subtract((DateTime)DataTable.Rows[0]["ARRIVE_DATE"]).Days;
                                ht_folio_billing.ColumnValueChanged(row, "COMMISSION_AMOUNT_ORIG");
                            }
                            break;
                    }

                    // The split number depends on the booking-detail check. A failed check uses
                    // the configured default split id and name; a passed check uses split 0 and
                    // its configured name.
                    if (!Ht_Booking_Detail.CheckPrKeyBookingDetail(GARRERIAMain, pr_key_booking_detail))
                    {
                        row["SPLIT_NO_ID"] = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_ID_DEFAULT"));
                        row["SPLIT_NO_NAME"] = GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_NAME_DEFAULT");
                    }
                    else
                    {
                        row["SPLIT_NO_ID"] = 0;
                        row["SPLIT_NO_NAME"] = GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_NAME_ZERO");
                    }

                    // The last call passes no column name and follows all the column-level calls
                    // for this row.
                    ht_folio_billing.ColumnValueChanged(row);
                }
                else
                {
                    // Rows with a nonzero IS_FIX are left exactly as they are. The cast requires
                    // IS_FIX to be stored as a 16-bit integer.
                    if ((short)row["IS_FIX"] == 0)
                    {
                        // Only price, discount and commission are refreshed on an existing row;
                        // keys, description, VAT and split number keep their earlier values.
                        if ((bool)GARRERIAMain.SystemVars.GetSystemVar("USE_HT_RATE"))
                        {
                            if (dayRateType != string.Empty && i <= dayRate)
                            {
                                row["UNIT_PRICE_ORIG"] = GetHTRate(tmpDate);
                            }
                            else
                            {
                                row["UNIT_PRICE_ORIG"] = GetHTRate(nodayRateType, tmpDate);
                            }
                        }
                        else
                        {
                            row["UNIT_PRICE_ORIG"] = GetPrice(tmpDate);
                        }
                        ht_folio_billing.ColumnValueChanged(row, "UNIT_PRICE_ORIG");

                        switch (DataTable.Rows[0]["DISCOUNT_TYPE"].ToString())
                        {
                            case "Per_Of_First_Nights": // Giảm theo phần trăm trước số đêm
                                if (tmpDate.CompareTo((DateTime)DataTable.Rows[0]["ARRIVE_DATE"]) == 0)
                                {
                                    row["DISCOUNT_RATE"] = (decimal)DataTable.Rows[0]["DISCOUNT_RATE"] / 100;
                                    ht_folio_billing.ColumnValueChanged(row, "DISCOUNT_RATE");
                                }
                                break;
                            case "Fixed_Amount_First_Nights": // Giảm số tiền cố định trước số đêm
                                // Unlike the new-row path, the fixed-amount cases first reset
                                // DISCOUNT_RATE to 0, so a percentage left from an earlier run
                                // does not stay alongside the amount.
                                if (tmpDate.CompareTo((DateTime)DataTable.Rows[0]["ARRIVE_DATE"]) == 0)
                                {
                                    row["DISCOUNT_RATE"] = 0;
                                    ht_folio_billing.ColumnValueChanged(row, "DISCOUNT_RATE");
                                    row["DISCOUNT_AMOUNT_ORIG"] = DataTable.Rows[0]["DISCOUNT_RATE"];
                                    ht_folio_billing.ColumnValueChanged(row, "DISCOUNT_AMOUNT_ORIG");
                                }
                                break;
                            case "Per_Of_All_Nights": // Giảm theo phần trăm cho tất cả số đêm
                                row["DISCOUNT_RATE"] = (decimal)DataTable.Rows[0]["DISCOUNT_RATE"] / 100;
                                ht_folio_billing.ColumnValueChanged(row, "DISCOUNT_RATE");
                                break;
                            case "Fixed_Amount_Per_Night": // Giảm số tiền cố định trên mỗi đêm
                                row["DISCOUNT_RATE"] = 0;
                                ht_folio_billing.ColumnValueChanged(row, "DISCOUNT_RATE");
                                row["DISCOUNT_AMOUNT_ORIG"] = DataTable.Rows[0]["DISCOUNT_RATE"];
                                ht_folio_billing.ColumnValueChanged(row, "DISCOUNT_AMOUNT_ORIG");
                                break;
                            // A row dated on or after DEPART_DATE keeps its existing discount
                            // values, because this case only writes to nights before departure.
                            case "Fixed_Amount_Per_Stay": // Giảm số tiền cố định trên 1 lần lưu trú
                                if (DateTime.Compare(tmpDate, (DateTime)DataTable.Rows[0]["DEPART_DATE"]) < 0)
                                {
                                    row["DISCOUNT_RATE"] = 0;
                                    ht_folio_billing.ColumnValueChanged(row, "DISCOUNT_RATE");
                                    row["DISCOUNT_AMOUNT_ORIG"] = (decimal)DataTable.Rows[0]["DISCOUNT_RATE"] / ((DateTime)DataTable.Rows[0]["DEPART_DATE"]).Subtract((DateTime)DataTable.Rows[0]["ARRIVE_DATE"]).Days;
                                    ht_folio_billing.ColumnValueChanged(row, "DISCOUNT_AMOUNT_ORIG");
                                }
                                break;
                        }

                        switch (DataTable.Rows[0]["COMMISSION_TYPE"].ToString())
                        {
                            case "Per_Of_First_Nights": // Tính hoa hồng theo phần trăm cho necessary nights
                                if (tmpDate.CompareTo((DateTime)DataTable.Rows[0]["ARRIVE_DATE"]) == 0)
                                {
                                    row["COMMISSION_RATE"] = (decimal)DataTable.Rows[0]["COMMISSION_RATE"] / 100;
                                    ht_folio_billing.ColumnValueChanged(row, "COMMISSION_RATE");
                                }
                                break;
                            // As with discounts, COMMISSION_RATE is reset to 0 before a fixed
                            // commission amount is written.
                            case "Fixed_Amount_First_Nights": // Tính số tiền cố định cho necessary nights
                                if (tmpDate.CompareTo((DateTime)DataTable.Rows[0]["ARRIVE_DATE"]) == 0)
                                {
                                    row["COMMISSION_RATE"] = 0;
                                    ht_folio_billing.ColumnValueChanged(row, "COMMISSION_RATE");
                                    row["COMMISSION_AMOUNT_ORIG"] = DataTable.Rows[0]["COMMISSION_RATE"];
                                    ht_folio_billing.ColumnValueChanged(row, "COMMISSION_AMOUNT_ORIG");
                                }
                                break;
                            case "Per_Of_All_Nights": // Tính hoa hồng theo phần trăm cho tất cả nights
                                row["COMMISSION_RATE"] = (decimal)DataTable.Rows[0]["COMMISSION_RATE"] / 100;
                                ht_folio_billing.ColumnValueChanged(row, "COMMISSION_RATE");
                                break;
                            case "Fixed_Amount_Per_Night": // Tính số tiền cố định trên mỗi nights
                                row["COMMISSION_RATE"] = 0;
                                ht_folio_billing.ColumnValueChanged(row, "COMMISSION_RATE");
                                row["COMMISSION_AMOUNT_ORIG"] = DataTable.Rows[0]["COMMISSION_RATE"];
                                ht_folio_billing.ColumnValueChanged(row, "COMMISSION_AMOUNT_ORIG");
                                break;
                            case "Fixed_Amount_Per_Stay": // Tính số tiền cố định trên 1 lần lưu trú
                                if (DateTime.Compare(tmpDate, (DateTime)DataTable.Rows[0]["DEPART_DATE"]) < 0)
                                {
                                    row["COMMISSION_RATE"] = 0;
                                    ht_folio_billing.ColumnValueChanged(row, "COMMISSION_RATE");
                                    row["COMMISSION_AMOUNT_ORIG"] = (decimal)DataTable.Rows[0]["COMMISSION_RATE"] / ((DateTime)DataTable.Rows[0]["DEPART_DATE"]).Subtract((DateTime)DataTable.Rows[0]["ARRIVE_DATE"]).Days;
                                    ht_folio_billing.ColumnValueChanged(row, "COMMISSION_AMOUNT_ORIG");
                                }
                                break;
                        }
                        // This final call only runs for rows that were re-priced here.
                        ht_folio_billing.ColumnValueChanged(row);
                    }
                }

                // The date advances on every iteration, whether a row was created, updated or
                // skipped because IS_FIX was set.
                tmpDate = tmpDate.AddDays(1);
            }
        }
    }
}
