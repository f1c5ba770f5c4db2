// What Job_Tran_Config.SendEmail_TaskService.cs calls as StringHelper.X: the statement text formatted with its
// arguments, and the separator of the comma lists of ids it builds.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static class StringHelper
	{
		public const string CSV_SEPARATE = ",";

		public static string Format(string format, params object[] args)
		{
			return string.Format(format, args);
		}
	}
}
