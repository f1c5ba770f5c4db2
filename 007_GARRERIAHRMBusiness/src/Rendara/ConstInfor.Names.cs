// Names that Mes_Report_Line_Detail.cs read as ConstInfor.X.
namespace GARRERIA.HRMBusiness.Rendara
{
	internal static partial class ConstInfor
	{
		public const string NAME = "NAME";
		public const string TABLE_GROUP_PRODUCT = "TABLE_GROUP_PRODUCT";
		public const string TABLE_LINE = "TABLE_LINE";
		public const string TABLE_MES_REPORT_LINE_DETAIL = "TABLE_MES_REPORT_LINE_DETAIL";
	}
}
