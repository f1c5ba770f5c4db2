// Members that Rpt_Email_Employee_EContract reads and that no piece of the class declares.
using System;
namespace GARRERIA.HRMBusiness.TempHtml
{
	public partial class Rpt_Email_Employee_EContract
	{
		public string SpName;
		public string SqlStatement;
	}
}
