// Names that Ofm_Equipment_ProvideManager.cs read as EmailSettings.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class EmailSettings
	{
		public const string TYPE_EMAIL_EQUIPMENT = "TYPE_EMAIL_EQUIPMENT";
	}
}
