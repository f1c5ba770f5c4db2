// Names that Ofm_Meeting_Room_Register.LoadData.cs read as System.Data.DataTableNames.X.
namespace System.Data
{
	internal static partial class DataTableNames
	{
		public const string Dm_Ofm_Group = "Dm_Ofm_Group";
		public const string Dm_Ofm_Register_Type = "Dm_Ofm_Register_Type";
		public const string Dm_Ofm_Status = "Dm_Ofm_Status";
		public const string Glb_Organization = "Glb_Organization";
		public const string Glb_Organization_01 = "Glb_Organization_01";
		public const string Glb_Organization_Select = "Glb_Organization_Select";
		public const string Glb_Organization_Select_01 = "Glb_Organization_Select_01";
		public const string Glb_Permission_Detail = "Glb_Permission_Detail";
		public const string Hr_Employee = "Hr_Employee";
		public const string Hr_Employee_02 = "Hr_Employee_02";
		public const string Hr_Employee_Select = "Hr_Employee_Select";
		public const string Hr_Employee_Select_02 = "Hr_Employee_Select_02";
		public const string Ofm_Meeting = "Ofm_Meeting";
		public const string Ofm_Meeting_02 = "Ofm_Meeting_02";
	}
}
