// Members that TimeSheet_JobTran reads and that no piece of the class declares.
using System;
namespace GARRERIA.HRMBusiness.TR
{
	public partial class TimeSheet_JobTran
	{
		public string KeyFieldName;
	}
}
