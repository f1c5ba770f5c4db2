/*
 * Describes the HT_CDR table to the shared ObjectBase machinery. It defines the columns and types
 * of a row, the lookup tables the data draws on, and the function code that governs access. A row
 * holds a date, start time, duration, extension, called number, amount, area code, raw CDR_DATA,
 * currency and exchange rate. The constructors turn on the organization filter, optionally load
 * rows, and then register the fields. LoadOtherDm and RefreshDm put the room, area code and
 * currency lookups into the same DataSet.
 */
using System;
using System.Collections.Generic;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.HotelBusiness.Hotel
{
    public class Ht_Cdr : ObjectBase
    {
        /// <summary>
        /// Loads rows at once. IsOrganizationFilter is set before LoadData, so the flag is already
        /// on when loading runs.
        /// </summary>
        public Ht_Cdr(GARRERIAMain ftsmain)
            : base(ftsmain, "HT_CDR")
        {
            IsOrganizationFilter = true;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty true skips LoadData, giving an object that has its field list but no
        /// fetched rows.
        /// </summary>
        public Ht_Cdr(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HT_CDR")
        {
            IsOrganizationFilter = true;
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller already holds, so nothing is loaded here.
        /// </summary>
        public Ht_Cdr(GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, "HT_CDR")
        {
            IsOrganizationFilter = true;
            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is rebuilt on each call. PR_KEY is the only field passed true as the last
            // argument. START_TIME and DURATION are kept as strings, not as time values.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", System.Data.DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CALL_DATE", System.Data.DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "START_TIME", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DURATION", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PHONE_EXTENSION", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CALLED", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", System.Data.DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AREA_CODE_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CDR_DATA", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE", System.Data.DbType.Currency, false));
        }


        public override void LoadOtherDm()
        {
            // Each lookup is loaded only if the DataSet has no table of that name, so repeat calls
            // keep the existing tables. DM_ROOM carries PHONE_EXTENSION alongside the room, and
            // only currencies with ACTIVE=1 are fetched.
            if (DataSet.Tables.IndexOf("DM_ROOM") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM", "ROOM_ID,ROOM_NAME,PHONE_EXTENSION", "1=1");
            if (DataSet.Tables.IndexOf("DM_AREA_CODE") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_AREA_CODE", "AREA_CODE_ID,AREA_CODE_NAME", "1=1");
            if (DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
        }

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this reloads all three lookups unconditionally. The column lists
            // and filters match LoadOtherDm's and need to stay matched.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM", "ROOM_ID,ROOM_NAME,PHONE_EXTENSION", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_AREA_CODE", "AREA_CODE_ID,AREA_CODE_NAME", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.HT_CDR;
        }
    }
}
