// Names that Asm_Mt_Ticket_Plan.cs read as kt_Re_Status.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_TICKET
{
	internal static partial class kt_Re_Status
	{
		public const string DefaultMap = "DefaultMap";
		public const string ExcludeMap = "ExcludeMap";
		public const string TableName = "kt_Re_Status";
	}
}
