// Names that As_Asset_Warranty.cs read as Fields.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class Fields
	{
		public const string EMPLOYEE_ID_EFFECT = "EMPLOYEE_ID_EFFECT";
		public const string EMPLOYEE_ID_TRANSFER = "EMPLOYEE_ID_TRANSFER";
		public const string JOB_TRAN_ID = "JOB_TRAN_ID";
		public const string PR_KEY = "PR_KEY";
		public const string SYS_MANAGER_APV = "SYS_MANAGER_APV";
	}
}
