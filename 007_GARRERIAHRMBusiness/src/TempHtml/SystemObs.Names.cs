// Names that Rpt_Email_Meeting_Room.cs, Rpt_Email_Ofm_Document.cs read as SystemObs.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class SystemObs
	{
		public const string G_CORPORATION_ID = "G_CORPORATION_ID";
	}
}
