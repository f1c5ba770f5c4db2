// Names that Hr_Plan_OverTime_New.AddNewAndSetManager.cs read as TablePr_Job_Tran_Config_Employee_Step.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TablePr_Job_Tran_Config_Employee_Step
    {
        public const string INFO = "INFO";
        public const string ORG_NAME_CONTLY_COL = "ORG_NAME_CONTLY_COL";
        public const string ORG_NAME_CON_COL = "ORG_NAME_CON_COL";
        public const string PR_ORGANIZATION_CONTLY_ID_COL = "PR_ORGANIZATION_CONTLY_ID_COL";
        public const string PR_ORGANIZATION_CON_ID_COL = "PR_ORGANIZATION_CON_ID_COL";
    }
}
