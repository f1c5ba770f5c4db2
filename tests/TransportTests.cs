using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Runtime.Serialization;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.TransportBusiness.TP;
using Xunit;
using FieldInfo = GARRERIA.Base.Systems.FieldInfo;

namespace GARRERIA.Tests
{
	/// <summary>
	/// Transport orders (FrmTP_Order, kept by TP_OrderManager): a new detail line after a line was
	/// deleted, and the check on saving an order for a vehicle hired from outside.
	/// The objects are made without their constructors, which read tables the test database lacks.
	/// </summary>
	public class TransportTests
	{
		const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

		static T Make<T>() { return (T)FormatterServices.GetUninitializedObject(typeof(T)); }

		[Fact]
		public void NewLineAfterADeletedLineStartsTheNextTrip()
		{
			TP_Order_Detail detail = Make<TP_Order_Detail>();
			typeof(ObjectBase).GetField("mDefaultHashTable", Private).SetValue(detail, new Hashtable());
			// As LoadFields gives them: a new line starts with 0 in its numbers.
			detail.FieldCollection = new List<FieldInfo> { new FieldInfo("TRIP_NO", DbType.Int32, false, true), new FieldInfo("DES_NO", DbType.Int32, false, true) };
			detail.DataTable = new DataTable();
			detail.DataTable.Columns.Add("TRIP_NO", typeof(int));
			detail.DataTable.Columns.Add("DES_NO", typeof(int));
			detail.DataTable.Columns.Add("FUEL_COST_METHOD");
			detail.DataTable.Columns.Add("ROUTE_POINT_RATIO", typeof(decimal));
			// Two saved trips; the user deletes the second, then adds a line.
			detail.DataTable.Rows.Add(1, 1, "TANKM", 1m);
			detail.DataTable.Rows.Add(2, 1, "TANKM", 1m);
			detail.DataTable.AcceptChanges();
			detail.DataTable.Rows[1].Delete();
			DataRow row = detail.AddNew();
			Assert.Equal(2, row["TRIP_NO"]);
			Assert.Equal(1, row["DES_NO"]);
		}

		[Fact]
		public void OutsideHiredVehicleNeedsNoCompanyDriver()
		{
			TP_Order order = Make<TP_Order>();
			order.GARRERIAMain = new GARRERIAMain();
			order.IdField = string.Empty;
			order.DataSet = new DataSet();
			foreach (string[] table in new[] { new[] { "DM_VEHICLE", "VEHICLE_ID", "51C-12345" }, new[] { "DM_ORGANIZATION", "ORGANIZATION_ID", "DOI1" }, new[] { "HR_EMPLOYEE_INFO", "EMPLOYEE_ID", "NV01" } })
			{
				DataTable dm = order.DataSet.Tables.Add(table[0]);
				dm.PrimaryKey = new[] { dm.Columns.Add(table[1]) };
				dm.Rows.Add(table[2]);
			}
			order.DataTable = new DataTable();
			foreach (string name in new[] { "VEHICLE_ID", "VEHICLE_TEAM_ID", "ORGANIZATION_ID", "DRIVER_ID", "SECOND_DRIVER_ID" })
				order.DataTable.Columns.Add(name);
			order.DataTable.Columns.Add("IS_HIRE_OUTSIDE", typeof(bool));
			// A new order for a hired vehicle, its driver not on the company's staff.
			order.DataTable.Rows.Add("51C-12345", "DOI1", "DOI1", "", "", true);
			Assert.Null(Record.Exception(() => order.CheckBusinessRules()));
		}
	}
}
