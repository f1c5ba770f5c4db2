// Names that Dm_Position_Politics.cs, Dm_Reward.cs read as Dm_Metadata.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Dm_Metadata
    {
        public const string Dm_Reward_Type = "Dm_Reward_Type";
        public const string Fld_Id = "Id";
        public const string Fld_Name = "Name";
        public const string SQL_SELECT_HRM = "";
        public const string SQL_SELECT_HRM_DM_POSITION_POLITICS = "";
    }
}
