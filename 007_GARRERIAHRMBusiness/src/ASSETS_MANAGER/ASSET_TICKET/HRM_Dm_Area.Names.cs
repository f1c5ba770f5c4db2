// Names that Asm_Mt_Ticket_Plan.cs read as HRM_Dm_Area.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_TICKET
{
	internal static partial class HRM_Dm_Area
	{
		public const string DefaultMap = "DefaultMap";
		public const string ExcludeMap = "ExcludeMap";
		public const string TableName = "HRM_Dm_Area";
	}
}
