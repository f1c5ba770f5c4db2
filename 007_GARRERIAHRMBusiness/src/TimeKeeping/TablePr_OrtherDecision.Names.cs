// Names that Hr_Plan_OverTime_New.AddNewAndSetManager.cs read as TablePr_OrtherDecision.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TablePr_OrtherDecision
    {
        public const string BRANCH_WORK = "BRANCH_WORK";
        public const string DAY_END_COL = "DAY_END_COL";
        public const string DAY_START_COL = "DAY_START_COL";
        public const string EMPLOYEE_ID_COL = "EMPLOYEE_ID_COL";
        public const string EMPLOYEE_TYPE_ID_COL = "EMPLOYEE_TYPE_ID_COL";
        public const string IS_BRANCH_COL = "IS_BRANCH_COL";
        public const string ORG_CONTLY_COL = "ORG_CONTLY_COL";
        public const string ORG_NAME_CONTLY_COL = "ORG_NAME_CONTLY_COL";
        public const string ORG_NAME_CON_COL = "ORG_NAME_CON_COL";
        public const string ORTHER_DECISION_ID_COL = "ORTHER_DECISION_ID_COL";
        public const string UPDATE_TIME_COL = "";
        public const string USER_ID_COL = "USER_ID_COL";
        public const string WORKDAY_COL = "WORKDAY_COL";
    }
}
