using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.ASSETS_MANAGER;
using GARRERIA.HRMBusiness.SI;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.SI;
using GARRERIA.HRMUI.TimeKeeping;
using Mono.Data.Sqlite;
using Xunit;

namespace GARRERIA.Tests
{
	/// <summary>
	/// HRM: the amounts the social-insurance form D03-TS prints on a machine with the Vietnamese
	/// culture, and the fingerprints of an employee's stored template, which the sensor form
	/// (FrmConnectSensor_V2) reads on opening and writes back when it saves, and the organization
	/// filter of the asset list and of the salary-raise view under multi-organization mode, and
	/// the right the shift plan fund is edited with, and the stock-take detail and asset amount
	/// rows a condition or an id loads, and the maintenance costs of a date range and asset group,
	/// and the asset inspection details loaded by their id or by their inspection and task.
	/// </summary>
	public class HrmTests
	{
		[Fact]
		public void InsuranceFormGroupsTheWholePartOfAnAmount()
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
			try
			{
				Assert.Equal("1 234 ", new DateHeaderReportA().GetNumber(1234.5m));
				Assert.Equal("1 234 ", new DateHeaderReport().GetNumber(1234.5m));
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		[Fact]
		public void SensorFormSavesTheFingersItWasOpenedWith()
		{
			// Right index and left index, as FrmConnectSensor writes them: a two-digit code, the
			// template, "|".
			string template = "01AAA|06BBB|";
			using (FrmConnectSensor_V2 form = new FrmConnectSensor_V2(null, template))
			{
				typeof(FrmConnectSensor_V2).GetMethod("UpdateData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
				Assert.Equal(template, form.Finger_template);
			}
		}

		[Fact]
		public void UserOfAnotherOrganizationSeesOnlyItsOwnAssetsAndRaises()
		{
			GARRERIAMain main = new GARRERIAMain();
			StartTests.Start(new List<string>(), () =>
			{
				using (SqliteConnection cnn = new SqliteConnection("Data Source=garreria.db;Version=3;"))
				{
					cnn.Open();
					new SqliteCommand("create table asm_assets (ASSETS_ID varchar(20), ORGANIZATION_ID varchar(20)); insert into asm_assets values ('TS1', 'A'), ('TS2', 'B');"
						+ "create table Hr_Employee_Up_Salary_View (EMPLOYEE_ID varchar(20), ORGANIZATION_ID varchar(20), Status varchar(40), Start_Work_Date datetime, SearchFilter int); insert into Hr_Employee_Up_Salary_View values ('NV1', 'A', 1, '2020-01-01 00:00:00', 0), ('NV2', 'B', 1, '2020-01-01 00:00:00', 0)", cnn).ExecuteNonQuery();
				}
				main.Run();
			}, form => { }, "admin");
			// A user of organization B; the objects are made without their constructors, which read
			// tables the test database lacks, and the view's lookup tables are there already.
			main.IsMultiOrganization = true;
			main.UserInfo.OrganizationID = "B";
			main.UserInfo.ListOrganizationID = string.Empty;
			Asm_Assets assets = (Asm_Assets)FormatterServices.GetUninitializedObject(typeof(Asm_Assets));
			assets.GARRERIAMain = main;
			assets.DataSet = new DataSet();
			typeof(ObjectBase).GetField("mTableName", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(assets, "asm_assets");
			assets.LoadData();
			Assert.Equal("TS2", Assert.Single(assets.DataTable.Select())["ASSETS_ID"]);
			Hr_Employee_Up_Salary_View raises = (Hr_Employee_Up_Salary_View)FormatterServices.GetUninitializedObject(typeof(Hr_Employee_Up_Salary_View));
			raises.GARRERIAMain = main;
			raises.DataSet = new DataSet();
			typeof(ObjectBase).GetField("mTableName", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(raises, "Hr_Employee_Up_Salary_View");
			raises.Day_Start = new System.DateTime(2024, 1, 1);
			raises.DataTable = raises.DataSet.Tables.Add("Hr_Employee_Up_Salary_View");
			foreach (string name in "ORGANIZATION_TABLE WORK_PLACE_TABLE JOB_TITLE_TABLE EMPLOYEE_TYPE_TABLE LEAVE_MONTH_TABLE WORK_PLAN_TABLE WORK_FLOW_TABLE IDENCITY_CARD_TABLE ASSETS_USER_TABLE".Split(' '))
				raises.DataSet.Tables.Add(name);
			raises.LoadData();
			Assert.Equal("NV2", Assert.Single(raises.DataTable.Select())["EMPLOYEE_ID"]);
		}

		[Fact]
		public void UserWithTheShiftPlanRightMayEditTheShiftPlanFund()
		{
			GARRERIAMain main = new GARRERIAMain();
			StartTests.Start(new List<string>(), main.Run, form => { }, "admin");
			// A user of group G1 under the new security mode, whose group may edit shift plans only.
			main.IsCheckSecurityNew = true;
			main.UserInfo.UserID = "NV1";
			main.UserInfo.UserGroupID = main.UserInfo.ListUserGroupID = "G1";
			Hashtable rights = new Hashtable { { "CRUD_HR_SHIFT_PLAN__G1", new object[] { true, true, true, true, true } } };
			typeof(SecurityManager).GetField("hTablePermission", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main.SecurityManager, rights);
			Tk_Shift_Plan_Fund fund = (Tk_Shift_Plan_Fund)FormatterServices.GetUninitializedObject(typeof(Tk_Shift_Plan_Fund));
			fund.GARRERIAMain = main;
			main.SecurityManager.CheckSecurity(fund.GARRERIAFunction, fund.mMIRORIAFunction, DataAction.EditAction, "");
		}

		[Fact]
		public void AmountRewrittenToItsScaleStaysToBeInserted()
		{
			DataTable table = new DataTable("PR_SALARY");
			table.Columns.Add("AMOUNT", typeof(decimal));
			DataRow row = table.Rows.Add(1.5m);
			// Rounded, 1.50 still equals 1.5 and differs only in its text.
			GARRERIA.Base.Business.MiroRiaFormulaColumn.SetValue(row, "AMOUNT", 1.50m, false, 3);
			Assert.Equal(DataRowState.Added, row.RowState);
		}

		[Fact]
		public void EditingAUnitCodeLeavesItsTickAlone()
		{
			DataTable table = new DataTable("DM_ORGANIZATION");
			table.Columns.Add("ORGANIZATION_ID");
			table.Columns.Add("PARENT_ORGANIZATION_ID");
			table.Columns.Add("SELECT", typeof(short));
			table.Rows.Add("A", null, 1);
			using (GARRERIA.Base.Business.FrmDm_Organization_TreeList_Check form = new GARRERIA.Base.Business.FrmDm_Organization_TreeList_Check())
			{
				form.Tree.CreateTreeList(table, "ORGANIZATION_ID", "PARENT_ORGANIZATION_ID");
				form.Tree.SetTextColumn(new GARRERIA.Base.Systems.FieldInfo("ORGANIZATION_ID", DbType.String, false, false), true);
				form.Tree.SetCheckColumn(new GARRERIA.Base.Systems.FieldInfo("SELECT", DbType.Int16, false, false));
				form.Tree.BindData();
				DevExpress.XtraTreeList.CellValueChangedEventArgs edit = new DevExpress.XtraTreeList.CellValueChangedEventArgs(form.Tree.FocusedNode, form.Tree.Columns["ORGANIZATION_ID"], "0");
				typeof(GARRERIA.Base.Business.FrmDm_Organization_TreeList_Check).GetMethod("Tree_CellValueChanging", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form.Tree, edit });
			}
			Assert.Equal((short)1, table.Rows[0]["SELECT"]);
		}

		[Fact]
		public void PermissionFormTicksTheFlagsOfItsRecord()
		{
			GARRERIA.Base.Business.Sys_File_Role_Permission permission = (GARRERIA.Base.Business.Sys_File_Role_Permission)FormatterServices.GetUninitializedObject(typeof(GARRERIA.Base.Business.Sys_File_Role_Permission));
			permission.DataSet = new DataSet();
			typeof(ObjectBase).GetField("mTableName", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(permission, "Sys_File_Role_Permission");
			DataTable table = permission.DataSet.Tables.Add("Sys_File_Role_Permission");
			foreach (string name in "Role_Code Role_Name Server_File_Folder Create_Folder".Split(' '))
				table.Columns.Add(name);
			foreach (string name in "Publish Edit_All_File Edit_Own_File Read_All_File Download Can_Approve".Split(' '))
				table.Columns.Add(name, typeof(bool));
			table.Rows.Add("R1", "Role", "", "", true, false, false, false, true, false);
			using (GARRERIA.Base.Business.FrmSys_File_Role_Permission_EditDetail form = new GARRERIA.Base.Business.FrmSys_File_Role_Permission_EditDetail())
			{
				form.DataObject = permission;
				form.BinControls();
				form.CreateControl();
				GARRERIA.Base.Controls.GARRERIACheckCom publish = (GARRERIA.Base.Controls.GARRERIACheckCom)typeof(GARRERIA.Base.Business.FrmSys_File_Role_Permission_EditDetail).GetField("checkCom_Publish", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
				Assert.True(publish.CheckBox.Checked);
			}
		}

		[Fact]
		public void AssetStockObjectsLoadOnlyTheRowsOfTheirConditionOrId()
		{
			GARRERIAMain main = new GARRERIAMain();
			StartTests.Start(new List<string>(), main.Run, form => { }, "admin");
			main.DbMain.ExecuteNonQuery(main.DbMain.GetSqlStringCommand("create table AS_ASSET_INVENTORY_PERIOD_DETAIL (period_id int, fr_key int, asset_id int, employee_id int, confirm_employee_id int);"
				+ "create table HR_EMPLOYEE_ALL (employee_id int, employee_code text, employee_name text, org_structure_id int);"
				+ "create table AS_ASSET_INVENTORY_DETAIL (fr_key int, asset_id int);"
				+ "insert into AS_ASSET_INVENTORY_PERIOD_DETAIL values (1, 1, 10, null, null), (2, 1, 20, null, null);"
				+ "insert into AS_ASSET_INVENTORY_DETAIL values (1, 10), (1, 20);"
				+ "create table V_AS_ASSET_INOUT_TYPE (Code text, Unit text, Type text, Quantity int, Balance int, Cost text, DateManage text); insert into V_AS_ASSET_INOUT_TYPE values ('A', 'u', 'IN', 1, 0, '', null), ('B', 'u', 'IN', 1, 0, '', null)"));
			GARRERIA.HRMBusiness.ASM.As_Asset_Inventory_period_detail period = StartTests.Bare<GARRERIA.HRMBusiness.ASM.As_Asset_Inventory_period_detail>(main, "AS_ASSET_INVENTORY_PERIOD_DETAIL");
			period.Condittion = "asm.period_id = 2";
			period.LoadData();
			Assert.Equal(20L, System.Convert.ToInt64(Assert.Single(period.DataTable.Select())["asset_id"]));
			GARRERIA.HRMBusiness.ASM.As_Asset_Inventory_Detail detail = StartTests.Bare<GARRERIA.HRMBusiness.ASM.As_Asset_Inventory_Detail>(main, "AS_ASSET_INVENTORY_DETAIL");
			detail.Condittion = "asset_id = 10";
			detail.LoadData();
			Assert.Equal(10L, System.Convert.ToInt64(Assert.Single(detail.DataTable.Select())["asset_id"]));
			GARRERIA.HRMBusiness.ASM.As_Asset_Amount_Manage amounts = StartTests.Bare<GARRERIA.HRMBusiness.ASM.As_Asset_Amount_Manage>(main, "As_Asset_Amount_Manage");
			amounts.Condittion = "Code = 'B'";
			amounts.LoadData();
			Assert.Equal("B", Assert.Single(amounts.DataTable.Select())["Code"]);
			// A fresh object loaded by its id.
			period = StartTests.Bare<GARRERIA.HRMBusiness.ASM.As_Asset_Inventory_period_detail>(main, "AS_ASSET_INVENTORY_PERIOD_DETAIL");
			period.IdField = "period_id";
			period.LoadDataByID(1);
			Assert.Equal(10L, System.Convert.ToInt64(Assert.Single(period.DataTable.Select())["asset_id"]));
		}

		[Fact]
		public void MaintenanceCostsLoadOnlyThoseOfTheDatesAndGroup()
		{
			GARRERIAMain main = new GARRERIAMain();
			StartTests.Start(new List<string>(), main.Run, form => { }, "admin");
			main.DbMain.ExecuteNonQuery(main.DbMain.GetSqlStringCommand("create table As_Assets_Maintenace_Cost (Id_Asset int, Kind_Asset int, CreatDate text, Group_Asset text);"
				+ "create table ClassType (ID int); create table As_Assets (ID int, Code text, Name text, As_Assets_Group_Id int); create table As_Assets_Group (ID int, Name text);"
				+ "insert into As_Assets_Maintenace_Cost values (1, 0, '2024-01-10 00:00:00', 'G1'), (2, 0, '2024-03-10 00:00:00', 'G1'), (3, 0, '2024-01-15 00:00:00', 'G2')"));
			GARRERIA.HRMBusiness.ASM.As_Assets_Maintenace_Cost costs = StartTests.Bare<GARRERIA.HRMBusiness.ASM.As_Assets_Maintenace_Cost>(main, "As_Assets_Maintenace_Cost");
			costs.Condittion = "1";
			costs.start_date = new System.DateTime(2024, 1, 1);
			costs.end_date = new System.DateTime(2024, 1, 31);
			costs.Group_Asset = "G1";
			costs.Type_Asset = costs.Class_Asset = string.Empty;
			costs.LoadData();
			Assert.Equal(1L, System.Convert.ToInt64(Assert.Single(costs.DataTable.Select())["Id_Asset"]));
			// Loaded again for a longer range.
			costs.end_date = new System.DateTime(2024, 3, 31);
			costs.LoadData();
			Assert.Equal(2, costs.DataTable.Rows.Count);
		}

		[Fact]
		public void InspectionDetailLoadsByItsIdAndByItsInspection()
		{
			GARRERIAMain main = new GARRERIAMain();
			StartTests.Start(new List<string>(), main.Run, form => { }, "admin");
			main.DbMain.ExecuteNonQuery(main.DbMain.GetSqlStringCommand("create table HR_TECH_INSPECT_ASSETS_DETAIL (ID TEXT, FR_KEY TEXT, TASK_ID TEXT, ASSETS_NO TEXT, LOCATION_CODE TEXT, MODIFIED_ON datetime)"));
			main.DbMain.ExecuteNonQuery(main.DbMain.GetSqlStringCommand("insert into HR_TECH_INSPECT_ASSETS_DETAIL values ('1', 'K1', 'T1', 'TS1', null, null), ('2', 'K2', 'T1', 'TS2', null, null)"));
			main.DbMain.ExecuteNonQuery(main.DbMain.GetSqlStringCommand("create table Hr_Mapping_Ass_Location (LOCATION_NO TEXT, LOCATION_NAME TEXT)"));
			// Made by ObjectBase's constructor alone, without the lookup tables, whose query is hidden text.
			Hr_Tech_Inspect_Assets_Detail detail = (Hr_Tech_Inspect_Assets_Detail)FormatterServices.GetUninitializedObject(typeof(Hr_Tech_Inspect_Assets_Detail));
			typeof(ObjectBase).GetConstructor(new[] { typeof(GARRERIAMain), typeof(DataSet), typeof(string), typeof(bool) }).Invoke(detail, new object[] { main, new DataSet(), "HR_TECH_INSPECT_ASSETS_DETAIL", true });
			detail.IdField = "ID";
			detail.LoadDataByID("2");
			Assert.Equal("TS2", Assert.Single(detail.DataTable.Select())["ASSETS_NO"]);
			detail.Fr_Key = "K1";
			detail.TASK_ID = "T1";
			detail.LoadData();
			Assert.Equal("TS1", Assert.Single(detail.DataTable.Select())["ASSETS_NO"]);
		}
	}
}
