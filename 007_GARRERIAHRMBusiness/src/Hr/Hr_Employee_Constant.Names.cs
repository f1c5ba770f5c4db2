// Names that Hr_Employee_Travel_Bussiness.cs reads as Hr_Employee_Constant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Constant
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string EMPLOYEE_NAME = "EMPLOYEE_NAME";
        public const string TABLE_NAME = "TABLE_NAME";
        public const string TABLE_NAME_ORG_BUSINESS = "TABLE_NAME_ORG_BUSINESS";
        public const string TABLE_NAME_TIME_TRAVEL_TYPE = "TABLE_NAME_TIME_TRAVEL_TYPE";
    }
}
