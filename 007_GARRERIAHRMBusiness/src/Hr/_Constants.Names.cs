// Names that Hr_Employee_Maternity_Profile.cs reads as _Constants.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class _Constants
    {
        public const string CRUD_HR_ORGANIZATION = "CRUD_HR_ORGANIZATION";
        public const string NOCHECK = "NOCHECK";
        public const int ONE = 1;
        public const int ONE_STEP = 0;
        public const string WHEREEXTEND = "";
        public const int ZEROS = 0;
    }
}
