/*
 * Builds and runs SQL for training group plans of one plan year and keeps the results in the
 * DataTable and DataSet inherited from ObjectBase. The search methods share one query shape.
 * c_TrainingMonthSearch produces per-plan rows with month, course and first participant.
 * c_QuerySearch wraps that as a derived table joined to the group plan table and Job_Tran. Each
 * loader then appends AND clauses chosen from the public filter fields (Year_Plan, employee_id,
 * Step_Employee_Id, Status, listPrKey and the role flags), which must be set before calling
 * LoadData, LoadDataStep or CountAllData. AddNew and SetManager fill new or existing rows with
 * manager details from Job_Tran_Config_Employee_Step.GetManager.
 */
#region using

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.JobOfferManagement;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

#endregion using

namespace GARRERIA.HRMBusiness.Training.Qs_Train {

    /// <summary>
    /// The Training_Group_Plan class
    /// </summary>
    public class Training_Group_Plan : ObjectBase {

        /// <summary>
        /// Start
        /// </summary>
        public DateTime Start;

        /// <summary>
        /// End
        /// </summary>
        public DateTime End;

        /// <summary>
        /// Job_Tran_Status_Id
        /// </summary>
        public string Job_Tran_Status_Id;

        /// <summary>
        /// IsManage
        /// </summary>
        public bool IsManage;

        /// <summary>
        /// isGetManager
        /// </summary>
        public bool isGetManager;

        /// <summary>
        /// IsViewer
        /// </summary>
        public bool IsViewer;

        /// <summary>
        /// PrkeyList
        /// </summary>
        public string PrkeyList;

        /// <summary>
        /// Job_Tran_Id
        /// </summary>
        public string Job_Tran_Id;

        /// <summary>
        /// Step_Employee_Id
        /// </summary>
        public string Step_Employee_Id;

        /// <summary>
        /// listPrKey
        /// </summary>
        public string listPrKey;

        /// <summary>
        /// listEmail
        /// </summary>
        public string listEmail;

        /// <summary>
        /// emailCC
        /// </summary>
        public string emailCC;

        /// <summary>
        /// Status
        /// </summary>
        public string Status;

        /// <summary>
        /// Pr_Org
        /// </summary>
        public string Pr_Org;

        /// <summary>
        /// employee_id
        /// </summary>
        public string employee_id;

        /// <summary>
        /// Year_Plan
        /// </summary>
        public int Year_Plan;

        /// <summary>
        /// diff_cancel
        /// </summary>
        public bool diff_cancel;

        /// <summary>
        /// diff_approved
        /// </summary>
        public bool diff_approved;

        /// <summary>
        /// IsShowByStep
        /// </summary>
        public int IsShowByStep;

        /// <summary>
        /// IsNotShowByStep
        /// </summary>
        public int IsNotShowByStep;

