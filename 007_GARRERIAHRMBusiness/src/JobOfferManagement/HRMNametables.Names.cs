// Names that JobTran_StatusView.cs read as HRMNametables.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class HRMNametables
	{
		public const string EMP_VIEW = "EMP_VIEW";
	}
}
