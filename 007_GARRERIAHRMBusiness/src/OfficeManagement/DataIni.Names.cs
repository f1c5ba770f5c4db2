// Names that Ofm_Meeting_Schedule_Manager.cs read as DataIni.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class DataIni
	{
		public const string OFM_AllowChangeDateHour = "OFM_AllowChangeDateHour";
		public const string OFM_SendMailToPersonResponsible = "OFM_SendMailToPersonResponsible";
		public const string OFM_SendMessageSMS = "OFM_SendMessageSMS";
		public const int OrganizationFilter = 0;
	}
}
