// Names that Pr_Employee_Salary_Year.4.cs read as DataFieldType.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class DataFieldType
    {
        public const string IsDateTime = "IsDateTime";
        public const string IsGuid = "IsGuid";
        public const string IsInteger = "IsInteger";
        public const string IsString = "IsString";
    }
}
