// Names that Dm_His_Packet_Service.cs, Dm_His_Partner.cs, Dm_His_Partner_Type.cs read as TableResult.X.
namespace GARRERIA.HRMBusiness.HIS
{
	internal static partial class TableResult
	{
		public const string All = "All";
		public const string Empty = "";
		public const string Mandatory = "Mandatory";
	}
}
