// Names that Dm_Leave_Reason_Setup.cs, Dm_Meal_Item.cs read as HRMConstants.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class HRMConstants
    {
        public const string JOB_TRANGROUP_LEAVE_ABOUT = "JOB_TRANGROUP_LEAVE_ABOUT";
        public const string JOB_TRANGROUP_LEAVE_HOURS = "JOB_TRANGROUP_LEAVE_HOURS";
        public const string KEY_DM_DYNAMIC = "KEY_DM_DYNAMIC";
        public const string TABLE_DM_LEAVE_REASON = "TABLE_DM_LEAVE_REASON";
        public const string TABLE_DM_MEAL_ITEM = "TABLE_DM_MEAL_ITEM";
    }
}
