// Names that Hr_Plan_OverTime_New.AddNewAndSetManager.cs read as TablePr_Job_Tran.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TablePr_Job_Tran
    {
        public const string ALTERNATE_NAME_COL = "ALTERNATE_NAME_COL";
        public const string DATE_DECISION_COL = "DATE_DECISION_COL";
        public const string GROUP_CAREER_COL = "GROUP_CAREER_COL";
        public const string ID = "ID";
        public const string INFO = "INFO";
        public const string IS_STATUS_COL = "IS_STATUS_COL";
        public const string JOB_TRAN_ID_COL = "JOB_TRAN_ID_COL";
        public const string NAME_COL = "NAME_COL";
    }
}
