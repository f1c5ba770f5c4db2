namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Hr_Holiday
    {
        public const string DM_HR_HOLIDAY = "DM_HR_HOLIDAY";
    }
}
