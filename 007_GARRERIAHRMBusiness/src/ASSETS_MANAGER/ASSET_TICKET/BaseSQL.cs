// The statement that Asm_Mt_Ticket_Plan.LoadDataByMonth reads as BaseSQL.LoadDataByMonhSql(): the plans
// created between @date_start and @date_end (the date filter its LoadData uses).
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_TICKET
{
	internal static class BaseSQL
	{
		internal static string LoadDataByMonhSql()
		{
			return string.Concat("SELECT * FROM ", Asm_Mt_Ticket_Plan.DataTableName, " WHERE [date_create] >= @date_start AND [date_create] <= @date_end");
		}
	}
}
