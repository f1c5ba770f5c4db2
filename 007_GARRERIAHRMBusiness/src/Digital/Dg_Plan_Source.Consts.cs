// Names that Dg_Plan_Source.cs read as Dg_Plan_Source.X.Y.
namespace GARRERIA.HRMBusiness.Digital
{
	public partial class Dg_Plan_Source
	{
		public const string _PrKeyList = "_PrKeyList";
	}
}
