// Names that UView_JT_Config.cs read as StepBy.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal partial class StepBy
	{
		public const string Employee = "Employee";
		public const string Organization = "Organization";
		public const string Position = "Position";
	}
}
