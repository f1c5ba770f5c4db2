// Names that Job_Tran_Config_Employee_Step.cs read as Job_Setup_ReportConfig_Employee.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_Setup_ReportConfig_Employee
	{
		public const int SELECT_ALL = 0;
	}
}
