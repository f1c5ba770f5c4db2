/*
 * Loads, creates and routes training-need records from the Hr_Trn_Need table for an approval
 * workflow. LoadFields declares the column set. LoadData builds a parameterised query filtered by
 * the training ids in PrKeys and the current user's employee id, and can widen it with UNION ALL
 * branches for rows the user supervises. It then fills DataSet and calls LoadOtherDm to attach the
 * status and employee lookup tables. AddNew and SetManager fill a row's supervisor and
 * workflow-step columns from the first TB_RESULT row returned by
 * Job_Tran_Config_Employee_Step.GetManager. Filter fields must be set before calling LoadData,
 * because the constructor's own load runs with their defaults.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.HR.Certification
{
	public partial class Hr_Training_Need : ObjectBase
    {
        public string Employee_Id, PrKeys, UserType, Pr_Organization_Id,Job_Tran_Status_Id, Job_Tran_Id;
        public bool isGetManager, diff_cancel, diff_approved;
        /// <summary>
        /// Each of these takes effect only when greater than zero, and only inside the manager
        /// query in LoadData; if both are set, both step filters are appended.
        /// </summary>
        public int IsShowByStep, IsNotShowByStep;
        public bool isDayone =false;

        /// <summary>
        /// When true and PrKeys is non-empty, LoadData replaces its query with the UNION ALL form
        /// that also returns rows the user supervises.
        /// </summary>
        public bool isManager;
        public Hr_Training_Need(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Training_Need")
        {
            // LoadData runs here while PrKeys is still null, so the manager branch is skipped and
            // the training filter has no ids; callers set the filter fields and then reload.
            LoadFields();
            LoadData();
        }

        //Định nghĩa các cột cho table. 
        public override void LoadFields()
        {
            //Khởi tạo collection field
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Trn_Need_Id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Trn_Need_Code", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sys_User_Id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Organization_Id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Occ_Anal_Id", DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Training_Id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Supervisor_Id", DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Config_Step_Id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Type_Id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Status_Id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Config_Step_Employee_Id", DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A_Flags", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_By_User_Id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_By_Employee_Id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_By_Date", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_By_User_Id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_By_Employee_Id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_By_Date", DbType.DateTime));

            ExcludedFieldList = "Hr_Trn_Need_Id,Hr_Trn_Need_Code";
        }

        public override void LoadData()
        {
            // Clearing first keeps rows from an earlier load from mixing with the new result when
            // LoadDataSet fills the same table.
            if (DataTable.Rows.Count > 0)
            {
                DataTable.Clear();
            }
            // Excludes cancelled rows. When PrKeys is exactly empty, it also excludes the ids
            // returned by GetQueryPlanNeedByEmployee. StringUtil.GetParaStringQuery turns the
            // array into SQL text.
            string[] conds = new string[] { "Job_Tran_Status_Id", "<>", Job_Tran_Status.CANCEL, "", "Hr_Trn_Need_Id", "<>", GetQueryPlanNeedByEmployee() };
            string paraQueryPlanNeedByEmployee = GARRERIAMain.StringUtil.GetParaStringQuery(conds);

            // Each training id becomes its own parameter, so no id is spliced into the SQL text.
            // For example, PrKeys "'T01','T02'" yields the values T01 and T02 and the list
            // "@PrKey0,@PrKey1".
            List<string> prKeyValues = GetPrKeyValues();
            string prKeyList = GetPrKeyParameterNames(prKeyValues.Count);

            // The base query returns the user's own needs that are not deleted (bit 1 of a_flags
            // clear) for the listed trainings, ordered by code.
            string query = "select * from Hr_Trn_Need where (a_flags&1)=0 AND (Employee_Id =@Employee_Id)  AND Hr_Training_Id in(" + prKeyList + ")  " + paraQueryPlanNeedByEmployee  + GetQueryBySearchType()  + Getcondition() + " order by Hr_Trn_Need_Code";
            if (!GARRERIAMain.StringUtil.IsNullOrEmpty(PrKeys))
            {
                if (isManager)
                {
                    // GetParaStringQuery joins five branches: the base query; supervised rows that
                    // are not in draft; withdrawn or rejected rows; approved rows; and supervised
                    // rows of the user's own employee id. The withdrawn/rejected and approved
                    // branches are limited to the configured step unless UserType is BOD. UNION
                    // ALL keeps duplicates, so a row that matches several branches appears more
                    // than once.
                    string[] conds1 = new string[] { "", "", query, "UNION ALL", "select * from Hr_Trn_Need where Hr_Training_Id in(" + prKeyList + ") AND Supervisor_Id=@Supervisor_Id AND Job_Tran_Status_Id not in (", "'", Job_Tran_Status.DRAFT, "'", ") ", "UNION ALL", "select * from Hr_Trn_Need where Hr_Training_Id in(" + prKeyList + ") AND Supervisor_Id=@Supervisor_Id AND Job_Tran_Status_Id in (", "'", Job_Tran_Status.WITHDRAW, "'", ",", "'", Job_Tran_Status.REJECT, "'", ")", GARRERIAMain.UserType == "BOD" ? "" : "AND Job_Tran_Config_Step_Id in (" + GARRERIAMain.BuildParameterName(GARRERIAMain.Job_Tran_Config_Step_Id) + ")", "UNION ALL", "select * from Hr_Trn_Need where Hr_Training_Id in(" + prKeyList + ") AND Supervisor_Id=@Supervisor_Id AND Job_Tran_Status_Id in (", "'", Job_Tran_Status.APPROVED, "'", ")" + (GARRERIAMain.UserType == "BOD" ? "" : "AND Job_Tran_Config_Step_Id in (" + GARRERIAMain.BuildParameterName(GARRERIAMain.Job_Tran_Config_Step_Id) + ")"), "UNION ALL", "select * from Hr_Trn_Need where Hr_Training_Id in(" + prKeyList + ") AND Supervisor_Id=@Supervisor_Id AND Employee_Id = @Employee_Id" };
                    query = GARRERIAMain.StringUtil.GetParaStringQuery(conds1);

                    if (diff_cancel)
                    {
                        // JoinStr appends to the end of the text, so this OR lands in the WHERE of
                        // the last branch rather than wrapping the whole union.
                        query = GARRERIAMain.StringUtil.JoinStr(query, " or (Job_Tran_Status_Any_Id ='", Job_Tran_Status.CANCEL, "')");
                    }
                    if (diff_approved)
                    {
                        query = GARRERIAMain.StringUtil.JoinStr(query, " or (Job_Tran_Status_Any_Id ='", Job_Tran_Status.APPROVED, "')");
                    }
                    if (IsShowByStep > 0)
                    {
                        // Keeps only rows whose step-employee entry is acted on by the current
                        // user; the IsNotShowByStep block below is its negation.
                        query = GARRERIAMain.StringUtil.JoinStr(  query, " and (Job_Tran_Config_Step_Employee_Id in(select Job_Tran_Config_Step_Employee_Id from Job_Tran_Config_Employee_Step where Act_On_Employee_Id in (", "@Employee_Id", ")))");
                    }
                    if (IsNotShowByStep > 0)
                    {
                        query = GARRERIAMain.StringUtil.JoinStr(  query, " and (Job_Tran_Config_Step_Employee_Id not in(select Job_Tran_Config_Step_Employee_Id from Job_Tran_Config_Employee_Step where Act_On_Employee_Id in (", "@Employee_Id", ")))");
                    }
                }
                if (!GARRERIAMain.StringUtil.IsNullOrEmpty(Job_Tran_Status_Id))
                {
                    // Adds a second statement to the batch. It runs Pro_Find_Job_Tran with the
                    // Employee_Id field, not the logged-in user.
                    query = GARRERIAMain.StringUtil.JoinStr( query," EXEC Pro_Find_Job_Tran @Filter_Employee_Id");
                }
            }

            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // PrKeys is also passed whole; the per-id parameters below are the ones named in the
            // IN lists.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "PrKeys", DbType.String, PrKeys);
            for (int i = 0; i < prKeyValues.Count; i++)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "PrKey" + i, DbType.String, prKeyValues[i]);
            }
            // @Employee_Id is the logged-in user's id in every branch and in the step filters.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Employee_Id", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Created_By_Employee_Id", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Job_Tran_Status_Id", DbType.String, Job_Tran_Status_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Filter_Employee_Id", DbType.String, Employee_Id);

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // DataTable is re-read from the DataSet so that it points at the table LoadDataSet
            // filled.
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            string tempQuery = string.Empty;
            //Nếu có yêu cầu load danh mục
            if (!NoDanhmuc)
            {
                //Load danh mục trạng thái tiến trình.
                if (DataSet.Tables.IndexOf("Job_Tran_Status") < 0)
                {
                    // The table is copied because a DataTable can belong to only one DataSet. The
                    // IndexOf checks stop repeated loads from adding a second table with the same
                    // name, which would throw.
                    System.Data.DataTable table = Job_Tran_Status.LoadStatus3(GARRERIAMain).Copy();
                    table.TableName = "Job_Tran_Status";
                    DataSet.Tables.Add(table);
                }
                

                //Danh mục nhân viên
                if (DataSet.Tables.IndexOf("V_SysEmployee3") < 0)
                {
                    // The web shows every employee; the desktop shows only those with Enable set
                    // to 1 or null.
                    if (GARRERIAMain.IsWeb)
                    {
                        tempQuery = "Select * from V_SysEmployee";
                    }
                    else
                    {
                        tempQuery = "Select * from V_SysEmployee Where Enable = 1 or Enable is null";
                    }


                    System.Data.DataTable table = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "V_SysEmployee3", "V_SysEmployee", "Employee_Id", tempQuery);
                }
            }
        }
        public override void LoadEmptyData()
        {
            // The always-false WHERE returns the column layout with no rows, giving an empty table
            // ready for AddNew.
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand("Select * from Hr_Trn_Need Where 0 = 1");
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            //1. Lấy cấu trúc bảng lưu tạm
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            //2. Lưu vào datatable

            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }
        /// <summary>
        /// Prepares a row for its next approval step. The optional arguments override Job_Tran_Id,
        /// Employee_Id and the status when they are non-empty, and an explicit status_id wins over
        /// the DRAFT-to-CHECK mapping. The row's table needs Supervisor_User_Id and
        /// Job_Tran_Status_Any_Id columns; these are not in FieldCollection but arrive through
        /// select *.
        /// </summary>
        public void SetManager(DataRow row,string job_tran_id = "", string employee_id = "", string status_id = "") 
        {
            row["A_Flags"] = 0;

            if(!string.IsNullOrEmpty(job_tran_id))
                row["Job_Tran_Id"] = job_tran_id;
            if(!string.IsNullOrEmpty(employee_id))
                row["Employee_Id"] = employee_id;

            // APPROVED is left as it is and DRAFT becomes CHECK. For example, a draft row with an
            // empty status_id ends as CHECK, while one given a status_id ends with that value.
            if(row["Job_Tran_Status_Id"].ToString() == Job_Tran_Status.APPROVED)
            {
                row["Job_Tran_Status_Id"] = Job_Tran_Status.APPROVED;
            }
            else if(row["Job_Tran_Status_Id"].ToString() == Job_Tran_Status.DRAFT)
            {
                row["Job_Tran_Status_Id"] = Job_Tran_Status.CHECK;
            }
            
            
            if (!string.IsNullOrEmpty(status_id))
            {
                row["Job_Tran_Status_Id"] = status_id;
            }


            DataSet ds = new DataSet();
            // The whole row is passed so GetManager can read it. Its Job_Tran_Id and Employee_Id
            // are read after the overrides above.
            ds = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, row["Job_Tran_Id"].ToString(), row["Employee_Id"].ToString(),"",null,row);

            if (ds.Tables["TB_RESULT"].Rows.Count > 0)
            {
                // Only the first result row is used. Sys_User_Id fills Supervisor_User_Id, and
                // Next_Status_Id fills Job_Tran_Status_Any_Id, which the diff_cancel and
                // diff_approved filters in LoadData test. If there are no result rows, the row
                // keeps only the changes made above.
                DataRow rowM = ds.Tables["TB_RESULT"].Rows[0];
                row["Employee_Id"] = rowM["Employee_Id"];
                row["Pr_Organization_Id"] = rowM["Pr_Organization_Id"];
                row["Occ_Anal_Id"] = rowM["Occ_Anal_Id"];
                row["Job_Tran_Type_Id"] = rowM["Job_Tran_Type_Id"];
                row["Supervisor_Id"] = rowM["Supervisor_Id"];
                row["Supervisor_User_Id"] = rowM["Sys_User_Id"];
                row["Job_Tran_Config_Step_Id"] = rowM["Job_Tran_Config_Step_Id"];
                row["Job_Tran_Status_Any_Id"] = rowM["Next_Status_Id"];
                row["Job_Tran_Config_Step_Employee_Id"] = rowM["Job_Tran_Config_Step_Employee_Id"];
                row["A_Flags"] = 0;
            }
        }
        private List<string> GetPrKeyValues()
        {
            List<string> values = new List<string>();
            if (!string.IsNullOrEmpty(PrKeys))
            {
                foreach (string key in PrKeys.Split(','))
                {
                    // Trims spaces, then single quotes, and drops empty pieces, so " 'T01', ,T02 "
                    // gives T01 and T02. A null or empty PrKeys gives an empty list.
                    string prKey = key.Trim().Trim('\'');
                    if (prKey.Length > 0)
                    {
                        values.Add(prKey);
                    }
                }
            }
            return values;
        }

        private static string GetPrKeyParameterNames(int count)
        {
            string[] names = new string[count];
            for (int i = 0; i < count; i++)
            {
                names[i] = "@PrKey" + i;
            }
            return string.Join(",", names);
        }

        private string GetQueryPlanNeedByEmployee()
        {
            // The comparison is with string.Empty. A null PrKeys therefore returns no subquery,
            // while an empty one returns the ids of the user's cancelled, non-deleted needs so
            // they can be excluded.
            if(PrKeys == string.Empty)
            {
                return GARRERIAMain.StringUtil.JoinStr("select hr1.Hr_Trn_Need_Id from Hr_Trn_Need hr1 where hr1.Job_Tran_Status_Id = '" , Job_Tran_Status.CANCEL, "' and hr1.Employee_Id =@Employee_Id and(a_flags&1)=0");
            }
            return string.Empty;
        }

        public override DataRow AddNew()
        {
            DataRow newRow = base.AddNew();
            // The creation date comes from the server clock rather than the client's.
            DateTime currentTime = Functions.GetDateTimeServer(GARRERIAMain);

            if (GARRERIAMain.IsWeb)
            {
                newRow["Employee_Id"] = GARRERIAMain.UserInfo.EmployeeId;
                newRow["Created_By_Employee_Id"] = GARRERIAMain.UserInfo.EmployeeId;
            }


            newRow["Created_By_Date"] = currentTime;
            // Job_Tran_Id takes the Pr_Organization_Id field, which must be set before AddNew; the
            // web GetManager call below uses the same value.
            newRow["Job_Tran_Id"] = Pr_Organization_Id;


            DataSet dsStep = new DataSet();
            //Job_Tran_Config_Step_Id chi co ben web
            if (GARRERIAMain.IsWeb)
            {
                // Looks up the approval step for the logged-in user. The row starts as DRAFT, and
                // SetManager is what maps DRAFT to CHECK.
                dsStep = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, Pr_Organization_Id, GARRERIAMain.UserInfo.EmployeeId, "", null);

                newRow["Job_Tran_Status_Id"] = Job_Tran_Status.DRAFT;

                //lấy thông tin bước kế tiếp
                if (dsStep.Tables.Contains("TB_RESULT"))
                {
                    if (dsStep.Tables["TB_RESULT"].Rows.Count > 0)
                    {
                        newRow["Supervisor_Id"] = dsStep.Tables["TB_RESULT"].Rows[0]["Supervisor_Id"];
                        newRow["Job_Tran_Config_Step_Id"] = dsStep.Tables["TB_RESULT"].Rows[0]["Job_Tran_Config_Step_Id"];
                        newRow["Job_Tran_Config_Step_Employee_Id"] = dsStep.Tables["TB_RESULT"].Rows[0]["Job_Tran_Config_Step_Employee_Id"];
                        newRow["Hr_Training_Id"] = dsStep.Tables["TB_RESULT"].Rows[0]["Hr_Training_Id"];
                        newRow["Occ_Anal_Id"] = dsStep.Tables["TB_RESULT"].Rows[0]["Occ_Anal_Id"];
                    }
                }
            }


            // Clears every flag bit so the row passes the (a_flags&1)=0 filter in LoadData.
            newRow["a_flags"] = 0;
            return newRow;
        }
    }
}
