// Names that Pr_Employee_Salary_V1.UpdateData.cs read as At_Attendance_Emp_Daily_FieldName.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class At_Attendance_Emp_Daily_FieldName
    {
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string WORKING_DATE = "WORKING_DATE";
    }
}
