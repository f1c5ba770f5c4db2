// Names that Ofm_Emp_Out_Info.cs read as GARRERIA.HRMBusiness.TempHtml.Sys.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class Sys
	{
		public const string Dm_BaoCao_Key = "Dm_BaoCao_Key";
	}
}
