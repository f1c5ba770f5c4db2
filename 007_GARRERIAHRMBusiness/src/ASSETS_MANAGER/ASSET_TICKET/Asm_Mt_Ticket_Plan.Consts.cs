// Members that Asm_Mt_Ticket_Plan reads and that no piece of the class declares.
using System;
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_TICKET
{
	public partial class Asm_Mt_Ticket_Plan
	{
		/// <summary>The plan table (the constructor passes it to the base as the table name).</summary>
		public const string DataTableName = "Asm_Mt_Ticket_Plan";
		public const int Constant_IsCheckId = 0;
		public int Constant_IsKey;
		public int Constant_IsRequire;
	}
}
