// Names that Dm_Timesheet_Year_Sabbatical.LoadFields.cs reads as Cl_Dm_Timesheet_Year_Sabbatical.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Cl_Dm_Timesheet_Year_Sabbatical
    {
        public const string FM_Org = "FM_Org";
        public const string FM_Staff = "FM_Staff";
        public const string FM_Wor = "FM_Wor";
    }
}
