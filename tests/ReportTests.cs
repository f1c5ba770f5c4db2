using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using GARRERIA.AccBusiness.Asset;
using GARRERIA.AccBusiness.Prints;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.AccUI.Asset;
using GARRERIA.AccUI.Prints;
using GARRERIA.AccUI.Sale;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using GARRERIA.ShareUI.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Mono.Data.Sqlite;
using Xunit;

namespace GARRERIA.Tests
{
	/// <summary>
	/// Report base: the number format the report viewer gives a cell of a column with decimals,
	/// the print condition the filter dialog of the report window writes back to the report, and
	/// the right the dialog that imports a configuration package asks for.
	/// </summary>
	public class ReportTests
	{
		const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

		[Fact]
		public void NumberCellPrintsTheReportsDecimals()
		{
			XRTableCell cell = new XRTableCell();
			cell.DataBindings.Add("Text", null, "AMOUNT");
			typeof(GARRERIAReportViewer).GetMethod("ApplyCellFormat", Private).Invoke(FormatterServices.GetUninitializedObject(typeof(GARRERIAReportViewer)), new object[] { cell, 2, "D" });
			Assert.Equal("1,234.50", 1234.5m.ToString(cell.DataBindings[0].FormatString, CultureInfo.InvariantCulture));
		}

		[Fact]
		public void FilterDialogClearsAnEmptiedCondition()
		{
			GARRERIAReport report = new GARRERIAReport("RPT", null) { Print_Condition = "Code = 'A'", Print_Condition_Extra = "Code = 'A'" };
			// Without a main object: a failure in the dialog ends in a catch that reports through it.
			using (FrmFilter form = new FrmFilter(report, null))
			{
				GARRERIA.Base.Controls.GARRERIATextCom condition = (GARRERIA.Base.Controls.GARRERIATextCom)typeof(FrmFilter).GetField("txtPrint_Condition", Private).GetValue(form);
				condition.Textbox.EditValue = null;
				typeof(FrmFilter).GetMethod("btnClose_Click", Private).Invoke(form, new object[] { null, null });
				Assert.Equal(DialogResult.OK, form.DialogResult);
				Assert.Equal("", report.Print_Condition);
				Assert.Equal("", report.Print_Condition_Extra);
			}
		}

		/// <summary>
		/// Online, a function with no rights row is open to all; a user denied the import right is
		/// refused by the dialog that imports a configuration package.
		/// </summary>
		[Fact]
		public void ConfigImportIsRefusedToAUserDeniedTheImportRight()
		{
			List<string> messages = new List<string>();
			GARRERIAMain main = new GARRERIAMain();
			StartTests.Start(messages, () =>
			{
				main.Run();
				main.UserInfo.UserGroupID = "USER";
				main.DbMain.WorkingMode = WorkingMode.Online8;
				typeof(SecurityManager).GetField("hTablePermission", Private).SetValue(main.SecurityManager, new Hashtable { { "IMPORT_REPORT", new object[] { false, false, false, false, false, false } } });
				using (FrmImportConfig form = new FrmImportConfig(main))
					typeof(FrmImportConfig).GetMethod("cmdOK_Click", Private).Invoke(form, new object[] { null, null });
			}, form => { }, "admin");
			Assert.Equal(new[] { "Lỗi xảy ra trong quá trình kiểm tra chức năng !" }, messages);
		}

		/// <summary>
		/// A meter reading dated December of an earlier year takes its multiplier and phase flag
		/// from the meter's November reading of that year, not of the clock's year.
		/// </summary>
		[Fact]
		public void MeterReadingTakesTheMultiplierOfThePreviousMonthOfItsOwnYear()
		{
			GARRERIAMain main = new GARRERIAMain();
			StartTests.Start(new List<string>(), () =>
			{
				using (SqliteConnection cnn = new SqliteConnection("Data Source=garreria.db;Version=3;"))
				{
					cnn.Open();
					// TRAN_DATE as SQL Server gives a date as text, whose year GetDataWater reads.
					new SqliteCommand("create table ELECTRIC_INDEX_VIEW (PR_DETAIL_ID TEXT, METER_NO TEXT, MONTH INT, TRAN_DATE TEXT, HE_SO INT, IS_3PHA INT);"
						+ "insert into ELECTRIC_INDEX_VIEW values ('KH1', 'M1', 11, 'Nov 30 2020 12:00AM', 40, 1)", cnn).ExecuteNonQuery();
				}
				main.Run();
			}, form => { }, "admin");
			Electric_IndexManager manager = (Electric_IndexManager)FormatterServices.GetUninitializedObject(typeof(Electric_IndexManager));
			typeof(ManagerBase).GetField("mGARRERIAMain", Private).SetValue(manager, main);
			typeof(ManagerBase).GetField("mDataSet", Private).SetValue(manager, new DataSet());
			manager.DataSet.Tables.Add("ELECTRIC_INDEX").Columns.Add("TRAN_DATE", typeof(DateTime));
			manager.DataSet.Tables["ELECTRIC_INDEX"].Rows.Add(new DateTime(2020, 12, 31));
			DataTable detail = manager.DataSet.Tables.Add("ELECTRIC_INDEX_DETAIL");
			detail.Columns.Add("METER_NO");
			detail.Columns.Add("MULTIPLIER", typeof(int));
			detail.Columns.Add("IS_3PHA", typeof(int));
			detail.Rows.Add("M1", 0, 0);
			FrmElectric_Meter_Index form = (FrmElectric_Meter_Index)FormatterServices.GetUninitializedObject(typeof(FrmElectric_Meter_Index));
			form.ObjectManager = manager;
			typeof(FrmElectric_Meter_Index).GetField("electric_meter_manager", Private).SetValue(form, manager);
			GARRERIANameIDCom customer = new GARRERIANameIDCom();
			customer.txtID.EditValue = "KH1";
			typeof(FrmElectric_Meter_Index).GetField("txtPr_Detail_ID", Private).SetValue(form, customer);
			GARRERIANumericCom month = new GARRERIANumericCom();
			month.NumericTextBox.EditValue = 12m;
			typeof(FrmElectric_Meter_Index).GetField("txtMonth", Private).SetValue(form, month);
			typeof(FrmElectric_Meter_Index).GetMethod("UpdateMultipler", Private, null, new[] { typeof(string), typeof(int) }, null).Invoke(form, new object[] { "12", 0 });
			Assert.Equal(new object[] { "M1", 40, 1 }, detail.Rows[0].ItemArray);
		}

