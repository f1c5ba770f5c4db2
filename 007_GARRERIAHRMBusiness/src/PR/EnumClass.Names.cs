// Names that Pr_Employee_Salary_12_Month.cs read as EnumClass.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class EnumClass
    {
        public const string Pr_Employee_Salary_1_Month = "Pr_Employee_Salary_1_Month";
    }
}
