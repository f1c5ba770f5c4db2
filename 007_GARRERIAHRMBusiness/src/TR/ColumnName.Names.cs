// Names that Job_Statement_List.cs read as ColumnName.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class ColumnName
	{
		public const string ACCOUNT_NO_USD = "ACCOUNT_NO_USD";
		public const string ACCOUNT_NO_VND = "ACCOUNT_NO_VND";
		public const string CLIENT_ID = "CLIENT_ID";
		public const string CREATED_DATE = "CREATED_DATE";
		public const string EMPLOYEE_ID = "EMPLOYEE_ID";
		public const string EXCHANGE_RATE = "EXCHANGE_RATE";
		public const string IS_APPROVED = "IS_APPROVED";
		public const string NOTES = "NOTES";
		public const string ORGANIZATION_ID = "ORGANIZATION_ID";
		public const string PAYMENT_DATE = "PAYMENT_DATE";
		public const string PHASE_ID = "PHASE_ID";
		public const string PROJECT_ID = "PROJECT_ID";
		public const string RESULT = "RESULT";
		public const string STATEMENT_DATE = "";
		public const string STATEMENT_ID = "";
		public const string STATEMENT_NO = "";
		public const string TOTAL_AMOUNT = "TOTAL_AMOUNT";
	}
}
