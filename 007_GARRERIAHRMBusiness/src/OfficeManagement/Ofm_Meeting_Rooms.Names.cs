// Names that Ofm_Meeting_Room_Register.RenderHolidayAndUpdate.cs read as Ofm_Meeting_Rooms.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class Ofm_Meeting_Rooms
	{
		public const string cot_ID = "cot_ID";
		public const string cot_Room_Name = "cot_Room_Name";
	}
}
