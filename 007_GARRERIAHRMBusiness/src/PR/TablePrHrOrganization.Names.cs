// Names that Pr_Employee_Salary_V1.ExpressionsAndDefaults.cs read as TablePrHrOrganization.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class TablePrHrOrganization
    {
        public const string FIELD_ID_ORGANIZATION = "FIELD_ID_ORGANIZATION";
        public const string FIELD_ORGANIZATION_NAME = "FIELD_ORGANIZATION_NAME";
        public const string TableName = "TableName";
    }
}
