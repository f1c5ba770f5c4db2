using System.Configuration;

// The setting reader that Asm_MT_Ticket_Material.cs calls as Program.GetConfig(key) (null when the
// program's .config does not set the key; the caller then keeps its default).
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_TICKET
{
	internal static class Program
	{
		internal static string GetConfig(string key)
		{
			return ConfigurationManager.AppSettings[key];
		}
	}
}
