// Names that Dt_Breach_Of_Discipline.cs read as Dt_Data.X.
namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
	internal static partial class Dt_Data
	{
		public const string ALIAS_TABLE_BREACH_OF_DISCIPLINE = "ALIAS_TABLE_BREACH_OF_DISCIPLINE";
		public const string CODE_TABLE_BREACH_OF_DISCIPLINE_TYPE = "CODE_TABLE_BREACH_OF_DISCIPLINE_TYPE";
		public const string CODE_TABLE_FIRE_REGISTER = "CODE_TABLE_FIRE_REGISTER";
		public const string CODE_TABLE_INSERTED = "CODE_TABLE_INSERTED";
		public const string CODE_TABLE_MAIN = "CODE_TABLE_MAIN";
		public const string CODE_TABLE_ORG_DEPT = "CODE_TABLE_ORG_DEPT";
		public const string CODE_TABLE_PUNISHMENT = "CODE_TABLE_PUNISHMENT";
		public const string CODE_TABLE_STATUS = "CODE_TABLE_STATUS";
		public const string CONST_FALSE = "CONST_FALSE";
		public const string FIELD_BREACH_OF_DISCIPLINE_ID = "FIELD_BREACH_OF_DISCIPLINE_ID";
		public const string FIELD_BREACH_OF_DISCIPLINE_TYPE_ID = "FIELD_BREACH_OF_DISCIPLINE_TYPE_ID";
		public const string FIELD_BREACH_OF_DISCIPLINE_TYPE_NAME = "FIELD_BREACH_OF_DISCIPLINE_TYPE_NAME";
		public const string FIELD_CREATED_DATE = "FIELD_CREATED_DATE";
		public const string FIELD_DATE = "FIELD_DATE";
		public const string FIELD_DATE_2 = "FIELD_DATE_2";
		public const string FIELD_DEPOSIT_WAY = "FIELD_DEPOSIT_WAY";
		public const string FIELD_EMPLOYEE_ID = "FIELD_EMPLOYEE_ID";
		public const string FIELD_FIRE_REGISTER_NAME = "FIELD_FIRE_REGISTER_NAME";
		public const string FIELD_INSERTED_USER_ID = "FIELD_INSERTED_USER_ID";
		public const string FIELD_INSERT_FULL_NAME = "FIELD_INSERT_FULL_NAME";
		public const string FIELD_JOB_TRAN_ID = "FIELD_JOB_TRAN_ID";
		public const string FIELD_JOB_TRAN_STATUS_ID = "FIELD_JOB_TRAN_STATUS_ID";
		public const string FIELD_LIST_CC_PEOPLE = "FIELD_LIST_CC_PEOPLE";
		public const string FIELD_LIST_INFO_PEOPLE = "FIELD_LIST_INFO_PEOPLE";
		public const string FIELD_LIST_RESPONSIBLE_PEOPLE = "FIELD_LIST_RESPONSIBLE_PEOPLE";
		public const string FIELD_MODIFIED_DATE = "FIELD_MODIFIED_DATE";
		public const string FIELD_NOTE = "FIELD_NOTE";
		public const string FIELD_NO_DISP_BREACH_SEQ = "FIELD_NO_DISP_BREACH_SEQ";
		public const string FIELD_ORGANIZATION_ID = "FIELD_ORGANIZATION_ID";
		public const string FIELD_ORG_DEPT_ID = "FIELD_ORG_DEPT_ID";
		public const string FIELD_ORG_DEPT_NAME = "FIELD_ORG_DEPT_NAME";
		public const string FIELD_PUNISHMENT_ID = "FIELD_PUNISHMENT_ID";
		public const string FIELD_PUNISHMENT_NAME = "FIELD_PUNISHMENT_NAME";
		public const string FIELD_REASONS = "FIELD_REASONS";
		public const string FIELD_REGISTER_FIRE_ID = "FIELD_REGISTER_FIRE_ID";
		public const string FIELD_STATUS = "FIELD_STATUS";
		public const string FIELD_SUBMISSION_DATE = "FIELD_SUBMISSION_DATE";
		public const string FIELD_UPDATED_USER_ID = "FIELD_UPDATED_USER_ID";
		public const string MESSAGE_NOT_ID = "MESSAGE_NOT_ID";
		public const string MSG_ID_REQUIRED = "MSG_ID_REQUIRED";
		public const string PRKEY_MA = "PRKEY_MA";
		public const string REGEX_ERROR_MSG = "REGEX_ERROR_MSG";
		public const string REGEX_PRKEY = "REGEX_PRKEY";
		public const string REP_KEY_POWER_USER = "REP_KEY_POWER_USER";
		public const string REP_KEY_WHERE = "REP_KEY_WHERE";
		public const string SQL_QUERY_BREACH_OF_DISCIPLINE = "";
		public const string SQL_QUERY_BREACH_OF_DISCIPLINE_FILE = "";
		public const string SQL_QUERY_DATA = "";
		public const string TABLE_BREACH_OF_DISCIPLINE = "TABLE_BREACH_OF_DISCIPLINE";
		public static class RowStateCheck
		{
			public const int ADD = 0;
			public const int EDIT = 0;
		}
	}
}
