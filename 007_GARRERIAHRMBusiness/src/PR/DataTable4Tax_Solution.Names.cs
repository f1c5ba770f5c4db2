// Names that Pr_Employee_Salary_NS.UpdateAndDelete.cs read as DataTable4Tax_Solution.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class DataTable4Tax_Solution
    {
        public const string HISTORY_PATH = "HISTORY_PATH";
    }
}
