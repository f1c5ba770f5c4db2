// Names that Hr_Switch_Shift_Plan.cs read as HRM_HR_WORK_SHIFT_FN.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HRM_HR_WORK_SHIFT_FN
    {
        public const string GROUP_ID = "GROUP_ID";
        public const string GROUP_NAME = "GROUP_NAME";
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
        public const string SHIFT_GROUP_ID = "SHIFT_GROUP_ID";
        public const string WORK_SHIFT_ID = "WORK_SHIFT_ID";
        public const string WORK_SHIFT_NAME = "WORK_SHIFT_NAME";
    }
}
