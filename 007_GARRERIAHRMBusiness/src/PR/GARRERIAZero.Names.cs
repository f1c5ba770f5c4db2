// Names that Pr_Employee_Salary_New.GetValue_Insurance.cs read as GARRERIAZero.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class GARRERIAZero
    {
        public const string Count = "Count";
    }
}
