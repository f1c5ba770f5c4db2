// Names that Hr_Plan_OverTime_New.AddNewAndSetManager.cs read as TablePr_Organization.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TablePr_Organization
    {
        public const string FILTER_SUFFIX = "FILTER_SUFFIX";
        public const string INFO = "INFO";
        public const string ORGANIZATION_ID_COL = "ORGANIZATION_ID_COL";
        public const string ORG_NAME_COL = "ORG_NAME_COL";
        public const string ORG_TYPE = "ORG_TYPE";
        public const string PARENT_CODE_COL = "PARENT_CODE_COL";
    }
}
