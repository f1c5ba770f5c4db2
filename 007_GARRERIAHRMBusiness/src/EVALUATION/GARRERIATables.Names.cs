// Names that Dm_Evaluation_Kpi.cs read as GARRERIATables.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class GARRERIATables
	{
		public const string DM_COMPANY = "DM_COMPANY";
		public const string DM_EVALUATION_KPI = "DM_EVALUATION_KPI";
		public const string DM_STRUCTURE_SALARY = "DM_STRUCTURE_SALARY";
		public const string HRE_BRIEF_UNIT = "HRE_BRIEF_UNIT";
	}
}
