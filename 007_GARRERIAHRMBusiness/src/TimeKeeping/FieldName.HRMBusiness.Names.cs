// Names that Hr_Employee_Tardiness_Leave_Early.cs read as GARRERIA.HRMBusiness.FieldName.X.
namespace GARRERIA.HRMBusiness
{
    internal static partial class FieldName
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string MANAGER = "MANAGER";
        public const string MANAGER_NAME = "MANAGER_NAME";
        public const string PR_ORGANIZATION_CODE = "PR_ORGANIZATION_CODE";
        public const string PR_ORGANIZATION_ID = "PR_ORGANIZATION_ID";
        public const string PR_ORGANIZATION_NAME = "PR_ORGANIZATION_NAME";
        public const string USER_MANAGER = "USER_MANAGER";
    }
}
