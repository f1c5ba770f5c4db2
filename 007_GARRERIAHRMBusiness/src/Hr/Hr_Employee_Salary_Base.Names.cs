// Names that Hr_Employee_Manager_Temp.cs reads as Hr_Employee_Salary_Base.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Salary_Base
    {
        public const string FC_APPLY_DATE_FR = "APPLY_DATE_FR";
        public const string FC_EMPLOYEE_ID = "EMPLOYEE_ID";
    }
}
