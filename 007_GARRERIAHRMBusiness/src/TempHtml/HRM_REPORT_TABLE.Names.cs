// Names that Rpt_Check_In_Out_Map.cs read as HRM_REPORT_TABLE.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class HRM_REPORT_TABLE
	{
		public const string Hrm_Report_Deduct_Late = "Hrm_Report_Deduct_Late";
	}
}
