// Names that Hr_Switch_Shift_Plan.cs read as HRM_HR_ORGANIZATION_FN.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class HRM_HR_ORGANIZATION_FN
    {
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
        public const string ORGANIZATION_PARENT_ID = "ORGANIZATION_PARENT_ID";
        public const string PATH = "PATH";
        public const string TABLENAME = "TABLENAME";
    }
}
