/*
 * Charges a checked-in folio either by the hour or by the day, and writes the result into the
 * billing rows of the Ht_Folio_Billing object passed in. The elapsed stay is measured from the
 * MOVE_DATE, MOVE_HOUR and MOVE_MINUTE columns of the folio's first row up to the current clock
 * and rounded to whole hours. That hour count picks a rate type through Dm_Rate_Type. When an
 * hourly rate type exists, unfixed room-charge rows are deleted and a single hourly row is created
 * or refreshed. Otherwise an unfixed hourly row is rewritten into the first night's room charge,
 * and daily rows are created or repriced, each with the folio's discount and commission applied by
 * type. Every column change is reported to the billing object through ColumnValueChanged, first
 * per column and then for the whole row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Hotel;

namespace GARRERIA.HotelBusiness.Hotel
{
	/// <summary>
    /// Folio
	/// </summary>
	public partial class Ht_Folio : ObjectBase
	{
        #region ChargeHourly
        /// <summary>
        /// Tính tiền cho khách nghỉ hourly
        /// </summary>
        /// <param name="ht_folio_billing"></param>
        /// <param name="pr_key_booking_detail"></param>
        public void ChargeHourly(Ht_Folio_Billing ht_folio_billing, object pr_key_booking_detail)
        {
            // Counts whole days from the move-in date up to today. The value is used three ways:
            // it feeds the minute count below, it is the key for the day-based rate type lookups,
            // and it bounds the loops that write one room-charge row per date.
            int daysChanged = 0;
            // This is only filled on the daily path, from GetDayRateTypeByDay. While the day index
            // i is at most this value, a night is priced with GetHTRate(date); later nights are
            // priced with GetHTRate(rateTypeIdNoDay, date). On the hourly path it stays 0.
            int hoursPerDayRateType = 0;

            // All folio data is read from row 0 of this object's DataTable, so the folio must be
            // loaded with at least one row. MOVE_DATE must hold a DateTime, because a DBNull value
            // makes the cast throw.
            DateTime checkinDate = (DateTime)DataTable.Rows[0]["MOVE_DATE"];

            // Steps one day at a time until the date is no longer before today's midnight.
            // Example: a MOVE_DATE of two days ago, at midnight or at 10:00, gives daysChanged 2.
            // A MOVE_DATE of today or later gives 0. The advanced checkinDate is the value later
            // passed to GetHTRateHourly.
            while (DateTime.Compare(checkinDate, DateTime.Today) < 0)
            {
                daysChanged++;
                checkinDate = checkinDate.AddDays(1);
            }

            // The variable named hours actually holds elapsed minutes. It adds whole days times
            // 1440 to the hour and minute difference between now and the recorded move-in time.
            // Example: a move-in yesterday at 22:30 with the clock now at 01:45 gives 1440 + (1 −
            // 22) × 60 + (45 − 30) = 195 minutes. MOVE_HOUR and MOVE_MINUTE must convert to int.
            int hours = daysChanged * 24 * 60 +
                (DateTime.Now.Hour - Convert.ToInt32(this.DataTable.Rows[0]["MOVE_HOUR"])) * 60
                + DateTime.Now.Minute - Convert.ToInt32(this.DataTable.Rows[0]["MOVE_MINUTE"]);

            //Tinh so hour
            short quantity = 0;
            // A stay of 60 minutes or less bills as one hour, and that includes a zero or negative
            // difference. A longer stay takes its whole hours, plus one more hour when the
            // leftover minutes reach the ROUND_MINUTE_TO_HOUR system variable. Example with a
            // threshold of 30: 195 minutes is 3 hours and 15 minutes, and since 15 < 30 the
            // quantity is 3. With 215 minutes, 35 are left over, so the quantity is 4. The
            // variable must be stored as an int for the unboxing cast to work.
            if (hours > 60)
            {
                //Lam tron phut
                quantity = hours % 60 < (int)GARRERIAMain.SystemVars.GetSystemVar("ROUND_MINUTE_TO_HOUR")
                               ? Convert.ToInt16(hours / 60 + 0) : Convert.ToInt16(hours / 60 + 1);
            }
            else
            {
                quantity = 1;
            }

            //Tim loai gia theo thoi gian
            string rateTypeId = Dm_Rate_Type.GetRateTypeByHour(GARRERIAMain, quantity);

            // On the hourly path both stay empty. On the daily path they hold the day-based and
            // the no-day rate type, so that every pricing loop below can choose between them night
            // by night.
            string rateTypeIdDay = string.Empty;
            string rateTypeIdNoDay = string.Empty;
            // GetRateTypeByHour returns an empty id when no hourly rate type fits this quantity.
            // That result sends the whole stay down the daily path, including the hourly row
            // conversion further down.
            if (rateTypeId != string.Empty)
            {
                // The folio's RATE_TYPE_ID is switched to the hourly rate type before
                // GetHTRateHourly is called below.
                this.SetValue("RATE_TYPE_ID", rateTypeId);

                //Xoa renbevan ngay
                List<DataRow> listRowsDelete = new List<DataRow>();
                // Collects the room-charge rows that have IS_FIX 0 and are not already marked
                // deleted. Fixed room-charge rows are kept, and they then sit beside the hourly
                // row. IS_FIX must be a non-null Int16 column, and SERVICE_ID_CHARGE_ROOM must be
                // stored as a string for the casts to work.
                foreach (DataRow dr in ht_folio_billing.DataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted && (short)dr["IS_FIX"] == 0 &&
                        (string)dr["SERVICE_ID"] == (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_ROOM"))
                    {
                        listRowsDelete.Add(dr);
                    }
                }
                // Deletion runs in a second loop over the collected list. DataRow.Delete removes a
                // row that was added since the last AcceptChanges from the Rows collection, and
                // doing that inside the loop above would invalidate its enumerator.
                foreach (DataRow dr in listRowsDelete)
                {
                    dr.Delete();
                }
            }
            else
            {
                // Both lookups are keyed by the whole-day count. One gives the day rate type, and
                // the other gives the night limit that the pricing loops compare with the day
                // index i.
                rateTypeIdDay = Dm_Rate_Type.GetRateTypeByDay(GARRERIAMain, daysChanged);
                hoursPerDayRateType = Dm_Rate_Type.GetDayRateTypeByDay(GARRERIAMain, daysChanged);

                // The no-day rate type is always fetched on this path. It prices every night past
                // hoursPerDayRateType, and it becomes the folio's RATE_TYPE_ID when no day rate
                // type is found.
                rateTypeIdNoDay = Dm_Rate_Type.GetRateTypeByNoDay(GARRERIAMain);

                if (rateTypeIdDay != string.Empty)
                {
                    this.SetValue("RATE_TYPE_ID", rateTypeIdDay);
                }
                else
                {
                    this.SetValue("RATE_TYPE_ID", rateTypeIdNoDay);
                }
            }

            //lay gia theo gio
            decimal amountHours = GetHTRateHourly(quantity, checkinDate);

            // amountHours, just above, is computed on both paths but is only written into a row on
            // the hourly path. It is priced with checkinDate as the day-counting loop left it,
            // which is MOVE_DATE moved forward by daysChanged days. The hourly service and VAT ids
            // come from system variables that must be stored as strings.
            string service_id = (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_HOURLY");
            string vat_tax_id = (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_HOURLY_VAT_TAX_ID");

            // GetServiceChargeHourly returns an existing row for the hourly service, or null. A
            // null result leads to the final else branch, which adds a new row when an hourly rate
            // type was found.
            DataRow foundRow = ht_folio_billing.GetServiceChargeHourly(service_id);

            if (foundRow != null)
            {
                // A row whose IS_FIX is non-zero is left exactly as it is on this branch. It is
                // neither repriced nor converted into a room charge.
                if ((short)foundRow["IS_FIX"] == 0)
                {
                    // Hourly path with an existing row: only TRAN_DATE, QUANTITY and AMOUNT_ORIG
                    // are refreshed. The row's service, VAT and split values stay as they were.
                    // AMOUNT_ORIG is written here, not a unit price.
                    if (rateTypeId != string.Empty)
                    {
                        foundRow["TRAN_DATE"] = DateTime.Today;
                        foundRow["QUANTITY"] = quantity;
                        foundRow["AMOUNT_ORIG"] = amountHours;
                        // The column-specific ColumnValueChanged call comes first and the row-wide
                        // call comes last. Every row this method touches follows this order.
                        ht_folio_billing.ColumnValueChanged(foundRow, "AMOUNT_ORIG");
                        ht_folio_billing.ColumnValueChanged(foundRow);
                    }
                    else
                    {
                        //Ngay checkin
                        checkinDate = (DateTime)this.DataTable.Rows[0]["MOVE_DATE"];

                        // Daily path with an existing unfixed hourly row: the row is rewritten in
                        // place into the room charge for the move-in date, instead of a new row
                        // being added. checkinDate was reset to MOVE_DATE just above because the
                        // day-counting loop had moved it forward. The room service name comes from
                        // DM_SERVICE through TableManager.GetRowValue.
                        string service_id_daily = (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_ROOM");
                        string vat_tax_id_daily = (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_ROOM_VAT_TAX_ID");

                        foundRow["SERVICE_ID"] = service_id_daily;
                        foundRow["DESCRIPTION"] = GARRERIAMain.TableManager.GetRowValue(DataSet.Tables["DM_SERVICE"],
                                                                                     "DM_SERVICE", service_id_daily);
                        foundRow["ITEM_ID"] = foundRow["SERVICE_ID"];
                        foundRow["ITEM_NAME"] = foundRow["DESCRIPTION"];

                        foundRow["TRAN_DATE"] = checkinDate;
                        foundRow["NIGHT_AUDIT_DATE"] = checkinDate;

                        foundRow["QUANTITY"] = 1;
                        foundRow["VAT_TAX_ID"] = vat_tax_id_daily;
                        // VAT_TAX_RATE is stored as a fraction. A DM_VAT_TAX rate of 10 becomes
                        // 0.10. The lookup result must convert to decimal.
                        foundRow["VAT_TAX_RATE"] = Convert.ToDecimal(GARRERIAMain.TableManager.GetRowValue(DataSet.Tables["DM_VAT_TAX"],
                                                                                                        vat_tax_id_daily, "VAT_TAX_RATE"))/100;
                        // With USE_HT_RATE on, this first night is priced by GetHTRate(date) with
                        // no rate type argument. The hoursPerDayRateType limit used for later
                        // nights is not checked here. With it off, GetPrice supplies the price.
                        // USE_HT_RATE must be stored as a bool.
                        if ((bool)GARRERIAMain.SystemVars.GetSystemVar("USE_HT_RATE"))
                        {
                            foundRow["UNIT_PRICE_ORIG"] = GetHTRate(checkinDate);
                        }
                        else
                        {
                            foundRow["UNIT_PRICE_ORIG"] = GetPrice(checkinDate);
                        }
                        // The price is set and reported before any discount or commission column
                        // is written, so those columns are set on a row that already carries its
                        // unit price.
                        ht_folio_billing.ColumnValueChanged(foundRow, "UNIT_PRICE_ORIG");
                        {
                            // Discount is applied by the folio's DISCOUNT_TYPE. The first-night
                            // types apply only when the charged date equals ARRIVE_DATE exactly,
                            // time part included. The fixed-amount types reset DISCOUNT_RATE to 0
                            // and then put the folio's DISCOUNT_RATE value into
                            // DISCOUNT_AMOUNT_ORIG as a money amount. Any other type value leaves
                            // the row's discount columns untouched.
                            string discountType = this.DataTable.Rows[0]["DISCOUNT_TYPE"].ToString();
                            switch (discountType)
                            {
                                case "Per_Of_First_Nights":
                                    if (checkinDate.CompareTo((DateTime)this.DataTable.Rows[0]["ARRIVE_DATE"]) ==
                                        0)
                                    {
                                        // Percentage types store the folio rate as a fraction, so
                                        // a rate of 15 becomes 0.15 on the row.
                                        foundRow["DISCOUNT_RATE"] =
                                            (decimal)this.DataTable.Rows[0]["DISCOUNT_RATE"] / 100;
                                        ht_folio_billing.ColumnValueChanged(foundRow, "DISCOUNT_RATE");
                                    }
                                    break;
                                case "Fixed_Amount_First_Nights":
                                    if (checkinDate.CompareTo((DateTime)this.DataTable.Rows[0]["ARRIVE_DATE"]) ==
                                        0)
                                    {
                                        foundRow["DISCOUNT_RATE"] = 0;
                                        ht_folio_billing.ColumnValueChanged(foundRow, "DISCOUNT_RATE");

                                        foundRow["DISCOUNT_AMOUNT_ORIG"] = this.DataTable.Rows[0]["DISCOUNT_RATE"];
                                        ht_folio_billing.ColumnValueChanged(foundRow, "DISCOUNT_AMOUNT_ORIG");
                                    }
                                    break;
                                case "Per_Of_All_Nights":
                                    foundRow["DISCOUNT_RATE"] = (decimal)this.DataTable.Rows[0]["DISCOUNT_RATE"] / 100;
                                    ht_folio_billing.ColumnValueChanged(foundRow, "DISCOUNT_RATE");
                                    break;
                                case "Fixed_Amount_Per_Night":
                                    foundRow["DISCOUNT_RATE"] = 0;
                                    ht_folio_billing.ColumnValueChanged(foundRow, "DISCOUNT_RATE");

                                    foundRow["DISCOUNT_AMOUNT_ORIG"] = this.DataTable.Rows[0]["DISCOUNT_RATE"];
                                    ht_folio_billing.ColumnValueChanged(foundRow, "DISCOUNT_AMOUNT_ORIG");
                                    break;
                                case "Fixed_Amount_Per_Stay":
                                    if (DateTime.Compare(checkinDate, (DateTime)this.DataTable.Rows[0]["DEPART_DATE"]) <
                                        0)
                                    {
                                        foundRow["DISCOUNT_RATE"] = 0;
                                        ht_folio_billing.ColumnValueChanged(foundRow, "DISCOUNT_RATE");

                                        // A per-stay amount is spread evenly over the whole days
                                        // between ARRIVE_DATE and DEPART_DATE. Example: 300 over a
                                        // 3-day stay gives 100 on each charged date before
                                        // DEPART_DATE, and dates on or after DEPART_DATE get no
                                        // share. TimeSpan.Days counts whole days only, so time
                                        // parts can change the divisor.
                                        foundRow["DISCOUNT_AMOUNT_ORIG"] =
                                            (decimal)this.DataTable.Rows[0]["DISCOUNT_RATE"] /
                                            (decimal)(((DateTime)this.DataTable.Rows[0]["DEPART_DATE"]).Subtract(
                                                (DateTime)this.DataTable.Rows[0]["ARRIVE_DATE"]).Days);

                                        ht_folio_billing.ColumnValueChanged(foundRow, "DISCOUNT_AMOUNT_ORIG");
                                    }
                                    break;
                            }
                        }

                        {
                            // Commission follows the same five types and the same date rules as
                            // the discount above. It reads COMMISSION_TYPE and COMMISSION_RATE
                            // from the folio and writes COMMISSION_RATE or COMMISSION_AMOUNT_ORIG
                            // on the row.
                            string commissionType = this.DataTable.Rows[0]["COMMISSION_TYPE"].ToString();
                            switch (commissionType)
                            {
                                case "Per_Of_First_Nights":
                                    if (checkinDate.CompareTo((DateTime)this.DataTable.Rows[0]["ARRIVE_DATE"]) ==
                                        0)
                                    {
                                        foundRow["COMMISSION_RATE"] =
                                            (decimal)this.DataTable.Rows[0]["COMMISSION_RATE"] / 100;
                                        ht_folio_billing.ColumnValueChanged(foundRow, "COMMISSION_RATE");
                                    }
                                    break;
                                case "Fixed_Amount_First_Nights":
                                    if (checkinDate.CompareTo((DateTime)this.DataTable.Rows[0]["ARRIVE_DATE"]) ==
                                        0)
                                    {
                                        foundRow["COMMISSION_RATE"] = 0;
                                        ht_folio_billing.ColumnValueChanged(foundRow, "COMMISSION_RATE");

                                        foundRow["COMMISSION_AMOUNT_ORIG"] =
                                            this.DataTable.Rows[0]["COMMISSION_RATE"];
                                        ht_folio_billing.ColumnValueChanged(foundRow, "COMMISSION_AMOUNT_ORIG");
                                    }
                                    break;
                                case "Per_Of_All_Nights":
                                    foundRow["COMMISSION_RATE"] =
                                        (decimal)this.DataTable.Rows[0]["COMMISSION_RATE"] / 100;
                                    ht_folio_billing.ColumnValueChanged(foundRow, "COMMISSION_RATE");
                                    break;
                                case "Fixed_Amount_Per_Night":
                                    foundRow["COMMISSION_RATE"] = 0;
                                    ht_folio_billing.ColumnValueChanged(foundRow, "COMMISSION_RATE");

                                    foundRow["COMMISSION_AMOUNT_ORIG"] =
                                        this.DataTable.Rows[0]["COMMISSION_RATE"];
                                    ht_folio_billing.ColumnValueChanged(foundRow, "COMMISSION_AMOUNT_ORIG");
                                    break;
                                case "Fixed_Amount_Per_Stay":
                                    if (
                                            DateTime.Compare(checkinDate,
                                                             (DateTime)this.DataTable.Rows[0]["DEPART_DATE"]) < 0)
                                    {
                                        foundRow["COMMISSION_RATE"] = 0;
                                        ht_folio_billing.ColumnValueChanged(foundRow, "COMMISSION_RATE");

                                        // The per-stay commission is divided by the same whole-day
                                        // count as the per-stay discount. For example, 90 over 3
                                        // days gives 30 per date before DEPART_DATE.
                                        foundRow["COMMISSION_AMOUNT_ORIG"] =
                                            (decimal)this.DataTable.Rows[0]["COMMISSION_RATE"] /
                                            (decimal)(((DateTime)this.DataTable.Rows[0]["DEPART_DATE"]).Subtract(
                                                (DateTime)this.DataTable.Rows[0]["ARRIVE_DATE"]).Days);

                                        ht_folio_billing.ColumnValueChanged(foundRow, "COMMISSION_AMOUNT_ORIG");
                                    }
                                    break;
                            }
                        }

                        // This row-wide notification is made only after price, VAT, discount and
                        // commission are all set on the converted row.
                        ht_folio_billing.ColumnValueChanged(foundRow);

                        //Cac ngay khac
                        for (int i = 2; i <= daysChanged; i++)
                        {
                            // The loop starts at 2 because day 1 is the converted hourly row, and
                            // with daysChanged of 0 or 1 it does not run at all. Example: with
                            // daysChanged 3 and a MOVE_DATE on the 10th, the converted row covers
                            // the 10th and this loop handles the 11th and 12th. checkinDate moves
                            // forward before the lookup because it still holds day 1's date.
                            checkinDate = checkinDate.AddDays(1);
                            // GetServiceChargeDaily looks for the room-charge row of one date. A
                            // null result creates a new row; otherwise the found row is repriced
                            // in the else branch.
                            foundRow = ht_folio_billing.GetServiceChargeDaily(service_id_daily, checkinDate);
                            if (foundRow == null)
                            {
                                // New rows are tied to this folio through FR_KEY and FR_KEY_ORIG,
                                // both copied from the folio's PR_KEY.
                                DataRow row = ht_folio_billing.AddNew();
                                row["FR_KEY"] = this.DataTable.Rows[0]["PR_KEY"];
                                row["FR_KEY_ORIG"] = this.DataTable.Rows[0]["PR_KEY"];
                                row["SERVICE_ID"] = service_id_daily;

                                // Rows.Find needs DM_SERVICE to have a primary key. When no
                                // service row matches, DESCRIPTION and IS_VAT are not assigned,
                                // and ITEM_NAME copies whatever DESCRIPTION holds.
                                DataRow foundRowDmService = DataSet.Tables["DM_SERVICE"].Rows.Find(row["SERVICE_ID"]);
                                if (foundRowDmService != null)
                                {
                                    row["DESCRIPTION"] = foundRowDmService["SERVICE_NAME"];

                                    row["IS_VAT"] = foundRowDmService["IS_VAT"];
                                }
                                row["ITEM_ID"] = row["SERVICE_ID"];
                                row["ITEM_NAME"] = row["DESCRIPTION"];

                                row["TRAN_DATE"] = checkinDate;
                                row["NIGHT_AUDIT_DATE"] = checkinDate;

                                // Currency and exchange rate are copied from the folio row, so
                                // each new charge uses the folio's currency settings.
                                row["CURRENCY_ID"] = this.DataTable.Rows[0]["CURRENCY_ID"];
                                row["EXCHANGE_RATE"] = this.DataTable.Rows[0]["EXCHANGE_RATE"];

                                row["QUANTITY"] = 1;
                                row["VAT_TAX_ID"] = vat_tax_id_daily;
                                row["VAT_TAX_RATE"] = Convert.ToDecimal(GARRERIAMain.TableManager.GetRowValue(DataSet.Tables["DM_VAT_TAX"],
                                                                                                              vat_tax_id_daily, "VAT_TAX_RATE")) / 100;
                                // Pricing for later nights depends on hoursPerDayRateType. When a
                                // day rate type was found and i is within the limit, the night is
                                // priced with GetHTRate(date). Otherwise it uses the no-day rate
                                // type. Because i starts at 2 here, a limit of 1 sends every later
                                // night to the no-day rate type.
                                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("USE_HT_RATE"))
                                {
                                    if (rateTypeIdDay != string.Empty && i <= hoursPerDayRateType)
                                    {
                                        row["UNIT_PRICE_ORIG"] = GetHTRate(checkinDate);
                                    }
                                    else
                                    {
                                        row["UNIT_PRICE_ORIG"] = GetHTRate(rateTypeIdNoDay, checkinDate);
                                    }
                                }
                                else
                                {
                                    row["UNIT_PRICE_ORIG"] = GetPrice(checkinDate);
                                }
                                ht_folio_billing.ColumnValueChanged(row, "UNIT_PRICE_ORIG");

                                //Discount
                                {
                                    // Only the all-night and per-stay discount types have cases
                                    // here. The first-night types match no case, so these later
                                    // dates get no first-night discount. The fixed-amount cases
                                    // write DISCOUNT_AMOUNT_ORIG without touching DISCOUNT_RATE.
                                    string discountType = this.DataTable.Rows[0]["DISCOUNT_TYPE"].ToString();
                                    switch (discountType)
                                    {
                                        case "Per_Of_All_Nights":
                                            row["DISCOUNT_RATE"] = (decimal)this.DataTable.Rows[0]["DISCOUNT_RATE"] / 100;
                                            ht_folio_billing.ColumnValueChanged(row, "DISCOUNT_RATE");
                                            break;
                                        case "Fixed_Amount_Per_Night":
                                            row["DISCOUNT_AMOUNT_ORIG"] = this.DataTable.Rows[0]["DISCOUNT_RATE"];
                                            ht_folio_billing.ColumnValueChanged(row, "DISCOUNT_AMOUNT_ORIG");

                                            break;
                                        case "Fixed_Amount_Per_Stay":
                                            if (DateTime.Compare(checkinDate, (DateTime)this.DataTable.Rows[0]["DEPART_DATE"]) < 0)
                                            {
                                                row["DISCOUNT_AMOUNT_ORIG"] =
                                                    (decimal)this.DataTable.Rows[0]["DISCOUNT_RATE"] /
                                                    (decimal)(((DateTime)this.DataTable.Rows[0]["DEPART_DATE"]).Subtract(
                                                        (DateTime)this.DataTable.Rows[0]["ARRIVE_DATE"]).Days);

                                                ht_folio_billing.ColumnValueChanged(row, "DISCOUNT_AMOUNT_ORIG");
                                            }
                                            break;
                                    }
                                }
                                //Commission
                                {
                                    // Commission on new later-night rows has the same three cases
                                    // as the discount above, reading from the folio's
                                    // COMMISSION_TYPE and COMMISSION_RATE.
                                    string commissionType = this.DataTable.Rows[0]["COMMISSION_TYPE"].ToString();
                                    switch (commissionType)
                                    {
                                        case "Per_Of_All_Nights":
                                            row["COMMISSION_RATE"] =
                                                (decimal)this.DataTable.Rows[0]["COMMISSION_RATE"] / 100;
                                            ht_folio_billing.ColumnValueChanged(row, "COMMISSION_RATE");
                                            break;
                                        case "Fixed_Amount_Per_Night":
                                            row["COMMISSION_AMOUNT_ORIG"] =
                                                this.DataTable.Rows[0]["COMMISSION_RATE"];
                                            ht_folio_billing.ColumnValueChanged(row, "COMMISSION_AMOUNT_ORIG");
                                            break;
                                        case "Fixed_Amount_Per_Stay":
                                            if (
                                                DateTime.Compare(checkinDate,
                                                                 (DateTime)this.DataTable.Rows[0]["DEPART_DATE"]) < 0)
                                            {
                                                row["COMMISSION_AMOUNT_ORIG"] =
                                                    (decimal)
                                                    this.DataTable.Rows[0]["COMMISSION_RATE"] /
                                                    (decimal)(((DateTime)this.DataTable.Rows[0]["DEPART_DATE"]).Subtract(
                                                        (DateTime)this.DataTable.Rows[0]["ARRIVE_DATE"]).Days);
                                                ht_folio_billing.ColumnValueChanged(row, "COMMISSION_AMOUNT_ORIG");
                                            }
                                            break;
                                    }
                                }

                                // CheckPrKeyBookingDetail chooses the split. When it returns
                                // false, the row takes SPLIT_NO_ID_DEFAULT, which must convert to
                                // a short, and SPLIT_NO_NAME_DEFAULT. When it returns true, the
                                // row gets split 0 and the SPLIT_NO_NAME_ZERO name.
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

                                // The row-wide call is made once the new row is fully filled,
                                // split values included.
                                ht_folio_billing.ColumnValueChanged(row);
                            }
                            else
                            {
                                // An existing row for this date is repriced with the same rate
                                // type rule as a new row. It keeps its keys, VAT, currency and
                                // split values.
                                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("USE_HT_RATE"))
                                {
                                    if (rateTypeIdDay != string.Empty && i <= hoursPerDayRateType)
                                    {
                                        foundRow["UNIT_PRICE_ORIG"] = GetHTRate(checkinDate);
                                    }
                                    else
                                    {
                                        foundRow["UNIT_PRICE_ORIG"] = GetHTRate(rateTypeIdNoDay, checkinDate);
                                    }
                                }
                                else
                                {
                                    foundRow["UNIT_PRICE_ORIG"] = GetPrice(checkinDate);
                                }
                                ht_folio_billing.ColumnValueChanged(foundRow, "UNIT_PRICE_ORIG");

                                //Discount
                                {
                                    // For existing rows, the fixed-amount types first reset
                                    // DISCOUNT_RATE to 0, so a stored percentage does not remain
                                    // beside the fixed amount. The first-night types match no case
                                    // here either.
                                    string discountType = this.DataTable.Rows[0]["DISCOUNT_TYPE"].ToString();
                                    switch (discountType)
                                    {
                                        case "Per_Of_All_Nights":
                                            foundRow["DISCOUNT_RATE"] = (decimal)this.DataTable.Rows[0]["DISCOUNT_RATE"] / 100;
                                            ht_folio_billing.ColumnValueChanged(foundRow, "DISCOUNT_RATE");
                                            break;
                                        case "Fixed_Amount_Per_Night":
                                            foundRow["DISCOUNT_RATE"] = 0;
                                            ht_folio_billing.ColumnValueChanged(foundRow, "DISCOUNT_RATE");

                                            foundRow["DISCOUNT_AMOUNT_ORIG"] = this.DataTable.Rows[0]["DISCOUNT_RATE"];
                                            ht_folio_billing.ColumnValueChanged(foundRow, "DISCOUNT_AMOUNT_ORIG");
                                            break;
                                        case "Fixed_Amount_Per_Stay":
                                            if (DateTime.Compare(checkinDate, (DateTime)this.DataTable.Rows[0]["DEPART_DATE"]) < 0)
                                            {
                                                foundRow["DISCOUNT_RATE"] = 0;
                                                ht_folio_billing.ColumnValueChanged(foundRow, "DISCOUNT_RATE");

                                                foundRow["DISCOUNT_AMOUNT_ORIG"] =
                                                    (decimal)this.DataTable.Rows[0]["DISCOUNT_RATE"] /
                                                    (decimal)(((DateTime)this.DataTable.Rows[0]["DEPART_DATE"]).Subtract(
                                                        (DateTime)this.DataTable.Rows[0]["ARRIVE_DATE"]).Days);

                                                ht_folio_billing.ColumnValueChanged(foundRow, "DISCOUNT_AMOUNT_ORIG");
                                            }
                                            break;
                                    }
                                }
                                //Commission
                                {
                                    // Commission on existing later-night rows mirrors the discount
                                    // handling above, including the reset of COMMISSION_RATE to 0
                                    // before a fixed amount is written.
                                    string commissionType = this.DataTable.Rows[0]["COMMISSION_TYPE"].ToString();
                                    switch (commissionType)
                                    {
                                        case "Per_Of_All_Nights":
                                            foundRow["COMMISSION_RATE"] =
                                                (decimal)this.DataTable.Rows[0]["COMMISSION_RATE"] / 100;
                                            ht_folio_billing.ColumnValueChanged(foundRow, "COMMISSION_RATE");
                                            break;
                                        case "Fixed_Amount_Per_Night":
                                            foundRow["COMMISSION_RATE"] = 0;
                                            ht_folio_billing.ColumnValueChanged(foundRow, "COMMISSION_RATE");

                                            foundRow["COMMISSION_AMOUNT_ORIG"] =
                                                this.DataTable.Rows[0]["COMMISSION_RATE"];
                                            ht_folio_billing.ColumnValueChanged(foundRow, "COMMISSION_AMOUNT_ORIG");
                                            break;
                                        case "Fixed_Amount_Per_Stay":
                                            if (
                                                   DateTime.Compare(checkinDate,
                                                                    (DateTime)this.DataTable.Rows[0]["DEPART_DATE"]) < 0)
                                            {
                                                foundRow["COMMISSION_RATE"] = 0;
                                                ht_folio_billing.ColumnValueChanged(foundRow, "COMMISSION_RATE");

                                                foundRow["COMMISSION_AMOUNT_ORIG"] =
                                                    (decimal)
                                                    this.DataTable.Rows[0]["COMMISSION_RATE"] /
                                                    (decimal)(((DateTime)this.DataTable.Rows[0]["DEPART_DATE"]).Subtract(
                                                        (DateTime)this.DataTable.Rows[0]["ARRIVE_DATE"]).Days);
                                                ht_folio_billing.ColumnValueChanged(foundRow, "COMMISSION_AMOUNT_ORIG");
                                            }
                                            break;
                                    }
                                }

                                // Each repriced row gets its row-wide notification at the end of
                                // its own loop pass.
                                ht_folio_billing.ColumnValueChanged(foundRow);
                            }
                        }
                    }
                }
            }
            else
            {
                // No hourly row exists yet. On the hourly path a single new row is added, carrying
                // the rounded quantity and the amount from GetHTRateHourly. On the daily path the
                // date loop further down runs instead.
                if (rateTypeId != string.Empty)
                {
                    //Charge Hourly
                    DataRow row = ht_folio_billing.AddNew();
                    // The new hourly row is tied to the folio through FR_KEY and FR_KEY_ORIG, both
                    // set to the folio's PR_KEY.
                    row["FR_KEY"] = this.DataTable.Rows[0]["PR_KEY"];
                    row["FR_KEY_ORIG"] = this.DataTable.Rows[0]["PR_KEY"];
                    row["SERVICE_ID"] = service_id;

                    // The service name and IS_VAT flag are taken from DM_SERVICE when a matching
                    // row exists. If none matches, both are left unassigned.
                    DataRow foundRowDmService = DataSet.Tables["DM_SERVICE"].Rows.Find(row["SERVICE_ID"]);
                    if (foundRowDmService != null)
                    {
                        row["DESCRIPTION"] = foundRowDmService["SERVICE_NAME"];
                        row["IS_VAT"] = foundRowDmService["IS_VAT"];
                    }
                    row["ITEM_ID"] = row["SERVICE_ID"];
                    row["ITEM_NAME"] = row["DESCRIPTION"];

                    row["CURRENCY_ID"] = this.DataTable.Rows[0]["CURRENCY_ID"];
                    row["EXCHANGE_RATE"] = this.DataTable.Rows[0]["EXCHANGE_RATE"];

                    // QUANTITY holds the rounded hour count. In the 195-minute example above it is
                    // 3.
                    row["QUANTITY"] = quantity;
                    row["VAT_TAX_ID"] = vat_tax_id;
                    // The hourly VAT code's rate is stored as a fraction, in the same way as for
                    // room charges.
                    row["VAT_TAX_RATE"] = Convert.ToDecimal(GARRERIAMain.TableManager.GetRowValue(DataSet.Tables["DM_VAT_TAX"],
                                                                                               vat_tax_id,
                                                                                               "VAT_TAX_RATE"))/100;

                    // The split follows the same CheckPrKeyBookingDetail rule as the daily rows.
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

                    if (rateTypeId != string.Empty)
                    {
                        // AMOUNT_ORIG receives amountHours directly and is reported before the
                        // row-wide call.
                        row["AMOUNT_ORIG"] = amountHours;
                        ht_folio_billing.ColumnValueChanged(row, "AMOUNT_ORIG");
                    }
                    else
                    {
                        row["UNIT_PRICE_ORIG"] = amountHours;
                        ht_folio_billing.ColumnValueChanged(row, "UNIT_PRICE_ORIG");
                    }
                    ht_folio_billing.ColumnValueChanged(row);
                }
                else
                {

                    //Ngay checkin
                    checkinDate = (DateTime)this.DataTable.Rows[0]["MOVE_DATE"];
                    // Daily path with no hourly row: checkinDate goes back to MOVE_DATE and the
                    // loop walks forward from it. A move-in dated exactly today's midnight gives
                    // daysChanged 0, so the count is raised to 1 and today is charged once. A
                    // move-in today that has a time part keeps 0 and writes no row. Example: a
                    // MOVE_DATE two days ago at midnight keeps daysChanged 2 and gives rows for
                    // that date and the next one.
                    if (checkinDate.CompareTo(DateTime.Today) == 0)
                    {
                        daysChanged++;
                    }

                    // The room-charge service and VAT ids come from system variables, which must
                    // be stored as strings.
                    string service_id_daily = (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_ROOM");
                    string vat_tax_id_daily = (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_ROOM_VAT_TAX_ID");
                    // Day index i runs from 1, and checkinDate moves forward by one day at the end
                    // of every pass, whether the row for that date was created, repriced or
                    // skipped as fixed.
                    for (int i = 1; i <= daysChanged; i++)
                    {
                        // Each date is looked up separately, so a room charge that already exists
                        // for a date is updated instead of being duplicated.
                        foundRow = ht_folio_billing.GetServiceChargeDaily(service_id_daily, checkinDate);
                        if (foundRow == null)
                        {
                            // A new room-charge row gets the folio keys, the service name from
                            // DM_SERVICE, the date as both TRAN_DATE and NIGHT_AUDIT_DATE,
                            // quantity 1 and the room VAT rate as a fraction.
                            DataRow row = ht_folio_billing.AddNew();
                            row["FR_KEY"] = this.DataTable.Rows[0]["PR_KEY"];
                            row["FR_KEY_ORIG"] = this.DataTable.Rows[0]["PR_KEY"];
                            row["SERVICE_ID"] = service_id_daily;

                            DataRow foundRowDmService = DataSet.Tables["DM_SERVICE"].Rows.Find(row["SERVICE_ID"]);
                            if (foundRowDmService != null)
                            {
                                row["DESCRIPTION"] = foundRowDmService["SERVICE_NAME"];

                                row["IS_VAT"] = foundRowDmService["IS_VAT"];
                            }
                            row["ITEM_ID"] = row["SERVICE_ID"];
                            row["ITEM_NAME"] = row["DESCRIPTION"];

                            row["TRAN_DATE"] = checkinDate;
                            row["NIGHT_AUDIT_DATE"] = checkinDate;

                            row["CURRENCY_ID"] = this.DataTable.Rows[0]["CURRENCY_ID"];
                            row["EXCHANGE_RATE"] = this.DataTable.Rows[0]["EXCHANGE_RATE"];

                            row["QUANTITY"] = 1;
                            row["VAT_TAX_ID"] = vat_tax_id_daily;
                            row["VAT_TAX_RATE"] = Convert.ToDecimal(GARRERIAMain.TableManager.GetRowValue(DataSet.Tables["DM_VAT_TAX"],
                                                                                                       vat_tax_id_daily,
                                                                                                       "VAT_TAX_RATE"))/100;
                            // Pricing by night index: with hoursPerDayRateType 2 and daysChanged
                            // 4, nights 1 and 2 use GetHTRate(date) and nights 3 and 4 use
                            // GetHTRate(rateTypeIdNoDay, date), provided a day rate type was
                            // found. With no day rate type, every night uses the no-day rate type.
                            // With USE_HT_RATE off, GetPrice prices every night.
                            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("USE_HT_RATE"))
                            {
                                if (rateTypeIdDay != string.Empty && i <= hoursPerDayRateType)
                                {
                                    row["UNIT_PRICE_ORIG"] = GetHTRate(checkinDate);
                                }
                                else
                                {
                                    row["UNIT_PRICE_ORIG"] = GetHTRate(rateTypeIdNoDay, checkinDate);
                                }
                            }
                            else
                            {
                                row["UNIT_PRICE_ORIG"] = GetPrice(checkinDate);
                            }
                            ht_folio_billing.ColumnValueChanged(row, "UNIT_PRICE_ORIG");

                            //Discount
                            {
                                // New daily rows handle all five discount types. The first-night
                                // types apply only on the date equal to ARRIVE_DATE. The
                                // fixed-amount types write DISCOUNT_AMOUNT_ORIG without touching
                                // DISCOUNT_RATE. Per-stay amounts are split over the whole days of
                                // the stay, as shown earlier.
                                string discountType = this.DataTable.Rows[0]["DISCOUNT_TYPE"].ToString();
                                switch (discountType)
                                {
                                    case "Per_Of_First_Nights":
                                        if (checkinDate.CompareTo((DateTime)this.DataTable.Rows[0]["ARRIVE_DATE"]) == 0)
                                        {
                                            row["DISCOUNT_RATE"] =
                                                (decimal)this.DataTable.Rows[0]["DISCOUNT_RATE"] / 100;
                                            ht_folio_billing.ColumnValueChanged(row, "DISCOUNT_RATE");
                                        }

                                        break;
                                    case "Fixed_Amount_First_Nights":
                                        if (checkinDate.CompareTo((DateTime)this.DataTable.Rows[0]["ARRIVE_DATE"]) == 0)
                                        {
                                            row["DISCOUNT_AMOUNT_ORIG"] = this.DataTable.Rows[0]["DISCOUNT_RATE"];
                                            ht_folio_billing.ColumnValueChanged(row, "DISCOUNT_AMOUNT_ORIG");

                                        }

                                        break;
                                    case "Per_Of_All_Nights":
                                        row["DISCOUNT_RATE"] = (decimal)this.DataTable.Rows[0]["DISCOUNT_RATE"] / 100;
                                        ht_folio_billing.ColumnValueChanged(row, "DISCOUNT_RATE");

                                        break;
                                    case "Fixed_Amount_Per_Night":
                                        row["DISCOUNT_AMOUNT_ORIG"] = this.DataTable.Rows[0]["DISCOUNT_RATE"];
                                        ht_folio_billing.ColumnValueChanged(row, "DISCOUNT_AMOUNT_ORIG");

                                        break;
                                    case "Fixed_Amount_Per_Stay":
                                        if (DateTime.Compare(checkinDate, (DateTime)this.DataTable.Rows[0]["DEPART_DATE"]) < 0)
                                        {
                                            row["DISCOUNT_AMOUNT_ORIG"] =
                                                (decimal)this.DataTable.Rows[0]["DISCOUNT_RATE"] /
                                                (decimal)(((DateTime)this.DataTable.Rows[0]["DEPART_DATE"]).Subtract(
                                                    (DateTime)this.DataTable.Rows[0]["ARRIVE_DATE"]).Days);

                                            ht_folio_billing.ColumnValueChanged(row, "DISCOUNT_AMOUNT_ORIG");
                                        }

                                        break;
                                }
                            }
                            //Commission
                            {
                                // Commission on new daily rows uses the same five types and date
                                // rules as the discount above.
                                string commissionType = this.DataTable.Rows[0]["COMMISSION_TYPE"].ToString();
                                switch (commissionType)
                                {
                                    case "Per_Of_First_Nights":
                                        if (checkinDate.CompareTo((DateTime)this.DataTable.Rows[0]["ARRIVE_DATE"]) == 0)
                                        {
                                            row["COMMISSION_RATE"] =
                                                (decimal)this.DataTable.Rows[0]["COMMISSION_RATE"] / 100;
                                            ht_folio_billing.ColumnValueChanged(row, "COMMISSION_RATE");
                                        }
                                        break;
                                    case "Fixed_Amount_First_Nights":
                                        if (checkinDate.CompareTo((DateTime)this.DataTable.Rows[0]["ARRIVE_DATE"]) == 0)
                                        {
                                            row["COMMISSION_AMOUNT_ORIG"] = this.DataTable.Rows[0]["COMMISSION_RATE"];
                                            ht_folio_billing.ColumnValueChanged(row, "COMMISSION_AMOUNT_ORIG");
                                        }
                                        break;
                                    case "Per_Of_All_Nights":
                                        row["COMMISSION_RATE"] =
                                            (decimal)this.DataTable.Rows[0]["COMMISSION_RATE"] / 100;
                                        ht_folio_billing.ColumnValueChanged(row, "COMMISSION_RATE");
                                        break;
                                    case "Fixed_Amount_Per_Night":
                                        row["COMMISSION_AMOUNT_ORIG"] =
                                            this.DataTable.Rows[0]["COMMISSION_RATE"];
                                        ht_folio_billing.ColumnValueChanged(row, "COMMISSION_AMOUNT_ORIG");
                                        break;
                                    case "Fixed_Amount_Per_Stay":
                                        if (DateTime.Compare(checkinDate, (DateTime)this.DataTable.Rows[0]["DEPART_DATE"]) <
                                            0)
                                        {
                                            row["COMMISSION_AMOUNT_ORIG"] =
                                                (decimal)
                                                this.DataTable.Rows[0]["COMMISSION_RATE"] /
                                                (decimal)(((DateTime)this.DataTable.Rows[0]["DEPART_DATE"]).Subtract(
                                                    (DateTime)this.DataTable.Rows[0]["ARRIVE_DATE"]).Days);

                                            ht_folio_billing.ColumnValueChanged(row, "COMMISSION_AMOUNT_ORIG");
                                        }
                                        break;
                                }
                            }

                            // The split is chosen by CheckPrKeyBookingDetail, in the same way as
                            // for the hourly row.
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

                            // The row-wide notification is made last, once all columns of the new
                            // row are set.
                            ht_folio_billing.ColumnValueChanged(row);
                        }
                        else if ((short)foundRow["IS_FIX"] == 0)
                        {
                            // An existing row with IS_FIX 0 is repriced. A fixed row is skipped
                            // entirely, but its date still counts toward the loop, so the night
                            // index i stays aligned with the dates.
                            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("USE_HT_RATE"))
                            {
                                if (rateTypeIdDay != string.Empty && i <= hoursPerDayRateType)
                                {
                                    foundRow["UNIT_PRICE_ORIG"] = GetHTRate(checkinDate);
                                }
                                else
                                {
                                    foundRow["UNIT_PRICE_ORIG"] = GetHTRate(rateTypeIdNoDay, checkinDate);
                                }
                            }
                            else
                            {
                                foundRow["UNIT_PRICE_ORIG"] = GetPrice(checkinDate);
                            }
                            ht_folio_billing.ColumnValueChanged(foundRow, "UNIT_PRICE_ORIG");

                            //Discount
                            {
                                // For existing rows, the fixed-amount types reset DISCOUNT_RATE to
                                // 0 before setting DISCOUNT_AMOUNT_ORIG, so only the fixed amount
                                // is left on the row. The percentage types overwrite the rate with
                                // the folio's rate divided by 100.
                                string discountType = this.DataTable.Rows[0]["DISCOUNT_TYPE"].ToString();
                                switch (discountType)
                                {
                                    case "Per_Of_First_Nights":
                                        if (checkinDate.CompareTo((DateTime)this.DataTable.Rows[0]["ARRIVE_DATE"]) == 0)
                                        {
                                            foundRow["DISCOUNT_RATE"] =
                                                (decimal)this.DataTable.Rows[0]["DISCOUNT_RATE"] / 100;
                                            ht_folio_billing.ColumnValueChanged(foundRow, "DISCOUNT_RATE");
                                        }

                                        break;
                                    case "Fixed_Amount_First_Nights":
                                        if (checkinDate.CompareTo((DateTime)this.DataTable.Rows[0]["ARRIVE_DATE"]) == 0)
                                        {
                                            foundRow["DISCOUNT_RATE"] = 0;
                                            ht_folio_billing.ColumnValueChanged(foundRow, "DISCOUNT_RATE");

                                            foundRow["DISCOUNT_AMOUNT_ORIG"] = this.DataTable.Rows[0]["DISCOUNT_RATE"];
                                            ht_folio_billing.ColumnValueChanged(foundRow, "DISCOUNT_AMOUNT_ORIG");

                                        }

                                        break;
                                    case "Per_Of_All_Nights":
                                        foundRow["DISCOUNT_RATE"] = (decimal)this.DataTable.Rows[0]["DISCOUNT_RATE"] / 100;
                                        ht_folio_billing.ColumnValueChanged(foundRow, "DISCOUNT_RATE");

                                        break;
                                    case "Fixed_Amount_Per_Night":
                                        foundRow["DISCOUNT_RATE"] = 0;
                                        ht_folio_billing.ColumnValueChanged(foundRow, "DISCOUNT_RATE");

                                        foundRow["DISCOUNT_AMOUNT_ORIG"] = this.DataTable.Rows[0]["DISCOUNT_RATE"];
                                        ht_folio_billing.ColumnValueChanged(foundRow, "DISCOUNT_AMOUNT_ORIG");

                                        break;
                                    case "Fixed_Amount_Per_Stay":
                                        // The per-stay share is the folio amount divided by the
                                        // whole days between ARRIVE_DATE and DEPART_DATE. It is
                                        // written only for dates before DEPART_DATE.
                                        if (DateTime.Compare(checkinDate, (DateTime)this.DataTable.Rows[0]["DEPART_DATE"]) < 0)
                                        {
                                            foundRow["DISCOUNT_RATE"] = 0;
                                            ht_folio_billing.ColumnValueChanged(foundRow, "DISCOUNT_RATE");

                                            foundRow["DISCOUNT_AMOUNT_ORIG"] =
                                                (decimal)this.DataTable.Rows[0]["DISCOUNT_RATE"] /
                                                (decimal)(((DateTime)this.DataTable.Rows[0]["DEPART_DATE"]).Subtract(
                                                    (DateTime)this.DataTable.Rows[0]["ARRIVE_DATE"]).Days);

                                            ht_folio_billing.ColumnValueChanged(foundRow, "DISCOUNT_AMOUNT_ORIG");
                                        }

                                        break;
                                }
                            }
                            //Commission
                            {
                                // Commission on existing daily rows mirrors the discount block
                                // above, with COMMISSION_RATE reset to 0 before any fixed
                                // commission amount is written.
                                string commissionType = this.DataTable.Rows[0]["COMMISSION_TYPE"].ToString();
                                switch (commissionType)
                                {
                                    case "Per_Of_First_Nights":
                                        if (checkinDate.CompareTo((DateTime)this.DataTable.Rows[0]["ARRIVE_DATE"]) == 0)
                                        {
                                            foundRow["COMMISSION_RATE"] =
                                                (decimal)this.DataTable.Rows[0]["COMMISSION_RATE"] / 100;
                                            ht_folio_billing.ColumnValueChanged(foundRow, "COMMISSION_RATE");
                                        }
                                        break;
                                    case "Fixed_Amount_First_Nights":
                                        if (checkinDate.CompareTo((DateTime)this.DataTable.Rows[0]["ARRIVE_DATE"]) == 0)
                                        {
                                            foundRow["COMMISSION_RATE"] = 0;
                                            ht_folio_billing.ColumnValueChanged(foundRow, "COMMISSION_RATE");

                                            foundRow["COMMISSION_AMOUNT_ORIG"] = this.DataTable.Rows[0]["COMMISSION_RATE"];
                                            ht_folio_billing.ColumnValueChanged(foundRow, "COMMISSION_AMOUNT_ORIG");
                                        }
                                        break;
                                    case "Per_Of_All_Nights":
                                        foundRow["COMMISSION_RATE"] =
                                            (decimal)this.DataTable.Rows[0]["COMMISSION_RATE"] / 100;
                                        ht_folio_billing.ColumnValueChanged(foundRow, "COMMISSION_RATE");
                                        break;
                                    case "Fixed_Amount_Per_Night":
                                        foundRow["COMMISSION_RATE"] = 0;
                                        ht_folio_billing.ColumnValueChanged(foundRow, "COMMISSION_RATE");

                                        foundRow["COMMISSION_AMOUNT_ORIG"] =
                                            this.DataTable.Rows[0]["COMMISSION_RATE"];
                                        ht_folio_billing.ColumnValueChanged(foundRow, "COMMISSION_AMOUNT_ORIG");
                                        break;
                                    case "Fixed_Amount_Per_Stay":
                                        if (DateTime.Compare(checkinDate, (DateTime)this.DataTable.Rows[0]["DEPART_DATE"]) <
                                            0)
                                        {
                                            foundRow["COMMISSION_RATE"] = 0;
                                            ht_folio_billing.ColumnValueChanged(foundRow, "COMMISSION_RATE");

                                            foundRow["COMMISSION_AMOUNT_ORIG"] =
                                                (decimal)
                                                this.DataTable.Rows[0]["COMMISSION_RATE"] /
                                                (decimal)(((DateTime)this.DataTable.Rows[0]["DEPART_DATE"]).Subtract(
                                                    (DateTime)this.DataTable.Rows[0]["ARRIVE_DATE"]).Days);

                                            ht_folio_billing.ColumnValueChanged(foundRow, "COMMISSION_AMOUNT_ORIG");
                                        }
                                        break;
                                }
                            }

                            // The repriced row is reported as a whole once, after its price,
                            // discount and commission columns have each been reported.
                            ht_folio_billing.ColumnValueChanged(foundRow);
                        }

                        //Ngay tiep
                        checkinDate = checkinDate.AddDays(1);
                    }
                }
            }
        }
        #endregion
	}
}
