using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.POSBusiness.Prints;
using GARRERIA.POSBusiness.Sale;
using GARRERIA.POSReport.Pos;
using GARRERIA.ShareBusiness.Acc;
using Mono.Data.Sqlite;
using Xunit;

namespace GARRERIA.Tests
{
	/// <summary>
	/// POS: the stock value of a sale line (Pos_SaleManager.SetQuantityWH, run when the cashier
	/// changes a quantity), the new row of a warehouse's opening balance of printed forms, and two
	/// reports of PosStartProcedure.LoadReport: the sale listing (RPT_POSSALE → Rpt_PosSale) of goods
	/// without an expiry date and the refill cycle (RPT_POS_SALE_CYCLE2 → Rpt_Pos_Sale_Cycle2) of a
	/// sale to no listed customer.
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

		[Fact]
		public void SaleListingTakesGoodsWithoutExpiryDate()
		{
			GARRERIAMain main = new GARRERIAMain();
			StartTests.Start(new List<string>(), () =>
			{
				using (SqliteConnection cnn = new SqliteConnection("Data Source=garreria.db;Version=3;"))
				{
					cnn.Open();
					new SqliteCommand("create table sale_view (TRAN_DATE datetime, ITEM_ID varchar(20), EXPIRED_DATE datetime); insert into sale_view values ('2024-03-05 00:00:00', 'GAS12', null), ('2024-03-06 00:00:00', 'GAS45', '2024-04-10 00:00:00')", cnn).ExecuteNonQuery();
				}
				main.Run();
			}, form => { }, "admin");
			Rpt_PosSale report = Make<Rpt_PosSale>();
			report.GARRERIAMain = main;
			report.DataSet = new DataSet();
			report.Template_Table_Tmp = "RPT_POSSALE";
			report.FilterString = "1 = 1";
			report.ReportPeriod = new ReportPeriod("T03", new DateTime(2024, 3, 1), new DateTime(2024, 3, 31));
			report.CalculateReport();
			DataRowCollection rows = report.DataSet.Tables["RPT_POSSALE"].Rows;
			Assert.Equal(2, rows.Count);
			Assert.Equal(DBNull.Value, rows[0]["REMAIN_DAYS"]);
			Assert.Equal(10, rows[1]["REMAIN_DAYS"]);
		}

		[Fact]
		public void RefillCycleTakesASaleToNoListedCustomer()
		{
			GARRERIAMain main = new GARRERIAMain();
			StartTests.Start(new List<string>(), () =>
			{
				using (SqliteConnection cnn = new SqliteConnection("Data Source=garreria.db;Version=3;"))
				{
					cnn.Open();
					new SqliteCommand("create table SALE_VIEW (ORGANIZATION_ID varchar(20), TRAN_DATE datetime, TRAN_ID varchar(20), ITEM_ID varchar(20), DESCRIPTION varchar(50), ITEM_NAME varchar(50), QUANTITY_WH decimal, PR_DETAIL_ID varchar(20), UNIT_ID varchar(20), PR_KEY_CTU int, EMPLOYEE_ID varchar(20), ITEM_CLASS_ID varchar(20), OP_TYPE varchar(1));"
						+ "create table DM_PR_DETAIL (PR_DETAIL_ID varchar(20), PR_DETAIL_CLASS_ID varchar(20), ADDRESS varchar(50), ITEM_CLASS_ID varchar(20), PR_DETAIL_NAME varchar(50), MOBILE_PHONE varchar(20), PHONE varchar(20), PROVINCE_ID varchar(20), DISTRICT_ID varchar(20), COMMUNE_ID varchar(20), HAMLET_ID varchar(20), STREET_ID varchar(20), REGION_ID varchar(20));"
						+ "create table DM_PR_DETAIL_CLASS (PR_DETAIL_CLASS_ID, PR_DETAIL_CLASS_NAME); create table DM_UNIT_CONVERSION (MAIN_UNIT_ID, EXTRA_UNIT_ID, CONVERSION_RATE decimal);"
						+ "create table DM_STREETS (STREET_ID, STREET_NAME); create table DM_PROVINCES (PROVINCE_ID, PROVINCE_NAME); create table DM_COMMUNES (COMMUNES_ID, COMMUNES_NAME);"
						+ "create table DM_REGION (REGION_ID, REGION_NAME); create table DM_HAMLETS (HAMLET_ID, HAMLET_NAME); create table DM_DISTRICTS (DISTRICT_ID, DISTRICT_NAME);"
						+ "create table POS_SALE (PR_KEY, IMPLEMENTED_EMPLOYEE_ID); create table DM_SALE_EMPLOYEE (SALE_EMPLOYEE_ID, SALE_EMPLOYEE_NAME); create table HR_EMPLOYEE_INFO (EMPLOYEE_ID, EMPLOYEE_NAME);"
						// A walk-in sale of two 12 kg gas bottles: no customer on the sale.
						+ "insert into DM_UNIT_CONVERSION values ('BINH', 'KG', 12); insert into SALE_VIEW values ('DOI1', '2024-03-05 00:00:00', 'POS_SALE', 'GAS12', '', 'Gas 12 kg', 24, null, 'BINH', 1, 'NV01', '01', 'X')", cnn).ExecuteNonQuery();
				}
				main.Run();
			}, form => { }, "admin");
			Rpt_Pos_Sale_Cycle2 report = Make<Rpt_Pos_Sale_Cycle2>();
			report.GARRERIAMain = main;
			report.DataSet = new DataSet();
			report.Template_Table_Tmp = "RPT_POS_SALE_CYCLE2";
			report.FilterString = "1 = 1";
			report.ReportPeriod = new ReportPeriod("T03", new DateTime(2024, 3, 1), new DateTime(2024, 3, 31));
			report.CalculateReport();
			DataRow row = Assert.Single(report.DataSet.Tables["RPT_POS_SALE_CYCLE2"].Rows.Cast<DataRow>());
			Assert.Equal(2m, row["SUM_SO_BINH"]);
		}
	}
}
