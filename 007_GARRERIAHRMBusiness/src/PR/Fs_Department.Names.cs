// Names that Pr_Employee_Salary_Year.LoadDataAndConfig.cs read as Fs_Department.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Fs_Department
    {
        public static class COL
        {
            public const string DEPARTMENT_ID = "DEPARTMENT_ID";
        }
    }
}
