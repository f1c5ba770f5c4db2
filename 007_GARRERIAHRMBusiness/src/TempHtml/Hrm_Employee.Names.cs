// Names that Rpt_Email_TaskAssign.cs read as Hrm_Employee.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class Hrm_Employee
	{
		public const string EMAIL = "EMAIL";
	}
}
