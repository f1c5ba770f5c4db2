// Names that Hr_Employee_Manager_Temp.cs reads as Hr_Personal.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Personal
    {
        public const string FC_ACCEPT_STATUS = "ACCEPT_STATUS";
        public const string FC_ADDRESS = "ADDRESS";
        public const string FC_ADDRESS_ID = "ADDRESS_ID";
        public const string FC_CAN_YEAR = "CAN_YEAR";
        public const string FC_COMMUNES_ID = "COMMUNES_ID";
        public const string FC_CONTACT_ADD = "CONTACT_ADD";
        public const string FC_CONTACT_ADD_ID = "CONTACT_ADD_ID";
        public const string FC_DATE_OF_BIRTH = "DATE_OF_BIRTH";
        public const string FC_DISTRICT_ID = "DISTRICT_ID";
        public const string FC_EMAIL = "EMAIL";
        public const string FC_EMERGENCY_PERSON = "EMERGENCY_PERSON";
        public const string FC_EMERGENCY_PHONE_NO = "EMERGENCY_PHONE_NO";
        public const string FC_EMERGENCY_RELATION = "EMERGENCY_RELATION";
        public const string FC_EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string FC_EMPLOYEE_LEVEL_ID = "EMPLOYEE_LEVEL_ID";
        public const string FC_ETHNIC = "ETHNIC";
        public const string FC_ETHNIC_ID = "ETHNIC_ID";
        public const string FC_FULL_NAME = "FULL_NAME";
        public const string FC_IDENTITY_NO = "IDENTITY_NO";
        public const string FC_ISSUE_DATE = "ISSUE_DATE";
        public const string FC_MARITAL_STATUS = "MARITAL_STATUS";
        public const string FC_NATION = "NATION";
        public const string FC_NATIONALITY = "NATIONALITY";
        public const string FC_NATIONALITY_ID = "NATIONALITY_ID";
        public const string FC_ON_DATE_SENIORITY = "ON_DATE_SENIORITY";
        public const string FC_ON_TO_COMPANY = "ON_TO_COMPANY";
        public const string FC_ON_TO_GROUP = "ON_TO_GROUP";
        public const string FC_ORGANIZATION_ID = "ORGANIZATION_ID";
        public const string FC_PHONE_NO = "PHONE_NO";
        public const string FC_PLACE_OF_BIRTH = "PLACE_OF_BIRTH";
        public const string FC_PLACE_OF_ISSUE = "PLACE_OF_ISSUE";
        public const string FC_POSITION_ID = "POSITION_ID";
        public const string FC_PRIMARY_BRANCH = "PRIMARY_BRANCH";
        public const string FC_PROVINCE_ID = "PROVINCE_ID";
        public const string FC_PR_ORGANIZATION_ID = "PR_ORGANIZATION_ID";
        public const string FC_QTY_OF_CHILDREN = "QTY_OF_CHILDREN";
        public const string FC_RELIGION = "RELIGION";
        public const string FC_RELIGION_ID = "RELIGION_ID";
        public const string FC_SEX = "SEX";
        public const string FC_SEX_TEXT = "SEX_TEXT";
        public const string FC_START_DATE = "START_DATE";
        public const string FC_TEMP_ADDRESS = "TEMP_ADDRESS";
        public const string FC_TEMP_ADDRESS_ID = "TEMP_ADDRESS_ID";
        public const string FG_TABLE_NAME = "FG_TABLE_NAME";
    }
}
