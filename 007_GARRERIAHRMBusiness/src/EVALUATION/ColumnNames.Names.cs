// Names that Hr_Employee_Check_Point.cs read as ColumnNames.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class ColumnNames
	{
		public const string arbitrariness_allownce = "arbitrariness_allownce";
		public const string arbitrariness_outbreach_allownce = "arbitrariness_outbreach_allownce";
		public const string head_inbreach_total = "head_inbreach_total";
		public const string head_outbreach_allownce = "head_outbreach_allownce";
		public const string inlineate_allownce = "inlineate_allownce";
		public const string inlineate_outbreach_allownce = "inlineate_outbreach_allownce";
		public const string kpi = "kpi";
		public const string other_allownce = "other_allownce";
		public const string other_inbreach_total = "other_inbreach_total";
		public const string other_outbreach_allownce = "other_outbreach_allownce";
		public const string penalty_skill = "penalty_skill";
		public const string remarks = "remarks";
	}
}
