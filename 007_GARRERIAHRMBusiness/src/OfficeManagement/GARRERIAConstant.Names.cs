// Names that Ofm_Meeting_Schedule_List.cs read as GARRERIAConstant.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class GARRERIAConstant
	{
		public const string Column_CompanyCode = "Column_CompanyCode";
		public const string Column_Description = "";
		public const string Column_ID = "Column_ID";
		public const string Column_InsertBy = "Column_InsertBy";
		public const string Column_InsertOn = "Column_InsertOn";
		public const string Column_Language_ID = "Column_Language_ID";
		public const string Column_ModifyBy = "Column_ModifyBy";
		public const string Column_ModifyOn = "Column_ModifyOn";
		public const string Column_Organization_ID = "Column_Organization_ID";
		public const string Column_Remark = "Column_Remark";
		public const string Column_RowGUID = "Column_RowGUID";
		public const string Column_Unit_ID = "Column_Unit_ID";
		public const string Column_WfStatus_ID = "Column_WfStatus_ID";
		public static class TableInfos
		{
			public const string Ofm_Meeting_Room_Register = "Ofm_Meeting_Room_Register";
		}
	}
}
