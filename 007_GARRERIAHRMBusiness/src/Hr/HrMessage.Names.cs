// Names that Hr_Employee_Leave_About.cs reads as HrMessage.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HrMessage
    {
        public const string DAY_FIVE = "DAY_FIVE";
        public const string DUPLI_REGISTER_TIME = "DUPLI_REGISTER_TIME";
        public const string DUPLI_REGISTER_TIME_UPDATE = "DUPLI_REGISTER_TIME_UPDATE";
        public const string DUYET_XIN_PHEP = "DUYET_XIN_PHEP";
        public const string Do_Tiep = "Do_Tiep";
        public const string INVALID_REGISTER_TIME = "INVALID_REGISTER_TIME";
        public const string MIN_REGISTER_TIME = "MIN_REGISTER_TIME";
        public const string PREVIOUS_YEAR = "PREVIOUS_YEAR";
        public const string REASON_DAY_EXCEED_MAX_DAY = "REASON_DAY_EXCEED_MAX_DAY";
    }
}