        /// <summary>
        /// Training_Group_Plan
        /// </summary>
        /// <param name="ftsmain"></param>
        public Training_Group_Plan(GARRERIAMain ftsmain)
          : base(ftsmain, "Training_Group_Plan") {
            // The constructor runs LoadFields and then LoadData before any caller can set a public
            // field, so this first load uses Year_Plan 0 and IsViewer false; a caller wanting
            // another year sets Year_Plan and calls LoadData again.
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// LoadFields
        /// </summary>
        public override void LoadFields() {
            // The column list is rebuilt from a new list on every call, so repeated calls never
            // duplicate entries; Year_Plan and Job_Tran_Status_Id are typed Int32 and
            // Status_Pr_Org_Id Guid, matching the values AddNew and SetManager write.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Training_Group_Plan_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Org", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Organization_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Year_Plan", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Org_Contly", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Status_Id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Employee_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Pr_Org_Id", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Pr_Org", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Pr_Org_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Pr_Org_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreateDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ModifyDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreateBy", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ModifyBy", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Organization_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Title", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Position_Title_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Position_Title_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Employee_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Position_Title_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Employee_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Title_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Title_Group_Name", DbType.String, false));
            // The key column, Job_Tran_Status_Id and the four audit columns are named in
            // ExcludedFieldList as one comma-separated string.
            ExcludedFieldList = "Training_Group_Plan_Id, Job_Tran_Status_Id, CreateDate, ModifyDate, CreateBy, ModifyBy";
        }

        /// <summary>
        /// CountAllData
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable CountAllData() {
            // Returns a one-row table whose Total column counts group plans of Year_Plan that
            // belong to employee_id or are held by Step_Employee_Id, without rejected or cancelled
            // ones, then narrowed by optional filters much like LoadDataStep's; listPrKey is not
            // read here.
            DbCommand dB = null;
            string sqlCommand = string.Empty;
            // The base WHERE matches rows owned by @Employee_Id or whose Status_Employee_Id equals
            // the Status_Employee_Id parameter, which is bound to Step_Employee_Id below; every
            // later clause starts with AND so it can only narrow this condition.
            sqlCommand = $@"SELECT
                                COUNT(*) AS Total
                            FROM
                                {TableName}
                            WHERE
                                ({TableName}.Employee_Id = @Employee_Id OR {TableName}.Status_Employee_Id = {GARRERIAMain.BuildParameterName("Status_Employee_Id")})
                                AND {TableName}.Status NOT IN ('{Job_Tran_Status.REJECT}', '{Job_Tran_Status.CANCEL}') ";

            // When employee_id is set, this AND makes the owner match mandatory, so plans held by
            // the step employee but owned by someone else stop counting.
            if (!string.IsNullOrEmpty(employee_id)) {

                // Each fragment is appended with string.Join and a newline, which keeps the pieces
                // separated even when a fragment has no leading space.
                sqlCommand = string.Join("\n",new string[]
                {
                    sqlCommand,
                    $@"AND {TableName}.Employee_Id = @Employee_Id"
                });
            }
            // Managers do not count withdrawn or draft plans; diff_cancel and diff_approved are
            // read only inside this IsManage branch, so setting them without IsManage changes
            // nothing.
            if (IsManage)
            {
                sqlCommand =string.Join("\n",new string[]
                {
                    sqlCommand,
                    $@"AND {TableName}.Status NOT IN('{Job_Tran_Status.WITHDRAW}', '{Job_Tran_Status.DRAFT}')"
                });
                if (diff_cancel)
                {
                    sqlCommand = string.Join("\n", new string[]
                    {
                        sqlCommand,$@"AND {TableName}.Status NOT IN('{Job_Tran_Status.CANCEL}')"
                    });
                }
                if (diff_approved)
                {
                    sqlCommand = string.Join("\n", new string[]
                    {
                        sqlCommand,$@"AND {TableName}.Status NOT IN('{Job_Tran_Status.APPROVED}')"
                    });
                }
            }
            // An empty Status leaves every non-excluded status in the count. Example: setting
            // Status to the REJECT value yields Total 0, because the base WHERE already drops
            // rejected rows.
            if (!string.IsNullOrEmpty(Status))
            {
                sqlCommand = string.Join("\n", new string[]
                    {
                        sqlCommand,
                        c_Status()
                    });
            }

            // With a step employee, a row passes when Qs_AUTHORIZE_ORGANIZATION returns a row for
            // the same Job_Tran_Id whose list_job_config_employee_manager matches the %id% pattern
            // while the plan is held by that employee, or when that employee owns or holds the
            // plan. Example: Step_Employee_Id "E01" becomes "%E01%", which matches the list
            // "E05,E01" and also any longer id containing E01.
            if (!string.IsNullOrEmpty(Step_Employee_Id) )
            {
                
                sqlCommand = string.Join("\n", new string[]
                {
                    sqlCommand,
                    $@"AND (EXISTS (SELECT 1
                                    FROM Qs_AUTHORIZE_ORGANIZATION(@Employee_Id, @Step_Employee_Id, @Pr_Org_Contly) AS q_OGZ_Manager
                                    WHERE q_OGZ_Manager.Job_Tran_Id = {TableName}.Job_Tran_Id
                                        AND q_OGZ_Manager.list_job_config_employee_manager LIKE {GARRERIAMain.BuildParameterName("Step_Employee_Id")}
                                        AND {TableName}.Status_Employee_Id = {GARRERIAMain.BuildParameterName("Status_Employee_Id")})
                            OR {TableName}.Employee_Id = {GARRERIAMain.BuildParameterName("Status_Employee_Id")}
                            OR {TableName}.Status_Employee_Id = {GARRERIAMain.BuildParameterName("Status_Employee_Id")})"
                });
                // The role filters apply only inside the step-employee branch. IsManage with
                // IsShowByStep 1 requires an ACCEPT_NOW step listing the employee. Otherwise
                // IsNotShowByStep 1 only requires that such a step exists. When both flags are 1
                // and IsManage is set, the IsShowByStep branch wins.
                if (IsManage && IsShowByStep==1)
                {
                    sqlCommand = string.Join("\n", new string[]
                        {
                            sqlCommand,
                            c_JobConfigRoleId("ACCEPT_NOW")
                        });
                }else if (IsNotShowByStep == 1)
                {
                    sqlCommand = string.Join("\n", new string[]
                        {
                            sqlCommand,
                            c_JobConfigRoleCode("ACCEPT_NOW")
                        });
                }
            }

            // The year filter is appended last and on every path, so a Year_Plan left at 0 counts
            // only rows stored with year 0.
            sqlCommand = string.Join("\n", new string[]
                    {
                sqlCommand,
                $@"AND {TableName}.Year_Plan = @Year_Plan"
                    });