		/// <summary>
		/// The asset card of an asset whose detail rows are all locked prints the operation of the
		/// first detail row.
		/// </summary>
		[Fact]
		public void AssetCardWithOnlyLockedDetailRowsPrintsTheFirstRowsOperation()
		{
			GARRERIAMain main = new GARRERIAMain();
			StartTests.Start(new List<string>(), () =>
			{
				using (SqliteConnection cnn = new SqliteConnection("Data Source=garreria.db;Version=3;"))
				{
					cnn.Open();
					new SqliteCommand("create table DM_PR_DETAIL (PR_DETAIL_ID TEXT, PR_DETAIL_NAME TEXT)", cnn).ExecuteNonQuery();
				}
				main.Run();
			}, form => { }, "admin");
			Asset asset = (Asset)FormatterServices.GetUninitializedObject(typeof(Asset));
			asset.DataTable = new DataTable("FA_ASSET");
			asset.DataTable.Columns.Add("PR_DETAIL_ID");
			asset.DataTable.Rows.Add("KH1");
			Asset_Detail detail = (Asset_Detail)FormatterServices.GetUninitializedObject(typeof(Asset_Detail));
			detail.DataTable = new DataTable("FA_ASSET_DETAIL");
			detail.DataTable.Columns.Add("LOCKED", typeof(int));
			detail.DataTable.Columns.Add("FA_OPERATION_ID");
			detail.DataTable.Rows.Add(1, "TANG");
			AssetManager manager = (AssetManager)FormatterServices.GetUninitializedObject(typeof(AssetManager));
			typeof(ManagerBase).GetField("mObjectList", Private).SetValue(manager, new List<ObjectBase> { asset, detail });
			typeof(ManagerBase).GetField("mDataSet", Private).SetValue(manager, new DataSet());
			rpt_asset report = (rpt_asset)FormatterServices.GetUninitializedObject(typeof(rpt_asset));
			report.GARRERIAMain = main;
			report.ManagerBase = manager;
			Assert.Equal("TANG - ", typeof(rpt_asset).GetMethod("GetParameter", Private).Invoke(report, new object[] { "FA_OPERATION_ID_NAME" }));
		}

		/// <summary>
		/// The issue slip prints the job's code as JOB_ID, and no receiving organization when the
		/// slip has no receiving warehouse.
		/// </summary>
		[Fact]
		public void IssueSlipPrintsTheJobCodeAndNoOrganizationWithoutAReceivingWarehouse()
		{
			GARRERIAMain main = new GARRERIAMain();
			StartTests.Start(new List<string>(), main.Run, form => { }, "admin");
			Prints_Issue issue = (Prints_Issue)FormatterServices.GetUninitializedObject(typeof(Prints_Issue));
			issue.DataTable = new DataTable("PRINTS_ISSUE");
			issue.DataTable.Columns.Add("JOB_ID");
			issue.DataTable.Columns.Add("RECEIVE_WAREHOUSE_ID");
			issue.DataTable.Rows.Add("CT01", "");
			Prints_IssueManager manager = (Prints_IssueManager)FormatterServices.GetUninitializedObject(typeof(Prints_IssueManager));
			typeof(ManagerBase).GetField("mObjectList", Private).SetValue(manager, new List<ObjectBase> { issue });
			typeof(ManagerBase).GetField("mDataSet", Private).SetValue(manager, new DataSet());
			DataTable warehouses = manager.DataSet.Tables.Add("DM_WAREHOUSE");
			warehouses.PrimaryKey = new[] { warehouses.Columns.Add("WAREHOUSE_ID") };
			warehouses.Columns.Add("ORGANIZATION_ID");
			warehouses.Rows.Add("K1", "CN1");
			Rpt_Issue report = (Rpt_Issue)FormatterServices.GetUninitializedObject(typeof(Rpt_Issue));
			report.GARRERIAMain = main;
			report.ManagerBase = manager;
			MethodInfo parameter = typeof(Rpt_Issue).GetMethod("GetParameter", Private);
			Assert.Equal("CT01", parameter.Invoke(report, new object[] { "JOB_ID" }));
			Assert.Equal("", parameter.Invoke(report, new object[] { "RECEIVE_ORGANIZATION_ID" }));
		}
	}
}
