// Names that Dm_Leave_Reason_Setup.cs, Dm_Meal_Item.cs read as CommonConstants.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class CommonConstants
    {
        public const string GARRERIA00003 = "GARRERIA00003";
        public const string INT_KEY_TABLE = "INT_KEY_TABLE";
        public const int ONE_TO_INT = 0;
        public const string SYS_DISPLAY = "SYS_DISPLAY";
        public const string SYS_VALUE = "SYS_VALUE";
    }
}
