// Table and column names that As_Assets_Dep_Detail.cs reads as ASM.BussinessConstant.X (X_TABLE / X_FIELD name the table / column X).
namespace GARRERIA.HRMBusiness.ASM
{
	internal static class BussinessConstant
	{
		public const string AS_ASSETS_DEP_DETAIL_TABLE = "AS_ASSETS_DEP_DETAIL";
		public const string AS_ASSETS_NO_FIELD = "AS_ASSETS_NO";
		public const string DAY_END_FIELD = "DAY_END";
		public const string DAY_STAR_FIELD = "DAY_STAR";
		public const string DEPAREASURE_DAY_FIELD = "DEPAREASURE_DAY";
		public const string DEP_AMOUNT_FIELD = "DEP_AMOUNT";
		public const string DEP_TYPE_FIELD = "DEP_TYPE";
		public const string MONTH_FIELD = "MONTH";
		public const string STATUS_FIELD = "STATUS";
		public const string UNIT_SHOW_ID_FIELD = "UNIT_SHOW_ID";
		public const string USED_FIELD = "USED";
		public const string YEAR_FIELD = "YEAR";
	}
}
