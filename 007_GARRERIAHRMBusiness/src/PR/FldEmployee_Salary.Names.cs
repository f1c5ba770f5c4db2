// Names that Pr_Employee_Salary_Year.UpdateAllColumn.cs read as FldEmployee_Salary.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class FldEmployee_Salary
    {
        public const string Active_Fld_Name = "Active_Fld_Name";
        public const string Employee_Code = "Employee_Code";
        public const string Employee_Code_Index = "Employee_Code_Index";
        public const string Employee_Code_Row_Count = "Employee_Code_Row_Count";
    }
}
