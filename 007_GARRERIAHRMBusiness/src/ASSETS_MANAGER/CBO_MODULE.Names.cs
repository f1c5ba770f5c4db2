// Names that Asm_Mt_Maintenance_Ticket.cs read as CBO_MODULE.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class CBO_MODULE
	{
		public const string HRM = "HRM";
	}
}
