// Members that As_DailyWorkingAssign reads and that no piece of the class declares.
using System;
namespace GARRERIA.HRMBusiness.ASM
{
	public partial class As_DailyWorkingAssign
	{
		public bool IsIdentity;
	}
}
