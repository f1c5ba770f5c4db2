// Members that Asm_Assets_Location reads and that no piece of the class declares.
using System;
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	public partial class Asm_Assets_Location
	{
		public int LangId;
	}
}
