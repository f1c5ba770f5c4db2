// Column names that Dm_Timesheet_Year_Sabbatical_New.CalcSabbaticalService.cs and Rpt_Hr_Employee_Priority.cs read as Fields.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Fields
    {
        public const string CreatedBy = "CreatedBy";
        public const string CreatedDate = "CreatedDate";
        public const string DateCalculate = "DateCalculate";
        public const string DateView = "DateView";
        public const string NumberLeaveByYear = "NumberLeaveByYear";
        public const string NumberVacationLast = "NumberVacationLast";
        public const string PRIORITY_PROCEED = "PRIORITY_PROCEED";
        public const string WorkingID = "WorkingID";
        public const string Year = "Year";
    }
}
