/*
 * Builds the column list for the Hr_Time_Work_V4 record. LoadFields fills FieldCollection with
 * FieldInfo entries from GARRERIAMain.FieldManager.GetFieldInfo, each keyed by the shared
 * TableName, a column name from GARRERIAResources and a System.Data DbType. Control runs straight
 * down one method: it allocates a fresh list, then makes 134 GetFieldInfo calls in a fixed
 * sequence and appends each result. The only state it touches is the FieldCollection member and
 * the TableName it reads, and it returns nothing. System.Collections.Generic supplies List and
 * System.Data supplies DbType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4 : Base.Classes.ObjectBase
    {
        #region Load Fields
        /// <summary>
        /// Overrides the base class hook that registers every stored column of this record. Each
        /// entry pairs a column name from GARRERIAResources with the DbType used when a value is
        /// read or written. The list is rebuilt from scratch here, so the order of the Add calls is
        /// the order of FieldCollection.
        /// </summary>
        public override void LoadFields()
        {
            // Assigning a new list, rather than adding to the existing one, means a second call to
            // LoadFields replaces the earlier entries instead of duplicating all 134. The old list
            // object is not cleared, so any reference to it held elsewhere keeps the previous
            // contents.
            FieldCollection = new List<FieldInfo>();
            // This is the only call that passes a fourth argument, true; every other entry uses
            // the three-argument form. Moving, copying or renaming this line must keep that
            // argument attached to this column alone. As the first Add, its entry sits at index 0
            // of the list.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_ID, DbType.AnsiString, true));
            // The employee identity columns from here through Emp_Full_Name are all
            // DbType.AnsiString, a non-Unicode character string in ADO.NET. A text column declared
            // for Unicode would use DbType.String instead, and no entry in this list does.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Emp_ID, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Emp_Code, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Emp_Security_Code, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Emp_Full_Name, DbType.AnsiString));
            // The attendance columns store the date as DbType.DateTime but the on and off clock
            // times as AnsiString text. Comparing or subtracting those times therefore needs the
            // strings parsed by whatever reads them, while the worked amount is a separate Double.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Attend_Time_Key, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Attend_Date, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Attend_Time_On, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Attend_Time_Off, DbType.AnsiString));
            // DbType.Double is binary floating point, so fractional hour values such as 0.1 are
            // not held exactly. Sums over many rows can differ slightly from decimal arithmetic.
            // Only F_Total_Minute_Late further down uses DbType.Decimal.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Attend_Time_Work, DbType.Double));
            // The export pair splits into a text value and a DateTime timestamp. A writer has to
            // supply a string for the first and a date for the second.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Attend_Time_Export_Xls_Do, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Attend_Time_Export_Xls_Time, DbType.DateTime));
            // Type ID and status are plain text columns, so any values compared against them must
            // match as strings.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Attend_Type_ID, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Attend_Time_Status, DbType.AnsiString));
            // The ID and name pairs from here to grTeam_Name are all AnsiString. Group, shift,
            // department, branch, position and team each keep their display name on this record
            // beside the ID, and the contract has only an ID. Position also carries a Code column.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Group_ID, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Group_Name, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Shift_ID, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Shift_Name, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Contract_ID, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Department_ID, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Department_Name, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Branch_ID, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Branch_Name, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Employee_Position_ID, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Employee_Position_Name, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Employee_Position_Code, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_grTeam_ID, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_grTeam_Name, DbType.AnsiString));
            // F_Time_On and F_Time_Off are Doubles, a numeric counterpart to the text
            // Attend_Time_On and Attend_Time_Off registered above. The list declares them as
            // independent columns and does nothing to keep the two forms in step.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Time_On, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Time_Off, DbType.Double));
            // The key and ID columns here are text, while the three flags that follow use
            // DbType.Boolean.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Attend_Type_Key, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Attend_Type_ID, DbType.AnsiString));
            // The Market, In_Lunch and Work_Ot flags are Booleans. They are written as true or
            // false, unlike the Is_ columns of the overtime block below, which are declared as
            // text.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Attend_Type_Market, DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Attend_In_Lunch, DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Attend_Work_Ot, DbType.Boolean));
            // The hour totals from F_Total_Hours to F_Work_Time are all Doubles, with the same
            // floating-point rounding as the other hour columns.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Total_Hours, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Work_Hours, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Over_Hours, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Double_Hours, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Night_Hours, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Work_Time, DbType.Double));
            // The F_Type_Over block runs to Is_Through_Working_Day. Its ID, code and name are
            // text, and its factor, tax, static time, maximum and start values are Doubles.
            // Start_Hours and Start_Minutes are two separate columns rather than one time value.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_Id, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_Code, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_Name, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_Office_Work, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_Point_Time, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_Factor, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_Tax_Pit, DbType.Double));
            // Is_Work_Time and Is_Push_Time are registered as AnsiString, not Boolean. Values
            // written to them must be strings of whatever form the readers of this table compare
            // against.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_Is_Work_Time, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_Is_Push_Time, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_Static_Time, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_Max_Avaible, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_Start_Hours, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_Start_Minutes, DbType.Double));
            // The three Is_Through flags for holiday, leave day and working day are also text
            // columns.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_Is_Through_Holiday, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_Is_Through_Leaven_Day, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_Is_Through_Working_Day, DbType.AnsiString));
            // IS_Lock and IS_Calculated are Booleans on the record itself. Their DbType differs
            // from the text-typed Is_ columns of the F_Type_Over block.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_IS_Lock, DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_IS_Calculated, DbType.Boolean));
            // Employee_Timework_ID is a text column.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Employee_Timework_ID, DbType.AnsiString));
            // Time_Select_Sysdate_Control is one of only two Int32 entries, the other being
            // F_PIT_For_Tax. Its On and Off companions that follow are text, not numbers or dates.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Time_Select_Sysdate_Control, DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Time_Select_Sysdate_Control_On, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Time_Select_Sysdate_Control_Off, DbType.AnsiString));
            // The available excess hours, static times and the F_Holiday, F_Leave_Day and
            // F_Working_Day values down to F_Working_Day are all Doubles.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_VP_Available_Excess_Hours, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_HO_Available_Excess_Hours, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Holiday_Static_Time, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Leave_Day_Static_Time, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Holiday, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Leave_Day, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Working_Day, DbType.Double));
            // The second run of F_Type_Over columns starts here. IS_ALLOTHER_NOTIME is text, and
            // Time_After_Time_Work is a Double.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_IS_ALLOTHER_NOTIME, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_Time_After_Time_Work, DbType.Double));
            // The late window is four separate Doubles: hours from, hours to, minutes from and
            // minutes to. A window bound is spread across an hours column and a minutes column
            // instead of being one value.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_HOURS_LATE_FROM, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_HOURS_LATE_TO, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_MINUTES_LATE_FROM, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_MINUTES_LATE_TO, DbType.Double));
            // CHECK_LATE_EARLY, both COUNT_EXCESS_TIME values and IS_COUNT_ALLOTHER are text
            // columns.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_CHECK_LATE_EARLY, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_COUNT_EXCESS_TIME, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_COUNT_EXCESS_TIME_WHEN_ABSENCE, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_IS_COUNT_ALLOTHER, DbType.AnsiString));
            // The before, after, sum, work and tea time values are Doubles, and IS_FLAT_FORM after
            // them is text.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_TIME_BEFORE_WORK, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_TIME_AFTER_WORK, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_TIME_SUM, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_TIME_WORK, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_TIME_TEA, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Over_IS_FLAT_FORM, DbType.AnsiString));
            // The F_Cal_ results through Working_Day_Hours are Doubles. Absence_Percent shares the
            // same type as the hour values, so nothing in the type keeps it in any particular
            // range.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Cal_Absence_Percent, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Cal_Absence_Hours, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Cal_Work_Hours, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Cal_Over_Hours, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Cal_Double_Hours, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Cal_Total_Hours, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Cal_Holiday_Hours, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Cal_Leave_Day_Hours, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Cal_Working_Day_Hours, DbType.Double));
            // Status and Flag are Booleans. The two Action_ columns after them are text.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Status, DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Flag, DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Action_Status, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Action_Edit, DbType.AnsiString));
            // The audit pairs use text for the _By column and DateTime for the _On column. The
            // same pattern repeats for the five General_Log pairs further down.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Created_By, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Created_On, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Updated_By, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Updated_On, DbType.DateTime));
            // F_Work_Time_Business_Trip is a Double, and F_Pit_For_Head_Count_Tax is text. That
            // differs from F_PIT_For_Tax, which is registered as Int32.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Work_Time_Business_Trip, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Pit_For_Head_Count_Tax, DbType.AnsiString));
            // F_Total_Late is a Boolean. F_Total_Minute_Late is the only DbType.Decimal entry in
            // the list, so it is stored without binary floating-point rounding.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Total_Late, DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Total_Minute_Late, DbType.Decimal));
            // The General_Log pairs for St, Apr, Rej, Close and Delete each register a text _By
            // column followed by a DateTime _On column. Keeping that By-then-On order also keeps
            // their list positions in step with the Created and Updated pairs.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_General_Log_St_By, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_General_Log_St_On, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_General_Log_Apr_By, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_General_Log_Apr_On, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_General_Log_Rej_By, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_General_Log_Rej_On, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_General_Log_Close_By, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_General_Log_Close_On, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_General_Log_Delete_By, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_General_Log_Delete_On, DbType.DateTime));
            // F_Type_Title_Visable is a text column.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Type_Title_Visable, DbType.AnsiString));
            // The real-time group mirrors the attendance group near the top. Keys, on and off
            // times and the type ID are text, and Time_Real_Date is a DateTime, so time values
            // again need parsing from strings.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Attend_Time_Key_Admin, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Time_Real_Time_On, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Time_Real_Time_Off, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Time_Real_Date, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Attend_Time_Real_Key, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_Attend_Type_Real_ID, DbType.AnsiString));
            // F_Real_Hours and F_Real_Shift are Doubles. F_Machine_Code is text, and F_PIT_For_Tax
            // is the second Int32 entry.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Real_Hours, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Real_Shift, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Machine_Code, DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_PIT_For_Tax, DbType.Int32));
            // The final F_Cal_ hour columns, from Level_4 to Excess_Day, are Doubles. List.Add
            // places each entry at the current Count, so the last one lands at index 133. A column
            // appended after it would get index 134 and leave every existing position unchanged.
            // Inserting a column in the middle would shift the index of every entry after it.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Cal_Level_4_Hours, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Cal_Level_5_Hours, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Cal_Tet_Hours, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Cal_Week_Hours, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Cal_Weekend_Night_Hours, DbType.Double));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAResources.Hr_Time_Work_V4_F_Cal_Excess_Day_Hours, DbType.Double));
        }
        #endregion
    }
}
