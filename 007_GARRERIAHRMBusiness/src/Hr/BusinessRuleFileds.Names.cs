// Names that Hr_Employee_Leave_About.cs reads as BusinessRuleFileds.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class BusinessRuleFileds
    {
        public const int SEPTEMBER = 0;
        public const double _23 = 23;
        public const double _23_5 = 5;
        public const double _24 = 24;
        public const int _30_ = 0;
        public const string _all = "_all";
    }
}
