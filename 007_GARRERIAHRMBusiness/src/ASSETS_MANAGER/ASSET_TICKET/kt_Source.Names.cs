// Names that Asm_Mt_Ticket_Plan.cs read as kt_Source.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_TICKET
{
	internal static partial class kt_Source
	{
		public const string DefaultMap = "DefaultMap";
		public const string ExcludeMap = "ExcludeMap";
		public const string TableName = "kt_Source";
	}
}
