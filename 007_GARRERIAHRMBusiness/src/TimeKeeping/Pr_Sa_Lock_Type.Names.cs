// Names that Hr_Plan_Overtime.cs, Hr_Time_Work_Edit.cs, Hr_Time_Work_V3_1.ServiceCalculateTimeWork.cs ... (and 008 FrmHr_Time_Work_Manual_Ration.GridSettingsAndToolbar.cs) read as Pr_Sa_Lock_Type.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Pr_Sa_Lock_Type
    {
        public const string HR_SG_EMPLOYEE_PLAN = "HR_SG_EMPLOYEE_PLAN";
        public const string HR_SHIFT_PLAN = "HR_SHIFT_PLAN";
        public const string HR_TIME_WORK = "HR_TIME_WORK";
        public const string HR_TIME_WORK_MANUAL = "HR_TIME_WORK_MANUAL";
        public const string HR_TIME_WORK_TMP = "HR_TIME_WORK_TMP";
    }
}
