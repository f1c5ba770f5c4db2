// Names that Hr_Building_Provider_Manager.cs read as FieldName.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class FieldName
	{
		public const string APPROVED_BY = "APPROVED_BY";
		public const string BRANCH_ID = "BRANCH_ID";
		public const string CLASSIFY_ID = "CLASSIFY_ID";
		public const string CLASS_NAME = "CLASS_NAME";
		public const string CURRENCY_CODE = "CURRENCY_CODE";
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string EXPIRATION_DATE = "EXPIRATION_DATE";
		public const string FUNCTION_ID = "FUNCTION_ID";
		public const string POULATION_DATE = "POULATION_DATE";
		public const string PROVIDER_KEY = "PROVIDER_KEY";
		public const string PROVIDER_RECORD_NUM = "PROVIDER_RECORD_NUM";
		public const string PR_KEY = "PR_KEY";
		public const string TRAN_DATE = "TRAN_DATE";
		public const string TRAN_NO = "TRAN_NO";
		public const string UPDATE_DATE_CODE = "UPDATE_DATE_CODE";
	}
}
