// Names that HR_TIME_WORK_V4_TMP.UpdateTimeWorkEmployee.cs read as Hr_Shift_Information.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Shift_Information
    {
        public const string Absent_Point_1 = "Absent_Point_1";
        public const string Absent_Point_2 = "Absent_Point_2";
        public const string Early_Point = "Early_Point";
        public const string Full_Work_Value = "Full_Work_Value";
        public const string Half_Work_Value = "Half_Work_Value";
        public const string IsNightAfter = "IsNightAfter";
        public const string IsOverTime = "IsOverTime";
        public const string IsOverTimeBefore = "IsOverTimeBefore";
        public const string IsReducedEarlyLeaved = "IsReducedEarlyLeaved";
        public const string IsShowLateEarly = "IsShowLateEarly";
        public const string IsSumContinue_Early = "IsSumContinue_Early";
        public const string IsSumContinuteLate = "IsSumContinuteLate";
        public const string IsTakeBreaktime = "IsTakeBreaktime";
        public const string Is_Priority_Breaktime = "Is_Priority_Breaktime";
        public const string Late_Point = "Late_Point";
        public const string Limited_Minute = "Limited_Minute";
        public const string Max_OverTime = "Max_OverTime";
        public const string Min_Full_Work = "Min_Full_Work";
        public const string Min_Half_Work = "Min_Half_Work";
        public const string Min_Late = "Min_Late";
        public const string Min_NotPaid = "Min_NotPaid";
        public const string Min_OverTime = "Min_OverTime";
        public const string Min_Priority = "Min_Priority";
        public const string OverTime_Type = "OverTime_Type";
    }
}
