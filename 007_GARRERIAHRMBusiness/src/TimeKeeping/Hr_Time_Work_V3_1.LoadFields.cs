/*
 * Builds the column list for a time-keeping work record: each column name under this object's
 * TableName, with its DbType and a flag, is passed to the shared GARRERIAMain.FieldManager, and
 * each FieldInfo it returns is appended to FieldCollection. After the list is built, the names of
 * the six Modified_* audit columns are assigned to ExcludedFieldList as one pipe-separated string.
 * The method reads only TableName and writes only FieldCollection and ExcludedFieldList, so
 * TableName has to name the intended table before this runs. The work done here is looking names
 * up and storing the results. No value is read or checked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using  GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public  partial class Hr_Time_Work_V3_1 : ObjectBase
    {
        #region FUNCTIONS
        /// <summary>
        /// Overrides the ObjectBase hook and rebuilds both members from scratch. It makes 165
        /// GetFieldInfo calls, one for each line from Hr_Time_Work_ID through OT_To_Note, and then
        /// sets the exclusion string. Every column name is a string literal passed exactly as
        /// written, so renaming a column in the table means editing the matching literal here.
        /// Adding a column means adding another Add call with the right DbType.
        /// </summary>
        public override void LoadFields()
        {
            // A fresh list is assigned instead of clearing the old one, so calling LoadFields
            // twice replaces the earlier entries and never duplicates them. Anything still holding
            // the previous list reference keeps the old list.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            // Hr_Time_Work_ID is the first entry and the only one registered with true as the last
            // argument. Every other call passes false, so a new column copied from a line further
            // down keeps false unless it is deliberately changed.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Time_Work_ID", DbType.Int64, true));
            // BDate and BTime are both registered as DateTime, and BTimeInMinutes as Int64.
            // Nothing in this method links the three, so keeping them consistent is up to whatever
            // writes the values.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BDate", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BTime", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BTimeInMinutes", DbType.Int64, false));
            // The employee and organisation columns come in ID/text pairs: EmployeeID with
            // Attendance_Code and Full_Name, then Department, Section and Work_Time_Group each as
            // an Int64 ID plus a String name or Desc. Each half is a separate column, and nothing
            // here ties a name to its ID.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeID", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Attendance_Code", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Full_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Department_ID", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Department_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Section_ID", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Section_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Time_Group_ID", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Time_Group_Desc", DbType.String, false));
            // From here on most timed items use a three-column shape: an Int64 _Time, a DateTime
            // _BTime and an Int64 minutes column. Work_Include in these three lines is the first
            // case, and Exclude, Log, OT, Break, the Sign_In/Sign_Out variants, OT_From/To,
            // Break_From/To and Work_BTime follow it.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Include_Time", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Include_BTime", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Include_BTimeInMinutes", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Exclude_Time", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Exclude_BTime", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Exclude_BTimeInMinutes", DbType.Int64, false));
            // The two allowance columns are single Int64 values with no DateTime partner. Their
            // names say minutes, so whole numbers only: 5 can be stored, 5.5 cannot.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Allow_Late_Minutes", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Allow_Early_Minutes", DbType.Int64, false));
            // Work_Time is a lone Int64, while Work_Early_Time just below is registered as
            // DateTime even though its name ends in _Time. The suffix does not reliably give the
            // type, so check the DbType on each line before reading a value.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Time", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Early_Time", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Early_TimeInMinutes", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Log_Time", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Log_BTime", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Log_BTimeInMinutes", DbType.Int64, false));
            // The minutes columns are named inconsistently. Work_OT, Work_Break and the
            // Sign_In/Sign_Out groups use "TimeInMinutes", while Work_Include, Exclude and Log
            // above use "BTimeInMinutes". Since the literals go to GetFieldInfo verbatim, each one
            // must be kept exactly as it stands.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_OT_Time", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_OT_BTime", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_OT_TimeInMinutes", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Break_Time", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Break_BTime", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Break_TimeInMinutes", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_In_Early_Time", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_In_Early_BTime", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_In_Early_TimeInMinutes", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_In_Time", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_In_BTime", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_In_TimeInMinutes", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_In_Late_Time", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_In_Late_BTime", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_In_Late_TimeInMinutes", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_Out_Early_Time", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_Out_Early_BTime", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_Out_Early_TimeInMinutes", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_Out_Time", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_Out_BTime", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_Out_TimeInMinutes", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_Out_Late_Time", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_Out_Late_BTime", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_Out_Late_TimeInMinutes", DbType.Int64, false));
            // Overtime and break boundaries each get a From and a To item in the same three-column
            // shape, giving twelve columns from here through Break_To_TimeInMinutes.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_From_Time", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_From_BTime", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_From_TimeInMinutes", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_To_Time", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_To_BTime", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_To_TimeInMinutes", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Break_From_Time", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Break_From_BTime", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Break_From_TimeInMinutes", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Break_To_Time", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Break_To_BTime", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Break_To_TimeInMinutes", DbType.Int64, false));
            // Work_BTime_Time, Work_BTime_BTime and Work_BTime_TimeInMinutes reuse the suffix
            // pattern on a base name that already contains BTime. They are listed as they stand.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_BTime_Time", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_BTime_BTime", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_BTime_TimeInMinutes", DbType.Int64, false));
            // Five event kinds each get a String Group, Code and Desc: Work attendance, Sign_In
            // time-keeping, Sign_Out time-keeping, OT attendance and Break attendance. All fifteen
            // are text, so no numeric comparison applies to the codes.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Attendance_Type_Group", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Attendance_Type_Code", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Attendance_Type_Desc", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_In_TimeKeeping_Type_Group", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_In_TimeKeeping_Type_Code", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_In_TimeKeeping_Type_Desc", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_Out_TimeKeeping_Type_Group", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_Out_TimeKeeping_Type_Code", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_Out_TimeKeeping_Type_Desc", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_Attendance_Type_Group", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_Attendance_Type_Code", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_Attendance_Type_Desc", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Break_Attendance_Type_Group", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Break_Attendance_Type_Code", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Break_Attendance_Type_Desc", DbType.String, false));
            // The job block has TimeKeeping_Index and two job IDs as Int64, then description pairs
            // for the job, its group and its sub-group. TimeKeeping_Job_Type stands out as a
            // String, not Int64 like the other identifiers.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TimeKeeping_Index", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TimeKeeping_Live_Job_ID", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TimeKeeping_Job_ID", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TimeKeeping_Job_Desc", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TimeKeeping_Job_Type", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TimeKeeping_Group_Job_ID", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TimeKeeping_Group_Job_Desc", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TimeKeeping_Sub_Group_Job_ID", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TimeKeeping_Sub_Group_Job_Desc", DbType.String, false));
            // The same seven-column location block appears four times, for Sign_In, Sign_Out,
            // OT_From and OT_To. Each has an Int64 Location_ID, String Location_Desc, IP,
            // Temperature, Latitude and Longitude, and an Int64 GPS_File_ID. Break_From/To has no
            // such block.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_In_Location_ID", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_In_Location_Desc", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_In_IP", DbType.String, false));
            // Temperature, latitude and longitude are registered as String. Any arithmetic or
            // range check on them needs parsing first, and nothing in this method rejects a value
            // that is not a number.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_In_Temperature", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_In_Latitude", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_In_Longitude", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_In_GPS_File_ID", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_Out_Location_ID", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_Out_Location_Desc", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_Out_IP", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_Out_Temperature", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_Out_Latitude", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_Out_Longitude", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_Out_GPS_File_ID", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_From_Location_ID", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_From_Location_Desc", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_From_IP", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_From_Temperature", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_From_Latitude", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_From_Longitude", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_From_GPS_File_ID", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_To_Location_ID", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_To_Location_Desc", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_To_IP", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_To_Temperature", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_To_Latitude", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_To_Longitude", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_To_GPS_File_ID", DbType.Int64, false));
            // Work_All_Time is a single Int64 with no DateTime or minutes partner, unlike the
            // timed items above.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_All_Time", DbType.Int64, false));
            // The work-day block mixes types. Work_Day_ID, Type, Edit_Mode, Purpose, Shift and
            // Type_ID are Int64. Value, Desc, Shift_Desc, Type_Code and Type_Name are String.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Day_ID", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Day_Value", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Day_Type", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Day_Desc", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Day_Edit_Mode", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Day_Purpose", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Day_Shift", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Day_Shift_Desc", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Day_Type_ID", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Day_Type_Code", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Day_Type_Name", DbType.String, false));
            // Work_Day_Type_Rate is the only Double in the whole list. A rate such as 1.5 keeps
            // its fraction here, where an Int64 column would hold only whole numbers.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Work_Day_Type_Rate", DbType.Double, false));
            // Time_Style and Time_Table follow the same Int64 ID plus String Desc pairing used for
            // departments and sections.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Time_Style_ID", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Time_Style_Desc", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Time_Table_ID", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Time_Table_Desc", DbType.String, false));
            // The setting columns from here to Enable_TimeKeeping_Early are Int64, not Boolean, so
            // code reading them compares integers instead of true/false.
            // Paid_Hours_Of_Half_Work_Day is also Int64, so 4 hours can be stored but 4.5 cannot.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Is_Use_Work_Time_Group_Default", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Begin_Auto_Sign_In_OT", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Begin_Auto_End_OT_Before_Sign_Out", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Begin_Auto_Break_After_OT", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Paid_Hours_Of_Half_Work_Day", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Enable_TimeKeeping_Late", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Enable_TimeKeeping_Early", DbType.Int64, false));
            // The Item_* columns hold level, leaf, order index and status as Int64, and order
            // description, value list and status description as String. Item_Status and
            // Item_Status_Desc are separate columns with no link made here.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Item_Level", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Item_Leaf", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Item_Order_Index", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Item_Order_Desc", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Item_Value_List", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Item_Status", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Item_Status_Desc", DbType.String, false));
            // The creation audit block has six columns: Created_By as Int64, Date and Time as
            // DateTime, Created_Time_In_Minutes as Int64, then user name and full name as String.
            // Its minutes name uses underscores ("_Time_In_Minutes"), unlike the "TimeInMinutes"
            // columns earlier.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_By", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_Date", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_Time", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_Time_In_Minutes", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_User_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_Full_Name", DbType.String, false));
            // The Modified_* block mirrors the Created_* block column for column. These six are
            // exactly the names listed in ExcludedFieldList below, while the Created_* names are
            // not listed there.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modified_By", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modified_Date", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modified_Time", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modified_Time_In_Minutes", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modified_User_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modified_Full_Name", DbType.String, false));
            // The four note columns belong to the same four events that have location blocks:
            // Sign_In, Sign_Out, OT_From and OT_To. Break has neither notes nor location.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_In_Note", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sign_Out_Note", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_From_Note", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_To_Note", DbType.String, false));
            // One pipe-separated string names the six Modified_* columns, each spelled exactly as
            // registered above, with Modified_Time_In_Minutes moved to the end. The string is
            // assigned whole, so excluding another column means appending "|" plus its exact name.
            // A misspelt name would match none of the registered columns.
            this.ExcludedFieldList = "Modified_By|Modified_Date|Modified_Time|Modified_User_Name|Modified_Full_Name|Modified_Time_In_Minutes";

        }
        #endregion
    }
}
