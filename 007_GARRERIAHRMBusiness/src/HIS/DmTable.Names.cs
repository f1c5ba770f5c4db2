// Names that Dm_His_Packet_Service.cs, Dm_His_Partner.cs, Dm_His_Partner_Type.cs read as DmTable.X.
namespace GARRERIA.HRMBusiness.HIS
{
	internal static partial class DmTable
	{
		public const string DM_HIS_PARTNER_TYPE = "DM_HIS_PARTNER_TYPE";
		public const string HIS_PACKETSERVICE = "HIS_PACKETSERVICE";
	}
}
