/*
 * Builds and runs SQL queries that load meeting room registrations into the object's shared
 * DataSet, in two variants: records open for change and the current user's history. Both start
 * from the same base statement with the cancelled status appended, then either add the caller's
 * Condittion plus an organization restriction, or assemble organization, date, use type, type
 * list, status or employee, and room filters by string concatenation. Each then optionally appends
 * the id filter, clears the previous DataTable, reloads the table named TableName and calls
 * LoadOtherDm. Two private helpers build further AND fragments around a CL column name.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System;
using System.Linq;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public partial class Ofm_Meeting_Room_Register : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Loads registrations whose transaction status is check, checked or approved, unless a
        /// Condittion is supplied, which takes over filtering.
        /// </summary>
        public void LoadDataForChanging()
        {
            // Status and filter values are joined into the SQL text itself rather than bound as
            // command parameters.
            string sqlStr = SqlStatement.HRMBusiness_OfficeManagement_Ofm_Meeting_Room_Register_Changing_of_Meeting_Room + Job_Tran_Status.CANCEL + "@TRAN_STATUS_CANCEL";
            // With a Condittion set, only it and the organization restriction apply; the date,
            // type, status and room filters in the else branch are skipped.
            if (base.Condittion.Length > 0)
            {
                // GetOrganizationFilter is used when IsOrganizationFilter is true; otherwise
                // IdManager derives the condition from TableNameOrig and the user's
                // OrganizationID.
                if (this.IsOrganizationFilter == true)
                {
                    sqlStr = string.Concat(new string[] { sqlStr, GARRERIA_Constant.PREFIX_CONDITION, base.Condittion, GARRERIA_Constant.LOGIC_AND, this.GetOrganizationFilter() });
                }
                else
                {
                    sqlStr = string.Concat(new string[] { sqlStr, GARRERIA_Constant.PREFIX_CONDITION, base.Condittion, GARRERIA_Constant.LOGIC_AND, base.GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, base.GARRERIAMain.UserInfo.OrganizationID) });
                }
            }
            else
            {
                if (this.IsOrganizationFilter == true)
                {
                    sqlStr = sqlStr + GARRERIA_Constant.PREFIX_CONDITION + GetOrganizationFilter();
                }
                else
                {
                    sqlStr = sqlStr + GARRERIA_Constant.PREFIX_CONDITION + base.GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, base.GARRERIAMain.UserInfo.OrganizationID);
                }
                // Year 1 is the default DateTime, so the range is added only when both dates are
                // set; for example, a set Start with a default End adds no date filter.
                if (this.Start.Year != 1)
                {
                    if (this.End.Year != 1)
                    {
                        sqlStr = string.Concat(new string[] { sqlStr, "@BEGIN_REG_DATE", Functions.ParseDate(this.Start), "@END_REG_DATE", Functions.ParseDate(this.End), GARRERIA_Constant.PREFIX_LOGIC });
                    }
                }
                // Limits rows to the meeting room and guest room use types and to the organization
                // list plus the child organizations in list_child_Org_Id.
                if (isFilterType)
                {
                    sqlStr = string.Concat(new string[] { sqlStr, "@USE_TYPE_MEETING_ROOM", Dm_Ofm_Status.Meeting_Room, "@USE_TYPE_MEETING_JOB_OFFER", Dm_Ofm_Status.Meeting_Guest_Room, "@ORG_LIST_CHILD", Get_Sql_Str_Org_List(), "@ORG_LIST_CHILD", Get_Sql_Str_Child_Org_List(this.list_child_Org_Id), "@PREFIX_AND" });
                }
                // TypeList is passed through Functions.PopulateString before joining the query.
                if (!string.IsNullOrEmpty(this.TypeList))
                {
                    sqlStr = string.Concat(sqlStr, "@TYPE_LIST", Functions.PopulateString(this.TypeList), GARRERIA_Constant.PREFIX_FILTER);
                }
                // Restricts the changing view to the check, checked and approved statuses.
                sqlStr = string.Concat(new string[] { sqlStr, "@TRAN_STATUS_CHECK", Job_Tran_Status.CHECK, "@TRAN_STATUS_CHECK_AGAIN", Job_Tran_Status.CHECKED, "@TRAN_STATUS_CHECK_AGAIN", Job_Tran_Status.APPROVED, GARRERIA_Constant.LOGIC_OR });
                if (!string.IsNullOrWhiteSpace(this.ROOM_ID))
                {
                    string roomIdText = this.ROOM_ID;
                    // Convert.ToChar(59) is ';', so " R1; R2;;R3 " splits to " R1", " R2", "R3 ",
                    // trims, and joins as "R1,R2,R3".
                    var parts = roomIdText.Split(new char[] { Convert.ToChar(59) }, StringSplitOptions.RemoveEmptyEntries);
                    var query = parts.Select(s => s.Trim());
                    string IDs = string.Join(",", query);
                    sqlStr = string.Concat(sqlStr, "@ROOM_ID", IDs, "a.ROOM_ID");
                }
            }
            // The id filter is added in both branches, whenever IdField is non-empty.
            if (base.IdField.Length > 0)
            {
                sqlStr = sqlStr + SqlStatement.HRMBusiness_OfficeManagement_Ofm_Meeting_Room_Register_Changing_of_Meeting_Room_IdFilter;
            }
            // Clearing first keeps rows from an earlier load from staying beside the newly loaded
            // ones.
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            System.Data.Common.DbCommand cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            base.GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, base.TableName);
            // DataTable is taken back from the DataSet because the load may create the table under
            // TableName.
            base.DataTable = base.DataSet.Tables[base.TableName];
            // LoadOtherDm runs only after DataTable points at the fresh rows.
            this.LoadOtherDm();
        }
        
        /// <summary>
        /// Same query assembly as LoadDataForChanging, except the status filter is replaced by a
        /// filter on the logged-in user's EmployeeId.
        /// </summary>
        public void LoadDataForHistory()
        {
            string sqlStr = SqlStatement.HRMBusiness_OfficeManagement_Ofm_Meeting_Room_Register_Changing_of_Meeting_Room + Job_Tran_Status.CANCEL + "@TRAN_STATUS_CANCEL";
            if (base.Condittion.Length > 0)
            {
                if (this.IsOrganizationFilter == true)
                {
                    sqlStr = string.Concat(new string[] { sqlStr, GARRERIA_Constant.PREFIX_CONDITION, base.Condittion, GARRERIA_Constant.LOGIC_AND, this.GetOrganizationFilter() });
                }
                else
                {
                    sqlStr = string.Concat(new string[] { sqlStr, GARRERIA_Constant.PREFIX_CONDITION, base.Condittion, GARRERIA_Constant.LOGIC_AND, base.GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, base.GARRERIAMain.UserInfo.OrganizationID) });
                }
            }
            else
            {
                if (this.IsOrganizationFilter == true)
                {
                    sqlStr = sqlStr + GARRERIA_Constant.PREFIX_CONDITION + GetOrganizationFilter();
                }
                else
                {
                    sqlStr = sqlStr + GARRERIA_Constant.PREFIX_CONDITION + base.GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, base.GARRERIAMain.UserInfo.OrganizationID);
                }
                if (this.Start.Year != 1)
                {
                    if (this.End.Year != 1)
                    {
                        sqlStr = string.Concat(new string[] { sqlStr, "@BEGIN_REG_DATE", Functions.ParseDate(this.Start), "@END_REG_DATE", Functions.ParseDate(this.End), GARRERIA_Constant.PREFIX_LOGIC });
                    }
                }
                if (isFilterType)
                {
                    sqlStr = string.Concat(new string[] { sqlStr, "@USE_TYPE_MEETING_ROOM", Dm_Ofm_Status.Meeting_Room, "@USE_TYPE_MEETING_JOB_OFFER", Dm_Ofm_Status.Meeting_Guest_Room, "@ORG_LIST_CHILD", Get_Sql_Str_Org_List(), "@ORG_LIST_CHILD", Get_Sql_Str_Child_Org_List(this.list_child_Org_Id), "@PREFIX_AND" });
                }
                if (!string.IsNullOrEmpty(this.TypeList))
                {
                    sqlStr = string.Concat(sqlStr, "@TYPE_LIST", Functions.PopulateString(this.TypeList), GARRERIA_Constant.PREFIX_FILTER);
                }
                // The user's EmployeeId replaces the status filter, so history rows are not
                // limited to check, checked or approved.
                sqlStr = string.Concat(sqlStr, "@EMPLOYEE_ID", base.GARRERIAMain.UserInfo.EmployeeId, GARRERIA_Constant.PREFIX_LOGIC);
                if (!string.IsNullOrWhiteSpace(this.ROOM_ID))
                {
                    string roomIdText = this.ROOM_ID;
                    var parts = roomIdText.Split(new char[] { Convert.ToChar(59) }, StringSplitOptions.RemoveEmptyEntries);
                    var query = parts.Select(s => s.Trim());
                    string IDs = string.Join(",", query);
                    sqlStr = string.Concat(sqlStr, "@ROOM_ID", IDs, "a.ROOM_ID");
                }
            }
            if (base.IdField.Length > 0)
            {
                sqlStr = sqlStr + SqlStatement.HRMBusiness_OfficeManagement_Ofm_Meeting_Room_Register_Changing_of_Meeting_Room_IdFilter;
            }
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            System.Data.Common.DbCommand cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            base.GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
            this.LoadOtherDm();
        }

        private string GetConditionCL(string CL = "ACCEPT_NOW")
        {
            return GARRERIA_Constant.LOGIC_AND + CL + "@TABLE_NAME";
        }

        /// <summary>
        /// Unlike GetConditionCL, this puts a named parameter from BuildParameterName("Org_Id") in
        /// the text, so any command using it must also be given that parameter's value.
        /// </summary>
        private string GetConditionCL2(string CL = "ACCEPT_NOW")
        {
            return string.Concat(new string[] {
                GARRERIA_Constant.LOGIC_AND,
                CL,
                "@ORG_ID_CL", GARRERIAMain.BuildParameterName("Org_Id"),
                GARRERIA_Constant.PREFIX_LOGIC
            });
        }
    }
}
