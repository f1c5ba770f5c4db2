// Names that Dm_His_Packet_Service.cs, Dm_His_Partner.cs, Dm_His_Partner_Type.cs read as GARRERIAQuery.X.
namespace GARRERIA.HRMBusiness.HIS
{
	internal static partial class GARRERIAQuery
	{
		public const string LOAD_DATA = "LOAD_DATA";
	}
}
