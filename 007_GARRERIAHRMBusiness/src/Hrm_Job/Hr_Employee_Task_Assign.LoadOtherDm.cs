/*
 * Part of the Hr_Employee_Task_Assign class. It loads the lookup tables that task-assignment
 * screens need into the object's shared DataSet, adding each one only if its name is not already
 * there. It also builds text conditions on the Type, CUSTOMER_ID, ASSIGN_PERSON_ID and
 * TASK_ASSIGN_1_ID columns. These come from the current user's employee and organization data and
 * from the fields isViewAll, type_plan and type_display. Employee ids go through EscapeSql before
 * they are placed inside quoted literals.
 */
using System;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using System.Data;
using System.Runtime.CompilerServices;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.EVALUATION;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public partial class Hr_Employee_Task_Assign : GARRERIA.Base.Classes.ObjectBase
    {
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, no lookup table is loaded at all.
            if (!this.NoDanhmuc)
            {
                // Tables.IndexOf returns -1 for a name the DataSet lacks, so each guarded load
                // runs only for a table that is not yet present.
                if (this.DataSet.Tables.IndexOf(Hr_Employee.DMLNV) < 0)
                {
                    DataTable employeeTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Hr_Employee.DMLNV, Hr_Employee.EMPLOYEE_CODE, Hr_Employee.FULLNAME);
                }
                if (this.DataSet.Tables.IndexOf(Project_Job.DMLNV) < 0)
                {
                    // The condition limits the project-job lookup to rows whose Type equals the
                    // PROJECT constant. It is passed as the last argument of LoadTableByCommand.
                    string whcmd = "Type in ('" + Dm_Type_Premission_Approval.PROJECT + "')";
                    DataTable projectJobTable = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, Project_Job.DMLNV, Project_Job.PROJECT_JOB_CODE, Project_Job.PROJECT_JOB_NAME, whcmd);
                }
                if (this.DataSet.Tables.IndexOf(CorpPlus.CPlusBusiness.CPlus_Task_Assign.DMLNV) < 0)
                {
                    // Same pattern as above, with the task-assign lookup limited to the
                    // V1_TASK_ASSIGN type.
                    string whcmd = "Type in ('" + Dm_Type_Premission_Approval.V1_TASK_ASSIGN + "')";
                    DataTable taskAssignTable = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, CorpPlus.CPlusBusiness.CPlus_Task_Assign.DMLNV, CorpPlus.CPlusBusiness.CPlus_Task_Assign.TASK_ASSIGN_CODE, CorpPlus.CPlusBusiness.CPlus_Task_Assign.TASK_ASSIGN_NAME, whcmd);
                }
                if (this.DataSet.Tables.IndexOf(Job_Priority_Level.DMLNV) < 0)
                {
                    // These lookup classes build their own DataTable, so the result is added to
                    // the DataSet directly rather than through TableManager.
                    this.DataSet.Tables.Add(Job_Priority_Level.Load(this.GARRERIAMain, Job_Priority_Level.DMLNV));
                }
                if (this.DataSet.Tables.IndexOf(ProjectType.DMLNV) < 0)
                {
                    this.DataSet.Tables.Add(ProjectType.GetDataTable(this.GARRERIAMain));
                }
                if (this.DataSet.Tables.IndexOf(Task_Process.DMLNV) < 0)
                {
                    this.DataSet.Tables.Add(Task_Process.GetDataTable(this.GARRERIAMain));
                }
                if (this.DataSet.Tables.IndexOf(Dm_Job.DMLNV) < 0)
                {
                    DataTable jobTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Dm_Job.DMLNV, Dm_Job.VALUE_MEMBER, Dm_Job.DISPLAY_MEMBER);
                }
                if (this.DataSet.Tables.IndexOf(Dm_Idea_Group.DMLNV) < 0)
                {
                    DataTable ideaGroupTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Dm_Idea_Group.DMLNV, Dm_Idea_Group.VALUE_MEMBER, Dm_Idea_Group.DISPLAY_MEMBER);
                }
                if (this.DataSet.Tables.IndexOf(Hr_Employee.DMLNV) < 0)
                {
                    DataTable taskTypeTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Hr_Employee.DMLNV, Task_Type.VALUE_MEMBER, Task_Type.DISPLAY_MEMBER);
                }
                if (this.DataSet.Tables.IndexOf(Hr_Job.DMLNV) < 0)
                {
                    DataTable hrJobTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Hr_Job.DMLNV, Hr_Job.VALUE_MEMBER, Hr_Job.DISPLAY_MEMBER);
                }
                if (this.DataSet.Tables.IndexOf(Department_Group.DMLNV) < 0)
                {
                    // Two organization conditions are joined with OR. The second one has its
                    // PR_ORGANIZATION_ID column renamed to CODE so it refers to this table's
                    // column.
                    DataTable departmentGroupTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Department_Group.DMLNV, Department_Group.VALUE_MEMBER, this.GetOrganizationFilter() + " OR " + this.GetPrOrganizationFilter().Replace("PR_ORGANIZATION_ID", "CODE"));
                }
            }
        }

        /// <summary>
        /// Builds an exclusion condition on Type. For example, viewType "X" gives Type not in
        /// ('X'). A null or empty viewType is replaced by the whole GetDefaultViewType string,
        /// which then sits inside a single pair of quotes.
        /// </summary>
        string GetAssign1Filter(string viewType = "")
        {
            if (string.IsNullOrEmpty(viewType))
            {
                viewType = GetDefaultViewType();
            }
            return ("Type not in ('" + viewType + "')");
        }

        /// <summary>
        /// Fills 35 slots with type constants and with names that Task_Process.GetName and
        /// ProjectType.GetName resolve through GARRERIAMain. The order of the assignments decides
        /// the order of the text in the result.
        /// </summary>
        string GetDefaultViewType()
        {
            string[] data = new string[35];
            data[0] = Dm_Type_Premission_Approval.V1_TASK_ASSIGN_CUSTOMER;
            data[1] = Task_Process.RejectProgress;
            data[2] = Dm_Job.JOB_2;
            data[3] = JobOfferManagement.Job_Tran_Status.CANCEL;
            data[4] = ProjectType.CUSTOMER;
            data[5] = JobOfferManagement.Job_Tran_Status.CANCEL;
            data[6] = ProjectType.INTERNAL;
            data[7] = Task_Process.Draft;
            data[8] = ProjectType.EXTERNAL;
            data[9] = Task_Process.GetName(this.GARRERIAMain, Task_Process.Draft);
            data[10] = ProjectType.CUSTOMER;
            data[11] = Task_Process.Wait;
            data[12] = ProjectType.EXTERNAL;
            data[13] = Task_Process.GetName(this.GARRERIAMain, Task_Process.Wait);
            data[14] = ProjectType.CUSTOMER;
            data[15] = Task_Process.InProgress;
            data[16] = ProjectType.EXTERNAL;
            data[17] = Task_Process.GetName(this.GARRERIAMain, Task_Process.InProgress);
            data[18] = ProjectType.CUSTOMER;
            data[19] = Task_Process.Finish;
            data[20] = ProjectType.EXTERNAL;
            data[21] = Task_Process.GetName(this.GARRERIAMain, Task_Process.Finish);
            data[22] = ProjectType.CUSTOMER;
            data[23] = Task_Process.RejectProgress;
            data[24] = ProjectType.EXTERNAL;
            data[25] = Task_Process.GetName(this.GARRERIAMain, Task_Process.RejectProgress);
            data[26] = ProjectType.CUSTOMER;
            data[27] = ProjectType.GetName(this.GARRERIAMain, ProjectType.INTERNAL);
            data[28] = ProjectType.EXTERNAL;
            data[29] = ProjectType.GetName(this.GARRERIAMain, ProjectType.CUSTOMER);
            data[30] = ProjectType.EXTERNAL;
            data[31] = ProjectType.GetName(this.GARRERIAMain, ProjectType.EXTERNAL);
            data[32] = ProjectType.CUSTOMER;
            data[33] = ProjectType.GetName(this.GARRERIAMain, ProjectType.OPERATIONAL);
            data[34] = ProjectType.CUSTOMER;
            // string.Concat joins all 35 entries in index order with no separators and treats a
            // null entry as empty.
            return string.Concat(data);
        }

        /// <summary>
        /// Picks the task visibility condition. View-all mode gives either an organization
        /// condition or none. Otherwise the result is built from the current user's EmployeeId
        /// according to type_plan and type_display.
        /// </summary>
        string GetWhereTask_Main()
        {
            if (isViewAll)
            {
                // Calling Equals on the constant means a null type_plan does not throw; it just
                // counts as not V3.
                if (ProjectType.V3.Equals(type_plan))
                {
                    // Limits rows to the organizations in the user's ListPrOrganizationID,
                    // formatted by Functions.PopulateString into the in list.
                    return string.Format("PR_ORGANIZATION_ID in ({0})", Functions.PopulateString(this.GARRERIAMain.UserInfo.ListPrOrganizationID));
                }
                else
                {
                    // An empty string adds no visibility restriction.
                    return "";
                }
            }
            else
            {
                if (ProjectType.V3.Equals(type_plan))
                {
                    if ("cus_or_emp".Equals(type_display))
                    {
                        // Matches rows where the user is the customer on a CUSTOMER or OPERATIONAL
                        // task, or the assignee on an INTERNAL or EXTERNAL task.
                        string[] data = new string[] { "(CUSTOMER_ID = '", EscapeSql(this.GARRERIAMain.UserInfo.EmployeeId), "' and Type in ('CUSTOMER', 'OPERATIONAL')) or (ASSIGN_PERSON_ID = '", EscapeSql(this.GARRERIAMain.UserInfo.EmployeeId), "' and Type in ('INTERNAL', 'EXTERNAL'))" };
                        return string.Concat(data);
                    }
                    else if ("cus_and_emp".Equals(type_display))
                    {
                        string whcmd = "CUSTOMER_ID = '" + EscapeSql(this.GARRERIAMain.UserInfo.EmployeeId) + "' and Type in ('CUSTOMER', 'OPERATIONAL')";
                        // Here the customer part and the assignee part are joined with and, not
                        // or, so a row must satisfy both at once.
                        whcmd += " and (ASSIGN_PERSON_ID = '" + EscapeSql(this.GARRERIAMain.UserInfo.EmployeeId) + "' and Type in ('INTERNAL', 'EXTERNAL'))";
                        return whcmd;
                    }
                }

                // Reached when type_plan is not V3, or when type_display is neither of the two
                // values above. The two direct conditions are extended with rows whose
                // TASK_ASSIGN_1_ID points to a CPlus_Task_Assign record where the user is the
                // customer manager (customer type) or the task-assign manager (employee type).
                string[] data2 = new string[] { "(CUSTOMER_ID = '", EscapeSql(this.GARRERIAMain.UserInfo.EmployeeId), "' and Type in ('CUSTOMER', 'OPERATIONAL')) or (ASSIGN_PERSON_ID = '", EscapeSql(this.GARRERIAMain.UserInfo.EmployeeId), "' and Type in ('INTERNAL', 'EXTERNAL')) or (TASK_ASSIGN_1_ID in (select Id from CPlus_Task_Assign where Type in ('", Dm_Type_Premission_Approval.V1_TASK_ASSIGN_CUSTOMER, "') and CUSTOMER_MANAGER_ID='", EscapeSql(this.GARRERIAMain.UserInfo.EmployeeId), "')) or (TASK_ASSIGN_1_ID in (select Id from CPlus_Task_Assign where Type in ('", Dm_Type_Premission_Approval.V1_TASK_ASSIGN_EMPLOYEE, "') and TASK_ASSIGN_1_MANAGER_ID='", EscapeSql(this.GARRERIAMain.UserInfo.EmployeeId), "'))" };
                return string.Concat(data2);
            }
        }

        /// <summary>
        /// Doubles every single quote so a value stays inside its quoted literal; for example a'b
        /// becomes a''b. Null is returned unchanged, and string.Concat then inserts it as empty,
        /// giving CUSTOMER_ID = ''.
        /// </summary>
        static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
