/*
 * Fills in defaults for a new folio row, reports whether the folio and its related tables hold
 * unsaved edits, rolls those edits back, and records changed rows into a data log for multi-site
 * exchange. Behaviour branches on mUseIn. In Booking mode the folio, HT_FOLIO_GUEST and DM_GUEST
 * tables are handled together, and Normal mode adds HT_FOLIO_BILLING and HT_FOLIO_PAYMENT.
 * HasChanged and Restore hand every other mode to the base class. LogData walks each table's rows
 * by row state, turns each qualifying row into a zipped XML object, and appends one entry per
 * change to mDataLog.
 */
#region

using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Global.Classes;
using GARRERIA.Global.Interface;
using GARRERIA.Global.Utilities;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.Tools;

#endregion

namespace GARRERIA.HotelBusiness.Hotel
{
    public partial class Ht_Folio : ObjectBase
    {

        /// <summary>
        /// Starts from the base row and adds defaults that depend on mUseIn. In any mode other than
        /// Normal or Booking, the base row is returned untouched.
        /// </summary>
        public override DataRow AddNew()
        {
            // Every later assignment reads or overwrites the values this base row already carries,
            // such as TRAN_DATE and ARRIVE_DATE.
            DataRow row = base.AddNew();
            // In Normal mode only STATUS is set. No season, currency or rate is derived here.
            if (mUseIn==HotelEnum.FolioUseIn.Normal)
            {
                row["STATUS"] = HotelEnum.FolioStatus.BOOKING.ToString();
                // EndEdit commits the STATUS value before the row is handed back.
                row.EndEdit();
            }
            else if(mUseIn==HotelEnum.FolioUseIn.Booking)
            {
                // Booking mode stamps the row with the transaction id this object was set up with,
                // so later code can tell hourly bookings from other kinds.
                row["TRAN_ID"] = mTranId;
                // The folio always starts in the main currency. The exchange rate below is looked
                // up for that currency.
                row["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
                row["STATUS"] = HotelEnum.FolioStatus.BOOKING.ToString();
                // The rate is taken as of TRAN_DATE. That column is cast straight to DateTime, so
                // base.AddNew must have filled it, because a DBNull value would throw
                // InvalidCastException here.
                row["exchange_rate"] = Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, row["CURRENCY_ID"].ToString(), (DateTime)row["TRAN_DATE"]);
                //set Hourly
                if(mTranId==HotelEnum.BookingIndividualType.BOOKING_HOURLY.ToString())
                {
                    // HOURLY is set only when the transaction id equals the name of the hourly
                    // booking type. Otherwise it keeps whatever value the base row gave it.
                    row["HOURLY"] =1;
                }
                // Both type columns receive the enum values themselves, while STATUS above stores
                // the enum name as a string.
                row["DISCOUNT_TYPE"] = HotelEnum.DiscountType.Per_Of_All_Nights;
                row["COMMISSION_TYPE"] = HotelEnum.CommissionType.Per_Of_All_Nights;

                // Assigns the season whose day/month range holds ARRIVE_DATE. The loop does not
                // stop at a match, so if ranges overlap, the last matching row in table order
                // wins. If no range matches, SEASON_ID keeps its base value.
                foreach(DataRow dr in DataSet.Tables["DM_SEASON"].Rows)
                {
                    // Deleted rows are skipped because reading the current values of a deleted
                    // DataRow throws DeletedRowInaccessibleException.
                    if(dr.RowState!=DataRowState.Deleted)
                    {
                        // Season bounds take the arrival year; a range whose end month comes
                        // before its start month (wrapping past December) is stretched across the
                        // year boundary next to the arrival. An
                        // invalid day in a given year, such as Feb 29 in a non-leap year, throws
                        // ArgumentOutOfRangeException.
                        DateTime start = new DateTime(((DateTime)row["ARRIVE_DATE"]).Year, (int)dr["MONTH_START"], (int)dr["DAY_START"]);
                        DateTime end = new DateTime(((DateTime)row["ARRIVE_DATE"]).Year, (int)dr["MONTH_END"], (int)dr["DAY_END"]);
                        // Worked example: season 1 Nov to 28 Feb with arrival 10 Jan 2024 gives
                        // start 2024-11-01 and end 2024-02-28. Since end < start and the arrival
                        // is on or before the end, start becomes 2023-11-01 and the arrival
                        // matches. With arrival 5 Dec 2024, end becomes 2025-02-28 instead and it
                        // also matches. With arrival 1 Jun 2024, end becomes 2025-02-28, but June
                        // is before the 1 Nov start, so there is no match.
                        if(DateTime.Compare(end, start) < 0)
                        {
                            // An arrival on or before the end date belongs to the part of the
                            // season that started in the previous year.
                            if(DateTime.Compare((DateTime)row["ARRIVE_DATE"], end) <= 0)
                            {
                                start = start.AddYears(-1);
                            }
                            else
                            {
                                // An arrival past the end date can only fall in the part of the
                                // season that runs into the next year.
                                end = end.AddYears(1);
                            }
                        }

                        // Both bounds are inclusive, so arriving exactly on the first or last day
                        // of a season still selects it.
                        if(DateTime.Compare((DateTime)row["ARRIVE_DATE"],start)>=0 &&
                            DateTime.Compare((DateTime)row["ARRIVE_DATE"], end)<=0)
                        {
                            // The season is copied by id only. No other season data is written
                            // onto the folio.
                            row["SEASON_ID"] = dr["SEASON_ID"];
                        }
                    }
                }
                // Commits all the Booking-mode defaults in one step after the season scan.
                row.EndEdit();
            }

            // The row is returned in every mode. Callers get the base row even when mUseIn matched
            // neither branch.
            return row;
        }

