// Names that Hr_List_Import.DmAndStatusLists.cs, Hr_Manager_Organization.cs read as Hr_My_Constant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_My_Constant
    {
        public const string COLUMN_ACTIVE = "ACTIVE";
        public const string COLUMN_CREATED_DATE = "CREATED_DATE";
        public const string COLUMN_CREATED_USER = "CREATED_USER";
        public const string COLUMN_DM_ORGANIZATION_NAME = "DM_ORGANIZATION_NAME";
        public const string COLUMN_DM_POSITION_NAME = "DM_POSITION_NAME";
        public const string COLUMN_DM_TIMESHEET_YEAR_SABBATICAL = "DM_TIMESHEET_YEAR_SABBATICAL";
        public const string COLUMN_EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string COLUMN_FULL_NAME = "FULL_NAME";
        public const string COLUMN_HR_ADD_NEW = "HR_ADD_NEW";
        public const string COLUMN_HR_EMPLOYEE_CONTRACT_IMPORT = "HR_EMPLOYEE_CONTRACT_IMPORT";
        public const string COLUMN_HR_EMPLOYEE_CONTRACT_NOW = "HR_EMPLOYEE_CONTRACT_NOW";
        public const string COLUMN_HR_EMPLOYEE_OTHER = "HR_EMPLOYEE_OTHER";
        public const string COLUMN_HR_EMPLOYEE_POLITICS = "HR_EMPLOYEE_POLITICS";
        public const string COLUMN_HR_EMPLOYEE_POSITION_IMPORT = "HR_EMPLOYEE_POSITION_IMPORT";
        public const string COLUMN_HR_EMPLOYEE_POSITION_NOW = "HR_EMPLOYEE_POSITION_NOW";
        public const string COLUMN_HR_ERROR = "HR_ERROR";
        public const string COLUMN_HR_MODIFI = "HR_MODIFI";
        public const string COLUMN_HR_NOT_FOUND = "HR_NOT_FOUND";
        public const string COLUMN_HR_NO_CHANGE = "HR_NO_CHANGE";
        public const string COLUMN_INS_MODIFIED_DATE = "INS_MODIFIED_DATE";
        public const string COLUMN_MODIFIED_DATE = "MODIFIED_DATE";
        public const string COLUMN_MODIFIED_USER = "MODIFIED_USER";
        public const string COLUMN_NOTE = "NOTE";
        public const string COLUMN_ORGANIZATION_ID = "ORGANIZATION_ID";
        public const string TABLE_DM_CENTER = "TABLE_DM_CENTER";
        public const string TABLE_DM_CONTRACT_TYPE = "TABLE_DM_CONTRACT_TYPE";
        public const string TABLE_DM_EMPLOYEE_LEVEL = "TABLE_DM_EMPLOYEE_LEVEL";
        public const string TABLE_DM_HR_CAREER = "TABLE_DM_HR_CAREER";
        public const string TABLE_DM_HR_GROUP_POSITION = "TABLE_DM_HR_GROUP_POSITION";
        public const string TABLE_DM_HR_UNIVERSITY = "TABLE_DM_HR_UNIVERSITY";
        public const string TABLE_DM_ORGANIZATION = "TABLE_DM_ORGANIZATION";
        public const string TABLE_DM_POSITION = "TABLE_DM_POSITION";
        public const string TABLE_DM_PR_HR_ORGANIZATION_IMPORT = "TABLE_DM_PR_HR_ORGANIZATION_IMPORT";
        public const string TABLE_DM_TIMESHEET_YEAR_SABBATICAL = "TABLE_DM_TIMESHEET_YEAR_SABBATICAL";
        public const string TABLE_HR_EMPLOYEE_EDUCATION = "TABLE_HR_EMPLOYEE_EDUCATION";
        public const string TABLE_HR_EMPLOYEE_EMERGENCY_CONTACT = "TABLE_HR_EMPLOYEE_EMERGENCY_CONTACT";
        public const string TABLE_HR_EMPLOYEE_HISTORY = "TABLE_HR_EMPLOYEE_HISTORY";
        public const string TABLE_HR_EMPLOYEE_HISTORY_UNJOIN_INS = "";
        public const string TABLE_HR_EMPLOYEE_INFOR = "TABLE_HR_EMPLOYEE_INFOR";
        public const string TABLE_HR_EMPLOYEE_TEMP_IMPORT = "TABLE_HR_EMPLOYEE_TEMP_IMPORT";
        public const string TABLE_HR_MANAGER_ORGANIZATION = "TABLE_HR_MANAGER_ORGANIZATION";
        public const string TABLE_PR_PIT_REDUCTION = "TABLE_PR_PIT_REDUCTION";
        public const string VIEW_DM_POSITION = "VIEW_DM_POSITION";
        public const string VIEW_HR_EMPLOYEE_BANK_ACCOUNT = "VIEW_HR_EMPLOYEE_BANK_ACCOUNT";
        public const string VIEW_HR_EMPLOYEE_INFO = "VIEW_HR_EMPLOYEE_INFO";
        public const string VIEW_HR_EMPLOYEE_INFOR = "VIEW_HR_EMPLOYEE_INFOR";
        public const string VIEW_HR_EMPLOYEE_OTHER = "VIEW_HR_EMPLOYEE_OTHER";
        public const string VIEW_HR_EMPLOYEE_STATUS = "VIEW_HR_EMPLOYEE_STATUS";
    }
}
