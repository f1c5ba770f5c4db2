// Names that Ofm_Meeting_Room_Register.RenderHolidayAndUpdate.cs read as Dm_Holiday.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class Dm_Holiday
	{
		public const string cot_Holiday_End_Time = "cot_Holiday_End_Time";
		public const string cot_Holiday_Name = "cot_Holiday_Name";
		public const string cot_Holiday_Start_Time = "cot_Holiday_Start_Time";
		public const string cot_ID = "cot_ID";
		public const string cot_Note = "cot_Note";
		public const string cot_Year = "cot_Year";
		public const string tableName = "Dm_Holiday";
	}
}
