/*
 * Holds organization-filtered HT_RATE rows and resolves a room rate from them in memory. Each
 * constructor sets the organization filter and registers the field list, and two of them may also
 * load rows. LoadOtherDm and RefreshDm put six localized lookup tables into the same DataSet, and
 * CheckBusinessRules reads three of them, so those tables must be present before validation runs.
 * Both GetHTRate overloads first use the charge date to choose holiday rows or weekday/weekend
 * rows. They then try progressively looser matches on season, market and business source, and
 * return the latest RATE whose VALID_DATE is on or before the given date, or zero.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HotelBusiness.Hotel
{
    public class HT_Rate : GARRERIA.Base.Classes.ObjectBase
    {
        public HT_Rate(GARRERIAMain ftsmain)
            : base(ftsmain,"HT_RATE")
        {
            IsOrganizationFilter = true;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// When isempty is true no rows are loaded, but the field list is still built, so the
        /// object has its field definitions even with an empty table.
        /// </summary>
        public HT_Rate(GARRERIAMain ftsmain,bool isempty)
            : base(ftsmain, "HT_RATE")
        {
            IsOrganizationFilter = true;
            if (!isempty ) LoadData();
            LoadFields();
        }
        /// <summary>
        /// Wraps a caller-supplied DataSet; LoadData is not called, so rows and any lookup tables
        /// already in ds are used as they are.
        /// </summary>
        public HT_Rate(GARRERIAMain ftsmain,DataSet ds)
            : base(ftsmain,ds,"HT_RATE")
        {
            IsOrganizationFilter = true;
            LoadFields();
        }
        /// <summary>
        /// Rebuilds the field list from scratch on every call. PR_KEY is the only entry passed true
        /// as the last argument.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROOM_CLASS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RATE_TYPE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SEASON_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MARKET_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BUSINESS_SOURCE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RATE", DbType.Currency, false));
            // EXTRA_ADULT is an Int32 column, and the second GetHTRate overload compares it for
            // exact equality with its extra_adult argument.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXTRA_ADULT", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXTRA_CHILD", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALID_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            // IS_HOLIDAYS and IS_WEEKEND are Int16 flags. GetHTRate compares the first with the
            // constant 1 and the second with a short that is either 0 or 1.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_HOLIDAYS", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_WEEKEND", DbType.Int16, false));

        }

        public override void SetRole()
        {
            GARRERIAFunction = Base.Security.GARRERIAFunctionCollection.HT_RATE;
        }
        /// <summary>
        /// Runs the base rules first. Then each row accepted by IsValidRow must have its
        /// ROOM_CLASS_ID, RATE_TYPE_ID and CURRENCY_ID found by primary key in the matching DM
        /// table. The first failure throws GARRERIAException naming the column and the row index.
        /// Only these three columns are looked up here; season, market and business source are not.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // row advances for every row, including rows IsValidRow skips, so the reported index
            // is the position in DataTable.Rows; a failing third row reports 2.
            int row = 0;
            foreach (DataRow dr in DataTable.Rows)
            {
                if (IsValidRow(dr))
                {
                    // DataSet.Tables[...] yields null when the table is absent, which would throw
                    // NullReferenceException here, so LoadOtherDm or RefreshDm must have run
                    // first. Rows.Find also needs a primary key on the lookup table.
                    if (DataSet.Tables["DM_ROOM_CLASS"].Rows.Find(dr["ROOM_CLASS_ID"]) == null)
                    {
                        // Checks run in the order room class, rate type, currency, so a row that
                        // is wrong in several columns reports only the first of them.
                        throw new GARRERIAException(null,"INVALID_ROOM_CLASS_ID", TableNameOrig, "ROOM_CLASS_ID", row);
                    }
                    if (DataSet.Tables["DM_RATE_TYPE"].Rows.Find(dr["RATE_TYPE_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "INVALID_RATE_TYPE_ID", TableNameOrig, "RATE_TYPE_ID", row);
                    }
                    if (DataSet.Tables["DM_CURRENCY"].Rows.Find(dr["CURRENCY_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "INVALID_CURRENCY_ID", TableNameOrig, "CURRENCY_ID", row);
                    }
                }
                row = row + 1;
            }
        }

        /// <summary>
        /// Adds only the tables that are missing, so repeated calls keep existing lookup data.
        /// DM_SEASON uses the filter 1=1 and so includes inactive seasons, while the other five
        /// take only rows with ACTIVE=1.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_RATE_TYPE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_RATE_TYPE", "RATE_TYPE_ID,RATE_TYPE_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_SEASON") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_SEASON", "SEASON_ID,SEASON_NAME", "1=1");
            }
            if (DataSet.Tables.IndexOf("DM_MARKET") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_MARKET", "MARKET_ID,MARKET_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_ROOM_CLASS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM_CLASS", "ROOM_CLASS_ID,ROOM_CLASS_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            }
        }

        /// <summary>
        /// Reloads all six tables on every call, with the same columns and filters as LoadOtherDm,
        /// including DM_SEASON's unfiltered 1=1.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_RATE_TYPE", "RATE_TYPE_ID,RATE_TYPE_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_SEASON", "SEASON_ID,SEASON_NAME", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_MARKET", "MARKET_ID,MARKET_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM_CLASS", "ROOM_CLASS_ID,ROOM_CLASS_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
        }
        
        /// <summary>
        /// date decides which rows are in force through VALID_DATE, while datecharge decides
        /// whether holiday or weekend rows are searched. Rate type, room class and currency must
        /// match at every level; season, market and business source are relaxed in a fixed order of
        /// eight levels. Only businesssourceid has null replaced by an empty string and quotes
        /// doubled; the other ids go into the filter as given.
        /// </summary>
        public decimal GetHTRate(string seasonid,string marketid,string businesssourceid,string ratetypeid, string roomclassid, string currencyid,DateTime date,DateTime datecharge)
        {
            DataView dv;
            businesssourceid = (businesssourceid ?? "").Replace("'", "''");
            // The charge day is written as day/month without zero padding, so 5 March gives "5/3",
            // and it is tested against the HOLIDAYS system variable through
            // Functions.InListRelative. A holiday takes precedence: this branch filters on
            // is_holidays = 1 and never looks at is_weekend.
            if (Functions.InListRelative(datecharge.Day + "/" + datecharge.Month,(string)GARRERIAMain.SystemVars.GetSystemVar("HOLIDAYS")))
            {
                // Level 1 requires all six ids to match. Every level sorts by valid_date desc, so
                // dv[0] is the latest row not later than date.
                dv = new DataView(DataTable, "season_id='" + seasonid + "' and market_id='" + marketid + "' and business_source_id='" + businesssourceid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and valid_date <=" + Functions.ParseDateFilter(date)+" and is_holidays = 1", "valid_date desc", DataViewRowState.CurrentRows);
                if (dv.Count > 0)
                {
                    // The cast throws InvalidCastException if RATE holds DBNull; the same applies
                    // at every return below.
                    return (decimal)dv[0]["RATE"];
                }
                else
                {
                    // Level 2 keeps market and business source and drops season.
                    dv = new DataView(DataTable, " market_id='" + marketid + "' and business_source_id='" + businesssourceid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and valid_date <=" + Functions.ParseDateFilter(date) + " and is_holidays = 1", "valid_date desc", DataViewRowState.CurrentRows);
                    if (dv.Count > 0)
                    {
                        return (decimal)dv[0]["RATE"];
                    }
                    else
                    {
                        // Level 3 keeps season and business source and drops market. Example: a
                        // request for season S, market M and source B, with a row stored for S, X,
                        // B, fails levels 1 and 2 and matches here.
                        dv = new DataView(DataTable, "season_id='" + seasonid + "' and business_source_id='" + businesssourceid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and valid_date <=" + Functions.ParseDateFilter(date) + " and is_holidays = 1", "valid_date desc", DataViewRowState.CurrentRows);
                        if (dv.Count > 0)
                        {
                            return (decimal)dv[0]["RATE"];
                        }
                        else
                        {
                            // Level 4 keeps season and market and drops business source.
                            dv = new DataView(DataTable, "season_id='" + seasonid + "' and market_id='" + marketid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and valid_date <=" + Functions.ParseDateFilter(date) + " and is_holidays = 1", "valid_date desc", DataViewRowState.CurrentRows);
                            if (dv.Count > 0)
                            {
                                return (decimal)dv[0]["RATE"];
                            }
                            else
                            {
                                // Level 5 keeps only business source of the three relaxable ids.
                                dv = new DataView(DataTable, "business_source_id='" + businesssourceid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and valid_date <=" + Functions.ParseDateFilter(date) + " and is_holidays = 1", "valid_date desc", DataViewRowState.CurrentRows);
                                if (dv.Count > 0)
                                {
                                    return (decimal)dv[0]["RATE"];
                                }
                                else
                                {
                                    // Level 6 keeps only season.
                                    dv = new DataView(DataTable, "season_id='" + seasonid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and valid_date <=" + Functions.ParseDateFilter(date) + " and is_holidays = 1", "valid_date desc", DataViewRowState.CurrentRows);
                                    if (dv.Count > 0)
                                    {
                                        return (decimal)dv[0]["RATE"];
                                    }
                                    else
                                    {
                                        // Level 7 keeps only market.
                                        dv = new DataView(DataTable, " market_id='" + marketid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and valid_date <=" + Functions.ParseDateFilter(date) + " and is_holidays = 1", "valid_date desc", DataViewRowState.CurrentRows);
                                        if (dv.Count > 0)
                                        {
                                            return (decimal)dv[0]["RATE"];
                                        }
                                        else
                                        {
                                            // Level 8 ignores season, market and business source,
                                            // so any holiday row with this rate type, room class
                                            // and currency qualifies.
                                            dv = new DataView(DataTable, " rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and valid_date <=" + Functions.ParseDateFilter(date) + " and is_holidays = 1", "valid_date desc", DataViewRowState.CurrentRows);
                                            if (dv.Count > 0)
                                            {
                                                return (decimal)dv[0]["RATE"];
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // weekend stays 0 unless the day name from DayOfWeek.ToString(), such as
                // "Saturday", is found in the WEEKEND system variable by InListRelative. Rows are
                // then filtered on is_weekend equal to this flag, so a weekday charge only sees
                // rows with is_weekend = 0.
                short weekend = 0;
                if (Functions.InListRelative(datecharge.DayOfWeek.ToString(), (string)GARRERIAMain.SystemVars.GetSystemVar("WEEKEND")))
                {
                    weekend = 1;
                }
                // Same eight-level order as the holiday branch, with is_weekend = weekend in place
                // of is_holidays = 1; level 1 requires all six ids.
                dv = new DataView(DataTable, "season_id='" + seasonid + "' and market_id='" + marketid + "' and business_source_id='" + businesssourceid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and valid_date <=" + Functions.ParseDateFilter(date) + " and is_weekend = " + weekend, "valid_date desc", DataViewRowState.CurrentRows);
                if (dv.Count > 0)
                {
                    return (decimal)dv[0]["RATE"];
                }
                else
                {
                    // Level 2 drops season.
                    dv = new DataView(DataTable, " market_id='" + marketid + "' and business_source_id='" + businesssourceid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and valid_date <=" + Functions.ParseDateFilter(date) + " and is_weekend = " + weekend, "valid_date desc", DataViewRowState.CurrentRows);
                    if (dv.Count > 0)
                    {
                        return (decimal)dv[0]["RATE"];
                    }
                    else
                    {
                        // Level 3 drops market.
                        dv = new DataView(DataTable, "season_id='" + seasonid + "' and business_source_id='" + businesssourceid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and valid_date <=" + Functions.ParseDateFilter(date) + " and is_weekend = " + weekend, "valid_date desc", DataViewRowState.CurrentRows);
                        if (dv.Count > 0)
                        {
                            return (decimal)dv[0]["RATE"];
                        }
                        else
                        {
                            // Level 4 drops business source.
                            dv = new DataView(DataTable, "season_id='" + seasonid + "' and market_id='" + marketid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and valid_date <=" + Functions.ParseDateFilter(date) + " and is_weekend = " + weekend, "valid_date desc", DataViewRowState.CurrentRows);
                            if (dv.Count > 0)
                            {
                                return (decimal)dv[0]["RATE"];
                            }
                            else
                            {
                                // Level 5 keeps only business source.
                                dv = new DataView(DataTable, "business_source_id='" + businesssourceid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and valid_date <=" + Functions.ParseDateFilter(date) + " and is_weekend = " + weekend, "valid_date desc", DataViewRowState.CurrentRows);
                                if (dv.Count > 0)
                                {
                                    return (decimal)dv[0]["RATE"];
                                }
                                else
                                {
                                    // Level 6 keeps only season.
                                    dv = new DataView(DataTable, "season_id='" + seasonid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and valid_date <=" + Functions.ParseDateFilter(date) + " and is_weekend = " + weekend, "valid_date desc", DataViewRowState.CurrentRows);
                                    if (dv.Count > 0)
                                    {
                                        return (decimal)dv[0]["RATE"];
                                    }
                                    else
                                    {
                                        // Level 7 keeps only market.
                                        dv = new DataView(DataTable, " market_id='" + marketid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and valid_date <=" + Functions.ParseDateFilter(date) + " and is_weekend = " + weekend, "valid_date desc", DataViewRowState.CurrentRows);
                                        if (dv.Count > 0)
                                        {
                                            return (decimal)dv[0]["RATE"];
                                        }
                                        else
                                        {
                                            // Level 8 ignores all three, matching on rate type,
                                            // room class, currency, date and the weekend flag
                                            // alone.
                                            dv = new DataView(DataTable, " rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and valid_date <=" + Functions.ParseDateFilter(date) + " and is_weekend = " + weekend, "valid_date desc", DataViewRowState.CurrentRows);
                                            if (dv.Count > 0)
                                            {
                                                return (decimal)dv[0]["RATE"];
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached when no level matches, including when date is earlier than every VALID_DATE.
            // A stored rate of zero returns the same value.
            return decimal.Zero;
        }
        /// <summary>
        /// Same branch choice and eight-level cascade as the first overload, with extra_adult = n
        /// added at every level. A row only qualifies when its EXTRA_ADULT equals the count
        /// exactly, so a request with 2 passes over rows holding 1 or 3. EXTRA_CHILD is not
        /// compared.
        /// </summary>
        public decimal GetHTRate(string seasonid, string marketid, string businesssourceid, string ratetypeid, string roomclassid, string currencyid,int extra_adult, DateTime date, DateTime datecharge)
        {
            DataView dv;
            businesssourceid = (businesssourceid ?? "").Replace("'", "''");
            // The holiday test is identical to the first overload: day/month of datecharge,
            // unpadded, checked against HOLIDAYS.
            if (Functions.InListRelative(datecharge.Day + "/" + datecharge.Month, (string)GARRERIAMain.SystemVars.GetSystemVar("HOLIDAYS")))
            {
                // Level 1 requires all six ids plus the extra adult count, taking the latest row
                // not later than date.
                dv = new DataView(DataTable, "season_id='" + seasonid + "' and market_id='" + marketid + "' and business_source_id='" + businesssourceid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and extra_adult = " + extra_adult +" and valid_date <=" + Functions.ParseDateFilter(date) + " and is_holidays = 1", "valid_date desc", DataViewRowState.CurrentRows);
                if (dv.Count > 0)
                {
                    return (decimal)dv[0]["RATE"];
                }
                else
                {
                    // Level 2 drops season.
                    dv = new DataView(DataTable, " market_id='" + marketid + "' and business_source_id='" + businesssourceid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and extra_adult = " + extra_adult + " and valid_date <=" + Functions.ParseDateFilter(date) + " and is_holidays = 1", "valid_date desc", DataViewRowState.CurrentRows);
                    if (dv.Count > 0)
                    {
                        return (decimal)dv[0]["RATE"];
                    }
                    else
                    {
                        // Level 3 drops market.
                        dv = new DataView(DataTable, "season_id='" + seasonid + "' and business_source_id='" + businesssourceid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and extra_adult = " + extra_adult + " and valid_date <=" + Functions.ParseDateFilter(date) + " and is_holidays = 1", "valid_date desc", DataViewRowState.CurrentRows);
                        if (dv.Count > 0)
                        {
                            return (decimal)dv[0]["RATE"];
                        }
                        else
                        {
                            // Level 4 drops business source.
                            dv = new DataView(DataTable, "season_id='" + seasonid + "' and market_id='" + marketid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and extra_adult = " + extra_adult + " and valid_date <=" + Functions.ParseDateFilter(date) + " and is_holidays = 1", "valid_date desc", DataViewRowState.CurrentRows);
                            if (dv.Count > 0)
                            {
                                return (decimal)dv[0]["RATE"];
                            }
                            else
                            {
                                // Level 5 keeps only business source.
                                dv = new DataView(DataTable, "business_source_id='" + businesssourceid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and extra_adult = " + extra_adult + " and valid_date <=" + Functions.ParseDateFilter(date) + " and is_holidays = 1", "valid_date desc", DataViewRowState.CurrentRows);
                                if (dv.Count > 0)
                                {
                                    return (decimal)dv[0]["RATE"];
                                }
                                else
                                {
                                    // Level 6 keeps only season.
                                    dv = new DataView(DataTable, "season_id='" + seasonid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and extra_adult = " + extra_adult + " and valid_date <=" + Functions.ParseDateFilter(date) + " and is_holidays = 1", "valid_date desc", DataViewRowState.CurrentRows);
                                    if (dv.Count > 0)
                                    {
                                        return (decimal)dv[0]["RATE"];
                                    }
                                    else
                                    {
                                        // Level 7 keeps only market.
                                        dv = new DataView(DataTable, " market_id='" + marketid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and extra_adult = " + extra_adult + " and valid_date <=" + Functions.ParseDateFilter(date) + " and is_holidays = 1", "valid_date desc", DataViewRowState.CurrentRows);
                                        if (dv.Count > 0)
                                        {
                                            return (decimal)dv[0]["RATE"];
                                        }
                                        else
                                        {
                                            // Level 8 ignores season, market and business source,
                                            // but the extra_adult equality still applies.
                                            dv = new DataView(DataTable, " rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and extra_adult = " + extra_adult + " and valid_date <=" + Functions.ParseDateFilter(date) + " and is_holidays = 1", "valid_date desc", DataViewRowState.CurrentRows);
                                            if (dv.Count > 0)
                                            {
                                                return (decimal)dv[0]["RATE"];
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The weekend flag is derived as in the first overload, from the English day name
                // of datecharge checked against WEEKEND.
                short weekend = 0;
                if (Functions.InListRelative(datecharge.DayOfWeek.ToString(), (string)GARRERIAMain.SystemVars.GetSystemVar("WEEKEND")))
                {
                    weekend = 1;
                }
                // Level 1 of the non-holiday search requires all six ids, the extra adult count
                // and the weekend flag.
                dv = new DataView(DataTable, "season_id='" + seasonid + "' and market_id='" + marketid + "' and business_source_id='" + businesssourceid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and extra_adult = " + extra_adult + " and valid_date <=" + Functions.ParseDateFilter(date) + " and is_weekend = " + weekend, "valid_date desc", DataViewRowState.CurrentRows);
                if (dv.Count > 0)
                {
                    return (decimal)dv[0]["RATE"];
                }
                else
                {
                    // Level 2 drops season.
                    dv = new DataView(DataTable, " market_id='" + marketid + "' and business_source_id='" + businesssourceid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and extra_adult = " + extra_adult + " and valid_date <=" + Functions.ParseDateFilter(date) + " and is_weekend = " + weekend, "valid_date desc", DataViewRowState.CurrentRows);
                    if (dv.Count > 0)
                    {
                        return (decimal)dv[0]["RATE"];
                    }
                    else
                    {
                        // Level 3 drops market.
                        dv = new DataView(DataTable, "season_id='" + seasonid + "' and business_source_id='" + businesssourceid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and extra_adult = " + extra_adult + " and valid_date <=" + Functions.ParseDateFilter(date) + " and is_weekend = " + weekend, "valid_date desc", DataViewRowState.CurrentRows);
                        if (dv.Count > 0)
                        {
                            return (decimal)dv[0]["RATE"];
                        }
                        else
                        {
                            // Level 4 drops business source.
                            dv = new DataView(DataTable, "season_id='" + seasonid + "' and market_id='" + marketid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and extra_adult = " + extra_adult + " and valid_date <=" + Functions.ParseDateFilter(date) + " and is_weekend = " + weekend, "valid_date desc", DataViewRowState.CurrentRows);
                            if (dv.Count > 0)
                            {
                                return (decimal)dv[0]["RATE"];
                            }
                            else
                            {
                                // Level 5 keeps only business source.
                                dv = new DataView(DataTable, "business_source_id='" + businesssourceid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and extra_adult = " + extra_adult + " and valid_date <=" + Functions.ParseDateFilter(date) + " and is_weekend = " + weekend, "valid_date desc", DataViewRowState.CurrentRows);
                                if (dv.Count > 0)
                                {
                                    return (decimal)dv[0]["RATE"];
                                }
                                else
                                {
                                    // Level 6 keeps only season.
                                    dv = new DataView(DataTable, "season_id='" + seasonid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and extra_adult = " + extra_adult + " and valid_date <=" + Functions.ParseDateFilter(date) + " and is_weekend = " + weekend, "valid_date desc", DataViewRowState.CurrentRows);
                                    if (dv.Count > 0)
                                    {
                                        return (decimal)dv[0]["RATE"];
                                    }
                                    else
                                    {
                                        // Level 7 keeps only market.
                                        dv = new DataView(DataTable, " market_id='" + marketid + "' and rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and extra_adult = " + extra_adult + " and valid_date <=" + Functions.ParseDateFilter(date) + " and is_weekend = " + weekend, "valid_date desc", DataViewRowState.CurrentRows);
                                        if (dv.Count > 0)
                                        {
                                            return (decimal)dv[0]["RATE"];
                                        }
                                        else
                                        {
                                            // Level 8 ignores all three relaxable ids; a row still
                                            // needs the same extra adult count and weekend flag.
                                            dv = new DataView(DataTable, " rate_type_id='" + ratetypeid + "' and room_class_id='" + roomclassid + "' and currency_id='" + currencyid + "' and extra_adult = " + extra_adult + " and valid_date <=" + Functions.ParseDateFilter(date) + " and is_weekend = " + weekend, "valid_date desc", DataViewRowState.CurrentRows);
                                            if (dv.Count > 0)
                                            {
                                                return (decimal)dv[0]["RATE"];
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Zero when no level matches, for example when no row has this exact EXTRA_ADULT
            // value.
            return decimal.Zero;
        }
    }
}
