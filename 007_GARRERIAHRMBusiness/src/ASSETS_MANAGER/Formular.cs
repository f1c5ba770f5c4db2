// The statement maker that Rpt_Asm_Mt_Maintenance_Ticket.cs calls as Formular.GetSqlCommand(queryId, tableName, statement).
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static class Formular
	{
		/// <summary>The statement of a report query. The stored report queries (queryId) are not in the tree,
		/// so the statement the caller gives is the whole command.</summary>
		internal static string GetSqlCommand(string queryId, string tableName, string statement)
		{
			return statement;
		}
	}
}
