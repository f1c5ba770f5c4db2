// Names that Hr_Position_Kpi.cs read as SystemVarNames.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class SystemVarNames
	{
		public const string ENABLE_DEFAULT_LOC = "ENABLE_DEFAULT_LOC";
		public const string ENABLE_LOC_CHECK = "ENABLE_LOC_CHECK";
	}
}
