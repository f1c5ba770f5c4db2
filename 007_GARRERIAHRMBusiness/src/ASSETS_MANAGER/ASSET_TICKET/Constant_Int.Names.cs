// Names that Asm_Mt_Ticket_Plan.cs read as Constant_Int.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_TICKET
{
	internal static partial class Constant_Int
	{
		public const int Five = 5;
		public const int Three = 3;
		public const int Zero = 0;
	}
}
