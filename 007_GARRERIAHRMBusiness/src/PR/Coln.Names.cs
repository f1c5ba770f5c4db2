// Names that Pr_Employee_Salary_Base_Detail_Edit.cs read as Coln.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Coln
    {
        public const string Fullname = "Fullname";
        public const string Value = "Value";
    }
}
