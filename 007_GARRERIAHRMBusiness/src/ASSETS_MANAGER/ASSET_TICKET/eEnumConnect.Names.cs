// Names that Asm_Mt_Ticket.cs read as eEnumConnect.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_TICKET
{
	internal static partial class eEnumConnect
	{
		public const string SQLSERVER = "";
	}
}
