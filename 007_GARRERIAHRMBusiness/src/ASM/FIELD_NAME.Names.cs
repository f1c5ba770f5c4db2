// Names that As_Asset_Depreciation.cs read as FIELD_NAME.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class FIELD_NAME
	{
		public const string Allocation_1 = "Allocation_1";
		public const string Allocation_2 = "Allocation_2";
		public const string Allocation_3 = "Allocation_3";
		public const string Allocation_4 = "Allocation_4";
		public const string Allocation_5 = "Allocation_5";
		public const string Asset_Group = "Asset_Group";
		public const string Asset_No = "Asset_No";
		public const string Assets_Name = "Assets_Name";
		public const string CompanyCode = "CompanyCode";
		public const string Cost_Account = "Cost_Account";
		public const string Depr_Account = "Depr_Account";
		public const string Depr_Days = "Depr_Days";
		public const string Depr_End = "Depr_End";
		public const string Depr_Month = "Depr_Month";
		public const string Depr_Rate = "Depr_Rate";
		public const string Depr_Start = "Depr_Start";
		public const string Depr_Type = "Depr_Type";
		public const string Depr_Value_Accumulated_Old = "Depr_Value_Accumulated_Old";
		public const string Depr_Value_Old = "Depr_Value_Old";
		public const string Fr_key = "Fr_key";
		public const string Input_Value = "Input_Value";
		public const string Input_Value_Depreciation = "Input_Value_Depreciation";
		public const string Is_Local = "Is_Local";
		public const string Month_Change = "Month_Change";
		public const string Primary_Value = "Primary_Value";
		public const string Primary_Value_Accumulated = "Primary_Value_Accumulated";
		public const string Quantity = "Quantity";
		public const string Record_Status = "Record_Status";
		public const string Remain_Value_Accumulated = "Remain_Value_Accumulated";
		public const string System_Date = "System_Date";
		public const string Value_Decrease = "Value_Decrease";
		public const string Value_Impair = "Value_Impair";
		public const string Value_Increase = "Value_Increase";
		public const string Value_Input = "Value_Input";
		public const string Value_Other = "Value_Other";
	}
}
