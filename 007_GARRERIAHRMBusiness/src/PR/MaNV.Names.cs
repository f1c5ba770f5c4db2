// Names that Pr_Employee_Salary_NS.DefaultsPitAndImport.cs read as MaNV.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class MaNV
    {
        public const string EMPLOYEE_CODE = "EMPLOYEE_CODE";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
    }
}
