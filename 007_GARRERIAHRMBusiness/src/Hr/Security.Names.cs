// Names that Dm_Group_Salary.cs reads as Security.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Security
    {

        internal static class GARRERIAFunctionCollection
        {
            public const string DM_HR_GROUP_SALARY = "DM_HR_GROUP_SALARY";
        }

        internal static class MIRORIAFunctionCollection
        {
            public const string CRUD_DM_GROUP_SALARY = "CRUD_DM_GROUP_SALARY";
        }
    }
}
