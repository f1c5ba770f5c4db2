// Members that Hr_Employee_Kpi_Detail reads and that no piece of the class declares.
using System;
namespace GARRERIA.HRMBusiness.EVALUATION
{
	public partial class Hr_Employee_Kpi_Detail
	{
		public string ColKeyFieldName;
	}
}
