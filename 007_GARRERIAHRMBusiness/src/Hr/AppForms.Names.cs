// Names that Dm_Timesheet_Year_Sabbatical_Tmp.cs reads as AppForms.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class AppForms
    {
        public const string Module_HRMFT = "Module_HRMFT";
    }
}
