// Names that Pr_Employee_Salary_New.UpdateData.cs read as ConstTable.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class ConstTable
    {
        public const string CLONE_HISTORY_LOG = "CLONE_HISTORY_LOG";
        public const string HISTORY_LOG = "HISTORY_LOG";
    }
}
