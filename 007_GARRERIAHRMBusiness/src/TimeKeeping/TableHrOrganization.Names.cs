// Names that Hr_Plan_OverTime_New.AddNewAndSetManager.cs read as TableHrOrganization.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TableHrOrganization
    {
        public const string INFO = "INFO";
        public const string ORG_NAME_CONTLY_COL = "ORG_NAME_CONTLY_COL";
    }
}
