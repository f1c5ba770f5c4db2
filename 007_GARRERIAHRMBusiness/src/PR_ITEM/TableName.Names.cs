// Table and parameter names that Pr_Item_Organization_List.cs, Pr_Item_Output_New.cs and Pr_Item_Output.CalculateNewSalary.cs
// read as TableName.X (qualified there as PR_ITEM.TableName.X, since ObjectBase's TableName property hides the simple name).
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class TableName
    {
        public const string PR_ITEM_ORGANIZATION_LIST = "PR_ITEM_ORGANIZATION_LIST";
        public const string PR_ITEM_OUTPUT_NEW = "PR_ITEM_OUTPUT_NEW";
        public const string PR_SALARYPERIOD = "PR_SALARYPERIOD";
        public const string SETUP_ORGANIZATION = "SETUP_ORGANIZATION";
    }
}
