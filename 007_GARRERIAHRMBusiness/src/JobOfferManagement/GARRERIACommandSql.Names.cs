// Names that Job_Tran_Config_Employee_Detail.cs read as GARRERIACommandSql.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class GARRERIACommandSql
	{
		public const string Job_Tran_Config_Employee_Detail_COMMAND = "Job_Tran_Config_Employee_Detail_COMMAND";
		public const string SYS_PARTNER_BSL_COMMAND = "SYS_PARTNER_BSL_COMMAND";
		public const string SYS_PARTNER_COMMAND = "SYS_PARTNER_COMMAND";
	}
}
