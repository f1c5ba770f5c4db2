// Names that Pr_Employee_Salary_V1.TimeSheets.cs read as Hr_EmployeeID_Type.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Hr_EmployeeID_Type
    {
        public const string EmployeeCode_V2 = "EmployeeCode_V2";
        public const string EmployeeCode_V3 = "EmployeeCode_V3";
    }
}
