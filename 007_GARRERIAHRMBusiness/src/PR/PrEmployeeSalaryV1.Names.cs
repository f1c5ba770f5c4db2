// Names that Pr_Employee_Salary_V1.UpdateAllColumn.cs read as PrEmployeeSalaryV1.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class PrEmployeeSalaryV1
    {
        public const string Active = "Active";
        public static class Constant
        {
            public const string IF = "IF";
        }
        public const string Is_Change = "Is_Change";
        public const string Order_In_Table = "Order_In_Table";
        public const string Row_Index = "Row_Index";
        public const string Select = "";
        public const string TABLE_NAME = "TABLE_NAME";
    }
}
