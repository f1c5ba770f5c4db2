// Names that Hr_Time_Work_V4_Tmp.UspWrappers.cs read as SysVarCts.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class SysVarCts
    {
        public const string Default_Time_Work_Type_Id = "Default_Time_Work_Type_Id";
        public const string R_HOLIDAY = "R_HOLIDAY";
        public const string Time_Keeping_Is_Show_Time_Of_Symboy = "Time_Keeping_Is_Show_Time_Of_Symboy";
    }
}
