// Names that callers read as Dm_Hr_Holiday_Info.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Hr_Holiday_Info
    {
        public const string DM_HR_HOLIDAY_INFO = "DM_HR_HOLIDAY_INFO";
    }
}
