// Names that Job_TransactionExtensions.cs read as SysConst.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class SysConst
	{
		public const string JobToTranAddDayDurationDefault = "JobToTranAddDayDurationDefault";
		public const int SendJobTranToMangerDefault = 0;
	}
}
