// Names that Hr_Employee_Travel_Bussiness.cs reads as RptOvertimes_Constant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class RptOvertimes_Constant
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
    }
}
