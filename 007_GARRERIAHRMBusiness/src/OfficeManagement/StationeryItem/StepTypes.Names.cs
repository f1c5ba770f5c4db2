// Names that Ofm_Tran_Stationery.cs read as StepTypes.X.
namespace GARRERIA.HRMBusiness.OfficeManagement.StationeryItem
{
	internal static partial class StepTypes
	{
		public const string Submit = "Submit";
	}
}
