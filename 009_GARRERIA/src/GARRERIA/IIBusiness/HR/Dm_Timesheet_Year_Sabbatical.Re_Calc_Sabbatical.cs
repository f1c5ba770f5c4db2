/*
 * Recalculates per-employee leave figures held in the object's DataTable for the period from
 * dayStart to dayEnd. It first loads a per-employee table from the database into DataSet, keyed by
 * the employee key column. It zeroes thirteen columns on each matching row and copies those values
 * onto it. Without calc_by_sql_config, each row then gets yearly, to-date, total and balance
 * columns computed from its dates and from fields such as baseYears, minYears, periodLength and
 * monthCount. With calc_by_sql_config, that arithmetic is skipped: UpdateData is called, and each
 * configured SQL text in mForm_Config fills one column of every row. The ref error string carries
 * the failure text, or a localized message after a successful config run.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.IIBusiness.PR;
using App.Helpers;

namespace GARRERIA.IIBusiness.HR
{
    public partial class Dm_Timesheet_Year_Sabbatical : ObjectBase
    {
        /// <summary>
        /// Returns false only when a configured query yields null or a value column of an
        /// unaccepted type. Every other path returns true, including a null DataTable, dayStart
        /// equal to dayEnd and an exception caught in the config branch. On false, error holds the
        /// config column name, a separator text and the reason.
        /// </summary>
        public bool Re_Calc_Sabbatical(bool calc_by_sql_config, ref string error)
        {
            // Holds the yearly base amount of the row being calculated; it is reset for each row
            // before a value is chosen.
            decimal sabbatical_so_thang = 0;
            if (DataTable != null)
            {
                // When dayStart equals dayEnd nothing is loaded or changed, and the method still
                // returns true.
                if (dayStart.CompareTo(dayEnd) != 0)
                {
                    // currentTime and currentDate are fields set once per call. currentDate is the
                    // server date capped at dayEnd, so a period already over is counted only up to
                    // its last day.
                    currentTime = Functions.GetShortDateTimeServer(GARRERIAMain);

                    currentDate = currentTime.Date;

                    if (currentDate.CompareTo(dayEnd) > 0)
                    {
                        currentDate = dayEnd;
                    }

                    DbCommand dbCommand = null;

                    string query = string.Empty;
                    // The query is built from string-table fragments with three named parameters.
                    // The dayEnd name appears twice in the text but is bound once below.
                    // configValueText is inserted as text through PopulateString rather than as a
                    // parameter.
                    query = StringTable.Get(155878) + GARRERIAMain.BuildParameterName(StringTable.Get(157044)) + StringTable.Get(157071)
                        + GARRERIAMain.BuildParameterName(StringTable.Get(15277)) + StringTable.Get(157162) + GARRERIAMain.BuildParameterName(StringTable.Get(157400))
                        + StringTable.Get(45089) + GARRERIAMain.BuildParameterName(StringTable.Get(157044)) + StringTable.Get(157431)
                        + Functions.PopulateString(configValueText);

                    // The filter condition is appended only for a non-empty employeeFilter. Its
                    // value is added under the same test further down, and the two tests must stay
                    // in step so that the placeholder and its value always appear together.
                    if (employeeFilter != string.Empty)
                    {
                        query += StringTable.Get(157583) + GARRERIAMain.BuildParameterName(StringTable.Get(10791));
                    }



                    // The closing fragment is appended after the optional filter condition.
                    query += StringTable.Get(157658);

                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);

                    GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(157400), DbType.Date, dayStart);

                    GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(157044), DbType.Date, dayEnd);

                    // The status parameter is the value returned by
                    // Hr_Default_Values.GetEmployee_Status_Default.
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(15277), DbType.String, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));

                    if (employeeFilter != string.Empty)
                    {
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(10791), DbType.String, employeeFilter);
                    }

                    // Clearing the named table before refilling it keeps rows from an earlier call
                    // out of the lookup table.
                    if (DataSet.Tables[StringTable.Get(157898)] != null)
                    {
                        DataSet.Tables[StringTable.Get(157898)].Clear();
                    }

                    // The same string-table key names the table that is cleared, filled and then
                    // read back.
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, StringTable.Get(157898));

                    DataTable dt_emp_read_from_view = DataSet.Tables[StringTable.Get(157898)];

                    // Making the key column the primary key is what lets Rows.Find look rows up
                    // below. Setting it throws if the query returns the same key twice or a null
                    // key.
                    dt_emp_read_from_view.PrimaryKey = new DataColumn[] { dt_emp_read_from_view.Columns[StringTable.Get(10791)] };

                    // nam_lam is the last day of currentDate's year; only rows whose start date
                    // column lies before it are calculated.
                    DateTime nam_lam = new DateTime(currentDate.Year, 12, 31);

                    foreach (DataRow dr in DataTable.Rows)
                    {
                        // Deleted rows are skipped because reading or writing their fields throws.
                        if (dr.RowState == DataRowState.Deleted)
                        {
                            continue;
                        }

                        // All thirteen columns that are copied from the loaded table are zeroed
                        // first. An employee with no row there, or with a null in a copied column,
                        // therefore ends with 0 rather than a value from an earlier run.
                        dr[StringTable.Get(133235)] = 0;

                        dr[StringTable.Get(133248)] = 0;
                        dr[StringTable.Get(133261)] = 0;
                        dr[StringTable.Get(133274)] = 0;
                        dr[StringTable.Get(133287)] = 0;
                        dr[StringTable.Get(133300)] = 0;
                        dr[StringTable.Get(133313)] = 0;
                        dr[StringTable.Get(133326)] = 0;
                        dr[StringTable.Get(133339)] = 0;
                        dr[StringTable.Get(133352)] = 0;

                        dr[StringTable.Get(133367)] = 0;
                        dr[StringTable.Get(133382)] = 0;
                        dr[StringTable.Get(105482)] = 0;

                        // The lookup uses this row's value in the key column; when it finds
                        // nothing, the row keeps the zeros set above.
                        DataRow drInsert = dt_emp_read_from_view.Rows.Find(dr[StringTable.Get(10791)]);

                        if (drInsert != null)
                        {
                            if (drInsert[StringTable.Get(157940)] != null)
                            {
                                if (drInsert[StringTable.Get(157940)] != System.DBNull.Value)
                                {
                                    dr[StringTable.Get(133235)] = drInsert[StringTable.Get(157940)];
                                }
                            }
                            if (drInsert[StringTable.Get(157945)] != null)
                            {
                                if (drInsert[StringTable.Get(157945)] != System.DBNull.Value)
                                {
                                    dr[StringTable.Get(133248)] = drInsert[StringTable.Get(157945)];
                                }
                            }
                            if (drInsert[StringTable.Get(157950)] != null)
                            {
                                if (drInsert[StringTable.Get(157950)] != System.DBNull.Value)
                                {
                                    dr[StringTable.Get(133261)] = drInsert[StringTable.Get(157950)];
                                }
                            }
                            if (drInsert[StringTable.Get(157955)] != null)
                            {
                                if (drInsert[StringTable.Get(157955)] != System.DBNull.Value)
                                {
                                    dr[StringTable.Get(133274)] = drInsert[StringTable.Get(157955)];
                                }
                            }
                            if (drInsert[StringTable.Get(157960)] != null)
                            {
                                if (drInsert[StringTable.Get(157960)] != System.DBNull.Value)
                                {
                                    dr[StringTable.Get(133287)] = drInsert[StringTable.Get(157960)];
                                }
                            }
                            if (drInsert[StringTable.Get(157965)] != null)
                            {
                                if (drInsert[StringTable.Get(157965)] != System.DBNull.Value)
                                {
                                    dr[StringTable.Get(133300)] = drInsert[StringTable.Get(157965)];
                                }
                            }
                            if (drInsert[StringTable.Get(157970)] != null)
                            {
                                if (drInsert[StringTable.Get(157970)] != System.DBNull.Value)
                                {
                                    dr[StringTable.Get(133313)] = drInsert[StringTable.Get(157970)];
                                }
                            }
                            if (drInsert[StringTable.Get(157975)] != null)
                            {
                                if (drInsert[StringTable.Get(157975)] != System.DBNull.Value)
                                {
                                    dr[StringTable.Get(133326)] = drInsert[StringTable.Get(157975)];
                                }
                            }
                            if (drInsert[StringTable.Get(157980)] != null)
                            {
                                if (drInsert[StringTable.Get(157980)] != System.DBNull.Value)
                                {
                                    dr[StringTable.Get(133339)] = drInsert[StringTable.Get(157980)];
                                }
                            }
                            if (drInsert[StringTable.Get(157985)] != null)
                            {
                                if (drInsert[StringTable.Get(157985)] != System.DBNull.Value)
                                {
                                    dr[StringTable.Get(133352)] = drInsert[StringTable.Get(157985)];
                                }
                            }
                            if (drInsert[StringTable.Get(157992)] != null)
                            {
                                if (drInsert[StringTable.Get(157992)] != System.DBNull.Value)
                                {
                                    dr[StringTable.Get(133367)] = drInsert[StringTable.Get(157992)];
                                }
                            }
                            if (drInsert[StringTable.Get(157999)] != null)
                            {
                                if (drInsert[StringTable.Get(157999)] != System.DBNull.Value)
                                {
                                    dr[StringTable.Get(133382)] = drInsert[StringTable.Get(157999)];
                                }
                            }
                            // This column is copied only when it is not DBNull. Otherwise the zero
                            // set above stays.
                            if (drInsert[StringTable.Get(158006)] != System.DBNull.Value)
                            {
                                dr[StringTable.Get(105482)] = drInsert[StringTable.Get(158006)];
                            }
                        }

                        // to_date starts at currentDate; only the non-config branch may move it.
                        DateTime to_date = currentDate;

                        // With calc_by_sql_config set, this loop only zeroes and copies the loaded
                        // columns and then calls EndEdit; the configured queries fill the rest
                        // afterwards.
                        if (!calc_by_sql_config)
                        {
                            // calculated stays false when the start date column is null or DBNull,
                            // or when that date is not before nam_lam; such rows fall into the
                            // zeroing block below.
                            bool calculated = false;

                            if (dr[StringTable.Get(105406)] != null)
                            {
                                if (dr[StringTable.Get(105406)] != System.DBNull.Value)
                                {
                                    DateTime ngay_bd_lam_view = Convert.ToDateTime(dr[StringTable.Get(105406)]);

                                    if (ngay_bd_lam_view.CompareTo(nam_lam) < 0)
                                    {
                                        // For a row whose status column differs from
                                        // Hr_Default_Values.EMPLOYEE_STATUS, counting ends at the
                                        // date in another row column instead of currentDate. The
                                        // same status test later moves such a row's balance out.
                                        if (dr[StringTable.Get(15277)].ToString() != Hr_Default_Values.EMPLOYEE_STATUS)
                                        {
                                            ngay_bd_lam_view = Convert.ToDateTime(dr[StringTable.Get(15314)]);
                                            to_date = ngay_bd_lam_view.Date;
                                        }

                                        // A day below baseYears does not count its month, so
                                        // to_date moves to the last day of the previous month.
                                        // With baseYears 15, day 10 of month 3 becomes the last
                                        // day of month 2, and day 10 of month 1 becomes the last
                                        // day of month 12 of the previous year.
                                        if (to_date.Day < baseYears)
                                        {
                                            to_date = new DateTime(to_date.Year, to_date.Month, 1);

                                            to_date = to_date.AddDays(-1);
                                        }

                                        sabbatical_so_thang = 0;

                                        // The yearly base is the row's own value when it is above
                                        // zero. Otherwise it is firstPeriodLimit for rows whose
                                        // column equals Hr_Organization_Type.Direct, and
                                        // carryAmount for all others. A stored 0 or a negative
                                        // value therefore falls back to one of the two fields.
                                        if (Convert.ToDecimal(dr[StringTable.Get(105449)]) > decimal.Zero)
                                        {
                                            sabbatical_so_thang = Convert.ToDecimal(dr[StringTable.Get(105449)]);
                                        }
                                        else if (dr[StringTable.Get(133059)].ToString() == Hr_Organization_Type.Direct)
                                        {
                                            sabbatical_so_thang = firstPeriodLimit;
                                        }
                                        else
                                        {
                                            sabbatical_so_thang = carryAmount;
                                        }

                                        // from_date drives the monthly proration and ngay_lam_viec
                                        // drives the three month counts. Both start from the start
                                        // date column, read with GARRERIACultureInfo.
                                        DateTime from_date = Convert.ToDateTime(dr[StringTable.Get(105406)], GARRERIAMain.GARRERIACultureInfo);

                                        DateTime ngay_lam_viec = Convert.ToDateTime(dr[StringTable.Get(105406)], GARRERIAMain.GARRERIACultureInfo);

                                        // isLoaded replaces from_date, and isModified replaces
                                        // ngay_lam_viec, with the date in another column; each
                                        // flag changes only one of the two calculations.
                                        if (isLoaded)
                                        {
                                            ngay_bd_lam_view = Convert.ToDateTime(dr[StringTable.Get(18741)], GARRERIAMain.GARRERIACultureInfo);
                                            from_date = ngay_bd_lam_view.Date;
                                        }

                                        if (isModified)
                                        {
                                            ngay_bd_lam_view = Convert.ToDateTime(dr[StringTable.Get(18741)], GARRERIAMain.GARRERIACultureInfo);
                                            ngay_lam_viec = ngay_bd_lam_view.Date;
                                        }

                                        // A start before dayStart gets the full yearly base plus
                                        // toi_hien. A start inside the period gets only a prorated
                                        // base, and its toi_hien column is set to 0.
                                        if (from_date.CompareTo(dayStart) < 0)
                                        {
                                            // Take from month 9 and to month 3: 3 - 9 = -6, which
                                            // wraps to 6, and so_thang_lam_den_nam is 12 - 9 = 3.
                                            // When from_date.Day is below baseYears, the starting
                                            // month counts too, giving 7 and 4.
                                            decimal so_thang_lam_trong_nam = to_date.Month - from_date.Month;

                                            decimal so_thang_lam_den_nam = 12 - from_date.Month;

                                            if (so_thang_lam_trong_nam < decimal.Zero)
                                            {
                                                so_thang_lam_trong_nam = 12 + so_thang_lam_trong_nam;
                                            }

                                            if (from_date.Day < baseYears)
                                            {
                                                so_thang_lam_trong_nam = so_thang_lam_trong_nam + 1;

                                                so_thang_lam_den_nam = so_thang_lam_den_nam + 1;
                                            }

                                            // All three counts call MonthsBetween from
                                            // ngay_lam_viec with the same baseYears argument. They
                                            // run up to to_date, up to day 1 of the month before
                                            // ngay_lam_viec's month in to_date's year, and up to
                                            // the last day of to_date's year. For ngay_lam_viec in
                                            // month 1, the middle target is day 1 of month 12,
                                            // because AddMonths(-1) wraps the month.
                                            int so_nam_lam = MonthsBetween(ngay_lam_viec, to_date, baseYears);

                                            int so_du_1 = MonthsBetween(ngay_lam_viec, new DateTime(to_date.Year, ngay_lam_viec.AddMonths(-1).Month, 1), baseYears);

                                            int so_du_2 = MonthsBetween(ngay_lam_viec, new DateTime(to_date.Year, 12, 31), baseYears);

                                            // Each count is divided by 12 * minYears, truncated
                                            // toward zero by the int cast and capped at
                                            // periodLength. With minYears 5, 70 months give 70 /
                                            // 60 = 1.16…, so 1. 130 months give 2.16…, so 2,
                                            // unless periodLength is lower.
                                            decimal toi_hien = (decimal)so_nam_lam / (12 * minYears);

                                            decimal toi_hien_1 = (decimal)so_du_1 / (12 * minYears);

                                            decimal toi_hien_2 = (decimal)so_du_2 / (12 * minYears);

                                            toi_hien = (int)toi_hien;

                                            if (toi_hien > periodLength)
                                            {
                                                toi_hien = periodLength;
                                            }

                                            toi_hien_1 = (int)toi_hien_1;

                                            if (toi_hien_1 > periodLength)
                                            {
                                                toi_hien_1 = periodLength;
                                            }

                                            toi_hien_2 = (int)toi_hien_2;

                                            if (toi_hien_2 > periodLength)
                                            {
                                                toi_hien_2 = periodLength;
                                            }

                                            // toi_hien is stored in its own column whichever
                                            // formula follows.
                                            dr[StringTable.Get(105575)] = toi_hien;
                                            // With isValid, the to-date figure is base / 12 *
                                            // to_date.Month plus toi_hien * so_thang_lam_trong_nam
                                            // / 12. For example, base 12, month 6, toi_hien 1 and
                                            // so_thang_lam_trong_nam 6 give 6 + 0.5 = 6.5 before
                                            // Round_05. The yearly figure weights toi_hien_1 over
                                            // 12 - so_thang_lam_den_nam months and toi_hien_2 over
                                            // so_thang_lam_den_nam months.
                                            if (isValid)
                                            {
                                                dr[StringTable.Get(105655)] = Functions.Round_05(sabbatical_so_thang / 12 * to_date.Month + toi_hien * so_thang_lam_trong_nam / 12);
                                                dr[StringTable.Get(105616)] = Functions.Round_05(sabbatical_so_thang + toi_hien_1 * (12 - so_thang_lam_den_nam) / 12 + toi_hien_2 * so_thang_lam_den_nam / 12);
                                            }
                                            else
                                            {
                                                // Without isValid, the to-date figure holds the base
                                                // only. The yearly figure adds toi_hien whole and is
                                                // not passed through Round_05.
                                                dr[StringTable.Get(105655)] = Functions.Round_05(sabbatical_so_thang / 12 * to_date.Month);
                                                dr[StringTable.Get(105616)] = sabbatical_so_thang + toi_hien;
                                            }
                                        }
                                        else
                                        {
                                            dr[StringTable.Get(105575)] = 0;

                                            // Proration counts the months from the start month to
                                            // month 12, and from the start month to to_date's
                                            // month. It includes the start month only when
                                            // from_date.Day is below baseYears. For example, base
                                            // 12, start month 4 on an early day and to_date month
                                            // 6 give (12 - 4 + 1) * 12 / 12 = 9 and 12 / 12 * 3 =
                                            // 3.
                                            if (from_date.Day < baseYears)
                                            {
                                                dr[StringTable.Get(105616)] = Functions.Round_05((12 - from_date.Month + 1) * sabbatical_so_thang / 12);
                                                dr[StringTable.Get(105655)] = Functions.Round_05(sabbatical_so_thang / 12 * (to_date.Month - from_date.Month + 1));

                                            }
                                            else
                                            {
                                                dr[StringTable.Get(105616)] = Functions.Round_05((12 - from_date.Month) * sabbatical_so_thang / 12);
                                                dr[StringTable.Get(105655)] = Functions.Round_05(sabbatical_so_thang / 12 * (to_date.Month - from_date.Month));

                                            }
                                        }
                                        // The yearly figure is adjusted by adding one row column
                                        // and subtracting another; the total below uses the same
                                        // two columns.
                                        dr[StringTable.Get(105616)] = Convert.ToDecimal(dr[StringTable.Get(105616)]) + Convert.ToDecimal(dr[StringTable.Get(105499)]) - Convert.ToDecimal(dr[StringTable.Get(105540)]);

                                        // Only without isValid is the toi_hien column added to the
                                        // total, because with isValid toi_hien is already inside
                                        // the to-date figure. In the proration branch that column
                                        // is 0, so both forms give the same result there.
                                        if (isValid)
                                        {
                                            dr[StringTable.Get(105686)] = Convert.ToDecimal(dr[StringTable.Get(105499)]) + Convert.ToDecimal(dr[StringTable.Get(105655)]) - Convert.ToDecimal(dr[StringTable.Get(105540)]);
                                        }
                                        else
                                        {
                                            dr[StringTable.Get(105686)] = Convert.ToDecimal(dr[StringTable.Get(105499)]) + Convert.ToDecimal(dr[StringTable.Get(105655)]) + Convert.ToDecimal(dr[StringTable.Get(105575)]) - Convert.ToDecimal(dr[StringTable.Get(105540)]);
                                        }

                                        // The balance is the total minus two used amounts plus one
                                        // added amount. Unlike the reset at 362, it includes the
                                        // added column.
                                        dr[StringTable.Get(105697)] = Convert.ToDecimal(dr[StringTable.Get(105686)]) - Convert.ToDecimal(dr[StringTable.Get(105482)]) - Convert.ToDecimal(dr[StringTable.Get(133397)]) + Convert.ToDecimal(dr[StringTable.Get(133518)]);

                                        // EndEdit is called here and again after the branch for
                                        // every row.
                                        dr.EndEdit();

                                        calculated = true;
                                    }
                                }
                            }

                            if (!calculated)
                            {
                                // A row that was not calculated gets its computed figures, its two
                                // adjustment columns and both moved-balance columns set to zero,
                                // so nothing from an earlier run survives.
                                dr[StringTable.Get(105575)] = 0;
                                dr[StringTable.Get(105616)] = 0;
                                dr[StringTable.Get(105655)] = 0;
                                dr[StringTable.Get(105499)] = 0;
                                dr[StringTable.Get(105540)] = 0;
                                dr[StringTable.Get(133397)] = 0;
                                dr[StringTable.Get(133442)] = 0;
                                dr[StringTable.Get(105686)] = 0;

                                dr[StringTable.Get(105697)] = Convert.ToDecimal(dr[StringTable.Get(105686)]) - Convert.ToDecimal(dr[StringTable.Get(105482)]) - Convert.ToDecimal(dr[StringTable.Get(133397)]);
                            }

                            //Điều kiện áp dụng phép TNC

                            if (monthCount > 0)
                            {
                                // Each of the three figures is reduced by monthCount only when it
                                // is at least monthCount, so this step never makes one negative.
                                // With monthCount 2, values 5, 1.5 and 3 become 3, 1.5 and 1. The
                                // balance is then recomputed from the new total, including the
                                // added column. Calculated and reset rows both pass through this
                                // step.
                                if (Convert.ToDecimal(dr[StringTable.Get(105616)]) >= monthCount)
                                {
                                    dr[StringTable.Get(105616)] = Convert.ToDecimal(dr[StringTable.Get(105616)]) - monthCount;
                                }

                                if (Convert.ToDecimal(dr[StringTable.Get(105655)]) >= monthCount)
                                {
                                    dr[StringTable.Get(105655)] = Convert.ToDecimal(dr[StringTable.Get(105655)]) - monthCount;
                                }

                                if (Convert.ToDecimal(dr[StringTable.Get(105686)]) >= monthCount)
                                {
                                    dr[StringTable.Get(105686)] = Convert.ToDecimal(dr[StringTable.Get(105686)]) - monthCount;
                                }

                                dr[StringTable.Get(105697)] = Convert.ToDecimal(dr[StringTable.Get(105686)]) - Convert.ToDecimal(dr[StringTable.Get(105482)]) - Convert.ToDecimal(dr[StringTable.Get(133397)]) + Convert.ToDecimal(dr[StringTable.Get(133518)]);
                            }

                            // For a row whose status differs from EMPLOYEE_STATUS, a nonzero
                            // balance is moved out. It is written to one column, added to another,
                            // and the balance is set to 0. A balance of 2.5 with 1 already in the
                            // second column leaves 2.5, 3.5 and 0; a negative balance moves the
                            // same way.
                            if (dr[StringTable.Get(15277)].ToString() != Hr_Default_Values.EMPLOYEE_STATUS)
                            {
                                if (Convert.ToDecimal(dr[StringTable.Get(105697)]) != decimal.Zero)
                                {
                                    dr[StringTable.Get(133442)] = dr[StringTable.Get(105697)];

                                    dr[StringTable.Get(133397)] = Convert.ToDecimal(dr[StringTable.Get(105697)]) + Convert.ToDecimal(dr[StringTable.Get(133397)]);

                                    dr[StringTable.Get(105697)] = 0;
                                }
                            }

                            // This column is the yearly figure minus the copied used amount plus
                            // the added column. It is computed after the monthCount step, so it
                            // reflects that deduction.
                            dr[StringTable.Get(133499)] = Convert.ToDecimal(dr[StringTable.Get(105616)]) - Convert.ToDecimal(dr[StringTable.Get(105482)]) + Convert.ToDecimal(dr[StringTable.Get(133518)]);
                        }


                        // EndEdit closes edits on every non-deleted row, including rows on the
                        // config path.
                        dr.EndEdit();
                    }

                    // The configured queries run only after the loop above, so the zeroed and
                    // copied values are already in place; UpdateData is called before the first
                    // query.
                    if (calc_by_sql_config)
                    {
                        try
                        {
                            UpdateData();

                            foreach (DataRow dr in mForm_Config.DataTable.Rows)
                            {
                                // Only config rows whose SQL text has more than one non-blank
                                // character are run, and only for target columns of the two
                                // accepted types. Other config rows are skipped without any
                                // message.
                                if (dr[StringTable.Get(77050)].ToString().Trim().Length > 1)
                                {
                                    if (DataTable.Columns[dr[StringTable.Get(20651)].ToString()].DataType == Type.GetType(StringTable.Get(158017)) || DataTable.Columns[dr[StringTable.Get(20651)].ToString()].DataType == Type.GetType(StringTable.Get(41320)))
                                    {
                                        string query_sql = dr[StringTable.Get(77050)].ToString();

                                        // Two placeholder texts in the SQL are replaced with
                                        // dayEnd and dayStart, both formatted with the same format
                                        // string.
                                        query_sql = query_sql.Replace(StringTable.Get(158046), dayEnd.ToString(StringTable.Get(158065)));

                                        query_sql = query_sql.Replace(StringTable.Get(158086), dayStart.ToString(StringTable.Get(158065)));

                                        // error is cleared before each query, so any message from
                                        // Execute_SQl_Column belongs to this column.
                                        error = string.Empty;

                                        DataTable dt_tmp = Pr_Employee_Salary_Eva_Config.Execute_SQl_Column(GARRERIAMain, query_sql, ref error);

                                        // A null result ends the whole call with false; columns
                                        // filled by earlier config rows keep their new values.
                                        if (dt_tmp == null)
                                        {
                                            error = dr[StringTable.Get(20651)].ToString() + StringTable.Get(158109) + error;

                                            return false;
                                        }

                                        // The result's second column must have one of the listed
                                        // types for the target column's type; any other type ends
                                        // the call with false and puts the SQL text in error. Each
                                        // query must therefore return at least two columns, with
                                        // the value in the second.
                                        if (DataTable.Columns[dr[StringTable.Get(20651)].ToString()].DataType == Type.GetType(StringTable.Get(158017)))
                                        {
                                            if (dt_tmp.Columns[1].DataType != Type.GetType(StringTable.Get(158017)))
                                            {
                                                if (dt_tmp.Columns[1].DataType != Type.GetType(StringTable.Get(158130)))
                                                {
                                                    if (dt_tmp.Columns[1].DataType != Type.GetType(StringTable.Get(41366)))
                                                    {
                                                        if (dt_tmp.Columns[1].DataType != Type.GetType(StringTable.Get(158155)))
                                                        {
                                                            error = StringTable.Get(158180) + query_sql;

                                                            error = dr[StringTable.Get(20651)].ToString() + StringTable.Get(158109) + error;

                                                            return false;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        if (DataTable.Columns[dr[StringTable.Get(20651)].ToString()].DataType == Type.GetType(StringTable.Get(41366)))
                                        {
                                            if (dt_tmp.Columns[1].DataType != Type.GetType(StringTable.Get(41366)))
                                            {
                                                if (dt_tmp.Columns[1].DataType != Type.GetType(StringTable.Get(158155)))
                                                {
                                                    error = StringTable.Get(158279) + query_sql;

                                                    error = dr[StringTable.Get(20651)].ToString() + StringTable.Get(158109) + error;

                                                    return false;
                                                }
                                            }
                                        }

                                        if (DataTable.Columns[dr[StringTable.Get(20651)].ToString()].DataType == Type.GetType(StringTable.Get(63129)))
                                        {
                                            if (dt_tmp.Columns[1].DataType != Type.GetType(StringTable.Get(63129)))
                                            {

                                                if (dt_tmp.Columns[1].DataType != Type.GetType(StringTable.Get(158382)))
                                                {
                                                    error = StringTable.Get(158405) + query_sql;

                                                    error = dr[StringTable.Get(20651)].ToString() + StringTable.Get(158109) + error;

                                                    return false;
                                                }
                                            }

                                        }

                                        // Each live row is matched to the result through Rows.Find
                                        // on its key value, which needs dt_tmp to carry a primary
                                        // key. A row with no match gets 0 in the target column.
                                        foreach (DataRow dr_cl in DataTable.Rows)
                                        {
                                            if (dr_cl.RowState == DataRowState.Deleted)
                                            {
                                                continue;
                                            }

                                            DataRow dr_f;

                                            dr_f = dt_tmp.Rows.Find(dr_cl[StringTable.Get(10791)]);

                                            if (dr_f != null)
                                            {
                                                dr_cl[dr[StringTable.Get(20651)].ToString()] = dr_f[1];
                                            }
                                            else
                                            {
                                                dr_cl[dr[StringTable.Get(20651)].ToString()] = 0;
                                            }

                                            dr_cl.EndEdit();
                                        }
                                    }
                                }
                            }

                            // On success error is set to a localized message, so a non-empty error
                            // does not mean failure; callers must check the return value.
                            error = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(158519), StringTable.Get(158554));
                        }
                        catch (Exception ex)
                        {
                            // An exception anywhere in the config branch, including in UpdateData,
                            // is passed to ExceptionManager.ProcessException, and the method then
                            // returns true.
                            GARRERIAMain.ExceptionManager.ProcessException(ex);
                        }
                    }
                }
            }

            return true;
        }


    }
}
