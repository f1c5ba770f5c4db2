// Names that Hr_Employee_Other_Enroll.cs reads as Hr_EmployeeData.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_EmployeeData
    {
        public const string HR_EMPLOYEE_CARD_CODE = "HR_EMPLOYEE_CARD_CODE";
    }
}
