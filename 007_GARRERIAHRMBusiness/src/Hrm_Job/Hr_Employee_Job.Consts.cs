// Members that Hr_Employee_Job reads and that no piece of the class declares.
using System;
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	public partial class Hr_Employee_Job
	{
		public bool IsNew;
	}
}
