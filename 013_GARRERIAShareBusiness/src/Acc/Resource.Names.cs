namespace GARRERIA.ShareBusiness.Acc
{
	/// <summary>
	/// The names Dm_Account and Dm_Job use: the DM_ACCOUNT table, its columns and look-up tables,
	/// and the ids of its messages. The texts of its queries (Q_*, GARRERIA_BUSSDATE) are not in
	/// the source tree: they read empty, like the packed texts.
	/// </summary>
	internal static class Resource
	{
		internal const string ACCOUNT = "DM_ACCOUNT";
		internal const string ACCOUNT_CODE = "ACCOUNT_CODE";
		internal const string ACCOUNT_ID = "ACCOUNT_ID";
		internal const string ACCOUNT_NAME = "ACCOUNT_NAME";
		internal const string ACCOUNT_NAME2 = "ACCOUNT_NAME2";
		internal const string ACCOUNT_TYPE = "ACCOUNT_TYPE";
		internal const string ACCOUNT_TYPE_ID = "ACCOUNT_TYPE_ID";
		internal const string BALANCE_TYPE = "BALANCE_TYPE";
		internal const string COST_METHOD = "COST_METHOD";
		internal const string CREATED_BY = "CREATED_BY";
		internal const string CREATED_DATE = "CREATED_DATE";
		internal const string CURRENCY_FK_ID = "CURRENCY_ID";
		internal const string CURRENCY_ID = "CURRENCY_ID";
		internal const string CURRENCY_NAME = "CURRENCY_NAME";
		internal const string DM_ACCOUNT_TYPE = "DM_ACCOUNT_TYPE";
		internal const string DM_CURRENCY = "DM_CURRENCY";
		internal const string ErrMsgVNCurrencyNotExist = "ErrMsgVNCurrencyNotExist";
		internal const string ErrMsgVNEmptyAccountID = "ErrMsgVNEmptyAccountID";
		internal const string ErrMsgVNEmptyAccountName = "ErrMsgVNEmptyAccountName";
		internal const string ErrMsgVNEmptyBalanceType = "ErrMsgVNEmptyBalanceType";
		internal const string FK_DISPLAY_FIELD = "FK_DISPLAY_FIELD";
		internal const string GARRERIA_BUSSDATE = "";
		internal const string IS_BANK = "IS_BANK";
		internal const string IS_CASH = "IS_CASH";
		internal const string IS_CUSTOMER = "IS_CUSTOMER";
		internal const string IS_DEBT = "IS_DEBT";
		internal const string IS_INVNO = "IS_INVNO";
		internal const string IS_OTHER = "IS_OTHER";
		internal const string IS_PARENT = "IS_PARENT";
		internal const string IS_PERSONAL = "IS_PERSONAL";
		internal const string IS_STORE = "IS_STORE";
		internal const string IS_STORE_ACCOUNT = "IS_STORE_ACCOUNT";
		internal const string IS_SUPPLIER = "IS_SUPPLIER";
		internal const string IS_TAX_REVENUE = "IS_TAX_REVENUE";
		internal const string IS_TEMPLATE = "IS_TEMPLATE";
		internal const string OOB_TYPE = "OOB_TYPE";
		internal const string PARENT_ID = "PARENT_ID";
		internal const string QTABLE_1 = "QTABLE_1";
		internal const string Q_DM_ACCOUNT_GETACCOUNTTYPE = "";
		internal const string Q_DM_ACCOUNT_GETCURRENCY = "";
		internal const string Q_DM_ACCOUNT_ISOOB = "";
		internal const string Q_DM_ACCOUNT_ISPARENTACCOUNT = "";
		internal const string STORE_ID = "STORE_ID";
		internal const string UPDATED_BY = "UPDATED_BY";
		internal const string UPDATED_DATE = "UPDATED_DATE";

		internal static class GeneralLanguage
		{
			internal const string KeyNotExist = "KeyNotExist";
		}
	}
}
