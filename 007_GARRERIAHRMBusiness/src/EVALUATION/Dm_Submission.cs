/*
 * Maps one evaluation submission record onto the EVALUATION_DM_SUBMISSION table through the
 * ObjectBase data layer. The constructor fills the DataSet, unless asked for an empty object, and
 * then declares the mapped fields. LoadData reads submission rows for the signed-in employee from
 * EVALUATION_TRAN_SUBMISSION, joined to employee and position views. LoadOtherDm attaches lookup
 * tables to the same shared DataSet, and LoadEmptyData loads a schema-only table. AddNew and
 * SetManager fill the approval-route columns of a row from
 * Job_Tran_Config_Employee_Step.GetManager, and SendMailSync builds an HTML body and chooses one
 * of two mail paths from a system variable.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using System.Data;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    /// <summary>
    /// Business object for submission records; table name and lookup behaviour come from the base
    /// constructor arguments.
    /// </summary>
    public class Dm_Submission : ObjectBase
    {
        #region Field
        /// <summary>
        /// When false, LoadData adds an APPROVED_TO upper bound to its filter; when true, that
        /// bound is left out.
        /// </summary>
        public bool isManager = false;
        /// <summary>
        /// When true, LoadData appends extra MAC and APPROVED_TO conditions that compare each row
        /// against the whole main result set.
        /// </summary>
        public bool isView = false;
        /// <summary>
        /// Transaction number of the record being worked on; LoadData binds it so the batch
        /// aggregate leaves this transaction out, and sqlWhere keys off it being non-empty.
        /// </summary>
        public string Tran_No = string.Empty;
        public DateTime Day_Start = DateTime.Now;
        public DateTime Day_End = DateTime.Now;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public Dm_Submission(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc) : base(ftsmain, "EVALUATION_DM_SUBMISSION", NoDanhMuc)
        {
            // LoadData runs before LoadFields, so the query result does not depend on
            // FieldCollection being built yet.
            if (!isempty)
            {
                //Gọi phương thức LoadData()
                this.LoadData();
            }
            //Gọi phương thức LoadFields() để load trường thông tin
            this.LoadFields();
        }
        #endregion

        #region Method
        /// <summary>
        /// Phương thức LoadFields()
        /// </summary>
        public override void LoadFields()
        {
            // Tạo FieldCollection: Danh sách các Field chuẩn bị ánh xạ đến bảng
            FieldCollection = new List<FieldInfo>();
            // Each entry maps one column of TableName with its DbType; the order here is the order
            // of FieldCollection.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRANSFER_TO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRANSFER_AT", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRANSFER_BY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVED_TO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVED_AT", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVED_BY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EVALUATION_TYPE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SUBJECT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TITLE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EVALUATION_BATCH_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EVALUATION_BATCH_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_STATUS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MAX_EMP_PROCESS_STEP", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MIN_REJECT_STATUS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MAX_REJECT_STATUS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMP_PROCESS_STEP_NOW", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMP_PROCESS_STEP_NEXT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMP_PROCESS_STEP_NEXT_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMP_REJECT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_REJECT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_REJECT_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRANSFER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MAC", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVED_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_APPROVED_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_APPROVED_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SUBJECT_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REASON_STAGNATE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRANSFER_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FULL_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORG_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HAVE_MILITARY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TITLE_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SUBJECT_TYPE_ID", DbType.String, false));
            // These two columns are registered as fields but listed as excluded, so the base class
            // can tell them apart from the columns it persists.
            ExcludedFieldList = "SUBJECT_NAME,TITLE_NAME";
        }
        /// <summary>
        /// Phương thức LoadOtherDm()
        /// </summary>
        public override void LoadOtherDm()
        {
            // Lookup tables are loaded only when the object was built with NoDanhMuc false.
            if (!NoDanhmuc)
            {
                // Each lookup is added only if no table of that name is in the shared DataSet yet,
                // so repeated calls reuse it. DataSet.Tables.Add also throws on a duplicate table
                // name, so this check is needed before the Add calls further down.
                if (DataSet.Tables.IndexOf("EVALUATION_DM_BATCH_EVALUATION") < 0)
                {
                    string sqlCmd = "SELECT * FROM EVALUATION_DM_BATCH_EVALUATION";
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd), DataSet, "EVALUATION_DM_BATCH_EVALUATION");
                }
                if (DataSet.Tables.IndexOf("DM_SUBJECT") < 0)
                {
                    // The returned table is not used here; the call is kept for its effect of
                    // placing DM_SUBJECT into DataSet.
                    DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_SUBJECT", "CODE", "NAME");
                }
                if (DataSet.Tables.IndexOf("DM_GENERAL") < 0)
                {
                    DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_GENERAL", "CODE", "NAME");
                }
                if (DataSet.Tables.IndexOf("EVALUATION_DM_EVALUATION_TYPE") < 0)
                {
                    // The table built by Dm_Batch_Evaluation is added under whatever name it
                    // carries, so it must be named EVALUATION_DM_EVALUATION_TYPE or this check
                    // will not see it next time.
                    DataSet.Tables.Add(Evaluation_Type_Id.Dm_Batch_Evaluation(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("EVALUATION_DM_SUBMISSION_TRAN_TYPE") < 0)
                {
                    DataSet.Tables.Add(Evaluation_Type_Id.Dm_Submission_Tran_Type(GARRERIAMain));
                }
            }
        }
        /// <summary>
        /// Phương thức LoadEmptyData()
        /// </summary>
        public override void LoadEmptyData()
        {
            try
            {
                // The 1 = 0 condition returns no rows but still brings back the column schema,
                // giving a table that new rows can be added to.
                string sqlCmd = "SELECT * FROM EVALUATION_DM_SUBMISSION WHERE 1 = 0";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                //Đổ giá trị load được vào DataTable của lớp đối tượng(nếu có)
                DataTable = DataSet.Tables[TableName];

                // The lookups are loaded after the main table, so they share the same DataSet.
                LoadOtherDm();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Phương thức LoadData()
        /// </summary>
        public override void LoadData()
        {
            try
            {
                #region Load Data

                // The existing table is emptied first, so after the reload it holds only this
                // query's rows.
                DataSet.Tables[TableName].Clear();

                //Tạo lệnh truy vấn dữ liệu
                string sqlCmd = string.Format(@"
;WITH main AS (
SELECT TRAN_NO,TRANSFER_TO,TRANSFER_AT,TRANSFER_BY,APPROVED_TO,APPROVED_AT,APPROVED_BY,T2.EVALUATION_TYPE_ID,T2.SUBJECT_ID,T2.TITLE_ID,T2.EVALUATION_BATCH_ID,MAX_EMP_PROCESS_STEP , REASON_STAGNATE_ID , MIN_REJECT_STATUS_ID
    , MAX_REJECT_STATUS_ID, EMP_REJECT, ORG_REJECT_ID, ORG_REJECT_NAME, TRANSFER_ID, T2.MAC,EMPLOYEE_ID,SUBJECT_TYPE_ID FROM
(SELECT TRAN_NO,TRANSFER_TO,TRANSFER_AT,TRANSFER_BY,APPROVED_TO,APPROVED_AT,APPROVED_BY,EVALUATION_TYPE_ID,SUBJECT_ID,TITLE_ID,EVALUATION_BATCH_ID,JOB_TRAN_ID,JOB_TRAN_STATUS_ID,EMP_PROCESS_STEP_NOW , REASON_STAGNATE_ID
    , MIN_REJECT_STATUS_ID, MAX_REJECT_STATUS_ID, EMP_REJECT, ORG_REJECT_ID, TRANSFER_ID, MAC,EMPLOYEE_ID,SUBJECT_TYPE_ID  FROM EVALUATION_TRAN_SUBMISSION  ) T2
LEFT JOIN (SELECT MAX(EMP_PROCESS_STEP) AS MAX_EMP_PROCESS_STEP,T2.EVALUATION_BATCH_ID,EVALUATION_TYPE_ID,SUBJECT_ID,TITLE_ID FROM
(SELECT EVALUATION_BATCH_ID,EVALUATION_TYPE_ID,SUBJECT_ID,TITLE_ID FROM EVALUATION_TRAN_SUBMISSION WHERE MAC = @MAC AND TRAN_NO != @TRAN_NO) T2
    INNER JOIN (SELECT MAX(EVALUATION_BATCH_ID) AS EVALUATION_BATCH_ID FROM EVALUATION_TRAN_SUBMISSION WHERE MAC = @MAC AND TRAN_NO != @TRAN_NO) T1
    ON(T2.EVALUATION_BATCH_ID = T1.EVALUATION_BATCH_ID) LEFT JOIN EVALUATION_TRAN_SUBMISSION_STEP_EMP B ON T2.EVALUATION_BATCH_ID = B.EVALUATION_BATCH_ID GROUP BY T2.EVALUATION_BATCH_ID,EVALUATION_TYPE_ID,SUBJECT_ID,TITLE_ID) T3
    ON(T2.EVALUATION_BATCH_ID = T3.EVALUATION_BATCH_ID AND T2.EVALUATION_TYPE_ID=T3.EVALUATION_TYPE_ID AND T2.SUBJECT_ID=T3.SUBJECT_ID AND T2.TITLE_ID=T3.TITLE_ID)
),
submission_main AS (
SELECT T0.TRAN_NO, T0.TRANSFER_TO, T0.TRANSFER_AT, T0.TRANSFER_BY, T0.APPROVED_TO, T0.APPROVED_AT, T0.APPROVED_BY, T0.EVALUATION_TYPE_ID
    , T0.SUBJECT_ID, T0.TITLE_ID, T0.EVALUATION_BATCH_ID, T0.MAX_EMP_PROCESS_STEP, T0.REASON_STAGNATE_ID
    , T0.MIN_REJECT_STATUS_ID, T0.MAX_REJECT_STATUS_ID, T0.EMP_REJECT, T0.ORG_REJECT_ID, T0.TRANSFER_ID
    , T0.MAC, A.EMPLOYEE_ID, A.FULL_NAME, A.EMPLOYEE_CODE, A.PR_ORG_ID, A.ORG_CODE, A.ORG_NAME, A.HAVE_MILITARY,B.TITLE_ID , T0.REF_EVALUATION_BATCH_ID
    , T0.ASSESSMENT_WEAK,T0.ASSESSMENT_STRONG,T0.ASSESSMENT_ADVICE,T0.ASSESSMENT_TRAINING,T0.ASSESSMENT_ACTION, T0.JOB_TRAN_ACTION, T0.NOTE
FROM main T0
LEFT JOIN vBS_EmployeeInfo A ON(A.EMPLOYEE_ID = T0.EMPLOYEE_ID)
LEFT JOIN vBS_EmployeePositionInfo B ON(A.EMPLOYEE_ID = B.EMPLOYEE_ID AND B.IS_CONCURRENTLY = 0 AND @DayNow BETWEEN B.EFFECT_DATE AND ISNULL(B.EXPIRY_DATE, @DayNow))
)
SELECT * FROM submission_main WHERE EMPLOYEE_ID=@EMPLOYEE_ID {0} {1}"
, isManager?"":" AND APPROVED_TO <= @EmployeeID"
, isView?" AND MAC<> (SELECT MAX(EVALUATION_BATCH_ID) FROM main) AND APPROVED_TO = (SELECT MAX(APPROVED_TO) FROM main) ":string.Empty);

                // The main CTE joins every submission to an aggregate over rows with the same MAC,
                // excluding this TRAN_NO. That aggregate keeps only the highest
                // EVALUATION_BATCH_ID and takes MAX(EMP_PROCESS_STEP) per batch, type, subject and
                // title. submission_main adds employee data and the non-concurrent position in
                // effect on @DayNow, where a null EXPIRY_DATE counts as still open. With isManager
                // and isView both false, the final filter reads WHERE EMPLOYEE_ID=@EMPLOYEE_ID AND
                // APPROVED_TO <= @EmployeeID.
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
                GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_NO", DbType.String, Tran_No);
                // The row filter is always the signed-in user's EmployeeId, whatever Tran_No
                // holds.
                GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, GARRERIAMain.UserInfo.EmployeeId);


                //Load dữ liệu vào DataSet
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);


                //Đổ giá trị load được vào DataTable của lớp đối tượng
                this.DataTable = DataSet.Tables[TableName];
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Phương thức LoadDataByID()
        /// </summary>
        /// <param name="idvalue">Biến idvalue</param>
        public override void LoadDataByID(object idvalue)
        {

            //Tạo lệnh truy vấn dữ liệu
            string sqlCmd = "SELECT * FROM EVALUATION_DM_SUBMISSION WHERE TRAN_NO = @TRAN_NO";

            //Clean Kiểm tra DataTable
            if (DataTable != null)
            {
                // The DataTable is cleared only when one exists, which covers a call before any
                // load has happened.
                DataTable.Clear();
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
            // The SQL names @TRAN_NO, while the parameter name and type come from the base IdField
            // and IdFieldType. The lookup binds only when IdField resolves to TRAN_NO.
            GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);

            //Load dữ liệu vào DataSet
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            //Đổ giá trị load được vào DataTable của lớp đối tượng
            this.DataTable = DataSet.Tables[TableName];

        }

        /// <summary>
        /// Phương thức AddNew()
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row;
            // The base class creates the row; the assignments below only overwrite defaults on it.
            row = base.AddNew();
            row["TRAN_NO"] = "ĐỘNG";
            row["JOB_TRAN_ID"] = "001";
            row["JOB_TRAN_STATUS_ID"] = Job_Tran_Status.DRAFT;
            row["TRANSFER_BY"] = this.GARRERIAMain.UserInfo.EmployeeId;
            // The approval route is requested for job transaction "001" and the current user. The
            // returned tables are looked up by name, and any that are missing or empty leave the
            // row's earlier values as they were.
            DataSet ds = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, "001", GARRERIAMain.UserInfo.EmployeeId, string.Empty, null, EvaluationType.EVALUATION);
            if (ds.Tables.IndexOf("STEP_EMP_NEXT") >= 0 && ds.Tables["STEP_EMP_NEXT"].Rows.Count > 0)
            {
                // Only the first STEP_EMP_NEXT row is used, so when several approvers come back
                // the first one becomes APPROVED_TO.
                row["APPROVED_TO"] = ds.Tables["STEP_EMP_NEXT"].Rows[0]["APPROVED_TO"];
                row["PR_ORG_ID"] = 0;
            }
            if(ds.Tables.IndexOf("MAX_MIN_STATUS_REJECT")>0 && ds.Tables["MAX_MIN_STATUS_REJECT"].Rows.Count > 0)
            {
                // TRANSFER_ID takes the SUBJECT_ID column of the MAX_MIN_STATUS_REJECT result, not
                // a column named TRANSFER_ID.
                row["TRANSFER_ID"] = ds.Tables["MAX_MIN_STATUS_REJECT"].Rows[0]["SUBJECT_ID"];
            }

            if (ds.Tables.IndexOf("MAC") > 0 && ds.Tables["MAC"].Rows.Count > 0)
            {
                row["POSITION_ID"] = ds.Tables["MAC"].Rows[0]["SUBJECT_ID"];
            }

            return row;
        }

        /// <summary>
        /// Phương thức CheckBusinessRules()
        /// </summary>
        public override void CheckBusinessRules()
        {
            // No rules of its own; validation is left entirely to the base implementation.
            base.CheckBusinessRules();
        }

        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            // The HTML template is built from this row's TRAN_NO before the send path is chosen,
            // so both paths get the same body source.
            TemplateHtm TmpHtml = new TempHtml.Rpt_Rq_Submission(GARRERIAMain, Row["TRAN_NO"].ToString());
            // A missing key or a value that does not convert is swallowed and leaves IsSkipLogin
            // at 0. For example, a stored "1" gives 1 and takes the skip-login path, while an
            // absent variable falls through to SendEmailStep.
            int IsSkipLogin = 0; try { IsSkipLogin = Convert.ToInt16((this.GARRERIAMain.SystemVars["IsSkipLogin"])); } catch (Exception ex) { }
            if (IsSkipLogin == 1) { Job_Tran_Config_Employee_Step.SendEmailSkipLogin(this.GARRERIAMain, RowTransfer, Row, TmpHtml, TemplateId, EvaluationType.EVALUATION); }
            else
            {
                Job_Tran_Config_Employee_Step.SendEmailStep(
                    this.GARRERIAMain, RowTransfer, Row, TmpHtml, TemplateId, null, null, true
                    );
            }
        }

        /// <summary>
        /// Fills a submission row's job, status and routing columns. Optional arguments left empty
        /// keep the row's current JOB_TRAN_ID and TRANSFER_BY, and dt_ins_emp and Pr_Org_Contly are
        /// not read here.
        /// </summary>
        public void SetManager(DataRow row, string job_tran_id = "", DataTable dt_ins_emp = null, string employee_id = "", string status_id = "", string Pr_Org_Contly = "")
        {
            row["PR_ORG_ID"] = 4;
            
            if (!string.IsNullOrEmpty(job_tran_id))
            {
                row["JOB_TRAN_ID"] = job_tran_id;
            }
            if (!string.IsNullOrEmpty(employee_id))
            {
                row["TRANSFER_BY"] = employee_id;
            }
            // The status is reset to DRAFT first and replaced only when status_id is given. The
            // status name below is computed afterwards, so it matches the final id.
            row["JOB_TRAN_STATUS_ID"] = Job_Tran_Status.DRAFT;
            if (!string.IsNullOrEmpty(status_id))
            {
                row["JOB_TRAN_STATUS_ID"] = status_id;
            }
            if (row.Table.Columns.Contains("JOB_TRAN_STATUS_NAME"))
            {
                // The status name is written only when the row's table has that column, so rows
                // from narrower tables are left alone.
                row["JOB_TRAN_STATUS_NAME"] = Job_Tran_Status.GetName(GARRERIAMain, "JOB_TRAN_STATUS_ID_" + row["JOB_TRAN_STATUS_ID"].ToString(), row["JOB_TRAN_STATUS_ID"].ToString());
            }
            //Gán NowStep cho Row
            Dictionary<int, eStep> stepDictionary = new Dictionary<int, eStep>();
            string myQueryString = "SELECT * FROM SETTING_TEMPLATE_MAIL";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(myQueryString);
            // Reads SETTING_TEMPLATE_MAIL into a new table and keys it on TRANSFER_BY; GetManager
            // below does not take this table.
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "EVALUATION_DM_BATCH_EVALUATION");
            dt.PrimaryKey = new DataColumn[] { dt.Columns["TRANSFER_BY"] };
            string org1 = string.Empty;
            string org2 = string.Empty;
            string y_pos = string.Empty;

            try
            {
                // TMP_POS_NUM is a comma-separated list of position ids; if it is missing, y_pos
                // stays empty.
                y_pos = this.GARRERIAMain.SystemVars["TMP_POS_NUM"].ToString();
            }
            catch { }
            if (!stepDictionary.ContainsKey(0))
            {
                // Adds a key-0 step when the row's POSITION_ID appears in the list. For example,
                // TMP_POS_NUM "10,12" with POSITION_ID "12" gives index 1 and adds the step. With
                // y_pos empty, Split yields a single empty string, so only a null or empty
                // POSITION_ID matches.
                if (Array.IndexOf(y_pos.Split(','), row["POSITION_ID"].ToString()) >= 0)
                {
                    int key = 0;
                    stepDictionary.Add(key, new eStep(row["POSITION_ID"].ToString(), org1, org2));
                }
            }
            // GetManager is called with the JOB_TRAN_ID and TRANSFER_BY set above, so these must
            // be assigned before this call. The step dictionary is passed so a matched position
            // can shape the route.
            DataSet ds = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, row["JOB_TRAN_ID"].ToString(), row["TRANSFER_BY"].ToString(), string.Empty, stepDictionary,EvaluationType.EVALUATION);
            if (ds.Tables["STEP_EMP_NOW"].Rows.Count > 0)
            {
                // The first STEP_EMP_NOW row overwrites the transfer, position and approver
                // columns, replacing any values set earlier in this method.
                DataRow rowIns = ds.Tables["STEP_EMP_NOW"].Rows[0];
                row["TRANSFER_BY"] = rowIns["TRANSFER_BY"];
                row["TRANSFER_NAME"] = rowIns["TRANSFER_NAME"];
                row["TRANSFER_ID"] = rowIns["TRANSFER_ID"];
                row["POSITION_ID"] = rowIns["POSITION_ID"];
                row["APPROVED_TO"] = rowIns["APPROVED_TO"];
                row["PR_ORG_ID"] = 0;
            }
        }

        /// <summary>
        /// Returns a TRAN_NO filter only when Tran_No is non-empty; an empty Tran_No yields no
        /// clause, so a query using it would not be narrowed.
        /// </summary>
        private string sqlWhere()
        {
            if (Tran_No != string.Empty)
            {
                return "WHERE TRAN_NO = @TRAN_NO";
            }
            return string.Empty;
        }
        #endregion
    }
}
