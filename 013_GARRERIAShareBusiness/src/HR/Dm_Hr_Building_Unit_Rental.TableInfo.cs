namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Hr_Building_Unit_Rental
    {
        /// <summary>
        /// The table of Dm_Hr_Building_Unit_Rental and its columns.
        /// </summary>
        private static class TableInfo
        {
            public const string APARTMENT_CODE_COLUMN = "APARTMENT_CODE";
            public const string BUILDING_ID_COLUMN = "BUILDING_ID";
            public const string CODE_COLUMN = "CODE";
            public const string COMPANY_ID_COLUMN = "COMPANY_ID";
            public const string EXPIRED_DATE_COLUMN = "EXPIRED_DATE";
            public const string FLOOR_COLUMN = "FLOOR";
            public const string RENTED_AREA_COLUMN = "RENTED_AREA";
            public const string RENTED_DATE_COLUMN = "RENTED_DATE";
            public const string ROW_ID_COLUMN = "ROW_ID";
            public const string TABLE_NAME = "DM_HR_BUILDING_UNIT_RENTAL";
            public const string UNIT_ID_COLUMN = "UNIT_ID";
        }
    }
}