            // Every parameter is added whichever branches ran, so each name the text may refer to
            // is bound; the pattern parameters wrap Step_Employee_Id in % on both sides, while
            // Status_Employee_Id gets the bare value for exact comparison.
            dB = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand: dB,
                                          name: "Employee_Id",
                                          dbType: DbType.String,
                                          value: employee_id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand: dB,
              name: "Step_Employee_Id",
              dbType: DbType.String,
              value: "%" + Step_Employee_Id + "%");
            // Role_Employee_Id feeds c_JobConfigRoleId and Pr_Org_Contly is the third argument of
            // Qs_AUTHORIZE_ORGANIZATION; both carry the same %Step_Employee_Id% pattern.
            GARRERIAMain.DbMain.AddInParameter(dbCommand: dB,
                                         name: "Role_Employee_Id",
                                         dbType: DbType.String,
          value: "%" + this.Step_Employee_Id + "%");
            GARRERIAMain.DbMain.AddInParameter(dbCommand: dB,
                                        name: "Pr_Org_Contly",
                                        dbType: DbType.String,
        value: "%" + this.Step_Employee_Id + "%");
            GARRERIAMain.DbMain.AddInParameter(dbCommand: dB,
                                        name: "Status_Employee_Id",
                                        dbType: DbType.String,
        value: this.Step_Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand: dB,
              name: "Year_Plan",
              dbType: DbType.Int32,
              value: Year_Plan);
            GARRERIAMain.DbMain.AddInParameter(dbCommand: dB,
                                          name: "Status",
                                          dbType: DbType.String,
                                          value: Status);

