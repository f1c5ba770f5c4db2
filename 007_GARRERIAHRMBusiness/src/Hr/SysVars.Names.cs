// Names that Rpt_Hr_Employee_Priority.cs reads as SysVars.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SysVars
    {
        public const string FULLNAME = "FULLNAME";
        public const string USERCLASS = "USERCLASS";
        public const string USERDEP_NAME_E = "USERDEP_NAME_E";
        public const string USEREMAIL = "USEREMAIL";
        public const string USERID = "USERID";
        public const string USERTEL = "USERTEL";
        public const string USER_CONTRACT = "USER_CONTRACT";
    }
}
