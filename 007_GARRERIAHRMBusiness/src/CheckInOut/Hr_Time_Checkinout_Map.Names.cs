// Names that the callers read as Hr_Time_Checkinout_Map.X and none of its pieces declares.
namespace GARRERIA.HRMBusiness.CheckInOut
{
    public partial class Hr_Time_Checkinout_Map
    {
        public const string DISTRIBUTION = "DISTRIBUTION";
        public const string EMAIL = "EMAIL";
        public const string FORM = "FORM";
        public const string F_List_Soft_Forget = "F_List_Soft_Forget";
        public const string STATUS = "STATUS";
        public const string SUP_ORDER = "SUP_ORDER";
        public const string TABLE_NAME = "TABLE_NAME";
        public const string USER_LOGIN = "USER_LOGIN";
    }
}
