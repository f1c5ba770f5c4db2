// Names that Dm_Timesheet_Year_Sabbatical_New.CalcSabbaticalService.cs reads as Parameters.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Parameters
    {
        public const string EndDate = "EndDate";
        public const string FromDate = "FromDate";
        public const string ListEmployeeId = "ListEmployeeId";
        public const string Month = "Month";
        public const string SQLWhereStatement = "";
        public const string StartDate = "StartDate";
        public const string ToDate = "ToDate";
        public const string Year = "Year";
    }
}
