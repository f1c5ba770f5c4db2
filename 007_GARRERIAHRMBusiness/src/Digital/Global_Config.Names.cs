// Names that Hr_Ask_Tran.cs read as Global_Config.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class Global_Config
	{
		public static class Approve_Status
		{
			public const string PENDING = "PENDING";
		}
		public static class ProcessCode
		{
			public const string HR_PROCESS_CODE_ASK = "HR_PROCESS_CODE_ASK";
		}
	}
}
