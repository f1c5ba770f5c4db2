/*
 * Loads meeting-room register records and the lookup tables its screens need into the shared
 * DataSet. LoadData builds one SQL string in steps. It starts from a base statement and adds
 * organization, date-range, status-type and register-type filters through Functions.Format
 * templates. It then fills TableName and calls RenderConfirm and LoadOtherDm. LoadEmptyData and
 * LoadDataByID fill the same table, one from a fixed query and the other from a parameterized id
 * lookup. LoadOtherDm adds each lookup table only when the DataSet lacks it, so repeated loads
 * reuse tables already present.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
	public partial class Ofm_Meeting_Room_Register : ObjectBase
    {

		/// <summary>
		/// Called at the end of every load method here, and does nothing when NoDanhmuc is true.
		/// Each block checks IndexOf &lt; 0, so a table already in the DataSet is never loaded a
		/// second time.
		/// </summary>
		public override void LoadOtherDm()
		{
			if(!NoDanhmuc)
			{
            if(DataSet.Tables.IndexOf(System.Data.DataTableNames.Glb_Permission_Detail) < 0)
				{
                    System.Data.DataTable ds = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,System.Data.DataTableNames.Glb_Permission_Detail,System.Data.DataTableNames.Glb_Permission_Detail,"IsRemoving = '0'");
				}
            if(DataSet.Tables.IndexOf(System.Data.DataTableNames.Hr_Employee) < 0)
				{
                    System.Data.DataTable fs = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,System.Data.DataTableNames.Hr_Employee,System.Data.DataTableNames.Hr_Employee_Select,"IsRemoving = '0'");
				}
            if(DataSet.Tables.IndexOf(System.Data.DataTableNames.Hr_Employee_02) < 0)
				{
                // Sort order passed to LoadTableByCommand for the second employee table: last
                // name, then first name.
                string TK = "Last_Name Asc,First_Name Asc";
                    System.Data.DataTable ge = GARRERIAMain.TableManager.LoadTableByCommand(DataSet,System.Data.DataTableNames.Hr_Employee_02,System.Data.DataTableNames.Hr_Employee_Select_02,"IsRemoving = '0'",TK);
				}
            if(DataSet.Tables.IndexOf(System.Data.DataTableNames.Glb_Organization) < 0)
				{
                    System.Data.DataTable gp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,System.Data.DataTableNames.Glb_Organization,System.Data.DataTableNames.Glb_Organization_Select,"IsRemoving = '0'");
				}
            if(DataSet.Tables.IndexOf(System.Data.DataTableNames.Glb_Organization_01) < 0)
				{
                    System.Data.DataTable ha = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,System.Data.DataTableNames.Glb_Organization_01,System.Data.DataTableNames.Glb_Organization_Select_01,"IsRemoving = '0'");
				}
				
            if(DataSet.Tables.IndexOf(System.Data.DataTableNames.Dm_Ofm_Status) < 0)
				{
					// This status table comes from Dm_Ofm_Status.GetStatus in code, not from a
					// database query.
					DataSet.Tables.Add(Dm_Ofm_Status.GetStatus());
				}
            if(DataSet.Tables.IndexOf(System.Data.DataTableNames.Dm_Ofm_Register_Type) < 0)
				{
                string sTK = "Ord";
                    // Loads Dm_Ofm_Group rows whose Group_Type is 'Meeting' under the
                    // Dm_Ofm_Register_Type table name, sorted by Ord.
                    System.Data.DataTable ht = GARRERIAMain.TableManager.LoadTableByCommand(DataSet,System.Data.DataTableNames.Dm_Ofm_Register_Type,System.Data.DataTableNames.Dm_Ofm_Group,"IsRemoving = '0' AND Group_Type = 'Meeting'",sTK);
				}
            if(DataSet.Tables.IndexOf(System.Data.DataTableNames.Ofm_Meeting_02) < 0)
				{
                    // The filter "1 = 2" matches no row, so Ofm_Meeting_02 gets the Ofm_Meeting
                    // columns with no data.
                    System.Data.DataTable ie = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,System.Data.DataTableNames.Ofm_Meeting_02,System.Data.DataTableNames.Ofm_Meeting,"1 = 2");
				}
			}
		}
        public override void LoadData()
        {
			string SqlString = SqlStatementPromanager.fw_Ofm_Meeting_Room_Register_LOAD;
			// When Condittion is set, the base statement is wrapped with the organization value,
			// the condition and Status_Type ordering. The date, status-type and register-type
			// filters in the else branch are then not applied.
			if(Condittion.Length > 0)
			{
                // IsOrganizationFilter selects GetOrganizationFilter's value; otherwise the user's
                // own OrganizationID is converted through IdManager for TableNameOrig.
                if (IsOrganizationFilter)
				{
					SqlString = Base.Utilities.Functions.Format(SqlStatementPromanager.fw_META_Data_LOAD_ORDBY, SqlString, "OrganizationID" ,Condittion ,"Status_Type",GetOrganizationFilter());
				}
				else
				{
					SqlString = Base.Utilities.Functions.Format(SqlStatementPromanager.fw_META_Data_LOAD_ORDBY, SqlString, "OrganizationID" ,Condittion ,"Status_Type",GARRERIAMain.IdManager.GetStringValue(TableNameOrig,GARRERIAMain.UserInfo.OrganizationID));
				}
			}
			else
			{
				if (IsOrganizationFilter)
				{
                    SqlString = GARRERIA.Base.Utilities.Functions.Format(SqlString, "OrganizationID", GetOrganizationFilter());
				}
				else
				{
					SqlString = GARRERIA.Base.Utilities.Functions.Format(SqlString, "OrganizationID", GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID));
				}

				// A year of 1 is the default DateTime, so the range filter is added only when both
				// Start and End have been set.
				if (Start.Year != 1)
				{
					if (End.Year != 1)
					{
						SqlString = Base.Utilities.Functions.Format(SqlStatementPromanager.fw_META_Data_LOAD_ANDBY,SqlString,"Start",Base.Utilities.Functions.ParseDate(Start),
						"End",Base.Utilities.Functions.ParseDate(Start),
						"Start",Base.Utilities.Functions.ParseDate(End),
						"End",Base.Utilities.Functions.ParseDate(End),
						"Start",Base.Utilities.Functions.ParseDate(Start),
						"End",Base.Utilities.Functions.ParseDate(End),
						"Start",Base.Utilities.Functions.ParseDate(Start),
						"End",Base.Utilities.Functions.ParseDate(End)
						);
					}
				}
				
				// The status-type clause also takes the current user's EmployeeId and three
				// fragments: GetFilterPrOrganization, GetOrganization and GetBDHRegisterFilter.
				// Each fragment is an empty string when its condition does not hold.
				if (isFilterType)
				{
					SqlString = Base.Utilities.Functions.Format(SqlStatementPromanager.FIX_META_Data_LOAD_WHERE,
							SqlString,
							"Status_Type",Dm_Ofm_Status.Meeting_Room,
							"Status_Type",Dm_Ofm_Status.Meeting_Online,
							"Status_Type",Dm_Ofm_Status.Company_Events,
							"Status_Type",Dm_Ofm_Status.Personal_Work,
							"BDH_Employee_Id", GARRERIAMain.UserInfo.EmployeeId,
                            "Status_Type", Dm_Ofm_Status.Personal_Work,
                            "BDH_Employee_Id", GARRERIAMain.UserInfo.EmployeeId,
                            "Status_Type", Dm_Ofm_Status.Personal_Work,
                            "BDH_Employee_Id", GARRERIAMain.UserInfo.EmployeeId,
                            "Status_Type", Dm_Ofm_Status.Meeting_Guest_Room, GetFilterPrOrganization(), GetOrganization(list_child_Org_Id), GetBDHRegisterFilter()
						);
				}

                // TypeList goes through PopulateString before it is placed into the
                // Register_Type_Id clause joined with _And.
                if (!string.IsNullOrEmpty(TypeList))
                {
                    SqlString = Base.Utilities.Functions.Format(SqlStatementPromanager.FIX_META_Data_LOAD_WHERE, SqlString, "Register_Type_Id", Base.Utilities.Functions.PopulateString(TypeList), SqlStatementPromanager._And);
                }
			}
			
			// Applied after either branch, so the IdField clause is added whether or not
			// Condittion was set.
			if (IdField.Length > 0) SqlString = Base.Utilities.Functions.Format(SqlStatementPromanager.META_Data_LOAD_WHERE, SqlString, IdField);
			// Clearing first keeps the new rows from being added on top of rows from an earlier
			// load.
			if (DataTable != null) DataTable.Clear();

			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlString), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
			// Runs after DataTable is reassigned, so it works on the rows just loaded.
			RenderConfirm();
			LoadOtherDm();
		}

        /// <summary>
        /// Returns an In filter over the user's ListPrOrganizationID only when isPrOrgFilter is set
        /// and that list is not empty; otherwise returns an empty fragment.
        /// </summary>
        private string GetFilterPrOrganization()
        {
            if(isPrOrgFilter)
            {
                if (GARRERIAMain.UserInfo.ListPrOrganizationID == string.Empty)
                    return string.Empty;
                else
                    return Base.Utilities.Functions.Format(SqlStatementPromanager.Meeting_FILTER_Pr_Organization_Id, Base.Utilities.Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID), SqlStatementPromanager.In);
            }
            return string.Empty;
        }

        /// <summary>
        /// Uses the list as given, without PopulateString, and joins it with _And. A null or empty
        /// list yields an empty fragment.
        /// </summary>
        private string GetOrganization(string list_child_Org_Id)
        {
            if (!string.IsNullOrEmpty(list_child_Org_Id))
            {
                return Base.Utilities.Functions.Format(SqlStatementPromanager.Meeting_FILTER_Pr_Organization_Id_New, list_child_Org_Id, SqlStatementPromanager._And);
            }
            return string.Empty;
        }

        /// <summary>
        /// Treats BDH_Employee_Id as a '|'-separated list of employee ids. For "E1|E2", a current
        /// EmployeeId of "E2" is found at index 1, so the Personal_Work filter joined with _Or is
        /// returned. "E3" gives -1 and an empty string. Null is replaced by an empty string before
        /// Split.
        /// </summary>
        private string GetBDHRegisterFilter()
        {
            string BDH_Emp_Ids = BDH_Employee_Id ?? string.Empty;
            char[] splitter = { '|' };
            string[] BDH_Emp_List = BDH_Emp_Ids.Split(splitter);
            if (!string.IsNullOrEmpty(BDH_Employee_Id))
            {
                if (Array.IndexOf(BDH_Emp_List, GARRERIAMain.UserInfo.EmployeeId) >= 0)
                {
                    return Base.Utilities.Functions.Format(SqlStatementPromanager.Meeting_FILTER_BDH_Employee_Id, Dm_Ofm_Status.Personal_Work,SqlStatementPromanager._Or);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Fills the table from a fixed statement with no filters, then loads lookups.
        /// RenderConfirm is not called here.
        /// </summary>
        public override void LoadEmptyData()
        {	
            string SqlString = SqlStatementPromanager.FIX_Ofm_Meeting_Room_Register_LoadEmpty;
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlString), DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}

		public override void LoadDataByID(object idvalue)
		{
			// The id is sent as a command parameter named after IdField with type IdFieldType, not
			// written into the SQL text.
			string SqlString = Base.Utilities.Functions.Format(SqlStatementPromanager.META_Data_LoadById, TableNameOrig, IdField, "@"+IdField);
			if (DataTable != null) DataTable.Clear();
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlString);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, IdField, IdFieldType, idvalue);	
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
			RenderConfirm();
			LoadOtherDm();
		}
	}
}
