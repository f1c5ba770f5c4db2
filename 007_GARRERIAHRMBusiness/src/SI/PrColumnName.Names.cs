// Names that Si_Ins_Employee_V1.cs read as PrColumnName.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class PrColumnName
    {
        public const string PR_HR_ORGANIZATION_COLUMN = "PR_HR_ORGANIZATION_COLUMN";
        public const string PR_LOCATION_CODE = "PR_LOCATION_CODE";
        public const string PR_WORK_PLACE_CODE = "PR_WORK_PLACE_CODE";
    }
}
