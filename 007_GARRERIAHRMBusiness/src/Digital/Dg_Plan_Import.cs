/*
 * Loads, creates, validates and saves plan-import rows of HR_DG_PLAN_IMPORT, reading them through
 * the HR_VIW_DG_PLAN_IMPORT view into the DataSet and DataTable inherited from ObjectBase. Callers
 * set the public fields (date range, status, key lists, step employee, role flags) before LoadData
 * or LoadDataStep, because the private query helpers turn those fields into SQL clauses and
 * parameters. AddNew fills defaults and can copy approval-step data for the current user.
 * UpdateData generates missing keys, checks their format and stamps audit columns before the base
 * save. Cancel_ListKey reloads rows through LoadDataStep, marks them cancelled and saves them
 * together with the matching job transactions in one caller-supplied transaction.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;

namespace GARRERIA.HRMBusiness.Digital
{
    public partial class Dg_Plan_Import : ObjectBase
    {
        /// <summary>
        /// Start and End filter on PLAN_DATE only when both differ from new DateTime(1, 1, 1),
        /// which is their default value, so leaving either one unset turns the date range off.
        /// IsManage is only consulted by LoadDataStep when IsViewer is false.
        /// </summary>
        public DateTime Start; public DateTime End; public string Job_Tran_Status_Id; public bool IsManage;
        /// <summary>
        /// Backs the EMPLOYEE_ID parameter that LoadDataStep adds to its command.
        /// </summary>
        public string Employee_Id { get => _EmployeeId; set => _EmployeeId = value; } private string _EmployeeId;
        /// <summary>
        /// When true, AddNew copies approval-step values from the first row returned by
        /// Job_Tran_Config_Employee_Step.GetManager.
        /// </summary>
        public bool isGetManager;
        public string PrkeyList;
        /// <summary>
        /// In LoadDataStep this flag takes precedence over IsManage and over the organization
        /// filter.
        /// </summary>
        public bool IsViewer;
        /// <summary>
        /// Copied into PETRO_LINE_CODE of every row created by AddNew.
        /// </summary>
        public string Petro_Line;
        /// <summary>
        /// Copied into VEHICLE_CODE of every row created by AddNew.
        /// </summary>
        public string Vehicle;
        /// <summary>
        /// A non-empty value turns on Query_Search_ManagerControl; the value is also written to new
        /// rows and passed to the manager lookup in AddNew.
        /// </summary>
        public string Job_Tran_Id;
        public string Input_Type;
        /// <summary>
        /// A non-empty value makes LoadDataStep join the employee-step table and restrict rows to
        /// those linked to this employee; it is bound as WH_STAFF_ID.
        /// </summary>
        public string Step_Employee_Id;
        /// <summary>
        /// Checked before listFrKey in Query_Search_PrKey, so when both are set the listPrKey
        /// clause is the one used.
        /// </summary>
        public string listPrKey;
        /// <summary>
        /// Comma-separated keys bound as JOB_TRAN_REF_KEYS; Cancel_ListKey does nothing unless this
        /// is set.
        /// </summary>
        public string listFrKey;
        /// <summary>
        /// A non-empty value adds an exact JOB_TRAN_STATUS_ID match in LoadDataStep.
        /// </summary>
        public string Status;
        public string Pr_Org;
        /// <summary>
        /// The constructor calls LoadData before any caller can set Start or End, so the first load
        /// has no date filter and fetches every view row, newest INS_DATETIME first; LoadFields
        /// then describes the table's columns.
        /// </summary>
        public Dg_Plan_Import(GARRERIAMain ftsmain)
            : base(ftsmain, "HR_DG_PLAN_IMPORT")
        {
            LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Registers each stored column with its DbType; for example STATUS and
        /// JOB_TRAN_STATUS_REF_ID are Int32, JOB_TRAN_APPROVE_ID is Guid, and the date columns are
        /// DateTime.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REF_KEY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BRANCH", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESC_TRAN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VEHICLE_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOCATION_FROM_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOCATION_TO_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FROM_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLAN_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VOY_NBR", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PETRO_LINE_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INPUT_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLAN_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PIPE_LINE_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE_TYPE_TK", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INS_PR_ORG_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORG_CONFIG_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_CONFIG_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_APPROVE_ID", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_STATUS_REF_ID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WH_STAFF_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIELD_01", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_STATUS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INS_DATETIME", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MOD_DATETIME", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INS_PR_USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MOD_PR_USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIELD_02", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIELD_03", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIELD_04", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIELD_05", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIELD_06", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIELD_07", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIELD_08", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIELD_09", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIELD_10", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TO_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIELD_11", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIELD_12", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIELD_13", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STEP_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIELD_14", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERSONAL_SEQ", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIELD_15", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIELD_16", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIELD_17", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_STATUS_REF_REASON", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIELD_18", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIELD_19", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIELD_20", DbType.String, false));
            // The key and the four audit columns go in the pipe-delimited excluded list; the audit
            // columns get their values in AddNew and UpdateData instead.
            ExcludedFieldList = "|PR_KEY|INS_PR_USER_ID|MOD_PR_USER_ID|INS_DATETIME|MOD_DATETIME|";
        }

        #region Loaddata
        private string GetQueryTable()
        {
            return "HR_VIW_DG_PLAN_IMPORT";
        }

        /// <summary>
        /// An empty argument falls back to the view name. The trailing WHERE 1 = 1 lets every
        /// caller append conditions that all begin with AND.
        /// </summary>
        private string GetWhereQuery(string str = "")
        {
            if (string.IsNullOrEmpty(str))
                str = GetQueryTable();
            return string.Concat("SELECT T.* FROM ", str, " T WHERE 1 = 1 ");
        }

        /// <summary>
        /// Returns an INNER JOIN to the employee-step table aliased S, matched on config,
        /// organization config and personal sequence, and bound to the WH_STAFF_ID parameter. An
        /// empty stepId drops the STEP_ID condition; otherwise the step is inlined as a quoted
        /// literal (STEP_1 by default). With no Step_Employee_Id it returns an empty string, and
        /// LoadDataStep only refers to S under the same condition.
        /// </summary>
        private string Query_ManagerUse(string stepId = "STEP_1")
        {
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                if (string.IsNullOrEmpty(stepId))
                {
                    return string.Concat("INNER JOIN HR_TRA_JOB_TRAN_CONFIG_EMPLOYEE_STEP S ON T.JOB_TRAN_CONFIG_ID = S.JOB_TRAN_CONFIG_ID AND T.PR_ORG_CONFIG_ID = S.PR_ORG_CONFIG_ID AND T.PERSONAL_SEQ = S.PERSONAL_SEQ AND S.EMPLOYEE_ID = ", GARRERIAMain.BuildParameterName("WH_STAFF_ID"), " ");
                }
                string[] arr = new string[]{
                    "INNER JOIN HR_TRA_JOB_TRAN_CONFIG_EMPLOYEE_STEP S ON T.JOB_TRAN_CONFIG_ID = S.JOB_TRAN_CONFIG_ID AND T.PR_ORG_CONFIG_ID = S.PR_ORG_CONFIG_ID AND T.PERSONAL_SEQ = S.PERSONAL_SEQ AND S.STEP_ID = '",
                    stepId,
                    "' AND S.EMPLOYEE_ID = ",
                    GARRERIAMain.BuildParameterName("WH_STAFF_ID"),
                    " "
                };
                return string.Concat(arr);
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns a PR_KEY IN subquery over job transactions; listPrKey is checked first, then
        /// listFrKey, and an empty string is returned when neither is set.
        /// </summary>
        private string Query_Search_PrKey()
        {
            if (!string.IsNullOrEmpty(listPrKey))
            {
                return "AND PR_KEY IN (SELECT REF_KEY FROM HR_TRA_JOB_TRANSACTION WHERE JOB_TRAN_STATUS_ID = '03')";
            }
            if (!string.IsNullOrEmpty(listFrKey))
            {
                // Both sides are wrapped in commas so whole keys match and partial ones do not;
                // with JOB_TRAN_REF_KEYS = "A,B" the text becomes ",A,B,", which matches PR_KEY B
                // through '%,B,%' but not PR_KEY AB.
                return string.Concat("AND PR_KEY IN (SELECT PR_KEY FROM HR_TRA_JOB_TRANSACTION WHERE JOB_TRAN_STATUS_ID = '03' AND ',' + ", GARRERIAMain.BuildParameterName("JOB_TRAN_REF_KEYS"), " + ',' LIKE '%,' + PR_KEY + ',%')");
            }
            return string.Empty;
        }
        /// <summary>
        /// Any non-empty Input_Type yields the same clause with a fixed literal, so only whether
        /// the field is empty matters here.
        /// </summary>
        private string Query_Search_InputType()
        {
            if (!string.IsNullOrEmpty(Input_Type))
            {
                return "AND INPUT_TYPE = '02'";
            }
            return string.Empty;
        }

        /// <summary>
        /// Any non-empty Job_Tran_Id yields the same clause with a fixed literal; the field's own
        /// value is not bound here.
        /// </summary>
        private string Query_Search_ManagerControl()
        {
            if (!string.IsNullOrEmpty(Job_Tran_Id))
            {
                return "AND JOB_TRAN_ID = '10101220001'";
            }
            return string.Empty;
        }

        /// <summary>
        /// The AND 1 = 2 condition makes the query return no rows, so the DataTable gets the view's
        /// column schema with no data, ready for AddNew; lookup tables are then loaded through
        /// LoadOtherDm.
        /// </summary>
        public override void LoadEmptyData()
        {
            string query = string.Concat(GetQueryTable(), " WITH (NOLOCK)");
            string sql = string.Concat(" ", GetWhereQuery(query), "AND 1 = 2");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Restricts the view rows to keys that also exist in the base table named by TableName,
        /// then matches IdField against a bound parameter of type IdFieldType; the existing rows
        /// are cleared first so the table holds only the result.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string[] arr = new string[]
            {
                " ",
                GetWhereQuery(""),
                "AND T.PR_KEY IN (SELECT PR_KEY FROM ",
                TableName,
                ") AND T.",
                IdField, " = ", GARRERIAMain.BuildParameterName(IdField),
                " ",
            };
            string sql = string.Concat(arr);
            if (DataTable != null)
                DataTable.Clear();
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }
        public override void LoadData()
        {
            // The extra AND 1 = 1 adds nothing to the filter; it only keeps the clause pattern
            // uniform before the optional date range.
            string sql = string.Concat(" ", GetWhereQuery(""), "AND 1 = 1 ");
            if (Start != new DateTime(1, 1, 1))
            {
                if (End != new DateTime(1, 1, 1))
                {
                    string[] arr = new string[]
                    {
                        sql,
                        "AND T.PLAN_DATE BETWEEN ", GARRERIAMain.BuildParameterName("Start"), " AND ", GARRERIAMain.BuildParameterName("End"), " ",
                    };
                    sql = string.Concat(arr);
                }
            }
            sql = string.Concat(sql, "ORDER BY T.INS_DATETIME DESC");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Start and End are bound on every call, even when the BETWEEN clause was not added
            // and the parameters go unused.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Start", DbType.DateTime, Start);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "End", DbType.DateTime, End);

            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // AcceptChanges leaves every loaded row Unchanged, so a later UpdateData treats none
            // of them as added or modified.
            DataTable.AcceptChanges();
        }

        /// <summary>
        /// Builds a derived table from the view, filtered by the key-list and manager-control
        /// clauses and excluding REJECT status. It then applies the optional employee-step join and
        /// appends role, status, step and date filters to the outer query before loading the rows.
        /// All the parameters are bound at the end, whether or not their clauses were added.
        /// </summary>
        public void LoadDataStep()
        {
            DbCommand cm = null;

            string query = string.Concat(GetQueryTable(), " WITH (NOLOCK)");
            string[] arr = new string[]
            {
                "SELECT T.* FROM (",
                GetWhereQuery(query),
                " ",
                Query_Search_PrKey(),
                " ",
                Query_Search_ManagerControl(),
                " AND T.JOB_TRAN_STATUS_ID <> '",
                Job_Tran_Status.REJECT,
                "') T ",
                Query_ManagerUse(),
                "WHERE 1 = 1 ",
            };
            string sql = string.Concat(arr);
            // The outer filters are skipped only when both listPrKey and listFrKey are set; if
            // either one is empty they all apply.
            if (string.IsNullOrEmpty(listPrKey) || string.IsNullOrEmpty(listFrKey))
            {
                // Viewers see every status except WITHDRAW and DRAFT; managers also lose CANCEL;
                // anyone else without listPrKey sees only rows inserted by an organization in the
                // user's organization list.
                if (IsViewer)
                {
                    string[] arr2 = new string[]
                    {
                        sql,
                        "AND T.JOB_TRAN_STATUS_ID <> '", Job_Tran_Status.WITHDRAW,
                        "' AND T.JOB_TRAN_STATUS_ID <> '", Job_Tran_Status.DRAFT,
                        "' "
                    };
                    sql = string.Concat(arr2);
                }
                else if (IsManage)
                {
                    string[] arr2 = new string[]
                    {
                        sql,
                        "AND T.JOB_TRAN_STATUS_ID <> '", Job_Tran_Status.WITHDRAW,
                        "' AND T.JOB_TRAN_STATUS_ID <> '", Job_Tran_Status.DRAFT,
                        "' AND T.JOB_TRAN_STATUS_ID <> '", Job_Tran_Status.CANCEL,
                        "' "
                    };
                    sql = string.Concat(arr2);
                }
                else if (string.IsNullOrEmpty(listPrKey))
                {
                    sql = string.Concat(sql, "AND T.INS_PR_ORG_ID IN ", Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
                }
                if (!string.IsNullOrEmpty(Status))
                {
                    sql = string.Concat(sql, " AND T.JOB_TRAN_STATUS_ID = ", GARRERIAMain.BuildParameterName("JOB_TRAN_STATUS_ID"), " ");
                }
                // S here is the alias created by Query_ManagerUse, which is non-empty under the
                // same Step_Employee_Id test, so the alias always exists when this clause is
                // added. A row qualifies through an active job transaction whose STEP_ID matches
                // STEP_LIST, or when the employee is the row's WH_STAFF_ID, its EMPLOYEE_ID or the
                // joined step employee.
                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    string[] arr2 = new string[]{
                        sql,
                        "AND (T.PR_KEY IN (SELECT REF_KEY FROM HR_TRA_JOB_TRANSACTION SJ WHERE SJ.STATUS = 1 AND SJ.STEP_ID LIKE ", GARRERIAMain.BuildParameterName("STEP_LIST"),
                        ") OR T.WH_STAFF_ID = ", GARRERIAMain.BuildParameterName("WH_STAFF_ID"),
                        " OR T.EMPLOYEE_ID = ", GARRERIAMain.BuildParameterName("WH_STAFF_ID"),
                        " OR S.EMPLOYEE_ID = ", GARRERIAMain.BuildParameterName("WH_STAFF_ID"),
                        ") ",
                    };
                    sql = string.Concat(arr2);
                }
                // As in LoadData, both dates must be set, and the parameters are bound under the
                // same test further down.
                if (Start != new DateTime(1, 1, 1))
                {
                    if (End != new DateTime(1, 1, 1))
                    {
                        sql = string.Concat(sql, "AND T.PLAN_DATE BETWEEN @Start AND @End ");
                    }
                }
            }

            sql = string.Concat(sql, " ORDER BY T.INS_DATETIME DESC");

            cm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cm, "EMPLOYEE_ID", DbType.String, _EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(cm, "PR_KEYS", DbType.String, listPrKey);
            GARRERIAMain.DbMain.AddInParameter(cm, "JOB_TRAN_REF_KEYS", DbType.String, listFrKey);
            GARRERIAMain.DbMain.AddInParameter(cm, "JOB_TRAN_ID", DbType.String, Job_Tran_Id);
            // The step employee is wrapped in fixed text for the LIKE; for example
            // Step_Employee_Id = E01 gives %5000,E01,5000%.
            GARRERIAMain.DbMain.AddInParameter(cm, "STEP_LIST", DbType.String, string.Concat("%5000,", Step_Employee_Id, ",5000%"));
            GARRERIAMain.DbMain.AddInParameter(cm, "WH_STAFF_ID", DbType.String, Step_Employee_Id);
            if (Start != new DateTime(1, 1, 1))
            {
                if (End != new DateTime(1, 1, 1))
                {
                    GARRERIAMain.DbMain.AddInParameter(cm, "Start", DbType.DateTime, Start);
                    GARRERIAMain.DbMain.AddInParameter(cm, "End", DbType.DateTime, End);
                }
            }
            GARRERIAMain.DbMain.AddInParameter(cm, "JOB_TRAN_STATUS_ID", DbType.String, Status);
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// NoDanhmuc turns the lookups off. Each lookup table is added only when its name is not
        /// already in the DataSet, because DataTableCollection rejects a second table with the same
        /// name, so repeated loads do not fail.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("HR_VIW_JOB_TRAN_STATUS") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_VIW_JOB_TRAN_STATUS", "ID", "NAME_VN");

                if (DataSet.Tables.IndexOf("HR_VIW_PR_HR_EMPLOYEE_FT") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_VIW_PR_HR_EMPLOYEE_FT", "ID", "NAME_VN");

                // A copy is added because a DataTable can belong to only one DataSet, and the
                // shared organization table already has its own.
                if (DataSet.Tables.IndexOf("HR_VIW_PR_HR_ORGANIZATION") < 0)
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
        }
        #endregion

        #region Load


        /// <summary>
        /// Requires a loaded DataTable, for example from LoadEmptyData, because it creates the row
        /// from that table's schema and adds it there. The row is a DRAFT with status 1, PLAN_DATE
        /// of today, a new approval Guid and the current user as employee and inserting user.
        /// PR_KEY is left for UpdateData to generate.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow DR = DataTable.NewRow();
            DR["REF_KEY"] = "";
            DR["DESC_TRAN"] = "";
            DR["VEHICLE_CODE"] = Vehicle;
            DR["LOCATION_FROM_CODE"] = "";
            DR["LOCATION_TO_CODE"] = "";
            DR["VOY_NBR"] = "";
            DR["PETRO_LINE_CODE"] = Petro_Line;
            DR["INPUT_TYPE"] = Input_Type;
            DR["PLAN_TYPE"] = "";
            DR["PIPE_LINE_TYPE"] = "";
            DR["NOTE"] = "";
            DR["TYPE_TYPE_TK"] = "";
            DR["STATUS"] = 1;
            DR["EMPLOYEE_ID"] = GARRERIAMain.UserInfo.EmployeeId;
            DR["BRANCH"] = "";
            DR["PLAN_DATE"] = DateTime.Today;
            DR["JOB_TRAN_ID"] = Job_Tran_Id;
            DR["JOB_TRAN_STATUS_ID"] = Job_Tran_Status.DRAFT;
            // The reason text comes from the resource manager for the current language.
            DR["JOB_TRAN_STATUS_REF_REASON"] = GARRERIAMain.ResourceManager.GetLocalizedText("STired1", "REF_REASON");
            DR["JOB_TRAN_APPROVE_ID"] = Guid.NewGuid();
            DR["JOB_TRAN_STATUS_REF_ID"] = 0;
            DR["WH_STAFF_ID"] = "";
            DR["FIELD_01"] = "";
            DR["QUANTITY"] = "";
            DR["INS_PR_ORG_ID"] = "";
            // When the manager lookup returns at least one QUERIES row, its first row replaces the
            // default employee, step, configuration, amount and approval Guid.
            // JOB_TRAN_STATUS_REF_ID then becomes 1 instead of 0; with no rows the defaults stay.
            if (isGetManager)
            {
                DataSet pr = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, Job_Tran_Id, GARRERIAMain.UserInfo.EmployeeId, "");
                if (pr.Tables["QUERIES"].Rows.Count > 0)
                {
                    DataRow dt = pr.Tables["QUERIES"].Rows[0];
                    DR["EMPLOYEE_ID"] = dt["EMPLOYEE_ID"];
                    DR["STEP_ID"] = dt["STEP_ID"];
                    DR["JOB_TRAN_CONFIG_ID"] = dt["JOB_TRAN_CONFIG_ID"];
                    DR["PERSONAL_SEQ"] = dt["PERSONAL_SEQ"];
                    DR["PR_ORG_CONFIG_ID"] = dt["PR_ORG_CONFIG_ID"];
                    DR["FIELD_14"] = dt["FIELD_14"];
                    DR["FIELD_01"] = dt["FIELD_01"];
                    DR["TOTAL_AMOUNT"] = dt["TOTAL_AMOUNT"];
                    DR["QUANTITY"] = dt["QUANTITY"];
                    DR["FIELD_15"] = dt["FIELD_15"];
                    DR["JOB_TRAN_APPROVE_ID"] = dt["JOB_TRAN_APPROVE_ID"];
                    DR["JOB_TRAN_STATUS_REF_ID"] = 1;
                }
            }
            DR["INS_DATETIME"] = DateTime.Now;
            DR["MOD_DATETIME"] = DateTime.Now;
            DR["INS_PR_USER_ID"] = GARRERIAMain.UserInfo.UserID;
            DR["MOD_PR_USER_ID"] = GARRERIAMain.UserInfo.UserID;
            DR["FIELD_02"] = "";
            DR["FIELD_04"] = "";
            DR["FIELD_05"] = "";

            DataTable.Rows.Add(DR);
            return DR;
        }

        /// <summary>
        /// Returns the REF_KEY of the job transaction whose PR_KEY, JOB_TRAN_ID and ID equal the
        /// three arguments, as the raw scalar result, so a caller can tell whether such a
        /// transaction already exists.
        /// </summary>
        public static object IsAddnew(GARRERIAMain ftsmain, string Pr_Key_ExIm, string job_tran_id, string item_id)
        {
            string q = "SELECT REF_KEY FROM HR_TRA_JOB_TRANSACTION WHERE PR_KEY = @REF_KEY AND JOB_TRAN_ID = @JOB_TRAN_ID AND ID = @LOCATION_FROM_CODE";
            DbCommand cm = ftsmain.DbMain.GetSqlStringCommand(q);
            ftsmain.DbMain.AddInParameter(cm, "REF_KEY", DbType.String, Pr_Key_ExIm);
            ftsmain.DbMain.AddInParameter(cm, "JOB_TRAN_ID", DbType.String, job_tran_id);
            ftsmain.DbMain.AddInParameter(cm, "LOCATION_FROM_CODE", DbType.String, item_id);
            return ftsmain.DbMain.ExecuteScalar(cm);
        }

        #endregion


        /// <summary>
        /// Runs the base checks, then validates only Added and Modified rows, throwing on the first
        /// failure.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            DateTime today = Functions.GetDateTimeServer(GARRERIAMain);

            // The row counter starts at 2 and grows for every row, including unchanged ones, so
            // the first row of the table is reported as row 2 in the error.
            int i = 2;
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                {
                    if (row["EMPLOYEE_ID"].ToString() == "")
                    {
                        throw new GARRERIAException(null, "ERR_REF_KEY_INVALID", TableNameOrig, "EMPLOYEE_ID", i);
                    }

                    // Because ^ binds only to the first alternative and $ only to the second, a
                    // key passes if it starts with nine digits followed by an uppercase letter
                    // (123456789AB) or if it ends in 1NK plus eight digits (X1NK12345678).
                    if (!Regex.Match(row["PR_KEY"].ToString(), "^([0-9]{9})[A-Z]+|(1NK[0-9]{8}$)").Success)
                    {
                        throw new Exception("INVALID IDCODE");
                    }
                }
                i = i + 1;
            }
        }
        
        /// <summary>
        /// Builds the next key as prefix + PLAN_DATE as yyyyMMdd + "001" + sequence. For example,
        /// with prefix P and PLAN_DATE formatted as 20240105, the search is LIKE 'P20240105001%'.
        /// If what follows the prefix in the highest existing key is not a plain integer, it lands
        /// in the catch and the sequence becomes 1, giving 'P202401050011'.
        /// </summary>
        public void GetPr_key(DataRow row)
        {
            int intMax = 1;
            string str = string.Empty;
            DateTime today = DateTime.Today;
            // A missing or unreadable system variable leaves the prefix empty, and an unreadable
            // PLAN_DATE falls back to today.
            try { str = GARRERIAMain.SystemVars.GetSystemVar("HR_DIGITAL_PR_KEY").ToString(); } catch (Exception) { }
            try { today = Convert.ToDateTime(row["PLAN_DATE"]); } catch (Exception) { }
            string s = string.Concat(str, today.ToString(@"yyyyMMdd"), "001");
            string q = "SELECT MAX(PR_KEY) FROM HR_DG_PLAN_IMPORT WHERE PR_KEY LIKE @PR_KEY";
            DbCommand cm = GARRERIAMain.DbMain.GetSqlStringCommand(q);
            GARRERIAMain.DbMain.AddInParameter(cm, "PR_KEY", DbType.String, string.Concat(s, "%"));
            object val = GARRERIAMain.DbMain.ExecuteScalar(cm);
            // Only a non-null result is parsed; the digits after the search prefix are
            // incremented, so an existing P202401050017 yields 8.
            if (val != null)
            {
                try { intMax = Convert.ToInt32(val.ToString().Substring(s.Length)) + 1; }
                catch (Exception) { intMax = 1; }
            }
            else intMax = 1;
            // The sequence number is also written to the row's URGENT column alongside the new
            // key.
            row["URGENT"] = intMax; row["PR_KEY"] = string.Concat(s, intMax.ToString());
        }

        /// <summary>
        /// Added rows whose PR_KEY is empty or "*" get a generated key first and must then match
        /// the same pattern as CheckBusinessRules, otherwise the save stops with an exception
        /// before anything is written. Insert audit columns use server time; modified rows get
        /// modification stamps and EndEdit commits any pending edit before the base save.
        /// </summary>
        public override void UpdateData()
        {
            DateTime today = Functions.GetDateTimeServer(GARRERIAMain);
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    if (row["PR_KEY"].ToString() == "*"
                        || String.IsNullOrEmpty(row["PR_KEY"].ToString()))
                    {
                        GetPr_key(row);
                    }
                    if (!Regex.Match(row["PR_KEY"].ToString(), "^([0-9]{9})[A-Z]+|(1NK[0-9]{8}$)").Success)
                    {
                        throw new Exception("INVALID IDCODE");
                    }
                    row["INS_DATETIME"] = today;
                    row["INS_PR_USER_ID"] = GARRERIAMain.UserInfo.UserID;
                }
                else if (row.RowState == DataRowState.Modified)
                {
                    if (row.RowState == DataRowState.Modified)
                    {
                        row["MOD_DATETIME"] = today;
                        row["MOD_PR_USER_ID"] = GARRERIAMain.UserInfo.UserID;
                    }
                    row.EndEdit();
                }
            }
            base.UpdateData();
        }

        /// <summary>
        /// Performs the same key generation, validation and stamping as the parameterless overload,
        /// then saves through the base class inside the caller's transaction so it can commit or
        /// roll back together with other work.
        /// </summary>
        public override void UpdateData(DbTransaction tran)
        {
            DateTime today = Functions.GetDateTimeServer(GARRERIAMain);
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    if (row["PR_KEY"].ToString() == "*"
                        || String.IsNullOrEmpty(row["PR_KEY"].ToString()))
                    {
                        GetPr_key(row);
                    }
                    if (!Regex.Match(row["PR_KEY"].ToString(), "^([0-9]{9})[A-Z]+|(1NK[0-9]{8}$)").Success)
                    {
                        throw new Exception("INVALID IDCODE");
                    }
                    row["INS_DATETIME"] = today;
                    row["INS_PR_USER_ID"] = GARRERIAMain.UserInfo.UserID;
                }
                else if (row.RowState == DataRowState.Modified)
                {
                    if (row.RowState == DataRowState.Modified)
                    {
                        row["MOD_DATETIME"] = today;
                        row["MOD_PR_USER_ID"] = GARRERIAMain.UserInfo.UserID;
                    }
                    row.EndEdit();
                }
            }
            base.UpdateData(tran);
        }

        /// <summary>
        /// Renders the email template for this row's PR_KEY and passes it with both rows and the
        /// template id to the shared step-email sender.
        /// </summary>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            TempHtml.TemplateHtm templateHtm = new TempHtml.Rpt_Email_Dg_Plan_Import(GARRERIAMain, Row["PR_KEY"].ToString(), "");
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, templateHtm, TemplateId);
        }

        /// <summary>
        /// Reloads the rows tied to listFrKey through LoadDataStep, marks each one cancelled and
        /// records a cancel note for it on the matching job transactions. The plan rows are saved
        /// before the job transactions, both in the given transaction.
        /// </summary>
        public void Cancel_ListKey(DbTransaction tran)
        {
            Job_Transaction job_Transaction = new Job_Transaction(GARRERIAMain);
            if (!string.IsNullOrEmpty(listFrKey))
            {
                LoadDataStep();
                // Joining every PR_KEY gives a non-empty string only when at least one loaded row
                // has a key, so an empty result skips the whole cancellation.
                if (!string.IsNullOrEmpty(string.Join("", DataTable.AsEnumerable().Select(c => c.Field<string>("PR_KEY")).ToArray())))
                {
                    job_Transaction.LoadByListFrKeyReference(listFrKey, "PHIEUCHUYENDON");
                    foreach (DataRow row in DataTable.Rows)
                    {
                        // The row's EMPLOYEE_ID is copied to WH_STAFF_ID first, so the note built
                        // next reports that employee as the one cancelling.
                        row["WH_STAFF_ID"] = row["EMPLOYEE_ID"];
                        row["JOB_TRAN_STATUS_ID"] = Job_Tran_Status.CANCEL;
                        string note = string.Format("ts:Huy TKQD [{0}]. Loai hinh DG: [{1}]. Nguoi huy: [{2}]. Ma VMH: [{3}]", row["FIELD_01"], row["QUANTITY"], row["WH_STAFF_ID"], row["HEAD_DRIVER"]);
                        // Splitting the note on ':' drops empty and repeated segments and joins
                        // the rest with no separator, so the text is passed on without colons;
                        // "ts:Huy ..." becomes "tsHuy ...".
                        job_Transaction.SycnCancel(job_Transaction, row, "", string.Join("", note.Split(new char[] { ':' }).Where(s => !string.IsNullOrEmpty(s)).Distinct()), "", "");
                    }
                    UpdateData(tran);
                    job_Transaction.UpdateData(tran);
                }
            }
        }
    }
}
