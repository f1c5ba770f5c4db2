// Names that Pr_Employee_Salary_Base.cs read as PR_JOB.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class PR_JOB
    {
        public const string _ID = "_ID";
        public const string _NAME = "_NAME";
    }
}
