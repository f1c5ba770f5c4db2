// Members that Asm_Assets_Maintenance_Plan reads and that no piece of the class declares.
using System;
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	public partial class Asm_Assets_Maintenance_Plan
	{
		public string strSql;
	}
}
