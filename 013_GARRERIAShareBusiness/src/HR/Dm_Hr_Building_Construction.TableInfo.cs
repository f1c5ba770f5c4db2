namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Hr_Building_Construction
    {
        /// <summary>
        /// The table of Dm_Hr_Building_Construction and its columns.
        /// </summary>
        private static class TableInfo
        {
            public const string BUILDING_ID_COLUMN = "BUILDING_ID";
            public const string COMPANY_ID_COLUMN = "COMPANY_ID";
            public const string ROW_ID_COLUMN = "ROW_ID";
            public const string TABLE_NAME = "DM_HR_BUILDING_CONSTRUCTION";
        }
    }
}
