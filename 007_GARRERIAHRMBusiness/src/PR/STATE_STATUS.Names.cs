// Names that Pr_Employee_Salary.ImportModifyAndConfig.cs read as STATE_STATUS.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class STATE_STATUS
    {
        public const string INSERT = "";
    }
}
