// Names that callers read as Hr_Employee_Other.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Other
    {
        public const string FC_ARM_FATNESS = "ARM_FATNESS";
        public const string FC_ARM_LONG = "ARM_LONG";
        public const string FC_BREAST_LINE = "BREAST_LINE";
        public const string FC_BREAST_LINE_HANDED = "BREAST_LINE_HANDED";
        public const string FC_CARD_NO = "CARD_NO";
        public const string FC_HANDED = "HANDED";
        public const string FC_HEIGHT = "HEIGHT";
        public const string FC_NIGHT_WORK = "NIGHT_WORK";
        public const string FC_ON_TO_TEAM = "ON_TO_TEAM";
        public const string FC_SIZE_LINE = "SIZE_LINE";
        public const string FC_SIZE_LINE_HANDED = "SIZE_LINE_HANDED";
        public const string FC_SLEEVE = "SLEEVE";
        public const string FC_WEIGHT = "WEIGHT";
        public const string FLD_ENROLL_NUMBER = "ENROLL_NUMBER";
    }
}
