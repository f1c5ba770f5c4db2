// Names that Ofm_Meeting_Room_Register.2.cs read as System.Data.DataTableNames.X.
namespace System.Data
{
	internal static partial class DataTableNames
	{
		public const string Dm_Ofm_Register_Type = "Dm_Ofm_Register_Type";
		public const string Dm_Ofm_Status = "Dm_Ofm_Status";
		public const string Glb_Organization = "Glb_Organization";
		public const string Hr_Employee_02 = "Hr_Employee_02";
		public const string Ofm_Meeting_02 = "Ofm_Meeting_02";
	}
}
