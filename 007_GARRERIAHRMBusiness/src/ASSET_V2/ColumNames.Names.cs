// Names that Hr_Inv_Asset.cs read as ColumNames.X.
namespace GARRERIA.HRMBusiness.ASSET_V2
{
	internal static partial class ColumNames
	{
		public const string AMOUNT = "AMOUNT";
		public const string APPROVED_BY = "APPROVED_BY";
		public const string ASSETS_ID = "ASSETS_ID";
		public const string ASSETS_NAME = "ASSETS_NAME";
		public const string CODE = "CODE";
		public const string CREATED_BY = "CREATED_BY";
		public const string DATE_APPROVED = "DATE_APPROVED";
		public const string DATE_RECEIVED = "DATE_RECEIVED";
		public const string DATE_RETURNED = "DATE_RETURNED";
		public const string DEPARTMENT_CODE = "DEPARTMENT_CODE";
		public const string DEPARTMENT_NAME = "DEPARTMENT_NAME";
		public const string EMPLOYEE_CODE = "EMPLOYEE_CODE";
		public const string EMPLOYEE_NAME = "EMPLOYEE_NAME";
		public const string EXPENSE_CODE = "EXPENSE_CODE";
		public const string IS_APPROVED = "IS_APPROVED";
		public const string IS_CHARGEABLE = "IS_CHARGEABLE";
		public const string MEMO_EXPENSE = "MEMO_EXPENSE";
		public const string MODIFIED_BY = "MODIFIED_BY";
		public const string NOTE = "NOTE";
		public const string ORGANIZATION_ID = "ORGANIZATION_ID";
		public const string POSITION_CODE = "POSITION_CODE";
		public const string POSITION_NAME = "POSITION_NAME";
		public const string PRICE = "PRICE";
		public const string TRAN_ID = "TRAN_ID";
	}
}
