/*
 * LoadFields rebuilds the column metadata for this business object. It fills FieldCollection with
 * one FieldInfo per column, each fetched from GARRERIAMain.FieldManager using the inherited
 * TableName, a column name and a DbType. It then marks the identity column in ExcludedFieldList.
 * Finally it derives ModuleName and ModuleName2 from global system variables. TableName must
 * already hold the right table before this runs, because every lookup is keyed on it. The fields
 * assigned here are declared outside this file and are read by other members of the class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_Web : ObjectBase
    {
        /// <summary>
        /// Overrides the base-class hook and does its work only by assignment, so its results are
        /// the four members it sets. Entries are added in the order written here, so anything that
        /// walks FieldCollection sees columns in this order. Reordering, removing or retyping a
        /// line changes what later code receives.
        /// </summary>
        public override void LoadFields()
        {
            // A fresh list replaces whatever was there before rather than being appended to.
            // Calling LoadFields a second time yields the same entries, not a doubled list.
            FieldCollection = new List<FieldInfo>();
            // RowguidV is the only Guid column and is registered first, ahead of all the date and
            // time pairs.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RowguidV", DbType.Guid));
            // Date and time columns come in pairs, both typed DateTime, so a time value is carried
            // in a DateTime just like its date. The pair numbered 404 comes first, followed by 301
            // through 309, then 400 through 403.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date404", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time404", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date301", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time301", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date302", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time302", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date303", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time303", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date304", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time304", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date305", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time305", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date306", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time306", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date307", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time307", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date308", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time308", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date309", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time309", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date400", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time400", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date401", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time401", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date402", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time402", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date403", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Time403", DbType.DateTime));
            // DateAG stands alone as a DateTime with no matching Time column.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DateAG", DbType.DateTime));
            // UpdStatus is a Byte, so any value stored in it must fit 0 to 255.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UpdStatus", DbType.Byte));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Station", DbType.String));
            // Among the Mem columns, MemDate and MemTime are DateTime and the other seven are
            // strings.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MemDate", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MemTime", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MemUsrId", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MemSplit", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MemUsrAdd", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MemUsrEdt", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MemUsrDel", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MemComputerName", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MemUserLogin", DbType.String));
            // The Special_Head_Char columns are strings, and they are not listed next to each
            // other. Char17 sits before the Calculate group, while Char200 and Char1 come after
            // it.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Special_Head_Char17", DbType.String));
            // The four Calculate columns are Int16, so values must stay within -32768 to 32767.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CalculateStatus", DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CalculatePeriodRun", DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CalculateFinishing", DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CalculateCurrent", DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Special_Head_Char200", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Special_Head_Char1", DbType.String));
            // From here on, generic columns are grouped by type and carry numeric suffixes. The
            // suffix sets differ per group and are not contiguous: Char runs 1 to 5, then 10, 20,
            // 50, 100, 200, 300.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Text_300", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Text_30", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Char_1", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Char_2", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Char_3", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Char_4", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Char_5", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Char_10", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Char_20", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Char_50", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Char_100", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Char_200", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Char_300", DbType.String));
            // Despite the Long prefix, these nine columns are registered as Int16, not Int64.
            // Suffixes are 1 to 5, 10, 50, 100 and 200, with no 20 or 300. A value above 32767
            // does not fit the declared type.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Long_1", DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Long_2", DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Long_3", DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Long_4", DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Long_5", DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Long_10", DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Long_50", DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Long_100", DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Long_200", DbType.Int16));
            // The Float columns are registered as Decimal rather than a floating-point DbType.
            // There are eleven of them, with suffixes 1 to 5, 10, 20, 50, 100, 200 and 300.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Float_1", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Float_2", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Float_3", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Float_4", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Float_5", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Float_10", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Float_20", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Float_50", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Float_100", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Float_200", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Float_300", DbType.Decimal));
            // There are eight Datetime columns, with suffixes 1 to 5, 10, 20 and 50.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Datetime_1", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Datetime_2", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Datetime_3", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Datetime_4", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Datetime_5", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Datetime_10", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Datetime_20", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Datetime_50", DbType.DateTime));
            // The ten BitFld columns are typed Byte, not Boolean, so they hold numeric values from
            // 0 to 255.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BitFld_1", DbType.Byte));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BitFld_2", DbType.Byte));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BitFld_3", DbType.Byte));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BitFld_4", DbType.Byte));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BitFld_5", DbType.Byte));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BitFld_10", DbType.Byte));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BitFld_20", DbType.Byte));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BitFld_50", DbType.Byte));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BitFld_100", DbType.Byte));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BitFld_200", DbType.Byte));
            // There are ten Decimal columns, with the same suffixes as BitFld: 1 to 5, 10, 20, 50,
            // 100 and 200.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Decimal_1", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Decimal_2", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Decimal_3", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Decimal_4", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Decimal_5", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Decimal_10", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Decimal_20", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Decimal_50", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Decimal_100", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Decimal_200", DbType.Decimal));
            // IdentityField is the only Int32 column and is added last. It stays in
            // FieldCollection even though the next line names it in ExcludedFieldList.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IdentityField", DbType.Int32));
            // This is a plain string holding one column name. Assigning it replaces any earlier
            // value rather than adding to it.
            ExcludedFieldList = "IdentityField";
            // The cast to object picks object.ToString on the returned value. If GetSystemVar
            // returns null, the call throws NullReferenceException and ModuleName2 is never set.
            ModuleName = ((object)GARRERIAMain.SystemVars.GetSystemVar("ModuleName")).ToString();
            // String.Replace is ordinal and case-sensitive and swaps every occurrence. For
            // example, "PayClsHrCls" becomes "PayBCHrBC", while "cls" in lowercase is left
            // untouched.
            ModuleName = ModuleName.Replace("Cls", "BC");
            // The last three characters are dropped only when the name is longer than three. For
            // example, "EmpClsAbc" becomes "EmpBCAbc" (8 characters) after the replace, then
            // "EmpBC" here. A name of exactly three characters, such as "Abc", is kept whole
            // rather than cut to an empty string. A bare "Cls" has already become "BC" (2
            // characters) and is also kept.
            if (ModuleName.Length > 3)
            {
                ModuleName = ModuleName.Substring(0, ModuleName.Length - 3);
            }
            // ModuleName2 is copied as returned, with no replacement or trimming. It uses the same
            // object cast and throws the same way if the system variable is null.
            ModuleName2 = ((object)GARRERIAMain.SystemVars.GetSystemVar("ModuleName2")).ToString();
        }
    }
}
