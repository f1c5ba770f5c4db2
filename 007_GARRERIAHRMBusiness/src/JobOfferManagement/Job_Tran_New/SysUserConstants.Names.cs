// Names that Job_Tran_Step.GetDmStep.cs read as SysUserConstants.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New
{
	internal static partial class SysUserConstants
	{
		public const string CODE = "CODE";
		public const string LOGIN_CODE = "LOGIN_CODE";
	}
}
