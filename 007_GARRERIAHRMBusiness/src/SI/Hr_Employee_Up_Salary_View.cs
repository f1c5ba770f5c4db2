/*
 * Loads employees from the Hr_Employee_Up_Salary_View database view into the inherited DataSet and
 * adds the lookup tables that go with them. LoadData keeps only rows whose Status differs from
 * Hr_Default_Values.EMPLOYEE_STATUS and whose Start_Work_Date is on or before the Day_Start
 * cutoff. For a multi-organization user other than ROOT, it also narrows the rows to that user's
 * organization. The constructor loads with today's cutoff; a new Day_Start value takes effect only
 * on the next LoadData call. LoadOtherDm adds each lookup table only when the DataSet has no table
 * of that name, while RefreshDm calls the loaders every time.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness;
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using Hr_Employee_Leave_Status = GARRERIA.IIBusiness.HR.Hr_Employee_Leave_Status;

namespace GARRERIA.HRMBusiness.SI
{
    public class Hr_Employee_Up_Salary_View : ObjectBase
    {
        /// <summary>
        /// Cutoff compared with Start_Work_Date in LoadData, where rows that start later are left
        /// out. DateTime.Today carries a midnight time part.
        /// </summary>
        private DateTime _Day_Start = DateTime.Today;

		public Hr_Employee_Up_Salary_View(GARRERIAMain ftsmain) : base(ftsmain, "Hr_Employee_Up_Salary_View")
        {
            _Day_Start = DateTime.Today;
            // The data loads with today's cutoff before LoadFields has run in this constructor. A
            // caller that needs another cutoff sets Day_Start afterwards and calls LoadData again.
            LoadData();
            LoadFields();
        }
        public DateTime Day_Start
        {
            get { return _Day_Start; }
            // Setting the value does not reload anything; LoadData reads it only when it binds its
            // parameters.
            set { _Day_Start = value; }
        }

		public override void LoadFields()
		{
			// A new list replaces the previous one, so calling LoadFields again does not duplicate
			// entries.
			FieldCollection = new List<FieldInfo>();
			// The last argument parses the position string and compares it with zero. It is false
			// only for Employee_Id ("0" gives 0) and true for every later field ("1" gives 1, up
			// to "39" gives 39).
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", DbType.Int64, Convert.ToInt32("0") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Code", DbType.String, Convert.ToInt32("1") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Full_Name", DbType.String, Convert.ToInt32("2") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Birth_Day", DbType.DateTime, Convert.ToInt32("3") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Idencity_Card_No", DbType.String, Convert.ToInt32("4") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Active_Date", DbType.DateTime, Convert.ToInt32("5") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tax_Code", DbType.String, Convert.ToInt32("6") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Work_Date", DbType.DateTime, Convert.ToInt32("7") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Type_Id", DbType.Int64, Convert.ToInt32("8") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Organization_Id", DbType.Int64, Convert.ToInt32("9") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Work_Work_Place_Id", DbType.Int64, Convert.ToInt32("10") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Calculated_Day_Capital", DbType.Boolean, Convert.ToInt32("11") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.Int32, Convert.ToInt32("12") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Internal_Email", DbType.String, Convert.ToInt32("13") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Internal_Email_Password", DbType.String, Convert.ToInt32("14") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "User_Name", DbType.String, Convert.ToInt32("15") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Group_Id", DbType.Int64, Convert.ToInt32("16") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Auto_Update", DbType.Boolean, Convert.ToInt32("17") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Last_Update", DbType.DateTime, Convert.ToInt32("18") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Update_Interval", DbType.Int32, Convert.ToInt32("19") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Title_Id", DbType.Int64, Convert.ToInt32("20") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sync_Date", DbType.DateTime, Convert.ToInt32("21") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Off_Date", DbType.DateTime, Convert.ToInt32("22") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Re_Work_Date", DbType.DateTime, Convert.ToInt32("23") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Re_Work_Times", DbType.Decimal, Convert.ToInt32("24") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Current_Year_Leaves", DbType.Decimal, Convert.ToInt32("25") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Past_Year_Leaves", DbType.Decimal, Convert.ToInt32("26") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Sync_Audit_Log", DbType.Boolean, Convert.ToInt32("27") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Menu_Color", DbType.String, Convert.ToInt32("28") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Last_Transfer_Audit_Log", DbType.DateTime, Convert.ToInt32("29") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Allow_Login", DbType.Boolean, Convert.ToInt32("30") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Allow_See_All_Data", DbType.Boolean, Convert.ToInt32("31") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Calculated_Month_Leave", DbType.Boolean, Convert.ToInt32("32") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Company_Phone_Number", DbType.String, Convert.ToInt32("33") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_Level_Id", DbType.Int64, Convert.ToInt32("34") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CV_Code", DbType.String, Convert.ToInt32("35") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sap_Code", DbType.String, Convert.ToInt32("36") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Contract_Id", DbType.Int64, Convert.ToInt32("37") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Check_Subtask_Email", DbType.Boolean, Convert.ToInt32("38") != 0));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_New_Menu", DbType.Boolean, Convert.ToInt32("39") != 0));


		}
	

		public override void LoadOtherDm()
		{
			// IndexOf returns -1 when the DataSet has no table of that name, so every lookup below
			// loads only when it is absent. A table that is already present is not reloaded here;
			// RefreshDm calls the loaders without this check.
			if (DataSet.Tables.IndexOf("ORGANIZATION_TABLE") < Convert.ToInt32("0"))
			{
				// Copy() gives this DataSet its own copy of the shared organization table. A
				// DataTable that already belongs to one DataSet cannot be added to another, and
				// edits here do not reach the shared table.
				DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
			}
			if (DataSet.Tables.IndexOf("WORK_PLACE_TABLE") < Convert.ToInt32("0"))
			{
				DataTable WORK_PLACE_TABLE = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "WORK_PLACE_TABLE", "TABLE_ALIAS");
			}
			if (DataSet.Tables.IndexOf("JOB_TITLE_TABLE") < Convert.ToInt32("0"))
			{
				DataTable JOB_TITLE_TABLE = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "JOB_TITLE_TABLE", "TABLE_ALIAS");
			}
			if (DataSet.Tables.IndexOf("EMPLOYEE_TYPE_TABLE") < Convert.ToInt32("0"))
			{
				DataTable EMPLOYEE_TYPE_TABLE = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "EMPLOYEE_TYPE_TABLE", "TABLE_ALIAS");
			}
			if (DataSet.Tables.IndexOf("LEAVE_MONTH_TABLE") < Convert.ToInt32("0"))
			{
				// The row filter is built by placing Hr_Employee_Leave_Status.OK inside quotes,
				// giving Status = '<text of OK>'.
				DataTable LEAVE_MONTH_TABLE = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "LEAVE_MONTH_TABLE", "PROFILE_TABLE_ALIAS", "Status = '" + Hr_Employee_Leave_Status.OK + "'");
			}
			if (DataSet.Tables.IndexOf("WORK_PLAN_TABLE") < Convert.ToInt32("0"))
			{
				DataTable WORK_PLAN_TABLE = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "WORK_PLAN_TABLE", "PROFILE_TABLE_ALIAS", "WORK_PLAN_TABLE_ALIAS");
			}
			if (DataSet.Tables.IndexOf("WORK_FLOW_TABLE") < Convert.ToInt32("0"))
			{
				DataTable WORK_FLOW_TABLE = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "WORK_FLOW_TABLE", "WORK_FLOW_TABLE_ALIAS", "TABLE_ALIAS");
			}
			if (DataSet.Tables.IndexOf("IDENCITY_CARD_TABLE") < Convert.ToInt32("0"))
			{
				DataTable IDENCITY_CARD_TABLE = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "IDENCITY_CARD_TABLE", "HIDEN_CARD_TABLE", "TABLE_ALIAS");
			}
			if (DataSet.Tables.IndexOf("ASSETS_USER_TABLE") < Convert.ToInt32("0"))
			{
				DataTable ASSETS_USER_TABLE = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ASSETS_USER_TABLE", "ASSETS_USER_TABLE_ALIAS", "TABLE_ALIAS");
			}
		}


		public override void RefreshDm()
		{
			// These calls have no IndexOf check, so they run even when the tables already exist.
			// ORGANIZATION_TABLE is not refreshed here, so it keeps the copy made in LoadOtherDm.
			DataTable WORK_PLACE_TABLE = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "WORK_PLACE_TABLE", "TABLE_ALIAS");
			DataTable EMPLOYEE_TYPE_TABLE = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "EMPLOYEE_TYPE_TABLE", "TABLE_ALIAS");
			DataTable JOB_TITLE_TABLE = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "JOB_TITLE_TABLE", "TABLE_ALIAS");
			DataTable LEAVE_MONTH_TABLE = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "LEAVE_MONTH_TABLE", "PROFILE_TABLE_ALIAS", "Status = '" + Hr_Employee_Leave_Status.OK + "'");
			DataTable WORK_PLAN_TABLE = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "WORK_PLAN_TABLE", "PROFILE_TABLE_ALIAS", "WORK_PLAN_TABLE_ALIAS");
			DataTable WORK_FLOW_TABLE = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "WORK_FLOW_TABLE", "WORK_FLOW_TABLE_ALIAS", "TABLE_ALIAS");
			DataTable IDENCITY_CARD_TABLE = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "IDENCITY_CARD_TABLE", "IDENCITY_CARD_TABLE_ALIAS", "TABLE_ALIAS");
			DataTable ASSETS_USER_TABLE = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ASSETS_USER_TABLE", "ASSETS_USER_TABLE_ALIAS", "TABLE_ALIAS");
		}

		public override void LoadData()
		{
			// Rows from the previous load are removed before the new query fills the same table
			// again.
			DataTable.Clear();
			String strSQL = string.Empty;

			// Placeholder names come from BuildParameterName. "Status" and "Day_Start" must stay
			// equal to the names passed to AddInParameter below. For example, with Day_Start set
			// to today, an employee whose Start_Work_Date is tomorrow is left out, and one
			// starting today at midnight is kept.
			strSQL = "SELECT * FROM Hr_Employee_Up_Salary_View WHERE Status <> " + GARRERIAMain.BuildParameterName("Status")
				+ " AND Start_Work_Date <= " + GARRERIAMain.BuildParameterName("Day_Start");

			// The organization filter is added when the system is multi-organization and the
			// user's OrganizationID is not "ROOT". A ROOT user gets all organizations.
			if (GARRERIAMain.IsMultiOrganization)
			{
				if (GARRERIAMain.UserInfo.OrganizationID != "ROOT")
				{
					// The result of GetOrganizationFilter is joined with AND, so it has to be a
					// complete SQL condition on its own.
					strSQL = strSQL + " AND " + GetOrganizationFilter();
				}
			}

			if (DataTable.Rows.Count > Convert.ToInt32("0"))
			{
				Clear();
			}
			System.Data.Common.DbCommand SelectCM = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
			// This excludes every row whose Status equals Hr_Default_Values.EMPLOYEE_STATUS.
			GARRERIAMain.DbMain.AddInParameter(SelectCM, "Status", DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
			// _Day_Start is read at this point, so whatever Day_Start holds when LoadData runs
			// decides the cutoff.
			GARRERIAMain.DbMain.AddInParameter(SelectCM, "Day_Start", DbType.DateTime, _Day_Start);

			// The rows are filled into DataSet under TableName. The loop below reads DataTable, so
			// it sees these rows only if DataTable is that same table; LoadEmptyData makes this
			// binding explicitly.
			GARRERIAMain.DbMain.LoadDataSet(SelectCM, DataSet, TableName);
			
			foreach (DataRow OBJ_ROW in DataTable.Rows)
			{
				// Every loaded row starts with SearchFilter set to 0. The DataRow indexer throws
				// if the filled table has no SearchFilter column.
				OBJ_ROW["SearchFilter"] = 0;
			}

			// The lookup tables are added after the main rows, into the same DataSet.
			LoadOtherDm();
			// AcceptChanges runs after the SearchFilter reset, so those writes leave the rows
			// Unchanged rather than showing as pending edits.
			DataTable.AcceptChanges();
		}

		public override void LoadEmptyData()
		{

			// WHERE 1 = 0 matches no row, so the fill brings in the view's columns but no data.
			String strSQL = "SELECT * FROM Hr_Employee_Up_Salary_View WHERE 1 = 0";
			System.Data.Common.DbCommand SelectCM = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
			GARRERIAMain.DbMain.LoadDataSet(SelectCM, DataSet, TableName);
			// DataTable is bound to the table that the fill placed under TableName, so later calls
			// work on that table.
			DataTable = DataSet.Tables[TableName];

			// The lookup tables are loaded here as in LoadData, so they are present in DataSet
			// even though no employee rows were fetched.
			LoadOtherDm();
		}


		public override void SetRole()
        {
			// Links this object to the HR_EMPLOYEE_UP_SALARY_VIEW entry of
			// GARRERIAFunctionCollection.
			GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_UP_SALARY_VIEW;
		}

    }
}
