// Names that Hr_Employee_Info_Temp_New_View.cs reads as FCFieldCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class FCFieldCollection
    {
        public const string ADDRESS = "ADDRESS";
        public const string CONTRACT_NAME = "CONTRACT_NAME";
        public const string CONTRACT_NO = "CONTRACT_NO";
        public const string CONTRACT_TYPE_CODE = "CONTRACT_TYPE_CODE";
        public const string CONTRACT_TYPE_NAME = "CONTRACT_TYPE_NAME";
        public const string DATE_OF_ANNOUNCEMENT = "DATE_OF_ANNOUNCEMENT";
        public const string DATE_OF_HIRE = "DATE_OF_HIRE";
        public const string DECISION_NUMBER = "DECISION_NUMBER";
        public const string DECISION_TYPE = "DECISION_TYPE";
        public const string EFFECTIVE_DATE = "EFFECTIVE_DATE";
        public const string EXPIRY_DATE = "EXPIRY_DATE";
        public const string E_TYPE_CODE = "E_TYPE_CODE";
        public const string E_TYPE_NAME = "E_TYPE_NAME";
        public const string HEADER = "HEADER";
        public const string ID_CARD_NO = "ID_CARD_NO";
        public const string ID_PR_E_TYPE_EXT = "ID_PR_E_TYPE_EXT";
        public const string IS_FIRE = "IS_FIRE";
        public const string IS_FIRE_TAX = "IS_FIRE_TAX";
        public const string IS_QUIT_JOB = "IS_QUIT_JOB";
        public const string JOB_CODE = "JOB_CODE";
        public const string JOB_NAME = "JOB_NAME";
        public const string MANAGER_PARTNER_CODE = "MANAGER_PARTNER_CODE";
        public const string MANAGER_PARTNER_NAME = "MANAGER_PARTNER_NAME";
        public const string MOBILE_PHONE = "MOBILE_PHONE";
        public const string OLD_ID = "OLD_ID";
        public const string PARTNERS_CODE = "PARTNERS_CODE";
        public const string PARTNERS_GROUP_CODE = "PARTNERS_GROUP_CODE";
        public const string PARTNERS_GROUP_KIND = "PARTNERS_GROUP_KIND";
        public const string PARTNERS_GROUP_NAME = "PARTNERS_GROUP_NAME";
        public const string PARTNERS_NAME = "PARTNERS_NAME";
        public const string PARTNER_CATEGORY_CODE = "PARTNER_CATEGORY_CODE";
        public const string PARTNER_CATEGORY_NAME = "PARTNER_CATEGORY_NAME";
        public const string PROVINCE_CITY = "PROVINCE_CITY";
        public const string STATUS_TAX = "STATUS_TAX";
        public const string STATUS_TAX_DATE = "STATUS_TAX_DATE";
        public const string TIMEKEEPING_CODE = "TIMEKEEPING_CODE";
        public const string TIMEKEEPING_NAME = "TIMEKEEPING_NAME";
        public const string TIMEKEEPING_TYPE = "TIMEKEEPING_TYPE";
        public const string VPR_ORGANIZATION_CODE = "VPR_ORGANIZATION_CODE";
        public const string VPR_ORGANIZATION_ID = "VPR_ORGANIZATION_ID";
        public const string VPR_ORGANIZATION_NAME = "VPR_ORGANIZATION_NAME";
        public const string WORK_LOCATION_CODE = "WORK_LOCATION_CODE";
        public const string WORK_LOCATION_NAME = "WORK_LOCATION_NAME";
        public const string WORK_STATUS_CODE = "WORK_STATUS_CODE";
        public const string WORK_STATUS_COLAB_CODE = "WORK_STATUS_COLAB_CODE";
        public const string WORK_STATUS_COLAB_NAME = "WORK_STATUS_COLAB_NAME";
        public const string WORK_STATUS_NAME = "WORK_STATUS_NAME";
        public const string YEAR_OF_BIRTH = "YEAR_OF_BIRTH";
    }
}
