// Names that Si_Ins_Employee_V1.cs read as PrTableName.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class PrTableName
    {
        public const string PR_HR_ORGANIZATION_TABLE = "PR_HR_ORGANIZATION_TABLE";
        public const string PR_HR_SALARY_GROUP_BACK_TABLE = "PR_HR_SALARY_GROUP_BACK_TABLE";
        public const string PR_LOCATION_TABLE = "PR_LOCATION_TABLE";
        public const string PR_WORK_PLACE_TABLE = "PR_WORK_PLACE_TABLE";
    }
}
