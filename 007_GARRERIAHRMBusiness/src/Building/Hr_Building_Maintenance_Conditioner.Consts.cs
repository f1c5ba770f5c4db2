// Members that Hr_Building_Maintenance_Conditioner reads and that no piece of the class declares.
using System;
namespace GARRERIA.HRMBusiness.Building
{
	public partial class Hr_Building_Maintenance_Conditioner
	{
		public string FilterString;
	}
}
