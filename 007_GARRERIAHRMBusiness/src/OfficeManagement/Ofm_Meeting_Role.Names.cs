// Names that Ofm_Meeting_Room_Register.RenderHolidayAndUpdate.cs read as Ofm_Meeting_Role.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class Ofm_Meeting_Role
	{
		public const string cot_Employee_Id = "cot_Employee_Id";
	}
}
