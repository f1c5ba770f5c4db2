/*
 * Builds the column metadata list for Asm_Assets by overriding LoadFields from ObjectBase. The
 * method discards any previous FieldCollection. It then asks GARRERIAMain.FieldManager for one
 * FieldInfo per column of TableName, passing each column's key from CL, a DbType, and a
 * primary-key flag taken from that key's IsPrimary value. The 69 entries are appended in a fixed
 * order, so positions in the list follow the sequence written here. Once the list is filled,
 * ExcludedFieldList is set to a comma-delimited string of two names. GARRERIAMain and its
 * FieldManager must be non-null when this runs, since every Add dereferences them.
 */
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public partial class Asm_Assets : Base.Classes.ObjectBase
    {
        #region Overrides

        /// <summary>
        /// Because the list is created anew at the top, calling this again produces a fresh list
        /// rather than appending onto the earlier one. Any caller still holding the old
        /// FieldCollection reference keeps the old contents.
        /// </summary>
        public override void LoadFields()
        {
            // Without this assignment, a repeated call would append every field a second time onto
            // the list from the previous call.
            this.FieldCollection = new List<Base.Systems.FieldInfo>();

            #region Load Fields

            // Every call below follows one pattern: the table name, the column key from CL, the
            // DbType the value is handled as, and a bool. The bool is true only when IsPrimary
            // equals exactly 1, so 0, 2 or any other value counts as not primary. For example, if
            // HRMB_Code.IsPrimary is 1 the flag passed is true; if it is 0 the flag is false.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.HRMB_Code.Key, DbType.String, CL.HRMB_Code.IsPrimary == 1));
            // ASSET_ID through ASSET_NAME_ENG are all passed as DbType.String, including the id
            // and code columns, so their values are handled as text rather than numbers.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.ASSET_ID.Key, DbType.String, CL.ASSET_ID.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.ASSET_CODE.Key, DbType.String, CL.ASSET_CODE.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.ASSET_CODE_PURCHASE.Key, DbType.String, CL.ASSET_CODE_PURCHASE.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.ASSET_NAME.Key, DbType.String, CL.ASSET_NAME.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.ASSET_NAME_ENG.Key, DbType.String, CL.ASSET_NAME_ENG.IsPrimary == 1));
            // BEGIN_DATE, CLOSE_DATE and EXPIRE_DATE use DbType.DateTime, which carries a
            // time-of-day part along with the date.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.BEGIN_DATE.Key, DbType.DateTime, CL.BEGIN_DATE.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.CLOSE_DATE.Key, DbType.DateTime, CL.CLOSE_DATE.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.EXPIRE_DATE.Key, DbType.DateTime, CL.EXPIRE_DATE.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.DEPRECIATING_DESC.Key, DbType.String, CL.DEPRECIATING_DESC.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.FORMULA.Key, DbType.String, CL.FORMULA.IsPrimary == 1));
            // The value columns TOTAL_VALUE, TOTAL_ONEYEAR, BALANCE_VALUE and VALUE_PER_MONTH are
            // declared DbType.Decimal, which keeps exact base-10 values instead of binary floating
            // point.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.TOTAL_VALUE.Key, DbType.Decimal, CL.TOTAL_VALUE.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.TOTAL_ONEYEAR.Key, DbType.Decimal, CL.TOTAL_ONEYEAR.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.DECREASE_REASON.Key, DbType.String, CL.DECREASE_REASON.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.BALANCE_VALUE.Key, DbType.Decimal, CL.BALANCE_VALUE.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.VALUE_PER_MONTH.Key, DbType.Decimal, CL.VALUE_PER_MONTH.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.ASSET_TYPE_ID.Key, DbType.String, CL.ASSET_TYPE_ID.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.STATUS_ID.Key, DbType.String, CL.STATUS_ID.IsPrimary == 1));
            // PRODUCTION_YEAR is registered as DbType.String, so a year under this key is handled
            // as text, unlike MANUFACTURING_YEAR further down.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.PRODUCTION_YEAR.Key, DbType.String, CL.PRODUCTION_YEAR.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.WARRANTY_EXPRIRE.Key, DbType.DateTime, CL.WARRANTY_EXPRIRE.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.ASSET_TYPE_NAME.Key, DbType.String, CL.ASSET_TYPE_NAME.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.ASSET_TYPE_NAME_ENG.Key, DbType.String, CL.ASSET_TYPE_NAME_ENG.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.ASSET_TYPE_CODE.Key, DbType.String, CL.ASSET_TYPE_CODE.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.ASSET_TYPE_DESC.Key, DbType.String, CL.ASSET_TYPE_DESC.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.BUSINESS_TYPE.Key, DbType.String, CL.BUSINESS_TYPE.IsPrimary == 1));
            // From here on, most groups put an id key before its NAME and ENG keys, for example
            // FACTORY_ID, FACTORY_NAME, FACTORY_NAME_ENG. All keys in these groups are
            // DbType.String, and keeping them adjacent keeps each group together in the list
            // order.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.FACTORY_ID.Key, DbType.String, CL.FACTORY_ID.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.FACTORY_NAME.Key, DbType.String, CL.FACTORY_NAME.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.FACTORY_NAME_ENG.Key, DbType.String, CL.FACTORY_NAME_ENG.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.DEPARTMENT_ID.Key, DbType.String, CL.DEPARTMENT_ID.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.DEPARTMENT_NAME.Key, DbType.String, CL.DEPARTMENT_NAME.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.DEPARTMENT_NAME_ENG.Key, DbType.String, CL.DEPARTMENT_NAME_ENG.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.SECTION_ID.Key, DbType.String, CL.SECTION_ID.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.SECTION_NAME.Key, DbType.String, CL.SECTION_NAME.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.SECTION_NAME_ENG.Key, DbType.String, CL.SECTION_NAME_ENG.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.TEAM_ID.Key, DbType.String, CL.TEAM_ID.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.TEAM_NAME.Key, DbType.String, CL.TEAM_NAME.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.TEAM_NAME_ENG.Key, DbType.String, CL.TEAM_NAME_ENG.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.LOCATION_ID.Key, DbType.String, CL.LOCATION_ID.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.LOCATION_NAME.Key, DbType.String, CL.LOCATION_NAME.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.LOCATION_ENG.Key, DbType.String, CL.LOCATION_ENG.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.EMPLOYEE_ID.Key, DbType.String, CL.EMPLOYEE_ID.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.EMPLOYEE_NAME.Key, DbType.String, CL.EMPLOYEE_NAME.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.EMPLOYEE_ENG.Key, DbType.String, CL.EMPLOYEE_ENG.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.REASON_ID.Key, DbType.String, CL.REASON_ID.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.REASON_NAME.Key, DbType.String, CL.REASON_NAME.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.REASON_NAME_ENG.Key, DbType.String, CL.REASON_NAME_ENG.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.MOI.Key, DbType.String, CL.MOI.IsPrimary == 1));
            // CREATE_USER1 and CREATE_TIME1 are used with their trailing 1 as they stand. This
            // method passes them like any other column, with no special handling.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.CREATE_USER1.Key, DbType.String, CL.CREATE_USER1.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.CREATE_USER_NAME.Key, DbType.String, CL.CREATE_USER_NAME.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.CREATE_USER_ENG.Key, DbType.String, CL.CREATE_USER_ENG.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.CREATE_TIME1.Key, DbType.DateTime, CL.CREATE_TIME1.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.ARISE_TIME.Key, DbType.DateTime, CL.ARISE_TIME.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.DOSAGE_LEVEL.Key, DbType.String, CL.DOSAGE_LEVEL.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.DOMICILE.Key, DbType.Decimal, CL.DOMICILE.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.PURPOSE.Key, DbType.String, CL.PURPOSE.IsPrimary == 1));
            // MANUFACTURING_YEAR is the only column in this list passed as DbType.Date, which
            // holds a date without a time-of-day part, in contrast to the DateTime columns above.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.MANUFACTURING_YEAR.Key, DbType.Date, CL.MANUFACTURING_YEAR.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.DEPRECIATED_UNDER_VALUE.Key, DbType.Decimal, CL.DEPRECIATED_UNDER_VALUE.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.MAX_WEIGHT.Key, DbType.Decimal, CL.MAX_WEIGHT.IsPrimary == 1));
            // The counter columns ALLOW_USE_COUNT and USED_COUNT use DbType.Decimal rather than an
            // integer type, as do LIMIT_HOUR and USAGE_TIME below.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.ALLOW_USE_COUNT.Key, DbType.Decimal, CL.ALLOW_USE_COUNT.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.USED_COUNT.Key, DbType.Decimal, CL.USED_COUNT.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.AMOUNT.Key, DbType.Decimal, CL.AMOUNT.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.PART_MAINTENANCE_ID.Key, DbType.String, CL.PART_MAINTENANCE_ID.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.PART_MAINTENANCE_CODE.Key, DbType.String, CL.PART_MAINTENANCE_CODE.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.PART_MAINTENANCE_NAME.Key, DbType.String, CL.PART_MAINTENANCE_NAME.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.PART_MAINTENANCE_ENG.Key, DbType.String, CL.PART_MAINTENANCE_ENG.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.LIMIT_HOUR.Key, DbType.Decimal, CL.LIMIT_HOUR.IsPrimary == 1));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.USAGE_TIME.Key, DbType.Decimal, CL.USAGE_TIME.IsPrimary == 1));
            // VERSION is registered as an ordinary Decimal column, with a true flag only if its
            // IsPrimary is 1. Nothing in this method treats it differently from the other fields.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.VERSION.Key, DbType.Decimal, CL.VERSION.IsPrimary == 1));
            // ASSET_NAME2 is appended last, so it takes the final position, index 68, in the
            // 69-entry list.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, CL.ASSET_NAME2.Key, DbType.String, CL.ASSET_NAME2.IsPrimary == 1));

            #endregion
            // This is set after the list is built, and it is a plain string rather than a list.
            // Names are separated by commas, with a comma at both ends, so a substring test for
            // ",ProcessPath," matches only that whole name and not a longer name that begins with
            // it. To add a name and keep that shape, append it followed by one comma, e.g.
            // ",ProcessPath,LanguagePath,Extra,".
            ExcludedFieldList = ",ProcessPath,LanguagePath,";
        }

        #endregion

    }

}
