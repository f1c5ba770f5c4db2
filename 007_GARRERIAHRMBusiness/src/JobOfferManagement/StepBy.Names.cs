// Names that UView_JT_Config.cs read as StepBy.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	public enum StepBy
	{
		Employee,
		Organization,
		Position
	}
}
