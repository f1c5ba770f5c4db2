/*
 * Provides data access for discount records, each holding a business source, a discount type, a
 * currency amount and a valid-from date, with IsOrganizationFilter switched on. The constructors
 * set that flag, optionally load rows, then register the field list. LoadOtherDm and RefreshDm put
 * a localized lookup of active detail rows into the same DataSet. GetHTDiscount finds the amount
 * in effect on a date, first for the given source and then for any source.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Global.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Global;


namespace GARRERIA.HotelBusiness.Hotel
{
    public class HT_Discount : ObjectBase
    {
        public HT_Discount(GARRERIAMain ftsmain)
            : base(ftsmain, CSTableName.HT_DISCOUNT)
        {
            // The flag is set before LoadData so that the load already sees it.
            IsOrganizationFilter = true;
            LoadData();
            LoadFields();
        }

        public HT_Discount(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, CSTableName.HT_DISCOUNT)
        {
            IsOrganizationFilter = true;
            // Passing true skips LoadData, giving an object with its field list but no rows read.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller already holds, so nothing is loaded here.
        /// </summary>
        public HT_Discount(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, CSTableName.HT_DISCOUNT)
        {
            IsOrganizationFilter = true;
            LoadFields();
        }



        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>()
            {
                  GARRERIAMain.FieldManager.GetFieldInfo(TableName, CSDICFields.PR_KEY, DbType.Guid, true),
                  GARRERIAMain.FieldManager.GetFieldInfo(TableName, CSFields.BUSINESS_SOURCE_ID, DbType.String, false),
                  GARRERIAMain.FieldManager.GetFieldInfo(TableName, CSFields.DISCOUNT_TYPE, DbType.String, false),
                  GARRERIAMain.FieldManager.GetFieldInfo(TableName, CSFields.DISCOUNT, DbType.Currency, false),
                  GARRERIAMain.FieldManager.GetFieldInfo(TableName, CSFields.VALID_DATE, DbType.Date, false),
                  GARRERIAMain.FieldManager.GetFieldInfo(TableName, CSFields.ACTIVE, DbType.Boolean, false),
                  GARRERIAMain.FieldManager.GetFieldInfo(TableName, CSFields.USER_ID, DbType.String, false),
                  GARRERIAMain.FieldManager.GetFieldInfo(TableName, CSFields.ORGANIZATION_ID, DbType.String, false),
            };
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.HT_DISCOUNT;
        }

        #region " Business Rules "

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
        #endregion

        #region GET and SET FUNCTION

        public override void LoadOtherDm()
        {
            // The lookup loads only when the table is missing, so repeat calls don't add it twice;
            // RefreshDm below reloads it every time.
            if (DataSet.Tables.IndexOf(CSDecisionMaker.DM_PR_DETAIL) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, CSDecisionMaker.DM_PR_DETAIL, CSDICFields.PR_DETAIL_ID + "," + CSDICFields.PR_DETAIL_NAME, CSFields.ACTIVE + "=1");
            }
        }

        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, CSDecisionMaker.DM_PR_DETAIL, CSDICFields.PR_DETAIL_ID + "," + CSDICFields.PR_DETAIL_NAME, CSFields.ACTIVE + "=1");

        }


        public decimal GetHTDiscount(string businesssourceid, string discounttype, DateTime date)
        {
            // Matches both source and type with VALID_DATE on or before the date, sorted newest
            // first, so dv[0] is the latest rate already valid: rows valid from day 1 and day 10,
            // asked for day 5, give the day-1 row.
            DataView dv = new DataView(DataTable, CSFields.BUSINESS_SOURCE_ID + "='" + EscapeFilter(businesssourceid) + "' and " +
                CSFields.DISCOUNT_TYPE + "='" + EscapeFilter(discounttype) + "' and " + CSFields.VALID_DATE + " <=" + Functions.ParseDateFilter(date), CSFields.VALID_DATE + " desc", DataViewRowState.CurrentRows);
            if (dv.Count > 0)
            {
                return (decimal)dv[0][CSFields.DISCOUNT];
            }

            // The fallback drops the source condition, so a row of this type from any source can
            // supply the rate.
            dv = new DataView(DataTable, CSFields.DISCOUNT_TYPE + "='" + EscapeFilter(discounttype) + "' and " + CSFields.VALID_DATE + " <=" + Functions.ParseDateFilter(date), CSFields.VALID_DATE + " desc", DataViewRowState.CurrentRows);
            if (dv.Count > 0)
            {
                return (decimal)dv[0][CSFields.DISCOUNT];
            }
            // Zero means no row of this type is valid by the date.
            return 0;
        }

        private static string EscapeFilter(string value)
        {
            // Doubling single quotes keeps the value inside the quoted filter literal. A null
            // comes back as null, which string concatenation treats as empty.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
    }
}
