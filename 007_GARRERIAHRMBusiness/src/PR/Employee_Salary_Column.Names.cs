// Names that Pr_Employee_Salary_NS.CreateTimeSheet_TP.cs read as Employee_Salary_Column.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Employee_Salary_Column
    {
        public const string From_Date = "From_Date";
        public const string Full_Name = "Full_Name";
        public const string To_Date = "To_Date";
    }
}
