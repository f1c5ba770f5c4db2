/*
 * Reads, seeds, validates and notifies evaluation protocol records kept in the EVALUATION_PROTOCOL
 * table, on top of the ObjectBase record model. Callers set the public filter fields and the
 * isManager/isView flags before LoadData, which turns them into one parameterised SELECT and fills
 * the shared DataSet; LoadOtherDm then adds lookup tables beside it. AddNew seeds a draft row from
 * the current user and the workflow configuration returned by
 * Job_Tran_Config_Employee_Step.GetManager. CheckBusinessRules rejects approved-workflow rows
 * whose evaluation date falls inside an existing record's period for the same plan. SetManager
 * resets a row's workflow fields, builds the approval steps for GetManager, stores step tables in
 * the caller's DataSet and copies the resolved employee details back; SendMailSync renders a
 * report and passes it to the step mailer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    /// <summary>
    /// The main table and every lookup table live in the one DataSet inherited from ObjectBase, and
    /// both load methods repoint DataTable at the table stored under TableName.
    /// </summary>
    public class Evaluation_Protocol : ObjectBase
    {
        #region Property class
        /// <summary>
        /// When true and Pr_Key is set, LoadData uses the widest visibility rule; it is tested
        /// before isView, so it wins when both flags are set.
        /// </summary>
        public bool isManager = false;
        /// <summary>
        /// Read only when isManager is false: it limits LoadData to approved records and also turns
        /// off the general JOB_TRAN_ID filter near the end of LoadData.
        /// </summary>
        public bool isView = false;

        public DateTime Day_Start = DateTime.Now;
        public DateTime Day_End = DateTime.Now;
        /// <summary>
        /// Bound as a Guid parameter; when non-empty LoadData keeps only rows of this plan.
        /// </summary>
        public string Plan_No = string.Empty;
        /// <summary>
        /// Drives the visibility branches in LoadData and is also read by Get_Check, which keeps
        /// this record out of its own COUNT_PLAN.
        /// </summary>
        public string Pr_Key = string.Empty;
        public string Employee_Id = string.Empty;
        public string Employee_Id_Reg = string.Empty;
        /// <summary>
        /// Workflow id: it filters LoadData outside view mode, chooses the owner check in the
        /// non-manager branch, and becomes the JOB_TRAN_ID that AddNew writes, with
        /// Job_Tran_Status.APPROVED used there when this is empty.
        /// </summary>
        public string Job_Tran_Id = string.Empty;
        /// <summary>
        /// When non-empty, LoadData adds a PR_KEY_COPY condition, so only copies of that record are
        /// returned.
        /// </summary>
        public string Pr_Key_Copy = string.Empty;

        #endregion
        #region Contructor
        /// <summary>
        /// isempty skips the first LoadData; NoDanhMuc goes to the base constructor, and
        /// LoadOtherDm reads NoDanhmuc to decide whether lookup tables are loaded.
        /// </summary>
        public Evaluation_Protocol(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, Main.TableName.EVALUATION_PROTOCOL, NoDanhMuc)
        {
            if (!isempty)
            {
                // Runs before any filter field can be set, so Pr_Key, Plan_No, Pr_Key_Copy and
                // Job_Tran_Id are all empty and only the fixed IS_DEMO and STATUS conditions
                // apply.
                LoadData();
            }
            // The shown LoadData does not read FieldCollection, so registering the fields after
            // the load is sufficient.
            LoadFields();
        }
        #endregion

        #region Base Function

        /// <summary>
        /// Declares the persisted columns with their DbTypes; PLAN_NO and PR_KEY_COPY are typed
        /// Guid, matching the Guid parameters bound for them in LoadData and CheckBusinessRules.
        /// </summary>
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not duplicate
            // entries.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Main.ColumnName.PR_KEY, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Main.ColumnName.PR_KEY_COPY, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Main.ColumnName.PLAN_NO, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Main.ColumnName.TYPE_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Main.ColumnName.EMPLOYEE_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Main.ColumnName.EMPLOYEE_NAME, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Main.ColumnName.EVALUATION_DATE, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Main.ColumnName.EVALUATION_CYCLE, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Main.ColumnName.STATUS_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Main.ColumnName.STATUS_NAME, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Main.ColumnName.EVALUATION_NAME, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Main.ColumnName.EVALUATION_SCORE, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Main.ColumnName.EVALUATION_SCORE_FIGURES, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Main.ColumnName.EVALUATION_NOTE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Main.ColumnName.EVALUATION_FILE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Main.ColumnName.EVALUATION_OF, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Main.ColumnName.CREATION_DATE, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Main.ColumnName.CREATED_BY, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Main.ColumnName.MODIFIED_DATE, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Main.ColumnName.MODIFIED_BY, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Main.ColumnName.JOB_TRAN_ID, DbType.String, true));

            // Both key columns are placed in ExcludedFieldList as a single string joined with
            // Dic.Comma.
            ExcludedFieldList = Main.ColumnName.PR_KEY + Dic.Comma + Main.ColumnName.PR_KEY_COPY;
        }

        /// <summary>
        /// Load rỗng datatable
        /// </summary>
        public override void LoadEmptyData()
        {
            // Selects EP.* plus three CASE columns, one per evaluation type; each yields the
            // localized resource text as an N-prefixed literal when TYPE_ID matches that type, and
            // NULL otherwise because there is no ELSE. For example, a row with TYPE_ID equal to
            // Evaluation_Type_Id.TOPIC gets text only in EMPLOYEE_NAME_TOPIC. Only rows created by
            // the current user whose PR_KEY IS NULL qualify.
            var strSQL = new[]
            {
                "SELECT EP.*" + Dic.Comma + " Case When EP." + Main.ColumnName.TYPE_ID + Dic.EqualTo + SQLStringConstants.Lit,
                Evaluation_Type_Id.RECURRENT,
                SQLStringConstants.Lit + " Then N" + SQLStringConstants.Lit,
                GARRERIAMain.ResourceManager.GetString(Dic.Language + Evaluation_Type_Id.RECURRENT),
                SQLStringConstants.Lit + " End As EMPLOYEE_NAME_RECURRENT" + Dic.Comma + " Case When EP." + Main.ColumnName.TYPE_ID + Dic.EqualTo + SQLStringConstants.Lit,
                Evaluation_Type_Id.TOPIC,
                SQLStringConstants.Lit + " Then N" + SQLStringConstants.Lit,
                GARRERIAMain.ResourceManager.GetString(Dic.Language + Evaluation_Type_Id.TOPIC),
                SQLStringConstants.Lit + " End As EMPLOYEE_NAME_TOPIC" + Dic.Comma + " Case When EP." + Main.ColumnName.TYPE_ID + Dic.EqualTo + SQLStringConstants.Lit,
                Evaluation_Type_Id.SUDDEN,
                SQLStringConstants.Lit + " Then N" + SQLStringConstants.Lit,
                GARRERIAMain.ResourceManager.GetString(Dic.Language + Evaluation_Type_Id.SUDDEN),
                SQLStringConstants.Lit + " End As EMPLOYEE_NAME_SUDDEN"
                    + Dic.From + Main.TableName.EVALUATION_PROTOCOL + Dic.As + Dic.EP
                    + Dic.WhereClause + " EP." + Main.ColumnName.CREATED_BY + Dic.EqualTo,
                GARRERIAMain.DbMain.BuildParameterName(Main.ColumnName.EMPLOYEE_ID),
                Dic.And + " EP." + Main.ColumnName.PR_KEY + " IS NULL"
            };
            // string.Concat joins the pieces with no separator, so every space the SQL needs must
            // come from the pieces or the Dic constants.
            var strSQLPrkey = string.Concat(strSQL);
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQLPrkey);
            // This parameter carries the logged-in user's id, not the Employee_Id field, and is
            // compared with CREATED_BY.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Main.ColumnName.EMPLOYEE_ID, DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            // LoadDataSet fills the table named TableName inside DataSet, and DataTable is
            // repointed at it on the next line.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Lookups are loaded after the main table so they end up beside it in the same
            // DataSet.
            LoadOtherDm();
        }

        /// <summary>
        /// Load dựa vào PR_KEY
        /// </summary>
        public override void LoadData()
        {
            // Clearing first means rows from an earlier load do not stay next to the new result.
            DataTable.Clear();
            // Besides the three CASE label columns, this adds the type name, the names of the
            // creator, last modifier and subject employee through three joins to HR_EMPLOYEE_INFO
            // aliased C, M and R, and the status name. COUNT_PLAN is a correlated count of the
            // current user's non-demo records on the same PLAN_NO, minus the loaded record when
            // Get_Check adds its condition. For example, a user with three records on one plan who
            // loads one of them by Pr_Key sees COUNT_PLAN 2. The WHERE clause requires
            // ST.TABLE_NAME to equal JOB_TRAN, so only records whose status matches a JOB_TRAN
            // status row are returned even though STATUS is left-joined.
            var selectstring = new[]
            {
                "SELECT EP.*" + Dic.Comma + " Case When EP." + Main.ColumnName.TYPE_ID + Dic.EqualTo + SQLStringConstants.Lit,
                Evaluation_Type_Id.RECURRENT,
                SQLStringConstants.Lit + " Then N" + SQLStringConstants.Lit,
                GARRERIAMain.ResourceManager.GetString(Dic.Language + Evaluation_Type_Id.RECURRENT),
                SQLStringConstants.Lit + " End As EMPLOYEE_NAME_RECURRENT" + Dic.Comma + " Case When EP." + Main.ColumnName.TYPE_ID + Dic.EqualTo + SQLStringConstants.Lit,
                Evaluation_Type_Id.TOPIC,
                SQLStringConstants.Lit + " Then N" + SQLStringConstants.Lit,
                GARRERIAMain.ResourceManager.GetString(Dic.Language + Evaluation_Type_Id.TOPIC),
                SQLStringConstants.Lit + " End As EMPLOYEE_NAME_TOPIC" + Dic.Comma + " Case When EP." + Main.ColumnName.TYPE_ID + Dic.EqualTo + SQLStringConstants.Lit,
                Evaluation_Type_Id.SUDDEN,
                SQLStringConstants.Lit + " Then N" + SQLStringConstants.Lit,
                GARRERIAMain.ResourceManager.GetString(Dic.Language + Evaluation_Type_Id.SUDDEN),
                SQLStringConstants.Lit + @" End As EMPLOYEE_NAME_SUDDEN
                                     , ET." + Main.ColumnName.TYPE_NAME + @"
                                     , C." + Main.ColumnName.EMPLOYEE_NAME + Dic.As + Main.ColumnName.EMPLOYEE_NAME + @"_CREATE_BY
                                     , M." + Main.ColumnName.EMPLOYEE_NAME + Dic.As + Main.ColumnName.EMPLOYEE_NAME + @"_MODIFIED_BY
                                     , R." + Main.ColumnName.EMPLOYEE_NAME + Dic.As + Main.ColumnName.EMPLOYEE_NAME + @"_Reg
                                     , ST." + Main.ColumnName.NAME + Dic.As + Main.ColumnName.STATUS_NAME + @"
                                     , (SELECT COUNT(1)" + Dic.From + Main.TableName.EVALUATION_PROTOCOL + " X"
                    + Dic.WhereClause + " X." + Main.ColumnName.PLAN_NO + Dic.EqualTo + " EP." + Main.ColumnName.PLAN_NO
                    + Dic.And + " X." + Main.ColumnName.CREATED_BY + Dic.EqualTo,
                GARRERIAMain.DbMain.BuildParameterName(Main.ColumnName.EMPLOYEE_ID),
                Dic.And + " X." + Main.ColumnName.IS_DEMO + Dic.EqualTo + "0",
                Get_Check(),
                Dic.CloseParenthesis + " AS COUNT_PLAN"
                    + Dic.From + Main.TableName.EVALUATION_PROTOCOL + Dic.As + Dic.EP
                    + Dic.LeftJoin + Main.TableName.EVALUATION_TYPE + Dic.As + Dic.ET
                    + Dic.On + " EP." + Main.ColumnName.TYPE_ID + Dic.EqualTo + " ET." + Main.ColumnName.TYPE_ID
                    + Dic.LeftJoin + Main.TableName.HR_EMPLOYEE_INFO + Dic.As + Dic.c
                    + Dic.On + " C." + Main.ColumnName.EMPLOYEE_ID + Dic.EqualTo + Dic.EP + Dic.Dot + Main.ColumnName.CREATED_BY
                    + Dic.LeftJoin + Main.TableName.HR_EMPLOYEE_INFO + Dic.As + Dic.M
                    + Dic.On + " M." + Main.ColumnName.EMPLOYEE_ID + Dic.EqualTo + Dic.EP + Dic.Dot + Main.ColumnName.MODIFIED_BY
                    + Dic.LeftJoin + Main.TableName.HR_EMPLOYEE_INFO + Dic.As + Dic.R
                    + Dic.On + " R." + Main.ColumnName.EMPLOYEE_ID + Dic.EqualTo + Dic.EP + Dic.Dot + Main.ColumnName.EMPLOYEE_ID
                    + Dic.LeftJoin + Main.TableName.STATUS + Dic.As + Dic.ST
                    + Dic.On + " EP." + Main.ColumnName.STATUS_ID + Dic.EqualTo + " ST." + Main.ColumnName.STATUS_ID
                    + Dic.WhereClause + " EP." + Main.ColumnName.IS_DEMO + Dic.EqualTo + "0"
                    + Dic.And + " ST." + Main.ColumnName.TABLE_NAME + Dic.EqualTo
                    + SQLStringConstants.Lit + Main.TableName.JOB_TRAN + SQLStringConstants.Lit
            };
            string strSQL = string.Concat(selectstring);

            // With an empty Pr_Key none of the three visibility branches applies, and only the
            // optional filters below narrow the result.
            if (Pr_Key != string.Empty)
            {
                // Managers see every non-draft, non-withdrawn, non-rejected record they created,
                // are the subject of, evaluate, last modified, or that was created by someone
                // reporting to them, limited to the record with the given Pr_Key.
                if (isManager)
                {
                    // Every placeholder in this branch reuses the single EMPLOYEE_ID parameter
                    // name, which is bound once below to the current user's id.
                    var str = new[]
                    {
                        strSQL,
                        Dic.And + " EP." + Main.ColumnName.STATUS_ID + Dic.NotEqual + SQLStringConstants.Lit,
                        Job_Tran_Status.DRAFT,
                        SQLStringConstants.Lit + Dic.And + " EP." + Main.ColumnName.STATUS_ID + Dic.NotEqual + SQLStringConstants.Lit,
                        Job_Tran_Status.WITHDRAW,
                        SQLStringConstants.Lit + Dic.And + " EP." + Main.ColumnName.STATUS_ID + Dic.NotEqual + SQLStringConstants.Lit,
                        Job_Tran_Status.REJECT,
                        SQLStringConstants.Lit + Dic.And + Dic.OpenParenthesis + " EP." + Main.ColumnName.CREATED_BY + Dic.EqualTo,
                        GARRERIAMain.DbMain.BuildParameterName(Main.ColumnName.EMPLOYEE_ID),
                        Dic.Or + " EP." + Main.ColumnName.EMPLOYEE_ID + Dic.EqualTo,
                        GARRERIAMain.DbMain.BuildParameterName(Main.ColumnName.EMPLOYEE_ID),
                        Dic.Or + " EP." + Main.ColumnName.EVALUATION_OF + Dic.EqualTo,
                        GARRERIAMain.DbMain.BuildParameterName(Main.ColumnName.EMPLOYEE_ID),
                        Dic.Or + " EP." + Main.ColumnName.MODIFIED_BY + Dic.EqualTo,
                        GARRERIAMain.DbMain.BuildParameterName(Main.ColumnName.EMPLOYEE_ID),
                        Dic.Or + " EP." + Main.ColumnName.CREATED_BY + Dic.In + Dic.OpenParenthesis
                            + Dic.Select + Main.ColumnName.EMPLOYEE_ID + Dic.From + Main.TableName.HR_EMPLOYEE_INFO
                            + Dic.WhereClause + Main.CoreColumnName.MANAGER_ID + Dic.EqualTo,
                        GARRERIAMain.DbMain.BuildParameterName(Main.ColumnName.EMPLOYEE_ID),
                        Dic.CloseParenthesis + Dic.CloseParenthesis
                            + Dic.And + " EP." + Main.ColumnName.PR_KEY + Dic.EqualTo + GARRERIAMain.DbMain.BuildParameterName(Main.ColumnName.PR_KEY)
                    };
                    strSQL = string.Concat(str);
                }
                else if (isView)
                {
                    // View mode keeps only approved records. The JOB_TRAN_ID condition is added
                    // here, and only when Job_Tran_Id equals Job_Tran_Status.DRAFT, because the
                    // general JOB_TRAN_ID filter further down is skipped whenever isView is set.
                    var strsql = new[]
                    {
                        strSQL,
                        Dic.And + " EP." + Main.ColumnName.STATUS_ID + Dic.EqualTo + SQLStringConstants.Lit,
                        Job_Tran_Status.APPROVED,
                        SQLStringConstants.Lit,
                        Job_Tran_Id == Job_Tran_Status.DRAFT
                            ? Dic.And + " EP." + Main.ColumnName.JOB_TRAN_ID + Dic.EqualTo + GARRERIAMain.DbMain.BuildParameterName(Main.ColumnName.JOB_TRAN_ID)
                            : ""
                    };
                    strSQL = string.Concat(strsql);
                }
                else
                {
                    // For an approved or empty Job_Tran_Id the record must also have been created
                    // by the current user; for any other workflow id only the key is matched. For
                    // example, with an empty Job_Tran_Id this appends AND ( PR_KEY = key AND
                    // CREATED_BY = current user ).
                    var str = Job_Tran_Id == Job_Tran_Status.APPROVED || Job_Tran_Id == string.Empty
                        ? Dic.And + " EP." + Main.ColumnName.CREATED_BY + Dic.EqualTo + GARRERIAMain.DbMain.BuildParameterName(Main.ColumnName.EMPLOYEE_ID)
                        : "";
                    strSQL = string.Concat(strSQL,
                                Dic.And + Dic.OpenParenthesis + " EP." + Main.ColumnName.PR_KEY + Dic.EqualTo + GARRERIAMain.DbMain.BuildParameterName(Main.ColumnName.PR_KEY),
                                str,
                                Dic.CloseParenthesis);
                }
            }
            // Narrows the result to copies of the record named by Pr_Key_Copy.
            if (Pr_Key_Copy != string.Empty)
            {
                strSQL = string.Concat(strSQL, Dic.And + " EP." + Main.ColumnName.PR_KEY_COPY + Dic.EqualTo + GARRERIAMain.DbMain.BuildParameterName(Main.ColumnName.PR_KEY_COPY));
            }
            if (Plan_No != string.Empty)
            {
                strSQL = string.Concat(strSQL, Dic.And + " EP." + Main.ColumnName.PLAN_NO + Dic.EqualTo + GARRERIAMain.DbMain.BuildParameterName(Main.ColumnName.PLAN_NO));
            }
            // Skipped in view mode, whose branch handles JOB_TRAN_ID itself, so the condition is
            // never appended twice.
            if (Job_Tran_Id != string.Empty && !isView)
            {
                strSQL = string.Concat(strSQL, Dic.And + " EP." + Main.ColumnName.JOB_TRAN_ID + Dic.EqualTo + GARRERIAMain.DbMain.BuildParameterName(Main.ColumnName.JOB_TRAN_ID));
            }

            // All five parameters below are bound whether or not the assembled SQL refers to them.
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Main.ColumnName.PR_KEY, DbType.Guid, Pr_Key);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Main.ColumnName.EMPLOYEE_ID, DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Main.ColumnName.PLAN_NO, DbType.Guid, Plan_No);
            // An empty Pr_Key_Copy is bound as Guid.Empty. A non-empty value goes through
            // Guid.Parse, which throws FormatException if the text is not a valid Guid, and that
            // happens before the query runs.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Main.ColumnName.PR_KEY_COPY, DbType.Guid,
                Pr_Key_Copy == string.Empty ? Guid.Empty : Guid.Parse(Pr_Key_Copy));
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Main.ColumnName.JOB_TRAN_ID, DbType.Guid, Job_Tran_Id);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Load Other
        /// </summary>
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is set nothing is loaded, and DataSet holds only the main table.
            if (!NoDanhmuc)
            {
                // IndexOf returns -1 for a missing table, so each lookup is fetched when absent
                // and reused when it already sits after the first position.
                if (DataSet.Tables.IndexOf(Main.TableName.EVALUATION_TYPE) < 1)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Main.TableName.EVALUATION_TYPE,
                        Main.ColumnName.TYPE_ID,
                        Main.ColumnName.TYPE_NAME);
                }
                if (DataSet.Tables.IndexOf(Main.TableName.STATUS) < 1)
                {
                    // STATUS is read whole with a plain SELECT; the other lookups go through
                    // LoadLocalizedTable with an id column and a name column.
                    var strSQl = Dic.SelectALL + Dic.From + Main.TableName.STATUS;
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSQl), DataSet, Main.TableName.STATUS);
                }
                if (DataSet.Tables.IndexOf(Main.TableName.HR_EMPLOYEE_INFO) < 1)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Main.TableName.HR_EMPLOYEE_INFO,
                        Main.ColumnName.EMPLOYEE_ID,
                        Main.ColumnName.EMPLOYEE_NAME);
                }
                if (DataSet.Tables.IndexOf(Main.TableName.JOB_TRAN) < 1)
                {
                    // JOB_TRAN is loaded with JOB_TRAN_ID as its id and CODE_REQ as its name
                    // column.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Main.TableName.JOB_TRAN,
                        Main.ColumnName.JOB_TRAN_ID,
                        Main.ColumnName.CODE_REQ);
                }
                if (DataSet.Tables.IndexOf(Main.TableName.STATUS_STEP) < 1)
                {
                    // STATUS_STEP is loaded with STATUS_ID as its id and NAME as its name column.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Main.TableName.STATUS_STEP,
                        Main.ColumnName.STATUS_ID,
                        Main.ColumnName.NAME);
                }
            }
        }

        /// <summary>
        /// Add mới bản ghi
        /// </summary>
        public override DataRow AddNew()
        {
            #region Add New
            // base.AddNew supplies the row; the lines below set it to the current user, draft
            // status and the workflow id.
            DataRow newRow = base.AddNew();
            newRow[Main.ColumnName.EMPLOYEE_ID] = GARRERIAMain.UserInfo.EmployeeId;
            newRow[Main.ColumnName.STATUS_ID] = Job_Tran_Status.DRAFT;
            // With an empty Job_Tran_Id the row gets Job_Tran_Status.APPROVED, which later sends
            // it into the approved paths of CheckBusinessRules and SetManager.
            newRow[Main.ColumnName.JOB_TRAN_ID] = Job_Tran_Id != string.Empty ? Job_Tran_Id : Job_Tran_Status.APPROVED;
            // GetManager receives Job_Tran_Id as it is, even when empty, and no step dictionary.
            // Its DataSet is then probed by table name, and each table is used only when it is
            // present and has rows.
            DataSet JobTranconfig = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain,
                 Job_Tran_Id, GARRERIAMain.UserInfo.EmployeeId, string.Empty, null);
            // The first HR_EMPLOYEE_INFO_INFO row supplies EMPLOYEE_NAME, and CREATED_BY is then
            // set to CommonStringLibrary.eManualEntry.
            if (JobTranconfig.Tables.IndexOf(Main.TableName.HR_EMPLOYEE_INFO_INFO) >= 0)
            {
                if (JobTranconfig.Tables[Main.TableName.HR_EMPLOYEE_INFO_INFO].Rows.Count > 0)
                {
                    newRow[Main.ColumnName.EMPLOYEE_NAME] = JobTranconfig.Tables[Main.TableName.HR_EMPLOYEE_INFO_INFO].Rows[0][Main.ColumnName.EMPLOYEE_NAME];
                    newRow[Main.ColumnName.CREATED_BY] = CommonStringLibrary.eManualEntry;
                }
            }
            // From WS_BOOKING, the first row's EMPLOYEE_ID is copied into EVALUATION_NAME.
            if (JobTranconfig.Tables.IndexOf(Main.TableName.WS_BOOKING) > 0)
            {
                if (JobTranconfig.Tables[Main.TableName.WS_BOOKING].Rows.Count > 0)
                {
                    newRow[Main.ColumnName.EVALUATION_NAME] = JobTranconfig.Tables[Main.TableName.WS_BOOKING].Rows[0][Main.ColumnName.EMPLOYEE_ID];
                }
            }

            // The first HR_EMPLOYEE_INFO row's EMPLOYEE_ID becomes EVALUATION_OF, which SetManager
            // later prefers when it picks the approver for steps 4 and 6.
            if (JobTranconfig.Tables.IndexOf(Main.TableName.HR_EMPLOYEE_INFO) > 0)
            {
                if (JobTranconfig.Tables[Main.TableName.HR_EMPLOYEE_INFO].Rows.Count > 0)
                {
                    newRow[Main.ColumnName.EVALUATION_OF] = JobTranconfig.Tables[Main.TableName.HR_EMPLOYEE_INFO].Rows[0][Main.ColumnName.EMPLOYEE_ID];
                }
            }

            #endregion
            return newRow;
        }



        /// <summary>
        /// Check điều kiện
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Base rules run first, so their failures are raised before the overlap query is sent.
            base.CheckBusinessRules();

            // Only PLAN_NO values of added rows are collected, so a modified row whose plan is not
            // shared by any added row finds nothing to match in the loop below.
            var planNoList = DataTable
                .AsEnumerable()
                .Where(r => r.RowState == DataRowState.Added)
                .Select(r => r[Main.ColumnName.PLAN_NO]).ToList();
            // Each value gets its own indexed parameter name; three added rows give PLAN_NO plus
            // 0, 1 and 2, each passed through BuildParameterName.
            var planNoParameters = planNoList
                .Select((value, index) => GARRERIAMain.DbMain.BuildParameterName(Main.ColumnName.PLAN_NO + index)).ToList();

            // With no added rows the IN list becomes NULL, which no value equals, so the query
            // returns nothing instead of failing on an empty IN (). Cancelled records are never
            // counted as conflicts.
            string strSQL = Dic.SelectALL + Dic.From + Main.TableName.EVALUATION_PROTOCOL
                + Dic.WhereClause + Main.ColumnName.PLAN_NO + Dic.In
                + Dic.OpenParenthesis
                + (planNoParameters.Count > 0 ? string.Join(", ", planNoParameters) : "NULL")
                + Dic.CloseParenthesis
                + Dic.And + Main.ColumnName.STATUS_ID + Dic.NotEqual
                + SQLStringConstants.Lit + Job_Tran_Status.CANCEL + SQLStringConstants.Lit;
            DbCommand dbCommandchk = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // Values are bound in the same index order that was used to name the placeholders.
            for (int index = 0; index < planNoList.Count; index++)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommandchk, Main.ColumnName.PLAN_NO + index, DbType.Guid, planNoList[index]);
            }
            DataTable dataTableChk = GARRERIAMain.DbMain.LoadDataTable(dbCommandchk, Main.TableName.EVALUATION_PROTOCOL);
            foreach (DataRow row in DataTable.Rows)
            {
                var row1 = row;
                // Deleted rows are skipped before any column is read, since reading current values
                // of a deleted DataRow throws.
                if (row.RowState != DataRowState.Deleted)
                {
                    // Only rows in the approved workflow are checked for overlap.
                    if (row[Main.ColumnName.JOB_TRAN_ID].ToString() == Job_Tran_Status.APPROVED)
                    {
                        // Added rows are always checked; modified rows only when EVALUATION_DATE
                        // changed, judged by comparing the ToString of the current and original
                        // versions.
                        if (row.RowState == DataRowState.Added || (row.RowState == DataRowState.Modified &&
                            row[Main.ColumnName.EVALUATION_DATE].ToString() !=
                            row[Main.ColumnName.EVALUATION_DATE, DataRowVersion.Original].ToString()))
                        {
                            // A conflict is a stored, non-cancelled record with the same PLAN_NO
                            // and STATUS_ID whose EVALUATION_DATE to EVALUATION_CYCLE range
                            // includes this row's EVALUATION_DATE, compared by date only and
                            // inclusive at both ends. For example, a stored range from day 10 to
                            // day 20 rejects a new row dated day 20 but accepts day 21.
                            if (dataTableChk.AsEnumerable()
                                .Where(r =>
                                    r[Main.ColumnName.PLAN_NO].ToString() == row1[Main.ColumnName.PLAN_NO].ToString() &&
                                    Convert.ToDateTime(row1[Main.ColumnName.EVALUATION_DATE]).Date >=
                                    Convert.ToDateTime(r[Main.ColumnName.EVALUATION_DATE]).Date &&
                                    Convert.ToDateTime(row1[Main.ColumnName.EVALUATION_DATE]).Date <=
                                    Convert.ToDateTime(r[Main.ColumnName.EVALUATION_CYCLE]).Date &&
                                    r[Main.ColumnName.STATUS_ID].ToString() == row1[Main.ColumnName.STATUS_ID].ToString())
                                .Count() > 0)
                            {
                                // The message adds the plan and the formatted date of the first
                                // conflicting row, and throwing ends the loop, so later rows are
                                // not checked.
                                throw new Exception(
                                    GARRERIAMain.ResourceManager.GetString(CommonStringLibrary.eDuplicateEntries)
                                    + string.Format(" {0} - {1}", row1[Main.ColumnName.PLAN_NO],
                                        Convert.ToDateTime(row1[Main.ColumnName.EVALUATION_DATE]).ToString(CommonStringLibrary.eFormatDate)));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gửi email
        /// </summary>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            // The report template is built for this row's PR_KEY and passed, with the transfer row
            // and template id, to SendEmailStep.
            TemplateHtm Html = new Rpt_Evaluation_Protocol(GARRERIAMain, Row[Main.ColumnName.PR_KEY].ToString());
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, Html, TemplateId);
        }

        /// <summary>
        /// Resets the row to a fresh workflow state, collects the approval steps for its
        /// JOB_TRAN_ID, lets GetManager resolve them, stores the step tables in ob.DataSet and
        /// copies the resolved employee details back into the row. The optional job, employee and
        /// status arguments are applied only when non-empty.
        /// </summary>
        public void SetManager(ObjectBase ob, DataRow row, string job_tran_id = "", string employee_id = "", string status_id = "", string Pr_Org_Contly = "")
        {
            row[Main.ColumnName.CREATED_BY] = CommonStringLibrary.eManualEntry;
            if (!string.IsNullOrEmpty(job_tran_id))
            {
                row[Main.ColumnName.JOB_TRAN_ID] = job_tran_id;
            }

            if (!string.IsNullOrEmpty(employee_id))
            {
                row[Main.ColumnName.EMPLOYEE_ID] = employee_id;
            }
            // Status is set to draft first and then overridden by status_id when one is given, so
            // the name lookup below always reads the final value.
            row[Main.ColumnName.STATUS_ID] = Job_Tran_Status.DRAFT;
            if (!string.IsNullOrEmpty(status_id))
            {
                row[Main.ColumnName.STATUS_ID] = status_id;
            }

            if (row.Table.Columns.Contains(Main.ColumnName.STATUS_NAME))
            {
                // The lookup key is STATUS plus Dic.Underscore plus the status id; the id is also
                // passed as the second argument.
                row[Main.ColumnName.STATUS_NAME] = Job_Tran_Status.GetName(GARRERIAMain, Main.TableName.STATUS + Dic.Underscore + row[Main.ColumnName.STATUS_ID].ToString(), row[Main.ColumnName.STATUS_ID].ToString());
            }
            // Keys are step positions handed to GetManager. The dictionary is new on each call, so
            // each guarded block below runs whenever its branch is reached.
            Dictionary<int, eStep> rowinsert = new Dictionary<int, eStep>();

            // Unions four non-demo lookups over HR_EMPLOYEE_INFO, GN_WORK_TIME, HR_ORGANIZATION
            // and HR_POSITION. Each row is tagged with a literal TYPE_ID naming its source column
            // and a localized TYPE_NAME, and exposes its id as MANAGER_ID. The outer WHERE keeps
            // rows whose MANAGER_ID equals the bound value.
            string strSql = Dic.SelectALL + Dic.From + Dic.OpenParenthesis +
                            Dic.SelectCharOpenParenthesis + SQLStringConstants.Lit +
                            Main.ColumnName.EMPLOYEE_ID + SQLStringConstants.Lit + Dic.As + Main.ColumnName.TYPE_ID +
                            Dic.Comma + "N" + SQLStringConstants.Lit +
                            GARRERIAMain.ResourceManager.GetString(Main.ColumnName.EMPLOYEE_ID) + SQLStringConstants.Lit + Dic.As + Main.ColumnName.TYPE_NAME +
                            Dic.Comma + Main.ColumnName.EMPLOYEE_ID + Dic.As + Main.CoreColumnName.MANAGER_ID +
                            Dic.FromChar + Main.TableName.HR_EMPLOYEE_INFO +
                            Dic.WhereClause + Main.CoreColumnName.IS_DEMO + Dic.EqualTo + "0" + Dic.CloseParenthesis + Dic.UnionAll +
                            Dic.SelectCharOpenParenthesis + SQLStringConstants.Lit +
                            Main.ColumnName.WORK_TIME_ID + SQLStringConstants.Lit + Dic.As + Main.ColumnName.TYPE_ID +
                            Dic.Comma + "N" + SQLStringConstants.Lit +
                            GARRERIAMain.ResourceManager.GetString(Main.ColumnName.WORK_TIME_ID) + SQLStringConstants.Lit + Dic.As + Main.ColumnName.TYPE_NAME +
                            Dic.Comma + Main.ColumnName.WORK_TIME_ID + Dic.As + Main.CoreColumnName.MANAGER_ID +
                            Dic.FromChar + Main.TableName.GN_WORK_TIME +
                            Dic.WhereClause + Main.CoreColumnName.IS_DEMO + Dic.EqualTo + "0" + Dic.CloseParenthesis + Dic.UnionAll +
                            Dic.SelectCharOpenParenthesis + SQLStringConstants.Lit +
                            Main.CoreColumnName.ORGANIZATION_ID + SQLStringConstants.Lit + Dic.As + Main.ColumnName.TYPE_ID +
                            Dic.Comma + "N" + SQLStringConstants.Lit +
                            GARRERIAMain.ResourceManager.GetString(Main.CoreColumnName.ORGANIZATION_ID) + SQLStringConstants.Lit + Dic.As + Main.ColumnName.TYPE_NAME +
                            Dic.Comma + Main.CoreColumnName.ORGANIZATION_ID + Dic.As + Main.CoreColumnName.MANAGER_ID +
                            Dic.FromChar + Main.TableName.HR_ORGANIZATION +
                            Dic.WhereClause + Main.CoreColumnName.IS_DEMO + Dic.EqualTo + "0" + Dic.CloseParenthesis + Dic.UnionAll +
                            Dic.SelectCharOpenParenthesis + SQLStringConstants.Lit +
                            Main.CoreColumnName.POSITION_ID + SQLStringConstants.Lit + Dic.As + Main.ColumnName.TYPE_ID +
                            Dic.Comma + "N" + SQLStringConstants.Lit +
                            GARRERIAMain.ResourceManager.GetString(Main.CoreColumnName.POSITION_ID) + SQLStringConstants.Lit + Dic.As + Main.ColumnName.TYPE_NAME +
                            Dic.Comma + Main.CoreColumnName.POSITION_ID + Dic.As + Main.CoreColumnName.MANAGER_ID +
                            Dic.FromChar + Main.TableName.HR_POSITION +
                            Dic.WhereClause + Main.CoreColumnName.IS_DEMO + Dic.EqualTo + "0" + Dic.CloseParenthesis + Dic.CloseParenthesis +
                            Dic.As + Main.TableName.HR_EMPLOYEE_INFO_INFO +
                            Dic.WhereClause + Main.CoreColumnName.MANAGER_ID + Dic.EqualTo + GARRERIAMain.DbMain.BuildParameterName(Main.CoreColumnName.MANAGER_ID);

            DbCommand dbCommandstep = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // The MANAGER_ID placeholder is bound to the row's PLAN_NO as text, so dtstep holds
            // the union rows whose id equals that plan number.
            GARRERIAMain.DbMain.AddInParameter(dbCommandstep, Main.CoreColumnName.MANAGER_ID, DbType.String, row[Main.ColumnName.PLAN_NO].ToString());
            DataTable dtstep = GARRERIAMain.DbMain.LoadDataTable(dbCommandstep, Main.TableName.HR_EMPLOYEE_INFO_INFO);
            strSql = Dic.SelectALL + Dic.From + Main.TableName.HR_EMPLOYEE_INFO;

            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            DataTable employeeTable = GARRERIAMain.DbMain.LoadDataTable(dbCommand, Main.TableName.HR_EMPLOYEE_INFO);
            DataTable dtEmployee = employeeTable;
            // dtEmployee and employeeTable are the same object, keyed on EMPLOYEE_ID.
            dtEmployee.PrimaryKey = new[] { employeeTable.Columns[Main.ColumnName.EMPLOYEE_ID] };
            string Email_To = String.Empty;
            string email_cc = String.Empty;
            // Starts empty, so the Evaluation_Protocol_info copy below falls back to an empty
            // clone when neither branch selects step rows.
            DataRow[] drParent = Array.Empty<DataRow>();
            string jobTranId = row[Main.ColumnName.JOB_TRAN_ID].ToString();
            // The approved workflow can produce steps 0, 2 and 4; the draft workflow only step 6;
            // any other JOB_TRAN_ID leaves rowinsert empty.
            if (jobTranId == Job_Tran_Status.APPROVED)
            {
                if (!rowinsert.ContainsKey(0))
                {
                    // GetWork_Mail returns the current user's mail addresses through its out
                    // parameters, and these form step 0 together with the user's id.
                    Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, GARRERIAMain.UserInfo.EmployeeId, out email_cc, out Email_To);
                    rowinsert.Add(0, new eStep(GARRERIAMain.UserInfo.EmployeeId, Email_To, email_cc));
                }
                if (!rowinsert.ContainsKey(1))
                {
                    // Step 2 is added only when at least one employee whose STATUS_ID is
                    // Dm_Employee_Status.DLV has this row's EMPLOYEE_ID as MANAGER_ID.
                    if (dtEmployee.Select(string.Format(Main.CoreColumnName.MANAGER_ID + "='{0}'" + Dic.And + Main.ColumnName.STATUS_ID + "='{1}'",
                            row[Main.ColumnName.EMPLOYEE_ID], Dm_Employee_Status.DLV)).Length > 0)
                    {
                        Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, row[Main.ColumnName.EMPLOYEE_ID].ToString(), out email_cc, out Email_To);
                        rowinsert.Add(2, new eStep(row[Main.ColumnName.EMPLOYEE_ID].ToString(), Email_To, email_cc));
                    }
                }
                if (!rowinsert.ContainsKey(3))
                {
                    // The approver is the first dtstep row tagged CommonStringLibrary.eLEVEL3,
                    // replaced by a non-empty EVALUATION_OF; with neither, an empty id goes into
                    // the step.
                    drParent = dtstep.Select(@"Type_Id='" + CommonStringLibrary.eLEVEL3 + @"'");
                    string Employee_Id_Parent = drParent.Length > 0
                        ? drParent[0][Main.ColumnName.EMPLOYEE_ID].ToString()
                        : string.Empty;
                    if (row[Main.ColumnName.EVALUATION_OF].ToString() != string.Empty)
                    {
                        Employee_Id_Parent = row[Main.ColumnName.EVALUATION_OF].ToString();
                    }

                    Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, Employee_Id_Parent, out email_cc, out Email_To);
                    rowinsert.Add(4, new eStep(Employee_Id_Parent, Email_To, email_cc));
                }
            }
            else if (jobTranId == Job_Tran_Status.DRAFT)
            {
                if (!rowinsert.ContainsKey(5))
                {
                    // Same approver rule as the approved branch, stored as step 6.
                    drParent = dtstep.Select(@"Type_Id='" + CommonStringLibrary.eLEVEL3 + @"'");
                    string Employee_Id_Parent = drParent.Length > 0
                        ? drParent[0][Main.ColumnName.EMPLOYEE_ID].ToString()
                        : string.Empty;
                    if (row[Main.ColumnName.EVALUATION_OF].ToString() != string.Empty)
                    {
                        Employee_Id_Parent = row[Main.ColumnName.EVALUATION_OF].ToString();
                    }
                    Hr_Employee_Info_View.GetWork_Mail(GARRERIAMain, Employee_Id_Parent, out email_cc, out Email_To);
                    rowinsert.Add(6, new eStep(Employee_Id_Parent, Email_To, email_cc));
                }
            }
            // GetManager receives the row's workflow, its employee and the collected steps; its
            // HR_EMPLOYEE_INFO table feeds the row update at the end.
            DataSet dataSetDetail = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain,
                row[Main.ColumnName.JOB_TRAN_ID].ToString(), row[Main.ColumnName.EMPLOYEE_ID].ToString(),
                string.Empty, rowinsert);

            // A table with dtstep's name left in the caller's DataSet by an earlier call is
            // replaced, so the step data stays current.
            if (ob.DataSet.Tables.Contains(dtstep.TableName))
            {
                ob.DataSet.Tables.Remove(dtstep.TableName);
            }
            // After any removal, the newly loaded dtstep takes that name in the caller's DataSet.
            ob.DataSet.Tables.Add(dtstep);
            // Evaluation_Protocol_info is created only once per DataSet, so a later call keeps the
            // first copy.
            if (ob.DataSet.Tables.IndexOf("Evaluation_Protocol_info") < 0)
            {
                // CopyToDataTable is called only with at least one row, since it throws on an
                // empty sequence; otherwise an empty clone of dtstep keeps the same columns.
                DataTable Dr = drParent != null && drParent.Length > 0 ? drParent.CopyToDataTable() : dtstep.Clone();
                Dr.TableName = "Evaluation_Protocol_info";
                ob.DataSet.Tables.Add(Dr);
            }
            // The returned DataSet must contain HR_EMPLOYEE_INFO, since it is indexed without a
            // presence check; when that table has rows, its first row overwrites the employee,
            // evaluation and score fields of the row.
            if (dataSetDetail.Tables[Main.TableName.HR_EMPLOYEE_INFO].Rows.Count > 0)
            {
                DataRow employeeRow = dataSetDetail.Tables[Main.TableName.HR_EMPLOYEE_INFO].Rows[0];
                row[Main.ColumnName.EMPLOYEE_ID] = employeeRow[Main.ColumnName.EMPLOYEE_ID];
                row[Main.ColumnName.EMPLOYEE_NAME] = employeeRow[Main.ColumnName.EMPLOYEE_NAME];
                row[Main.ColumnName.EVALUATION_NAME] = employeeRow[Main.ColumnName.EVALUATION_NAME];
                row[Main.ColumnName.EVALUATION_OF] = employeeRow[Main.ColumnName.EVALUATION_OF];
                row[Main.ColumnName.EVALUATION_SCORE] = employeeRow[Main.ColumnName.EVALUATION_SCORE];
                row[Main.ColumnName.CREATED_BY] = CommonStringLibrary.eManualEntry;
            }
        }

        /// <summary>
        /// Supplies the self-exclusion for COUNT_PLAN: with a Pr_Key it appends X.PR_KEY not equal
        /// to that key, so the loaded record is not counted against its own plan; without one it
        /// adds nothing.
        /// </summary>
        private string Get_Check()
        {
            if (Pr_Key != string.Empty)
            {
                return Dic.And + " X." + Main.ColumnName.PR_KEY + Dic.NotEqual + GARRERIAMain.DbMain.BuildParameterName(Main.ColumnName.PR_KEY);
            }
            return "";
        }

        #endregion
    }
}
