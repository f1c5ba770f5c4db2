// Names that Ofm_Meeting_Room_Register.RenderHolidayAndUpdate.cs read as Dm_Ofm_Status.X.Y.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	public static partial class Dm_Ofm_Status
	{
		public const string Holiday = "Holiday";
		public const string Status = "Status";
	}
}
