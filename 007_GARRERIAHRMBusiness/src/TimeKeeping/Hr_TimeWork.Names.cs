// Names that Hr_Time_Work_V3_1.ForUpdateEmloyee.cs read as Hr_TimeWork.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_TimeWork
    {
        public const int IdxLI = 0;
        public const int IdxLO = 0;
        public const int IdxSI = 0;
        public const int IdxSO = 0;
        public static class Instance
        {
            public const string p_IS_EndTime_Work = "p_IS_EndTime_Work";
            public const string p_IS_StartTime_Work = "p_IS_StartTime_Work";
            public const string p_IS_TimeEnd_Work = "p_IS_TimeEnd_Work";
            public const string p_IS_TimeStart_Work = "p_IS_TimeStart_Work";
            public const string p_Is_Reasons_Other_Employee = "p_Is_Reasons_Other_Employee";
            public const string p_Is_Reasons_PA = "p_Is_Reasons_PA";
            public const string p_Is_Reasons_Use_Paid_Leave = "p_Is_Reasons_Use_Paid_Leave";
        }
    }
}