        /// <summary>
        /// Builds change-log entries for the folio table and then, depending on mUseIn, for guests,
        /// folio-guest links, billing and payments. Entries are appended in that table order, and
        /// each entry takes its own DateTime.Now.
        /// </summary>
        public override void LogData(DataSet ds)
        {
            //Tham so ds voi muc dich de phan biet tuong tran anh
            //được log lai ở folio là recheckin, con booking không 
            //nhưng của folio là theo datatable còn recheckin và booking theo dataset
            if (GARRERIAMain.IsMultiSite)
            {
                // Rolls DataLog back to its last accepted state before any new entries are built.
                // This happens only in multi-site mode, the only mode in which entries are added.
                DataLog.RejectChanges();
            }
            // The folio's own rows are logged only when the communicate manager reports this table
            // as bound. Each table section below checks its own flag independently.
            if(GARRERIAMain.IsMultiSite&&GARRERIAMain.CommunicateManager.IsBoundField(TableName))
            {
                DataTable dt;
                // A null ds makes this section read the object's own DataTable. The related-table
                // sections further down read ds directly, so in Booking and Normal modes the
                // caller must pass a DataSet holding those tables.
                if (ds == null)
                {
                    dt = DataTable;
                }
                else
                {
                    dt = ds.Tables[TableName];
                }
                // Unchanged rows fall through every case of the switch and produce no entry.
                foreach(DataRow ro in dt.Rows)
                {
                    // The registry is keyed by the upper-cased table name and supplies both the
                    // object type to build and the name of its id column.
                    ClassInfo ci = (ClassInfo)Registrator.Hash[TableName.ToUpper()];
                    // A fresh object is created for each row, so no values carry over from one
                    // logged row to the next.
                    object mObjectEdit = Activator.CreateInstance(ci.Type);
                    bool isTrue = false;
                    switch(ro.RowState)
                    {
                        // Each row state is logged only if its own manager check passes. Added
                        // rows depend on IsVisibleField, modified rows on AllowsDbNull, and
                        // deleted rows on IsRequiredField.
                        case DataRowState.Added:
                            if(GARRERIAMain.CommunicateManager.IsVisibleField(TableName))
                            {
                                isTrue = true;
                                ((IHead)mObjectEdit).DataState = DataState.NEW;
                                ((IHead)mObjectEdit).IdValue = ro[ci.IdField];
                                // An added row has no original version, so its id and values come
                                // from the current version.
                                Functions.CopyObjectFromDataRow(ro, mObjectEdit);
                            }
                            break;
                        // Modified rows take the id from the original version, so the entry points
                        // at the key as it was before this edit. The values copied are still the
                        // current ones.
                        case DataRowState.Modified:
                            if(GARRERIAMain.CommunicateManager.AllowsDbNull(TableName))
                            {
                                isTrue = true;
                                ((IHead)mObjectEdit).DataState = DataState.EDIT;
                                ((IHead)mObjectEdit).IdValue = ro[ci.IdField, DataRowVersion.Original];
                                Functions.CopyObjectFromDataRow(ro, mObjectEdit);
                            }
                            break;
                        // A deleted row's current version cannot be read, so both the id and the
                        // copied values must come from the original version. This is why the
                        // Deleted-specific copy helper is used.
                        case DataRowState.Deleted:
                            if(GARRERIAMain.CommunicateManager.IsRequiredField(TableName))
                            {
                                isTrue = true;
                                ((IHead)mObjectEdit).DataState = DataState.DELETED;
                                ((IHead)mObjectEdit).IdValue = ro[ci.IdField, DataRowVersion.Original];
                                Functions.CopyObjectFromDataRowDeleted(ro, mObjectEdit);
                            }
                            break;
                    }
                    // Only rows that passed their state check reach here and become one log row
                    // each.
                    if(isTrue)
                    {
                        DataRow dr = mDataLog.NewRow();
                        dr["TABLE_NAME"] = TableName.ToUpper();
                        dr["LOG_TIME"] = DateTime.Now;
                        // The populated object is serialized to XML and compressed before being
                        // stored in OBJECT_VALUE.
                        dr["OBJECT_VALUE"] = Functions.Zip(Functions.ToXml(mObjectEdit));
                        // Every new entry starts with IS_UPLOAD set to 0.
                        dr["IS_UPLOAD"] = 0;
                        // The user id is upper-cased, matching the upper-cased table name above.
                        dr["USER_ID"] = GARRERIAMain.UserInfo.UserID.ToUpper();
                        if(GARRERIAMain.IsChildSite)
                        {
                            // On a child site IS_DOWNLOAD stays an empty string, and no
                            // workstation count is read.
                            dr["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string workstation_group_id = string.Empty;
                            // IS_DOWNLOAD gets one character per workstation. For example,
                            // NUMBER_WORKSTATION = 3 yields "000" when IsNameField is true, or
                            // "111" otherwise. A null setting converts to 0 and gives an empty
                            // string, while non-numeric text makes Convert.ToInt32 throw
                            // FormatException.
                            int workstation = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));

                            if(GARRERIAMain.CommunicateManager.IsNameField(TableName))
                            {
                                for(int i = 0; i < workstation; i++)
                                {
                                    workstation_group_id += "0";
                                }
                            }
                            else
                            {
                                for(int i = 0; i < workstation; i++)
                                {
                                    workstation_group_id += "1";
                                }
                            }
                            dr["IS_DOWNLOAD"] = workstation_group_id;
                        }
                        dr.EndEdit();
                        // The entry is appended to mDataLog. This method does not save it
                        // anywhere.
                        this.mDataLog.Rows.Add(dr);
                    }
                }
            }

