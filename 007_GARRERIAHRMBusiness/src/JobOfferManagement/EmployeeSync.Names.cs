// Names that Job_Tran_Config.12.cs read as EmployeeSync.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class EmployeeSync
	{
		public const string BAR = "BAR";
		public const string COMMA = ",";
		public const string ENTER = "ENTER";
		public const string SEMICOLON = ";";
	}
}
