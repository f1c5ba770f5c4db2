// Names that Hr_Employee_Maternity_Profile.cs reads as _Constants.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class _Constants
    {
        public const string CRUD_HR_EMPLOYEE_MATERNITY_PROFILE_LOAD_DATA = "CRUD_HR_EMPLOYEE_MATERNITY_PROFILE_LOAD_DATA";
        public const string CRUD_HR_EMPLOYEE_MATERNITY_PROFILE_LOAD_EMPTY_DATA = "CRUD_HR_EMPLOYEE_MATERNITY_PROFILE_LOAD_EMPTY_DATA";
        public const string CRUD_HR_ORGANIZATION = "CRUD_HR_ORGANIZATION";
        public const string NOCHECK = "NOCHECK";
        public const string ONE = "ONE";
        public const string ONE_STEP = "ONE_STEP";
        public const string WHEREEXTEND = "";
        public const string ZEROS = "ZEROS";
    }
}
