// Names that Tech_Assets_Inspection.cs read as ProcedureNames.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class ProcedureNames
	{
		public const string Hr_Tech_Inspect_Assets_SelectByPrkey = "Hr_Tech_Inspect_Assets_SelectByPrkey";
	}
}
