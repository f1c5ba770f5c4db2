// Names that Asm_Mt_Maintenance_Ticket.cs read as Asset_Ticket_Status.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class Asset_Ticket_Status
	{
		public const string ACCEPTED = "ACCEPTED";
		public const string NEW = "NEW";
	}
}
