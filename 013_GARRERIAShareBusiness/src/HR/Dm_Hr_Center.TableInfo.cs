namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Hr_Center
    {
        /// <summary>
        /// The table of Dm_Hr_Center and its columns.
        /// </summary>
        private static class TableInfo
        {
            public const string ALT_COLUMN = "ALT";
            public const string CENTER_CODE_COLUMN = "CENTER_CODE";
            public const string CENTER_NAME_COLUMN = "CENTER_NAME";
            public const string COMPANY_ID_COLUMN = "COMPANY_ID";
            public const string LOCATION_CODE_COLUMN = "LOCATION_CODE";
            public const string ROW_ID_COLUMN = "ROW_ID";
            public const string TABLE_NAME = "DM_HR_CENTER";
            public const string WORKPLACE_CODE_COLUMN = "WORKPLACE_CODE";
        }
    }
}
