/*
 * Prepares the data behind an asset-inspection record. The constructor hands the record name to
 * ObjectBase and then calls LoadData and LoadFields in that order. LoadFields builds the column
 * metadata list and the list of columns to exclude. LoadOtherDm fills the shared DataSet with
 * lookup tables and query results, adding each one only when no table of that name exists yet. The
 * public fields are plain settable state for callers.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Data;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	public partial class Hr_Tech_Inspect_Assets : ObjectBase
	{
		public string ASSETS_NO;

		public string Job_Tran_Id;

		public string TASK_ID;

		public string GROUP_ID;

		public string TYPE_ID;

		public string ROOM_ID;

		public string BLOCK_ID;

		public string Working_ID;

		public string Working_status;

		public string CHECK_INTERVAL_ID;

		/// <summary>
		/// LoadFields registers Input_Day as an Int16 column and also names it in
		/// ExcludedFieldList. input_date is registered as Int16 but is not excluded.
		/// </summary>
		public int Input_Day;

		public bool IS_DAY;

		public int input_date;

		public DateTime TimeCheck;

		public DateTime DayStart;

		public DateTime DayEnd;

		public DateTime Start_Years;

		public DateTime End_Years;

		public DateTime previousDate;

		public DateTime Date_check;

		public bool IsManage;

		public bool isGetManager;

		public string Pr_Organization_Id_DSV;

		/// <summary>
		/// LoadData runs before LoadFields, so the data load happens before this class replaces
		/// FieldCollection with its own list.
		/// </summary>
		public Hr_Tech_Inspect_Assets(GARRERIAMain ftsmain) : base(ftsmain, "Hr_Tech_Inspect_Assets")
		{
			this.LoadData();
			this.LoadFields();
		}

		public override void LoadFields()
		{
			// Assigning a new list, rather than adding to the old one, means a second call to
			// LoadFields rebuilds the collection instead of adding the same entries twice.
			base.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			// Each entry is looked up by table name, column name, DbType and a true flag. The
			// order of these Add calls is the order of FieldCollection.
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Tech_Inspect_Assets_Id", DbType.Binary, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TASK_ID", DbType.DateTime, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Input_Day", DbType.Int16, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_DAY", DbType.Boolean, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GROUP_ID", DbType.DateTime, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TYPE_ID", DbType.DateTime, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROOM_ID", DbType.DateTime, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BLOCK_ID", DbType.DateTime, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Working_ID", DbType.DateTime, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSETS_NO", DbType.Binary, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Tran_Id", DbType.Binary, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Working_status", DbType.Binary, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CHECK_INTERVAL_ID", DbType.DateTime, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Start_Years", DbType.Int32, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "End_Years", DbType.Int32, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DayStart", DbType.Int32, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DayEnd", DbType.Int32, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DataStatus", DbType.Double, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreatedDate", DbType.Int32, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreatedBy", DbType.Binary, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LastEditedDate", DbType.Int32, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LastEditedBy", DbType.Binary, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TimeCheck", DbType.Int32, true));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "input_date", DbType.Int16, true));
			// The list is a comma-separated set of column names. Hr_Tech_Inspect_Assets_Id,
			// Start_Years, End_Years and Input_Day are both added above and excluded here.
			// Time_CheckRepire is excluded but never added to FieldCollection.
			this.ExcludedFieldList = "Hr_Tech_Inspect_Assets_Id,Start_Years,End_Years,Input_Day,Time_CheckRepire";
		}

		public override void LoadOtherDm()
		{
			// When NoDanhmuc is true, no lookup tables are loaded at all and the DataSet keeps
			// whatever tables it already has.
			if (base.NoDanhmuc)
			{
				return;
			}
			// IndexOf returns -1 for a name the DataSet does not contain. Each block below
			// therefore loads its table only once per DataSet, and calling this method again skips
			// tables that are already present.
			if (base.DataSet.Tables.IndexOf("Pr_Tech_Group") < 0)
			{
				// LoadLocalizedTable takes the DataSet, the table name and two further column-name
				// strings. The returned table is held in a local only.
				DataTable techGroupTable = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Pr_Tech_Group", "Pr_Tech_Group_Id", "Pr_Tech_Working_List_Id");
			}
			if (base.DataSet.Tables.IndexOf("Pr_Tech_Working_List") < 0)
			{
				DataTable workingListTable = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Pr_Tech_Working_List", "Pr_Tech_Group_Id", "Pr_Tech_Working_List_Id");
			}
			if (base.DataSet.Tables.IndexOf("PR_TECH_WORKING_TYPE") < 0)
			{
				// The table added is a copy of TablePr_Hr_Organization, renamed to
				// PR_TECH_WORKING_TYPE so the check finds it on later calls.
				DataTable workingTypeTable = GARRERIAMain.TablePr_Hr_Organization.Copy();
				workingTypeTable.TableName = "PR_TECH_WORKING_TYPE";
				base.DataSet.Tables.Add(workingTypeTable);
			}
			if (base.DataSet.Tables.IndexOf("Pr_Tech_Room") < 0)
			{
				// Pr_Tech_Room is loaded after the PR_TECH_WORKING_TYPE copy has been added, so
				// that table is already in the DataSet when this call runs.
				DataTable roomTable = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Pr_Tech_Room", "Pr_Tech_Group_Id", "PR_TECH_WORKING_TYPE");
			}
			if (base.DataSet.Tables.IndexOf("Pr_Tech_Type") < 0)
			{
				DataTable techTypeTable = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Pr_Tech_Type", "Pr_Tech_Group_Id", "PR_TECH_WORKING_TYPE");
			}
			if (base.DataSet.Tables.IndexOf("Pr_Su_Block") < 0)
			{
				DataTable blockTable = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Pr_Su_Block", "Pr_Tech_Group_Id", "Pr_Tech_Type_Id");
			}
			if (base.DataSet.Tables.IndexOf("DATA_ASSETS") < 0)
			{
				// The query selects each asset id with its type, group, room, block and
				// working-list ids. Rows whose DataStatus is 8 or 9 are left out.
				string assetsQuery = "       \r\n  \t\t\t\t\tselect \r\n\r\n  Pr_Tech_Assets.Pr_Tech_Assets_Id,\r\n  Pr_Tech_Assets.Pr_Tech_Type_Id,\r\n  Pr_Tech_Assets.Pr_Tech_Group_Id,\r\n  \t\t\t\t\tPr_Tech_Assets.Pr_Tech_Room_Id,\r\n  \t\t\t\t\tPr_Tech_Assets.Pr_Su_Block_Id,\r\n        \t\t\tPr_Tech_Assets.Pr_Tech_Working_List_Id\r\n\r\n \r\n  \t\t\t\t\tfrom Pr_Tech_Assets\r\n \r\n \r\n  \t\t\t\t\twhere \r\n  \t\t\t\t\tPr_Tech_Assets.DataStatus not in (8,9)";
				System.Data.Common.DbCommand assetsCommand = GARRERIAMain.DbMain.GetSqlStringCommand(assetsQuery);
				// The command's rows are loaded into the DataSet under the name DATA_ASSETS, and
				// the IndexOf check above finds them by that name.
				GARRERIAMain.DbMain.LoadDataSet(assetsCommand, base.DataSet, "DATA_ASSETS");
			}
			if (base.DataSet.Tables.IndexOf("WORK_TYPE") < 0)
			{
				// WORK_TYPE pairs each Pr_Tech_Type_Id with its Pr_Organization_Id, using the same
				// DataStatus 8 or 9 exclusion as DATA_ASSETS.
				string workTypeQuery = "\r\n  \t\t\t\t\t\r\n  \t\t\t\t\tselect Pr_Tech_Type_Id,Pr_Organization_Id from Pr_Tech_Type where datastatus not in (8,9) \r\n ";
				System.Data.Common.DbCommand workTypeCommand = GARRERIAMain.DbMain.GetSqlStringCommand(workTypeQuery);
				GARRERIAMain.DbMain.LoadDataSet(workTypeCommand, base.DataSet, "WORK_TYPE");
			}
			if (base.DataSet.Tables.IndexOf("Pr_Organization") < 0)
			{
				// The filter joins the two organization filters with AND, removes the text "OR
				// Pr_Organization_Cha_Id IS NULL" and appends the sort order. For example, filters
				// "A" and "B OR Pr_Organization_Cha_Id IS NULL" give "A AND B  ORDER BY Code".
				// Replace matches only that exact text and case, so a clause written any other way
				// stays in.
				DataTable organizationTable = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Pr_Organization", "Pr_Organization_Id", this.GetOrganizationFilter() + " AND " + this.GetPrOrganizationFilter().Replace("OR Pr_Organization_Cha_Id IS NULL", string.Empty) + " ORDER BY Code");
			}
			if (base.DataSet.Tables.IndexOf("pr_Organization_link") < 0)
			{
				DataTable organizationLinkTable = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "pr_Organization_link", "workingtype_id", "Pr_Tech_Type_Id");
			}
			if (base.DataSet.Tables.IndexOf("Pr_Su_Block_Id") < 0)
			{
				// Pr_Su_Block_Id is checked as its own table name, separate from Pr_Su_Block
				// above, so each of the two can be loaded whether or not the other exists.
				DataTable blockIdTable = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Pr_Su_Block_Id", "Pr_Tech_Group_Id", "Pr_Tech_Type_Id");
			}
			if (base.DataSet.Tables.IndexOf("Pr_Tech_Sp_WorkType") < 0)
			{
				DataTable specialWorkTypeTable = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Pr_Tech_Sp_WorkType", "Pr_Tech_Group_Id", "Pr_Tech_Room_Id");
			}
			if (base.DataSet.Tables.IndexOf("Pr_Tech_Check_Interval") < 0)
			{
				DataTable checkIntervalTable = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Pr_Tech_Check_Interval", "Pr_Tech_Group_Id", "Pr_Tech_Room_Id");
			}
			if (base.DataSet.Tables.IndexOf("Pr_Tech_Task") < 0)
			{
				// Pr_Tech_Task is the last lookup; like every block above, it is skipped when a
				// table of that name is already in the DataSet.
				DataTable taskTable = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Pr_Tech_Task", "Pr_Tech_Group_Id", "Pr_Tech_Assets_Id");
			}
		}
	}
}
