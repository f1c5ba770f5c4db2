// Names that Cd_Supervion_ContShip.cs read as MsgCode.X.
namespace GARRERIA.HRMBusiness.CDM
{
	internal static partial class MsgCode
	{
		public const string ID_MSG_ANHOUI = "ID_MSG_ANHOUI";
	}
}
