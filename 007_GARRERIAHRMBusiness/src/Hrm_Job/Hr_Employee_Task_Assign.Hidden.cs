// Hr_Employee_Task_Assign reads its packed texts as Warning(n) and Success(n). The payload is not in
// the source tree: a text reads as empty.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	public partial class Hr_Employee_Task_Assign
	{
		private static string Warning(int index)
		{
			return string.Empty;
		}

		private static string Success(int index)
		{
			return string.Empty;
		}
	}
}
