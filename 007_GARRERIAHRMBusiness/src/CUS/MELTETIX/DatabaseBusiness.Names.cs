// Names that MELTETIX_Supplier_Rooms_Price.cs read as GARRERIA.HRMBusiness.DatabaseBusiness.X.
namespace GARRERIA.HRMBusiness
{
	internal static partial class DatabaseBusiness
	{
		public static class MELTETIX_Supplier_Rooms
		{
			public const string TableName = "MELTETIX_Supplier_Rooms";
		}
		public static class MELTETIX_Supplier_Rooms_Price
		{
			public const string Created_By = "Created_By";
			public const string Created_Date = "Created_Date";
			public const string Day_End = "Day_End";
			public const string Day_Start = "Day_Start";
			public const string Modified_By = "Modified_By";
			public const string Modified_Date = "Modified_Date";
			public const string Month_Code = "Month_Code";
			public const string Note = "Note";
			public const string Price = "Price";
			public const string Status_Id = "Status_Id";
			public const string Supplier_Code = "Supplier_Code";
			public const string TableName = "MELTETIX_Supplier_Rooms_Price";
		}
		public static class MELTETIX_Supplier_Rooms_Status
		{
			public const string TableName = "MELTETIX_Supplier_Rooms_Status";
		}
		public static class SupcoSuppliesProcedureTable
		{
			public const string PROC_Supco_MELTETIX_GetRoomsPrice = "PROC_Supco_MELTETIX_GetRoomsPrice";
		}
	}
}
