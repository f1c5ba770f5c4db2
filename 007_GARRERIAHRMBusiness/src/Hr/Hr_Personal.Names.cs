// Names that Hr_Employee_Manager_Temp.cs reads as Hr_Personal.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Personal
    {
        public const string FC_ACCEPT_STATUS = "FC_ACCEPT_STATUS";
        public const string FC_ADDRESS = "FC_ADDRESS";
        public const string FC_ADDRESS_ID = "FC_ADDRESS_ID";
        public const string FC_CAN_YEAR = "FC_CAN_YEAR";
        public const string FC_COMMUNES_ID = "FC_COMMUNES_ID";
        public const string FC_CONTACT_ADD = "FC_CONTACT_ADD";
        public const string FC_CONTACT_ADD_ID = "FC_CONTACT_ADD_ID";
        public const string FC_DATE_OF_BIRTH = "FC_DATE_OF_BIRTH";
        public const string FC_DISTRICT_ID = "FC_DISTRICT_ID";
        public const string FC_EMAIL = "FC_EMAIL";
        public const string FC_EMERGENCY_PERSON = "FC_EMERGENCY_PERSON";
        public const string FC_EMERGENCY_PHONE_NO = "FC_EMERGENCY_PHONE_NO";
        public const string FC_EMERGENCY_RELATION = "FC_EMERGENCY_RELATION";
        public const string FC_EMPLOYEE_ID = "FC_EMPLOYEE_ID";
        public const string FC_EMPLOYEE_LEVEL_ID = "FC_EMPLOYEE_LEVEL_ID";
        public const string FC_ETHNIC = "FC_ETHNIC";
        public const string FC_ETHNIC_ID = "FC_ETHNIC_ID";
        public const string FC_FULL_NAME = "FC_FULL_NAME";
        public const string FC_IDENTITY_NO = "FC_IDENTITY_NO";
        public const string FC_ISSUE_DATE = "FC_ISSUE_DATE";
        public const string FC_MARITAL_STATUS = "FC_MARITAL_STATUS";
        public const string FC_NATION = "FC_NATION";
        public const string FC_NATIONALITY = "FC_NATIONALITY";
        public const string FC_NATIONALITY_ID = "FC_NATIONALITY_ID";
        public const string FC_ON_DATE_SENIORITY = "FC_ON_DATE_SENIORITY";
        public const string FC_ON_TO_COMPANY = "FC_ON_TO_COMPANY";
        public const string FC_ON_TO_GROUP = "FC_ON_TO_GROUP";
        public const string FC_ORGANIZATION_ID = "FC_ORGANIZATION_ID";
        public const string FC_PHONE_NO = "FC_PHONE_NO";
        public const string FC_PLACE_OF_BIRTH = "FC_PLACE_OF_BIRTH";
        public const string FC_PLACE_OF_ISSUE = "FC_PLACE_OF_ISSUE";
        public const string FC_POSITION_ID = "FC_POSITION_ID";
        public const string FC_PRIMARY_BRANCH = "FC_PRIMARY_BRANCH";
        public const string FC_PROVINCE_ID = "FC_PROVINCE_ID";
        public const string FC_PR_ORGANIZATION_ID = "FC_PR_ORGANIZATION_ID";
        public const string FC_QTY_OF_CHILDREN = "FC_QTY_OF_CHILDREN";
        public const string FC_RELIGION = "FC_RELIGION";
        public const string FC_RELIGION_ID = "FC_RELIGION_ID";
        public const string FC_SEX = "FC_SEX";
        public const string FC_SEX_TEXT = "FC_SEX_TEXT";
        public const string FC_START_DATE = "FC_START_DATE";
        public const string FC_TEMP_ADDRESS = "FC_TEMP_ADDRESS";
        public const string FC_TEMP_ADDRESS_ID = "FC_TEMP_ADDRESS_ID";
        public const string FG_TABLE_NAME = "FG_TABLE_NAME";
    }
}
