// Names that Dm_Timesheet_Year_Sabbatical_New.CalcSabbaticalService.cs reads as SysFormCalculation.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SysFormCalculation
    {
        public const string TIMESHEET_CALCULATE_SABBATICAL_PROBATION = "TIMESHEET_CALCULATE_SABBATICAL_PROBATION";
        public const string TIMESHEET_SETTING_GENERAL = "TIMESHEET_SETTING_GENERAL";
    }
}
