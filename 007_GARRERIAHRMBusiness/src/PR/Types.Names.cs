// Names that Pr_Employee_Salary_Base_Detail_Edit.cs read as Types.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Types
    {
        public const string DateTime = "DateTime";
        public const string Decimal = "Decimal";
        public const string Int32 = "Int32";
        public const string String = "String";
    }
}
