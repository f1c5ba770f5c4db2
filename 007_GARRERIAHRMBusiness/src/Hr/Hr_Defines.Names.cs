// Names that Hr_Employee_Temp_Import.Import_CV_Temp.cs reads as Hr_Defines.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Defines
    {
        public const string APPLY_DATE_STR = "APPLY_DATE_STR";
        public const string ATTENDANCE_BRANCH_CODE_STR = "ATTENDANCE_BRANCH_CODE_STR";
        public const string ATTENDANCE_CODE_STR = "ATTENDANCE_CODE_STR";
        public const string ATTENDANCE_ORGANIZATION_NAME_PATH_STR = "ATTENDANCE_ORGANIZATION_NAME_PATH_STR";
        public const string ATTENDANCE_ORGANIZATION_PATH_STR = "ATTENDANCE_ORGANIZATION_PATH_STR";
        public const string BACK_DATE_STA_STR = "BACK_DATE_STA_STR";
        public const string BRANCH_CODE_STR = "BRANCH_CODE_STR";
        public const string COMPANY_CODE_STR = "COMPANY_CODE_STR";
        public const string COMPANY_NAME_DISPALY = "COMPANY_NAME_DISPALY";
        public const string COMPANY_NAME_DISPALY_STR = "COMPANY_NAME_DISPALY_STR";
        public const string COMPANY_NAME_FIELD = "COMPANY_NAME_FIELD";
        public const string COMPANY_NAME_PATH_FIELD = "COMPANY_NAME_PATH_FIELD";
        public const string COMPANY_NAME_STR = "COMPANY_NAME_STR";
        public const string COMPANY_NAME_TABLE_NAME = "COMPANY_NAME_TABLE_NAME";
        public const string COMPANY_PATH_FIELD = "COMPANY_PATH_FIELD";
        public const string CONTRACT_DATE_STR = "CONTRACT_DATE_STR";
        public const string DEPARTMENT_NAME_DISPALY_STR = "DEPARTMENT_NAME_DISPALY_STR";
        public const string DEPARTMENT_NAME_FIELD = "DEPARTMENT_NAME_FIELD";
        public const string DEPARTMENT_TABLE_NAME = "DEPARTMENT_TABLE_NAME";
        public const string EFFECTIVE_DATE_EMP_STR = "EFFECTIVE_DATE_EMP_STR";
        public const string EFFECTIVE_DATE_STA_STR = "EFFECTIVE_DATE_STA_STR";
        public const string EMPLOYEE_ID_STR = "EMPLOYEE_ID_STR";
        public const string EMPLOYEE_ROW_ID_STR = "EMPLOYEE_ROW_ID_STR";
        public const string EMPLOYEE_STATUS_ID_STR = "EMPLOYEE_STATUS_ID_STR";
        public const string ERROR_DESCRIPTION = "ERROR_DESCRIPTION";
        public const string FROM_DATE_STR = "FROM_DATE_STR";
        public const string ORGANIZATION_ID_STR = "ORGANIZATION_ID_STR";
        public const string ORGANIZATION_NAME_EMP_STR = "ORGANIZATION_NAME_EMP_STR";
        public const string ORGANIZATION_NAME_PATH_STR = "ORGANIZATION_NAME_PATH_STR";
        public const string ORGANIZATION_NAME_STR = "ORGANIZATION_NAME_STR";
        public const string ORGANIZATION_PATH_STR = "ORGANIZATION_PATH_STR";
        public const string PATH_SEPARATOR = "";
        public const string POSITION_CODE_STR = "POSITION_CODE_STR";
        public const string ROW_ID_STR = "ROW_ID_STR";
        public const string SIGNED_DATE_EMP_STR = "SIGNED_DATE_EMP_STR";
        public const string STAFF_TYPE_STR = "STAFF_TYPE_STR";
        public const string STATUS = "STATUS";
        public const string TO_DATE_STR = "TO_DATE_STR";
        public const string WORK_STATUS_ID_STR = "WORK_STATUS_ID_STR";
    }
}