            #region mUseIn=RECHECKIN
            // Guests and folio-guest links are logged in both Booking and Normal modes. Both
            // sections read ds.Tables directly.
            if(mUseIn==HotelEnum.FolioUseIn.Booking || mUseIn==HotelEnum.FolioUseIn.Normal || mUseIn==HotelEnum.FolioUseIn.Booking)
            {
                if(GARRERIAMain.IsMultiSite && GARRERIAMain.CommunicateManager.IsBoundField("DM_GUEST"))
                {
                    // DM_GUEST rows are logged with the same per-state checks and entry layout as
                    // the folio rows, using the fixed table name instead of TableName.
                    foreach(DataRow ro in ds.Tables["DM_GUEST"].Rows)
                    {
                        // The registry lookup uses the literal upper-case key, which matches the
                        // TABLE_NAME written into each entry.
                        ClassInfo ci = (ClassInfo)Registrator.Hash["DM_GUEST"];
                        object mObjectEdit = Activator.CreateInstance(ci.Type);
                        bool isTrue = false;
                        switch(ro.RowState)
                        {
                            case DataRowState.Added:
                                if(GARRERIAMain.CommunicateManager.IsVisibleField("DM_GUEST"))
                                {
                                    isTrue = true;
                                    ((IHead)mObjectEdit).DataState = DataState.NEW;
                                    ((IHead)mObjectEdit).IdValue = ro[ci.IdField];
                                    // As for the folio, added guest rows copy their current
                                    // values, while the cases below read the original version.
                                    Functions.CopyObjectFromDataRow(ro, mObjectEdit);
                                }
                                break;
                            case DataRowState.Modified:
                                if(GARRERIAMain.CommunicateManager.AllowsDbNull("DM_GUEST"))
                                {
                                    isTrue = true;
                                    ((IHead)mObjectEdit).DataState = DataState.EDIT;
                                    ((IHead)mObjectEdit).IdValue = ro[ci.IdField, DataRowVersion.Original];
                                    Functions.CopyObjectFromDataRow(ro, mObjectEdit);
                                }
                                break;
                            case DataRowState.Deleted:
                                if(GARRERIAMain.CommunicateManager.IsRequiredField("DM_GUEST"))
                                {
                                    isTrue = true;
                                    ((IHead)mObjectEdit).DataState = DataState.DELETED;
                                    ((IHead)mObjectEdit).IdValue = ro[ci.IdField, DataRowVersion.Original];
                                    Functions.CopyObjectFromDataRowDeleted(ro, mObjectEdit);
                                }
                                break;
                        }
                        if(isTrue)
                        {
                            DataRow dr = mDataLog.NewRow();
                            // TABLE_NAME is the literal name, so these entries are told apart from
                            // the folio's own entries only by this column.
                            dr["TABLE_NAME"] = "DM_GUEST";
                            dr["LOG_TIME"] = DateTime.Now;
                            dr["OBJECT_VALUE"] = Functions.Zip(Functions.ToXml(mObjectEdit));
                            dr["IS_UPLOAD"] = 0;
                            dr["USER_ID"] = GARRERIAMain.UserInfo.UserID.ToUpper();
                            if(GARRERIAMain.IsChildSite)
                            {
                                dr["IS_DOWNLOAD"] = string.Empty;
                            }
                            else
                            {
                                string workstation_group_id = string.Empty;
                                // The workstation count is re-read for every logged row in this
                                // section as well.
                                int workstation = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));

                                if(GARRERIAMain.CommunicateManager.IsNameField("DM_GUEST"))
                                {
                                    for(int i = 0; i < workstation; i++)
                                    {
                                        workstation_group_id += "0";
                                    }
                                }
                                else
                                {
                                    for(int i = 0; i < workstation; i++)
                                    {
                                        workstation_group_id += "1";
                                    }
                                }
                                dr["IS_DOWNLOAD"] = workstation_group_id;
                            }
                            dr.EndEdit();
                            this.mDataLog.Rows.Add(dr);
                        }
                    }
                }

