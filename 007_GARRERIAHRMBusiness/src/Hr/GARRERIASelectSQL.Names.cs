// Names that Hr_Employee_Manager_Temp.cs reads as GARRERIASelectSQL.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIASelectSQL
    {
        public const string SQL_CANDIDATES_KEY = "";
        public const string SQL_HR_CHARACTER = "";
        public const string SQL_INACTIVE_HR_WORKS_BY_COMPANY_ID = "";
    }
}
