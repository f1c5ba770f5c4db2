/*
 * Loads, filters and prepares contract evaluation rows for a job transaction workflow, and builds
 * new draft rows. Each load method starts from the Def.CONTRACT_EVALUATION_MANAGEMENT query and
 * appends " AND ..." conditions. It runs the query through GARRERIAMain.DbMain, empties the
 * DataSet table named TableName, refills it and points DataTable at it. Public fields such as
 * Job_Tran_Status_Id, PrKeys, Start_Date, End_Date, UserType, Pr_Organization_Id and
 * Contract_Evaluation_Kpi_Status are the filter inputs and must be set before LoadData or
 * LoadDataByStep runs. LoadOtherDm adds lookup tables to the same DataSet, and the KPI helpers
 * pick KPI rows by step or by contract.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.HRMBusiness.Hrm_Job;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public class Hr_Employee_Contract_Evaluation : ObjectBase
    {
        /// <summary>
        /// Written into each row that AddNew creates; the load methods do not filter on it.
        /// </summary>
        public string Employee_Id = string.Empty;
        /// <summary>
        /// Start_Date and End_Date bound the date window used when PrKeys is empty; both default to
        /// today's date.
        /// </summary>
        public DateTime Start_Date = DateTime.Today;
        public DateTime End_Date = DateTime.Today;
        /// <summary>
        /// Key list; when non-empty, an h.Pr_Key IN filter built by Functions.PopulateString
        /// replaces the date window entirely.
        /// </summary>
        public string PrKeys = string.Empty;
        /// <summary>
        /// Compared with Dm_Employee_Position_Level values in LoadDataByStep; a value other than
        /// DEPARTMENT_HEAD or RECRUITMENT adds no role condition there.
        /// </summary>
        public string UserType = string.Empty;
        /// <summary>
        /// Applied only by LoadDataByStep, and only when UserType is RECRUITMENT.
        /// </summary>
        public string Pr_Organization_Id = string.Empty;
        public string Job_Tran_Status_Id = string.Empty;
        /// <summary>
        /// LoadData compares it with Evaluation_Type_Id.IS_EVALUATED and IS_EVALUATING; any other
        /// non-empty value falls into the exclusion branch.
        /// </summary>
        public string Contract_Evaluation_Kpi_Status = string.Empty;
        /// <summary>
        /// Passed to the step permission lookup in LoadDataByStep and stamped on new rows by
        /// AddNew.
        /// </summary>
        public string Job_Tran_Id = Dm_Job_Tran.CONTRACT_EVALUATION;
        #region ************Constructor**********
        /// <summary>
        /// With isempty false, LoadData runs inside the constructor, so it sees only the field
        /// initializer defaults: today's date window and no status or key filter. LoadFields runs
        /// in both cases.
        /// </summary>
        public Hr_Employee_Contract_Evaluation(GARRERIAMain ftsmain, bool isempty)
          : base(ftsmain, "Hr_Employee_Contract_Evaluation")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Same as the first constructor, but NoDanhMuc is passed on to the base constructor;
        /// LoadOtherDm skips its lookup tables when NoDanhmuc is true.
        /// </summary>
        public Hr_Employee_Contract_Evaluation(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
          : base(ftsmain, "Hr_Employee_Contract_Evaluation", NoDanhMuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        #endregion

        #region ************ Database Description Information *******

        public override void LoadFields()
        {
            // The list is rebuilt on every call, so calling LoadFields again replaces the entries
            // instead of duplicating them.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contract_Evaluation_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Evaluation_Type_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Effective_Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contract_Evaluation_Form_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Kpi_Point_F1", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Kpi_Point_F2", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Kpi_Point_F3", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Kpi_Point_F4", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Editor_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Creator_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Edited_Stamp", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_Stamp", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Status_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Id", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sent_User_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sent_Date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approved_Employee_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Checked_Employee_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Comment_", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Done_By_User_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Done_By_Employee_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Done_By_User_Date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Work_Flow_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Edit_Tran_Step_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Key", DbType.String, false));
            // Contract_Evaluation_Id is the only column named in ExcludedFieldList.
            ExcludedFieldList = "Contract_Evaluation_Id";
        }
        #endregion

        #region ************ Function **************
        public override void LoadData()
        {

            // Every later fragment starts with " AND", so this base query must already end inside
            // a WHERE clause.
            string SQLText = Def.CONTRACT_EVALUATION_MANAGEMENT;
            // Cap nhat dieu kien neu co
            if (!string.IsNullOrEmpty(Job_Tran_Status_Id))
            {
                // The placeholder and the parameter bound further down use the same test, so the
                // SQL text and the command parameters always match.
                SQLText = SQLText + " AND h.Job_Tran_Status_Id = @Job_Tran_Status_Id ";
            }
            if (!string.IsNullOrEmpty(PrKeys))
            {
                // PrKeys takes precedence: when keys are given, no date condition is added.
                SQLText = SQLText + " AND h.Pr_Key IN " + Functions.PopulateString(PrKeys) + " ";
            }
            else
            {
                // A row matches if any of its four dates falls in the window. For example, with
                // Start_Date 1 March and End_Date 31 March, a row with Sent_Date 15 March is
                // returned even if its Effective_Date is in February.
                SQLText = string.Concat(new string[] {
                    SQLText,
                    " AND ((h.Effective_Date BETWEEN ", Functions.ParseDate(Start_Date), " AND ", Functions.ParseDate(End_Date),
                    ") OR (h.Start_Date BETWEEN ", Functions.ParseDate(Start_Date), " AND ", Functions.ParseDate(End_Date),
                    ") OR (h.End_Date BETWEEN ", Functions.ParseDate(Start_Date), " AND ", Functions.ParseDate(End_Date),
                    ") OR (h.Sent_Date BETWEEN ", Functions.ParseDate(Start_Date), " AND ", Functions.ParseDate(End_Date),
                    ")) "
                });
            }

            // Lay trang thai do bai kiem tra KPI tra ve
            if (!string.IsNullOrEmpty(Contract_Evaluation_Kpi_Status))
            {
                // Neu da danh gia xong
                if (Contract_Evaluation_Kpi_Status == Evaluation_Type_Id.IS_EVALUATED)
                {
                    // A fully evaluated row means an approved one. This adds a second status
                    // condition, so pairing it with a different Job_Tran_Status_Id gives an empty
                    // result.
                    SQLText = SQLText + " AND h.Job_Tran_Status_Id = '" + Job_Tran_Status.APPROVED + "' ";
                }
                else if (Contract_Evaluation_Kpi_Status == Evaluation_Type_Id.IS_EVALUATING)
                {
                    // "Evaluating" means the row is in the CHECK, CHECKED or WITHDRAW status.
                    SQLText = string.Concat(new string[] {
                        SQLText,
                        " AND h.Job_Tran_Status_Id IN ('", Job_Tran_Status.CHECK,
                        "', '", Job_Tran_Status.CHECKED,
                        "', '", Job_Tran_Status.WITHDRAW,
                        "') "
                    });
                }
                else
                {
                    // Any other non-empty status value keeps every row except withdrawn and
                    // cancelled ones.
                    SQLText = string.Concat(new string[] {
                        SQLText,
                        " AND h.Job_Tran_Status_Id NOT IN ('", Job_Tran_Status.WITHDRAW,
                        "','", Job_Tran_Status.CANCEL,
                        "') "
                    });
                }
            }


            if (!string.IsNullOrEmpty(Condittion))
            {
                // Condittion comes from the base class; each "@HH" in it is rewritten to the alias
                // h used by the base query.
                SQLText = SQLText + " AND " + Condittion.Replace("@HH", "h");
            }

            // Appended last, so every filter above must be added before this line.
            SQLText = SQLText + " ORDER BY h.Employee_Id";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQLText);
            if (!string.IsNullOrEmpty(Job_Tran_Status_Id))
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Job_Tran_Status_Id", DbType.String, Job_Tran_Status_Id);
            }
            // Clearing first keeps rows from an earlier load out of the refilled table.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // DataTable is reassigned after every load so it refers to the table LoadDataSet
            // filled.
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Load Data theo WorkFlow OR In_Evaluation_Kpi_Step
        /// </summary>
        public void LoadDataByStep()
        {
            // Outside the web host this method does nothing, and DataTable keeps whatever it held
            // before.
            if (GARRERIAMain.IsWeb)
            {
                string Step_Status_PrKey = string.Empty;
                string sqlText;
                // Lay cac buoc hien thi
                if (UserType == Dm_Employee_Position_Level.RECRUITMENT)
                {
                    // Step permissions for the logged-in employee; list_frkey_step holds the step
                    // keys that employee may see and drives the Status_Step_Pr_Key filter below.
                    JobOfferManagement.Job_Tran_Config_Employee_Step.Step_Permission Step_Permission = Job_Tran_Config_Employee_Step.getStep_Permission(GARRERIAMain, GARRERIAMain.UserInfo.EmployeeId, Job_Tran_Id, Evaluation_Type_Id.IN_EVALUATION_KPI_STEP);
                    Step_Status_PrKey = Step_Permission.list_frkey_step;
                    // The permission table is added only when no table named
                    // Evaluation_Type_Id.IN_EVALUATION_KPI_STEP is in the DataSet yet.
                    if (DataSet.Tables.IndexOf(Evaluation_Type_Id.IN_EVALUATION_KPI_STEP) < 0)
                    {
                        DataSet.Tables.Add(Step_Permission.step_Permission);
                    }
                }

                sqlText = Def.CONTRACT_EVALUATION_MANAGEMENT;
                // neu la UserType = Recruitment
                switch (UserType)
                {
                    // Department heads see only rows whose Employee_Id equals their own employee
                    // id, bound below as @Employee_Id.
                    case Dm_Employee_Position_Level.DEPARTMENT_HEAD:
                        sqlText = sqlText + " AND h.Employee_Id = @Employee_Id ";
                        break;
                    case Dm_Employee_Position_Level.RECRUITMENT:
                        // Recruitment users never see withdrawn rows.
                        sqlText = sqlText + " AND h.Job_Tran_Status_Id <> '" + Job_Tran_Status.WITHDRAW + "'";
                        // Cập nhật điều kiện Pr_Organization_Id
                        if (!string.IsNullOrEmpty(Pr_Organization_Id))
                        {
                            sqlText = sqlText + " AND h.Pr_Organization_Id = @Pr_Organization_Id ";
                        }
                        if (!string.IsNullOrEmpty(Step_Status_PrKey))
                        {
                            sqlText = sqlText + " AND h.Status_Step_Pr_Key IN " + Functions.PopulateString(Step_Status_PrKey);
                        }
                        else
                        {
                            // 1<>1 is always false, so a recruitment user with no permitted steps
                            // gets no rows at all rather than every row.
                            sqlText = sqlText + " AND 1<>1";
                        }
                        break;
                }

                // Cập nhật điều kiện trạng thái nếu có
                if (!string.IsNullOrEmpty(Job_Tran_Status_Id))
                {
                    sqlText = sqlText + " AND h.Job_Tran_Status_Id = @Job_Tran_Status_Id ";
                }
                if (!string.IsNullOrEmpty(PrKeys))
                {
                    sqlText = sqlText + " AND h.Pr_Key IN " + Functions.PopulateString(PrKeys) + " ";
                }
                else
                {
                    sqlText = string.Concat(new string[] {
                        sqlText,
                        " AND ((h.Effective_Date BETWEEN ", Functions.ParseDate(Start_Date), " AND ", Functions.ParseDate(End_Date),
                        ") OR (h.Start_Date BETWEEN ", Functions.ParseDate(Start_Date), " AND ", Functions.ParseDate(End_Date),
                        ") OR (h.End_Date BETWEEN ", Functions.ParseDate(Start_Date), " AND ", Functions.ParseDate(End_Date),
                        ") OR (h.Sent_Date BETWEEN ", Functions.ParseDate(Start_Date), " AND ", Functions.ParseDate(End_Date),
                        ")) "
                    });
                }

                // Cập nhật điều kiện nếu cần
                if (!string.IsNullOrEmpty(Condittion))
                {
                    sqlText = sqlText + " AND " + Condittion.Replace("@HH", "h");
                }
                // Them OrderBy
                sqlText = sqlText + " ORDER BY h.Employee_Id";
                #region ************ Load DataSet
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
                // These checks repeat the switch and the organization test above, so each
                // placeholder gets exactly one parameter.
                if (UserType == Dm_Employee_Position_Level.DEPARTMENT_HEAD)
                {
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "Employee_Id", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
                }
                else if (UserType == Dm_Employee_Position_Level.RECRUITMENT && !string.IsNullOrEmpty(Pr_Organization_Id))
                {
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "Pr_Organization_Id", DbType.String, Pr_Organization_Id);
                }
                if (!string.IsNullOrEmpty(Job_Tran_Status_Id))
                {
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "Job_Tran_Status_Id", DbType.String, Job_Tran_Status_Id);
                }
                if (DataSet.Tables[TableName] != null)
                {
                    DataSet.Tables[TableName].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                #endregion
            }
        }

        public override void LoadEmptyData()
        {
            // Uses Def.EMPTY_CONTRACT_EVALUATION_MANAGEMENT instead of the filtered query, then
            // loads the lookup tables so a form has its lists when it creates rows.
            string sqlText = Def.EMPTY_CONTRACT_EVALUATION_MANAGEMENT;
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadDataByID(object idvalue)
        {
            // None of the filter fields apply here. idvalue is turned into a string and passed
            // through PopulateString, the same call used for the PrKeys list; a null idvalue
            // throws before any query runs.
            string sqlText = Def.CONTRACT_EVALUATION_MANAGEMENT + " AND h.Pr_Key IN " + Functions.PopulateString(idvalue.ToString());
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public void LoadDataByContractID(string contract_prkeys)
        {
            // Selects by Contract_Pr_Key and ignores the filter fields; unlike LoadDataByID, it
            // does not call LoadOtherDm.
            string sqlText = Def.CONTRACT_EVALUATION_MANAGEMENT + " AND h.Contract_Pr_Key IN " + Functions.PopulateString(contract_prkeys);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is added only when no table with that name exists, so repeated
            // loads reuse the first copy. Copies are added because a DataTable can belong to only
            // one DataSet.
            if (!NoDanhmuc)
            {
                // Load Status
                if (DataSet.Tables.IndexOf("Dm_Job_Tran_Status3") < 0)
                {
                    var dmStatus = Job_Tran_Status.LoadStatus3(GARRERIAMain).Copy();
                    // The rename makes the IndexOf check above find this table on later calls.
                    dmStatus.TableName = "Dm_Job_Tran_Status3";
                    DataSet.Tables.Add(dmStatus);
                }
                // Load Đánh giÁ
                if (DataSet.Tables.IndexOf("Dm_Evaluation_KPI_Results") < 0)
                {
                    // The check only prevents a second add if the copied table is already named
                    // Dm_Evaluation_KPI_Results, and likewise for Dm_Organization below.
                    DataSet.Tables.Add(Evaluation_Type_Id.Evaluation_KPI_Results(GARRERIAMain).Copy());
                }
                // Load Bộ Phận
                if (DataSet.Tables.IndexOf("Dm_Organization") < 0)
                {
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
            }
        }
        /// <summary>
        /// Thêm mặc định khi thêm mới
        /// </summary>
        public override DataRow AddNew()
        {
            // The base class creates the row; the lines that follow fill in defaults for a new
            // evaluation.
            DataRow Row = base.AddNew();
            Row["Employee_Id"] = Employee_Id;
            // Creator and editor are set to the employee id, while Done_By_User_Id below uses the
            // user id.
            Row["Creator_Id"] = GARRERIAMain.UserInfo.EmployeeId;
            Row["Editor_Id"] = GARRERIAMain.UserInfo.EmployeeId;
            Row["Created_Stamp"] = DateTime.Now;
            Row["Edited_Stamp"] = DateTime.Now;
            Row["Job_Tran_Id"] = Job_Tran_Id;
            // New evaluations start with Status_Id 1 and the DRAFT job transaction status.
            Row["Status_Id"] = 1;
            Row["Job_Tran_Status_Id"] = Job_Tran_Status.DRAFT;
            Row["Done_By_User_Id"] = GARRERIAMain.UserInfo.UserID;
            return Row;
        }

        #endregion

        #region *************Emai*********
        public void SendEmailStep(DataRow RowJob, DataRow Row, string TemplateId)
        {
            // The template is built from this row's Pr_Key. Sending is left to
            // Job_Tran_Config_Employee_Step.SendEmailStep, which receives the workflow row, this
            // row, the template and TemplateId.
            TemplateHtm Template = new Rpt_Emai_Hr_Employee_Tardiness_Leave_Early(GARRERIAMain, Row["Pr_Key"]);
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowJob, Row, Template, TemplateId);
        }
        #endregion

        public DataTable GetKPI_By_StepID(DataTable Dm_KPI, int step_id)
        {
            // The result has only two string columns, so Dm_KPI must contain Step_Ids, KPI_Pr_Key
            // and KPI_Description columns.
            DataTable KPI_New = new DataTable();
            DataColumn colKPI_Pr_Key = KPI_New.Columns.Add("KPI_Pr_Key", typeof(string));
            DataColumn colKPI_Description = KPI_New.Columns.Add("KPI_Description", typeof(string));

            foreach (DataRow rowSrc in Dm_KPI.Rows)
            {
                // Step_Ids is split on commas and semicolons and each part is trimmed. For
                // example, "1, 3;5" matches step_id 3 but not 4. Only the exact text "ALL" matches
                // every step, and an empty Step_Ids matches none.
                if (Array.Exists(rowSrc["Step_Ids"].ToString().Split(new char[] { ',', ';' }), s => s.Trim() == step_id.ToString()) || rowSrc["Step_Ids"].ToString() == "ALL")
                {
                    DataRow rowDest = KPI_New.NewRow();
                    // Values are read from the source row by the same column names as the new
                    // table.
                    rowDest[colKPI_Pr_Key] = rowSrc[colKPI_Pr_Key.ColumnName];
                    rowDest[colKPI_Description] = rowSrc[colKPI_Description.ColumnName];
                    KPI_New.Rows.Add(rowDest);
                }
            }
            return KPI_New;
        }
        public DataTable GetKPI_By_Condition(string pr_key_contract, string position_id, DateTime effective_date)
        {
            // Both values are sent as parameters: pr_key_contract matches Contract_Pr_Key and
            // position_id matches Pr_Key.
            string sqlText = "SELECT * FROM Hr_Contract_Position_KPI h WHERE h.Contract_Pr_Key = @Contract_Pr_Key AND h.Pr_Key = @Pr_Key ";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Contract_Pr_Key", DbType.String, pr_key_contract);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Pr_Key", DbType.String, position_id);
            return GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Hr_Contract_Position_KPI");
        }
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_CONTRACT_EVALUATION;
        }
    }
}
