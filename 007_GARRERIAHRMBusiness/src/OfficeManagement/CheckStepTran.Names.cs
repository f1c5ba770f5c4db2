// Names that Ofm_Meeting_Room_Register.11.cs read as CheckStepTran.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class CheckStepTran
	{
		public const string NO = "NO";
		public const string YES = "YES";
	}
}
