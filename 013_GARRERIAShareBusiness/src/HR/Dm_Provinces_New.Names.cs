namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Provinces_New
    {
        public const string FieldProvinceId = "PROVINCE_ID";
        public const string FieldNameVn = "NAME_VN";
        public const string FieldNameEn = "NAME_EN";
        public const string FieldCode = "CODE";
        public const string FieldShortNameEn = "SHORT_NAME_EN";
        public const string FieldShortNameVn = "SHORT_NAME_VN";
        public const string FieldLocationId = "LOCATION_ID";
        public const string FieldIsDisabled = "IS_DISABLED";

        /// <summary>The table of the list.</summary>
        public static string code_for_datatable()
        {
            return "DM_PROVINCES_NEW";
        }
    }
}
