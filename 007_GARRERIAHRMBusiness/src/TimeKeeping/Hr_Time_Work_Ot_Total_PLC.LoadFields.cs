/*
 * Builds the column list for this time-keeping object by overriding LoadFields from ObjectBase.
 * The method starts a fresh FieldCollection and adds one FieldInfo per column. Each FieldInfo
 * comes from GARRERIAMain.FieldManager.GetFieldInfo, called with this object's TableName, a column
 * name and the DbType expected for that column's values. The list is rebuilt from empty on every
 * call, so a second call replaces the earlier list instead of appending to it. Entries keep the
 * order in which they are added, so any code that walks FieldCollection by position sees exactly
 * this sequence.
 */
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_Ot_Total_PLC : ObjectBase
    {
        /// <summary>
        /// Makes 151 GetFieldInfo calls in sequence with no handling between them. If any call
        /// throws, FieldCollection is left holding the new list with only the entries added before
        /// the failing one, and the previous list is already gone.
        /// </summary>
        public override void LoadFields()
        {
            // A new list is assigned rather than the old one being cleared, so a reference to the
            // previous FieldCollection kept elsewhere still holds the old entries and will not see
            // this rebuild.
            FieldCollection = new List<FieldInfo>();
            // The cast to GARRERIAMainBase throws InvalidCastException if GARRERIAMain holds another
            // type, and a null GARRERIAMain fails here before any field is added.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "123f64524-edf2-4fc6-a92d-d03d8d", DbType.Guid, false));
            // Doc_Date is declared as DateTime, so it carries both a date and a time of day,
            // unlike the separate date and time pairs that follow.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Doc_Date", DbType.DateTime, false));
            // Five groups with the same shape start here, with the letters O, E, A, M and D. Each
            // group has an ID as Guid, a date as DateTime, a time as String and an IP as String;
            // the A group uses F_T_S_Approver_ID for its ID. The time values in these groups are
            // typed as strings, not as TimeSpan, unlike Agent_Time and the _TS columns below.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "F_T_S_OUser_ID", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "F_T_S_ODate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "F_T_S_OTime", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "F_T_S_OIP", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "F_T_S_EUser_ID", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "F_T_S_EDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "F_T_S_ETime", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "F_T_S_EIP", DbType.String, false));
            // F_T_S_Status is Int16, which ADO.NET pairs with short, so its values must fit
            // between -32768 and 32767.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "F_T_S_Status", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "F_T_S_Approver_ID", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "F_T_S_ADate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "F_T_S_ATime", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "F_T_S_AIP", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "F_T_S_MUser_ID", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "F_T_S_MDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "F_T_S_MTime", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "F_T_S_MIP", DbType.String, false));
            // F_T_S_Deleted is a single Boolean placed just before the D group, whose four entries
            // follow the same ID, date, time and IP shape as the groups above.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "F_T_S_Deleted", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "F_T_S_DUser_ID", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "F_T_S_DDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "F_T_S_DTime", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "F_T_S_DIP", DbType.String, false));
            // Work_Ot_ID and Plan_Ot_ID are both Guid references added side by side, ahead of the
            // two hour values that share their Plan and Real naming.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Work_Ot_ID", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Plan_Ot_ID", DbType.Guid, false));
            // Both hour columns are Decimal rather than a floating type, so a value such as 1.5
            // hours is kept exactly. Sums such as 0.1 + 0.2 also come out as exactly 0.3.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Plan_Ot_Hours", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Real_Ot_Hours", DbType.Decimal, false));
            // Wl_T_V_S_ID is a Guid, followed by three String columns: Tr_Nm, Wl_Code and Wl_Nm.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Wl_T_V_S_ID", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tr_Nm", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Wl_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Wl_Nm", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Md_ID", DbType.Guid, false));
            // Each work start and end point is declared twice. The _T_S column is DateTime, and
            // the _T_TS column is DbType.Time, which ADO.NET pairs with TimeSpan. For example,
            // 08:30 in a _T_TS column is a TimeSpan of 8 hours 30 minutes with no date part.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Work_T_S", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Work_T_S", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Work_T_TS", DbType.Time, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Work_T_TS", DbType.Time, false));
            // Reason and Note are plain String columns; no length is passed here, so any size rule
            // comes from whatever GetFieldInfo returns.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reason", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
            // Three Guid references in a row: Hr_Shift_ID, Hr_Time_Off_ID and Hr_Time_Out_ID.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Shift_ID", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Time_Off_ID", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Time_Out_ID", DbType.Guid, false));
            // Doc_No is a String, so document numbers keep any leading zeros or letters rather
            // than being parsed as numbers.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Doc_No", DbType.String, false));
            // Check_T_S and Check_T_TS repeat the DateTime plus Time pairing used for the work
            // start and end points above.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Check_T_S", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Check_T_TS", DbType.Time, false));
            // Twelve Boolean flags follow in two mirrored runs of six, one for Start and one for
            // End. Both runs use the same suffixes in the same order: S, Did, De, Ver, VerD and
            // VerB. A suffix added to one run has no counterpart unless it is also added to the
            // other.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Back_R_S_Start", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Back_R_Start_Did", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Back_R_Start_De", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Back_R_Start_Ver", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Back_R_Start_VerD", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Back_R_Start_VerB", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Back_R_S_End", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Back_R_End_Did", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Back_R_End_De", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Back_R_End_Ver", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Back_R_End_VerD", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Back_R_End_VerB", DbType.Boolean, false));
            // Hr_Time_Shift_ID is a second shift-related Guid, distinct from Hr_Shift_ID added
            // earlier in the list.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Time_Shift_ID", DbType.Guid, false));
            // Bla_Shift and Productivity are Decimal, so fractional values are stored without
            // binary rounding.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bla_Shift", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Productivity", DbType.Decimal, false));
            // Au_D is a String, while If_True and If_False after it are two independent Booleans.
            // Nothing here ties the two together, so both may hold the same value.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Au_D", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "If_True", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "If_False", DbType.Boolean, false));
            // Image is DbType.Binary, which ADO.NET pairs with a byte array, so this entry carries
            // raw bytes rather than text.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Image", DbType.Binary, false));
            // Data_Poi is Decimal, and Hr_Time_Holiday_ID after it is a Guid reference.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Data_Poi", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Time_Holiday_ID", DbType.Guid, false));
            // The Agent group has an ID as Guid, a name as String, a date as DateTime and a time
            // as DbType.Time. Its time is therefore a TimeSpan, unlike the String times in the
            // F_T_S_ groups.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Agent_ID", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Agent_Nm", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Agent_Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Agent_Time", DbType.Time, false));
            // Work_Ot_Main_ID is a Guid added apart from Work_Ot_ID, so this object holds two
            // separate Guid references carrying the Work_Ot name.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Work_Ot_Main_ID", DbType.Guid, false));
            // Five prefixes each get two numbered slots, _0 and _1, in the order ElSS, ElTI, ElMI,
            // ElSO, ElOI. Every slot holds an ID as Guid, a Nm as String and a Code as String,
            // which gives 30 entries. The unnumbered groups further down use the same prefix
            // order.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSS_DataSheet_ID_0", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSS_DataSheet_Nm_0", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSS_DataSheet_Code_0", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSS_DataSheet_ID_1", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSS_DataSheet_Nm_1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSS_DataSheet_Code_1", DbType.String, false));
            // The ElTI slots follow the same ID, Nm and Code pattern as ElSS, first _0 and then
            // _1.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElTI_DataSheet_ID_0", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElTI_DataSheet_Nm_0", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElTI_DataSheet_Code_0", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElTI_DataSheet_ID_1", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElTI_DataSheet_Nm_1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElTI_DataSheet_Code_1", DbType.String, false));
            // The ElMI slots repeat the pattern, first _0 and then _1.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElMI_DataSheet_ID_0", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElMI_DataSheet_Nm_0", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElMI_DataSheet_Code_0", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElMI_DataSheet_ID_1", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElMI_DataSheet_Nm_1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElMI_DataSheet_Code_1", DbType.String, false));
            // The ElSO slots repeat the pattern, first _0 and then _1.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSO_DataSheet_ID_0", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSO_DataSheet_Nm_0", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSO_DataSheet_Code_0", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSO_DataSheet_ID_1", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSO_DataSheet_Nm_1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSO_DataSheet_Code_1", DbType.String, false));
            // The ElOI slots are the last of the numbered groups, first _0 and then _1.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElOI_DataSheet_ID_0", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElOI_DataSheet_Nm_0", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElOI_DataSheet_Code_0", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElOI_DataSheet_ID_1", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElOI_DataSheet_Nm_1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElOI_DataSheet_Code_1", DbType.String, false));
            // Four Boolean flags are added here, named after the OI, OO, MI and TI prefixes.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "El_OI_C", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "El_OO_C", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "El_MI_C", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "El_TI_C", DbType.Boolean, false));
            // F_T_C_Tep is a standalone Boolean placed between the flags above and the Int16
            // columns below.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "F_T_C_Tep", DbType.Boolean, false));
            // Four Int16 columns share the NOFCC prefix. DbType.Int16 pairs with short, so each
            // value must fit between -32768 and 32767; for example, 40000 does not fit.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOFCCSOI", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOFCCTI", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOFCCMI", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOFCCSO", DbType.Int16, false));
            // The unnumbered groups start here, each with seven entries in a fixed order: ID as
            // Guid, Nm, Code, VerNo, DateTime, and the two Booleans BackU and D. VerNo is a
            // String, so a version such as 1.10 is kept as text and is not treated as equal to
            // 1.1. A Boolean flag named after the prefix comes last in each group.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSS_DataSheet_ID", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSS_DataSheet_Nm", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSS_DataSheet_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSS_DataSheet_VerNo", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSS_DataSheet_DateTime", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSS_DataSheet_BackU", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSS_DataSheet_D", DbType.Boolean, false));
            // El_SS_C closes the ElSS group in the same place that El_TI_C, El_MI_C, El_SO_C and
            // El_OI_C close the groups after it.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "El_SS_C", DbType.Boolean, false));
            // Robin is a Boolean that sits between the ElSS and ElTI groups and has no counterpart
            // in any other group.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Robin", DbType.Boolean, false));
            // The ElTI group follows the same seven-entry order and ends with El_TI_C.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElTI_DataSheet_ID", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElTI_DataSheet_Nm", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElTI_DataSheet_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElTI_DataSheet_VerNo", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElTI_DataSheet_DateTime", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElTI_DataSheet_BackU", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElTI_DataSheet_D", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "El_TI_C", DbType.Boolean, false));
            // The ElMI group follows the same seven-entry order and ends with El_MI_C.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElMI_DataSheet_ID", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElMI_DataSheet_Nm", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElMI_DataSheet_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElMI_DataSheet_VerNo", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElMI_DataSheet_DateTime", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElMI_DataSheet_BackU", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElMI_DataSheet_D", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "El_MI_C", DbType.Boolean, false));
            // The ElSO group follows the same seven-entry order and ends with El_SO_C.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSO_DataSheet_ID", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSO_DataSheet_Nm", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSO_DataSheet_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSO_DataSheet_VerNo", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSO_DataSheet_DateTime", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSO_DataSheet_BackU", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElSO_DataSheet_D", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "El_SO_C", DbType.Boolean, false));
            // The ElOI group is the last group and ends with El_OI_C.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElOI_DataSheet_ID", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElOI_DataSheet_Nm", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElOI_DataSheet_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElOI_DataSheet_VerNo", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElOI_DataSheet_DateTime", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElOI_DataSheet_BackU", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ElOI_DataSheet_D", DbType.Boolean, false));
            // This is the final entry, so El_OI_C is the last item in FieldCollection, and any
            // code that reads the list from the end meets it first.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "El_OI_C", DbType.Boolean, false));
        }
    }
}
