// Names and numbers that Hr_Employee_Status.cs reads as Variant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Variant
    {
        public const int VAR_ZERO = 0;
        public const int VAR_TRUE = 1;
        public const int VAR_TWO = 2;
        public const bool BOOL_FALSE = false;
        public const bool BOOL_TRUE = true;
        public const string sValues = "sValues";
        public const string SYSTEM_AUTO_CONTRACT_NO_LOAD_ALL = "SYSTEM_AUTO_CONTRACT_NO_LOAD_ALL";
        public const string SYSTEM_CLOSE_TIMESHEET_DATE = "SYSTEM_CLOSE_TIMESHEET_DATE";
    }
}
