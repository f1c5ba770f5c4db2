// Members the other pieces of Hr_Employee_Status_Temp_New use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Status_Temp_New
    {
        private const string COLUMN_WORK_LOCATION = "WORK_LOCATION";
        private const string COLUMN_LEVEL_ID = "LEVEL_ID";
        private const string COLUMN_JOB_POSITION_ID = "JOB_POSITION_ID";
        private const string COLUMN_CONTRACT_TYPE = "CONTRACT_TYPE";
        private const string COLUMN_IS_RECRUITMENT_COST = "IS_RECRUITMENT_COST";
        private const string COLUMN_RECRUITMENT_COST = "RECRUITMENT_COST";
        private const string COLUMN_EMPLOYEE_RETURN_LEVEL_ID = "EMPLOYEE_RETURN_LEVEL_ID";
        private const string COLUMN_RECRUITMENT_INDENT = "RECRUITMENT_INDENT";
        private const string COLUMN_AGENIO_RANK = "AGENIO_RANK";
        private const string HR_EMPLOYEE_STATUS_TEMP_NEW_DIVISION = "HR_EMPLOYEE_STATUS_TEMP_NEW_DIVISION";
        private const string COLUMN_DEPARMENT_ID = "DEPARMENT_ID";
        private const string COLUMN_PROJECT_ID = "PROJECT_ID";
        private const string COLUMN_DEPENDANT_DEPENDANT_KEY = "DEPENDANT_DEPENDANT_KEY";
        private const string COLUMN_DESIGNATION_ID = "DESIGNATION_ID";
        private const string COLUMN_APPOINTMENT_DATE = "APPOINTMENT_DATE";
        private const string COLUMN_LABOUR_CONTACT_START_DATE = "LABOUR_CONTACT_START_DATE";
        private const string COLUMN_SUB_DEPARMENT_ID = "SUB_DEPARMENT_ID";
        private const string COLUMN_JOIN_DATE = "JOIN_DATE";
        private const string COLUMN_LABOUR_CONTACT_END_DATE = "LABOUR_CONTACT_END_DATE";
        private const string COLUMN_COM_SETTING_DATA_DIVISION_ID = "COM_SETTING_DATA_DIVISION_ID";
        private const string COLUMN_COM_SETTING_DATA_AREA_ID = "COM_SETTING_DATA_AREA_ID";
        private const string COLUMN_DATA_BRANCH_ID = "DATA_BRANCH_ID";
        private const string COLUMN_SPOUSE_NAME = "SPOUSE_NAME";
        private const string COLUMN_IS_PART_TIME = "IS_PART_TIME";
        private const string COLUMN_NOT_ID_CARD = "NOT_ID_CARD";
        private const string COLUMN_NATIVE_COUNTRY_ID = "NATIVE_COUNTRY_ID";
        private const string COLUMN_MANAGER_NAME = "MANAGER_NAME";
        private const string COLUMN_EMPLOYEE_PRODUCTIVITY_ID = "EMPLOYEE_PRODUCTIVITY_ID";
        private const string COLUMN_CREATE_BY_FORM = "CREATE_BY_FORM";
        private const string COLUMN_RELEASE_IDCARD_DATE = "RELEASE_IDCARD_DATE";
        private const string COLUMN_RELEASE_IDCARD_PLACE = "RELEASE_IDCARD_PLACE";
    }
}
