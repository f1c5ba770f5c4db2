// Names that Dm_Shift_Locker.cs read as DM_HR_LOCKER_STATUS.X.
namespace GARRERIA.HRMBusiness.VM
{
	internal static partial class DM_HR_LOCKER_STATUS
	{
		public const string APPLY = "APPLY";
		public const string BACK = "BACK";
		public const string RECALL = "RECALL";
		public const string RELEASE = "RELEASE";
	}
}
