// Names that Pr_Item_Category.cs read as DataStructureColumn.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class DataStructureColumn
    {
        public const string ACTIVATED = "ACTIVATED";
        public const string CODE = "CODE";
        public const string CREATED_BY = "CREATED_BY";
        public const string CREATED_DATE = "CREATED_DATE";
        public const string DEPARTMENT_ID = "DEPARTMENT_ID";
        public const string DESCRIPTION = "DESCRIPTION";
        public const string LEVEL = "LEVEL";
        public const string MAIN_WORKFLOW_ID = "MAIN_WORKFLOW_ID";
        public const string MODIFIED_BY = "MODIFIED_BY";
        public const string MODIFIED_DATE = "MODIFIED_DATE";
        public const string NAME = "NAME";
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
        public const string PARENT_ID = "PARENT_ID";
        public const string PATH = "PATH";
        public const string TYPE = "TYPE";
    }
}
