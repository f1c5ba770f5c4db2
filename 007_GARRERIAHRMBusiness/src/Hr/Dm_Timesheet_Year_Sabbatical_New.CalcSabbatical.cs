/*
 * Recalculates sabbatical balances in place for every changed row of a staff timesheet-year
 * DataTable, as of a view date. CalcSabbatical reads its settings from garreriaMain.SystemVars.
 * When SABATICAL_TN is on, it loads per-staff totals through GetUsp_LoadDataSabbTN before the
 * loop. Each row first gets an entitlement (SABBATICAL, SAB_GROSS, SAB_YEAR) from its dates and
 * the class's flags and rates. It then gets a chain of derived balances (SAB_PLUSM, SAB_LAST,
 * SAB_FULAT, SAB_ACCUMX, SAB_REMAIN) computed in a fixed order, because each step reads columns
 * written by the steps before it. A column is assigned only when IsValueChanged reports a
 * difference.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Business;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using System.Linq;


namespace GARRERIA.HRMBusiness.HR
{
    public partial class Dm_Timesheet_Year_Sabbatical_New : Base.Classes.ObjectBase
    {
        /// <summary>
        /// Returns false only for a null or empty table and true otherwise; the results are not
        /// returned but written into the rows of dataTable itself.
        /// </summary>
        public static bool CalcSabbatical(GARRERIAMain garreriaMain, DataTable dataTable, DateTime dateView)
        {
            // qD is the current row's base yearly allowance; mCount holds each computed value
            // before it is compared with the column and written.
            Decimal qD, mCount;

            if (dataTable == null || dataTable.Rows.Count == 0)
            {
                return false;
            }

            // SABATICALSTARTMONTH is the month the sabbatical year begins in; it must convert to a
            // month number from 1 to 12, or the DateTime constructor below throws.
            Int16 startMonth = Convert.ToInt16(garreriaMain.SystemVars["SABATICALSTARTMONTH"].ToString());

            // checkCeipiont switches the entitlement formulas to the SAB_RATE-scaled variants in
            // both branches of the loop.
            Boolean checkCeipiont = Convert.ToBoolean(garreriaMain.SystemVars["CHUYEN_KHOA"]);
            Boolean SABATICAL_TN = Convert.ToBoolean(garreriaMain.SystemVars["SABATICAL_TN"]);

            DataTable dtStaffInfo = default;
            // With SABATICAL_TN on, a single lookup covers all staff in the table, and its
            // TOTAL_DAY_SAB later replaces the cycle count computed from dates. The IDs are joined
            // into one string with quote-comma-quote separators between them.
            if (SABATICAL_TN)
            {
                if (dataTable.Rows.Count > 0)
                {
                    var staffIDs = string.Join("','", dataTable.AsEnumerable().Select(r => r.Field<string>("HRMStaff_ID")).ToArray());
                    dtStaffInfo = GetUsp_LoadDataSabbTN(garreriaMain, dateView, staffIDs);
                }
            }

            // endDate is the last day before the next sabbatical year. With startMonth 4 and view
            // year Y, startDate becomes the first of April of Y+1 and endDate the last of March of
            // Y+1. endDate stays fixed for the whole loop even though startDate is reused inside
            // it.
            DateTime startDate = new DateTime(Convert.ToInt16(dateView.Year), startMonth, 1);
            startDate = startDate.AddYears(1);
            DateTime endDate = startDate.AddDays(-1);
            DateTime dt = dateView.Date;
            // dateForCalc and dFromAcs are read from the first row only and act as shared
            // reference dates for every row.
            DateTime dateForCalc = Convert.ToDateTime(dataTable.Rows[0]["DateStart"]);
            DateTime dFromAcs = Convert.ToDateTime(dataTable.Rows[0]["DATE_STARTxt"]);

            qD = decimal.Zero;

            foreach (DataRow dataRow in dataTable.Rows)
            {
                // Rows in the Unchanged state are skipped entirely, so only added or modified rows
                // are recalculated or have EndEdit called.
                if (dataRow.RowState != DataRowState.Unchanged)
                {
                    // dt is reset to the view date for each row because the steps below may move
                    // it.
                    dt = dateView.Date;
                    bool isCalculated = false;

                    // A row is calculated only when DateOfficial holds a value earlier than
                    // endDate. Otherwise isCalculated stays false and the zeroing block further
                    // down runs instead.
                    if (dataRow["DateOfficial"] != null)
                    {
                        if (dataRow["DateOfficial"] != DBNull.Value)
                        {
                            startDate = Convert.ToDateTime(dataRow["DateOfficial"]);
                            if (startDate.CompareTo(endDate) < 0)
                            {
                                // Rows whose ORG_Type equals EMPLOYEE_STATUS are measured up to
                                // the day after Date_Works_Start rather than up to the view date.
                                if (dataRow["ORG_Type"].ToString() == Hr_Default_Values.EMPLOYEE_STATUS)
                                {
                                    startDate = Convert.ToDateTime(dataRow["Date_Works_Start"]);
                                    startDate = startDate.AddDays(1);
                                    dt = startDate.Date;
                                }

                                // A date before sabbStartDay does not count its own month. With
                                // sabbStartDay 15, the 10th of a month becomes the last day of the
                                // previous month, which can also move dt into the previous year.
                                if (dt.Day < sabbStartDay)
                                {
                                    dt = new DateTime(dt.Year, dt.Month, 1);
                                    dt = dt.AddDays(-1);
                                }

                                // qD is zero when NUMBER_TIMESHEET parses to zero. Otherwise it is
                                // the class's mTLDirect rate when OrgTypeID is Direct, and
                                // mTLIndirect for any other type. NUMBER_TIMESHEET must parse as a
                                // decimal or decimal.Parse throws.
                                qD = decimal.Zero;
                                if (decimal.Parse(dataRow["NUMBER_TIMESHEET"].ToString()) == 0)
                                {
                                    qD = decimal.Parse(dataRow["NUMBER_TIMESHEET"].ToString());
                                }
                                else if (dataRow["OrgTypeID"].ToString() == Base.Business.Hr_Organization_Type.Direct)
                                {
                                    qD = mTLDirect;
                                }
                                else
                                {
                                    qD = mTLIndirect;
                                }

                                // startDateTime decides the branch and the month counts for later
                                // starters, while dateOfficialTime drives the seniority counts.
                                // Both start from DateOfficial, and the flags below may override
                                // each one separately.
                                var startDateTime = Convert.ToDateTime(dataRow["DateOfficial"], garreriaMain.GARRERIACultureInfo);
                                var dateOfficialTime = Convert.ToDateTime(dataRow["DateOfficial"], garreriaMain.GARRERIACultureInfo);

                                if (isSabbLemanHR)
                                {
                                    startDate = Convert.ToDateTime(dataRow["DateStart"], garreriaMain.GARRERIACultureInfo);
                                    startDateTime = startDate.Date;
                                }

                                if (isSabbDateStart)
                                {
                                    startDate = Convert.ToDateTime(dataRow["DateStart"], garreriaMain.GARRERIACultureInfo);
                                    dateOfficialTime = startDate.Date;
                                }

                                // This check runs last, so a non-null DATE_STARTxt replaces both
                                // dates whatever isSabbLemanHR and isSabbDateStart set.
                                if (excludeAccessDate)
                                {
                                    if (dataRow["DATE_STARTxt"] != null)
                                    {
                                        if (dataRow["DATE_STARTxt"] != DBNull.Value)
                                        {
                                            startDate = Convert.ToDateTime(dataRow["DATE_STARTxt"], garreriaMain.GARRERIACultureInfo);
                                            dateOfficialTime = startDate.Date;
                                            startDateTime = dateOfficialTime;
                                        }
                                    }
                                }

                                // Staff whose start precedes dateForCalc take the full-year path
                                // with a seniority count; later starters go to the pro-rated else
                                // branch.
                                if (startDateTime.CompareTo(dateForCalc) < 0)
                                {
                                    // mABSPNCheck is MonthDiffNew from dateOfficialTime to dt;
                                    // only the by-month path uses it.
                                    var mABSPNCheck = MonthDiffNew(dateOfficialTime, dt, sabbStartDay);

                                    // yearCal counts completed cycles by integer division, then
                                    // drops one if the latest anniversary is still ahead. With
                                    // official year Y-7, view year Y and yearsPerCycle 3, it gives
                                    // 7 / 3 = 2, and it falls to 1 if the official date plus six
                                    // years lies after dateView.
                                    var yearCal = (dateView.Year - dateOfficialTime.Year) / yearsPerCycle;
                                    if (dateOfficialTime.AddYears(yearsPerCycle * yearCal) > dateView)
                                        yearCal -= 1;

                                    // A matching staff row replaces that count with integer
                                    // divisions: TOTAL_DAY_SAB 150 with yearsPerCycle 3 gives 150
                                    // / 24 = 6, then 6 / 3 = 2. Rows.Find looks the row up by the
                                    // HRMStaff_ID string and requires dtStaffInfo to have a
                                    // primary key.
                                    if (dtStaffInfo != null)
                                    {
                                        if (dtStaffInfo.Rows.Count > 0)
                                        {
                                            DataRow drStaff = dtStaffInfo.Rows.Find(dataRow["HRMStaff_ID"].ToString());
                                            if (drStaff != null)
                                            {
                                                yearCal = Convert.ToInt32(drStaff["TOTAL_DAY_SAB"]) / 24 / yearsPerCycle;
                                            }
                                        }
                                    }

                                    // The count is capped at quyNam50 before being stored in
                                    // SABBATICAL, which SAB_PLUSM reads back later outside
                                    // by-month mode.
                                    if (yearCal > quyNam50)
                                    {
                                        yearCal = quyNam50;
                                    }

                                    if (IsValueChanged(dataRow["SABBATICAL"], yearCal))
                                    {
                                        dataRow["SABBATICAL"] = yearCal;
                                    }

                                    // In this mode the gross is the base plus seniority, and the
                                    // yearly share scales it by SAB_RATE over 12. For example, qD
                                    // 12, yearCal 2 and SAB_RATE 6 give Round_05 of 14 / 12 * 6,
                                    // that is of 7.
                                    if (checkCeipiont)
                                    {
                                        mCount = Functions.Round_05((qD + yearCal) / 12 * Convert.ToDecimal(dataRow["SAB_RATE"]));

                                        if (IsValueChanged(dataRow["SAB_YEAR"], mCount))
                                        {
                                            dataRow["SAB_YEAR"] = mCount;
                                        }

                                        mCount = qD + yearCal;

                                        if (IsValueChanged(dataRow["SAB_GROSS"], mCount))
                                        {
                                            dataRow["SAB_GROSS"] = mCount;
                                        }
                                    }
                                    else if (calcSabbByMonth)
                                    {
                                        // dtmonthNEW counts the months from dateForCalc's month to
                                        // dt, wrapping through 12 when dt lies earlier in the
                                        // year: dt month 2 and dateForCalc month 4 give -2, then
                                        // 10. One more month is added when dt was moved back into
                                        // the previous year.
                                        DateTime dtMonth = dateForCalc;
                                        decimal dtmonthNEW = decimal.Parse((dt.Month - dtMonth.Month).ToString());

                                        if (dt.Year < dateView.Year)
                                        {
                                            dtmonthNEW += 1;
                                        }

                                        if (dtmonthNEW <= decimal.Zero)
                                        {
                                            dtmonthNEW = decimal.Parse((12 + dtmonthNEW).ToString());
                                        }

                                        // dInNewMonthCalc is the number of months left in the year
                                        // after dateForCalc's month. Both counts gain one when
                                        // dateForCalc falls before sabbStartDay, so that its own
                                        // month is counted.
                                        decimal dInNewMonthCalc = decimal.Parse((12 - dtMonth.Month).ToString());

                                        if (dtMonth.Day < sabbStartDay)
                                        {
                                            dtmonthNEW += 1;
                                            dInNewMonthCalc += 1;
                                        }

                                        // Three MonthDiffNew results from dateOfficialTime become
                                        // fractions of a 12 * yearsPerCycle-month cycle. Their end
                                        // points are dt, the first of the month five months after
                                        // the official month in dt's year, and dFromAcs.
                                        var firstMonth = MonthDiffNew(dateOfficialTime, new DateTime(dt.Year, dateOfficialTime.AddMonths(5).Month, 1), sabbStartDay);
                                        var secondMonth = MonthDiffNew(dateOfficialTime, dFromAcs, sabbStartDay);
                                        var firstPart = Convert.ToDecimal(mABSPNCheck) / (12 * yearsPerCycle);
                                        var secondPart = Convert.ToDecimal(firstMonth) / (12 * yearsPerCycle);
                                        var thirdPart = Convert.ToDecimal(secondMonth) / (12 * yearsPerCycle);

                                        // SAB_YEAR stays zero until dt passes dateForCalc. After
                                        // that it is qD accrued for dt.Month months plus firstPart
                                        // spread over dtmonthNEW: qD 12, dt month 6, firstPart 0.5
                                        // and dtmonthNEW 6 give Round_05 of 6 + 0.25.
                                        if (dt.CompareTo(dateForCalc) <= 0)
                                        {
                                            if (IsValueChanged(dataRow["SAB_YEAR"], 0))
                                            {
                                                dataRow["SAB_YEAR"] = 0;
                                            }
                                        }
                                        else
                                        {
                                            mCount = Functions.Round_05(qD / 12 * dt.Month + firstPart * dtmonthNEW / 12);

                                            if (IsValueChanged(dataRow["SAB_YEAR"], mCount))
                                            {
                                                dataRow["SAB_YEAR"] = mCount;
                                            }
                                        }

                                        // The gross is the full base qD plus the two seniority
                                        // fractions, weighted by how many months of the year fall
                                        // up to and after dateForCalc's month.
                                        mCount = Functions.Round_05(qD + secondPart * (12 - dInNewMonthCalc) / 12 + thirdPart * dInNewMonthCalc / 12);

                                        if (IsValueChanged(dataRow["SAB_GROSS"], mCount))
                                        {
                                            dataRow["SAB_GROSS"] = mCount;
                                        }
                                    }
                                    else
                                    {
                                        // With neither mode on, SAB_YEAR is zero up to dateForCalc
                                        // and otherwise accrues qD evenly per month through
                                        // dt.Month, so qD 12 at month 5 gives Round_05 of 5. The
                                        // gross is the unrounded qD plus yearCal.
                                        if (dt.CompareTo(dateForCalc) <= 0)
                                        {
                                            if (IsValueChanged(dataRow["SAB_YEAR"], 0))
                                            {
                                                dataRow["SAB_YEAR"] = 0;
                                            }
                                        }
                                        else
                                        {
                                            mCount = Functions.Round_05(qD / 12 * dt.Month);
                                            if (IsValueChanged(dataRow["SAB_YEAR"], mCount))
                                            {
                                                dataRow["SAB_YEAR"] = mCount;
                                            }
                                        }

                                        mCount = qD + yearCal;

                                        if (IsValueChanged(dataRow["SAB_GROSS"], mCount))
                                        {
                                            dataRow["SAB_GROSS"] = mCount;
                                        }
                                    }
                                }
                                else
                                {
                                    // Later starters earn no seniority, so SABBATICAL is zeroed
                                    // and the gross is pro-rated over the months remaining in the
                                    // year.
                                    if (IsValueChanged(dataRow["SABBATICAL"], 0))
                                    {
                                        dataRow["SABBATICAL"] = 0;
                                    }

                                    // The start month counts when the start day falls before
                                    // sabbStartDay, or on it when Customer is 623. For example, a
                                    // start in month 4 with qD 12 gives (12 - 4 + 1) * 12 / 12 =
                                    // 9.
                                    if (startDateTime.Day < sabbStartDay || (startDateTime.Day <= sabbStartDay && (garreriaMain.Customer == 623)))
                                    {
                                        mCount = Functions.Round_05(Convert.ToDecimal(12 - startDateTime.Month + 1) * qD / 12);

                                        if (IsValueChanged(dataRow["SAB_GROSS"], mCount))
                                        {
                                            dataRow["SAB_GROSS"] = mCount;
                                        }

                                        // SAB_YEAR is read back from SAB_GROSS, so it uses the
                                        // pro-rated gross before SAB_ACCUM and SAB_MINUS are
                                        // applied further down.
                                        if (checkCeipiont)
                                        {
                                            mCount = Functions.Round_05(Convert.ToDecimal(dataRow["SAB_GROSS"]) / 12 * Convert.ToDecimal(dataRow["SAB_RATE"]));

                                            if (IsValueChanged(dataRow["SAB_YEAR"], mCount))
                                            {
                                                dataRow["SAB_YEAR"] = mCount;
                                            }
                                        }
                                        else if (dt.CompareTo(dateForCalc) <= 0)
                                        {
                                            if (IsValueChanged(dataRow["SAB_YEAR"], 0))
                                            {
                                                dataRow["SAB_YEAR"] = 0;
                                            }
                                        }
                                        else
                                        {
                                            // Outside checkCeipiont mode, the yearly share counts
                                            // the months from the start month through dt.Month
                                            // inclusive.
                                            mCount = Functions.Round_05(qD / 12 * (dt.Month - startDateTime.Month + 1));

                                            if (IsValueChanged(dataRow["SAB_YEAR"], mCount))
                                            {
                                                dataRow["SAB_YEAR"] = mCount;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Here the start month is left out, so a start in month 4
                                        // with qD 12 gives (12 - 4) * 12 / 12 = 8.
                                        mCount = Functions.Round_05(Convert.ToDecimal(12 - startDateTime.Month) * qD / 12);

                                        if (IsValueChanged(dataRow["SAB_GROSS"], mCount))
                                        {
                                            dataRow["SAB_GROSS"] = mCount;
                                        }

                                        if (checkCeipiont)
                                        {
                                            // When the MONTH_ column for the start month, such as
                                            // MONTH_4, equals 1, one is added to the gross before
                                            // SAB_YEAR is derived from it.
                                            if (Convert.ToDecimal(dataRow["MONTH_" + startDateTime.Month.ToString()]) == 1)
                                            {
                                                if (IsValueChanged(dataRow["SAB_GROSS"], mCount + 1M))
                                                {
                                                    dataRow["SAB_GROSS"] = mCount + 1M;
                                                }
                                            }

                                            mCount = Functions.Round_05(Convert.ToDecimal(dataRow["SAB_GROSS"]) / 12 * Convert.ToDecimal(dataRow["SAB_RATE"]));

                                            if (IsValueChanged(dataRow["SAB_YEAR"], mCount))
                                            {
                                                dataRow["SAB_YEAR"] = mCount;
                                            }
                                        }
                                        else
                                        {
                                            // This count excludes the start month: dt month 9 with
                                            // start month 4 gives 5 months of qD / 12.
                                            mCount = Functions.Round_05(qD / 12 * (dt.Month - startDateTime.Month));

                                            if (IsValueChanged(dataRow["SAB_YEAR"], mCount))
                                            {
                                                dataRow["SAB_YEAR"] = mCount;
                                            }
                                        }
                                    }
                                }

                                // From here the order matters. SAB_GROSS first gains the carried
                                // SAB_ACCUM minus SAB_MINUS, then SAB_PLUSM and SAB_LAST are built
                                // on the values just written.
                                mCount = Convert.ToDecimal(dataRow["SAB_GROSS"]) + Convert.ToDecimal(dataRow["SAB_ACCUM"]) - Convert.ToDecimal(dataRow["SAB_MINUS"]);

                                if (IsValueChanged(dataRow["SAB_GROSS"], mCount))
                                {
                                    dataRow["SAB_GROSS"] = mCount;
                                }

                                // In by-month mode the seniority share already sits in SAB_YEAR
                                // through firstPart, so SABBATICAL is not added; the other paths
                                // add it.
                                if (calcSabbByMonth)
                                {
                                    mCount = Convert.ToDecimal(dataRow["SAB_ACCUM"]) + Convert.ToDecimal(dataRow["SAB_YEAR"]) - Convert.ToDecimal(dataRow["SAB_MINUS"]);

                                    if (IsValueChanged(dataRow["SAB_PLUSM"], mCount))
                                    {
                                        dataRow["SAB_PLUSM"] = mCount;
                                    }
                                }
                                else
                                {
                                    mCount = Convert.ToDecimal(dataRow["SAB_ACCUM"]) + Convert.ToDecimal(dataRow["SAB_YEAR"]) + Convert.ToDecimal(dataRow["SABBATICAL"]) - Convert.ToDecimal(dataRow["SAB_MINUS"]);

                                    if (IsValueChanged(dataRow["SAB_PLUSM"], mCount))
                                    {
                                        dataRow["SAB_PLUSM"] = mCount;
                                    }
                                }

                                // SAB_LAST is the balance left after SAB_USED and SAB_ACCUMX are
                                // taken off, with SAB_ABSENT added back.
                                mCount = Convert.ToDecimal(dataRow["SAB_PLUSM"]) - Convert.ToDecimal(dataRow["SAB_USED"]) - Convert.ToDecimal(dataRow["SAB_ACCUMX"]) + Convert.ToDecimal(dataRow["SAB_ABSENT"]);

                                if (IsValueChanged(dataRow["SAB_LAST"], mCount))
                                {
                                    dataRow["SAB_LAST"] = mCount;
                                }

                                // Setting isCalculated marks the row as handled so that the
                                // zeroing block below is skipped.
                                dataRow.EndEdit();
                                isCalculated = true;
                            }
                        }
                    }

                    // Rows with no usable DateOfficial, or with one on or after endDate, have
                    // every entitlement column zeroed. SAB_LAST then works out to minus SAB_USED,
                    // without the SAB_ABSENT term used in the calculated path.
                    if (!isCalculated)
                    {
                        if (IsValueChanged(dataRow["SABBATICAL"], 0))
                        {
                            dataRow["SABBATICAL"] = 0;
                        }

                        if (IsValueChanged(dataRow["SAB_GROSS"], 0))
                        {
                            dataRow["SAB_GROSS"] = 0;
                        }

                        if (IsValueChanged(dataRow["SAB_YEAR"], 0))
                        {
                            dataRow["SAB_YEAR"] = 0;
                        }

                        if (IsValueChanged(dataRow["SAB_ACCUM"], 0))
                        {
                            dataRow["SAB_ACCUM"] = 0;
                        }

                        if (IsValueChanged(dataRow["SAB_MINUS"], 0))
                        {
                            dataRow["SAB_MINUS"] = 0;
                        }

                        if (IsValueChanged(dataRow["SAB_ACCUMX"], 0))
                        {
                            dataRow["SAB_ACCUMX"] = 0;
                        }

                        if (IsValueChanged(dataRow["SAB_FULAT"], 0))
                        {
                            dataRow["SAB_FULAT"] = 0;
                        }

                        if (IsValueChanged(dataRow["SAB_PLUSM"], 0))
                        {
                            dataRow["SAB_PLUSM"] = 0;
                        }

                        mCount = Convert.ToDecimal(dataRow["SAB_PLUSM"]) - Convert.ToDecimal(dataRow["SAB_USED"]) - Convert.ToDecimal(dataRow["SAB_ACCUMX"]);

                        if (IsValueChanged(dataRow["SAB_LAST"], mCount))
                        {
                            dataRow["SAB_LAST"] = mCount;
                        }
                    }

                    // A positive sabbLimit is subtracted from each of the three totals that exceed
                    // it rather than used as a cap, so SAB_GROSS 20 with sabbLimit 15 becomes 5.
                    // SAB_LAST is then recomputed from the new SAB_PLUSM, again without
                    // SAB_ABSENT.
                    if (sabbLimit > 0)
                    {
                        if (Convert.ToDecimal(dataRow["SAB_GROSS"]) > sabbLimit)
                        {
                            mCount = Convert.ToDecimal(dataRow["SAB_GROSS"]) - sabbLimit;

                            if (IsValueChanged(dataRow["SAB_GROSS"], mCount))
                            {
                                dataRow["SAB_GROSS"] = mCount;
                            }
                        }

                        if (Convert.ToDecimal(dataRow["SAB_YEAR"]) > sabbLimit)
                        {
                            mCount = Convert.ToDecimal(dataRow["SAB_YEAR"]) - sabbLimit;

                            if (IsValueChanged(dataRow["SAB_YEAR"], mCount))
                            {
                                dataRow["SAB_YEAR"] = mCount;
                            }
                        }

                        if (Convert.ToDecimal(dataRow["SAB_PLUSM"]) > sabbLimit)
                        {
                            mCount = Convert.ToDecimal(dataRow["SAB_PLUSM"]) - sabbLimit;

                            if (IsValueChanged(dataRow["SAB_PLUSM"], mCount))
                            {
                                dataRow["SAB_PLUSM"] = mCount;
                            }
                        }

                        mCount = Convert.ToDecimal(dataRow["SAB_PLUSM"]) - Convert.ToDecimal(dataRow["SAB_USED"]) - Convert.ToDecimal(dataRow["SAB_ACCUMX"]);

                        if (IsValueChanged(dataRow["SAB_LAST"], mCount))
                        {
                            dataRow["SAB_LAST"] = mCount;
                        }
                    }

                    // For EMPLOYEE_STATUS rows, a positive leftover moves into SAB_FULAT and is
                    // added to SAB_ACCUMX before SAB_LAST is zeroed, so the addition must read
                    // SAB_LAST first. Every other row has SAB_FULAT and SAB_ACCUMX cleared.
                    if (dataRow["ORG_Type"].ToString() == Hr_Default_Values.EMPLOYEE_STATUS && decimal.Parse(dataRow["SAB_LAST"].ToString()) > decimal.Zero)
                    {
                        Decimal mc = decimal.Parse(dataRow["SAB_LAST"].ToString());

                        if (IsValueChanged(dataRow["SAB_FULAT"], mc))
                        {
                            dataRow["SAB_FULAT"] = mc;
                        }

                        mc = decimal.Parse(dataRow["SAB_LAST"].ToString()) + decimal.Parse(dataRow["SAB_ACCUMX"].ToString());

                        if (IsValueChanged(dataRow["SAB_ACCUMX"], mc))
                        {
                            dataRow["SAB_ACCUMX"] = mc;
                        }

                        if (IsValueChanged(dataRow["SAB_LAST"], 0))
                        {
                            dataRow["SAB_LAST"] = 0;
                        }
                    }
                    else
                    {
                        if (IsValueChanged(dataRow["SAB_FULAT"], 0))
                        {
                            dataRow["SAB_FULAT"] = 0;
                        }

                        if (IsValueChanged(dataRow["SAB_ACCUMX"], 0))
                        {
                            dataRow["SAB_ACCUMX"] = 0;
                        }
                    }

                    // SAB_REMAIN is set for every changed row, calculated or not, as the gross
                    // minus SAB_PAID plus SAB_ABSENT.
                    mCount = Convert.ToDecimal(dataRow["SAB_GROSS"]) - Convert.ToDecimal(dataRow["SAB_PAID"]) + Convert.ToDecimal(dataRow["SAB_ABSENT"]);

                    if (IsValueChanged(dataRow["SAB_REMAIN"], mCount))
                    {
                        dataRow["SAB_REMAIN"] = mCount;
                    }

                    // EndEdit closes any edit left open by the column writes on this row.
                    dataRow.EndEdit();
                }
            }

            return true;
        }
    }
}
