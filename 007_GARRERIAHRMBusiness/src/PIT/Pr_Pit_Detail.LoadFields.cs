/*
 * Builds the column metadata for a Pr_Pit_Detail record. LoadFields overrides the ObjectBase hook
 * and fills the inherited FieldCollection with one FieldInfo per column. Each FieldInfo comes from
 * the shared GARRERIAMain.FieldManager, which receives this object's TableName, the column's name
 * constant and its DbType. After the list is built, FIELD_CONTRACT is assigned to the inherited
 * ExcludedFieldList. The list is rebuilt from scratch on each call, so calling LoadFields again
 * yields the same set of entries rather than duplicates.
 */
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;


namespace GARRERIA.HRMBusiness.PIT
{
    public partial class Pr_Pit_Detail : ObjectBase
    {
        /// <summary>
        /// Entries are appended in the order of the calls below, so the collection's order is
        /// exactly the order of these lines. The numbered FIELD constants are not in numeric order
        /// (FIELD4 follows FIELD9, and FIELD5 follows FIELD10), which matters if anything reads the
        /// collection by position.
        /// </summary>
        public override void LoadFields()
        {
            // A new list replaces whatever FieldCollection held before, so repeated calls do not
            // stack duplicate FieldInfo entries on top of earlier ones.
            base.FieldCollection = new List<FieldInfo>();
            // Every call passes the same fourth argument, RecordStatus.Deleted != 0, so all fields
            // receive the same flag value. A column that needs a different value would need its
            // own expression here. These first five entries are the record-status and
            // created/modified columns, with the status declared as UInt16.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_RECORDSTATUS, DbType.UInt16, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_CREATEDBY, DbType.Int32, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_CREATEDDATE, DbType.DateTime, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_LASTMODIFIEDBY, DbType.Int32, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_LASTMODIFIEDDATE, DbType.DateTime, RecordStatus.Deleted != 0));
            // The identifying and period columns are declared Int32, followed by one DateTime
            // period column.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_STT, DbType.Int32, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_EMPLOYEE, DbType.Int32, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_YEAR, DbType.Int32, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_MONTH, DbType.Int32, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_DATEPERIOD, DbType.DateTime, RecordStatus.Deleted != 0));
            // The amount columns from here on are declared Decimal. The DbType given here is what
            // FieldManager receives for the column, so changing it changes how that field is
            // described.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_INCOME_TAX, DbType.Decimal, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_TOTALINCOME, DbType.Decimal, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_TAXABLEINCOME, DbType.Decimal, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_SELFPITAMOUNT, DbType.Decimal, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_DEDUCTIONAMOUNT, DbType.Decimal, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_DEPENDANTAMOUNT, DbType.Decimal, RecordStatus.Deleted != 0));
            // Tax unit and tax code are declared String, while the tax paid column between the
            // string groups stays Decimal.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_TAXUNIT, DbType.String, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_TAXCODE, DbType.String, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_TAXPAID, DbType.Decimal, RecordStatus.Deleted != 0));
            // The address, province, district and commune columns are all declared String.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_ADDRESS, DbType.String, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_PROVINCE, DbType.String, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_DISTRICT, DbType.String, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_COMMUNE, DbType.String, RecordStatus.Deleted != 0));
            // Five generic text columns, all declared String.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_TEXT1, DbType.String, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_TEXT2, DbType.String, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_TEXT3, DbType.String, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_TEXT4, DbType.String, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_TEXT5, DbType.String, RecordStatus.Deleted != 0));
            // Generic numeric columns, all declared Decimal. Their position in the list follows
            // these lines, not the digit in each constant's name.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_FIELD1, DbType.Decimal, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_FIELD2, DbType.Decimal, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_FIELD3, DbType.Decimal, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_FIELD6, DbType.Decimal, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_FIELD7, DbType.Decimal, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_FIELD8, DbType.Decimal, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_FIELD9, DbType.Decimal, RecordStatus.Deleted != 0));
            // FIELD4 is added after FIELD9, and FIELD5 after FIELD10, so their list positions do
            // not match their numbers.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_FIELD4, DbType.Decimal, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_FIELD10, DbType.Decimal, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_FIELD5, DbType.Decimal, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_FIELD11, DbType.Decimal, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_FIELD12, DbType.Decimal, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_FIELD13, DbType.Decimal, RecordStatus.Deleted != 0));
            // This constant is named FIELD_FIELD_14, unlike its neighbours, so look for that exact
            // name when tracing the column.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_FIELD_14, DbType.Decimal, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_FIELD15, DbType.Decimal, RecordStatus.Deleted != 0));
            // Two DateTime columns, declared between the generic numeric group and the PIT totals.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_DATECOMMITMENT, DbType.DateTime, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_DATEENDDECISION, DbType.DateTime, RecordStatus.Deleted != 0));
            // Three PIT total columns, all declared Decimal.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_TOTALINCOMEPIT, DbType.Decimal, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_TOTALDEDUCTIONPIT, DbType.Decimal, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_TOTALDEPENDANTPIT, DbType.Decimal, RecordStatus.Deleted != 0));
            // The debit group mixes types: the country, electronic and foreign-country columns are
            // String, and the amount column is Decimal.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_DEBITCOUNTRY, DbType.String, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_DEBITAMOUNT, DbType.Decimal, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_DEBITELECTRONIC, DbType.String, RecordStatus.Deleted != 0));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_DEBITCOUNTRYFOREIGN, DbType.String, RecordStatus.Deleted != 0));
            // The last column added is declared Decimal, like the other numeric columns.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_2024, DbType.Decimal, RecordStatus.Deleted != 0));
            // Only the single constant FIELD_CONTRACT is assigned here, and it comes after the
            // collection is complete. It is not among the columns added above, so it appears only
            // in ExcludedFieldList.
            base.ExcludedFieldList = Pr_Pit_Detail.FIELD_CONTRACT;
        }
    }
}
