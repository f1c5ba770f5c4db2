using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Column layout for the temporary timekeeping table. The class only declares fields and holds
    /// no logic of its own. LoadFields yields 246 fields, with Id at index 0 and OvertimeType3 at
    /// index 245.
    /// </summary>
    public class Hr_Time_Work_V4_Tmp : ObjectBase
    {

        /// <summary>
        /// Builds the field list in a fixed order. List&lt;FieldInfo&gt; keeps insertion order, so
        /// inserting a field in the middle shifts the index of every field after it. If anything
        /// reads fields by position, append new fields at the end.
        /// </summary>
        public override void LoadFields()
        {
            // A new list is assigned on every call, so calling LoadFields again rebuilds the
            // layout from scratch rather than adding duplicate fields.
            FieldCollection = new List<FieldInfo>();
            // Id is the only field created with true as the last argument; every other field
            // passes false. Keep that flag on exactly the field that needs it when adding columns.
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, FieldConst.Id, DbType.Int64, true));
            // Shared columns come from FieldConst. Columns specific to this table are passed as
            // string literals, so a misspelt name compiles without error and only shows up where
            // the name is used.
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, FieldConst.CreatedBy, DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, FieldConst.CreatedDate, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, FieldConst.ModifiedBy, DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, FieldConst.ModifiedDate, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, FieldConst.Guid, DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, FieldConst.Status, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, FieldConst.Description, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, FieldConst.Remark, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "PortalGuid", DbType.Guid, false));
            // Eighty free string columns, CustomField1 to CustomField80, at indexes 10 to 89. The
            // blank line before CustomField41 only splits the list visually; numbering and types
            // run on unbroken.
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField3", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField4", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField5", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField6", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField7", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField8", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField9", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField10", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField11", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField12", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField13", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField14", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField15", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField16", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField17", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField18", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField19", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField20", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField21", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField22", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField23", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField24", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField25", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField26", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField27", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField28", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField29", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField30", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField31", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField32", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField33", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField34", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField35", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField36", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField37", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField38", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField39", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField40", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField41", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField42", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField43", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField44", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField45", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField46", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField47", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField48", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField49", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField50", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField51", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField52", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField53", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField54", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField55", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField56", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField57", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField58", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField59", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField60", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField61", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField62", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField63", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField64", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField65", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField66", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField67", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField68", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField69", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField70", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField71", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField72", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField73", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField74", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField75", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField76", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField77", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField78", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField79", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomField80", DbType.String, false));
            // CustomDecimal1 to CustomDecimal15 sit at indexes 90 to 104.
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomDecimal1", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomDecimal2", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomDecimal3", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomDecimal4", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomDecimal5", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomDecimal6", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomDecimal7", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomDecimal8", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomDecimal9", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomDecimal10", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomDecimal11", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomDecimal12", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomDecimal13", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomDecimal14", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomDecimal15", DbType.Decimal, false));
            // CustomInt1 to CustomInt5 sit at indexes 105 to 109.
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomInt1", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomInt2", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomInt3", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomInt4", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomInt5", DbType.Int32, false));            
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomDateTime1", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomDateTime2", DbType.DateTime, false));
            // CustomTime1 to CustomTime10 are Int32, while FromTime/ToTime further down are
            // strings. Moving a time between the two groups therefore needs an explicit
            // conversion.
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomTime1", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomTime2", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomTime3", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomTime4", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomTime5", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomTime6", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomTime7", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomTime8", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomTime9", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomTime10", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, FieldConst.Code, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "PeopleCode", DbType.String, false));
            // CustomDate1 is a DateTime like CustomDateTime1 and CustomDateTime2, but it sits
            // apart from them, at index 124. The custom date columns are not contiguous in the
            // list.
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CustomDate1", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "MSSS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, FieldConst.Date, DbType.DateTime, false));
            // Day1 to Day31 give one Int32 column per possible day of the month; 31 covers the
            // longest month. They occupy indexes 127 to 157, so DayN is at index 126 + N. For
            // example, Day15 is at 141.
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day1", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day2", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day3", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day4", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day5", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day6", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day7", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day8", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day9", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day10", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day11", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day12", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day13", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day14", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day15", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day16", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day17", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day18", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day19", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day20", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day21", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day22", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day23", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day24", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day25", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day26", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day27", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day28", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day29", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day30", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day31", DbType.Int32, false));
            // These four string columns follow Day31 and are repeated with a trailing 1 after the
            // second day block. Keep each pair in step when changing either one.
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "DNTG", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "MSCCCD", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "MSVT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "MSBP", DbType.String, false));
            // A second block of 31 Int32 day columns, named DayN_N, at indexes 162 to 192, so
            // DayN_N is at index 161 + N. It has the same shape as Day1 to Day31; swapping a name
            // from one block to the other still compiles and still matches the type.
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day1_1", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day2_2", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day3_3", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day4_4", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day5_5", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day6_6", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day7_7", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day8_8", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day9_9", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day10_10", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day11_11", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day12_12", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day13_13", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day14_14", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day15_15", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day16_16", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day17_17", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day18_18", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day19_19", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day20_20", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day21_21", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day22_22", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day23_23", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day24_24", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day25_25", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day26_26", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day27_27", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day28_28", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day29_29", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day30_30", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "Day31_31", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "DNTG1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "MSCCCD1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "MSVT1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "MSBP1", DbType.String, false));
            // One ShiftCodes column followed by five From/To windows. All of them are strings, so
            // the column type enforces no time format and no ordering between a FromTimeN and its
            // ToTimeN.
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "ShiftCodes", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "FromTime1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "ToTime1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "FromTime2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "ToTime2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "FromTime3", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "ToTime3", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "FromTime4", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "ToTime4", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "FromTime5", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "ToTime5", DbType.String, false));
            // Four overtime shift groups, each a shift code plus one From/To window. This count of
            // four is independent of the three OvertimeTypeN groups below, so OTn and
            // OvertimeTypen share no index by construction.
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "ShiftCodesOT1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "FromTimeOT1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "ToTimeOT1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "ShiftCodesOT2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "FromTimeOT2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "ToTimeOT2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "ShiftCodesOT3", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "FromTimeOT3", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "ToTimeOT3", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "ShiftCodesOT4", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "FromTimeOT4", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "ToTimeOT4", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "CodeLvDKTG", DbType.String, false));
            // DepartmentCode and DivisionCode are plain strings here, with no link to other tables
            // declared in this layout.
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "DepartmentCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "DivisionCode", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "SourceTable", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "MSCC", DbType.String, false));
            // LateMinute and LessHourMinute are declared as String. Sums and comparisons need
            // parsing first, and string order is textual: "10" sorts before "9".
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "LateMinute", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "LessHourMinute", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "IDNV", DbType.String, false));

            // DraftNumber is a string, while DraftDate, ApplyDate and ApproveDate are DateTime.
            // The three dates are spread across the list instead of grouped together.
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "DraftNumber", DbType.String, false));
            // Overtime hours are Decimal, so fractional values such as 1.5 are stored exactly. The
            // matching OvertimeTypeN fields further down are Int32.
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "OvertimeType1Hours", DbType.Decimal , false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "OvertimeType2Hours", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "OvertimeType3Hours", DbType.Decimal, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "DraftDate", DbType.DateTime, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "ApplyDate", DbType.DateTime, false));

            // Each overtime type N has a description (String), a reason id (Int64) and a type
            // (Int32). Types 1 and 2 are separated by ApproveDate, and types 2 and 3 by
            // RequestRole and ApproveRole, so the list is not grouped by type. Any mapping by
            // position must follow this exact order.
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "DescriptionOverTime1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "ReasonOvertimeType1ID", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "OvertimeType1", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "ApproveDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "DescriptionOverTime2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "ReasonOvertimeType2ID", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "OvertimeType2", DbType.Int32, false));
            // RequestRole and ApproveRole are strings, and they sit between the overtime type 2
            // and type 3 groups.
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "RequestRole", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "ApproveRole", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "DescriptionOverTime3", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "ReasonOvertimeType3ID", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.CreateField(TableName, "OvertimeType3", DbType.Int32, false));
        }
    }
}
