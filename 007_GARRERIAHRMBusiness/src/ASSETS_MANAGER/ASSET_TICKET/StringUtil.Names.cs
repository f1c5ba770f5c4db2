// The query text that Asm_MT_Ticket_Material_History.cs builds as StringUtil.AddTableToSQL(head, table, tail).
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_TICKET
{
	internal static class StringUtil
	{
		internal static string AddTableToSQL(string head, string table, string tail)
		{
			return string.Concat(head, " ", table, " ", tail);
		}
	}
}
