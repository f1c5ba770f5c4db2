/*
 * Builds the list of column descriptors for this data object's table. It registers a fixed
 * sequence of named columns, each with its own DbType and taken from the field manager reached
 * through GARRERIAMain. It then appends Int32 columns drawn from the tail of a second name array
 * and finally assigns a comma-separated exclusion string. Every descriptor is requested with the
 * object's current TableName and a true flag, so whatever TableName holds when this runs is the
 * table every entry is tied to. The collection is created anew at the start, so calling the method
 * again rebuilds the same list instead of growing it.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Pit_Data : ObjectBase
    {
        /// <summary>
        /// Registers every column of the personal income tax table for this object, in the order
        /// they are added, with change tracking on each one. GARRERIAMain must be a GARRERIAMainBase,
        /// or the cast on each line throws InvalidCastException before the field is added.
        /// </summary>
        public override void LoadFields()
        {
            // A new list replaces any earlier FieldCollection. Without this, a second call would
            // add every column again and leave duplicates, and any entries added to the old list
            // before this call are dropped.
            this.FieldCollection = new List<FieldInfo>();
            // Entries keep the order of these Add calls because List<T> preserves insertion order,
            // so PIT_ID is always the first descriptor and the tail loop's columns are always
            // last. Moving a line changes every later entry's position in FieldCollection.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_ID", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_CODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_NAME", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_ADDRESS", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_PHONE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_EMAIL", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_TAX_CODE", DbType.String, true));
            // The run of flag-style columns from here to PIT_IS_COMFIRMED is registered as
            // DbType.UInt16, not Boolean or Int32. A column added to this group should use the
            // same DbType unless its storage differs.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_IS_BREAK_CALC", DbType.UInt16, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_IS_STOP", DbType.UInt16, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_IS_REGISTER", DbType.UInt16, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_IS_RESIDENT", DbType.UInt16, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_IS_LOCKED", DbType.UInt16, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_IS_OVERWRITE", DbType.UInt16, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_IS_COMFIRMED", DbType.UInt16, true));
            // PIT_DEPENDENCE_NUMBER is an Int32 count column, while the two columns that follow
            // are registered as DateTime.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_DEPENDENCE_NUMBER", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_FROM_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_TO_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_NATIONALITY", DbType.String, true));
            // PIT_WEEKPERYEAR is registered as String, while the related PIT_WEEKPERMONTH and
            // PIT_WEEKPERYEARTEMP further down use Int16. Each column's DbType is passed exactly
            // as written here, so changing one does not affect the others.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_WEEKPERYEAR", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_AGE", DbType.Int32, true));
            // Monetary totals and tax amounts from here on are registered as DbType.Double rather
            // than Decimal. Values flowing through these descriptors carry double precision.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_INCOMETOTAL", DbType.Double, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_TAXAMOUNT", DbType.Double, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_OCCUTAXAMOUNT", DbType.Double, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_RMTAXAMOUNT", DbType.Double, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_FINALTAXAMOUNT", DbType.Double, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_NUMBER", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_NUMBER_COMITTE", DbType.Int32, true));
            // These two columns are the only ones in the method registered as DbType.Int16.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_WEEKPERMONTH", DbType.Int16, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_WEEKPERYEARTEMP", DbType.Int16, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_COMMUNEID", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_STATUSID", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_TAXTYPEID", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_RELATIONSHIPID", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_RELATIONSHIPNAME", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_RELATIONTYPEID", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_LEGAL_RESIDENT_FROM", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_LEGAL_RESIDENT_TO", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_REMARK", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_TOWN_CODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_TOWN_NAME", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_MARITAL_STATUS_ID", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_SEX_ID", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_JOB_ID", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_COMPANY_ID", DbType.Int32, true));
            // Month and year pieces are stored as separate Int32 columns (PIT_MONTH/PIT_YEAR, then
            // the FROM and TO pairs), not as DateTime values. A period is only complete when both
            // its month and its year column are read together.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_MONTH", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_YEAR", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_FROM_MONTH", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_TO_MONTH", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_FROM_YEAR", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_TO_YEAR", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_NO_SUFFIX", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_SUFFIX", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_NO", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_REPLACE", DbType.UInt16, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_CURRENCY_ID", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_NOCODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_BREAK_CALC_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_SPOUSE_ID", DbType.Int32, true));
            // Three parallel four-column series follow: income totals, tax amounts, and currency
            // tax amounts, each suffixed 01 to 04. All are Double, and the suffix is the only
            // thing that distinguishes the columns within a series.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_INCOME_TOTAL_QUARTER_01", DbType.Double, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_INCOME_TOTAL_QUARTER_02", DbType.Double, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_INCOME_TOTAL_QUARTER_03", DbType.Double, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_INCOME_TOTAL_QUARTER_04", DbType.Double, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_TAX_AMOUNT_QUARTER_01", DbType.Double, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_TAX_AMOUNT_QUARTER_02", DbType.Double, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_TAX_AMOUNT_QUARTER_03", DbType.Double, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_TAX_AMOUNT_QUARTER_04", DbType.Double, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_TAX_AMOUNT_QUARTER_CURRENCY_01", DbType.Double, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_TAX_AMOUNT_QUARTER_CURRENCY_02", DbType.Double, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_TAX_AMOUNT_QUARTER_CURRENCY_03", DbType.Double, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_TAX_AMOUNT_QUARTER_CURRENCY_04", DbType.Double, true));
            // Two yearly adjustment amounts close the quarter block, one plain and one
            // quarter-based, both Double.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_TAX_AMOUNT_ADJUST_YEAR", DbType.Double, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_TAX_AMOUNT_QUARTER_ADJUST_YEAR", DbType.Double, true));
            // PIT_NATIONAILITY_ID here and PIT_NATIONALITY_ID further down are different strings,
            // so each is registered as its own Int32 entry. Renaming either one changes which
            // column the field manager is asked for.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_NATIONAILITY_ID", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_YEAR_VERSION", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_RELIEF_TYPE", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_IS_PERSONAL", DbType.UInt16, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_IS_BORN_DEC", DbType.UInt16, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_RELIEF_VALUE", DbType.Double, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_TAXABLE", DbType.Double, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_TAXABLE_QUARTER", DbType.Double, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_TYPE_ID", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_EXCHANGE_RATE", DbType.Double, true));
            // This is the second nationality id entry. It sits between PIT_EXCHANGE_RATE and
            // PIT_NUMBER_COMPANY and is independent of the earlier PIT_NATIONAILITY_ID.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_NATIONALITY_ID", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_NUMBER_COMPANY", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_NUMBER_PERSONAL", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_NUMBER_BIRTH", DbType.Int32, true));
            // The carry block starts with two UInt16 flags. It continues with Int32 month, year
            // and count-style columns and ends with four Double value columns.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_IS_CARRY_FROM", DbType.UInt16, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_IS_CARRY_TO", DbType.UInt16, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_CARRY_FROM_MONTH", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_CARRY_FROM_YEAR", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_CARRY_FROM", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_CARRY_TO_MONTH", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_CARRY_TO_YEAR", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_CARRY_TO", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_CARRY_FROM_FIRST", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_CARRY_FROM_FIRST_YEAR", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_CARRY_FROM_FIRST_MONTH", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_CARRY_FROM_AMOUNT_MONTH", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_CARRY_FROM_AMOUNT_YEAR", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_CARRY_FROM_AMOUNT", DbType.Int32, true));
            // Only the four *_VALUE columns in the carry block are Double. Every other carry
            // column is Int32.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_CARRY_FROM_VALUE", DbType.Double, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_CARRY_TO_VALUE", DbType.Double, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_CARRY_FROM_FIRST_VALUE", DbType.Double, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_CARRY_FROM_AMOUNT_VALUE", DbType.Double, true));
            // One UInt16 flag is followed by two Int32 counters for the temporary tax group.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_IS_TAX_TEMP", DbType.UInt16, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_NUMBER_TAX_TEMP", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_NUMBER_TAX_TEMP_COMITTE", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_PARENTID", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_MARITAL_STATUS_NAME", DbType.String, true));
            // Modification tracking is split across PIT_DATE_MODIFY (DateTime), PIT_USER_MODIFY
            // (String) and PIT_NUMBER_MODIFY (Int32), interleaved with PIT_BREAK_STOP_DATE.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_DATE_MODIFY", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_BREAK_STOP_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_USER_MODIFY", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_NUMBER_MODIFY", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_IS_STOP_WORK", DbType.UInt16, true));
            // This is the last fixed column. Anything registered after it comes from
            // ARR_LIST_COLUMN_TMP.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_COMPANYPAY_ID", DbType.Int32, true));
            // The loop index starts at ARR_LIST_COLUMN's length, so names in ARR_LIST_COLUMN_TMP
            // at positions below that length are skipped. For example, with lengths 3 and 5, only
            // TMP[3] and TMP[4] are added.
            int i = ARR_LIST_COLUMN.Length;
            // If ARR_LIST_COLUMN_TMP is not longer than ARR_LIST_COLUMN, the condition fails at
            // once and no extra columns are added. Both arrays are read for their Length here, so
            // each must be non-null when this method runs.
            while (i < ARR_LIST_COLUMN_TMP.Length)
            {
                // Every extra name is registered as DbType.Int32 with the same TableName and true
                // flag, whatever the column actually holds. The extras are appended in array order
                // after PIT_COMPANYPAY_ID.
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, ARR_LIST_COLUMN_TMP[i], DbType.Int32, true));
                // The index advances by one each pass, so every position from the start index up
                // to the last index of ARR_LIST_COLUMN_TMP is visited exactly once.
                i += 1;
            }
            // The exclusion list is assigned one comma-separated string of three names, replacing
            // any earlier value rather than appending to it. It is set after the collection is
            // filled, but nothing in this method reads it, so its place relative to the Add calls
            // does not affect the entries built above.
            this.ExcludedFieldList = "PA_CURRENCY_ID,PA_START_TIME,PA_END_TIME";
        }
    }
}
