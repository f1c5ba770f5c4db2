// Names that callers read as Dm_Timesheet_Year_Sabbatical.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Timesheet_Year_Sabbatical
    {
        public const string NGAYTINHPHEP_SABBATICAL = "NGAYTINHPHEP_SABBATICAL";
    }
}
