// Names that Pr_Employee_Salary_Year.ColumnUpdates.cs read as Pr_Salary.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Salary
    {
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
