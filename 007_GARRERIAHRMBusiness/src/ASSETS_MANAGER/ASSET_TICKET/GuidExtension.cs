using System;

// The key maker that Asm_MT_Ticket_Expense.cs calls as GuidExtension.NewGuid(out guid).
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_TICKET
{
	internal static class GuidExtension
	{
		internal static void NewGuid(out Guid value)
		{
			value = Guid.NewGuid();
		}
	}
}
