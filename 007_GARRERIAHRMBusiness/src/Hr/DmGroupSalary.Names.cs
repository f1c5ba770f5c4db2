// Names that Dm_Group_Salary.cs reads as DmGroupSalary.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class DmGroupSalary
    {
        public const string GROUP_NAME = "GROUP_NAME";
        public const string GROUP_SALARY_ID = "GROUP_SALARY_ID";
        public const string NAME_BY_LAW = "NAME_BY_LAW";
        public const string SHORT_NAME = "SHORT_NAME";
    }
}
