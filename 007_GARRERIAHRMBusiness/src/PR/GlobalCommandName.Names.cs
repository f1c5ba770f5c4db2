// Names that Pr_Employee_Salary_Eva_NS.LockAndCopyRecord.cs read as GlobalCommandName.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class GlobalCommandName
    {
        public const string ID_COLUMN = "ID_COLUMN";
    }
}
