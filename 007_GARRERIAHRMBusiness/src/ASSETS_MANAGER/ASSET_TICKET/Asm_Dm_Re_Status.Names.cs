// Names that Asm_Mt_Ticket_Plan.cs read as Asm_Dm_Re_Status.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_TICKET
{
	internal static partial class Asm_Dm_Re_Status
	{
		public const string DefaultMap = "DefaultMap";
		public const string ExcludeMap = "ExcludeMap";
		public const string TableName = "Asm_Dm_Re_Status";
	}
}
