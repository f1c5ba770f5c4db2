// Names that Hr_Employee_Leave_Plan_Detail.cs reads as FTSSQL.X.
namespace GARRERIA.HRMBusiness.Hr
{
    internal static class FTSSQL
    {
        public const string ADD_READ_ONLY = "ADD_READ_ONLY";
        public const string CONSTPR_KEY = "CONSTPR_KEY";
        public const string SELECTBY = "";
        public const string SELECTBYAUTO = "";
        public const string TRUECONDITION = "TRUECONDITION";
    }
}
