namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Hr_Career
    {
        /// <summary>
        /// The table of Dm_Hr_Career and its columns.
        /// </summary>
        private static class TableInfo
        {
            public const string CAREER_ID_COLUMN = "CAREER_ID";
            public const string ROW_ID_COLUMN = "ROW_ID";
            public const string TABLE_NAME = "DM_HR_CAREER";
        }
    }
}
