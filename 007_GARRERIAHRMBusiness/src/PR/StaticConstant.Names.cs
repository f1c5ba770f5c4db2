// Names that Pr_Employee_Salary_Log.cs read as StaticConstant.X.
using System.Data.Common;

namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class StaticConstant
    {
        public static readonly DbCommand CMD_NULL = null;
        public const string EMPLOYEE = "EMPLOYEE";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string PR_EMPLOYEE_SALARY_LOG = "PR_EMPLOYEE_SALARY_LOG";
    }
}
