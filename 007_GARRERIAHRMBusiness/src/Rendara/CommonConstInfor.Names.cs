// Names that Mes_Report_Line_Detail.cs read as CommonConstInfor.X.
namespace GARRERIA.HRMBusiness.Rendara
{
	internal static partial class CommonConstInfor
	{
		public const string ISO_SORT_ORDER = "ISO_SORT_ORDER";
	}
}
