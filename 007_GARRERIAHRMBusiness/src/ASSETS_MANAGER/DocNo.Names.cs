// Names that Rpt_Tech_Inspect_Assets.cs read as DocNo.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class DocNo
	{
		public static class CodeType
		{
			public const string ASSETS_INSPECT_PLAN = "ASSETS_INSPECT_PLAN";
		}
	}
}
