// Names that Mes_Product_Qty_Qc.cs read as FieldName.X.
namespace GARRERIA.HRMBusiness.MES
{
	internal static partial class FieldName
	{
		public const string Column_Field = "Column_Field";
		public const string Column_Id = "Column_Id";
		public const string Create_Time = "Create_Time";
		public const string Date_Output = "Date_Output";
		public const string Description = "";
		public const string Id = "Id";
		public const string Is_Deleted = "Is_Deleted";
		public const string Is_Status = "Is_Status";
		public const string Line_Id = "Line_Id";
		public const string Monitor_Id = "Monitor_Id";
		public const string Order_Id = "Order_Id";
		public const string Order_No = "Order_No";
		public const string Plan_Qty = "Plan_Qty";
		public const string Pr_Org_Id = "Pr_Org_Id";
		public const string Product_Broken = "Product_Broken";
		public const string Product_Code = "Product_Code";
		public const string Product_Error = "Product_Error";
		public const string Product_FrameBurst = "Product_FrameBurst";
		public const string Product_Id = "Product_Id";
		public const string Product_Miss = "Product_Miss";
		public const string Product_NotConforming = "Product_NotConforming";
		public const string Product_NotLine = "Product_NotLine";
		public const string Product_NotStitched = "Product_NotStitched";
		public const string Product_Qty = "Product_Qty";
		public const string Product_QtyQC = "Product_QtyQC";
		public const string Product_Sample = "Product_Sample";
		public const string Product_Unit = "Product_Unit";
		public const string Style_Id = "Style_Id";
		public const string Team_Id = "Team_Id";
		public const string Timeline_Date = "Timeline_Date";
		public const string Timeline_Date2 = "Timeline_Date2";
		public const string Timeline_Id = "Timeline_Id";
		public const string Timeline_Num = "Timeline_Num";
		public const string Title = "Title";
	}
}
