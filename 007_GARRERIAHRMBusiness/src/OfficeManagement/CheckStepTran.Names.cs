// Names that Ofm_Meeting_Room_Register.CountAndSetManager.cs read as CheckStepTran.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class CheckStepTran
	{
		public const int NO = 0;
		public const int YES = 0;
	}
}
