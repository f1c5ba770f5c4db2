// Names that Hr_Profile_Exit.cs reads as PROFILE_DM.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class PROFILE_DM
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string EMPLOYEE_NAME = "EMPLOYEE_NAME";
        public const string TableName = "TableName";
    }
}
