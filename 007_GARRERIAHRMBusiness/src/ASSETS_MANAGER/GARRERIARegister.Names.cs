// Names that Asm_MT_Crash_Report.cs read as GARRERIARegister.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class GARRERIARegister
	{
		public const string WhereMasterString = "WhereMasterString";
		public const string WhereMasterStringTABLECONFIG_Employee_Id = "WhereMasterStringTABLECONFIG_Employee_Id";
		public const string WhereMasterStringTABLECONFIG_Job_Tran_Status_Id = "WhereMasterStringTABLECONFIG_Job_Tran_Status_Id";
		public const string WhereMasterStringTABLECONFIG_Status = "WhereMasterStringTABLECONFIG_Status";
		public const string WhereMasterStringTABLECONFIG_Step_Employee = "WhereMasterStringTABLECONFIG_Step_Employee";
		public const string WhereMasterStringTABLECONFIG_Step_Employee_STEP_1 = "WhereMasterStringTABLECONFIG_Step_Employee_STEP_1";
	}
}
