// Names that Pr_Employee_Salary_Eva_NS.LockAndCopyRecord.cs read as LogColumnName.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class LogColumnName
    {
        public const string CREATED_BY = "CREATED_BY";
        public const string CREATED_DATE = "CREATED_DATE";
    }
}
