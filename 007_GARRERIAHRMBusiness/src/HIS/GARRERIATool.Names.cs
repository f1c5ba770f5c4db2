// The query step that Dm_His_Packet_Service.cs, Dm_His_Partner.cs, Dm_His_Partner_Type.cs call as
// GARRERIATool.BindParams(query, table, result): the query text with its {n} places filled.
namespace GARRERIA.HRMBusiness.HIS
{
	internal static class GARRERIATool
	{
		internal static string BindParams(string query, params object[] args)
		{
			return string.Format(query, args);
		}
	}
}
