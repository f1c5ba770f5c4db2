// Names that Asm_Asset_Inventory_Report.cs read as eStep.X.Y.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	public partial class eStep
	{
		public static class StepIndex
		{
			public const string StarOperator = "StarOperator";
		}
	}
}