            // Callers read the count from the Total column of the single returned row.
            return GARRERIAMain.DbMain.LoadDataTable(stringCommand: dB, tableName: TableName);
        }

        /// <summary>
        /// c_Status
        /// </summary>
        /// <returns></returns>
        private string c_Status() {
            // Returns an empty string for a null or empty Status, so joining it adds only a blank
            // line to the SQL.
            if (!string.IsNullOrEmpty(Status)) {
                return $@"AND {TableName}.Status = @Status";
            }
            return string.Empty;
        }

        /// <summary>
        /// c_JobConfig_EmployeeStep_ManagerId
        /// </summary>
        /// <param name="managerId"></param>
        /// <returns></returns>
        string c_JobConfig_EmployeeStep_ManagerId(string managerId ="STEP_1") {
            // Emits an exact-match clause on Status_Employee_Id when a step employee is set and an
            // empty string otherwise; the managerId argument does not change the text.
            if (!string.IsNullOrEmpty(Step_Employee_Id)) {
                return $@"AND {TableName}.Status_Employee_Id = {GARRERIAMain.BuildParameterName("Status_Employee_Id")} ";
            }
            return string.Empty;
        }

        /// <summary>
        /// c_TrainingMonthSearch
        /// </summary>
        /// <returns></returns>
        private string c_TrainingMonthSearch()
        {
            // Produces Training_Plan rows paired with each Training_Month whose Month_Value
            // contains the plan's start month as text, plus course data and one participant. The
            // month test is a CHARINDEX substring search: a plan starting in month 1 yields '1',
            // which is found in any Month_Value text containing that digit. The Course APPLY keeps
            // row number 1 per Course_Id. The participant APPLY picks the TOP 1 participant of the
            // plan with no ORDER BY.
            return $@"SELECT Training_Plan.*,Course.Course_Code,Participant.Participant_Code
                        FROM (SELECT Training_Plan.*,import_tnghS.Import_Training_Needs_Id,import_tng.Proposed_Time,training_Month.Training_Month,training_Month.Month_Name
	                        FROM Training_Plan 
	                        LEFT JOIN IMPORT_TRAINING_NEEDS_TEMP import_tnghS ON import_tnghS.Import_Training_Needs_Id = Training_Plan.Import_Training_Needs_Id
	                        LEFT JOIN IMPORT_TRAINING_NEEDS_TEMP import_tng ON import_tnghS.Import_Parent_Id  = import_tng.Import_Training_Needs_Id
	                        INNER JOIN (
		                        SELECT ls.Training_Month,ls.Month_Name FROM (
			                        SELECT m.Training_Month,m.Month_Name, dbo.GET_Split(Month_Value,',') AS Month_Value
			                        FROM Training_Month m
		                        ) AS ls WHERE CHARINDEX(CAST(MONTH(training_Plan.Start) AS nvarchar(10)), ls.Month_Value) > 0
	                        ) AS training_Month ON 1=1)
                        AS Training_Plan
                        OUTER APPLY (SELECT * FROM (SELECT ROW_NUMBER() OVER (PARTITION BY cs.Course_Id ORDER BY cs.Course_Id DESC) AS RowNumber,
			                        cs.Course_Id, cs.Course_Name, cs.Budget
		                        FROM Course cs WHERE cs.Course_Id = Training_Plan.Course_Id 
	                        ) AS tmp
	                        WHERE tmp.RowNumber = 1) AS Course
                        OUTER APPLY (SELECT tmp.Employee_Id, tmp.Participant_Code, tmp.Title_Name,tmp.Proposed_Time
	                        FROM (
		                        SELECT p.Participant_Id, p.Participant_Code, p.Employee_Id, tpP.Title_Name,p.CreateDate,p.Proposed_Time
			                        FROM PARTICIPANT p
			                        LEFT JOIN HR_Transfer_Employee_Info_Q('{JobOfferManagement.Work_Flow_Classifly.WORKING_TRANSFER_ORGANIZATION}', '', '', '', '01-01-2000', '9999-12-31', 'OB.Org_Code, ','ASC','name','')  AS hr_Employee ON p.Employee_ID = hr_Employee.ID_Field
			                        LEFT JOIN (SELECT TP.Title_Name, TP.Title_Code, TP.Title_ID FROM HR_Title_Position TP) AS tpP ON tpP.Title_ID = p.Title_Id
		                        WHERE p.Training_Group_Plan_Id = Training_Plan.Training_Group_Plan_Id
	                        ) AS tmp WHERE tmp.Participant_Id = (SELECT TOP 1 temp.Participant_Id
	                        FROM (
		                        SELECT p.Participant_Id
			                        FROM PARTICIPANT p
			                        WHERE p.Training_Group_Plan_Id = Training_Plan.Training_Group_Plan_Id
	                        ) AS temp)) AS Participant ";
        }

        /// <summary>
        /// c_QuerySearch
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        private string c_QuerySearch(string query = "")
        {
            // An empty argument uses the month search as is; LoadEmptyData and LoadDataStep pass
            // their own copy with a WHERE appended, so the derived table can be narrowed before
            // the outer join.
            if (string.IsNullOrEmpty(query))
            {
                query = c_TrainingMonthSearch();
            }
            // SELECT DISTINCT collapses the repeats created when one group plan has several
            // Training_Plan rows or matches several months, since the output columns come only
            // from the group plan and Job_Tran. TableName sits between newline-joined pieces,
            // which gives it surrounding whitespace. The Training_Group_Plan.* alias resolves
            // because the constructor passes that name as the table.
            return string.Join("\n", new string[]
            {
                @"SELECT DISTINCT
                        Training_Group_Plan.*,
                        Job_Tran.Start,
                        Job_Tran.[End]
                    FROM (",
                query,
                @") AS Training_Plan
                    INNER JOIN",
                TableName,
                @"ON Training_Group_Plan.Training_Group_Plan_Id = Training_Plan.Training_Group_Plan_Id
                    LEFT JOIN Job_Tran ON Job_Tran.Job_Tran_Id = Training_Group_Plan.Job_Tran_Id"
            });
        }

        /// <summary>
        /// c_ListPrKey
        /// </summary>
        /// <returns></returns>
        private string c_ListPrKey()
        {
            // Matches the row id against a comma-separated key list by padding both sides with
            // commas. Example: listPrKey "a,b" becomes ",a,b,"; id "b" becomes ",b," and is found,
            // while id "ab" becomes ",ab," and is not. A space after a comma keeps that key from
            // matching.
            if (!string.IsNullOrEmpty(listPrKey))
            {
                return $@"AND CHARINDEX(',' + CAST({TableName}.Training_Group_Plan_Id AS NVARCHAR(50)) + ',', ',' + @listPrKey + ',') > 0";
            }
            return string.Empty;
        }

        /// <summary>
        /// LoadEmptyData
        /// </summary>
        public override void LoadEmptyData() {
            // The inner WHERE 1 = 2 returns no rows, so this load brings back only the result
            // columns and gives DataTable its schema; LoadOtherDm then adds the lookup tables.
            string stGetDataEmpty = string.Join("\n", new string[] { c_TrainingMonthSearch(), "WHERE 1 = 2" });
            string query = $@" {c_QuerySearch(stGetDataEmpty)} ";
            DbCommand dB = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // Clearing the current table first stops rows from an earlier search from remaining
            // alongside the new fill.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand: dB, dataSet: DataSet, tableName: TableName);
            // The table is read back from DataSet by name, since the fill may have created it.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// LoadData
        /// </summary>
        public override void LoadData() {
            // Loads every group plan of Year_Plan, newest Job_Tran start first, with no employee
            // or step filter; WHERE 1 = 1 lets each later clause begin with AND.
            string query = $@" {c_QuerySearch("")} WHERE 1 = 1";
            query = string.Join("\n",new string[]
            {
                query ,
                $@"AND {TableName}.Year_Plan = @Year_Plan"
            });
            // Viewers do not see withdrawn or draft plans; other callers get every status.
            if (IsViewer)
            {
                query = string.Join("\n", new string[]
                {
                    query, $@"AND {TableName}.Status NOT IN('{Job_Tran_Status.WITHDRAW}', '{Job_Tran_Status.DRAFT}')"
                });
            }
            query = string.Join("\n", new string[]
            {
                query,
                $@"ORDER BY
				        Job_Tran.Start DESC"
            });
            DbCommand dB = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(dbCommand: dB,
                                          name: "Year_Plan",
                                          dbType: DbType.Int32,
          value: this.Year_Plan);
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand: dB, dataSet: DataSet, tableName: TableName);
            DataTable = DataSet.Tables[TableName];
            // AcceptChanges marks the freshly loaded rows unchanged, so only later edits show as
            // pending; LoadDataStep and LoadEmptyData do not call it.
            DataTable.AcceptChanges();
        }

        /// <summary>
        /// LoadDataStep
        /// </summary>
        public void LoadDataStep()
        {
            // Loads the plans visible to one employee at an approval step, or just the listed
            // plans when listPrKey is set. The base condition keeps rows held by the step employee
            // or owned by employee_id, and the inner WHERE 1 = 1 lets the derived table accept
            // further clauses.
            DbCommand dB = null;
            string query = string.Join("\n", new string[] { c_TrainingMonthSearch(), "WHERE 1 = 1" });
            query = string.Join("\n",new string[]
            {
                c_QuerySearch(query),
                "WHERE 1 = 1",
                c_ListPrKey(),
                $@"AND ({TableName}.Status_Employee_Id = {GARRERIAMain.BuildParameterName("Status_Employee_Id")} OR {TableName}.Employee_Id = @Employee_Id)"
            });
            // As in CountAllData, a set employee_id makes ownership mandatory on top of the base
            // condition.
            if (!string.IsNullOrEmpty(employee_id))
            {
                query = string.Join("\n", new string[]
                {
                    query,
                    $@"AND {TableName}.Employee_Id = @Employee_Id"
                });
            }
            // With listPrKey set, this whole block is skipped and the status, role, step and year
            // filters do not apply. Example: listPrKey "a,b" returns plans a and b of any year,
            // still subject to the ownership condition above.
            if (string.IsNullOrEmpty(listPrKey))
            {
                // IsViewer takes priority over IsManage. Unlike CountAllData, the manager branch
                // here already hides cancelled plans, and diff_approved further hides approved
                // ones.
                if (IsViewer)
                {
                    query = string.Join("\n", new string[]
                    {
                        query, $@"AND {TableName}.Status NOT IN('{Job_Tran_Status.WITHDRAW}', '{Job_Tran_Status.DRAFT}')"
                    });
                }
                else if (IsManage)
                {
                    query = string.Join("\n", new string[]
                    {
                        query, $@"AND {TableName}.Status NOT IN('{Job_Tran_Status.WITHDRAW}', '{Job_Tran_Status.DRAFT}', '{Job_Tran_Status.CANCEL}')"
                    });
                    if (diff_cancel)
                    {
                        query = string.Join("\n", new string[]
                        {
                            query, $@"AND {TableName}.Status NOT IN('{Job_Tran_Status.CANCEL}')"
                        });
                    }
                    if (diff_approved)
                    {
                        query = string.Join("\n", new string[]
                        {
                             query, $@"AND {TableName}.Status NOT IN('{Job_Tran_Status.APPROVED}')"
                        });
                    }
                }
                // Status is compared through the BuildParameterName form and binds to the Status
                // parameter added below.
                if (!string.IsNullOrEmpty(Status))
                {
                    query = string.Join("\n", new string[]
                    {
                        query, $@"AND {TableName}.Status = {GARRERIAMain.BuildParameterName("Status")} "
                    });
                }
                // Same step-employee access test and role-flag choice as in CountAllData,
                // including the %id% pattern match.
                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    query = string.Join("\n", new string[]
                    {
                        query,
                        $@"AND (EXISTS (SELECT 1
                                        FROM Qs_AUTHORIZE_ORGANIZATION(@Employee_Id, @Step_Employee_Id, @Pr_Org_Contly) AS q_OGZ_Manager
                                        WHERE q_OGZ_Manager.Job_Tran_Id = {TableName}.Job_Tran_Id
                                            AND q_OGZ_Manager.list_job_config_employee_manager LIKE {GARRERIAMain.BuildParameterName("Step_Employee_Id")}
                                            AND {TableName}.Status_Employee_Id = {GARRERIAMain.BuildParameterName("Status_Employee_Id")})
                                OR {TableName}.Employee_Id = {GARRERIAMain.BuildParameterName("Status_Employee_Id")}
                                OR {TableName}.Status_Employee_Id = {GARRERIAMain.BuildParameterName("Status_Employee_Id")})"
                    });
                    if (IsManage && IsShowByStep==1)
                    {
                        query = string.Join("\n", new string[]
                       {
                            query,
                            c_JobConfigRoleId("ACCEPT_NOW")
                       });
                    }
                    else if (IsNotShowByStep == 1)
                    {
                        query = string.Join("\n", new string[]
                       {
                            query,
                            c_JobConfigRoleCode("ACCEPT_NOW")
                       });
                    }
                }
                // The year filter lives inside the no-list branch, so a key list ignores
                // Year_Plan.
                query = string.Join("\n", new string[]
                {
                    query,
                    $@"AND {TableName}.Year_Plan = @Year_Plan"
                });
            }
            query = string.Join("\n", new string[]
            {
                query,
                $@"ORDER BY
				        Job_Tran.Start DESC"
            });
            // Parameters are bound as in CountAllData plus the key list, each one added whether or
            // not the built text refers to it.
            dB = GARRERIAMain.DbMain.GetSqlStringCommand(query);

            GARRERIAMain.DbMain.AddInParameter(dbCommand: dB,
                                          name: "Employee_Id",
                                          dbType: DbType.String,
                                          value: employee_id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand: dB,
                                          name: "@listPrKey",
                                          dbType: DbType.String,
              value: listPrKey);
            GARRERIAMain.DbMain.AddInParameter(dbCommand: dB,
              name: "Step_Employee_Id",
              dbType: DbType.String,
              value: "%" + Step_Employee_Id + "%");
            GARRERIAMain.DbMain.AddInParameter(dbCommand: dB,
              name: "Status_Employee_Id",
              dbType: DbType.String,
              value: Step_Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand: dB,
              name: "Status",
              dbType: DbType.String,
              value: Status);
            GARRERIAMain.DbMain.AddInParameter(dbCommand: dB,
                                          name: "Year_Plan",
                                          dbType: DbType.Int32,
                                          value: Year_Plan);
            GARRERIAMain.DbMain.AddInParameter(dbCommand: dB,
                          name: "Role_Employee_Id",
                          dbType: DbType.String,
                          value: "%" + this.Step_Employee_Id + "%");
            GARRERIAMain.DbMain.AddInParameter(dbCommand: dB,
                          name: "Pr_Org_Contly",
                          dbType: DbType.String,
                          value: "%" + this.Step_Employee_Id + "%");
            // The table is cleared and refilled; unlike LoadData, no AcceptChanges follows.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand: dB, dataSet: DataSet, tableName: TableName);
            DataTable = DataSet.Tables[TableName];
        }


        /// <summary>
        /// LoadOtherDm
        /// </summary>
        public override void LoadOtherDm() {
            // A set NoDanhmuc skips all lookup loading. Otherwise each lookup is fetched only when
            // DataSet lacks a table of that name, so repeated calls keep existing lookups rather
            // than reloading them.
            if (!NoDanhmuc) {
                if (DataSet.Tables.IndexOf("Training_Group_Plan_Status") < 0) {
                    DataTable Training_Group_Plan_Status = GARRERIAMain.TableManager.GetTableDefine(tableSchema: TableInfo.TableSchema,
                                                      tableName: "Training_Group_Plan_Status",
                                                      garreriaDataSet: DataSet,
                                                      customSQLCommand: "");
                }
                if (DataSet.Tables.IndexOf("Job_Tran_Job_Template") < 0) {
                    DataTable Job_Tran_Job_Template_Id = GARRERIAMain.TableManager.GetTableDefine(tableSchema: TableInfo.TableSchema,
                                                      tableName: "Job_Tran_Job_Template",
                                                      garreriaDataSet: DataSet,
                                                      customSQLCommand: "");
                }
                if (DataSet.Tables.IndexOf("Organization_Job_Template_Select") < 0) {
                    // Keeps only rows of the organization table whose Pr_Organization_ID appears
                    // in the user's comma-separated ListPrOrganizationID; for example "A,B" keeps
                    // rows A and B. Copy() means filtering reads a duplicate, not the original
                    // table.
                    var listPrOrganizationId = GARRERIAMain.UserInfo.ListPrOrganizationID.Split(',').ToList();

                    var dataRowGOT = GARRERIAMain.TablePr_Hr_Organization.Copy().AsEnumerable().Where(x => listPrOrganizationId.Contains(x.Field<string>("Pr_Organization_ID"))).ToList();

                    // CopyToDataTable throws on an empty sequence, so an empty match adds a
                    // structure-only Clone instead; either way the added table carries the
                    // organization table's name.
                    if (dataRowGOT.Any())
                    {
                        var dtTemp = dataRowGOT.CopyToDataTable();
                        dtTemp.TableName = GARRERIAMain.TablePr_Hr_Organization.TableName;
                        DataSet.Tables.Add(dtTemp);
                    }
                    else
                    {
                        DataTable dataTableClone = GARRERIAMain.TablePr_Hr_Organization.Copy().Clone();
                        DataSet.Tables.Add(dataTableClone);
                    }

                }
                if (DataSet.Tables.IndexOf("Employee_Id") < 0) {
                    // Employee lookup: employees from HR_Transfer_Employee_Info_Q, restricted by
                    // GetOrganizationFilter and by the Pr-organization filter with its
                    // Pr_Organization_ID column renamed to OB.PR_Org, joined to their position
                    // title and title group, with ID aliased as Employee_Id.
                    DataTable Employee_Id = GARRERIAMain.TableManager.GetTableDefine(tableSchema: TableInfo.TableSchema,
                                                      tableName: "Employee_Id",
                                                      garreriaDataSet: DataSet,
                                                      customSQLCommand: $@"SELECT 
                                                        	hr_employee.ID AS Employee_Id,
					                                        hr_employee.Code,
					                                        hr_employee.Name,
					                                        tp.Title_Name,hr_employee.Pr_Org_Contly,
					                                        tg.Title_Group_Name,
					                                        hr_employee.Title
				                                        FROM
					                                        HR_Transfer_Employee_Info_Q('{JobOfferManagement.Work_Flow_Classifly.WORKING_TRANSFER_ORGANIZATION}', '', '', {GetOrganizationFilter()}, '{STF.Class.c_From_Effect_TransferDate}', '{STF.Class.c_To_Effect_TransferDate}', 'Org_Code, ', 'ASC', 'name', {GetPrOrganizationFilter().Replace("Pr_Organization_ID","OB.PR_Org")}) AS hr_employee 
				                                        LEFT JOIN HR_Title_Position AS tp ON tp.Title_ID = hr_employee.Title
				                                        LEFT JOIN HR_Title_Group AS tg ON tg.Title_Group_ID = tp.Group_ID");
                }
                if (DataSet.Tables.IndexOf("Pr_Organization_Id") < 0) {
                    DataTable DataTable_PR = GARRERIAMain.TableManager.GetTableDefine(tableSchema: TableInfo.TableSchema,
                                                         tableName: "Pr_Organization_Id",
                                                         garreriaDataSet: DataSet,
                                                         customSQLCommand: "");
                }
                if (DataSet.Tables.IndexOf("Training_Month") < 0)
                {
                    // The Training_Month table from GetTraining_Month is added directly rather
                    // than through GetTableDefine.
                    DataSet.Tables.Add(Training_Month.GetTraining_Month(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("Training_Type") < 0) {
                    DataTable Training_Type = GARRERIAMain.TableManager.GetTableDefine(tableSchema: TableInfo.TableSchema,
                                                      tableName: "Training_Type",
                                                      garreriaDataSet: DataSet,
                                                      customSQLCommand: "");
                }
            }
        }

        /// <summary>
        /// AddNew
        /// </summary>
        /// <returns></returns>
        public override DataRow AddNew() {
            // Creates a draft row for the current user with a new Guid key, the current Year_Plan
            // and Job_Tran_Id, and empty organization and status fields. Job_Tran_Status_Id starts
            // at 0.
            DataRow row = DataTable.NewRow();
            row["Training_Group_Plan_Id"] = Guid.NewGuid();
            row["Employee_Id"] = GARRERIAMain.UserInfo.EmployeeId;
            row["Pr_Org"] = string.Empty;
            row["Pr_Org_Contly"] = string.Empty;
            row["Year_Plan"] = Year_Plan;
            row["Job_Tran_Id"] = Job_Tran_Id;
            row["Status"] = Job_Tran_Status.DRAFT;
            // Status_Employee_Name shows the localized LBL_MANAGER_NAME text, with the given
            // default used when no text is found.
            row["Status_Employee_Name"] = GARRERIAMain.ResourceManager.GetLocalizedText(key: "LBL_MANAGER_NAME", defaultvalue: "1");
            row["Status_Pr_Org_Id"] = new Guid();
            row["Job_Tran_Status_Id"] = 0;
            row["Status_Employee_Id"] = string.Empty;
            row["Status_Pr_Org"] = string.Empty;
            row["Status_Pr_Org_Name"] = string.Empty;
            row["Status_Pr_Org_Code"] = string.Empty;
            // With isGetManager, GetManager is asked about the current user under Job_Tran_Id. The
            // first DataTable_Info row overwrites the employee, organization and status fields and
            // sets Job_Tran_Status_Id to 1. An empty result keeps the values above, including 0.
            if (isGetManager) {
                System.Data.DataSet dt = Job_Tran_Config_Employee_Step.GetManager(this.GARRERIAMain, this.Job_Tran_Id, this.GARRERIAMain.UserInfo.EmployeeId, "", null, null);
                if (dt.Tables["DataTable_Info"].Rows.Count > 0) {
                    System.Data.DataRow row_employee = dt.Tables["DataTable_Info"].Rows[0];
                    row["Employee_Id"] = row_employee["Employee_Id"];
                    row["Employee_Name"] = row_employee["Employee_Name"];
                    row["Employee_Code"] = row_employee["Employee_Code"];
                    row["Title"] = row_employee["Title"];
                    row["Pr_Organization_ID"] = row_employee["Pr_Organization_ID"];
                    row["Pr_Organization_Name"] = row_employee["Pr_Organization_Name"];
                    row["Status_Pr_Org"] = row_employee["Status_Pr_Org"];
                    row["Status_Position_Title_Id"] = row_employee["Status_Position_Title_Id"];
                    row["Status_Pr_Org_Name"] = row_employee["Status_Pr_Org_Name"];
                    row["Status_Position_Title_Name"] = row_employee["Status_Position_Title_Name"];
                    row["Status_Pr_Org_Id"] = row_employee["Status_Pr_Org_Id"];
                    row["Job_Tran_Status_Id"] = 1;
                }
            }
            // Audit fields are stamped last. The row is appended before returning, so callers
            // receive a row already in DataTable.
            row["CreateDate"] = DateTime.Now;
            row["ModifyDate"] = DateTime.Now;
            row["CreateBy"] = GARRERIAMain.UserInfo.UserID;
            row["ModifyBy"] = GARRERIAMain.UserInfo.UserID;
            DataTable.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// c_JobConfigRoleId
        /// </summary>
        /// <param name="roleId"></param>
        /// <returns></returns>
        private string c_JobConfigRoleId(string roleId = "ACCEPT_NOW")
        {
            // The role id is written into the SQL between quotes, and both callers pass
            // ACCEPT_NOW. Employee_List is matched against the %Step_Employee_Id% pattern bound as
            // Role_Employee_Id. No step employee means an empty clause.
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                return $@"AND EXISTS (SELECT 1 FROM Job_Tran_Step jts WHERE jts.Job_Tran_Id = {TableName}.Job_Tran_Id AND jts.Role_Id = '{roleId}' AND jts.Employee_List LIKE {GARRERIAMain.BuildParameterName("Role_Employee_Id")}) ";
            }
            return string.Empty;
        }

        /// <summary>
        /// c_JobConfigRoleCode
        /// </summary>
        /// <param name="roleCode"></param>
        /// <returns></returns>
        private string c_JobConfigRoleCode(string roleCode = "ACCEPT_NOW")
        {
            // Only checks that a step with the given Role_Code exists for the plan's Job_Tran,
            // without matching any employee, unlike c_JobConfigRoleId.
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                return $@"AND EXISTS (SELECT 1 FROM Job_Tran_Step jts WHERE jts.Job_Tran_Id = {TableName}.Job_Tran_Id AND jts.Role_Code = '{roleCode}')";
            }
            return string.Empty;
        }

        /// <summary>
        /// SetManager
        /// </summary>
        /// <param name="row"></param>
        /// <param name="job_tran_id"></param>
        public void SetManager(DataRow row, string job_tran_id = "", string employee_id = "", string Pr_Org_Contly = "") {
            // Job_Tran_Status_Id is set to 1 before the lookup, so it stays 1 even when GetManager
            // finds nothing. Non-empty job_tran_id and employee_id overwrite the row first; an
            // empty argument keeps the row's existing value.
            row["Job_Tran_Status_Id"] = 1;
            if (!string.IsNullOrEmpty(job_tran_id)) {
                row["Job_Tran_Id"] = job_tran_id;
            }
            if (!string.IsNullOrEmpty(employee_id)) {
                row["Employee_Id"] = employee_id;
            }
            DataSet dt = new DataSet();
            // The lookup reads Job_Tran_Id, Employee_Id and Pr_Org back from the row after the
            // overwrites above, and passes the row itself; the new DataSet is replaced by the
            // result.
            dt = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain: this.GARRERIAMain, job_tran_id: row["Job_Tran_Id"].ToString(), employee_id: row["Employee_Id"].ToString(), row: row, pr_organization_id: row["Pr_Org"].ToString());
            // Only employee and status-organization columns are copied from the first result row;
            // name, code and title columns keep their current values, unlike AddNew.
            if (dt.Tables["DataTable_Info"].Rows.Count > 0) {
                var row_employee = dt.Tables["DataTable_Info"].Rows[0];
                row["Employee_Id"] = row_employee["Employee_Id"];
                row["Status_Pr_Org"] = row_employee["Status_Pr_Org"];
                row["Status_Pr_Org_Name"] = row_employee["Status_Pr_Org_Name"];
                row["Status_Pr_Org_Id"] = row_employee["Status_Pr_Org_Id"];
                row["Job_Tran_Status_Id"] = 1;
            }
        }
    }
}
