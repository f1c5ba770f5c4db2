// Names that Asm_Assets.LoadAssetBlance.cs, Asm_Purchase_Request.cs read as TableNames.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class TableNames
	{
		public const string ASM_OFFICE_EQUIP = "ASM_OFFICE_EQUIP";
		public const string ASM_PRODUCT = "ASM_PRODUCT";
		public const string ASSETS_ALLOCATION = "ASSETS_ALLOCATION";
		public const string As_Assets = "As_Assets";
		public const string Asm_Purchase_Request = "Asm_Purchase_Request";
		public const string Asm_Rotation_Type = "Asm_Rotation_Type";
		public const string BalanceTable = "BalanceTable";
		public const string Pr_Hr_Allowance_Combo_Data = "Pr_Hr_Allowance_Combo_Data";
		public const string Pr_Hr_Employee = "Pr_Hr_Employee";
		public const string Pr_Hr_Employee_Promote = "Pr_Hr_Employee_Promote";
		public const string Pr_Hr_Group = "Pr_Hr_Group";
		public const string Pr_Hr_Organization = "Pr_Hr_Organization";
		public const string Pr_Pl_Department = "Pr_Pl_Department";
	}
}
