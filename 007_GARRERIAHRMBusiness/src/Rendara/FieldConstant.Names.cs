// Names that Mes_Raw_Line_PMS.cs read as FieldConstant.X.
namespace GARRERIA.HRMBusiness.Rendara
{
	internal static partial class FieldConstant
	{
		public const string Line_Id = "Line_Id";
		public const string Product_Code = "Product_Code";
		public const string Shift_Id = "Shift_Id";
	}
}
