// Names that Hr_Employee_Travel_Bussiness.cs reads as Hr_Employee_Group_Constant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Group_Constant
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string TABLE_EMPLOYEE_GROUP = "TABLE_EMPLOYEE_GROUP";
    }
}
