// Names that Ofm_Meeting_Room_Register.ConfirmMail.cs read as Ofm_Room.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class Ofm_Room
	{
		public static class ROOM_NAME
		{
			public const string FieldName = "ROOM_NAME";
		}
	}
}
