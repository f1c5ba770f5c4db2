// Names that Hr_Plan_OverTime_New.AddNewAndSetManager.cs read as TableHrPayOvertime.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TableHrPayOvertime
    {
        public const string EMPLOYEE_ID_COL = "EMPLOYEE_ID_COL";
        public const string EMPLOYEE_ID_HR_COL = "EMPLOYEE_ID_HR_COL";
        public const string EMPLOYEE_ID_REG_COL = "EMPLOYEE_ID_REG_COL";
        public const string INFO = "INFO";
        public const string IS_INCURRED_COL = "IS_INCURRED_COL";
        public const string NAME_COL = "NAME_COL";
        public const string NUM_HOUR_COL = "NUM_HOUR_COL";
        public const string RECORD_SOURCE = "RECORD_SOURCE";
        public const string RECORD_SOURCE_HR = "RECORD_SOURCE_HR";
        public const string RECORD_SOURCE_PORTAL = "RECORD_SOURCE_PORTAL";
    }
}
