using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Runtime.Serialization;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.POSBusiness.Prints;
using GARRERIA.POSBusiness.Sale;
using GARRERIA.ShareBusiness.Acc;
using Mono.Data.Sqlite;
using Xunit;

namespace GARRERIA.Tests
{
	/// <summary>
	/// POS: the stock value of a sale line (Pos_SaleManager.SetQuantityWH, run when the cashier
	/// changes a quantity) and the new row of a warehouse's opening balance of printed forms.
	/// The objects are made without their constructors, which read tables the test database lacks.
	/// </summary>
	public class PosTests
	{
		const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

		static T Make<T>() { return (T)FormatterServices.GetUninitializedObject(typeof(T)); }

		[Fact]
		public void NewQuantityGivesTheStockPriceOfTheWholeLine()
		{
			GARRERIAMain main = new GARRERIAMain();
			StartTests.Start(new List<string>(), () =>
			{
				using (SqliteConnection cnn = new SqliteConnection("Data Source=garreria.db;Version=3;"))
				{
					cnn.Open();
					new SqliteCommand("insert into system_var values ('FORCE_UNIT_EXTRA_AS_UNIT', 'N', 'System.Boolean')", cnn).ExecuteNonQuery();
				}
				main.Run();
			}, form => { }, "admin");
			Pos_SaleManager manager = Make<Pos_SaleManager>();
			typeof(ManagerBase).GetField("mGARRERIAMain", Private).SetValue(manager, main);
			Pos_Sale header = Make<Pos_Sale>();
			header.DataTable = new DataTable();
			typeof(Pos_SaleManager).GetField("mPos_Sale", Private).SetValue(manager, header);
			typeof(Pos_SaleManager).GetField("mQuantityConversion", Private).SetValue(manager, Make<QuantityConversion>());
			DataTable detail = new DataTable();
			foreach (string name in new[] { "UNIT_ID", "UNIT_ID_WH", "UNIT_ID_EXTRA" })
				detail.Columns.Add(name);
			foreach (string name in new[] { "QUANTITY", "UNIT_PRICE", "QUANTITY_WH", "UNIT_PRICE_WH", "QUANTITY_EXTRA" })
				detail.Columns.Add(name, typeof(decimal));
			// A line of 2 pieces at 10, its quantity just changed to 3.
			DataRow row = detail.Rows.Add("PC", "PC", "", 3m, 10m, 2m, 10m, 2m);
			manager.SetQuantityWH(row);
			Assert.Equal(3m, row["QUANTITY_WH"]);
			Assert.Equal(10m, row["UNIT_PRICE_WH"]);
		}

		[Fact]
		public void NewOpeningBalanceRowBelongsToTheChosenWarehouse()
		{
			Prints_Warehouse_Balance balance = Make<Prints_Warehouse_Balance>();
			typeof(ObjectBase).GetField("mDefaultHashTable", Private).SetValue(balance, new Hashtable());
			balance.GARRERIAMain = new GARRERIAMain();
			balance.DataTable = new DataTable();
			balance.DataTable.Columns.Add("TRAN_DATE", typeof(System.DateTime));
			balance.DataTable.Columns.Add("RECEIVE_DATE", typeof(System.DateTime));
			balance.DataTable.Columns.Add("WAREHOUSE_ID");
			balance.SetParameter("KHO01");
			Assert.Equal("KHO01", balance.AddNew()["WAREHOUSE_ID"]);
		}
	}
}
