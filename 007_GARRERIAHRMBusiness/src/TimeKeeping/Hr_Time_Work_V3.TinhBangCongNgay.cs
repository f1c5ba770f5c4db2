/*
 * Computes one employee's attendance row for one day and writes every derived column back into
 * that DataRow. It records the in and out times, then sets in/out status codes from how many of
 * the four punch slots are filled. Next it computes the work value, late and early minutes with
 * their counts, overtime value, work rate and the combined symbol, and deducts leave hours from
 * late and early minutes. It then applies rounding rules, which are loaded into the shared DataSet
 * on first use, and fills the cumulative late, early and forgot totals from the accumulate table.
 * Check_StatusApproved runs last. The method reads class fields such as ngay70la0, ngaygiohientai,
 * ma_don_vi and so_le_lam_tron, and the tables held in base.DataSet.
 */
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3 : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Fills the computed columns of dr from the shift settings row drShiftcode and returns
        /// nothing. array_thoigian_cheduoc_Receveid holds four punch slots (in, out, second in,
        /// second out), and slots equal to ngay70la0 count as empty. array_camco_thaisan holds the
        /// reference times at the same four positions; all lateness, early leaving and overtime is
        /// measured against them. leave_value is the work value passed in; it may be recomputed,
        /// zeroed or snapped below. The punch array is changed in place, so the caller sees the
        /// adjusted slots afterwards.
        /// </summary>
        private void TinhBangCongNgay(
            DataRow dr, DataRow drShiftcode, DateTime[] array_ngay_om_manh,
            DateTime[] array_thoigian_cheduoc_Receveid, decimal leave_value, decimal Leave_bonus,
            DateTime[] array_camco_thaisan, decimal totalLeaveHour,
            string listLeaveCodeOverride, string listLeaveCodeAbsence, string leaveCode)
        {
            // hsnl holds the overtime value chosen for the day. ex, np, nn and cl are scratch
            // values, each used in its own section further down.
            decimal hsnl = 0;
            decimal ex = 0, np = 0, nn = 0, cl = 0;
            // Any exception, such as a missing column, a DBNull that Convert cannot handle, or a
            // punch or reference array shorter than four, goes to the catch. The catch stores a
            // message in error and does not rethrow, so the row can be left partly updated.
            try
            {
                // A Detached row gets no changes at all, and Check_StatusApproved is not called
                // for it either.
                if (dr.RowState != DataRowState.Detached)
                {
                    // limit_late and limit_early are signed minute limits. When one is negative,
                    // later sections shift the reference time by that many minutes before
                    // subtracting. Example: limit_late -5 with a reference in of 08:00 measures
                    // lateness from 07:55. When a limit is zero or positive, the plain reference
                    // time is used and the limit only acts as the threshold for the count flags.
                    int limit_late = Convert.ToInt32(drShiftcode[tks_workday.limit_late_grace_period]);
                    int limit_early = Convert.ToInt32(drShiftcode[tks_workday.limit_early_leaving_colName]);
                    // hsnle is divided by 60 when the work value is snapped to a full day, so it
                    // acts as a tolerance in minutes.
                    decimal hsnle = Convert.ToDecimal(drShiftcode[tks_workday.ls_leave_value]);
                    // These flags steer the branches below. hz affects the two-punch status; li
                    // skips the late and early calculation; ut takes times from
                    // array_ngay_om_manh; no fills slots from the reference times; pn adds the
                    // morning and afternoon halves together; ot allows the late and early
                    // calculation on a day with no work value.
                    bool hz = Convert.ToBoolean(drShiftcode[tks_workday.isleaveday_colName]);
                    bool li = Convert.ToBoolean(drShiftcode[tks_workday.isgetinoutmidday_colName]);
                    bool ut = Convert.ToBoolean(drShiftcode[tks_workday.isgetlatemidday_colName]);
                    bool no = Convert.ToBoolean(drShiftcode[tks_workday.isgetearlylevemidday_colName]);
                    bool pn = Convert.ToBoolean(drShiftcode[tks_workday.issetweek_colName]);
                    bool ot = Convert.ToBoolean(drShiftcode[tks_workday.isot_colName]);
                    // otm is the full-day amount. Most comparisons below use otm - totalLeaveHour
                    // as the target a worked day is measured against.
                    decimal otm = Convert.ToDecimal(drShiftcode[tks_workday.ls_ot_value]);
                    // The column is read as Int32 and then widened to decimal, so any fraction is
                    // dropped. hspn is later cast to int and used as a minute offset when a punch
                    // falls in the other half of the day.
                    decimal hspn = Convert.ToInt32(drShiftcode[tks_workday.weekly_working_colName]);
                    string ls_workday_type = dr[tks_workday.work_type].ToString();
                    // When the leave code overrides the shift, the leave hours are taken out of
                    // otm and totalLeaveHour is set to zero. Example: otm 8 and totalLeaveHour 4
                    // give otm 4 and totalLeaveHour 0. As a result the full-day target stays 4,
                    // and the leave deduction from late and early minutes further down does not
                    // run.
                    if (leaveCode != string.Empty)
                    {
                        if (LEAVE_IS_PRIORITY_AND_OVERRIDE_SHIFT(leaveCode))
                        {
                            otm = otm - totalLeaveHour;
                            totalLeaveHour = 0;
                        }
                    }
                    hsnl = 0;

                    // camcotraphep is the status used for a missing punch. It starts as quen_quet
                    // and becomes chua_het_ca while the last reference time is still later than
                    // ngaygiohientai, so a day that has not yet ended is not marked as a forgotten
                    // punch.
                    string camcotraphep = quen_quet;
                    // ko_cam is the status used for a half with no punches. It stays ko_quet on an
                    // ordinary day, and the check on it in the zero-punch case relies on that.
                    // Day-off type, holiday type, or a row code equal to ngay_nghi replace it.
                    string ko_cam = ko_quet;

                    if (array_camco_thaisan[array_camco_thaisan.Length - 1].CompareTo(ngaygiohientai) > 0)
                    {
                        camcotraphep = chua_het_ca;
                    }
                    if (ls_workday_type == Hr_Workday_Type.DayOff)
                    {
                        ko_cam = ngay_nghi;
                    }
                    else if (ls_workday_type == Hr_Workday_Type.Holiday)
                    {
                        ko_cam = ngay_le;
                    }
                    else if (dr[HrmConstant.Colname.Code].ToString() == ngay_nghi)
                    {
                        ko_cam = ngay_nghi;
                    }

                    // The leave code goes into the shift column, and the symbol is cleared here so
                    // it can be rebuilt from the statuses and this shift value near the end.
                    dr[tks_workday.shift_colName] = leaveCode;
                    dr[tks_workday.symbol_colName] = "";
                    dr[tks_workday.leave_bonus_colName] = Leave_bonus;

                    /* Giờ vào ra theo ca */
                    if (no && array_ngay_om_manh != null && array_ngay_om_manh.Length >= 4)
                    {
                        // If the first punch exists and is no later than the reference end of the
                        // first half, slots 1 to 3 take the reference values. The day is then
                        // valued from the first punch to the reference end of the second half by
                        // tinh_so_cong_ngaythuong.
                        if (array_thoigian_cheduoc_Receveid[0].CompareTo(ngay70la0) > 0 &&
                            array_thoigian_cheduoc_Receveid[0].CompareTo(array_camco_thaisan[1]) <= 0)
                        {
                            array_thoigian_cheduoc_Receveid[1] = array_camco_thaisan[1];
                            array_thoigian_cheduoc_Receveid[2] = array_camco_thaisan[2];
                            array_thoigian_cheduoc_Receveid[3] = array_camco_thaisan[3];
                            dr[tks_workday.time_in_colName] = array_thoigian_cheduoc_Receveid[0];
                            dr[tks_workday.time_out_colName] = array_camco_thaisan[1];
                            dr[tks_workday.time_in2_colName] = array_camco_thaisan[2];
                            dr[tks_workday.time_out2_colName] = array_camco_thaisan[3];
                            leave_value = tinh_so_cong_ngaythuong(array_thoigian_cheduoc_Receveid[0], array_thoigian_cheduoc_Receveid[3], array_camco_thaisan[0], array_camco_thaisan[1], array_camco_thaisan[2], array_camco_thaisan[3]);
                        }
                        else
                        {
                            // Otherwise the first half is blanked in the row, the second half runs
                            // from the second in punch to the reference end, slot 3 of the array
                            // is set to that end, and tinh_so_cong_mot_buoi values only that half.
                            dr[tks_workday.time_in_colName] = ngay70la0;
                            dr[tks_workday.time_out_colName] = ngay70la0;
                            dr[tks_workday.time_in2_colName] = array_thoigian_cheduoc_Receveid[2];
                            dr[tks_workday.time_out2_colName] = array_camco_thaisan[3];
                            array_thoigian_cheduoc_Receveid[3] = array_camco_thaisan[3];
                            leave_value = tinh_so_cong_mot_buoi(array_thoigian_cheduoc_Receveid[2], array_thoigian_cheduoc_Receveid[3], array_camco_thaisan[2], array_camco_thaisan[3]);
                        }
                    }
                    else if (ut && array_ngay_om_manh != null && array_ngay_om_manh.Length == 4)
                    {
                        dr[tks_workday.time_in_colName] = array_ngay_om_manh[0];
                        dr[tks_workday.time_out_colName] = array_ngay_om_manh[1];
                        dr[tks_workday.time_in2_colName] = array_ngay_om_manh[2];
                        dr[tks_workday.time_out2_colName] = array_ngay_om_manh[3];
                        array_thoigian_cheduoc_Receveid[0] = array_ngay_om_manh[0];
                    }
                    else
                    {
                        // Default case: the raw punches are written unchanged into the four time
                        // columns.
                        dr[tks_workday.time_in_colName] = array_thoigian_cheduoc_Receveid[0];
                        dr[tks_workday.time_out_colName] = array_thoigian_cheduoc_Receveid[1];
                        dr[tks_workday.time_in2_colName] = array_thoigian_cheduoc_Receveid[2];
                        dr[tks_workday.time_out2_colName] = array_thoigian_cheduoc_Receveid[3];
                    }

                    // ngay_gio_check is a copy of the punches clamped into the reference window:
                    // an in punch earlier than its reference start is moved to it, and an out
                    // punch later than its reference end is moved to it. Example: an in at 07:45
                    // against 08:00 becomes 08:00. The copy is only used to decide which halves
                    // are present when choosing statuses.
                    DateTime[] ngay_gio_check = new DateTime[4];
                    ngay_gio_check[0] = array_thoigian_cheduoc_Receveid[0];
                    ngay_gio_check[1] = array_thoigian_cheduoc_Receveid[1];
                    ngay_gio_check[2] = array_thoigian_cheduoc_Receveid[2];
                    ngay_gio_check[3] = array_thoigian_cheduoc_Receveid[3];
                    // In punches are clamped only when they are filled, so an empty in slot stays
                    // equal to ngay70la0.
                    if (array_thoigian_cheduoc_Receveid[0].CompareTo(ngay70la0) > 0)
                    {
                        if (array_thoigian_cheduoc_Receveid[0].CompareTo(array_camco_thaisan[0]) < 0)
                        {
                            ngay_gio_check[0] = array_camco_thaisan[0];
                        }
                    }
                    if (array_thoigian_cheduoc_Receveid[1].CompareTo(array_camco_thaisan[1]) > 0)
                    {
                        ngay_gio_check[1] = array_camco_thaisan[1];
                    }
                    if (array_thoigian_cheduoc_Receveid[2].CompareTo(ngay70la0) > 0)
                    {
                        if (array_thoigian_cheduoc_Receveid[2].CompareTo(array_camco_thaisan[2]) < 0)
                        {
                            ngay_gio_check[2] = array_camco_thaisan[2];
                        }
                    }
                    if (array_thoigian_cheduoc_Receveid[3].CompareTo(array_camco_thaisan[3]) > 0)
                    {
                        ngay_gio_check[3] = array_camco_thaisan[3];
                    }

                    // dem counts the non-empty raw punch slots, from 0 to 4. It picks the status
                    // branch below, and a count of 0 or 1 also forces the work value to zero.
                    int dem = 0;
                    for (int i = 0; i < 4; i++)
                    {
                        if (array_thoigian_cheduoc_Receveid[i].CompareTo(ngay70la0) != 0)
                        {
                            dem++;
                        }
                    }

                    /* Ký hiệu vào ra theo số lần quẹt thẻ */
                    if (dem == 4)
                    {
                        if (leave_value == 0)
                        {
                            dr[tks_workday.trng_colName] = khong_cong;
                            dr[tks_workday.trng_ra_colName] = khong_cong;
                        }
                        else
                        {
                            dr[tks_workday.trng_colName] = di_lam;
                            dr[tks_workday.trng_ra_colName] = di_lam;
                        }
                    }
                    else if (dem == 3)
                    {
                        if (ngay_gio_check[0].CompareTo(ngay70la0) != 0 && ngay_gio_check[2].CompareTo(ngay70la0) != 0)
                        {
                            dr[tks_workday.trng_colName] = di_lam;
                            dr[tks_workday.trng_ra_colName] = camcotraphep;
                        }
                        else
                        {
                            dr[tks_workday.trng_colName] = camcotraphep;
                            dr[tks_workday.trng_ra_colName] = di_lam;
                        }
                    }
                    else if (dem == 2)
                    {
                        if (ngay_gio_check[0].CompareTo(ngay70la0) != 0 && ngay_gio_check[1].CompareTo(ngay70la0) != 0)
                        {
                            dr[tks_workday.trng_colName] = di_lam;
                            dr[tks_workday.trng_ra_colName] = ko_cam;
                            // When a second-half reference exists and the current time is still
                            // before its end, the out status shows chua_quet rather than ko_cam.
                            if (array_camco_thaisan[2].CompareTo(ngay70la0) != 0 && ngaygiohientai.CompareTo(array_camco_thaisan[3]) < 0)
                            {
                                dr[tks_workday.trng_ra_colName] = chua_quet;
                            }
                        }
                        else if (ngay_gio_check[2].CompareTo(ngay70la0) != 0 && ngay_gio_check[3].CompareTo(ngay70la0) != 0)
                        {
                            dr[tks_workday.trng_colName] = ko_cam;
                            dr[tks_workday.trng_ra_colName] = di_lam;
                        }
                        else if (hz)
                        {
                            dr[tks_workday.trng_colName] = camcotraphep;
                            dr[tks_workday.trng_ra_colName] = camcotraphep;
                        }
                        else if (leave_value > 0)
                        {
                            dr[tks_workday.trng_colName] = di_lam;
                            dr[tks_workday.trng_ra_colName] = di_lam;
                        }
                        else
                        {
                            dr[tks_workday.trng_colName] = camcotraphep;
                            dr[tks_workday.trng_ra_colName] = camcotraphep;
                        }
                    }
                    else if (dem == 1)
                    {
                        leave_value = 0;
                        // A lone punch in the first half marks the in status as missing and the
                        // out status as ko_cam, or chua_quet if the second half has not ended yet.
                        // A lone punch in the second half gets the opposite pair.
                        if (ngay_gio_check[0].CompareTo(ngay70la0) != 0 || ngay_gio_check[1].CompareTo(ngay70la0) != 0)
                        {
                            dr[tks_workday.trng_colName] = camcotraphep;
                            dr[tks_workday.trng_ra_colName] = ko_cam;
                            if (array_camco_thaisan[2].CompareTo(ngay70la0) != 0 && ngaygiohientai.CompareTo(array_camco_thaisan[3]) < 0)
                            {
                                dr[tks_workday.trng_ra_colName] = chua_quet;
                            }
                        }
                        else
                        {
                            dr[tks_workday.trng_colName] = ko_cam;
                            dr[tks_workday.trng_ra_colName] = camcotraphep;
                        }
                    }
                    else
                    {
                        leave_value = 0;
                        if (ko_cam == ko_quet)
                        {
                            if (ngaygiohientai.CompareTo(array_camco_thaisan[0]) < 0)
                            {
                                dr[tks_workday.trng_colName] = chua_quet;
                                dr[tks_workday.trng_ra_colName] = chua_quet;
                            }
                            else if (array_camco_thaisan[2].CompareTo(ngay70la0) != 0 && ngaygiohientai.CompareTo(array_camco_thaisan[3]) < 0)
                            {
                                dr[tks_workday.trng_colName] = ko_cam;
                                dr[tks_workday.trng_ra_colName] = chua_quet;
                            }
                            else
                            {
                                dr[tks_workday.trng_colName] = ko_cam;
                                dr[tks_workday.trng_ra_colName] = ko_cam;
                            }
                        }
                        else
                        {
                            dr[tks_workday.trng_colName] = ko_cam;
                            dr[tks_workday.trng_ra_colName] = ko_cam;
                        }
                    }

                    // Work and overtime values are reset here so the no-work branch leaves them at
                    // zero; the worked branch writes them again.
                    dr[tks_workday.work_value_colName] = 0;
                    dr[tks_workday.ot_value_colName] = 0;
                    if (leave_value < 0)
                    {
                        leave_value = 0;
                    }

                    // From here leave_value is greater than zero, so the leave_value > 0 test
                    // inside this branch always holds.
                    if (leave_value > 0)
                    {
                        // nn3 is the minimum minutes for overtime to count, nn5 is the rounding
                        // block in minutes, and nn4 is the remainder at which a block is rounded
                        // up. valueround1 to valueround4 define the work-rate bands used further
                        // down.
                        bool t7 = Convert.ToBoolean(drShiftcode[tks_workday.allow_late_sat_colName]);
                        bool cn = Convert.ToBoolean(drShiftcode[tks_workday.allow_late_sun_colName]);
                        short nn3 = Convert.ToInt16(drShiftcode[tks_workday.limit_minutes_late_colName]);
                        short nn4 = Convert.ToInt16(drShiftcode[tks_workday.limit_minutes_early_leaving_colName]);
                        decimal nn5 = Convert.ToDecimal(drShiftcode[tks_workday.value_round_colOutName]);
                        decimal valueround1 = Convert.ToDecimal(drShiftcode[tks_workday.value_round_colInName]);
                        decimal valueround2 = Convert.ToDecimal(drShiftcode[tks_workday.value_round_value_colName]);
                        decimal valueround3 = Convert.ToDecimal(drShiftcode[tks_workday.value_round_in_colName]);
                        decimal valueround4 = Convert.ToDecimal(drShiftcode[tks_workday.value_round_out_colName]);
                        if (leave_value < 0)
                        {
                            leave_value = 0;
                        }
                        // A work value that falls short of the full-day target by no more than
                        // hsnle minutes is raised to the target. Example: target 8, leave_value
                        // 7.9, hsnle 10 gives 7.9 + 0.1667 ≥ 8, so leave_value becomes 8.
                        if (leave_value < otm - totalLeaveHour)
                        {
                            if (otm - totalLeaveHour <= leave_value + hsnle / 60)
                            {
                                leave_value = otm - totalLeaveHour;
                            }
                        }
                        // When leave hours exist, the stored work value is capped at the target.
                        // leave_value itself keeps any excess, and the overtime calculations below
                        // use that excess.
                        if (totalLeaveHour > 0 && leave_value > otm - totalLeaveHour)
                        {
                            dr[tks_workday.work_value_colName] = otm - totalLeaveHour;
                        }
                        else
                        {
                            dr[tks_workday.work_value_colName] = leave_value;
                        }
                        // tong_nghi is the leave hours already on the row. The late and early
                        // count tests add it to the work value to decide whether the day is short
                        // of the target.
                        decimal tong_nghi = Convert.ToDecimal(dr[tks_workday.leave_hours]);

                        // Late and early minutes are measured only on non-day-off, non-holiday
                        // rows without flag li. Those rows get the simpler overtime path in the
                        // else branch.
                        if (leave_value > 0 && !li &&
                            ls_workday_type != Hr_Workday_Type.DayOff && ls_workday_type != Hr_Workday_Type.Holiday)
                        {
                            /* Đi muộn */
                            dr[tks_workday.early_in_colName] = 0;
                            dr[tks_workday.late_hours_colName] = 0;
                            dr[tks_workday.late_count_colName] = 0;
                            // When the first in punch exists, lateness is the in punch minus the
                            // reference start. Example: 08:12 against 08:00 gives 12 minutes.
                            if (array_thoigian_cheduoc_Receveid[0].CompareTo(ngay70la0) != 0)
                            {
                                int phut_muon = 0;
                                int phut_muon_chieu = 0;
                                if (limit_late >= 0)
                                {
                                    phut_muon = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[0] - array_camco_thaisan[0]);
                                }
                                else
                                {
                                    phut_muon = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[0] - array_camco_thaisan[0].AddMinutes((double)limit_late));
                                }
                                // With flag pn, lateness for the second half is computed as well.
                                // It is added to the first-half minutes only when both are
                                // positive.
                                if (pn)
                                {
                                    if (array_thoigian_cheduoc_Receveid[2].CompareTo(ngay70la0) != 0)
                                    {
                                        if (limit_late >= 0)
                                        {
                                            phut_muon_chieu = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[2] - array_camco_thaisan[2]);
                                        }
                                        else
                                        {
                                            phut_muon_chieu = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[2] - array_camco_thaisan[2].AddMinutes((double)limit_late));
                                        }
                                    }
                                    if (phut_muon > 0 && phut_muon_chieu > 0)
                                    {
                                        phut_muon += phut_muon_chieu;
                                    }
                                }
                                // The late minutes are stored whenever they are positive. The
                                // count flag needs them to exceed limit_late. With a non-negative
                                // limit, it also needs the work value plus leave hours to stay
                                // below the target, so a late arrival on a full day is not
                                // counted. Example: limit 5, 12 minutes late, 7.5 of 8 hours gives
                                // a count of 1.
                                if (phut_muon > 0)
                                {
                                    dr[tks_workday.late_hours_colName] = phut_muon;
                                    if (phut_muon > limit_late)
                                    {
                                        if (limit_late >= 0)
                                        {
                                            if (leave_value + tong_nghi < otm - totalLeaveHour)
                                            {
                                                dr[tks_workday.late_count_colName] = 1;
                                            }
                                        }
                                        else
                                        {
                                            dr[tks_workday.late_count_colName] = 1;
                                        }
                                    }
                                }
                                else if (phut_muon_chieu > 0)
                                {
                                    dr[tks_workday.late_hours_colName] = phut_muon_chieu;
                                    if (phut_muon_chieu > limit_late)
                                    {
                                        if (limit_late >= 0)
                                        {
                                            if (leave_value + tong_nghi < otm - totalLeaveHour)
                                            {
                                                dr[tks_workday.late_count_colName] = 1;
                                            }
                                        }
                                        else
                                        {
                                            dr[tks_workday.late_count_colName] = 1;
                                        }
                                    }
                                }
                                // A negative result means an early arrival. The minutes are stored
                                // as a positive early-in value, and the t7/cn overtime section
                                // reads that value later.
                                if (phut_muon < 0)
                                {
                                    dr[tks_workday.early_in_colName] = -phut_muon;
                                }
                            }
                            else if (array_thoigian_cheduoc_Receveid[2].CompareTo(ngay70la0) != 0)
                            {
                                int phut_muon_buoi_chieu = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[2] - array_camco_thaisan[2]);
                                if (listLeaveCodeOverride != string.Empty && LEAVE_IS_LEAVE(listLeaveCodeOverride))
                                {
                                    if (limit_late >= 0)
                                    {
                                        phut_muon_buoi_chieu = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[2] - array_camco_thaisan[2]);
                                    }
                                    else
                                    {
                                        phut_muon_buoi_chieu = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[2] - array_camco_thaisan[2].AddMinutes((double)limit_late));
                                    }
                                }
                                else if (array_camco_thaisan[2].CompareTo(ngay70la0) == 0 || array_thoigian_cheduoc_Receveid[2].CompareTo(array_camco_thaisan[2]) > 0)
                                {
                                    if (limit_late >= 0)
                                    {
                                        phut_muon_buoi_chieu = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[2] - array_camco_thaisan[0]) - (int)hspn;
                                    }
                                    else
                                    {
                                        phut_muon_buoi_chieu = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[2] - array_camco_thaisan[0].AddMinutes((double)limit_late)) - (int)hspn;
                                    }
                                }
                                else if (limit_late >= 0)
                                {
                                    phut_muon_buoi_chieu = ConvertMinuteTimeSpan(array_camco_thaisan[1] - array_camco_thaisan[0]);
                                }
                                else
                                {
                                    phut_muon_buoi_chieu = ConvertMinuteTimeSpan(array_camco_thaisan[1] - array_camco_thaisan[0].AddMinutes((double)limit_late)) - (int)hspn;
                                }

                                // In this path the late count only needs the minutes to exceed
                                // limit_late; there is no full-day test. A result of zero or less
                                // is stored as early-in minutes, including zero.
                                if (phut_muon_buoi_chieu > 0)
                                {
                                    dr[tks_workday.late_hours_colName] = phut_muon_buoi_chieu;
                                    if (Convert.ToInt32(dr[tks_workday.late_hours_colName]) > limit_late)
                                    {
                                        dr[tks_workday.late_count_colName] = 1;
                                    }
                                }
                                else
                                {
                                    dr[tks_workday.early_in_colName] = -phut_muon_buoi_chieu;
                                }
                            }

                            /* Về sớm và tăng ca */
                            dr[tks_workday.ot_hours_colName] = 0;
                            dr[tks_workday.early_hours_colName] = 0;
                            dr[tks_workday.early_count_colName] = 0;
                            if (array_thoigian_cheduoc_Receveid[3].CompareTo(ngay70la0) != 0)
                            {
                                int phut_ra = 0;
                                int phut_ra_sang = 0;
                                int phut_tang_ca = 0;
                                int phut_ve_som = 0;
                                if (limit_early >= 0)
                                {
                                    phut_ra = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[3] - array_camco_thaisan[3]);
                                }
                                else
                                {
                                    phut_ra = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[3] - array_camco_thaisan[3].AddMinutes((double)(-limit_early)));
                                }
                                if (phut_ra >= nn3)
                                {
                                    phut_tang_ca = phut_ra;
                                }
                                else if (phut_ra < 0)
                                {
                                    phut_ve_som = phut_ra;
                                }
                                // With flag pn, the first-half out punch adds its own overtime or
                                // early minutes to the totals.
                                if (pn)
                                {
                                    if (array_thoigian_cheduoc_Receveid[1].CompareTo(ngay70la0) != 0)
                                    {
                                        if (limit_late >= 0)
                                        {
                                            phut_ra_sang = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[1] - array_camco_thaisan[1]);
                                        }
                                        else
                                        {
                                            phut_ra_sang = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[1] - array_camco_thaisan[1].AddMinutes((double)(-limit_early)));
                                        }
                                    }
                                    if (phut_ra_sang >= nn3)
                                    {
                                        phut_tang_ca += phut_ra_sang;
                                    }
                                    else if (phut_ra_sang < 0)
                                    {
                                        phut_ve_som += phut_ra_sang;
                                    }
                                    else
                                    {
                                        phut_ra_sang = 0;
                                    }
                                }
                                // Overtime minutes are stored here. Early minutes are stored as
                                // positive values and counted like lateness: they must exceed
                                // limit_early, and with a non-negative limit the day must also be
                                // short of the target.
                                if (phut_tang_ca >= 0)
                                {
                                    dr[tks_workday.ot_hours_colName] = phut_tang_ca;
                                }
                                if (phut_ve_som < 0)
                                {
                                    dr[tks_workday.early_hours_colName] = -phut_ve_som;
                                    if (-phut_ve_som > limit_early)
                                    {
                                        if (limit_early >= 0)
                                        {
                                            if (leave_value + tong_nghi < otm - totalLeaveHour)
                                            {
                                                dr[tks_workday.early_count_colName] = 1;
                                            }
                                        }
                                        else
                                        {
                                            dr[tks_workday.early_count_colName] = 1;
                                        }
                                    }
                                }
                            }
                            else if (array_thoigian_cheduoc_Receveid[1].CompareTo(ngay70la0) != 0)
                            {
                                int phut_ve_som_sang = 0;
                                if (listLeaveCodeAbsence != string.Empty && LEAVE_IS_LEAVE(listLeaveCodeAbsence))
                                {
                                    if (limit_early >= 0)
                                    {
                                        phut_ve_som_sang = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[1] - array_camco_thaisan[1]);
                                    }
                                    else
                                    {
                                        phut_ve_som_sang = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[1] - array_camco_thaisan[1].AddMinutes((double)(-limit_early)));
                                    }
                                }
                                else if (array_camco_thaisan[2].CompareTo(ngay70la0) == 0 || array_thoigian_cheduoc_Receveid[1].CompareTo(array_camco_thaisan[1]) < 0)
                                {
                                    if (limit_early >= 0)
                                    {
                                        phut_ve_som_sang = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[1] - array_camco_thaisan[3]) + (int)hspn;
                                    }
                                    else
                                    {
                                        phut_ve_som_sang = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[1] - array_camco_thaisan[3].AddMinutes((double)(-limit_early))) + (int)hspn;
                                    }
                                }
                                else if (limit_late >= 0)
                                {
                                    phut_ve_som_sang = ConvertMinuteTimeSpan(array_camco_thaisan[2] - array_camco_thaisan[3]);
                                }
                                else
                                {
                                    phut_ve_som_sang = ConvertMinuteTimeSpan(array_camco_thaisan[2] - array_camco_thaisan[3].AddMinutes((double)(-limit_early)));
                                }

                                // Only a negative result is stored, as positive early minutes. The
                                // count needs only exceeding limit_early.
                                if (phut_ve_som_sang < 0)
                                {
                                    dr[tks_workday.early_hours_colName] = -phut_ve_som_sang;
                                    if (-phut_ve_som_sang > limit_early)
                                    {
                                        dr[tks_workday.early_count_colName] = 1;
                                    }
                                }
                            }
                        }
                        else
                        {
                            dr[tks_workday.early_in_colName] = 0;
                            dr[tks_workday.late_hours_colName] = 0;
                            dr[tks_workday.late_count_colName] = 0;
                            dr[tks_workday.ot_hours_colName] = 0;
                            dr[tks_workday.early_hours_colName] = 0;
                            dr[tks_workday.early_count_colName] = 0;
                            ex = 0;
                            if (pn)
                            {
                                if (array_thoigian_cheduoc_Receveid[3].CompareTo(ngay70la0) != 0)
                                {
                                    if (limit_late >= 0)
                                    {
                                        ex = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[3] - array_camco_thaisan[3]);
                                    }
                                    else
                                    {
                                        ex = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[3] - array_camco_thaisan[3].AddMinutes((double)(-limit_early)));
                                    }
                                }
                            }
                            if (ex >= 0)
                            {
                                dr[tks_workday.ot_hours_colName] = ex;
                            }
                        }

                        /* Tăng ca ngày nghỉ, ngày lễ */
                        if (ls_workday_type == Hr_Workday_Type.DayOff || ls_workday_type == Hr_Workday_Type.Holiday)
                        {
                            dr[tks_workday.work_value_colName] = 0;
                            hsnl = 0;
                            if (listLeaveCodeAbsence == string.Empty)
                            {
                                decimal phut_tc_nghi = Convert.ToDecimal(dr[tks_workday.ot_hours_colName]);
                                if (totalLeaveHour > 0)
                                {
                                    if (leave_value > otm - totalLeaveHour)
                                    {
                                        phut_tc_nghi = phut_tc_nghi + (leave_value - (otm - totalLeaveHour)) * 60;
                                    }
                                }
                                phut_tc_nghi = phut_tc_nghi + leave_value * 60;
                                if (phut_tc_nghi >= nn3)
                                {
                                    // A zero block size is replaced by 1 because decimal modulo
                                    // and division by zero would throw. The replacement stays in
                                    // nn5 for the later sections and for tinh_cong_them.
                                    if (nn5 == 0)
                                    {
                                        nn5 = decimal.One;
                                    }
                                    if (phut_tc_nghi % nn5 >= nn4)
                                    {
                                        hsnl = Functions.Round((Math.Floor(phut_tc_nghi / nn5) + decimal.One) * nn5 / 60, so_le_lam_tron);
                                    }
                                    else
                                    {
                                        hsnl = Functions.Round(Math.Floor(phut_tc_nghi / nn5) * nn5 / 60, so_le_lam_tron);
                                    }
                                }
                                else
                                {
                                    hsnl = 0;
                                }
                            }
                            dr[tks_workday.ot_value_colName] = hsnl;
                        }
                        else if (t7)
                        {
                            hsnl = 0;
                            if (listLeaveCodeAbsence == string.Empty)
                            {
                                decimal phut_tc_thuong = Convert.ToDecimal(dr[tks_workday.ot_hours_colName]);
                                if (totalLeaveHour > 0)
                                {
                                    if (leave_value > otm - totalLeaveHour)
                                    {
                                        phut_tc_thuong = phut_tc_thuong + (leave_value - (otm - totalLeaveHour)) * 60;
                                    }
                                }
                                if (phut_tc_thuong >= nn3)
                                {
                                    if (nn5 == 0)
                                    {
                                        nn5 = decimal.One;
                                    }
                                    if (phut_tc_thuong % nn5 >= nn4)
                                    {
                                        hsnl = Functions.Round((Math.Floor(phut_tc_thuong / nn5) + decimal.One) * nn5 / 60, so_le_lam_tron);
                                    }
                                    else
                                    {
                                        hsnl = Functions.Round(Math.Floor(phut_tc_thuong / nn5) * nn5 / 60, so_le_lam_tron);
                                    }
                                }
                                else
                                {
                                    hsnl = 0;
                                }
                            }
                            np = 0;
                            if (cn)
                            {
                                if (listLeaveCodeOverride == string.Empty)
                                {
                                    decimal phut_tc_som = Convert.ToDecimal(dr[tks_workday.early_in_colName]);
                                    if (phut_tc_som >= nn3)
                                    {
                                        if (nn5 == 0)
                                        {
                                            nn5 = decimal.One;
                                        }
                                        if (phut_tc_som % nn5 >= nn4)
                                        {
                                            np = Functions.Round((Math.Floor(phut_tc_som / nn5) + decimal.One) * nn5 / 60, so_le_lam_tron);
                                        }
                                        else
                                        {
                                            np = Functions.Round(Math.Floor(phut_tc_som / nn5) * nn5 / 60, so_le_lam_tron);
                                        }
                                    }
                                    else
                                    {
                                        np = 0;
                                    }
                                }
                            }
                            dr[tks_workday.ot_value_colName] = hsnl + np;
                        }

                        // The total value is the sum of the work and overtime columns as they
                        // stand now, after any day-off zeroing.
                        dr[tks_workday.total_value_colName] = Convert.ToDecimal(dr[tks_workday.work_value_colName]) + Convert.ToDecimal(dr[tks_workday.ot_value_colName]);
                        // cong_thuc_te is the work value plus the row's leave hours, capped at the
                        // target. The leave value column receives the remaining shortfall.
                        // Example: target 8, work 6, leave hours 1 gives 7, so the shortfall is 1.
                        decimal cong_thuc_te = leave_value + Convert.ToDecimal(dr[tks_workday.leave_hours]);
                        if (cong_thuc_te >= otm - totalLeaveHour)
                        {
                            cong_thuc_te = otm - totalLeaveHour;
                        }
                        dr[tks_workday.leave_value] = (otm - totalLeaveHour) - cong_thuc_te;

                        /* Tỷ lệ công */
                        if (valueround1 > 0 && valueround2 > 0 && otm > 0)
                        {
                            if (valueround3 < valueround4)
                            {
                                if (cong_thuc_te >= valueround1 && cong_thuc_te < valueround2)
                                {
                                    dr[tks_workday.work_rate_colName] = valueround3;
                                }
                                else if (cong_thuc_te >= valueround2 && cong_thuc_te <= otm - totalLeaveHour)
                                {
                                    dr[tks_workday.work_rate_colName] = valueround4;
                                }
                                else
                                {
                                    dr[tks_workday.work_rate_colName] = 0;
                                }
                            }
                            else
                            {
                                if (cong_thuc_te >= valueround2 && cong_thuc_te < otm)
                                {
                                    dr[tks_workday.work_rate_colName] = valueround4;
                                }
                                else if (cong_thuc_te >= valueround1 && cong_thuc_te < valueround2 - totalLeaveHour)
                                {
                                    dr[tks_workday.work_rate_colName] = valueround3;
                                }
                                else
                                {
                                    dr[tks_workday.work_rate_colName] = 0;
                                }
                            }
                        }
                        else if (otm - totalLeaveHour > 0)
                        {
                            dr[tks_workday.work_rate_colName] = Functions.Round(cong_thuc_te / (otm - totalLeaveHour), so_le_lam_tron);
                        }

                        // tinh_cong_them receives the rounding settings, including nn5 after any
                        // replacement of zero by 1 above.
                        tinh_cong_them(dr, array_ngay_om_manh, ut, pn, nn3, nn4, nn5);

                        // For a priority leave on a working day, the configured column, when it is
                        // set and exists in the table, is raised to the overtime value if it is
                        // lower. The addition of the difference amounts to keeping the larger of
                        // the two values.
                        if (leaveCode != string.Empty)
                        {
                            if (dr[tks_workday.work_type].ToString() == Hr_Workday_Type.DayOfWork)
                            {
                                if (LEAVE_IS_PRIORITY(leaveCode))
                                {
                                    if (cot_tang_ca_uu_renbevan != string.Empty)
                                    {
                                        if (base.DataTable.Columns.Contains(cot_tang_ca_uu_renbevan))
                                        {
                                            if (Convert.ToDecimal(dr[tks_workday.ot_value_colName]) > Convert.ToDecimal(dr[cot_tang_ca_uu_renbevan]))
                                            {
                                                dr[cot_tang_ca_uu_renbevan] = Convert.ToDecimal(dr[cot_tang_ca_uu_renbevan]) + (Convert.ToDecimal(dr[tks_workday.ot_value_colName]) - Convert.ToDecimal(dr[cot_tang_ca_uu_renbevan]));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        dr[tks_workday.total_value_colName] = 0;
                        dr[tks_workday.leave_value] = 0;
                        dr[tks_workday.work_rate_colName] = 0;
                        for (int index = 1; index <= 8; index++)
                        {
                            if (Convert.ToDecimal(dr[string.Concat(tks_workday.leave_prefix_colName, index.ToString())]) != 0)
                            {
                                dr[string.Concat(tks_workday.leave_prefix_colName, index.ToString())] = 0;
                            }
                        }
                        // Late and early minutes are still measured here when flag ot is set or
                        // the second-half reference end has not passed yet. The | evaluates both
                        // sides without short-circuiting.
                        if (leave_value == 0 && (array_camco_thaisan[3].CompareTo(ngaygiohientai) > 0 | ot))
                        {
                            dr[tks_workday.early_in_colName] = 0;
                            dr[tks_workday.late_hours_colName] = 0;
                            dr[tks_workday.late_count_colName] = 0;
                            if (array_thoigian_cheduoc_Receveid[0].CompareTo(ngay70la0) != 0)
                            {
                                int phut_muon_0 = 0;
                                if (limit_late >= 0)
                                {
                                    phut_muon_0 = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[0] - array_camco_thaisan[0]);
                                }
                                else
                                {
                                    phut_muon_0 = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[0] - array_camco_thaisan[0].AddMinutes((double)limit_late));
                                }
                                if (phut_muon_0 > 0)
                                {
                                    dr[tks_workday.late_hours_colName] = phut_muon_0;
                                    // The test phut_muon_0 + limit_late > limit_late + limit_late
                                    // reduces to phut_muon_0 > limit_late, so here the late count
                                    // has no full-day condition. Example: limit 5 and 7 minutes
                                    // late gives a count of 1.
                                    if (phut_muon_0 + limit_late > limit_late + limit_late)
                                    {
                                        dr[tks_workday.late_count_colName] = 1;
                                    }
                                }
                                else
                                {
                                    dr[tks_workday.early_in_colName] = -phut_muon_0;
                                }
                            }
                            else if (array_thoigian_cheduoc_Receveid[2].CompareTo(ngay70la0) != 0)
                            {
                                int phut_muon_chieu_0 = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[2] - array_camco_thaisan[2]);
                                // For a second-half in punch with no second-half reference,
                                // lateness is measured from the first-half reference start, and
                                // hspn is subtracted only when the limit is negative. Otherwise it
                                // is measured against the second-half start.
                                if (array_camco_thaisan[2].CompareTo(ngay70la0) == 0)
                                {
                                    if (limit_late >= 0)
                                    {
                                        phut_muon_chieu_0 = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[2] - array_camco_thaisan[0]);
                                    }
                                    else
                                    {
                                        phut_muon_chieu_0 = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[2] - array_camco_thaisan[0].AddMinutes((double)limit_late)) - (int)hspn;
                                    }
                                }
                                else if (limit_late >= 0)
                                {
                                    phut_muon_chieu_0 = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[2] - array_camco_thaisan[2]);
                                }
                                else
                                {
                                    phut_muon_chieu_0 = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[2] - array_camco_thaisan[2].AddMinutes((double)limit_late));
                                }
                                if (phut_muon_chieu_0 > 0)
                                {
                                    dr[tks_workday.late_hours_colName] = phut_muon_chieu_0;
                                    if (phut_muon_chieu_0 + limit_late > limit_late + limit_late)
                                    {
                                        dr[tks_workday.late_count_colName] = 1;
                                    }
                                }
                                else
                                {
                                    dr[tks_workday.early_in_colName] = -phut_muon_chieu_0;
                                }
                            }

                            dr[tks_workday.ot_hours_colName] = 0;
                            dr[tks_workday.early_hours_colName] = 0;
                            dr[tks_workday.early_count_colName] = 0;
                            // Out-punch minutes on this path have no nn3 threshold: any
                            // non-negative value is stored as overtime minutes. Negative values
                            // are stored as early minutes and counted when they exceed
                            // limit_early, since the test reduces in the same way as the late one.
                            if (array_thoigian_cheduoc_Receveid[3].CompareTo(ngay70la0) != 0)
                            {
                                int phut_ra_0 = 0;
                                if (limit_early >= 0)
                                {
                                    phut_ra_0 = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[3] - array_camco_thaisan[3]);
                                }
                                else
                                {
                                    phut_ra_0 = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[3] - array_camco_thaisan[3].AddMinutes((double)(-limit_early)));
                                }
                                if (phut_ra_0 >= 0)
                                {
                                    dr[tks_workday.ot_hours_colName] = phut_ra_0;
                                }
                                else
                                {
                                    dr[tks_workday.early_hours_colName] = -phut_ra_0;
                                    if (-phut_ra_0 + limit_early > limit_early + limit_early)
                                    {
                                        dr[tks_workday.early_count_colName] = 1;
                                    }
                                }
                            }
                            else if (array_thoigian_cheduoc_Receveid[1].CompareTo(ngay70la0) != 0)
                            {
                                int phut_ve_som_0 = 0;
                                if (listLeaveCodeAbsence != string.Empty && LEAVE_IS_LEAVE(listLeaveCodeAbsence))
                                {
                                    if (limit_early >= 0)
                                    {
                                        phut_ve_som_0 = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[1] - array_camco_thaisan[1]);
                                    }
                                    else
                                    {
                                        phut_ve_som_0 = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[1] - array_camco_thaisan[1].AddMinutes((double)(-limit_early)));
                                    }
                                }
                                else if (limit_early >= 0)
                                {
                                    phut_ve_som_0 = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[1] - array_camco_thaisan[3]) + (int)hspn;
                                }
                                else
                                {
                                    phut_ve_som_0 = ConvertMinuteTimeSpan(array_thoigian_cheduoc_Receveid[1] - array_camco_thaisan[3].AddMinutes((double)(-limit_early))) + (int)hspn;
                                }
                                if (phut_ve_som_0 < 0)
                                {
                                    dr[tks_workday.early_hours_colName] = -phut_ve_som_0;
                                    if (-phut_ve_som_0 + limit_early > limit_early + limit_early)
                                    {
                                        dr[tks_workday.early_count_colName] = 1;
                                    }
                                }
                            }
                        }
                        else
                        {
                            dr[tks_workday.early_in_colName] = 0;
                            dr[tks_workday.late_hours_colName] = 0;
                            dr[tks_workday.late_count_colName] = 0;
                            dr[tks_workday.ot_hours_colName] = 0;
                            dr[tks_workday.early_hours_colName] = 0;
                            dr[tks_workday.early_count_colName] = 0;
                        }
                    }

                    // check leave Code
                    if (LEAVE_IS_LEAVE(listLeaveCodeOverride))
                    {
                        dr[tks_workday.trng_colName] = listLeaveCodeOverride;
                    }
                    if (LEAVE_IS_LEAVE(listLeaveCodeAbsence))
                    {
                        dr[tks_workday.trng_ra_colName] = listLeaveCodeAbsence;
                    }

                    // The symbol is built in this order: the in status, then the out status when
                    // it differs from what is already there, then the shift code, joined by
                    // symbol_separator. Example: in X, out X, shift P gives X, separator, P; in X,
                    // out Y, no shift gives X, separator, Y.
                    if (dr[tks_workday.trng_colName].ToString() != string.Empty)
                    {
                        dr[tks_workday.symbol_colName] = dr[tks_workday.trng_colName].ToString();
                    }
                    if (dr[tks_workday.trng_ra_colName].ToString() != string.Empty)
                    {
                        if (dr[tks_workday.symbol_colName].ToString() != dr[tks_workday.trng_ra_colName].ToString())
                        {
                            if (dr[tks_workday.symbol_colName].ToString() != string.Empty)
                            {
                                dr[tks_workday.symbol_colName] = string.Concat(dr[tks_workday.symbol_colName].ToString(), tks_workday.symbol_separator, dr[tks_workday.trng_ra_colName].ToString());
                            }
                            else
                            {
                                dr[tks_workday.symbol_colName] = dr[tks_workday.trng_ra_colName].ToString();
                            }
                        }
                    }
                    if (dr[tks_workday.shift_colName].ToString() != string.Empty)
                    {
                        if (dr[tks_workday.symbol_colName].ToString() != string.Empty)
                        {
                            dr[tks_workday.symbol_colName] = string.Concat(dr[tks_workday.symbol_colName].ToString(), tks_workday.symbol_separator, dr[tks_workday.shift_colName].ToString());
                        }
                        else
                        {
                            dr[tks_workday.symbol_colName] = dr[tks_workday.shift_colName].ToString();
                        }
                    }

                    /* Trừ giờ nghỉ phép vào đi muộn, về sớm */
                    if (totalLeaveHour > 0)
                    {
                        if (!LEAVE_IS_PRIORITY_AND_OVERRIDE_SHIFT(leaveCode))
                        {
                            nn = 0;
                            nn = Convert.ToDecimal(dr[tks_workday.late_hours_colName]);
                            if (limit_late > 0)
                            {
                                nn = nn - limit_late;
                            }
                            nn = nn + Convert.ToDecimal(dr[tks_workday.early_hours_colName]);
                            if (limit_early > 0)
                            {
                                nn = nn - limit_early;
                            }
                            // When nn exceeds the leave minutes, the leave is subtracted from
                            // counted late minutes if they are large enough, or else from counted
                            // early minutes. If neither is possible, the remaining excess is moved
                            // entirely into late minutes with a count of 1, and early is cleared.
                            // Example: 60 leave minutes, 90 late, grace 5 gives nn 85, so late
                            // becomes 30 and the count stays because 30 ≥ 5.
                            if (nn > totalLeaveHour * 60)
                            {
                                if (Convert.ToBoolean(dr[tks_workday.late_count_colName]) &&
                                    Convert.ToDecimal(dr[tks_workday.late_hours_colName]) >= totalLeaveHour * 60)
                                {
                                    dr[tks_workday.late_hours_colName] = Convert.ToDecimal(dr[tks_workday.late_hours_colName]) - totalLeaveHour * 60;
                                    // After the subtraction, the count is dropped when the
                                    // remaining minutes fall below a non-negative limit, or reach
                                    // zero under a negative limit. The early branch below follows
                                    // the same rule.
                                    if (limit_late >= 0)
                                    {
                                        if (Convert.ToDecimal(dr[tks_workday.late_hours_colName]) < limit_late)
                                        {
                                            dr[tks_workday.late_count_colName] = 0;
                                        }
                                    }
                                    else if (Convert.ToDecimal(dr[tks_workday.late_hours_colName]) <= 0)
                                    {
                                        dr[tks_workday.late_count_colName] = 0;
                                    }
                                }
                                else if (Convert.ToBoolean(dr[tks_workday.early_count_colName]) &&
                                    Convert.ToDecimal(dr[tks_workday.early_hours_colName]) > totalLeaveHour * 60)
                                {
                                    dr[tks_workday.early_hours_colName] = Convert.ToDecimal(dr[tks_workday.early_hours_colName]) - totalLeaveHour * 60;
                                    if (limit_early >= 0)
                                    {
                                        if (Convert.ToDecimal(dr[tks_workday.early_hours_colName]) < limit_early)
                                        {
                                            dr[tks_workday.early_count_colName] = 0;
                                        }
                                    }
                                    else if (Convert.ToDecimal(dr[tks_workday.early_hours_colName]) <= 0)
                                    {
                                        dr[tks_workday.early_count_colName] = 0;
                                    }
                                }
                                else
                                {
                                    dr[tks_workday.early_hours_colName] = 0;
                                    dr[tks_workday.early_count_colName] = 0;
                                    dr[tks_workday.late_hours_colName] = nn - totalLeaveHour * 60;
                                    dr[tks_workday.late_count_colName] = 1;
                                }
                            }
                            else
                            {
                                dr[tks_workday.late_count_colName] = 0;
                                dr[tks_workday.early_count_colName] = 0;
                                dr[tks_workday.late_hours_colName] = 0;
                                dr[tks_workday.early_hours_colName] = 0;
                            }
                        }
                    }

                    /* Quy tắc làm tròn */
                    string sql;
                    DbCommand command;
                    if (base.DataSet.Tables[DataTableName.Hr_Time_Work_Round_Rule] == null)
                    {
                        sql = string.Concat(new string[]
                        {
                            HrmConstant.Sql.RoundRuleSelect,
                            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(HrmConstant.Parameter.Organization),
                            HrmConstant.Sql.AndCondition,
                            this.GetOrganizationFilter(),
                            HrmConstant.Sql.RoundRuleTail
                        });
                        command = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.GetSqlStringCommand(sql);
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(command, HrmConstant.Parameter.Organization, DbType.String, ma_don_vi);
                        if (base.DataSet.Tables.IndexOf(DataTableName.Hr_Time_Work_Round_Rule) > -1)
                        {
                            base.DataSet.Tables[DataTableName.Hr_Time_Work_Round_Rule].Clear();
                        }
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.LoadDataSet(command, base.DataSet, DataTableName.Hr_Time_Work_Round_Rule);

                        sql = string.Concat(new string[]
                        {
                            HrmConstant.Sql.RoundRuleColumnSelect,
                            ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).BuildParameterName(HrmConstant.Parameter.Organization),
                            HrmConstant.Sql.AndCondition,
                            this.GetOrganizationFilter(),
                            HrmConstant.Sql.RoundRuleColumnTail
                        });
                        command = ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.GetSqlStringCommand(sql);
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.AddInParameter(command, HrmConstant.Parameter.Organization, DbType.String, ma_don_vi);
                        if (base.DataSet.Tables.IndexOf(DataTableName.Hr_Time_Work_Round_Rule_Column) > -1)
                        {
                            base.DataSet.Tables[DataTableName.Hr_Time_Work_Round_Rule_Column].Clear();
                        }
                        ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).DbMain.LoadDataSet(command, base.DataSet, DataTableName.Hr_Time_Work_Round_Rule_Column);
                    }

                    // Each configured column name has column_prefix stripped to find the row
                    // column. Only values that parse as a positive decimal are rounded through
                    // GetRound_Value. Late and early minutes are rounded only when their count
                    // flag is 1, and the work rate result is written under the unstripped name.
                    foreach (DataRow drColumn in base.DataSet.Tables[DataTableName.Hr_Time_Work_Round_Rule_Column].Rows)
                    {
                        string tenCotGoc = drColumn[tks_workday.column_name_colName].ToString();
                        if (tenCotGoc.Length > 0)
                        {
                            string tenCot = tenCotGoc.Replace(tks_workday.column_prefix, "");
                            cl = 0;
                            if (base.DataTable.Columns.Contains(tenCot))
                            {
                                if (decimal.TryParse(dr[tenCot].ToString(), out cl))
                                {
                                    if (cl > 0)
                                    {
                                        if (tenCot == tks_workday.late_hours_colName || tenCotGoc == tks_workday.late_round_column)
                                        {
                                            if (Convert.ToInt16(dr[tks_workday.late_count_colName]) == 1)
                                            {
                                                dr[tenCot] = Hr_Time_Work_Round_Rule.GetRound_Value(base.DataSet.Tables[DataTableName.Hr_Time_Work_Round_Rule], tenCot, cl);
                                            }
                                        }
                                        else if (tenCot == tks_workday.early_hours_colName || tenCotGoc == tks_workday.early_round_column)
                                        {
                                            if (Convert.ToInt16(dr[tks_workday.early_count_colName]) == 1)
                                            {
                                                dr[tenCot] = Hr_Time_Work_Round_Rule.GetRound_Value(base.DataSet.Tables[DataTableName.Hr_Time_Work_Round_Rule], tenCot, cl);
                                            }
                                        }
                                        else if (tenCotGoc == tks_workday.work_rate_colName)
                                        {
                                            dr[tenCotGoc] = Hr_Time_Work_Round_Rule.GetRound_Value(base.DataSet.Tables[DataTableName.Hr_Time_Work_Round_Rule], tenCot, cl);
                                        }
                                        else
                                        {
                                            dr[tenCot] = Hr_Time_Work_Round_Rule.GetRound_Value(base.DataSet.Tables[DataTableName.Hr_Time_Work_Round_Rule], tenCot, cl);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    /* Lũy kế đi muộn, về sớm, quên quẹt thẻ */
                    dr[tks_workday.late_total_colName] = 0;
                    dr[tks_workday.early_total_colName] = 0;
                    dr[tks_workday.forgot_total_colName] = 0;
                    if (Convert.ToBoolean(dr[tks_workday.late_count_colName]) ||
                        Convert.ToBoolean(dr[tks_workday.early_count_colName]) ||
                        dr[tks_workday.trng_colName].ToString() == quen_quet ||
                        dr[tks_workday.trng_ra_colName].ToString() == quen_quet ||
                        (dr[tks_workday.trng_colName].ToString() == ko_quet && dr[tks_workday.trng_ra_colName].ToString() == ko_quet))
                    {
                        // Rows.Find needs a primary key on the accumulate table and throws without
                        // one; that exception would go to the catch. The lookup uses the row code.
                        DataRow drLuyKe = base.DataSet.Tables[DataTableName.Hr_Time_Work_Accumulate].Rows.Find(new object[] { dr[HrmConstant.Colname.code] });
                        if (drLuyKe != null)
                        {
                            // With an accumulate row, each total is the stored count plus today.
                            // The forgot total adds the stored forgot and not-scan counts plus 1.
                            // Example: 2 forgot and 1 not-scan stored gives 4.
                            if (Convert.ToBoolean(dr[tks_workday.late_count_colName]))
                            {
                                dr[tks_workday.late_total_colName] = Convert.ToInt32(drLuyKe[tks_workday.accumulate_late_colName]) + Convert.ToInt32(dr[tks_workday.late_count_colName]);
                            }
                            if (Convert.ToBoolean(dr[tks_workday.early_count_colName]))
                            {
                                dr[tks_workday.early_total_colName] = Convert.ToInt32(drLuyKe[tks_workday.accumulate_early_colName]) + Convert.ToInt32(dr[tks_workday.early_count_colName]);
                            }
                            if (dr[tks_workday.trng_colName].ToString() == quen_quet || dr[tks_workday.trng_ra_colName].ToString() == quen_quet)
                            {
                                dr[tks_workday.forgot_total_colName] = Convert.ToInt32(drLuyKe[tks_workday.accumulate_forgot_colName]) + Convert.ToInt32(drLuyKe[tks_workday.accumulate_not_scan_colName]) + 1;
                            }
                            else if (dr[tks_workday.trng_colName].ToString() == ko_quet)
                            {
                                if (dr[tks_workday.trng_ra_colName].ToString() == ko_quet)
                                {
                                    dr[tks_workday.forgot_total_colName] = Convert.ToInt32(drLuyKe[tks_workday.accumulate_forgot_colName]) + Convert.ToInt32(drLuyKe[tks_workday.accumulate_not_scan_colName]) + 1;
                                }
                            }
                        }
                        else
                        {
                            // Without an accumulate row, the totals are just today's flags: 0 or 1
                            // for late and early, and 1 for forgot when it applies.
                            dr[tks_workday.late_total_colName] = Convert.ToInt32(dr[tks_workday.late_count_colName]);
                            dr[tks_workday.early_total_colName] = Convert.ToInt32(dr[tks_workday.early_count_colName]);
                            if (dr[tks_workday.trng_colName].ToString() == quen_quet || dr[tks_workday.trng_ra_colName].ToString() == quen_quet)
                            {
                                dr[tks_workday.forgot_total_colName] = 1;
                            }
                            else if (dr[tks_workday.trng_colName].ToString() == ko_quet)
                            {
                                if (dr[tks_workday.trng_ra_colName].ToString() == ko_quet)
                                {
                                    dr[tks_workday.forgot_total_colName] = 1;
                                }
                            }
                        }
                    }
                    // Check_StatusApproved runs last, after every column of the row has been set.
                    Check_StatusApproved(dr, "");
                }
            }
            catch (Exception exception)
            {
                // The message holds tieu_de_loi, the row code, the exception message and the full
                // exception text. It replaces any earlier value of error, so only the most recent
                // failure is kept.
                this.error = string.Concat(new string[]
                {
                    tieu_de_loi,
                    dr[HrmConstant.Colname.code].ToString(),
                    HrmConstant.Text.ErrorSeparator,
                    exception.Message,
                    HrmConstant.Text.ErrorSeparator,
                    exception.ToString()
                });
            }
        }
    }
}
