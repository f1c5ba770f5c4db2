// Names that Hr_Employee_Bank_Account.cs reads as GARRERIA.Base.Business.Database.X.
namespace GARRERIA.Base.Business
{
    internal static class Database
    {
        public const string ACCOUNT_NAME = "ACCOUNT_NAME";
        public const string ACCOUNT_NO = "ACCOUNT_NO";
        public const string BANK_ID = "BANK_ID";
        public const string BANK_NAME = "BANK_NAME";
        public const string DM_ORGANIZATION = "DM_ORGANIZATION";
        public const string Dm_HR_ORGANIZATION = "Dm_HR_ORGANIZATION";
        public const string EMPLOYEE_FULL_NAME = "EMPLOYEE_FULL_NAME";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string EMPLOYEE_SHORT_NAME = "EMPLOYEE_SHORT_NAME";
        public const string HR_BANK_ACC = "HR_BANK_ACC";
        public const string HR_EMPLOYEE = "HR_EMPLOYEE";
        public const string HR_EMPLOYEE_BANK_ACCOUNT = "HR_EMPLOYEE_BANK_ACCOUNT";
        public const string IS_MAIN_ACC = "IS_MAIN_ACC";
        public const string NOTE = "NOTE";
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
        public const string ORGANIZATION_NAME = "ORGANIZATION_NAME";
        public const string ORGANIZATION_SHORT_NAME = "ORGANIZATION_SHORT_NAME";
    }
}
