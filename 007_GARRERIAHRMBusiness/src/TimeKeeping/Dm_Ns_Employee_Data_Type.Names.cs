// Names that Hr_Shift_Plan_V4_Tmp.cs read as Dm_Ns_Employee_Data_Type.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Dm_Ns_Employee_Data_Type
    {
        public const string EMP_WORK_MAINLINE = "EMP_WORK_MAINLINE";
    }
}
