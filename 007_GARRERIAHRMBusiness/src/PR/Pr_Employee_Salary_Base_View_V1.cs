/*
 * Loads, validates and saves salary base rows for employees as of an effective date, inside the
 * ObjectBase data framework. A constructor stores the effective date, employee id and type filter,
 * optionally builds a quoted employee condition, then calls LoadData and LoadFields in that order.
 * LoadData runs one SQL text command into two DataSet tables and then pulls the lookup tables
 * through LoadOtherDm, which skips any lookup already present. Before base.UpdateData writes
 * changes, CheckBusinessRules rejects rows missing the employee or date column, and UpdateData
 * stamps each newly added row with server time and the user's id, IP and machine name.
 */
using System;
using System.Data;
using System.Data.Common;

using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.PR
{
	/// <summary>
	/// Every query parameter comes from this object's fields or from GARRERIAMain.UserInfo, so the
	/// same user and filter values apply to LoadData and LoadEmptyData alike.
	/// </summary>
	public class Pr_Employee_Salary_Base_View_V1: ObjectBase 
	{
public bool IS_NS;
		/// <summary>
		/// When isempty is true, no query runs and LoadEmptyData is not called; only the field list
		/// is built, so DataTable keeps whatever the base constructor set up.
		/// </summary>
		public Pr_Employee_Salary_Base_View_V1(GARRERIAMain garreriaMain, bool isempty): base(garreriaMain, TextTable.Get(3080498))
		{
			if(!isempty)
			{
			LoadData();
			}
			LoadFields();
		}

		/// <summary>
		/// The field initializers run before this body, so this load uses today's date and an empty
		/// employee id and type filter.
		/// </summary>
		public Pr_Employee_Salary_Base_View_V1(GARRERIAMain garreriaMain): base(garreriaMain, TextTable.Get(3080498))
		{
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// Only the employee id is supplied here; the effective date stays at its DateTime.Today
		/// initializer when LoadData runs.
		/// </summary>
		public Pr_Employee_Salary_Base_View_V1(GARRERIAMain garreriaMain, string employee_id): base(garreriaMain, TextTable.Get(3080498))
		{
			_employee_id = employee_id;
			if(employee_id != string.Empty)
			{
				// A null id also reaches this branch, because null is not equal to string.Empty,
				// and the ?? turns it into an empty string. Each single quote is doubled before
				// the id sits between the two fixed text pieces, so O'Neil becomes O''Neil.
				base.Condittion = TextTable.Get(3209804) + (employee_id ?? string.Empty).Replace("'", "''") + TextTable.Get(18894);
			}
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// The fields must be assigned before LoadData, because LoadData reads _max_Eff_date and
		/// _type_data when it binds its parameters.
		/// </summary>
		public Pr_Employee_Salary_Base_View_V1(GARRERIAMain garreriaMain, DateTime max_Eff_date, string employee_id): base(garreriaMain, TextTable.Get(3080498))
		{
			_max_Eff_date = max_Eff_date;
			_employee_id = employee_id;
			if(employee_id != string.Empty)
			{
				base.Condittion = TextTable.Get(3209804) + (employee_id ?? string.Empty).Replace("'", "''") + TextTable.Get(18894);
			}
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// The same as the two-filter constructor, but _type_data is also set, so LoadData passes
		/// it as the type parameter instead of an empty string.
		/// </summary>
		public Pr_Employee_Salary_Base_View_V1(GARRERIAMain garreriaMain, DateTime max_Eff_date, string employee_id, string type_data): base(garreriaMain, TextTable.Get(3080498))
		{
			_max_Eff_date = max_Eff_date;
			_employee_id = employee_id;
			_type_data = type_data;
			if(employee_id != string.Empty)
			{
				base.Condittion = TextTable.Get(3209804) + (employee_id ?? string.Empty).Replace("'", "''") + TextTable.Get(18894);
			}
			LoadData();
			LoadFields();
		}
		/// <summary>
		/// The default is the day the object is created, not the day of a later reload.
		/// </summary>
		DateTime _max_Eff_date = DateTime.Today;

		/// <summary>
		/// Max_Eff_date
		/// </summary>
		public DateTime Max_Eff_date
		{
			get { return _max_Eff_date; }
			set { _max_Eff_date = value; }
		}

		/// <summary>
		/// Setting Employee_id after construction changes only the value that AddNew prefills; the
		/// Condittion built in the constructor is left as it was.
		/// </summary>
		string _employee_id = string.Empty;

		/// <summary>
		/// Employee_id
		/// </summary>
		public string Employee_id
		{
			get { return _employee_id; }
			set { _employee_id = value; }
		}

		/// <summary>
		/// This value is bound unchanged as a string parameter on every LoadData and LoadEmptyData
		/// call, so a change takes effect only on the next load.
		/// </summary>
		string _type_data = string.Empty;

		/// <summary>
		/// TypeData
		/// </summary>
		public string TypeData
		{
			get { return _type_data; }
			set { _type_data = value; }
		}
		
		/// <summary>
		/// Each call replaces FieldCollection with a new list, so calling this more than once
		/// leaves no duplicate entries.
		/// </summary>
		public override void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
			// Each entry pairs a column of TableName with its DbType and a flag that is true when
			// the matching NumberTable entry is nonzero. The column used here is the one that
			// serves as the primary key, is prefilled by AddNew and is required by
			// CheckBusinessRules.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(7285), DbType.AnsiString, NumberTable.Get(259608)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(2484526), DbType.Int32, NumberTable.Get(259616)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(36984), DbType.AnsiString, NumberTable.Get(259624)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(38149), DbType.DateTime, NumberTable.Get(259632)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(271501), DbType.AnsiString, NumberTable.Get(259640)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(38176), DbType.AnsiString, NumberTable.Get(259648)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(38183), DbType.AnsiString, NumberTable.Get(259656)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(38206), DbType.AnsiString, NumberTable.Get(259664)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(38245), DbType.AnsiString, NumberTable.Get(259672)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(38286), DbType.AnsiString, NumberTable.Get(259680)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(12238), DbType.Int32, NumberTable.Get(259688)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(38309), DbType.Decimal, NumberTable.Get(259696)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(38328), DbType.Decimal, NumberTable.Get(259704)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(38365), DbType.Decimal, NumberTable.Get(259712)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(36188), DbType.Decimal, NumberTable.Get(259720)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(38398), DbType.Decimal, NumberTable.Get(259728)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(36371), DbType.Decimal, NumberTable.Get(259736)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(36412), DbType.Decimal, NumberTable.Get(259744)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(36334), DbType.Decimal, NumberTable.Get(259752)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(12172), DbType.Int32, NumberTable.Get(259760)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(12406), DbType.AnsiString, NumberTable.Get(259768)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(37071), DbType.DateTime, NumberTable.Get(259776)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(275406), DbType.DateTime, NumberTable.Get(259784)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(2485306), DbType.AnsiString, NumberTable.Get(259792)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(2485315), DbType.Decimal, NumberTable.Get(259800)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(2485324), DbType.Decimal, NumberTable.Get(259808)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(2485333), DbType.Decimal, NumberTable.Get(259816)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(2485342), DbType.Decimal, NumberTable.Get(259824)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(2485351), DbType.Decimal, NumberTable.Get(259832)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(2485360), DbType.Decimal, NumberTable.Get(259840)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(2485369), DbType.Decimal, NumberTable.Get(259848)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(2485378), DbType.Decimal, NumberTable.Get(259856)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(2485387), DbType.Decimal, NumberTable.Get(259864)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(2485396), DbType.Decimal, NumberTable.Get(259872)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(2485405), DbType.Decimal, NumberTable.Get(259880)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(2485414), DbType.Decimal, NumberTable.Get(259888)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(2485423), DbType.Decimal, NumberTable.Get(259896)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(2485432), DbType.Decimal, NumberTable.Get(259904)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(2485441), DbType.Decimal, NumberTable.Get(259912)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(2485450), DbType.Decimal, NumberTable.Get(259920)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(2485459), DbType.Decimal, NumberTable.Get(259928)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(2485468), DbType.Decimal, NumberTable.Get(259936)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(2485491), DbType.AnsiString, NumberTable.Get(259944)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(3071546), DbType.Decimal, NumberTable.Get(259952)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(1013372), DbType.AnsiString, NumberTable.Get(259960)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(12311), DbType.AnsiString, NumberTable.Get(259968)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(37102), DbType.Decimal, NumberTable.Get(259976)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(37125), DbType.Decimal, NumberTable.Get(259984)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(37148), DbType.Decimal, NumberTable.Get(259992)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(37171), DbType.Decimal, NumberTable.Get(260000)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(37194), DbType.Decimal, NumberTable.Get(260008)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(3071577), DbType.Int32, NumberTable.Get(260016)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(3071600), DbType.Int32, NumberTable.Get(260024)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(3071623), DbType.Int32, NumberTable.Get(260032)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(3071646), DbType.Decimal, NumberTable.Get(260040)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(3071669), DbType.Decimal, NumberTable.Get(260048)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(3071694), DbType.Decimal, NumberTable.Get(260056)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(3071719), DbType.AnsiString, NumberTable.Get(260064)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(3071754), DbType.Decimal, NumberTable.Get(260072)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(3071801), DbType.Int32, NumberTable.Get(260080)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(3071850), DbType.Decimal, NumberTable.Get(260088)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(3071897), DbType.AnsiString, NumberTable.Get(260096)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(1205188), DbType.AnsiString, NumberTable.Get(260104)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(331949), DbType.AnsiString, NumberTable.Get(260112)!=0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TextTable.Get(1099197), DbType.AnsiString, NumberTable.Get(260120)!=0));
			// This is set after the list is built, which leaves FieldCollection itself unchanged
			// and only adds the excluded-field setting.
			ExcludedFieldList = TextTable.Get(3201870);
		}

		/// <summary>
		/// One SQL text command fills two tables at once: TableName, and a second table named in
		/// CommandTableNames[1].
		/// </summary>
		public override void LoadData()
		{
			// LoadDataSet maps the result sets to these names in order, so the first result goes
			// to TableName and the second goes to the other table.
			string[] CommandTableNames = new string[2];
			CommandTableNames[0] = TableName;
			CommandTableNames[1] = TextTable.Get(1128632);
			string sCommandSQL = TextTable.Get(3217665);
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sCommandSQL);
			cmd.CommandType = CommandType.Text;
			// The user's organization lists are bound as plain strings, so the SQL text decides
			// how each list is split or matched.
			GARRERIAMain.DbMain.AddInParameter(cmd, TextTable.Get(3201740), DbType.String, GARRERIAMain.UserInfo.ListOrganizationID);
			GARRERIAMain.DbMain.AddInParameter(cmd, TextTable.Get(3201779), DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
			GARRERIAMain.DbMain.AddInParameter(cmd, TextTable.Get(3217748), DbType.String, _type_data);
			// This fourth parameter is the only value that differs from LoadEmptyData, which
			// passes a different NumberTable entry in the same place.
			GARRERIAMain.DbMain.AddInParameter(cmd, TextTable.Get(3201857), DbType.String, NumberTable.Get(260156));
			GARRERIAMain.DbMain.AddInParameter(cmd, TextTable.Get(12406), DbType.DateTime, _max_Eff_date);
			// Both tables are emptied before the reload so that a second LoadData call replaces
			// rows instead of adding them to the earlier ones.
			if(DataTable!=null)
			{
				DataTable.Clear();
			}
			if(DataSet.Tables[CommandTableNames[0]] != null)
			{
				DataSet.Tables[CommandTableNames[0]].Clear();
			}
			if(DataSet.Tables[CommandTableNames[1]] != null)
			{
				DataSet.Tables[CommandTableNames[1]].Clear();
			}
			// Lookup tables are loaded after the main data; because LoadOtherDm checks for
			// existing tables, repeat calls do not fetch them again.
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, CommandTableNames);			
			// Unlike LoadEmptyData, this path does not set DataTable or any primary key; those
			// steps happen only in LoadEmptyData.
			LoadOtherDm();
		}

		/// <summary>
		/// Runs the same query as LoadData, but with a different fourth parameter, without clearing
		/// the tables first, and with lookups loaded before the data.
		/// </summary>
		public override void LoadEmptyData()
		{
			// The lookups come first here, so they are in the DataSet before the main tables are
			// filled.
			LoadOtherDm();
			string[] CommandTableNames = new string[2];
			CommandTableNames[0] = TableName;
			CommandTableNames[1] = TextTable.Get(1128632);
			string sCommandSQL = TextTable.Get(3217665);
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sCommandSQL);
			cmd.CommandType = CommandType.Text;
			GARRERIAMain.DbMain.AddInParameter(cmd, TextTable.Get(3201740), DbType.String, GARRERIAMain.UserInfo.ListOrganizationID);
			GARRERIAMain.DbMain.AddInParameter(cmd, TextTable.Get(3201779), DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
			GARRERIAMain.DbMain.AddInParameter(cmd, TextTable.Get(3217748), DbType.String, _type_data);
			// This NumberTable entry is what sets this call apart from LoadData on the SQL side.
			GARRERIAMain.DbMain.AddInParameter(cmd, TextTable.Get(3201857), DbType.String, NumberTable.Get(260204));
			GARRERIAMain.DbMain.AddInParameter(cmd, TextTable.Get(12406), DbType.DateTime, _max_Eff_date);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, CommandTableNames);
			// DataTable is pointed at the freshly filled TableName table, so later AddNew,
			// CheckBusinessRules and UpdateData calls act on it.
			DataTable = DataSet.Tables[TableName];
			// The key is the employee column, so two rows with the same employee id cannot both be
			// held in this table. The second table is keyed on its own single column.
			DataTable.PrimaryKey = new DataColumn[] {DataTable.Columns[TextTable.Get(36984)]};
			DataSet.Tables[TextTable.Get(1128632)].PrimaryKey = new DataColumn[] {DataSet.Tables[TextTable.Get(1128632)].Columns[TextTable.Get(3008500)]};
		}

		public override void SetRole()
		{

		}

		/// <summary>
		/// Each lookup table is loaded only when no table of that name exists yet in the DataSet;
		/// RefreshDm is the way to force a reload.
		/// </summary>
		public override void LoadOtherDm()
		{

			// IndexOf returns -1 for a missing name, so a table added by an earlier call or by
			// other code sharing this DataSet is left untouched.
			if(DataSet.Tables.IndexOf(TextTable.Get(31283)) < 0)
			{
				DataTable dm_fmistatus = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TextTable.Get(31283), TextTable.Get(5553), TextTable.Get(3080664));
			}
			if(DataSet.Tables.IndexOf(TextTable.Get(13236)) < 0)
			{
				DataTable dm_org = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TextTable.Get(13236), TextTable.Get(5553), TextTable.Get(37454));
			}
			if(DataSet.Tables.IndexOf(TextTable.Get(44936)) < 0)
			{
				DataTable dm_pr_id_org = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TextTable.Get(44936), TextTable.Get(5553), TextTable.Get(37454));
			}
			if(DataSet.Tables.IndexOf(TextTable.Get(13813)) < 0)
			{
				DataTable dm_employee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TextTable.Get(13813), TextTable.Get(5553), TextTable.Get(37454));
			}
			if(DataSet.Tables.IndexOf(TextTable.Get(45006)) < 0)
			{
				DataTable dm_pr_employee_contract = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TextTable.Get(45006), TextTable.Get(5553), TextTable.Get(37454));
			}
			if(DataSet.Tables.IndexOf(TextTable.Get(44973)) < 0)
			{
				DataTable dm_pr_employee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TextTable.Get(44973), TextTable.Get(5553), TextTable.Get(37454));
			}
		}

		/// <summary>
		/// Only two table names are handled, and each loads exactly that one lookup; any other name
		/// does nothing.
		/// </summary>
		public override void LoadOtherDm(string tablename)
		{
			if(tablename == TextTable.Get(3078212) || tablename == TextTable.Get(3078243))
			{
				if(tablename == TextTable.Get(3078212))
				{
					DataTable dm_fmistatus = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TextTable.Get(3078212), TextTable.Get(5553), TextTable.Get(37454));
				}
				else if(tablename == TextTable.Get(3078243))
				{
					DataTable dm_org = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TextTable.Get(3078243), TextTable.Get(5553), TextTable.Get(1002483));
				}
			}

		}

		/// <summary>
		/// Reloads every lookup without the existence checks that LoadOtherDm uses, so it fetches
		/// fresh data even when the tables are already present.
		/// </summary>
		public override void RefreshDm()
		{
			DataTable dm_fmistatus = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TextTable.Get(31283), TextTable.Get(5553), TextTable.Get(3080664));
			DataTable dm_org = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TextTable.Get(13236), TextTable.Get(5553), TextTable.Get(37454));
			DataTable dm_pr_id_org = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TextTable.Get(13813), TextTable.Get(5553), TextTable.Get(37454));
			DataTable dm_employee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TextTable.Get(44936), TextTable.Get(5553), TextTable.Get(37454));
			DataTable dm_pr_employee_contract = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TextTable.Get(45006), TextTable.Get(5553), TextTable.Get(37454));
			DataTable dm_pr_employee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TextTable.Get(44973), TextTable.Get(5553), TextTable.Get(37454));
		}

		/// <summary>
		/// The base creates the row; when an employee id was given, its column is filled and
		/// EndEdit commits that value to the row.
		/// </summary>
		public override DataRow AddNew()
		{
			DataRow newRow = base.AddNew();
			// A non-empty id, such as one passed to a filtering constructor, is written into each
			// new row, so rows added under that filter belong to that employee.
			if(_employee_id != string.Empty)
			{
				newRow[TextTable.Get(36984)] = _employee_id;
				newRow.EndEdit();
			}
			return newRow;
		}

		/// <summary>
		/// Returns a new base row with its edit committed; the employee prefill done by the
		/// parameterless AddNew is not applied here.
		/// </summary>
		public override DataRow AddNew(DataRow row)
		{
			DataRow newRow = base.AddNew();
			newRow.EndEdit();
			return newRow;
		}

		/// <summary>
		/// The base checks run first; then the first live row that breaks either rule throws, and
		/// no further rows are checked.
		/// </summary>
		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
			// Check Validate and throw Exception! 
			 int icount = 0;
			// icount advances for deleted rows too, so the index carried by the exception matches
			// the row's position in DataTable.Rows. For example, rows valid, deleted, then missing
			// the employee id throw with index 2.
			foreach (DataRow row in DataTable.Rows)
			{
				if(row.RowState != DataRowState.Deleted)
				{
					// DBNull.ToString() yields an empty string, so both null values and
					// whitespace-only values fail this check.
					if(row[TextTable.Get(36984)].ToString().Trim() == string.Empty)
							throw new GARRERIAException(null, TextTable.Get(37613), TableName, TextTable.Get(36984), icount);
					if(row[TextTable.Get(12406)].ToString().Trim() == string.Empty)
							throw new GARRERIAException(null, TextTable.Get(3079904), TableName, TextTable.Get(12406), icount);
				}
				// The counter moves only after the checks, so an exception reports the zero-based
				// position of the failing row.
				icount++;
			}
		}

		/// <summary>
		/// The server time is read once, so every row added in this save gets the same timestamp.
		/// </summary>
		public override void UpdateData()
		{
			DateTime sDateNow = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
			// Only added rows are stamped; modified and deleted rows keep their values and pass
			// straight to base.UpdateData.
			foreach (DataRow row in DataTable.Rows)
			{
				switch(row.RowState)
				{
				case DataRowState.Added :
					row[TextTable.Get(275406)] = sDateNow;
					// The note joins the user id, client IP and machine name, with the same
					// separator text between each pair.
					string lGhiChu = string.Concat(GARRERIAMain.UserInfo.UserID, TextTable.Get(1333821), GARRERIAMain.UserInfo.ClientIP, TextTable.Get(1333821), GARRERIAMain.UserInfo.ClientMachineName);
					// A note longer than 200 characters is stored as its first 199 characters; for
					// example, a 250-character note keeps characters 0 to 198.
					row[TextTable.Get(1205188)] = lGhiChu.Length>200 ? lGhiChu.Substring(0, 199) : lGhiChu;
					row.EndEdit();
					break;
				}
			}
			// The stamping must finish before this call, so the audit columns are set when the
			// base writes the rows.
			base.UpdateData();
		}

		/// <summary>
		/// Import goes straight to ObjectBase; no rules specific to this view are applied to the
		/// imported rows.
		/// </summary>
		public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            base.ImportData(excelData, dm_template_detail);
        }
	}
}
