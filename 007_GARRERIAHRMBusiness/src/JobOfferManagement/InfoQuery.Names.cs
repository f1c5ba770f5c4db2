// Names that UView_JT_Config.cs read as InfoQuery.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class InfoQuery
	{
		public const string OrderByStep = "OrderByStep";
		public const string Select = "";
	}
}
