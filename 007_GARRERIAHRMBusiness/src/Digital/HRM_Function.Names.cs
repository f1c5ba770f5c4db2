// Names that Dg_Statistics.cs read as HRM_Function.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class HRM_Function
	{
		public static class InOutType
		{
			public const string IN = "";
			public const string OUT = "OUT";
		}
	}
}
