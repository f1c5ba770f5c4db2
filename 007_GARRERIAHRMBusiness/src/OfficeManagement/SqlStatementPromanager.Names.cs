// Names that Ofm_Meeting_Room_Register.2.cs read as SqlStatementPromanager.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class SqlStatementPromanager
	{
		public const string FIX_META_Data_LOAD_WHERE = "FIX_META_Data_LOAD_WHERE";
		public const string FIX_Ofm_Meeting_Room_Register_LoadEmpty = "FIX_Ofm_Meeting_Room_Register_LoadEmpty";
		public const string In = "In";
		public const string META_Data_LOAD_WHERE = "META_Data_LOAD_WHERE";
		public const string META_Data_LoadById = "META_Data_LoadById";
		public const string Meeting_FILTER_BDH_Employee_Id = "Meeting_FILTER_BDH_Employee_Id";
		public const string Meeting_FILTER_Pr_Organization_Id = "Meeting_FILTER_Pr_Organization_Id";
		public const string Meeting_FILTER_Pr_Organization_Id_New = "Meeting_FILTER_Pr_Organization_Id_New";
		public const string _And = "_And";
		public const string _Or = "_Or";
		public const string fw_META_Data_LOAD_ANDBY = "fw_META_Data_LOAD_ANDBY";
		public const string fw_META_Data_LOAD_ORDBY = "fw_META_Data_LOAD_ORDBY";
		public const string fw_Ofm_Meeting_Room_Register_LOAD = "fw_Ofm_Meeting_Room_Register_LOAD";
	}
}
