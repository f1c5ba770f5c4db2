using System.Data;
using GARRERIA.Base.Systems;

// The lookup loads MELTETIX_Supplier_Rooms_Price.cs calls as GARRERIA.HRMBusiness.DataLoadTransfer.X:
// each puts its whole table into the data set through the table manager.
namespace GARRERIA.HRMBusiness
{
	internal static class DataLoadTransfer
	{
		internal static DataTable LoadDataMELTETIX_Supplier_Rooms(DataSet ds, TableManager tableManager)
		{
			return tableManager.LoadTableByFilter(ds, DatabaseBusiness.MELTETIX_Supplier_Rooms.TableName, "1=1");
		}

		internal static DataTable LoadDataMELTETIX_Supplier_Rooms_Status(DataSet ds, TableManager tableManager)
		{
			return tableManager.LoadTableByFilter(ds, DatabaseBusiness.MELTETIX_Supplier_Rooms_Status.TableName, "1=1");
		}
	}
}
