/*
 * Loads the quick employee view for the current user and prepares the in-memory tables a screen
 * binds to. LoadEmptyData runs a stored procedure with filters taken from the session's user and
 * organization data and fills the shared DataSet under TableName. It then makes sure the result
 * has extra status columns and numbered column series, whose counts come from system variables.
 * Last, it calls LoadOtherDm and, outside web mode, adds lookup tables to the same DataSet.
 * SetRole picks the function code under which access to this view is checked, choosing by the
 * security mode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness.HR;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR
{
	public partial class Hr_Employee_View_Quick : ObjectBase
	{
		#region Override Method

        public override void LoadEmptyData()
        {
            // Filter_Type must not be null here, because Length is read directly. An empty value
            // falls back to the approved status.
            if (Filter_Type.Length == 0)
            {
                Filter_Type = Hr_Employee_Accept_Status.Approved;
            }

            string strSQL = sp_Hr_Employee_View_Quick;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            cmd.CommandType = CommandType.StoredProcedure;
            // Resolves an organization view name for this table, the user's organization and the
            // user. The result is trimmed and passed on as @Filter_OrgConditionName, or as an
            // empty string when it is empty.
            string orgName = GARRERIAMain.OrgManager.GetOrgViewNameForObj(TableName.Trim(), GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID).Trim();
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Filter_Type", DbType.String, Filter_Type);
            // When ListOrganizationID is set it takes precedence over the single OrganizationID.
            // Only a null list falls back.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Filter_OrganizationID", DbType.String, (GARRERIAMain.UserInfo.ListOrganizationID == null ? GARRERIAMain.UserInfo.OrganizationID : GARRERIAMain.UserInfo.ListOrganizationID));
            // A null parent-organization list is sent as an empty string, so the parameter always
            // carries a string value.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Filter_PrOrganizationID", DbType.String, (GARRERIAMain.UserInfo.ListPrOrganizationID == null ? string.Empty : GARRERIAMain.UserInfo.ListPrOrganizationID));
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Filter_OrgConditionName", DbType.String, (orgName.IsEmpty() ? string.Empty : orgName));
            // The language and user filters are taken from localized message entries, not from
            // UserInfo.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Filter_Language", DbType.String, GARRERIAMain.MsgManager.Localize(MessageCollection.ms_Language));
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Filter_UserID", DbType.String, GARRERIAMain.MsgManager.Localize(MessageCollection.ms_User));
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Filter_Version", DbType.String, "N");


            // Removes rows from an earlier call so the refill into the same named table starts
            // empty. On the first call DataTable is still null and this step is skipped.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // The reference is read back from the DataSet by name because LoadDataSet fills the
            // table there. Every later step works on this instance.
            DataTable = DataSet.Tables[TableName];

            // Each column is added only when the procedure did not return it. Calling
            // DataColumnCollection.Add with a duplicate name would throw on a repeat load.
            if (!DataTable.Columns.Contains(hr_employee.ATTENDANCESTATUS))
            {
                DataTable.Columns.Add(new DataColumn(hr_employee.ATTENDANCESTATUS, Type.GetType("System.String")) { DefaultValue = string.Empty });
            }

            if (!DataTable.Columns.Contains(hr_employee.ATTENDANCESTATUS_DESC))
            {
                // New rows get an empty status code but a description equal to the approved status
                // value.
                DataTable.Columns.Add(new DataColumn(hr_employee.ATTENDANCESTATUS_DESC, Type.GetType("System.String")) { DefaultValue = Hr_Employee_Accept_Status.Approved });
            }

            if (!DataTable.Columns.Contains(Resources.STT))
            {
				DataTable.Columns.Add(new DataColumn(Resources.STT, Type.GetType("System.String")) { DefaultValue = string.Empty });            
			}

            if (!DataTable.Columns.Contains(Hr_Employee.STATUS))
            {
                // STATUS is a nullable integer defaulting to DBNull, unlike the string columns
                // above, which default to empty text.
                DataTable.Columns.Add(new DataColumn(Hr_Employee.STATUS, typeof(int)) { AllowDBNull = true, DefaultValue = DBNull.Value });
            }

            // Each system variable goes through ToString and Convert.ToInt32, so a non-numeric
            // value throws FormatException. A value of zero or below makes the matching loop below
            // add no columns.
            c3bb65d54311b3b0122771fbc3d603a38 = Convert.ToInt32(GARRERIAMain.SystemVars[SystemVariableCollection.hr_attend_loc_time_limit].ToString());
            c5a023585085d836ef73354766c1e8511 = Convert.ToInt32(GARRERIAMain.SystemVars[SystemVariableCollection.hr_attend_pair_limit].ToString());
            c6323d333bc131f399168af065d31aa4a = Convert.ToInt32(GARRERIAMain.SystemVars[SystemVariableCollection.hr_attend_ot_pair_limit].ToString());
            c9f52541e1b23f5353fe0c65f72159f8b = Convert.ToInt32(GARRERIAMain.SystemVars[SystemVariableCollection.rpt_sec_times].ToString());

            DataColumn objCol = null;

            // Column names are built by appending the index to the base name. With a limit of 3,
            // this adds HR_PE_DATETIME1, HR_PE_DATETIME2 and HR_PE_DATETIME3 unless they already
            // exist.
            for (var i = 1; i <= c3bb65d54311b3b0122771fbc3d603a38; i += 1)
            {
                if (!DataTable.Columns.Contains(Hr_Employee.HR_PE_DATETIME + i))
                {
                    objCol = new DataColumn(Hr_Employee.HR_PE_DATETIME + i, Type.GetType("System.String"));
                    objCol.DefaultValue = string.Empty;
                    DataTable.Columns.Add(objCol);
                }
            }

            // This series holds Int32 columns that default to 0, while the other series hold
            // strings that default to empty.
            for (var i = 1; i <= c5a023585085d836ef73354766c1e8511; i += 1)
            {
                if (!DataTable.Columns.Contains(Hr_Employee.HR_PE_FIRST_IN_COUNT + i))
                {
                    objCol = new DataColumn(Hr_Employee.HR_PE_FIRST_IN_COUNT + i, Type.GetType("System.Int32"));
                    objCol.DefaultValue = 0;
                    DataTable.Columns.Add(objCol);
                }
            }

            for (var i = 1; i <= c6323d333bc131f399168af065d31aa4a; i += 1)
            {
                if (!DataTable.Columns.Contains(Hr_Employee.HR_PE_DATE_OT + i))
                {
                    objCol = new DataColumn(Hr_Employee.HR_PE_DATE_OT + i, Type.GetType("System.String"));
                    objCol.DefaultValue = string.Empty;
                    DataTable.Columns.Add(objCol);
                }
            }

            // The number of REASON columns follows the rpt_sec_times system variable.
            for (var i = 1; i <= c9f52541e1b23f5353fe0c65f72159f8b; i += 1)
            {
                if (!DataTable.Columns.Contains(Hr_Employee.REASON + i))
                {
                    objCol = new DataColumn(Hr_Employee.REASON + i, Type.GetType("System.String"));
                    objCol.DefaultValue = string.Empty;
                    DataTable.Columns.Add(objCol);
                }
            }

            // Runs in both web and desktop mode, after all columns are in place.
            LoadOtherDm();

            // The lookup tables are loaded only off the web and only when NoDanhmuc is false.
            if (!GARRERIAMain.IsWeb)
            {

                if (!NoDanhmuc)
                {
                    // Each block loads a table only if the DataSet does not already hold it. Later
                    // calls therefore keep the lookup contents from the first load.
                    if (DataSet.Tables.IndexOf(Hr_10_BagoInfoCollection.TABLE_NAME) < 0)
                    {
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Hr_10_BagoInfoCollection.TABLE_NAME, Hr_10_BagoInfoCollection.GetTableDefinition());
                    }
                    if (DataSet.Tables.IndexOf(Hr_100_CaseInfoCollection.TABLE_NAME) < 0)
                    {
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Hr_100_CaseInfoCollection.TABLE_NAME, Hr_100_CaseInfoCollection.GetTableDefinition());
                    }
                    if (DataSet.Tables.IndexOf(Hr_12_CategoryCollection.TABLE_NAME) < 0)
                    {
                        // Limits categories to those whose type, lowercased, is 'mode'. The
                        // element table below uses the same subquery.
                        string cond = Hr_12_CategoryCollection.FIELD_Hr_Category_ID + " in (select A.hr_category_id from hr_12_category A where lower(A.hr_category_type) = 'mode')";
                        GARRERIAMain.TableManager.AddTableNew(DataSet, Hr_12_CategoryCollection.TABLE_NAME, new FieldCollection(), Hr_12_CategoryCollection.FIELD_Name, cond);
                    }
                    if (DataSet.Tables.IndexOf(Hr_120_ElementCollection.TABLE_NAME) < 0)
                    {
                        string cond = Hr_120_ElementCollection.FIELD_Hr_Category_ID + " in (select A.hr_category_id from hr_12_category A where lower(A.hr_category_type) = 'mode')";
                        // The element condition is also passed through GetCondFilterRoleCtrlv2_New
                        // with alias "r", which wraps the category filter.
                        GARRERIAMain.TableManager.AddTableNew(DataSet, Hr_120_ElementCollection.TABLE_NAME, new FieldCollection(), Hr_120_ElementCollection.FIELD_Name, GARRERIAMain.OrgManager.GetCondFilterRoleCtrlv2_New(Hr_120_ElementCollection.TABLE_NAME, "r", cond));
                    }
                    if (DataSet.Tables.IndexOf(Hr_1_EmployeeCollection.TABLE_NAME) < 0)
                    {
                        // Employees whose PROGRESS_TERMINATION equals this fixed text are left out
                        // of the lookup.
                        string cond = Hr_1_EmployeeCollection.PROGRESS_TERMINATION + " != 'Theo hợp đồng - Đã trả đầy đủ cho NV'";
                        GARRERIAMain.TableManager.AddTableNew(DataSet, Hr_1_EmployeeCollection.TABLE_NAME, new FieldCollection(), Hr_1_EmployeeCollection.FIELD_Name, cond);
                    }
                    if (DataSet.Tables.IndexOf(Hr_20_Org_FunctionCollection.TABLE_NAME) < 0)
                    {
                        // The org-function lookup has no condition of its own, only the one
                        // GetCondFilterRoleCtrlv2_New builds for alias "r".
                        string cond = GARRERIAMain.OrgManager.GetCondFilterRoleCtrlv2_New(Hr_20_Org_FunctionCollection.TABLE_NAME, "r");
                        GARRERIAMain.TableManager.AddTableNew(DataSet, Hr_20_Org_FunctionCollection.TABLE_NAME, new FieldCollection(), Hr_20_Org_FunctionCollection.ORG_FUNCTION_NAME, cond);
                    }
                    if (DataSet.Tables.IndexOf(Hr_205_Org_UnitCollection.TABLE_NAME) < 0)
                    {
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Hr_205_Org_UnitCollection.TABLE_NAME, Hr_205_Org_UnitCollection.GetTableDefinition());
                    }
                    if (DataSet.Tables.IndexOf(Hr_21_PositionCollection.TABLE_NAME) < 0)
                    {
                        // The organization tree condition is built from ListOrganizationID and
                        // placed inside "in (...)" by string concatenation. The approval-process
                        // filter below reuses the same call.
                        string cond = Hr_21_PositionCollection.FIELD_ORG_FUNCTION_ID + " in (" + GARRERIAMain.OrgManager.GetCondOrgFunctionPositionTreeByOrgIDv2(GARRERIAMain.UserInfo.ListOrganizationID) + ")";
                        GARRERIAMain.TableManager.AddTableNew(DataSet, Hr_21_PositionCollection.TABLE_NAME, new FieldCollection(), Hr_21_PositionCollection.POSITION_NAME, cond);
                    }
                    if (DataSet.Tables.IndexOf(Hr_23_Approval_ProcessCollection.TABLE_NAME) < 0)
                    {
                        // Keeps only approval processes that appear in approval history with a
                        // non-null drafter. That drafter must be an employee of an org function in
                        // the user's organization tree.
                        string cond = Hr_23_Approval_ProcessCollection.FIELD_Approval_Process_ID + " in (select distinct A.approval_process_id from hr_24_approval_history A where A.approval_drafter in (select B.hr_employee_id from hr_20_org_function B where B.orgtree_org_id in (" + GARRERIAMain.OrgManager.GetCondOrgFunctionPositionTreeByOrgIDv2(GARRERIAMain.UserInfo.ListOrganizationID) + ")) and A.approval_drafter is not null)";
                        GARRERIAMain.TableManager.AddTableNew(DataSet, Hr_23_Approval_ProcessCollection.TABLE_NAME, new FieldCollection(), Hr_23_Approval_ProcessCollection.APPROVAL_PROCESS_NAME, cond);
                    }
                    if (DataSet.Tables.IndexOf(Hr_51_Budget_ItemCollection.TABLE_NAME) < 0)
                    {
                        // Budget items are limited to RECORD_STATUS 99 and loaded through the
                        // localized-table path instead of AddTableNew.
                        string cond = Hr_51_Budget_ItemCollection.RECORD_STATUS + " = 99";
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_51_Budget_ItemCollection.TABLE_NAME, Hr_51_Budget_ItemCollection.GetTableDefinition(), cond);
                    }
                }

            }
        }

        public override void SetRole()
        {
            // Only one of the two function fields is assigned, depending on whether the new
            // security check is active.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.VIEW_HR_MAINBOARD_VIEW_EMPLOYEE;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_MAINBOARD_VIEW_EMPLOYEE;
            }
        }

        #endregion


    }
}
