// Names that Job_Transaction.ShowHideAndSyncWithoutId.cs read as Vacation_Type.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Vacation_Type
	{
		public const string VACATION = "VACATION";
	}
}
