// Names that Pr_Employee_Salary.UpdateAllColumn.cs read as FDataType.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class FDataType
    {
        public const string IntType = "IntType";
        public const string VarcharType = "VarcharType";
    }
}
