/*
 * Works out which employees take part in the next approval step of a leave record, loads them from
 * HR_EMPLOYEE and tags each with a role in its CONTENT column. It also deletes a leave record
 * after a security and ID check, and builds select text over HR_EMPLOYEE_LEAVE_ABOUT_NEW filtered
 * by status and, in one case, by process. GetApprove reads the step configuration through
 * Job_Tran_Config.GetManager, then runs one parameterised query. The two string builders return an
 * empty string unless Step_Employee_Id is set.
 */
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_New : GARRERIA.Base.Classes.ObjectBase
    {
        #region ================== Get data ==================
        /// <summary>
        /// Picks approvers by step. With NEXT_STEP 0 it uses the record's MANAGER_NOTE, or
        /// FINAL_EMPLOYEE_ID when that is blank. With a step below the highest LEVEL_STEP it uses
        /// the department managers set for that step. At the highest step it uses the CONTENT_SET
        /// employees. A negative step, or one past the maximum, adds nobody, so only the status
        /// value is looked up.
        /// </summary>
        private DataTable GetApprove(DataRow pRow)
        {
            int Next_Step;
            var Status_ = pRow["STATUS_ID"].ToString();
            // A blank NEXT_STEP is treated as the first step, 0.
            if (!String.IsNullOrEmpty(pRow["NEXT_STEP"].ToString())) Next_Step = Convert.ToInt32(pRow["NEXT_STEP"]); else Next_Step = 0;
            var Content = string.Empty;
            var ds = Job_Tran_Config.GetManager(GARRERIAMain, pRow["ACTION_CATEGORY"].ToString(), Status_);

            List<string> Step_DeptMan_Ids = new List<string>();
            List<string> Step_DeptPer_Ids = new List<string>();

            var data_Config = ds.Tables["APPROVE_CONFIG"];
            var data_Content_Set = ds.Tables["CONTENT_SET"];
            // With no config rows the maximum defaults to 1, so step 0 still takes the manager
            // branch and step 1 takes the CONTENT_SET branch.
            var max_level = data_Config.Rows.Count > 0 ? data_Config.AsEnumerable().Select(x => Convert.ToInt32(x["LEVEL_STEP"])).Max() : 1;

            if (Next_Step < max_level && Next_Step >= 0)
            {
                if (Next_Step == 0)
                {
                    if (!String.IsNullOrEmpty(pRow["MANAGER_NOTE"].ToString()))
                    {
                        Content = pRow["MANAGER_NOTE"].ToString();
                        Step_DeptMan_Ids.Add(pRow["MANAGER_NOTE"].ToString());
                    }
                    else
                    {
                        Content = pRow["FINAL_EMPLOYEE_ID"].ToString();
                        Step_DeptMan_Ids.Add(pRow["FINAL_EMPLOYEE_ID"].ToString());
                    }
                }
                else
                {
                    // Levels are compared as strings, so LEVEL_STEP "2" matches Next_Step 2. Rows
                    // without a manager id are dropped, and two managers A and B become "A;B".
                    Step_DeptMan_Ids = data_Config.AsEnumerable().Where(mRow => mRow["LEVEL_STEP"].ToString() == Next_Step.ToString() && !String.IsNullOrEmpty(mRow["DEPARTMENT_MANAGER_ID"].ToString())).Select(x => x["DEPARTMENT_MANAGER_ID"].ToString()).ToList();
                    Content = string.Join(";", Step_DeptMan_Ids);
                }                
            }
            else if (Next_Step == max_level)
            {
                Step_DeptPer_Ids = data_Content_Set.AsEnumerable().Select(x => x["EMPLOYEE_ID"].ToString()).ToList();
                Content = string.Join(";", Step_DeptPer_Ids);
            }

            if (!String.IsNullOrEmpty(Content))
            {
                // The status id is appended as one more item. For example, managers "A;B" with
                // status S give "A;B;S", and an employee whose id equals S is later marked
                // STATUS_CANCEL.
                Content = (Content + ";" + Status_);
            }
            else
            {
                Content = Status_;
            }

            // GARRERIA_SPLIT turns the semicolon list into rows, so one string parameter carries
            // any number of ids.
            var sqlstring = $@"select * from [HR_EMPLOYEE] where [EMPLOYEE_ID] in (select item from dbo.GARRERIA_SPLIT(@STEP_EMPLOYEE_IDS,';'))";

            var db_Command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            GARRERIAMain.DbMain.AddInParameter(db_Command, "@STEP_EMPLOYEE_IDS", DbType.String, Content);

            var data = GARRERIAMain.DbMain.LoadDataTable(db_Command, "HR_EMPLOYEE");

            // Only one id list is filled per call, so every row not matching the status gets that
            // list's tag. When both lists are empty, rows are left untagged.
            foreach (DataRow row in data.Rows)
            {
                if (row["EMPLOYEE_ID"].ToString() == Status_)
                {
                    row["CONTENT"] = "STATUS_CANCEL";
                }else if(Step_DeptMan_Ids.Count > 0)
                {
                    row["CONTENT"] = "DEPT_MAN";
                }else if(Step_DeptPer_Ids.Count > 0)
                {
                    row["CONTENT"] = "DEPT_PER";
                }
            }
            return data;
        }
        #endregion

        /// <summary>
        /// Checks rights, validates the id when CheckIdStruct is set, deletes the row by ID in the
        /// database, then removes the cached row and accepts changes.
        /// </summary>
        public override void DeleteInData(object id)
        {
            DbTransaction dbTran = null;
            try
            {
                //Kiem tra quyen xoa.
                if (GARRERIAMain.SystemVars.GetSystemVar("AUTHORIZE_MODE").ToString() == "1")
                {
                    // AUTHORIZE_MODE "1" requires the delete right; any other value checks update
                    // and edit rights instead.
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, Base.Classes.DataAction.DeleteAction);
                }
                else
                {
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, Base.Classes.DataAction.UpdateAction, Base.Classes.DataAction.EditAction);
                }
                //Kiem tra cau truc Id
                try
                {
                    if (CheckIdStruct) ValidateDelete(GetRowWithID(id), TableNameOrig, id.ToString());
                }
                catch (Base.Systems.GARRERIAException fe)
                {
                    // Validation failures are rethrown with the ID_DELETE code and the original
                    // exception id, without the inner exception.
                    throw new Base.Systems.GARRERIAException(null, fe.ExceptionID, TableNameOrig, IdField, "ID_DELETE");
                }
                catch (Exception ex)
                {
                    throw new Base.Systems.GARRERIAException(ex, string.Empty, TableNameOrig, IdField, ex.Source);
                }
                //Detete row
                if (GARRERIAMain.IsMultiSite) mDataLog.RejectChanges();
                var sql = "delete from HR_EMPLOYEE_LEAVE_ABOUT_NEW where ID = @ID";
                var db_Command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(db_Command, "@ID", IdFieldType, id);
                var deleterow = GARRERIAMain.DbMain.ExecuteNonQuery(db_Command);
                // The cached row is looked up after the database delete. A missing row is ignored,
                // and Delete is skipped when the row is already marked deleted.
                DataRow deletingRow = GetRowWithID(id);
                if ((deletingRow != null))
                {
                    if ((deletingRow.RowState != DataRowState.Deleted)) deletingRow.Delete();
                }
                //Commit database
                AcceptChanges();
            }
            catch (Exception ex)
            {
                try
                {
                    dbTran.Rollback();
                }
                catch (Exception)
                {
                }
                // The error is handed to the exception manager with the table and id field, then
                // rethrown to the caller.
                GARRERIAMain.ExceptionManager.HandlingDbException(ex, DataTable, TableNameOrig, IdField);
                throw;
            }
        }
        private string GetWaitingEmployess(string Status_Id = "ACCEPT_NOW")
        {
            if (!String.IsNullOrEmpty(Step_Employee_Id))
            {
                // Single quotes are doubled, so a status O'X becomes O''X inside the N'' literal;
                // a null status filters on an empty string.
                return "select * from [HR_EMPLOYEE_LEAVE_ABOUT_NEW] where [STATUS_ID] = N'" + (Status_Id ?? string.Empty).Replace("'", "''") + "'";
            }
            return string.Empty;
        }
        private string GetAccceptEmployeeNew(string Status_Id = "ACCEPT_NOW")
        {
            if (!String.IsNullOrEmpty(Step_Employee_Id))
            {                
                // The five parts join into a select with STATUS_ID = N'status' and PROCESS_ID =
                // N'process', with quotes doubled in both values.
                var arr1 = new String[5];
                arr1[0] = "select * from [HR_EMPLOYEE_LEAVE_ABOUT_NEW] where [STATUS_ID] = N'";
                arr1[1] = (Status_Id ?? string.Empty).Replace("'", "''");
                arr1[2] = "' and [PROCESS_ID] = N'";
                // Process_Id comes from the main object cast to GARRERIAMainBase; a null value
                // yields an empty process filter.
                arr1[3] = (Convert.ToString(((GARRERIA.Base.Systems.GARRERIAMainBase)(GARRERIAMain)).Process_Id) ?? string.Empty).Replace("'", "''");
                arr1[4] = "'";
                return String.Concat(arr1);
            }
            return string.Empty;
        }
    }
}
