// Names that As_Assets.cs read as TABLE.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class TABLE
	{
		public const string AS_MAINTENACE_TYPE = "AS_MAINTENACE_TYPE";
		public const string DM_Accounting_Type = "DM_Accounting_Type";
		public const string DM_As_Asset_Livestock_Type = "DM_As_Asset_Livestock_Type";
		public const string DM_As_Asset_Type_Assets = "DM_As_Asset_Type_Assets";
		public const string DM_As_Livestock_Status = "DM_As_Livestock_Status";
		public const string DM_As_Ward = "DM_As_Ward";
		public const string DM_Asset_Adj_By_Department = "DM_Asset_Adj_By_Department";
		public const string DM_Asset_Class = "DM_Asset_Class";
		public const string DM_Asset_Source = "DM_Asset_Source";
		public const string DM_Asset_Status = "DM_Asset_Status";
		public const string DM_Asset_Type = "DM_Asset_Type";
		public const string DM_Assets_Group = "DM_Assets_Group";
		public const string DM_Budget_Type = "DM_Budget_Type";
		public const string DM_Depreciation_Method = "DM_Depreciation_Method";
		public const string DM_Job = "DM_Job";
		public const string DM_Origin_Price_Type = "DM_Origin_Price_Type";
		public const string DM_Property_Types = "DM_Property_Types";
		public const string DM_TT_Debt_Account_Code = "DM_TT_Debt_Account_Code";
		public const string PT_WARANTY_STATUS = "PT_WARANTY_STATUS";
		public const string TAB = "TAB";
		public static class AS_ASSETSFieldList
		{
			public const string Assets_Card = "Assets_Card";
			public const string Assets_No = "Assets_No";
		}
		public static class AS_ASSETS_COMPONENTFieldList
		{
			public const string Asset_Component = "Asset_Component";
			public const string Quantity = "Quantity";
		}
		public static class Balance_AssetsFieldList
		{
			public const string Quantity_End = "Quantity_End";
		}
		public static class DM_Accounting_TypeFieldList
		{
			public const string Id = "Id";
		}
		public static class DM_As_Asset_Livestock_TypeFieldList
		{
			public const string Id = "Id";
		}
		public static class DM_As_Asset_Type_AssetsFieldList
		{
			public const string Id = "Id";
		}
		public static class DM_As_Livestock_StatusFieldList
		{
			public const string Id = "Id";
		}
		public static class DM_As_WardFieldList
		{
			public const string Id = "Id";
		}
		public static class DM_Asset_Adj_By_DepartmentFieldList
		{
			public const string Id = "Id";
		}
		public static class DM_Asset_ClassFieldList
		{
			public const string Id = "Id";
		}
		public static class DM_Asset_SourceFieldList
		{
			public const string Id = "Id";
		}
		public static class DM_Asset_StatusFieldList
		{
			public const string Id = "Id";
		}
		public static class DM_Asset_TypeFieldList
		{
			public const string Id = "Id";
		}
		public static class DM_Assets_GroupFieldList
		{
			public const string Id = "Id";
		}
		public static class DM_Budget_TypeFieldList
		{
			public const string Id = "Id";
		}
		public static class DM_Depreciation_MethodFieldList
		{
			public const string Id = "Id";
		}
		public static class DM_JobFieldList
		{
			public const string Id = "Id";
		}
		public static class DM_Origin_Price_TypeFieldList
		{
			public const string Id = "Id";
		}
		public static class DM_Property_TypesFieldList
		{
			public const string Id = "Id";
		}
		public static class DM_TT_Debt_Account_CodeFieldList
		{
			public const string Id = "Id";
		}
		public static class PT_WARANTY_STATUSFieldList
		{
			public const string ID = "ID";
		}
		public static class TABFieldList
		{
			public const string Tab = "Tab";
		}
	}
}
