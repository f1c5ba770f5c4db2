// Names that Dm_Exporting_Points.cs read as AppConst.X.
namespace GARRERIA.HRMBusiness.CDM
{
	internal static partial class AppConst
	{
		public const string ChildIndicator = "ChildIndicator";
	}
}
