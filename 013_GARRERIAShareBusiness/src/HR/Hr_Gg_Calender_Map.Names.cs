namespace GARRERIA.ShareBusiness.HR
{
    public partial class Hr_Gg_Calender_Map
    {
        public const string TABLE_NAME = "HR_GG_CALENDER_MAP";
        public const string FIELD_EMP_ID = "EMP_ID";
        public const string FIELD_START_FROM = "START_FROM";
        public const string FIELD_STOP_TO = "STOP_TO";
        public const string FIELD_REMARK = "REMARK";
        public const string FIELD_DAY_VALUE = "DAY_VALUE";
        public const string FIELD_YEAR_VALUE = "YEAR_VALUE";
        public const string FIELD_MONTH_VALUE = "MONTH_VALUE";
        public const string FIELD_LOT = "LOT";
    }
}
