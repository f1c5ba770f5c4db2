// Names that Pr_Employee_Salary_V1.UpdateData.cs read as Pr_Employee_Salary_FieldName.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Employee_Salary_FieldName
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string MONTH_ID = "MONTH_ID";
    }
}
