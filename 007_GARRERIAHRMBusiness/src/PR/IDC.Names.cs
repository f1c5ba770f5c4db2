// Names that Pr_Employee_Salary_NS.ColumnUpdates.cs read as IDC.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class IDC
    {
        public const string UPDATE_STATUS_INT = "";
    }
}
