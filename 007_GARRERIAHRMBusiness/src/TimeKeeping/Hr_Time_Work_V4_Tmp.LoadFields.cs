/*
 * Fills the object's FieldCollection with 246 FieldInfo descriptors, each obtained by asking
 * GARRERIAMain.FieldManager.GetFieldInfo for one field name of the current TableName, together
 * with the DbType to pair it with and a boolean flag. The sequence starts with the shared base
 * fields taken from FieldConst. It then adds numbered generic slots (strings, decimals, integers,
 * dates and times), two 31-entry Int32 day runs, shift and overtime time strings, and finally
 * overtime-related entries. LoadFields shares state with the rest of the class only through
 * FieldCollection, which it replaces on every call. The flag is true for Id alone.
 */
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4_Tmp : ObjectBase
    {

        /// <summary>
        /// Overrides the ObjectBase hook and does nothing but rebuild FieldCollection. It reads no
        /// record values and returns nothing, so its whole effect is the list it leaves behind.
        /// Every entry goes through the same GetFieldInfo call, so the content depends on the
        /// TableName value at the moment of the call. Entry positions follow the order of the
        /// statements below, because List&lt;T&gt;.Add appends at the end.
        /// </summary>
        public override void LoadFields()
        {
            // A fresh list is assigned before any Add, so calling LoadFields twice yields 246
            // entries, not 492: the previous list object is dropped from FieldCollection rather
            // than appended to. Code that kept a reference to the old list keeps seeing the old
            // contents. Nothing here filters duplicates, so adding the same name twice would
            // produce two entries.
            FieldCollection = new List<FieldInfo>();
            // Id is the first entry (index 0), typed Int64, and the only call in the method whose
            // last argument is true; every other call passes false. A new field that should carry
            // the same flag must be written with true explicitly. Reordering this line moves Id
            // away from index 0.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConst.Id, DbType.Int64, true));
            // CreatedBy and ModifiedBy are paired with Int64, the same DbType as Id, while
            // CreatedDate and ModifiedDate use DateTime. These names and the ones through Remark
            // come from FieldConst constants rather than string literals, so their text is defined
            // outside this method; they occupy indexes 1 to 8.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConst.CreatedBy, DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConst.CreatedDate, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConst.ModifiedBy, DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConst.ModifiedDate, DbType.DateTime, false));
            // Guid at index 5 is the first DbType.Guid entry; PortalGuid at index 9 is the only
            // other one in the list.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConst.Guid, DbType.Guid, false));
            // Status is paired with Int32, unlike Id, CreatedBy and ModifiedBy, which use Int64.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConst.Status, DbType.Int32, false));
            // Description (index 7) and Remark (index 8) close the FieldConst-based base group;
            // both are plain strings.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConst.Description, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConst.Remark, DbType.String, false));
            // From here on most names are string literals passed as they are, so a typo in one is
            // not caught by the compiler and simply becomes a different name handed to
            // GetFieldInfo. PortalGuid takes index 9.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PortalGuid", DbType.Guid, false));
            // CustomField1 through CustomField80 are 80 string slots following one fixed pattern:
            // CustomField n lands at index 9 + n, so CustomField1 is at 10, CustomField40 at 49
            // and CustomField80 at 89. Inserting a line anywhere inside this run shifts every
            // later index by one.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField3", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField4", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField5", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField6", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField7", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField8", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField9", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField10", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField11", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField12", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField13", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField14", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField15", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField16", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField17", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField18", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField19", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField20", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField21", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField22", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField23", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField24", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField25", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField26", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField27", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField28", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField29", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField30", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField31", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField32", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField33", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField34", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField35", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField36", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField37", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField38", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField39", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField40", DbType.String, false));

            // The blank line above splits the CustomField run into two halves of 40 but changes
            // nothing in the list; CustomField41 follows CustomField40 directly at index 50.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField41", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField42", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField43", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField44", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField45", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField46", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField47", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField48", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField49", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField50", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField51", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField52", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField53", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField54", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField55", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField56", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField57", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField58", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField59", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField60", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField61", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField62", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField63", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField64", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField65", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField66", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField67", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField68", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField69", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField70", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField71", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField72", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField73", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField74", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField75", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField76", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField77", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField78", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField79", DbType.String, false));
            // CustomField80 at index 89 ends the string slots; the numbered series that follow
            // change DbType by name prefix.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomField80", DbType.String, false));
            // CustomDecimal1 to CustomDecimal15 are paired with DbType.Decimal and take indexes 90
            // to 104; CustomDecimal n sits at 89 + n, so CustomDecimal7 is at 96.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomDecimal1", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomDecimal2", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomDecimal3", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomDecimal4", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomDecimal5", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomDecimal6", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomDecimal7", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomDecimal8", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomDecimal9", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomDecimal10", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomDecimal11", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomDecimal12", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomDecimal13", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomDecimal14", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomDecimal15", DbType.Decimal, false));
            // CustomInt1 to CustomInt5 use Int32 and take indexes 105 to 109.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomInt1", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomInt2", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomInt3", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomInt4", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomInt5", DbType.Int32, false));            
            // CustomDateTime1 and CustomDateTime2 (indexes 110 and 111) are DateTime; CustomDate1
            // further down is a separate DateTime entry outside this numbered pair.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomDateTime1", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomDateTime2", DbType.DateTime, false));
            // CustomTime1 to CustomTime10 are paired with Int32, not DateTime or String, so a
            // value stored under these names is described as an integer. They take indexes 112 to
            // 121, with CustomTime n at 111 + n. Compare FromTime1 and its neighbours further
            // down, which are described as strings.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomTime1", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomTime2", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomTime3", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomTime4", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomTime5", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomTime6", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomTime7", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomTime8", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomTime9", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomTime10", DbType.Int32, false));
            // Code comes from FieldConst again (index 122), while PeopleCode, right after it at
            // index 123, is a literal string field.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConst.Code, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PeopleCode", DbType.String, false));
            // CustomDate1 (index 124) is DateTime like the CustomDateTime pair, despite its
            // separate numbering.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomDate1", DbType.DateTime, false));
            // MSSS is a string entry at index 125.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MSSS", DbType.String, false));
            // Date is taken from FieldConst and paired with DateTime at index 126, immediately
            // before the first day run.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConst.Date, DbType.DateTime, false));
            // Day1 to Day31 form a run of 31 Int32 entries at indexes 127 to 157, with Day n at
            // 126 + n, so Day15 is at 141. All 31 are added unconditionally; nothing in this
            // method trims the set by the value of Date or by any calendar.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day1", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day2", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day3", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day4", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day5", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day6", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day7", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day8", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day9", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day10", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day11", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day12", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day13", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day14", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day15", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day16", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day17", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day18", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day19", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day20", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day21", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day22", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day23", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day24", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day25", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day26", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day27", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day28", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day29", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day30", DbType.Int32, false));
            // Day31 at index 157 closes the first day run.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day31", DbType.Int32, false));
            // DNTG, MSCCCD, MSVT and MSBP are strings at indexes 158 to 161, placed between the
            // two day runs; the second run is followed by the same four names with a 1 suffix.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DNTG", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MSCCCD", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MSVT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MSBP", DbType.String, false));
            // Day1_1 to Day31_31 repeat the day run as a second set of 31 Int32 entries, each name
            // carrying its number on both sides of an underscore. They occupy 162 to 192, so Day
            // n_n is at 161 + n and Day15_15 is at 176, exactly 35 places after Day15.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day1_1", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day2_2", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day3_3", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day4_4", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day5_5", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day6_6", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day7_7", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day8_8", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day9_9", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day10_10", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day11_11", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day12_12", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day13_13", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day14_14", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day15_15", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day16_16", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day17_17", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day18_18", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day19_19", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day20_20", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day21_21", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day22_22", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day23_23", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day24_24", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day25_25", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day26_26", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day27_27", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day28_28", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day29_29", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day30_30", DbType.Int32, false));
            // Day31_31 at index 192 closes the second day run.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day31_31", DbType.Int32, false));
            // DNTG1, MSCCCD1, MSVT1 and MSBP1 mirror the four strings at 158 to 161 and sit at 193
            // to 196, so each day run is followed by its own group of four.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DNTG1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MSCCCD1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MSVT1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MSBP1", DbType.String, false));
            // ShiftCodes is a single string at index 197, preceding the five regular time pairs.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftCodes", DbType.String, false));
            // FromTime1/ToTime1 through FromTime5/ToTime5 are ten String entries laid out as
            // alternating pairs. FromTime k sits at 196 + 2k and ToTime k at 197 + 2k, so
            // FromTime3 and ToTime3 are at 202 and 203. Their DbType is String, unlike the Int32
            // CustomTime slots.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FromTime1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ToTime1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FromTime2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ToTime2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FromTime3", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ToTime3", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FromTime4", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ToTime4", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FromTime5", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ToTime5", DbType.String, false));
            // Four overtime groups follow, each a triple of ShiftCodesOT k, FromTimeOT k and
            // ToTimeOT k, all strings. Group k starts at 205 + 3k, giving 208, 211, 214 and 217,
            // and ToTimeOT4 lands at 219.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftCodesOT1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FromTimeOT1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ToTimeOT1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftCodesOT2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FromTimeOT2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ToTimeOT2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftCodesOT3", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FromTimeOT3", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ToTimeOT3", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftCodesOT4", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FromTimeOT4", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ToTimeOT4", DbType.String, false));
            // CodeLvDKTG, DepartmentCode and DivisionCode are strings at 220 to 222.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CodeLvDKTG", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DepartmentCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DivisionCode", DbType.String, false));

            // SourceTable, MSCC and IDNV are strings at 223, 224 and 227. The blank lines around
            // this group, like the others in the method, do not alter the list.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SourceTable", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MSCC", DbType.String, false));
            // LateMinute and LessHourMinute (225 and 226) are paired with DbType.String, not a
            // numeric DbType such as the Int32 used by the day runs, even though their names
            // mention minutes.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LateMinute", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LessHourMinute", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDNV", DbType.String, false));

            // DraftNumber is a string at index 228, ahead of the overtime hour totals.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DraftNumber", DbType.String, false));
            // OvertimeType1Hours to OvertimeType3Hours are Decimal at 229 to 231, whereas
            // OvertimeType1 to OvertimeType3 near the end are Int32. The Hours names and the plain
            // names are separate fields with different DbTypes.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OvertimeType1Hours", DbType.Decimal , false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OvertimeType2Hours", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OvertimeType3Hours", DbType.Decimal, false));

            // DraftDate at 232 and ApplyDate at 233 are both DateTime.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DraftDate", DbType.DateTime, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ApplyDate", DbType.DateTime, false));

            // The last twelve entries (234 to 245) are not grouped by kind. Each overtime number k
            // contributes DescriptionOverTime k (String), ReasonOvertimeType k ID (Int64) and
            // OvertimeType k (Int32) in that order. ApproveDate is slotted after the first triple,
            // and RequestRole and ApproveRole after the second.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DescriptionOverTime1", DbType.String, false));
            // ReasonOvertimeType1ID uses Int64, the same DbType as Id, CreatedBy and ModifiedBy,
            // while its flag stays false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ReasonOvertimeType1ID", DbType.Int64, false));
            // OvertimeType1 at 236 is Int32.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OvertimeType1", DbType.Int32, false));
            // ApproveDate at 237 is the method's last DateTime entry.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ApproveDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DescriptionOverTime2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ReasonOvertimeType2ID", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OvertimeType2", DbType.Int32, false));
            // RequestRole and ApproveRole at 241 and 242 are strings.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RequestRole", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ApproveRole", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DescriptionOverTime3", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ReasonOvertimeType3ID", DbType.Int64, false));
            // OvertimeType3 is the final Add, at index 245, leaving FieldCollection with 246
            // entries. A field appended after this line would take index 246 and leave all earlier
            // positions unchanged, whereas one inserted earlier shifts everything after it.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OvertimeType3", DbType.Int32, false));
        }
    }
}
