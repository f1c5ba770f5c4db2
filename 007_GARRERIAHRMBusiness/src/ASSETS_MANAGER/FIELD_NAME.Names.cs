// Names that Asm_Mt_Config_Detail.cs read as FIELD_NAME.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class FIELD_NAME
	{
		public const string ACCOUNT_ID = "ACCOUNT_ID";
		public const string CONFIG_TYPE = "CONFIG_TYPE";
		public const string CREATE_DATE = "CREATE_DATE";
		public const string FR_KEY = "FR_KEY";
		public const string IS_DELETED = "IS_DELETED";
		public const string ON_RECEIPT = "ON_RECEIPT";
		public const string PO_KEY = "PO_KEY";
		public const string PR_KEY = "PR_KEY";
		public const string TIME_STAMP = "TIME_STAMP";
	}
}
