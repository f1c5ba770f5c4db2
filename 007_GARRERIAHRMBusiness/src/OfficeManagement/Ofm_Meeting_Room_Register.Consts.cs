// Names that Ofm_Meeting_Room_Register.3.cs, Ofm_Meeting_Room_Register.5.cs read as Ofm_Meeting_Room_Register.X.Y.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	public partial class Ofm_Meeting_Room_Register
	{
		public const string cot_End_Time = "cot_End_Time";
		public const string cot_ID = "cot_ID";
		public const string cot_Meeting_Date = "cot_Meeting_Date";
		public const string cot_Note = "cot_Note";
		public const string cot_Purpose = "cot_Purpose";
		public const string cot_Room_ID = "cot_Room_ID";
		public const string cot_Start_Time = "cot_Start_Time";
		public const string cot_Status = "cot_Status";
		public const string cot_Type = "cot_Type";
		public const string tableName = "tableName";
		public static class MEETING_ID
		{
			public const string FieldName = "FieldName";
		}
	}
}
