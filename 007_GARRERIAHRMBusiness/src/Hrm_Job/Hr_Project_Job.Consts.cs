// Members that Hr_Project_Job reads and that no piece of the class declares.
using System;
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	public partial class Hr_Project_Job
	{
		public string TaoSoTuDongKhiThemMoi;
	}
}
