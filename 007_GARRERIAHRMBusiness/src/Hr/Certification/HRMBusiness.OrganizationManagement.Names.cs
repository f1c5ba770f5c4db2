// Names that Hr_Employee_Matrix.cs reads as GARRERIA.HRMBusiness.OrganizationManagement.X.
namespace GARRERIA.HRMBusiness
{
    internal static class OrganizationManagement
    {
        internal static class Pr_Hr_Organization
        {
            internal static class TableInfo
            {
                public const string TABLE_NAME = "TABLE_NAME";
            }
        }
        internal static class Pr_Org_Level
        {
            internal static class TableInfo
            {
                public const string Pr_Org_Level_TABLE_NAME = "Pr_Org_Level_TABLE_NAME";
            }
        }
        internal static class Pr_Organization_Tree
        {
            internal static class TableInfo
            {
                public const string Pr_ORGANIZATION_TREE_TABLE = "Pr_ORGANIZATION_TREE_TABLE";
            }
        }
    }
}