                if(GARRERIAMain.IsMultiSite && GARRERIAMain.CommunicateManager.IsBoundField("HT_FOLIO_GUEST"))
                {
                    // HT_FOLIO_GUEST entries follow DM_GUEST entries, so guest rows are logged
                    // before the links that refer to them.
                    foreach(DataRow ro in ds.Tables["HT_FOLIO_GUEST"].Rows)
                    {
                        // The registry key is the literal table name, which is already upper case.
                        ClassInfo ci = (ClassInfo)Registrator.Hash["HT_FOLIO_GUEST"];
                        object mObjectEdit = Activator.CreateInstance(ci.Type);
                        bool isTrue = false;
                        switch(ro.RowState)
                        {
                            case DataRowState.Added:
                                if(GARRERIAMain.CommunicateManager.IsVisibleField("HT_FOLIO_GUEST"))
                                {
                                    isTrue = true;
                                    ((IHead)mObjectEdit).DataState = DataState.NEW;
                                    ((IHead)mObjectEdit).IdValue = ro[ci.IdField];
                                    Functions.CopyObjectFromDataRow(ro, mObjectEdit);
                                }
                                break;
                            case DataRowState.Modified:
                                if(GARRERIAMain.CommunicateManager.AllowsDbNull("HT_FOLIO_GUEST"))
                                {
                                    isTrue = true;
                                    ((IHead)mObjectEdit).DataState = DataState.EDIT;
                                    ((IHead)mObjectEdit).IdValue = ro[ci.IdField, DataRowVersion.Original];
                                    Functions.CopyObjectFromDataRow(ro, mObjectEdit);
                                }
                                break;
                            case DataRowState.Deleted:
                                if(GARRERIAMain.CommunicateManager.IsRequiredField("HT_FOLIO_GUEST"))
                                {
                                    isTrue = true;
                                    ((IHead)mObjectEdit).DataState = DataState.DELETED;
                                    ((IHead)mObjectEdit).IdValue = ro[ci.IdField, DataRowVersion.Original];
                                    // The deleted-row helper is needed here for the same reason as
                                    // above, because current values of a deleted link row cannot
                                    // be read.
                                    Functions.CopyObjectFromDataRowDeleted(ro, mObjectEdit);
                                }
                                break;
                        }
                        if(isTrue)
                        {
                            DataRow dr = mDataLog.NewRow();
                            // TABLE_NAME names the link table itself, not the folio.
                            dr["TABLE_NAME"] = "HT_FOLIO_GUEST";
                            dr["LOG_TIME"] = DateTime.Now;
                            dr["OBJECT_VALUE"] = Functions.Zip(Functions.ToXml(mObjectEdit));
                            dr["IS_UPLOAD"] = 0;
                            dr["USER_ID"] = GARRERIAMain.UserInfo.UserID.ToUpper();
                            if(GARRERIAMain.IsChildSite)
                            {
                                dr["IS_DOWNLOAD"] = string.Empty;
                            }
                            else
                            {
                                string workstation_group_id = string.Empty;
                                // One IS_DOWNLOAD character is written per workstation, exactly as
                                // for the folio entries.
                                int workstation = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));

                                if(GARRERIAMain.CommunicateManager.IsNameField("HT_FOLIO_GUEST"))
                                {
                                    for(int i = 0; i < workstation; i++)
                                    {
                                        workstation_group_id += "0";
                                    }
                                }
                                else
                                {
                                    for(int i = 0; i < workstation; i++)
                                    {
                                        workstation_group_id += "1";
                                    }
                                }
                                dr["IS_DOWNLOAD"] = workstation_group_id;
                            }
                            dr.EndEdit();
                            this.mDataLog.Rows.Add(dr);
                        }
                    }
                }
            }

            // Billing and payment rows are logged only in Normal mode, after all guest and link
            // entries.
            if(mUseIn == HotelEnum.FolioUseIn.Normal)
            {
                // A single ClassInfo variable is declared here and reused by both the billing and
                // the payment section.
                ClassInfo ci;
                if(GARRERIAMain.IsMultiSite && GARRERIAMain.CommunicateManager.IsBoundField("HT_FOLIO_BILLING"))
                {
                    // Billing rows are read from ds, so in Normal mode the passed DataSet must
                    // contain HT_FOLIO_BILLING.
                    foreach(DataRow ro in ds.Tables["HT_FOLIO_BILLING"].Rows)
                    {
                        ci = (ClassInfo)Registrator.Hash["HT_FOLIO_BILLING"];
                        object mObjectEdit = Activator.CreateInstance(ci.Type);
                        bool isTrue = false;
                        switch(ro.RowState)
                        {
                            case DataRowState.Added:
                                if(GARRERIAMain.CommunicateManager.IsVisibleField("HT_FOLIO_BILLING"))
                                {
                                    isTrue = true;
                                    ((IHead)mObjectEdit).DataState = DataState.NEW;
                                    ((IHead)mObjectEdit).IdValue = ro[ci.IdField];
                                    Functions.CopyObjectFromDataRow(ro, mObjectEdit);
                                }
                                break;
                            case DataRowState.Modified:
                                if(GARRERIAMain.CommunicateManager.AllowsDbNull("HT_FOLIO_BILLING"))
                                {
                                    isTrue = true;
                                    ((IHead)mObjectEdit).DataState = DataState.EDIT;
                                    ((IHead)mObjectEdit).IdValue = ro[ci.IdField, DataRowVersion.Original];
                                    Functions.CopyObjectFromDataRow(ro, mObjectEdit);
                                }
                                break;
                            case DataRowState.Deleted:
                                if(GARRERIAMain.CommunicateManager.IsRequiredField("HT_FOLIO_BILLING"))
                                {
                                    isTrue = true;
                                    ((IHead)mObjectEdit).DataState = DataState.DELETED;
                                    ((IHead)mObjectEdit).IdValue = ro[ci.IdField, DataRowVersion.Original];
                                    // Deleted billing rows take their id and values from the
                                    // original version.
                                    Functions.CopyObjectFromDataRowDeleted(ro, mObjectEdit);
                                }
                                break;
                        }
                        if(isTrue)
                        {
                            DataRow dr = mDataLog.NewRow();
                            // Billing entries carry the literal table name HT_FOLIO_BILLING.
                            dr["TABLE_NAME"] = "HT_FOLIO_BILLING";
                            dr["LOG_TIME"] = DateTime.Now;
                            dr["OBJECT_VALUE"] = Functions.Zip(Functions.ToXml(mObjectEdit));
                            dr["IS_UPLOAD"] = 0;
                            dr["USER_ID"] = GARRERIAMain.UserInfo.UserID.ToUpper();
                            if(GARRERIAMain.IsChildSite)
                            {
                                dr["IS_DOWNLOAD"] = string.Empty;
                            }
                            else
                            {
                                string workstation_group_id = string.Empty;
                                // The workstation count is read again here, once per logged
                                // billing row.
                                int workstation = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));

                                if(GARRERIAMain.CommunicateManager.IsNameField("HT_FOLIO_BILLING"))
                                {
                                    for(int i = 0; i < workstation; i++)
                                    {
                                        workstation_group_id += "0";
                                    }
                                }
                                else
                                {
                                    for(int i = 0; i < workstation; i++)
                                    {
                                        workstation_group_id += "1";
                                    }
                                }
                                dr["IS_DOWNLOAD"] = workstation_group_id;
                            }
                            dr.EndEdit();
                            this.mDataLog.Rows.Add(dr);
                        }
                    }
                }

                if(GARRERIAMain.IsMultiSite && GARRERIAMain.CommunicateManager.IsBoundField("HT_FOLIO_PAYMENT"))
                {
                    // Payment rows are logged last. They are read from ds, which must contain
                    // HT_FOLIO_PAYMENT.
                    foreach(DataRow ro in ds.Tables["HT_FOLIO_PAYMENT"].Rows)
                    {
                        // The reused ClassInfo variable is repointed at the payment registration
                        // for each row.
                        ci = (ClassInfo)Registrator.Hash["HT_FOLIO_PAYMENT"];
                        object mObjectEdit = Activator.CreateInstance(ci.Type);
                        bool isTrue = false;
                        switch(ro.RowState)
                        {
                            case DataRowState.Added:
                                if(GARRERIAMain.CommunicateManager.IsVisibleField("HT_FOLIO_PAYMENT"))
                                {
                                    isTrue = true;
                                    ((IHead)mObjectEdit).DataState = DataState.NEW;
                                    ((IHead)mObjectEdit).IdValue = ro[ci.IdField];
                                    Functions.CopyObjectFromDataRow(ro, mObjectEdit);
                                }
                                break;
                            case DataRowState.Modified:
                                if(GARRERIAMain.CommunicateManager.AllowsDbNull("HT_FOLIO_PAYMENT"))
                                {
                                    isTrue = true;
                                    ((IHead)mObjectEdit).DataState = DataState.EDIT;
                                    ((IHead)mObjectEdit).IdValue = ro[ci.IdField, DataRowVersion.Original];
                                    Functions.CopyObjectFromDataRow(ro, mObjectEdit);
                                }
                                break;
                            case DataRowState.Deleted:
                                if(GARRERIAMain.CommunicateManager.IsRequiredField("HT_FOLIO_PAYMENT"))
                                {
                                    isTrue = true;
                                    ((IHead)mObjectEdit).DataState = DataState.DELETED;
                                    ((IHead)mObjectEdit).IdValue = ro[ci.IdField, DataRowVersion.Original];
                                    // The deleted-row copy helper is used again, because current
                                    // values of a deleted payment row cannot be read.
                                    Functions.CopyObjectFromDataRowDeleted(ro, mObjectEdit);
                                }
                                break;
                        }
                        if(isTrue)
                        {
                            DataRow dr = mDataLog.NewRow();
                            // Payment entries carry the literal table name HT_FOLIO_PAYMENT.
                            dr["TABLE_NAME"] = "HT_FOLIO_PAYMENT";
                            dr["LOG_TIME"] = DateTime.Now;
                            dr["OBJECT_VALUE"] = Functions.Zip(Functions.ToXml(mObjectEdit));
                            dr["IS_UPLOAD"] = 0;
                            dr["USER_ID"] = GARRERIAMain.UserInfo.UserID.ToUpper();
                            if(GARRERIAMain.IsChildSite)
                            {
                                dr["IS_DOWNLOAD"] = string.Empty;
                            }
                            else
                            {
                                string workstation_group_id = string.Empty;
                                // The workstation string is built exactly as for the other tables,
                                // one character per workstation.
                                int workstation = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));

                                if(GARRERIAMain.CommunicateManager.IsNameField("HT_FOLIO_PAYMENT"))
                                {
                                    for(int i = 0; i < workstation; i++)
                                    {
                                        workstation_group_id += "0";
                                    }
                                }
                                else
                                {
                                    for(int i = 0; i < workstation; i++)
                                    {
                                        workstation_group_id += "1";
                                    }
                                }
                                dr["IS_DOWNLOAD"] = workstation_group_id;
                            }
                            dr.EndEdit();
                            // After this append, mDataLog holds every entry built during this
                            // call, in table order.
                            this.mDataLog.Rows.Add(dr);
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Reports unsaved edits across the same set of tables that Restore rolls back for the
        /// current mode. Every other mode is left to the base class.
        /// </summary>
        public override bool HasChanged()
        {
            // In Booking mode the method always returns inside this block, so the Normal check
            // below is reached only for other modes.
            if(mUseIn==HotelEnum.FolioUseIn.Booking || mUseIn==HotelEnum.FolioUseIn.Booking)
            {
                // An empty folio table counts as unchanged even when guest tables hold edits, so
                // nothing is reported for a folio with no rows.
                if(DataSet.Tables[TableName].Rows.Count==0)
                {
                    return false;
                }
                else if(DataSet.Tables[TableName].GetChanges()!=null ||
                    DataSet.Tables["HT_FOLIO_GUEST"].GetChanges()!=null ||
                    DataSet.Tables["DM_GUEST"].GetChanges()!=null)
                {
                    // GetChanges returns null only when a table has no added, modified or deleted
                    // rows. Any single table with an edit is enough to report a change.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            if(mUseIn==HotelEnum.FolioUseIn.Normal) //HasChanged sẽ lay toan bo ket qua se bi sai
            {
                if(DataSet.Tables[TableName].Rows.Count==0)
                {
                    // As in Booking mode, a folio table with no rows makes the whole set count as
                    // unchanged.
                    return false;
                }
                else if(DataSet.Tables[TableName].GetChanges()!=null ||
                        DataSet.Tables["HT_FOLIO_GUEST"].GetChanges()!=null ||
                        DataSet.Tables["DM_GUEST"].GetChanges()!=null ||
                        DataSet.Tables["HT_FOLIO_BILLING"].GetChanges()!=null ||
                        DataSet.Tables["HT_FOLIO_PAYMENT"].GetChanges()!=null)
                {
                    // Normal mode also counts edits to billing and payment rows.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Modes other than Booking and Normal use the base check.
                return base.HasChanged();
            }
        }

        /// <summary>
        /// Rolls back pending edits on the same tables HasChanged inspects for each mode.
        /// Afterwards HasChanged reports false for Booking and Normal.
        /// </summary>
        public override void Restore()
        {
            if(mUseIn==HotelEnum.FolioUseIn.Booking || mUseIn==HotelEnum.FolioUseIn.Booking)
            {
                // RejectChanges removes added rows and reverts modified and deleted rows to their
                // last accepted values.
                DataSet.Tables[TableName].RejectChanges();
                DataSet.Tables["HT_FOLIO_GUEST"].RejectChanges();
                DataSet.Tables["DM_GUEST"].RejectChanges();
            }
            else if(mUseIn==HotelEnum.FolioUseIn.Normal)
            {
                // Normal mode reverts the same three tables as Booking mode first.
                DataSet.Tables[TableName].RejectChanges();
                DataSet.Tables["HT_FOLIO_GUEST"].RejectChanges();
                DataSet.Tables["DM_GUEST"].RejectChanges();

                // Billing and payment are reverted only in Normal mode, matching the extra tables
                // HasChanged checks there.
                DataSet.Tables["HT_FOLIO_BILLING"].RejectChanges();
                DataSet.Tables["HT_FOLIO_PAYMENT"].RejectChanges();
            }
            else
            {
                // Any other mode reverts through the base class only.
                base.Restore();
            }
        }

    }
}
