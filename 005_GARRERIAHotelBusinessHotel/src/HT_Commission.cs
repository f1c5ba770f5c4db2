/*
 * Looks up commission amounts from the organization-filtered HT_COMMISSION rows held in this
 * object's DataTable. Each constructor sets the organization filter and builds the field list, and
 * two of them may also load rows. LoadOtherDm and RefreshDm attach the localized DM_PR_DETAIL
 * lookup table to the shared DataSet. GetHTCommission reads only rows already in memory. It
 * returns the most recent row whose VALID_DATE is on or before the requested date, trying the
 * given business source first and then any business source.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
namespace GARRERIA.HotelBusiness.Hotel
{
    public class HT_Commission : GARRERIA.Base.Classes.ObjectBase
    {
        public HT_Commission(GARRERIAMain ftsmain)
            : base(ftsmain,"HT_COMMISSION")
        {
            IsOrganizationFilter = true;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// When isempty is true no rows are loaded, but the field list is still built, so the
        /// object has its field definitions even with an empty table.
        /// </summary>
        public HT_Commission(GARRERIAMain ftsmain,bool isempty)
            : base(ftsmain, "HT_COMMISSION")
        {
            IsOrganizationFilter = true;
            if (!isempty ) LoadData();
            LoadFields();
        }
        /// <summary>
        /// Wraps a DataSet the caller already holds; LoadData is not called, so the rows come from
        /// that DataSet as given.
        /// </summary>
        public HT_Commission(GARRERIAMain ftsmain,DataSet ds)
            : base(ftsmain,ds,"HT_COMMISSION")
        {
            IsOrganizationFilter = true;
            LoadFields();
        }
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BUSINESS_SOURCE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMISSION_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMISSION", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALID_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
        }

        public override void SetRole()
        {
            GARRERIAFunction = Base.Security.GARRERIAFunctionCollection.HT_COMMISSION;
        }
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
        /// <summary>
        /// Adds DM_PR_DETAIL only when the DataSet lacks it, whereas RefreshDm reloads it on every
        /// call.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "ACTIVE=1");
            }
        }

        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "ACTIVE=1");
        }
        /// <summary>
        /// Null arguments become empty strings, and single quotes are doubled so each value stays
        /// one literal in the DataView filter. Sorting by valid_date desc puts the latest
        /// qualifying row first: with rows valid from the 1st and the 15th of a month and a date of
        /// the 20th, the 15th row is returned. If date is earlier than every VALID_DATE, both
        /// searches come up empty and zero is returned.
        /// </summary>
        public decimal GetHTCommission(string businesssourceid,string commissiontype,DateTime date)
        {
            DataView dv = new DataView(DataTable, "business_source_id='" + (businesssourceid ?? "").Replace("'", "''") + "' and commission_type='" + (commissiontype ?? "").Replace("'", "''") + "' and valid_date <=" + Functions.ParseDateFilter(date), "valid_date desc", DataViewRowState.CurrentRows);
            if (dv.Count > 0)
            {
                // The cast throws InvalidCastException if COMMISSION holds DBNull.
                return (decimal)dv[0]["COMMISSION"];
            }
            else
            {
                // Fallback drops the business source test, so a row of this commission type for
                // any business source qualifies, again taking the latest VALID_DATE on or before
                // date.
                dv = new DataView(DataTable, "commission_type='" + (commissiontype ?? "").Replace("'", "''") + "' and valid_date <=" + Functions.ParseDateFilter(date), "valid_date desc", DataViewRowState.CurrentRows);
                if (dv.Count > 0)
                {
                    return (decimal)dv[0]["COMMISSION"];
                }
            }
            return decimal.Zero;
        }
    }
}
