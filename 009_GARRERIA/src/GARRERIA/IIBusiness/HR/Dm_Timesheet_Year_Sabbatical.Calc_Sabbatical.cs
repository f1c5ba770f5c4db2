/*
 * Builds a per-employee sabbatical entitlement table for one calculation date. It first reads the
 * rule settings from the system variables. It then assembles a SQL command from named text
 * fragments, with parameters for the month window, the year and the default employee status, and
 * loads the result. Each row that has an entitlement date before the end of the year is then
 * updated in memory: a base annual count is chosen, service months are counted against a
 * day-of-month cutoff, and these become capped whole-year extras. From them the earned, balance,
 * before-round and grant columns are written. An optional fixed deduction is applied to every
 * non-deleted row before the table is returned.
 */
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Data;
using System.Data.Common;
namespace GARRERIA.IIBusiness.HR
{
    public partial class Dm_Timesheet_Year_Sabbatical:ObjectBase
    {
        /// <summary>
        /// date_cal sets both the month window and the year of the calculation. condition is
        /// appended to the SQL text after its employee-code column name is replaced with the
        /// query's alias. The loaded rows are updated in place and the same table is returned.
        /// </summary>
        public static DataTable Calc_Sabbatical(DateTime date_cal, GARRERIAMain garreriaMain, string condition)
        {
            DataTable dtb;
            // Default annual counts: the first is used for rows whose organisation type equals
            // Hr_Organization_Type.Direct, the second for all other types. Either applies only
            // when the row's own yearly count is not positive.
            decimal org_dir_count = Convert.ToDecimal(garreriaMain.SystemVars["Timesheet_Sabbatical_Annual_Dir"]);
            decimal org_ind_count = Convert.ToDecimal(garreriaMain.SystemVars["Timesheet_Sabbatical_Annual_Undir"]);
            string sabbback_position = garreriaMain.SystemVars["Timesheet_Sabbatical_PositionCatID_Back"].ToString();
            // All single quotes are removed, and then the first and last characters are dropped
            // when more than two remain. For example, "'(A,B)'" becomes "(A,B)" and then "A,B".
            sabbback_position = sabbback_position.Replace("'", "");
            if (sabbback_position.Length > 2)
            {
                sabbback_position = sabbback_position.Substring(1, sabbback_position.Length - 2);
            }
            // Day-of-month cutoff used by every date comparison below. With a cutoff of 15, a date
            // on day 10 counts its own month and a date on day 20 counts one more.
            int dayStandard = (int)garreriaMain.SystemVars["Timesheet_Sabbatical_Day_Standard"];
            int monthStandard = (int)garreriaMain.SystemVars["Timesheet_Sabbatical_Month_Standard"];
            int countBack61 = (int)garreriaMain.SystemVars["Timesheet_Sabbatical_Base_61_Count_Day"];
            int countBack65 = (int)garreriaMain.SystemVars["Timesheet_Sabbatical_Base_65_Count_Day"];
            // A fixed amount subtracted from the earned and before-round values at the end. It is
            // applied only when it is greater than zero, and only to values that are at least this
            // amount.
            int comRound = (int)garreriaMain.SystemVars["Timesheet_Sabbatical_ComRound"];
            // These two flags make the start dates for the yearly proration and the service-month
            // count read the resign-date column instead of the entitlement date.
            bool resignDate = Convert.ToBoolean(garreriaMain.SystemVars["Timesheet_Sabbatical_ResignDate"]);
            bool lastWorkingDate = Convert.ToBoolean(garreriaMain.SystemVars["Timesheet_Sabbatical_LastWorkingDate"]);
            // Upper limit for each whole-year extra count computed from service months.
            int countMaxYear = (int)garreriaMain.SystemVars["Timesheet_Sabbatical_Max_Year"];
            // Selects which set of earned and balance formulas is used. It also decides whether
            // the extra days are already inside earned or are added later into before-round.
            bool groupRound = Convert.ToBoolean(garreriaMain.SystemVars["Timesheet_Sabbatical_GroupRound"]);
            string employee_status = Hr_Default_Values.GetEmployee_Status_Default(garreriaMain);

            DbCommand cmd = null;
            string strCommand = string.Empty;
            // Month window around date_cal. For example, 2024-02-17 gives 2024-02-01 to
            // 2024-02-29, and the year start is 2024-01-01.
            DateTime fromDate = new DateTime(date_cal.Year, date_cal.Month, 1);
            DateTime toDate = fromDate.AddMonths(1).AddDays(-1);
            DateTime beginYearDate = new DateTime(date_cal.Year, 1, 1);

            // Fragments alternate with parameter placeholders made by BuildParameterName. The
            // date-of-calculation placeholder appears three times, and the year and
            // employee-status placeholders appear twice each. countBack65 is inserted as literal
            // text rather than as a parameter.
            strCommand =
            ConstantBase.GetName(f_sql_sabbatical_part_01_string) + countBack65.ToString() +
            ConstantBase.GetName(f_sql_sabbatical_part_02_string) + garreriaMain.BuildParameterName(ConstantBase.GetName(f_database_param_datecal_string)) +
            ConstantBase.GetName(f_sql_sabbatical_part_03_string) + garreriaMain.BuildParameterName(ConstantBase.GetName(f_database_param_datecal_string)) +
            ConstantBase.GetName(f_sql_sabbatical_part_04_string) + garreriaMain.BuildParameterName(ConstantBase.GetName(f_database_param_datecal_string)) +
            ConstantBase.GetName(f_sql_sabbatical_part_05_string) + garreriaMain.BuildParameterName(ConstantBase.GetName(f_database_param_beginyeardate_string)) +
            ConstantBase.GetName(f_sql_sabbatical_part_06_string) + garreriaMain.BuildParameterName(ConstantBase.GetName(f_database_param_todate_string)) +
            ConstantBase.GetName(f_sql_sabbatical_part_07_string) + Functions.PopulateString(sabbback_position) +
            ConstantBase.GetName(f_sql_sabbatical_part_08_string) + garreriaMain.BuildParameterName(ConstantBase.GetName(f_database_param_sabbbacyear_string)) +
            ConstantBase.GetName(f_sql_sabbatical_part_09_string) + garreriaMain.BuildParameterName(ConstantBase.GetName(f_database_param_sabbbacyear_string)) +
            ConstantBase.GetName(f_sql_sabbatical_part_10_string) + garreriaMain.BuildParameterName(ConstantBase.GetName(f_database_param_employeestatus_string)) +
            ConstantBase.GetName(f_sql_sabbatical_part_11_string) + garreriaMain.BuildParameterName(ConstantBase.GetName(f_database_param_employeestatus_string)) +
            ConstantBase.GetName(f_sql_sabbatical_part_12_string) + garreriaMain.BuildParameterName(ConstantBase.GetName(f_database_param_todate_string)) +
            ConstantBase.GetName(f_sql_sabbatical_part_13_string) + condition.Replace(ConstantBase.GetName(f_database_column_empcode_string), ConstantBase.GetName(f_sql_sabbatical_empcode_alias_string));

            // The closing fragment must follow the caller's condition, so it is appended last.
            strCommand = strCommand + ConstantBase.GetName(f_sql_sabbatical_end_string);
            cmd = garreriaMain.DbMain.GetSqlStringCommand(strCommand);
            // Parameters are bound by the same names used for the placeholders. The year parameter
            // takes toDate.Year, which always equals date_cal.Year because toDate is in the same
            // month.
            garreriaMain.DbMain.AddInParameter(cmd, ConstantBase.GetName( f_database_param_datecal_string), DbType.Date, date_cal);
            garreriaMain.DbMain.AddInParameter(cmd, ConstantBase.GetName( f_database_param_fromdate_string), DbType.Date, fromDate);
            garreriaMain.DbMain.AddInParameter(cmd, ConstantBase.GetName( f_database_param_todate_string), DbType.Date, toDate);
            garreriaMain.DbMain.AddInParameter(cmd, ConstantBase.GetName( f_database_param_beginyeardate_string), DbType.Date, beginYearDate);
            garreriaMain.DbMain.AddInParameter(cmd, ConstantBase.GetName( f_database_param_sabbbacyear_string), DbType.Int32, toDate.Year);
            garreriaMain.DbMain.AddInParameter(cmd, ConstantBase.GetName( f_database_param_employeestatus_string), DbType.String, employee_status);

            dtb = garreriaMain.DbMain.LoadDataTable(cmd, ConstantBase.GetName( f_database_empty_table_string));

            // Keys the table by employee code. Setting the key throws if the loaded rows contain
            // duplicate or null employee codes.
            dtb.PrimaryKey = new DataColumn[] { dtb.Columns[ConstantBase.GetName( f_database_column_empcode_string)] };

            decimal org_count = 0;


            if (dtb != null)
            {
                if (fromDate.CompareTo(toDate) != 0)
                {
                    // The time part of date_cal is dropped, and the result is kept no later than
                    // the month's last day.
                    DateTime tempdate = date_cal.Date;
                    if (tempdate.CompareTo(toDate)>0)
                    {
                        tempdate = toDate;
                    }
                    // 31 December of the calculation year. Only rows whose entitlement date falls
                    // before this day get the entitlement arithmetic.
                    DateTime date = new DateTime(tempdate.Year,12,31);
                    foreach (DataRow row in dtb.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            // date55 is the reference date for month counts. If its day is below
                            // the cutoff, it moves to the last day of the previous month so the
                            // current month is not counted. For example, with a cutoff of 15,
                            // 2024-03-10 becomes 2024-02-29.
                            DateTime date55 = tempdate;
                            if ((row[ConstantBase.GetName( f_base_field_sabbback_entitle_string)] != null) && (row[ConstantBase.GetName( f_base_field_sabbback_entitle_string)] != DBNull.Value))
                            {
                                if (Convert.ToDateTime(row[ConstantBase.GetName( f_base_field_sabbback_entitle_string)]).CompareTo(date) < 0)
                                {
                                    if (date55.Day < dayStandard)
                                    {
                                        date55 = new DateTime(date55.Year, date55.Month, 1);
                                        date55 = date55.AddDays(-1);
                                    }
                                    org_count = 0;
                                    // A positive yearly count stored on the row takes precedence
                                    // over the organisation-type defaults.
                                    if (Convert.ToDecimal(row[ConstantBase.GetName( f_database_column_org_count_year_string)]) > 0)
                                    {
                                        org_count = Convert.ToDecimal(row[ConstantBase.GetName( f_database_column_org_count_year_string)]);

                                    }
                                    else
                                    {
                                        if (row[ConstantBase.GetName( f_base_field_organizationtype_string)].ToString() == Hr_Organization_Type.Direct)
                                        {
                                            org_count = org_dir_count;
                                        }
                                        else
                                        {
                                            org_count = org_ind_count;
                                        }
                                    }
                                    // date44 drives the yearly proration and date45 drives the
                                    // service-month counts. Both start as the entitlement date and
                                    // may be replaced by the resign date if the flags above are
                                    // set.
                                    DateTime date44 = Convert.ToDateTime(row[ConstantBase.GetName( f_base_field_sabbback_entitle_string)]);
                                    DateTime date45 = Convert.ToDateTime(row[ConstantBase.GetName( f_base_field_sabbback_entitle_string)]);

                                    if (resignDate)
                                    {
                                        date44 = Convert.ToDateTime(row[ConstantBase.GetName( f_database_column_resigndate_string)]).Date;
                                    }
                                    if (lastWorkingDate)
                                    {
                                        date45 = Convert.ToDateTime(row[ConstantBase.GetName( f_database_column_resigndate_string)]).Date;
                                    }
                                    // If the start date falls before 1 January of this year,
                                    // full-year rules apply and service-based extras are added.
                                    // Otherwise only the months from the start date to the end of
                                    // this year are prorated.
                                    if (date44.CompareTo(beginYearDate) < 0)
                                    {
                                        // beginMonth counts the months from date44's month to
                                        // date55's month, wrapped into the range 0..11. CalMonth
                                        // counts the months left in the year after date44's month.
                                        // Example: months 9 and 3 give -6, which wraps to 6, and
                                        // CalMonth is 3. If date44's day is below the cutoff, both
                                        // values gain one, giving 7 and 4.
                                        decimal beginMonth = date55.Month - date44.Month;
                                        decimal CalMonth = 12 - (date44.Month);
                                        if (beginMonth < 0)
                                        {
                                            beginMonth = 12M + beginMonth;
                                        }
                                        if (date44.Day < dayStandard)
                                        {
                                            beginMonth = beginMonth + 1;
                                            CalMonth = CalMonth + 1;
                                        }

                                        int addMonthYears = 0;
                                        // Service months from date45 to date55, computed as the
                                        // absolute month difference minus one. One month is added
                                        // if date45's day is below the cutoff and another if
                                        // date55's day is above it. Example with a cutoff of 15:
                                        // 2015-06-10 to 2024-03-20 gives 24291 - 24186 - 1 = 104,
                                        // then 105, then 106.
                                        addMonthYears = ((((date55.Year * 0x0c) + date55.Month) - (((date45.Year * 0x0c) + date45.Month)) - 1));
                                        if (date45.Day < dayStandard)
                                        {
                                            addMonthYears = addMonthYears + 1;
                                        }
                                        if (date55.Day > dayStandard)
                                        {
                                            addMonthYears = addMonthYears + 1;
                                        }

                                        int addMonthYears_claim = 0;
                                        // The claim count is measured to the first day of the
                                        // month before date45's month, in date55's year. A January
                                        // date45 therefore measures to December of that year.
                                        // Because this day is 1, the second increment applies only
                                        // when the cutoff is 0 or less.
                                        fromDate = new DateTime(date55.Year, date45.AddMonths(-1).Month, 1);
                                        addMonthYears_claim = (((((fromDate.Year * 0x0c) + fromDate.Month)) - (((date45.Year * 0x0c) + date45.Month))) - 1);
                                        if (date45.Day < dayStandard)
                                        {
                                            addMonthYears_claim = addMonthYears_claim + 1;
                                        }
                                        if (fromDate.Day > dayStandard)
                                        {
                                            addMonthYears_claim = addMonthYears_claim + 1;
                                        }

                                        int nextSabbyearMonth = 0;
                                        // The next-year count is measured to 31 December of
                                        // date55's year. Day 31 exceeds any cutoff below 31, so it
                                        // normally gains one month.
                                        fromDate = new DateTime(date55.Year, 12, 31);
                                        nextSabbyearMonth = (((((fromDate.Year * 0x0c) + fromDate.Month)) - (((date45.Year * 0x0c) + date45.Month))) - 1);
                                        if (date45.Day < dayStandard)
                                        {
                                            nextSabbyearMonth = nextSabbyearMonth + 1;
                                        }
                                        if (fromDate.Day > dayStandard)
                                        {
                                            nextSabbyearMonth = nextSabbyearMonth + 1;
                                        }

                                        // Months are divided by 12 times monthStandard, then
                                        // truncated toward zero by the int cast and capped.
                                        // Example: 106 / (12 * 5) = 1.77, which becomes 1.
                                        decimal countDay = (decimal)addMonthYears / (12 * monthStandard);
                                        decimal countDay_claim = (decimal)addMonthYears_claim / (12 * monthStandard);
                                        decimal countDay_next = (decimal)nextSabbyearMonth / (12 * monthStandard);

                                        countDay = (int)countDay;
                                        if (countDay > countMaxYear)
                                        {
                                            countDay = countMaxYear;
                                        }
                                        countDay_claim = (int)countDay_claim;
                                        if (countDay_claim > countMaxYear)
                                        {
                                            countDay_claim = countMaxYear;
                                        }

                                        countDay_next = (int)countDay_next;
                                        if (countDay_next > countMaxYear)
                                        {
                                            countDay_next = countMaxYear;
                                        }

                                        // Whole-year extra days. The non-grouped formulas add this
                                        // value into before-round later.
                                        row[ConstantBase.GetName(f_base_field_countafterround_string)] = countDay;


                                        // In grouped mode, earned prorates the base count by
                                        // date55's month and the extras by beginMonth. Balance
                                        // uses the claim extras for the first 12 - CalMonth months
                                        // and the next-year extras for the remaining CalMonth
                                        // months. Example: a base of 12, month 3, an extra of 1
                                        // and beginMonth 6 give 3 + 0.5, which is passed to
                                        // Round_05.
                                        if (groupRound)
                                        {
                                            row[ConstantBase.GetName(f_base_field_sabbbackearned_string)] = Functions.Round_05(org_count / 12 * date55.Month + countDay * beginMonth / 12);
                                            row[ConstantBase.GetName(f_database_column_sabbbackbalance_string)] = Functions.Round_05(org_count + countDay_claim * (12 - CalMonth) / 12 + countDay_next * CalMonth / 12);
                                        }
                                        else
                                        {
                                            // Earned holds only the prorated base count here. The
                                            // balance adds the extras without rounding.
                                            row[ConstantBase.GetName(f_base_field_sabbbackearned_string)] = Functions.Round_05(org_count / 12 * date55.Month);
                                            row[ConstantBase.GetName(f_database_column_sabbbackbalance_string)] = org_count + countDay;
                                        }
                                    }
                                    else
                                    {
                                        // No service extras are given to someone who started this
                                        // year. The start month counts when its day is below the
                                        // cutoff. Example: a base of 12, a start of 2024-05-10 and
                                        // a cutoff of 15 give a balance of (12 - 5 + 1) * 12 / 12
                                        // = 8. With date55 in month 8, earned is 12 / 12 * (8 - 5
                                        // + 1) = 4.
                                        row[ConstantBase.GetName(f_base_field_countafterround_string)] = 0;
                                        if (date44.Day < dayStandard)
                                        {
                                            row[ConstantBase.GetName(f_database_column_sabbbackbalance_string)] = Functions.Round_05((12 - date44.Month + 1) * org_count / 12);
                                            row[ConstantBase.GetName(f_base_field_sabbbackearned_string)] = Functions.Round_05(org_count / 12 * (date55.Month - date44.Month + 1));
                                        }
                                        else
                                        {
                                            row[ConstantBase.GetName(f_database_column_sabbbackbalance_string)] = Functions.Round_05((12 - date44.Month) * org_count / 12);
                                            row[ConstantBase.GetName(f_base_field_sabbbackearned_string)] = Functions.Round_05(org_count / 12 * (date55.Month - date44.Month));
                                        }
                                    }
                                    // Balance is increased by the forwarded amount and reduced by
                                    // the amount taken. A DBNull in any of these columns makes
                                    // Convert.ToDecimal throw InvalidCastException.
                                    row[ConstantBase.GetName(f_database_column_sabbbackbalance_string)] = Convert.ToDecimal(row[ConstantBase.GetName(f_database_column_sabbbackbalance_string)]) + Convert.ToDecimal(row[ConstantBase.GetName(f_database_column_sabbbackforward_string)]) - Convert.ToDecimal(row[ConstantBase.GetName(f_database_column_takenbackbalance_string)]);
                                    // Grouped earned already includes the extras. The non-grouped
                                    // branch adds countafterround here so that both modes carry
                                    // the extras into before-round.
                                    if (groupRound)
                                    {
                                        row[ConstantBase.GetName(f_base_field_sabbbackbeforeround_string)] = Convert.ToDecimal(row[ConstantBase.GetName(f_base_field_sabbbackearned_string)]) + Convert.ToDecimal(row[ConstantBase.GetName(f_database_column_sabbbackforward_string)]) - Convert.ToDecimal(row[ConstantBase.GetName(f_database_column_takenbackbalance_string)]);
                                    }
                                    else
                                    {
                                        row[ConstantBase.GetName(f_base_field_sabbbackbeforeround_string)] = Convert.ToDecimal(row[ConstantBase.GetName(f_base_field_sabbbackearned_string)]) + Convert.ToDecimal(row[ConstantBase.GetName(f_database_column_sabbbackforward_string)]) + Convert.ToDecimal(row[ConstantBase.GetName(f_base_field_countafterround_string)]) - Convert.ToDecimal(row[ConstantBase.GetName(f_database_column_takenbackbalance_string)]);
                                    }
                                    // Grant is the before-round value minus the claimed amount,
                                    // plus the manual adjustment.
                                    row[ConstantBase.GetName(f_base_field_sabbbackgrant_string)] = Convert.ToDecimal(row[ConstantBase.GetName(f_base_field_sabbbackbeforeround_string)]) - Convert.ToDecimal(row[ConstantBase.GetName(f_base_field_claimed_string)]) + Convert.ToDecimal(row[ConstantBase.GetName(f_base_field_sabbback_adjust_string)]);
                                    row.EndEdit();
                                }
                            }

                            // This step runs for every non-deleted row, including rows skipped
                            // above. Grant is recomputed from the reduced before-round value.
                            // Example with a deduction of 1: an earned value of 3.5 becomes 2.5,
                            // while a before-round value of 0.5 stays unchanged.
                            if (comRound > 0)
                            {
                                if (Convert.ToDecimal(row[ConstantBase.GetName(f_base_field_sabbbackearned_string)]) >= comRound)
                                {
                                    row[ConstantBase.GetName(f_base_field_sabbbackearned_string)] = Convert.ToDecimal(row[ConstantBase.GetName(f_base_field_sabbbackearned_string)]) - comRound;
                                }
                                if (Convert.ToDecimal(row[ConstantBase.GetName(f_base_field_sabbbackbeforeround_string)]) >= comRound)
                                {
                                    row[ConstantBase.GetName(f_base_field_sabbbackbeforeround_string)] = Convert.ToDecimal(row[ConstantBase.GetName(f_base_field_sabbbackbeforeround_string)]) - comRound;
                                }
                                row[ConstantBase.GetName(f_base_field_sabbbackgrant_string)] = Convert.ToDecimal(row[ConstantBase.GetName(f_base_field_sabbbackbeforeround_string)]) - Convert.ToDecimal(row[ConstantBase.GetName(f_base_field_claimed_string)]) + Convert.ToDecimal(row[ConstantBase.GetName(f_base_field_sabbback_adjust_string)]);
                            }
                            row.EndEdit();
                        }
                    }
                }

            }

            // The table is returned with its computed columns filled in. Only the rows shown above
            // were changed.
            return dtb;

        }

    }

    
}
