// Names that Pr_Employee_Salary_NS.DefaultsPitAndImport.cs read as V_HR_EMPLOYEE.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class V_HR_EMPLOYEE
    {
        public const string _id = "_id";
        public const string _stop_working = "_stop_working";
    }
}
