// Names that Pr_Employee_Salary_Base.cs read as SYS_LOG.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class SYS_LOG
    {
        public const string CREATED_DATE = "CREATED_DATE";
        public const string C_END_STRING = "C_END_STRING";
        public const string LOG = "LOG";
    }
}
