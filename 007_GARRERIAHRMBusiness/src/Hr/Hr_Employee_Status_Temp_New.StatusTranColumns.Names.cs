// Members the other pieces of Hr_Employee_Status_Temp_New use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Status_Temp_New
    {
        private const string COLUMN_MODIFIED_USER = "MODIFIED_USER";
        private const string COLUMN_EMPLOYEE_ID = "EMPLOYEE_ID";
        private const string COLUMN_FR_KEY = "FR_KEY";
        private const string COM_SETTING_DATA_ROLE = "COM_SETTING_DATA_ROLE";
        private const string COLUMN_FR_KEY_INFO = "FR_KEY_INFO";
        private const string HR_EMPLOYEE = "HR_EMPLOYEE";
        private const string QUY_TRINH_TUYEN_DUNG = "QUY_TRINH_TUYEN_DUNG";
        private const string INITIAL_DATA_DIVISION = "INITIAL_DATA_DIVISION";
        private const string JOB_LEVEL = "JOB_LEVEL";
        private const string HR_BACK_GROUND_RETURN_LEVEL = "HR_BACK_GROUND_RETURN_LEVEL";
        private const string COM_SETTING_DATA_DIVISION = "COM_SETTING_DATA_DIVISION";
        private const string COLUMN_DATE_FROM = "DATE_FROM";
        private const string COLUMN_ROW_STATE = "ROW_STATE";
        private const string COLUMN_CREATED_USER = "CREATED_USER";
        private const string COLUMN_DATE_TO = "DATE_TO";
        private const string COLUMN_UPDATE_SALARY = "UPDATE_SALARY";
        private const string COLUMN_STATUS_IS_WORKING = "STATUS_IS_WORKING";
        private const string COLUMN_CREATED_DATE = "CREATED_DATE";
        private const string COLUMN_NEW_EMPLOYEE_STATUS = "NEW_EMPLOYEE_STATUS";
        private const string COLUMN_TRAN_STATUS = "TRAN_STATUS";
        private const string COLUMN_NOTE = "NOTE";
        private const string COLUMN_AUTO_KEY = "AUTO_KEY";
        private const string COLUMN_CONFIRM_LEVEL = "CONFIRM_LEVEL";
        private const string COLUMN_MODIFIED_USERS = "MODIFIED_USERS";
        private const string COLUMN_CREATED_USERS = "CREATED_USERS";
        private const string COLUMN_CONFIRM_USER_ID = "CONFIRM_USER_ID";
    }
}
