// Names that As_Asset_Dep_Info.cs read as FieldConstant.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class FieldConstant
	{
		public const string ACC_CR_KEY = "ACC_CR_KEY";
		public const string ACC_DR_KEY = "ACC_DR_KEY";
		public const string ACC_SH_KEY = "ACC_SH_KEY";
		public const string ASSETDEP_LN_AMT = "ASSETDEP_LN_AMT";
		public const string ASSETDEP_LN_END_BAL = "ASSETDEP_LN_END_BAL";
		public const string ASSETDEP_TRAN_MONTH = "ASSETDEP_TRAN_MONTH";
		public const string ASSETDEP_TRAN_ORG = "ASSETDEP_TRAN_ORG";
		public const string ASSETDEP_TRAN_PERCENT = "ASSETDEP_TRAN_PERCENT";
		public const string ASSETDEP_TRAN_PURCHASE = "ASSETDEP_TRAN_PURCHASE";
		public const string ASSETDEP_TRAN_TYPE = "ASSETDEP_TRAN_TYPE";
		public const string ASSETDEP_TRAN_VALUE = "ASSETDEP_TRAN_VALUE";
		public const string ASSETTRAN_MONTH = "ASSETTRAN_MONTH";
		public const string ASSETTRAN_STATUS_CNT = "ASSETTRAN_STATUS_CNT";
		public const string ASSET_COST = "ASSET_COST";
		public const string ASSET_KEY = "ASSET_KEY";
		public const string ASSET_NO = "ASSET_NO";
		public const string ASSET_PURCHASE = "ASSET_PURCHASE";
		public const string DATEFOR_ADJUST = "DATEFOR_ADJUST";
		public const string PERIOD_DAY_END = "PERIOD_DAY_END";
		public const string PERIOD_KEY = "PERIOD_KEY";
		public const string PERIOD_WORKING_MONTH = "PERIOD_WORKING_MONTH";
		public const string PPC_MONTH_RUN = "PPC_MONTH_RUN";
		public const string PR_KEY = "PR_KEY";
		public const string REF_ASSET = "REF_ASSET";
		public const string REF_TAB_PERIOD = "REF_TAB_PERIOD";
		public const string REMARK = "REMARK";
	}
}
