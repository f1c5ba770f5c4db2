// Column names that FrmHr_Working_Days_In_Week_List reads as Hr_Working_Days_In_Week.X (its grid
// and tree columns).
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Working_Days_In_Week
    {
        public const string ID = "ID";
        public const string PARENT_ID = "PARENT_ID";
        public const string WORKING_DAY_ID = "WORKING_DAY_ID";
        public const string DAY_CODE = "DAY_CODE";
        public const string IS_WORK_DAY = "IS_WORK_DAY";
        public const string SHIFT_ID = "SHIFT_ID";
        public const string NUMBER_WORKING = "NUMBER_WORKING";
    }
}
