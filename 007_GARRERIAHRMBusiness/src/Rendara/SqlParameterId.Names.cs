// Names that Mes_Report_Line_Detail.cs read as SqlParameterId.X.
namespace GARRERIA.HRMBusiness.Rendara
{
	internal static partial class SqlParameterId
	{
		public const string Category_Id = "Category_Id";
		public const string FROM_DATE = "FROM_DATE";
		public const string Line_Id = "Line_Id";
		public const string Product_Code = "Product_Code";
		public const string TO_DATE = "TO_DATE";
	}
}
