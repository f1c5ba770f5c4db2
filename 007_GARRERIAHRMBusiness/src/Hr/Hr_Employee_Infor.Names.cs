// Names that callers read as Hr_Employee_Infor.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Infor
    {
        public const string BG_TABLE_NAME = "BG_TABLE_NAME";
        public const string COL_EFFECTIVEDATE = "EFFECTIVEDATE";
        public const string COL_NGAY_GIA_NHAP = "NGAY_GIA_NHAP";
        public const string FC_ADDRESS_RESIDENT = "ADDRESS_RESIDENT";
        public const string FC_ADDRESS_TEMP_RESIDENT = "ADDRESS_TEMP_RESIDENT";
        public const string FC_COMMUNES_RESIDENT = "COMMUNES_RESIDENT";
        public const string FC_COMMUNES_TEMP_RESIDENT = "COMMUNES_TEMP_RESIDENT";
        public const string FC_DISTRICT_RESIDENT = "DISTRICT_RESIDENT";
        public const string FC_DISTRICT_TEMP_RESIDENT = "DISTRICT_TEMP_RESIDENT";
        public const string FC_EMPLOYEE_CONTRACT_TYPE_ID = "EMPLOYEE_CONTRACT_TYPE_ID";
        public const string FC_EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string FC_EMPLOYEE_STATUS_ID = "EMPLOYEE_STATUS_ID";
        public const string FC_ENROLL_NUMBER = "ENROLL_NUMBER";
        public const string FC_HAMLET_RESIDENT = "HAMLET_RESIDENT";
        public const string FC_HAMLET_TEMP_RESIDENT = "HAMLET_TEMP_RESIDENT";
        public const string FC_PROVINCE_RESIDENT = "PROVINCE_RESIDENT";
        public const string FC_PROVINCE_TEMP_RESIDENT = "PROVINCE_TEMP_RESIDENT";
        public const string FC_SENIORITY_DATE = "SENIORITY_DATE";
        public const string FLD_ATTACHE_FILE_COLLECTION = "ATTACHE_FILE_COLLECTION";
        public const string FLD_BACKUP_CODE = "BACKUP_CODE";
        public const string FLD_DATE_OF_CONSTRUCTION = "DATE_OF_CONSTRUCTION";
        public const string FLD_FULL_NAME = "FULL_NAME";
        public const string FLD_LAST_WORKING_DATE = "LAST_WORKING_DATE";
        public const string FLD_UPDATE_DATE = "";
        public const string ID_TU_DONG_TAO = "ID_TU_DONG_TAO";
        public const string TABLE_NAME = "TABLE_NAME";
        public const string date_of_last_probation_field = "date_of_last_probation_field";
        public const string employee_organization_path = "employee_organization_path";
        public const string organization_id = "organization_id";
        public const string organization_name = "organization_name";
        public const string organization_path = "organization_path";
    }
}
