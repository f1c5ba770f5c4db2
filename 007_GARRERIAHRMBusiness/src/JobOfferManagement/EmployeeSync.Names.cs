// Names that Job_Tran_Config.SendEmail_Service.cs read as EmployeeSync.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class EmployeeSync
	{
		public const char BAR = '|';
		public const char COMMA = ',';
		public const char ENTER = '\n';
		public const char SEMICOLON = ';';
	}
}
