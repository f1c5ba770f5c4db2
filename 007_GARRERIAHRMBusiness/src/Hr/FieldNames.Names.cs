// Names that Dm_Timesheet_Year_Sabbatical_Tmp.cs, Hr_Employee_Leave_About.cs, Hr_Employee_Politics.cs ... read as FieldNames.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class FieldNames
    {
        public const string ABOUT_ID = "ABOUT_ID";
        public const string CHECK_BY = "CHECK_BY";
        public const string CHECK_DATE = "CHECK_DATE";
        public const string CONTRACTDATEBEGIN = "CONTRACTDATEBEGIN";
        public const string CREATED_BY = "CREATED_BY";
        public const string CREATED_DATE = "CREATED_DATE";
        public const string Code = "Code";
        public const string CreatedId = "CreatedId";
        public const string DateCreate = "DateCreate";
        public const string Date_Update = "Date_Update";
        public const string Deleted = "Deleted";
        public const string EMAIL = "EMAIL";
        public const string EMPLOYEEID = "EMPLOYEEID";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string END_DATE = "END_DATE";
        public const string END_TIME = "END_TIME";
        public const string FROM_DATE = "FROM_DATE";
        public const string GARRERIA_USER_ID = "GARRERIA_USER_ID";
        public const string GRADE = "GRADE";
        public const string HOLIDAY_FROM_DATE = "HOLIDAY_FROM_DATE";
        public const string HOLIDAY_TO_DATE = "HOLIDAY_TO_DATE";
        public const string HR_STATUS = "HR_STATUS";
        public const string ID = "ID";
        public const string INSTITUTE_LEVEL_ID = "INSTITUTE_LEVEL_ID";
        public const string LAST_UPDATE_BY = "";
        public const string LAST_UPDATE_DATE = "";
        public const string MODE_OF_STUDY_ID = "MODE_OF_STUDY_ID";
        public const string NOTE = "NOTE";
        public const string NOTES = "NOTES";
        public const string NUMBER_OF_DAY = "NUMBER_OF_DAY";
        public const string ORGANIZATION_ID = "ORGANIZATION_ID";
        public const string Order = "Order";
        public const string PAPER_NAME = "PAPER_NAME";
        public const string PC_ID = "PC_ID";
        public const string POLITICAL_HISTORY_ID = "POLITICAL_HISTORY_ID";
        public const string POLITICAL_LEVEL_ID = "POLITICAL_LEVEL_ID";
        public const string POLITICAL_POSITION = "POLITICAL_POSITION";
        public const string POSITION_ID = "POSITION_ID";
        public const string PREVOUS_YEAR_DAY = "PREVOUS_YEAR_DAY";
        public const string PR_ORGANIZATION_ID = "PR_ORGANIZATION_ID";
        public const string PR_POSITION_ID = "PR_POSITION_ID";
        public const string QUALIFY_CENTER_ID = "QUALIFY_CENTER_ID";
        public const string QUALIFY_LEVEL_ID = "QUALIFY_LEVEL_ID";
        public const string REASON_ID = "REASON_ID";
        public const string REASON_NAME = "REASON_NAME";
        public const string REASON_NAME_replace = "REASON_NAME_replace";
        public const string RECEIPT_DATE = "RECEIPT_DATE";
        public const string REGISTER_CATEGORY_ID = "REGISTER_CATEGORY_ID";
        public const string REMARK = "REMARK";
        public const string SB_BASIS_DAY = "SB_BASIS_DAY";
        public const string SCHOOL_ID = "SCHOOL_ID";
        public const string SCHOOL_YEAR = "SCHOOL_YEAR";
        public const string SEQ_NO = "SEQ_NO";
        public const string SOTHE_BAOHIEM = "SOTHE_BAOHIEM";
        public const string START_DATE = "START_DATE";
        public const string START_TIME = "START_TIME";
        public const string SYN_COMMENTS = "SYN_COMMENTS";
        public const string SYN_REF_ID = "SYN_REF_ID";
        public const string TO_DATE = "TO_DATE";
        public const string TRAINING_FORM_ID = "TRAINING_FORM_ID";
        public const string TRAINING_MAJOR_ID = "TRAINING_MAJOR_ID";
        public const string TRAINING_PLACE = "TRAINING_PLACE";
        public const string TRAINING_RELATION_ID = "TRAINING_RELATION_ID";
        public const string TRAINING_TYPE_ID = "TRAINING_TYPE_ID";
    }
}
