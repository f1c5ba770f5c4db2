// Names that Dm_Inout_Map.cs, Dm_Job_Content.cs, Dm_Job_Description.cs read as ColumnSizeName.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ColumnSizeName
    {
        public const string CATEGORY_NAME_EN_COL_SIZE = "CATEGORY_NAME_EN_COL_SIZE";
        public const string CATEGORY_NAME_VN_COL_SIZE = "CATEGORY_NAME_VN_COL_SIZE";
        public const string CLIENT_ATTLOG_COL_SIZE = "CLIENT_ATTLOG_COL_SIZE";
        public const string COUNTRY_CODE_COl_SIZE = "COUNTRY_CODE_COl_SIZE";
        public const string COUNT_COL_SIZE = "COUNT_COL_SIZE";
        public const string CURRENCY_CODE_COL_SIZE = "CURRENCY_CODE_COL_SIZE";
        public const string DESCRIPTION_COL_5_SIZE = "DESCRIPTION_COL_5_SIZE";
        public const string DESCRIPTION_COL_SIZE = "DESCRIPTION_COL_SIZE";
        public const string IN_OUT_TYPE_COL_SIZE = "IN_OUT_TYPE_COL_SIZE";
        public const string IX_SEQ_COL_SIZE = "IX_SEQ_COL_SIZE";
        public const string LAST_UPD_DATE_COL_SIZE = "LAST_UPD_DATE_COL_SIZE";
        public const string RECORD_STATUS_COL_SIZE = "RECORD_STATUS_COL_SIZE";
        public const string TRANS_CODE_COL_SIZE = "TRANS_CODE_COL_SIZE";
        public const string USER_CODE_COL_SIZE = "USER_CODE_COL_SIZE";
    }
}
