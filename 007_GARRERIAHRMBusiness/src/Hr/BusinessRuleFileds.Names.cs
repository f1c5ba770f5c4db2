// Names that Hr_Employee_Leave_About.cs reads as BusinessRuleFileds.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class BusinessRuleFileds
    {
        public const string EMPLOYEE_TRIAL = "EMPLOYEE_TRIAL";
        public const string SEPTEMBER = "SEPTEMBER";
        public const string _23 = "_23";
        public const string _23_5 = "_23_5";
        public const string _24 = "_24";
        public const string _30_ = "_30_";
        public const string _all = "_all";
    }
}
