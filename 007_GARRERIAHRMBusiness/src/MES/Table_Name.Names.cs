// Names that Mes_Product_Qty_Qc.cs read as Table_Name.X.
namespace GARRERIA.HRMBusiness.MES
{
	internal static partial class Table_Name
	{
		public const string Menu_Column = "Menu_Column";
		public const string Mes_Product_Qty_Qc_Tmp = "Mes_Product_Qty_Qc_Tmp";
		public const string Mes_Timeline_Column = "Mes_Timeline_Column";
	}
}
