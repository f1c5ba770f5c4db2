// Names that FrmHr_Shift_Slot_Config_EditList reads as Hr_Shift_Slot_Config_Field.X (its grid's
// columns), Hr_Shift_Config.TABLE / Hr_Shift_Config_Field.X (the shift lookup table of its shift
// column) and Hr_Shift_Slot_Config_Builder.FRMTIME (the display format of its time columns).
namespace GARRERIA.HRMUI.TimeKeeping
{
    internal static class Hr_Shift_Slot_Config_Field
    {
        public const string SHIFT_ID = "SHIFT_ID";
        public const string SHIFT_SLOT_CODE = "SHIFT_SLOT_CODE";
        public const string SHIFT_SLOT_NAME = "SHIFT_SLOT_NAME";
        public const string FROM_TIME = "FROM_TIME";
        public const string TO_TIME = "TO_TIME";
        public const string MID_START = "MID_START";
        public const string MID_END = "MID_END";
        public const string IS_OTHER_DAY = "IS_OTHER_DAY";
        public const string IS_DEFAULT = "IS_DEFAULT";
        public const string ACTIVE = "ACTIVE";
        public const string START_DATE = "START_DATE";
        public const string COMPANY_ID = "COMPANY_ID";
        public const string USER_ID = "USER_ID";
        public const string INP_USER = "INP_USER";
        public const string INP_DATE = "INP_DATE";
    }

    internal static class Hr_Shift_Config
    {
        public const string TABLE = "Hr_Shift_Config";
    }

    internal static class Hr_Shift_Config_Field
    {
        public const string SHIFT_ID = "SHIFT_ID";
        public const string SHIFT_NAME = "SHIFT_NAME";
    }

    internal static class Hr_Shift_Slot_Config_Builder
    {
        // A time of day, as the folder's other time columns show it.
        public const string FRMTIME = "HH:mm";
    }
}
