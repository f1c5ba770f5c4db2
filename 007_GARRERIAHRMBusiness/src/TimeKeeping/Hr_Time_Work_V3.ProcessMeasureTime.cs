/*
 * Turns the raw check-in and check-out times recorded for one timekeeping row into four shift
 * slots and totals for work and extra time. The times come either from an already loaded result
 * table or from a database query bounded by the shift, and filter_time_check thins them. The
 * remaining times are sorted into morning, break and afternoon buckets against the shift
 * boundaries. The bucket counts decide which times fill morning in, morning out, afternoon in and
 * afternoon out. The in and out codes, together with the shift's fixed and break flags, decide how
 * calculate_work_time or calculate_half_work_time sums the durations, while instance fields supply
 * the blank slot value, filter interval, query options and error text.
 */
using System;
using System.Data;
using System.Timers;


using GARRERIA.Base.Classes;
using GARRERIA.Tools;


using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.TimeKeeping;
using System.Net.Http;
using System.Security.Cryptography;
using System.Resources;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3 : ObjectBase
    {
        #region Methods

        /// <summary>
        /// Results go back through the ref and out parameters. _arr_time receives the four slots,
        /// _arr_check the unfiltered times, _count_check the number of filtered times and
        /// _count_type the number of rows carrying the configured type value. _shift_times is read
        /// at indexes 0 to 3 as shift start, morning end, afternoon start and shift end, so it
        /// needs at least four elements. _arr_time is also indexed from 0 to 3.
        /// </summary>
        private void _process_measure_time(DataRow _R, string _in_code, string _out_code, DataTable TBResult, DataRow _shift_row, DateTime[] _shift_times, out DateTime[] _arr_check, ref DateTime[] _arr_time, ref decimal _work_time, ref decimal _extra_time, ref int _count_check, ref int _count_type)
        {
            // All counters and totals start at zero, so a skipped row, an empty check list or
            // fewer than two filtered times leave zero results rather than values from an earlier
            // call.
            _work_time = 0;
            _extra_time = 0;
            _count_check = 0;
            _count_type = 0;
            _arr_check = null;

            // Rows in the Unchanged state are skipped entirely. The totals stay zero, _arr_check
            // stays null, and _arr_time keeps whatever the caller passed in, because the slot
            // reset below is never reached.
            if (_R.RowState != DataRowState.Unchanged)
            {
                // Read before the try block so the catch handler can name the contract in the
                // error text.
                string _contract_id = _R[TimekeepingImportTable.Contract_ID].ToString();

                try
                {
                    int _block_number = Convert.ToInt32(_R[TimeCheckInOutTable.BlockNumber]);
                    DateTime[] _arr_check_time = null;
                    DataTable _checkin_checkout_table = null;
                    if (TBResult != null)
                    {
                        // When the caller already holds the check rows, they are narrowed in
                        // memory through the table's default view by block number instead of
                        // querying again.
                        _checkin_checkout_table = get_table_time_check(TBResult.DefaultView, _block_number);
                    }
                    else
                    {
                        // Otherwise the query spans from the first to the last shift boundary,
                        // using the configured option and source.
                        _checkin_checkout_table = Dm_Time_CheckInOut.GetTableTimeCheck(base.GARRERIAMain, _block_number, _shift_times[0], _shift_times[_shift_times.Length - 1], _time_check_option, _time_check_source, 0);
                    }

                    // Every slot is reset to the blank value, so a slot the rules below leave
                    // unfilled stays recognisable as missing. The later comparisons against
                    // _default_time and _default_value depend on this.
                    for (int i = 0; i < _arr_time.Length; i++)
                    {
                        _arr_time[i] = _default_time;
                    }

                    if (_checkin_checkout_table != null && _checkin_checkout_table.Rows.Count > 0)
                    {
                        _arr_check_time = new DateTime[_checkin_checkout_table.Rows.Count];
                        int _index = 0;
                        foreach (DataRow _R_checkin_checkout in _checkin_checkout_table.Rows)
                        {
                            // The unfiltered times are copied in table row order. This array, not
                            // the filtered one, is what the caller gets back as _arr_check.
                            _arr_check_time[_index] = Convert.ToDateTime(_R_checkin_checkout[TimeCheckInOutTable.TimeCheck_Time]);
                            _index++;
                            // The type count is taken over all rows before filtering, comparing
                            // the trimmed, upper-cased column value.
                            if (_R_checkin_checkout[TimeCheckInOutTable.TimeCheck_Type_In_Out].ToString().Trim().ToUpper() == TimeCheckInOutTable.TimeCheck_Type_Value)
                            {
                                _count_type = _count_type + 1;
                            }
                        }
                        _arr_check = _arr_check_time;
                    }
                    else
                    {
                        _arr_check_time = null;
                        _arr_check = null;
                    }

                    if (_arr_check_time != null)
                    {
                        bool _has_break = Convert.ToBoolean(_shift_row[TimeWorkTable.Has_Break]);
                        bool _is_fixed = Convert.ToBoolean(_shift_row[TimeWorkTable.Is_Fixed]);
                        bool _filter_flag = Convert.ToBoolean(_shift_row[TimeWorkTable.Filter_Check]);
                        // The filter works on the raw times with the check interval, the shift's
                        // filter flag and the shift start. Only its result feeds slot assignment
                        // and the time totals.
                        DateTime[] _arr_filter = filter_time_check(_arr_check_time, _check_interval, _filter_flag, _shift_times[0]);
                        _count_check = _arr_filter.Length;

                        int _count_morning = 0;
                        int _count_afternoon = 0;
                        int _count_break = 0;
                        // Captured after the reset, so this holds the blank slot value used by the
                        // final clean-up below.
                        DateTime _default_value = _arr_time[0];

                        // Times at or before the morning end count as morning, times before the
                        // afternoon start count as break, and the rest count as afternoon. The
                        // index arithmetic below reads the filtered array as all morning entries,
                        // then all break entries, then all afternoon entries.
                        for (int i = 0; i < _arr_filter.Length; i++)
                        {
                            if (_arr_filter[i].CompareTo(_shift_times[1]) <= 0)
                            {
                                _count_morning++;
                            }
                            else if (_arr_filter[i].CompareTo(_shift_times[2]) < 0)
                            {
                                _count_break++;
                            }
                            else
                            {
                                _count_afternoon++;
                            }
                        }

                        // With two or more break times, the first break time becomes morning out
                        // and the last becomes afternoon in. Example: take a shift of 08:00,
                        // 12:00, 13:00 and 17:00 with filtered times 07:55, 12:05, 12:55 and
                        // 17:02. The counts are 1, 2 and 1, so the slots become 07:55, 12:05,
                        // 12:55 and 17:02.
                        if (_count_break >= 2)
                        {
                            _arr_time[1] = _arr_filter[_count_morning];
                            _arr_time[2] = _arr_filter[_count_morning + _count_break - 1];
                            if (_count_morning > 0)
                            {
                                _arr_time[0] = _arr_filter[0];
                            }
                            if (_count_afternoon > 0)
                            {
                                _arr_time[3] = _arr_filter[_arr_filter.Length - 1];
                            }
                        }
                        else if (_count_break == 1)
                        {
                            // With a single break time and at least two morning times, the parity
                            // of the morning count decides the break time's role. An even count
                            // makes it morning out, while an odd count keeps the last morning time
                            // as morning out and makes the break time afternoon in.
                            if (_count_morning >= 2)
                            {
                                if (_count_morning % 2 == 0)
                                {
                                    _arr_time[0] = _arr_filter[0];
                                    // Example: morning 08:00 and 11:00, break 12:30, and afternoon
                                    // 14:00 and 17:00 give slots 08:00, 12:30, 14:00 and 17:00.
                                    // Index 2 + 1 − 1 is the break time and index 3 is the first
                                    // afternoon time.
                                    _arr_time[1] = _arr_filter[_count_morning + _count_break - 1];
                                    if (_count_afternoon > 0)
                                    {
                                        _arr_time[3] = _arr_filter[_arr_filter.Length - 1];
                                        if (_count_afternoon > 1)
                                        {
                                            _arr_time[2] = _arr_filter[_count_morning + _count_break];
                                        }
                                    }
                                }
                                else
                                {
                                    _arr_time[0] = _arr_filter[0];
                                    // Example: with three morning times at indexes 0 to 2 and the
                                    // break time at index 3, morning out is index 2 and afternoon
                                    // in is index 3.
                                    _arr_time[1] = _arr_filter[_count_morning - 1];
                                    _arr_time[2] = _arr_filter[_count_morning + _count_break - 1];
                                    if (_count_afternoon > 0)
                                    {
                                        _arr_time[3] = _arr_filter[_arr_filter.Length - 1];
                                    }
                                }
                            }
                            else if (_count_morning == 1)
                            {
                                // One morning time and one break time become morning in and
                                // morning out.
                                _arr_time[0] = _arr_filter[0];
                                _arr_time[1] = _arr_filter[_count_morning + _count_break - 1];
                                if (_count_afternoon > 1)
                                {
                                    _arr_time[2] = _arr_filter[_count_morning + _count_break];
                                    _arr_time[3] = _arr_filter[_arr_filter.Length - 1];
                                }
                                else if (_count_afternoon == 1)
                                {
                                    // A lone afternoon time goes into whichever afternoon slot's
                                    // boundary it lies nearer to. With afternoon start 13:00,
                                    // shift end 17:00 and a time of 14:00, the gap is 1 hour
                                    // against 3, so it becomes afternoon in. At 15:00 the gaps tie
                                    // at 2 hours and it becomes afternoon out.
                                    DateTime _check_time = _arr_filter[_count_morning + _count_break];
                                    if ((_check_time - _shift_times[2]) < (_shift_times[3] - _check_time))
                                    {
                                        _arr_time[2] = _check_time;
                                    }
                                    else
                                    {
                                        _arr_time[3] = _check_time;
                                    }
                                }
                            }
                            else if (_count_afternoon >= 2)
                            {
                                // With no morning times, the single break time is taken as morning
                                // out, the next time as afternoon in and the last as afternoon
                                // out.
                                _arr_time[1] = _arr_filter[0];
                                _arr_time[2] = _arr_filter[_count_break];
                                _arr_time[3] = _arr_filter[_arr_filter.Length - 1];
                            }
                            else if (_count_afternoon == 1)
                            {
                                // The break time becomes afternoon in, and the single afternoon
                                // time becomes afternoon out.
                                _arr_time[2] = _arr_filter[0];
                                _arr_time[3] = _arr_filter[_arr_filter.Length - 1];
                            }
                            else
                            {
                                // Only a break time exists, so it is recorded as afternoon in.
                                _arr_time[2] = _arr_filter[0];
                            }
                        }
                        else
                        {
                            // Without break times, morning and afternoon are filled independently.
                            // With two or more morning times, the first is morning in. The last
                            // becomes morning out when the count is even or when no afternoon
                            // times follow, so an odd count with afternoon times leaves morning
                            // out blank.
                            if (_count_morning >= 2)
                            {
                                _arr_time[0] = _arr_filter[0];
                                if (_count_morning % 2 == 0)
                                {
                                    _arr_time[1] = _arr_filter[_count_morning - 1];
                                }
                                else if (_count_afternoon == 0)
                                {
                                    _arr_time[1] = _arr_filter[_count_morning - 1];
                                }
                            }
                            else if (_count_morning == 1)
                            {
                                // A single morning time is taken as morning out only when there is
                                // no in code and no afternoon time; otherwise it is morning in.
                                if (_in_code == string.Empty && _count_afternoon == 0)
                                {
                                    _arr_time[1] = _arr_filter[0];
                                }
                                else
                                {
                                    _arr_time[0] = _arr_filter[0];
                                }
                            }

                            // With two or more afternoon times, the first afternoon time becomes
                            // afternoon in only when the morning count is even, which includes
                            // zero. The last time always becomes afternoon out.
                            if (_count_afternoon >= 2)
                            {
                                if (_count_morning % 2 == 0)
                                {
                                    _arr_time[2] = _arr_filter[_count_morning];
                                }
                                else if (_count_morning == 0)
                                {
                                    _arr_time[2] = _arr_filter[_count_morning];
                                }
                                _arr_time[3] = _arr_filter[_arr_filter.Length - 1];
                            }
                            else if (_count_afternoon == 1)
                            {
                                // A single afternoon time sits at index _count_morning. It becomes
                                // afternoon in when there is no out code and no morning time, or
                                // when the shift is not fixed and the time is nearer the afternoon
                                // start than the shift end. Otherwise it is afternoon out.
                                if (_out_code == string.Empty && _count_morning == 0)
                                {
                                    _arr_time[2] = _arr_filter[_count_morning];
                                }
                                else if (!_is_fixed && (_arr_filter[_count_morning] - _shift_times[2]) < (_shift_times[3] - _arr_filter[_count_morning]))
                                {
                                    _arr_time[2] = _arr_filter[_count_morning];
                                }
                                else
                                {
                                    _arr_time[3] = _arr_filter[_count_morning];
                                }
                            }
                        }

                        // Durations are computed only from two or more filtered times; otherwise
                        // work and extra time stay zero. Which formula applies depends on whether
                        // the in code, the out code, or both are set.
                        if (_arr_filter.Length >= 2)
                        {
                            if (_in_code != string.Empty && _out_code != string.Empty)
                            {
                                if (_is_fixed)
                                {
                                    if (!_has_break)
                                    {
                                        // A fixed shift without a break is measured from the first
                                        // to the last filtered time, ignoring the slots.
                                        _work_time = calculate_work_time(_arr_filter[0], _arr_filter[_arr_filter.Length - 1], _shift_times[0], _shift_times[1], _shift_times[2], _shift_times[3]);
                                    }
                                    else
                                    {
                                        // A fixed shift with a break adds the morning pair and the
                                        // afternoon pair, each only when both of its slots were
                                        // filled.
                                        if (_arr_time[0] != _default_time && _arr_time[1] != _default_time)
                                        {
                                            _work_time = calculate_work_time(_arr_time[0], _arr_time[1], _shift_times[0], _shift_times[1], _shift_times[2], _shift_times[3]);
                                        }
                                        if (_arr_time[2] != _default_time && _arr_time[3] != _default_time)
                                        {
                                            _work_time += calculate_work_time(_arr_time[2], _arr_time[3], _shift_times[0], _shift_times[1], _shift_times[2], _shift_times[3]);
                                        }
                                    }
                                }
                                else if (_arr_filter.Length % 2 == 0)
                                {
                                    // A non-fixed shift with an even count of filtered times
                                    // alternates consecutive pairs between work and extra time.
                                    // With four times, indexes 0 to 1 are work, 1 to 2 are extra
                                    // and 2 to 3 are work. An odd count leaves both totals at
                                    // zero.
                                    for (int i = 0; i < _arr_filter.Length - 1; i++)
                                    {
                                        if (i % 2 == 0)
                                        {
                                            _work_time += calculate_work_time(_arr_filter[i], _arr_filter[i + 1], _shift_times[0], _shift_times[1], _shift_times[2], _shift_times[3]);
                                        }
                                        else
                                        {
                                            _extra_time += calculate_work_time(_arr_filter[i], _arr_filter[i + 1], _shift_times[0], _shift_times[1], _shift_times[2], _shift_times[3]);
                                        }
                                    }
                                }
                            }
                            else if (_in_code != string.Empty)
                            {
                                if (_is_fixed)
                                {
                                    if (_arr_time[0] != _default_time && _arr_time[1] != _default_time)
                                    {
                                        // Only the morning half counts here, measured against the
                                        // shift start and the morning end.
                                        _work_time = calculate_half_work_time(_arr_time[0], _arr_time[1], _shift_times[0], _shift_times[1]);
                                    }
                                }
                                else
                                {
                                    // Counts the filtered times at or before the morning-out slot,
                                    // then pairs just those leading entries alternately into work
                                    // and extra time. An odd count, or fewer than two, adds
                                    // nothing.
                                    int _count_in = 0;
                                    for (int i = 0; i < _arr_filter.Length; i++)
                                    {
                                        if (_arr_filter[i].CompareTo(_arr_time[1]) <= 0)
                                        {
                                            _count_in++;
                                        }
                                    }
                                    if (_count_in >= 2 && _count_in % 2 == 0)
                                    {
                                        for (int i = 0; i < _count_in - 1; i++)
                                        {
                                            if (i % 2 == 0)
                                            {
                                                _work_time += calculate_half_work_time(_arr_filter[i], _arr_filter[i + 1], _shift_times[0], _shift_times[1]);
                                            }
                                            else
                                            {
                                                _extra_time += calculate_half_work_time(_arr_filter[i], _arr_filter[i + 1], _shift_times[0], _shift_times[1]);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (_out_code != string.Empty)
                            {
                                if (_is_fixed)
                                {
                                    if (_arr_time[2] != _default_time && _arr_time[3] != _default_time)
                                    {
                                        _work_time = calculate_half_work_time(_arr_time[2], _arr_time[3], _shift_times[2], _shift_times[3]);
                                    }
                                }
                                else
                                {
                                    // Times before the afternoon-in slot are counted so the
                                    // pairing can start at the first time at or after that slot.
                                    // The pairs alternate between work and extra time and are
                                    // measured against the afternoon start and the shift end.
                                    int _count_before = 0;
                                    int _count_out = 0;
                                    for (int i = 0; i < _arr_filter.Length; i++)
                                    {
                                        if (_arr_filter[i].CompareTo(_arr_time[2]) >= 0)
                                        {
                                            _count_out++;
                                        }
                                        else
                                        {
                                            _count_before++;
                                        }
                                    }
                                    if (_count_out >= 2 && _count_out % 2 == 0)
                                    {
                                        for (int i = 0; i < _count_out - 1; i++)
                                        {
                                            if (i % 2 == 0)
                                            {
                                                // Example: with three earlier times and four later
                                                // ones, indexes 3 to 4 are work, 4 to 5 are extra
                                                // and 5 to 6 are work.
                                                _work_time += calculate_half_work_time(_arr_filter[i + _count_before], _arr_filter[i + 1 + _count_before], _shift_times[2], _shift_times[3]);
                                            }
                                            else
                                            {
                                                _extra_time += calculate_half_work_time(_arr_filter[i + _count_before], _arr_filter[i + 1 + _count_before], _shift_times[2], _shift_times[3]);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // With neither code set, no work time is credited.
                                _work_time = 0;
                            }
                        }

                        // For a fixed shift without a break, the middle slots are reset to blank
                        // when both hold times later than the blank value but morning in or
                        // afternoon out is still blank. Work time was already computed above and
                        // is not changed by this step.
                        if (!_has_break && _is_fixed)
                        {
                            if (_arr_time[1].CompareTo(_default_value) > 0 && _arr_time[2].CompareTo(_default_value) > 0)
                            {
                                if (_arr_time[0].CompareTo(_default_value) == 0 || _arr_time[3].CompareTo(_default_value) == 0)
                                {
                                    _arr_time[1] = _default_value;
                                    _arr_time[2] = _default_value;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures are recorded in the error field with the contract id and passed to
                    // the exception manager rather than rethrown. Outputs keep whatever values
                    // were set before the failure.
                    error = _error_prefix + _contract_id;
                    base.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                }
            }
        }
        #endregion
    }
}
