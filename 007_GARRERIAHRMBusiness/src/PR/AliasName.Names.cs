// Names that Pr_Employee_Salary_New.10.cs read as AliasName.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class AliasName
    {
        public const string INDEX_VIEW = "INDEX_VIEW";
    }
}
