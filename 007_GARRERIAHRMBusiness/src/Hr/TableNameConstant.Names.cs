// Names that Dm_Develop_Politics.cs reads as TableNameConstant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class TableNameConstant
    {
        public const string DM_DEVELOP_POLITICS = "DM_DEVELOP_POLITICS";
        public const string DM_EMPLOYEE = "DM_EMPLOYEE";
        public const string DM_EMPLOYEE_DEVELOP_TYPE = "DM_EMPLOYEE_DEVELOP_TYPE";
        public const string DM_PROG_REWARD_CLASSIFY = "DM_PROG_REWARD_CLASSIFY";
        public const string DM_PROG_REWARD_TOTAL = "DM_PROG_REWARD_TOTAL";
        public const string DM_PROG_REWARD_WARE = "DM_PROG_REWARD_WARE";
    }
}
