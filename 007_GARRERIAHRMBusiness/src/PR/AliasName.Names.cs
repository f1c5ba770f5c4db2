// Names that Pr_Employee_Salary_New.UpdateData.cs read as AliasName.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class AliasName
    {
        public const string INDEX_VIEW = "INDEX_VIEW";
    }
}
