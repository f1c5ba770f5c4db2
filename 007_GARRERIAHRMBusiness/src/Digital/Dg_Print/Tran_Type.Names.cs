// Names that Rpt_Dg_Shift_Handover.cs read as Tran_Type.X.
namespace GARRERIA.HRMBusiness.Digital.Dg_Print
{
	internal static partial class Tran_Type
	{
		public const string DG_SHIFT_HANDOVER = "DG_SHIFT_HANDOVER";
	}
}
