/*
 * Wraps the ASM_ROTATION_ASSETS_BORROW table as an ObjectBase business object for asset rotation
 * and lending requests. Constructors choose whether to query at once, LoadFields declares the
 * writable columns, and LoadData or LoadDataByOrg fill DataTable from the
 * FWASM_ROTATION_ASSETS_LENDING view. LoadDataByOrg builds its WHERE clause from the public filter
 * fields, which must be set before the call. LoadOtherDm adds lookup tables to the shared DataSet,
 * each only once. SetManager prepares a row's status and step approvers through
 * Job_Tran_Config_Employee_Step, and the two mail methods send step emails built from the
 * Rpt_Email_Assets_Rotation template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GARRERIA.Base.Utilities;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_Rotation_Assets_Borrow : Base.Classes.ObjectBase
    {
        /// <summary>
        /// Held for AddNew, which stamps it into TRAN_ID of each new row; only the tran-id
        /// constructors and SetTranId assign it, so it is null otherwise.
        /// </summary>
        private string TranId;
        public bool isManager = false;
        public string Employee_Id = string.Empty;
        /// <summary>
        /// A non-empty Rotation_Type adds an exact ROTATION_TYPE match to LoadDataByOrg, bound as a
        /// parameter.
        /// </summary>
        public string Rotation_Type = string.Empty;
        /// <summary>
        /// Day_Start and Day_End filter LoadDataByOrg only when both are past the cutoff in that
        /// method; an unset DateTime keeps its default value, so no date filter is applied.
        /// </summary>
        public DateTime Day_Start;
        public DateTime Day_End;
        /// <summary>
        /// Read only by its length: any non-empty value switches LoadDataByOrg from the user's own
        /// rows to the wider approver match.
        /// </summary>
        public string IsApprove = string.Empty;
        /// <summary>
        /// Bound to the STEP_EMPLOYEE_ID parameter; a non-empty value also makes getStepEmployee
        /// add its STEP condition.
        /// </summary>
        public string Step_Employee_Id = string.Empty;
        public string Assets_No = string.Empty;
        public string Job_Tran_Id = string.Empty;
        /// <summary>
        /// When non-empty, LoadDataByOrg passes it through Functions.PopulateString into a PR_KEY
        /// condition.
        /// </summary>
        public string Pr_Key = string.Empty;
        /// <summary>
        /// A non-empty Status restricts LoadDataByOrg to that JOB_TRAN_STATUS_ID.
        /// </summary>
        public string Status = string.Empty;
        /// <summary>
        /// Acts only as a switch: its text is never compared; a non-empty value matches EMPLOYEE_ID
        /// against the logged-in user's employee id.
        /// </summary>
        public string employee_create = string.Empty;
        public string listPrKey = string.Empty;
        public string rotation_type_id = string.Empty;

        /// <summary>
        /// Declares the fields and then runs LoadData, so a new instance already holds the rows
        /// from the view.
        /// </summary>
        public Asm_Rotation_Assets_Borrow(GARRERIAMain ftsmain)
            : base(ftsmain, "ASM_ROTATION_ASSETS_BORROW")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// With isempty true no query runs and only the field list is built; otherwise LoadData
        /// runs first, then LoadFields.
        /// </summary>
        public Asm_Rotation_Assets_Borrow(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "ASM_ROTATION_ASSETS_BORROW")
        {
            if (!isempty)
                LoadData();

            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet supplied by the caller instead of querying, and keeps tranId for later
        /// AddNew calls.
        /// </summary>
        public Asm_Rotation_Assets_Borrow(GARRERIAMain ftsmain, DataSet ds, string tranId)
            : base(ftsmain, ds, "ASM_ROTATION_ASSETS_BORROW", true)
        {
            this.TranId = tranId;
            LoadFields();
        }

        /// <summary>
        /// Keeps tranID for AddNew.
        /// </summary>
        public Asm_Rotation_Assets_Borrow(GARRERIAMain ftsmain, bool isEmpty, string tranID)
            : base(ftsmain, "ASM_ROTATION_ASSETS_BORROW")
        {
            this.TranId = tranID;
            if (!isEmpty) LoadData();

            LoadFields();
        }

        /// <summary>
        /// Passes NoDanhMuc to the base; LoadOtherDm builds lookup tables only while the NoDanhmuc
        /// flag is false.
        /// </summary>
        public Asm_Rotation_Assets_Borrow(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, "ASM_ROTATION_ASSETS_BORROW", NoDanhMuc)
        {
            if (!isempty)
                LoadData();

            LoadFields();
        }

        /// <summary>
        /// Only rows created by later AddNew calls receive the new id; rows already in DataTable
        /// keep their TRAN_ID.
        /// </summary>
        public void SetTranId(string tranid)
        {
            this.TranId = tranid;
        }

        #region Override Functions
        public override void LoadFields()
        {
            // The list is rebuilt on each call, so calling LoadFields again replaces the fields
            // rather than adding duplicates.
            FieldCollection = new System.Collections.Generic.List<Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REQUEST_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ASSETS", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_START", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_END", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FILE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INPUT_EMPLOYEE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INPUT_ORG_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INPUT_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Decimal, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RETURN_DATE_END", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_RETURN", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REFUND_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REFUND_TYPE", DbType.String, true));
            // REFUND_AMOUNT is declared Int32, while REFUND_PAYMENT is a string column to which
            // SetManager writes 0 or 1.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REFUND_AMOUNT", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REFUND_PAYMENT", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROTATION_TYPE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_STATUS_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STEP_EMPLOYEE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STEP_EMPLOYEE_ID_1", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STEP_EMPLOYEE_ID_2", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STEP_EMPLOYEE_ID_3", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_USER", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EDIT_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EDIT_USER", DbType.String, true));

            // TRAN_ID is put in the base class's ExcludedFieldList, yet AddNew and SetManager
            // still write it on rows.
            ExcludedFieldList = "TRAN_ID";
        }
       
        public override void LoadData()
        {
            // The select reads the view but the rows land in the TableName table, so that table's
            // columns follow the view; SetManager checks for optional columns before touching
            // them.
            string sqlCommand = GetSqlCommandSelect("FWASM_ROTATION_ASSETS_LENDING", TableName, "TRAN_ID");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public override void LoadEmptyData()
        {
            // The always-false WHERE 1 = 2 returns the table's schema with no rows.
            string sqlCommand = "SELECT * FROM " + this.TableName + " WHERE 1 = 2";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

            // Clearing first ensures the reload leaves no earlier rows in the existing table.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Lookup tables are added after the empty main table so a blank form still has its
            // drop-down sources.
            this.LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            if (NoDanhmuc == false)
            {
                //common_join
                if (DataSet.Tables.IndexOf("COMMOM_JOIN") < 0)
                {
                    DataTable DROP_DOWN_LIST = new DataTable();
                    DROP_DOWN_LIST.TableName = "COMMOM_JOIN";
                    DataColumn col_Id = DROP_DOWN_LIST.Columns.Add("Id", typeof(string));
                    DataColumn col_Name = DROP_DOWN_LIST.Columns.Add("Name", typeof(string));
                    // A fixed three-row list: "1" ACTIVE, "0" DEACTIVE and "-2" ALL.
                    var _row = DROP_DOWN_LIST.Rows.Add("1", "ACTIVE");
                    var _row1 = DROP_DOWN_LIST.Rows.Add("0", "DEACTIVE");
                    DataRow _row3 = DROP_DOWN_LIST.Rows.Add("-2", "ALL");
                    // AcceptChanges marks the rows Unchanged, so they do not count as pending
                    // inserts.
                    DROP_DOWN_LIST.AcceptChanges();
                    // The Id primary key allows Rows.Find lookups by code and rejects a duplicate
                    // Id.
                    DROP_DOWN_LIST.PrimaryKey = new DataColumn[] { DROP_DOWN_LIST.Columns["Id"] };

                    DataSet.Tables.Add(DROP_DOWN_LIST);
                }

                if (DataSet.Tables.IndexOf("FIM_ASSETS_VIEW") < 0)
                {
                    // The filters "1 = 2" here and "2=1" below match no rows, so each call loads
                    // only the column layout of the localized table.
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "FIM_ASSETS_VIEW", "FIM_ASSETS_VIEW", "1 = 2");
                }

                if (DataSet.Tables.IndexOf("FIM_MANAGER_ASSETS_VIEW") < 0)
                {
                    // The presence check uses FIM_MANAGER_ASSETS_VIEW, while the third argument is
                    // FIM_ASSETS_MANAGER.
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "FIM_MANAGER_ASSETS_VIEW", "FIM_ASSETS_MANAGER", "1 = 2");
                }
                if (DataSet.Tables.IndexOf("HR_VIEW_SHCOOL") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_VIEW_SHCOOL", "HR_VIEW_SHCOOL", "1 = 2");
                }
                if (DataSet.Tables.IndexOf("ASM_FORM_ASSETS_LENDING") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ASM_FORM_ASSETS_LENDING", "ASM_FORM_ASSETS_LENDING", "1 = 2");
                }
                if (DataSet.Tables.IndexOf("FWASM_ROTATION_ASSETS_LENDING") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "FWASM_ROTATION_ASSETS_LENDING", "FWASM_ROTATION_ASSETS_LENDING", "1 = 2");
                }
                if (DataSet.Tables.IndexOf("OUTSIDE_PR_ASSETS_VIEW") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "OUTSIDE_PR_ASSETS_VIEW", "OUTSIDE_PR_ASSETS_VIEW", "2=1");
                }
                if (DataSet.Tables.IndexOf("HR_EMPLOYEE_INFO_VIEW") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO_VIEW", "HR_EMPLOYEE_INFO_VIEW", "2=1");
                }
                if (DataSet.Tables.IndexOf("FIM_ASSETS_REQUEST_VIEW") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "FIM_ASSETS_REQUEST_VIEW", "FIM_ASSETS_REQUEST_VIEW", "1 = 2");
                }

                //Request type
                if (DataSet.Tables.IndexOf("REQUEST_TYPE_ASSETS_LIST") < 0)
                {
                    // One row is added per returned item, in the order Get_Request_Type_Assets
                    // gives them.
                    List<ItemCombobox> requestTypes = Asm_Rotation_Manager.Get_Request_Type_Assets(this.GARRERIAMain);

                    System.Data.DataTable DROP_DOWN_LIST = new System.Data.DataTable();
                    DROP_DOWN_LIST.TableName = "REQUEST_TYPE_ASSETS_LIST";
                    DROP_DOWN_LIST.Clear();
                    System.Data.DataColumn col_Id = DROP_DOWN_LIST.Columns.Add("REQUEST_ID");
                    System.Data.DataColumn col_Name = DROP_DOWN_LIST.Columns.Add("REQUEST_NAME");

                    foreach (ItemCombobox rt in requestTypes)
                    {
                        System.Data.DataRow row = DROP_DOWN_LIST.NewRow();
                        row["REQUEST_ID"] = rt.Id;
                        row["REQUEST_NAME"] = rt.Name;
                        DROP_DOWN_LIST.Rows.Add(row);
                    }
                    DataSet.Tables.Add(DROP_DOWN_LIST);
                }

                //Rotation type
                if (DataSet.Tables.IndexOf("ROTATION_TYPE_LIST") < 0)
                {
                    // Rotation types come from Asm_Rotation_Type_List and are copied the same way
                    // as the request types above.
                    List<ItemCombobox> rotationTypes = Asm_Rotation_Type_List.Get_Rotation_Type_Assets(this.GARRERIAMain);

                    System.Data.DataTable DROP_DOWN_LIST = new System.Data.DataTable();
                    DROP_DOWN_LIST.TableName = "ROTATION_TYPE_LIST";
                    DROP_DOWN_LIST.Clear();
                    System.Data.DataColumn col_Id = DROP_DOWN_LIST.Columns.Add("ROTATION_TYPE");
                    System.Data.DataColumn col_Name = DROP_DOWN_LIST.Columns.Add("ROTATION_TYPE_NAME");

                    foreach (ItemCombobox rt in rotationTypes)
                    {
                        System.Data.DataRow row = DROP_DOWN_LIST.NewRow();
                        row["ROTATION_TYPE"] = rt.Id;
                        // An Id that contains "STATUS" (case-sensitive) is labelled "All"; an Id
                        // without it keeps its own Name, and a null Id would throw here.
                        row["ROTATION_TYPE_NAME"] = !rt.Id.Contains("STATUS") ? rt.Name : "All";
                        DROP_DOWN_LIST.Rows.Add(row);
                    }
                    DataSet.Tables.Add(DROP_DOWN_LIST);
                }
            }
        }
        #endregion Override Functions
        /// <summary>
        /// Builds a WHERE clause from the filter fields, runs it against
        /// FWASM_ROTATION_ASSETS_LENDING sorted by INPUT_DATE, and makes DataTable hold the result.
        /// </summary>
        public void LoadDataByOrg()
        {
            // Each placeholder may appear several times in the SQL, yet each is bound once below
            // to a single value.
            var userEmployeeParam = this.GARRERIAMain.DbMain.BuildParameterName("USER_EMPLOYEE_ID");
            var stepEmployeeParam = this.GARRERIAMain.DbMain.BuildParameterName("STEP_EMPLOYEE_ID");
            // Rejected requests are always excluded and, unless IsApprove is set, only rows entered
            // by the current user match; getStepEmployee adds a STEP and STEP_EMPLOYEE_ID condition only when
            // Step_Employee_Id is set, otherwise it contributes nothing.
            var where = new[] { " WHERE JOB_TRAN_STATUS_ID <> '", Job_Tran_Status.REJECT, "' ", this.IsApprove.Length > 0 ? string.Empty : string.Concat("AND INPUT_EMPLOYEE_ID = ", userEmployeeParam), " ", getStepEmployee(), " " };
            // With IsApprove and Step_Employee_Id empty, this gives the reject exclusion followed
            // by AND INPUT_EMPLOYEE_ID = the user placeholder, with padding spaces that keep later
            // clauses apart.
            var strWhere = string.Concat(where);
            if (!string.IsNullOrEmpty(this.Pr_Key))
            {
                // The condition is built by Functions.BuildStringSqlCommandWhere from the current
                // strWhere, so it adds to the conditions already present.
                strWhere = Functions.BuildStringSqlCommandWhere(strWhere, "PR_KEY", Functions.PopulateString(this.Pr_Key));
            }

            // Any non-empty IsApprove value widens the match to the current user's own rows and
            // to rows where the user is the approver of steps 1 to 3.
            if (this.IsApprove.Length > 0)
            {
                // The parentheses keep the OR group as one term, so it narrows the earlier AND
                // conditions instead of overriding them.
                var wherIn = new[] { strWhere, " AND (INPUT_EMPLOYEE_ID = ", userEmployeeParam, " OR STEP_EMPLOYEE_ID_1 = ", stepEmployeeParam, " OR STEP_EMPLOYEE_ID_2 = ", stepEmployeeParam, " OR STEP_EMPLOYEE_ID_3 = ", stepEmployeeParam, ")" };
                strWhere = string.Concat(wherIn);
            }

            if (!string.IsNullOrEmpty(this.employee_create))
            {
                // Matches the request's EMPLOYEE_ID against the user placeholder, the same value
                // used for INPUT_EMPLOYEE_ID.
                strWhere = string.Concat(strWhere, " AND EMPLOYEE_ID = ", userEmployeeParam, " ");
            }
           
            if (!string.IsNullOrEmpty(this.Rotation_Type))
            {
                strWhere = string.Concat(strWhere, " AND ROTATION_TYPE = ", this.GARRERIAMain.DbMain.BuildParameterName("ROTATION_TYPE"));
            }

            if (!string.IsNullOrEmpty(this.Status))
            {
                strWhere = string.Concat(strWhere, " AND JOB_TRAN_STATUS_ID = ", this.GARRERIAMain.DbMain.BuildParameterName("JOB_TRAN_STATUS_ID"), " ");
            }

            // If only one of the two days is set past the cutoff, no date condition is added.
            if (Day_Start > new DateTime(2000, 01, 01) )
            {
                if (Day_End > new DateTime(2000, 01, 01))
                {
                    // A row matches when its start or its end falls inside the range, so a row
                    // that starts before the range and ends after it does not match; the dates are
                    // written into the SQL as text from Functions.ParseDate, not as parameters.
                    var whereBetween = new[] { strWhere, string.Format(" AND ((day_start BETWEEN '{0}' AND '{1}') or (day_end BETWEEN '{0}' AND '{1}'))", GARRERIA.Base.Utilities.Functions.ParseDate(Day_Start), GARRERIA.Base.Utilities.Functions.ParseDate(Day_End)) };
                    strWhere = string.Concat(whereBetween);
                }
            }

            // Functions.BuildSqlCommand puts strWhere into the {0} slot of the template.
            var strSqlCommand = Functions.BuildSqlCommand("select * from FWASM_ROTATION_ASSETS_LENDING {0} order by INPUT_DATE", strWhere);
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSqlCommand);

            // All four parameters are added on every call, even when their placeholders are absent
            // from the built SQL.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "ROTATION_TYPE", DbType.String, Rotation_Type);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "JOB_TRAN_STATUS_ID", DbType.String, this.Status);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "STEP_EMPLOYEE_ID", DbType.String, this.Step_Employee_Id);
            // The user placeholder always takes the logged-in user's employee id from UserInfo,
            // never from the Employee_Id field.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "USER_EMPLOYEE_ID", DbType.String, this.GARRERIAMain.UserInfo.EmployeeId);

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "ASM_ROTATION_ASSETS_BORROW");

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // DataTable is re-fetched from the DataSet by TableName so it refers to the table that
            // was just filled.
            DataTable = DataSet.Tables[TableName];
        }
     
        /// <summary>
        /// Stamps the TranId held at that moment on the new row; it is null unless a constructor
        /// given a tran id or SetTranId has set it.
        /// </summary>
        public override DataRow AddNew()
        {
            // The base class creates the row and TRAN_ID is set afterwards, so a base default for
            // that column is replaced.
            DataRow newRow = base.AddNew();

            newRow["TRAN_ID"] = this.TranId;
            return newRow;
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            var lngCount = 0;
            foreach (DataRow row in DataTable.Rows)
            {
                var eRowState = row.RowState;

                lngCount++;
            }
        }

        /// <summary>
        /// Fills workflow columns on a row: REFUND_PAYMENT starts at 0 and becomes 1 only when
        /// GetManager returns a config row, so it shows whether step approvers were assigned.
        /// </summary>
        public void SetManager(DataRow row, string job_tran_id = "", string employee_id = "", string status_id = "", string Pr_Org_Contly="")
        {
            row["REFUND_PAYMENT"] = 0;
            if (!string.IsNullOrEmpty(job_tran_id))
            {
                // Empty arguments leave TRAN_ID and INPUT_EMPLOYEE_ID as they were on the row.
                row["TRAN_ID"] = job_tran_id;
            }

            if (!string.IsNullOrEmpty(employee_id))
            {
                row["INPUT_EMPLOYEE_ID"] = employee_id;
            }

            // The status always resets to DRAFT first, so a row keeps its previous status only if
            // that status is passed in again as status_id.
            row["JOB_TRAN_STATUS_ID"] = Job_Tran_Status.DRAFT;
            if (!string.IsNullOrEmpty(status_id))
            {
                row["JOB_TRAN_STATUS_ID"] = status_id;
            }

            if (row.Table.Columns.Contains("STATUS_NAME"))
            {
                // The name key is the status id with "JOB_TRAN_STATUS_" prefixed, e.g. status "X"
                // gives "JOB_TRAN_STATUS_X"; the raw id is passed as the third argument.
                row["STATUS_NAME"] = Job_Tran_Status.GetName(GARRERIAMain, string.Concat("JOB_TRAN_STATUS_", row["JOB_TRAN_STATUS_ID"].ToString()), row["JOB_TRAN_STATUS_ID"].ToString());
            }
            #region ------------------------------STEP EMPLOYEE-----------------------
            // Approvers already chosen on the row, keyed by step 1 to 3; empty or absent
            // EMPLOYEE_STEP_n columns add nothing, and each key is added at most once, so Add
            // never meets a duplicate.
            Dictionary<int, eStep> lstStep = new Dictionary<int, eStep>();
            if (row.Table.Columns.Contains("EMPLOYEE_STEP_1"))
            {
                string employee_id_1 = row["EMPLOYEE_STEP_1"].ToString();
                if (!string.IsNullOrEmpty(employee_id_1))
                {
                    int step = 1;
                    string email = string.Empty;
                    string userName = string.Empty;
                    // GetWork_Mail fills userName and email through its out parameters, and both
                    // are stored in the eStep for that step.
                    HR.Hr_Employee_Info_View.GetWork_Mail(this.GARRERIAMain, employee_id_1, out userName, out email);
                    lstStep.Add(step, new eStep(employee_id_1, email, userName));
                }
            }
            if (row.Table.Columns.Contains("EMPLOYEE_STEP_2"))
            {

                string employee_id_2 = row["EMPLOYEE_STEP_2"].ToString();
                if (!string.IsNullOrEmpty(employee_id_2))
                {
                    int step = 2;
                    string email = string.Empty;
                    string userName = string.Empty;
                    HR.Hr_Employee_Info_View.GetWork_Mail(this.GARRERIAMain, employee_id_2, out userName, out email);
                    lstStep.Add(step, new eStep(employee_id_2, email, userName));
                }
            }
            if (row.Table.Columns.Contains("EMPLOYEE_STEP_3"))
            {

                string employee_id_3 = row["EMPLOYEE_STEP_3"].ToString();
                if (!string.IsNullOrEmpty(employee_id_3))
                {
                    int step = 3;
                    string email = string.Empty;
                    string userName = string.Empty;
                    HR.Hr_Employee_Info_View.GetWork_Mail(this.GARRERIAMain, employee_id_3, out userName, out email);
                    lstStep.Add(step, new eStep(employee_id_3, email, userName));
                }
            }
            // Uses the row's TRAN_ID and EMPLOYEE_ID, so TRAN_ID must already be on the row or be
            // passed in as job_tran_id; the form id selects the rotation form's step
            // configuration.
            DataSet data = Job_Tran_Config_Employee_Step.GetManager(this.GARRERIAMain, row["TRAN_ID"].ToString(), row["EMPLOYEE_ID"].ToString(), Pr_Org_Contly, lstStep, Assets_Form.JOB_TRAN_FORM_ID_FWASM_FORM_ASSETS_ROTATION);
            if (data.Tables["JOB_TRAN_CONFIG_EMPLOYEE_STEP"].Rows.Count > 0)
            {
                // Only the first config row is used; any further rows are ignored.
                DataRow rowData = data.Tables["JOB_TRAN_CONFIG_EMPLOYEE_STEP"].Rows[0];
                // The three step approver columns are overwritten with the configured values,
                // including any DBNull values.
                row["STEP_EMPLOYEE_ID_1"] = rowData["STEP_EMPLOYEE_ID_1"];
                row["STEP_EMPLOYEE_ID_2"] = rowData["STEP_EMPLOYEE_ID_2"];
                row["STEP_EMPLOYEE_ID_3"] = rowData["STEP_EMPLOYEE_ID_3"];

                row["REFUND_PAYMENT"] = 1;
            }
            #endregion ------------------------------STEP EMPLOYEE-----------------------
        }
        public void SendEmailStep(DataRow RowJob, DataRow Row, string TemplateId)
        {
            // The template is built for the employee on Row, while RowJob and Row go on to
            // Job_Tran_Config_Employee_Step.SendEmailStep.
            TemplateHtm html = new Rpt_Email_Assets_Rotation(this.GARRERIAMain, Row["EMPLOYEE_ID"].ToString(), "");
            Job_Tran_Config_Employee_Step.SendEmailStep(this.GARRERIAMain, RowJob, Row, html, TemplateId, null, null, true);
        }
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            // Same body as SendEmailStep, exposed through the base class's override so the shared
            // mail path reaches this template.
            TemplateHtm html = new Rpt_Email_Assets_Rotation(this.GARRERIAMain, Row["EMPLOYEE_ID"].ToString(), "");
            Job_Tran_Config_Employee_Step.SendEmailStep(this.GARRERIAMain, RowTransfer, Row, html, TemplateId, null, null, true);
        }
        /// <summary>
        /// With Step_Employee_Id "E1" and the default Step, returns " AND STEP = 'STEP_1' AND
        /// STEP_EMPLOYEE_ID = " plus the placeholder; an empty Step drops the STEP part, and an
        /// empty Step_Employee_Id returns an empty string.
        /// </summary>
        private string getStepEmployee(string Step = "STEP_1")
        {
            if (!string.IsNullOrEmpty(this.Step_Employee_Id))
            {
                if (string.IsNullOrEmpty(Step))
                {
                    return string.Concat(" AND STEP_EMPLOYEE_ID = ", this.GARRERIAMain.DbMain.BuildParameterName("STEP_EMPLOYEE_ID"), " ");
                }
                else
                {
                    // Step is written into the SQL as a quoted literal, so its value comes only
                    // from the caller; the only shown call uses the default.
                    var where = new[] { " AND STEP = '", Step, "' AND STEP_EMPLOYEE_ID = ", this.GARRERIAMain.DbMain.BuildParameterName("STEP_EMPLOYEE_ID"), " " };
                    return string.Concat(where);
                };
            }
            return string.Empty;
        }
    }
}
