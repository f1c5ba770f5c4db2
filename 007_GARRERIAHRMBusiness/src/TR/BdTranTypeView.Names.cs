// Names that Rq_Advance_Payment_Manager.cs read as BdTranTypeView.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class BdTranTypeView
	{
		public const string SP_NAME = "SP_NAME";
		public const string TABLE_NAME = "BdTranTypeView";
	}
}
