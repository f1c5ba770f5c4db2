// Names that Hr_Uniform_Exchange.cs read as Uniform_Exchange_Field.X.
// The *_ALLOW_DBNULL flags are FieldManager.GetFieldInfo's last (nullable) argument: bool, true as its default.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class Uniform_Exchange_Field
	{
		public const string COLUMN_CODE = "COLUMN_CODE";
		public const bool COLUMN_CODE_ALLOW_DBNULL = true;
		public const string COLUMN_EMPLOYEE_ID = "COLUMN_EMPLOYEE_ID";
		public const bool COLUMN_EMPLOYEE_ID_ALLOW_DBNULL = true;
		public const string COLUMN_EMPLOYEE_NAME = "COLUMN_EMPLOYEE_NAME";
		public const string COLUMN_FILE_DETAIL_ID = "COLUMN_FILE_DETAIL_ID";
		public const bool COLUMN_FILE_DETAIL_ID_ALLOW_DBNULL = true;
		public const string COLUMN_FILE_EXCHANGE_ID = "COLUMN_FILE_EXCHANGE_ID";
		public const bool COLUMN_FILE_EXCHANGE_ID_ALLOW_DBNULL = true;
		public const string COLUMN_FILE_HEADER_ID = "COLUMN_FILE_HEADER_ID";
		public const bool COLUMN_FILE_HEADER_ID_ALLOW_DBNULL = true;
		public const string COLUMN_HR_UNIFORM_SIZE_NAME = "COLUMN_HR_UNIFORM_SIZE_NAME";
		public const string COLUMN_ID = "COLUMN_ID";
		public const bool COLUMN_ID_ALLOW_DBNULL = true;
		public const string COLUMN_LATEST_UPDATE_HOST = "COLUMN_LATEST_UPDATE_HOST";
		public const bool COLUMN_LATEST_UPDATE_HOST_ALLOW_DBNULL = true;
		public const string COLUMN_LATEST_UPDATE_TIME = "COLUMN_LATEST_UPDATE_TIME";
		public const bool COLUMN_LATEST_UPDATE_TIME_ALLOW_DBNULL = true;
		public const string COLUMN_LATEST_UPDATE_USER = "COLUMN_LATEST_UPDATE_USER";
		public const bool COLUMN_LATEST_UPDATE_USER_ALLOW_DBNULL = true;
		public const string COLUMN_NOTE = "COLUMN_NOTE";
		public const string COLUMN_PR_ORGANIZATION_ID = "COLUMN_PR_ORGANIZATION_ID";
		public const bool COLUMN_PR_ORGANIZATION_ID_ALLOW_DBNULL = true;
		public const string COLUMN_PR_ORG_NAME = "COLUMN_PR_ORG_NAME";
		public const string COLUMN_QUANTITY = "COLUMN_QUANTITY";
		public const bool COLUMN_QUANTITY_ALLOW_DBNULL = true;
		public const string COLUMN_REF_EMPLOYEE_ID = "COLUMN_REF_EMPLOYEE_ID";
		public const string COLUMN_REF_FILE_DETAIL_ID = "COLUMN_REF_FILE_DETAIL_ID";
		public const string COLUMN_REF_FILE_EXCHANGE_ID = "COLUMN_REF_FILE_EXCHANGE_ID";
		public const string COLUMN_REF_FILE_HEADER_ID = "COLUMN_REF_FILE_HEADER_ID";
		public const string COLUMN_REF_HR_UNIFORM_ID = "COLUMN_REF_HR_UNIFORM_ID";
		public const string COLUMN_REF_LATEST_UPDATE_HOST = "COLUMN_REF_LATEST_UPDATE_HOST";
		public const string COLUMN_REF_NOTE = "COLUMN_REF_NOTE";
		public const string COLUMN_REF_PR_ORGANIZATION_ID = "COLUMN_REF_PR_ORGANIZATION_ID";
		public const string COLUMN_REF_QUANTITY = "COLUMN_REF_QUANTITY";
		public const string COLUMN_REF_SIZE_ID = "COLUMN_REF_SIZE_ID";
		public const string COLUMN_REF_TRANSACTION_TYPE = "COLUMN_REF_TRANSACTION_TYPE";
		public const string COLUMN_REF_UM_UNIT_ID = "COLUMN_REF_UM_UNIT_ID";
		public const string COLUMN_REF_UNIFORM_EXCHANGE_TYPE = "COLUMN_REF_UNIFORM_EXCHANGE_TYPE";
		public const string COLUMN_REF_UNIFORM_ID = "COLUMN_REF_UNIFORM_ID";
		public const string COLUMN_SIZE_ID = "COLUMN_SIZE_ID";
		public const bool COLUMN_SIZE_ID_ALLOW_DBNULL = true;
		public const string COLUMN_TRANSACTION_TYPE = "COLUMN_TRANSACTION_TYPE";
		public const bool COLUMN_TRANSACTION_TYPE_ALLOW_DBNULL = true;
		public const string COLUMN_UM_UNIT_ID = "COLUMN_UM_UNIT_ID";
		public const string COLUMN_UM_UNIT_NAME = "COLUMN_UM_UNIT_NAME";
		public const string COLUMN_UNIFORM_EXCHANGE_TYPE = "COLUMN_UNIFORM_EXCHANGE_TYPE";
		public const bool COLUMN_UNIFORM_EXCHANGE_TYPE_ALLOW_DBNULL = true;
		public const string COLUMN_UNIFORM_ID = "COLUMN_UNIFORM_ID";
		public const bool COLUMN_UNIFORM_ID_ALLOW_DBNULL = true;
		public const string COLUMN_UNIFORM_NAME = "COLUMN_UNIFORM_NAME";
		public const string REFERENCED_CMS_EMPLOYEE_EMA = "REFERENCED_CMS_EMPLOYEE_EMA";
		public const string VIEWNAME_CMS_EMPLOYEE_EMA = "VIEWNAME_CMS_EMPLOYEE_EMA";
		public const string VIEWNAME_HR_UNIFORM_SIZE = "VIEWNAME_HR_UNIFORM_SIZE";
		public const string VIEWNAME_PR_ORG = "VIEWNAME_PR_ORG";
		public const string VIEWNAME_PR_ORGANIZATION_IDS = "VIEWNAME_PR_ORGANIZATION_IDS";
		public const string VIEWNAME_UM_UNIT = "VIEWNAME_UM_UNIT";
	}
}
