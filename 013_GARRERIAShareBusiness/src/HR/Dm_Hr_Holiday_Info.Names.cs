namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Hr_Holiday_Info
    {
        public const string DM_HR_HOLIDAY_INFO = "DM_HR_HOLIDAY_INFO";
    }
}
