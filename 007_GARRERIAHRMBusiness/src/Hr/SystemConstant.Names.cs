// Names that Hr_Employee_Other_Enroll.cs, Hr_Notification.cs read as SystemConstant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SystemConstant
    {
        public const string BUSINESS_VAR_TT_ACC_SYNC = "BUSINESS_VAR_TT_ACC_SYNC";
        public const string PR_KEY = "PR_KEY";
        public const string RECRUITMENT_PLAN_STEP_ID = "RECRUITMENT_PLAN_STEP_ID";
    }
}
