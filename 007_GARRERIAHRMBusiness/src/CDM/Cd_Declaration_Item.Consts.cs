// Members that Cd_Declaration_Item reads and that no piece of the class declares.
using System;
namespace GARRERIA.HRMBusiness.CDM
{
	public partial class Cd_Declaration_Item
	{
		public string DataSetKey;
	}
}
