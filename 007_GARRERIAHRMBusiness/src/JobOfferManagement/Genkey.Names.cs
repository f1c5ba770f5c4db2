// Names that Job_Tran_Message.ZaloVer2.cs read as Genkey.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Genkey
	{
		public const string Text = "Text";
	}
}
