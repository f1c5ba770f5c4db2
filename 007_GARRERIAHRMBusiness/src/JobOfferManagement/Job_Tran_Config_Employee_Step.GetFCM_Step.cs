/*
 * Gathers push-notification device tokens and step data for a job transaction's approval workflow.
 * GetFCM_Step reads a transaction row and fetches the manager step tables through
 * GetManagerStep_ByOrder. It always collects tokens for the row's employees, and depending on the
 * current step index it also collects tokens for either that step's checkers or its approvers.
 * getStepInfo loads notification-step details with role and employee names through parameterized
 * SQL built with AddParameter. GetManager uses a system flag to pick between two GetManageNew
 * implementations.
 */
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    #region Using Area

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Linq;

    #endregion Using Area
    public partial class Job_Tran_Config_Employee_Step : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Returns a Step_FCM whose employee token is always looked up, while the checker or
        /// approver token is filled only when Step_Now selects that branch and matching rows exist.
        /// </summary>
        public static Step_FCM GetFCM_Step(GARRERIA.Base.Systems.GARRERIAMain ftsmain,DataRow Row)
        {
            Step_FCM StepFCM = new Step_FCM();
            string ListEmp = Row["Employee_Id"].ToString();
            StepFCM.Token_FCM_Reg = Fcm_User_Device.getTokenByIds(ftsmain, ListEmp);
            DataSet ds = GetManagerStep_ByOrder(ftsmain, Row["Job_Tran_Id"].ToString());
            #region Check Step_Now
            // An empty Step_Now becomes 0, which fails both branch conditions below, so only the
            // employee token is set.
            var Step_Now = !string.IsNullOrEmpty(Row["Step_Now"].ToString()) ? Convert.ToInt32(Row["Step_Now"]) : 0;
            #region Get Data_Table_Manager
            DataTable Dt_ApproveBefore = new DataTable();
            DataTable Dt_ApproveAfter = new DataTable();
            List<string> Liststring = new List<string>();
            DataTable Newdt = ds.Tables[0];//***TABLE Manager_Now[Master table for select lst By Step_Now,Max_Step]***//
            DataTable Dt_Step_Check = ds.Tables[1];//****TABLE Get By Step_ID [Step_ID is Index_Now Contains Approve by Step_Now]
            DataTable Dt_Step_Approve = ds.Tables[2];//****TABLE Manager_Approve_Step[Get by stepHead_Where_isamood == 1] With (isendapprover==0)
            // The last step is the highest Step_Index in the check table, or 2 when that table has
            // no rows. For example, indexes 2, 3 and 4 give 4, so Step_Now 3 collects checkers and
            // Step_Now 4 collects approvers.
            int Step_order_end = Dt_Step_Check.Rows.Count > 0 ? Dt_Step_Check.AsEnumerable().Select(row => Convert.ToInt32(row["Step_Index"])).Max() : 2;
            var rows_Check_Now = from row in Newdt.AsEnumerable()
                                 where row["isCheck"].ToString() == "0"
                                 select row;
            // Steps from 2 up to, but not including, the last step are checker steps. A Step_Now
            // below 2 or above the last step sets neither the checker nor the approver token.
            if (Step_Now < Step_order_end && Step_Now >= 2)//Thêm checker				
            {
                rows_Check_Now = from row in Dt_Step_Check.AsEnumerable()
                                 where Convert.ToInt32(row["Step_Index"]) == Step_Now
                                 select row;
                // When no row matches, Clone gives an empty table with the same columns, so the
                // count check below simply skips the token lookup.
                Dt_ApproveBefore = rows_Check_Now.Any() ? rows_Check_Now.CopyToDataTable() : Dt_Step_Check.Clone();
                if(Dt_ApproveBefore.Rows.Count > 0)// if has Checker
                {
                    // Duplicate employee ids are removed before being joined into the
                    // comma-separated list passed to the token lookup.
                    Liststring = Dt_ApproveBefore.AsEnumerable().Select(row => row["Employee_Checked"].ToString()).Distinct().ToList();
                    StepFCM.Token_FCM_Checker = Fcm_User_Device.getTokenByIds(ftsmain, string.Join(",", Liststring));
                }                   
            }
            else if (Step_Now == Step_order_end)//Thêm Approver
            {
                // Reached when Step_Now equals the last step, which is step 2 when the check table
                // is empty; approver rows come from the third table, matched on the same index.
                rows_Check_Now = from row in Dt_Step_Approve.AsEnumerable()
                                 where Convert.ToInt32(row["Step_Index"]) == Step_Now
                                 select row;
                Dt_ApproveAfter = rows_Check_Now.Any() ? rows_Check_Now.CopyToDataTable() : Dt_Step_Approve.Clone();
                if (Dt_ApproveAfter.Rows.Count > 0)// if has Approver
                {
                    Liststring = Dt_ApproveAfter.AsEnumerable().Select(row => row["Employee_Approved"].ToString()).Distinct().ToList();
                    StepFCM.Token_FCM_Approver = Fcm_User_Device.getTokenByIds(ftsmain, string.Join(",", Liststring));
                }
            }
            #endregion Get Data_Table_Manager
            #endregion Check Step_Now
            return StepFCM;
        }
        /// <summary>
        /// Returns an empty table named getStepInfo unless both the step employee id and the step
        /// key are non-empty. Otherwise it loads the matching notification-step rows with role
        /// details and the employee's name and parent code.
        /// </summary>
        public static DataTable getStepInfo(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string step_employee_id,string fr_key_step)
        {
            DataTable dt_re = new DataTable("getStepInfo");
            #region get data
            if (!string.IsNullOrEmpty(step_employee_id))
            {
                if (!string.IsNullOrEmpty(fr_key_step))
                {
                    string[] SqlMessage = new string[10];
                    // Step_index comes back as an empty string literal. Database names are
                    // concatenated into the SQL text, while the filter values are passed as
                    // parameters.
                    SqlMessage[0] = " SELECT JTS.Fr_key_step as Step_id,JTS.Employee_ID,'' as Step_index,JTS.Jobroleid,JTR.Jobrole_details,M.ID[key],M.EmployeeName[name],M.OrgContlyID[employee_parent_code] FROM [" + Global.TableHR + "].[dbo].[Job_Tran_New_Noti_Step] JTS ";
                    SqlMessage[1] = " LEFT JOIN [" + Global.TableHR + "].[dbo].[Job_Tran_New_Role] JTR ON JTS.Jobroleid= JTR.Jobroleid ";
                    // The employee table sits in a master database whose name is derived from the
                    // module and the data year.
                    SqlMessage[2] = " LEFT JOIN [" + Global.get_FTSPMSMASTER(ftsmain.Global_Mod, ftsmain.Data_Year) + "].[dbo].[Employee] M ON JTS.Employee_id = M.ID ";
                    SqlMessage[3] = " WHERE 1=1 ";
                    SqlMessage[4] = " AND JTS.Step_Employee_Id = @Step_Employee_Id";
                    SqlMessage[5] = " AND JTS.Fr_key_step = @Fr_key_step ";
                    SqlMessage[6] = " ORDER BY JTS.Contly_ID,M.ID";
                    string SqlCmdString = String.Concat(SqlMessage);
                    DbCommand dbcmd = ftsmain.DbMain.GetSqlStringCommand(SqlCmdString);
                    AddParameter(dbcmd, "@Step_Employee_Id", step_employee_id);
                    AddParameter(dbcmd, "@Fr_key_step", fr_key_step);
                    dt_re = ftsmain.DbMain.LoadDataTable(dbcmd, "getStepInfo");
                }
            }
            #endregion get data
            return dt_re;
        }
        private static void AddParameter(DbCommand dbcmd, string name, object value)
        {
            DbParameter parameter = dbcmd.CreateParameter();
            parameter.ParameterName = name;
            // A null value is sent to the database as DBNull.Value.
            parameter.Value = value ?? DBNull.Value;
            dbcmd.Parameters.Add(parameter);
        }
        public static DataSet GetManager(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string job_tran_id, string employee_id, string pr_org_Contly = "", Dictionary<int, eStep> eStepdic = null, DataRow nrow = null)
        {
            DataSet dt = new DataSet();
            Boolean isAdvanceStep = false;
            try
            {
                // A missing or unconvertible flag throws here and the exception is swallowed,
                // leaving the non-advanced path.
                isAdvanceStep = Convert.ToBoolean(ftsmain.SystemVars["isAdvanceStep"]);
            }
            catch (Exception)
            {
            }
            if (isAdvanceStep)
            {
                // The advanced path passes an empty org code and no step dictionary, so
                // pr_org_Contly and eStepdic only reach the other implementation.
                dt = Job_Tran_New.Job_Tran_Step.GetManageNew(ftsmain, job_tran_id, employee_id, "", null, nrow);
            }
            else
            {
                dt = GetManageNew(ftsmain, job_tran_id, employee_id, pr_org_Contly, eStepdic, nrow);
            }
            return dt;
        }
    }
}
