/*
 * Loads, creates and maintains business-trip records and turns a trip into leave rows worth 0.5
 * day each. Callers set the public filter fields first. LoadData, LoadDataStep, LoadDataByIDList
 * and LoadEmptyData then build SQL around the shared select from InitSQlString and reload the same
 * DataTable in the inherited DataSet. AddNew and SetManager fill defaults and approval data for a
 * new row. SetValueNumDay and UpdateLeave walk each date of a trip, skip holidays found by
 * IsHoliday and days left out by the reason's working-day list, and add, change or delete LOT1 and
 * LOT2 rows of an Hr_Employee_Leave object. UpdateLeave then saves those rows in the caller's
 * transaction.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.ShareBusiness.HR;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Business object over the HR_BUSINESS_TRAVEL table. The public fields below act as query
    /// filters and defaults, so they must be set before the Load or AddNew call that reads them.
    /// </summary>
    public class Hr_Business_Travel : ObjectBase
    {
        /// <summary>
        /// Organization filter read only by LoadDataStep, and only when IdList is empty. A null or
        /// empty value adds no condition.
        /// </summary>
        public string Pr_Org_Id;
        /// <summary>
        /// Read only by LoadDataStep when IdList is empty. When true, it wraps the query in an
        /// outer select with extra conditions on the step row's Job_Tran_Status against WITHDRAW
        /// and DRAFT.
        /// </summary>
        public bool IsManage = false;
        /// <summary>
        /// When true, AddNew also calls SetManager, so the new row gets approval and manager data
        /// straight away.
        /// </summary>
        public bool isAddNewTran = false;
        /// <summary>
        /// Compressed id list text for dbo.fnc_Hex_Decompress. When it is non-empty, GetIdList adds
        /// the id filter. LoadDataStep then also drops its manage, status, step, date and
        /// organization filters and keeps only the employee filters.
        /// </summary>
        public string IdList = String.Empty;
        /// <summary>
        /// Status filter bound as the Job_Tran_Status parameter by LoadData and LoadDataStep. An
        /// empty value adds no status condition.
        /// </summary>
        public string Status = String.Empty;
        /// <summary>
        /// Filters trips by employee in LoadData and LoadDataStep. AddNew and SetManager also use
        /// it as the Employee_Id of a new row, and when it is empty AddNew falls back to the
        /// current user.
        /// </summary>
        public string employee_id = String.Empty;
        /// <summary>
        /// Filters trips by the registering employee in LoadData and LoadDataStep. An empty value
        /// adds no condition.
        /// </summary>
        public string employee_id_reg = String.Empty;
        /// <summary>
        /// Copied into Job_Tran_Id of each row made by AddNew. SetManager may overwrite that value
        /// afterwards.
        /// </summary>
        public string Job_Tran_Id = String.Empty;
        /// <summary>
        /// Employee whose approval steps LoadDataStep selects. The same value is bound to the
        /// MailEmployeeId, MailEmployeeId1, Step_Employee_Id and Submitted_Employee_Id parameters.
        /// </summary>
        public string Step_Employee_Id = String.Empty;
        /// <summary>
        /// Lower date bound for LoadData and LoadDataStep. It starts as today, so the filter is on
        /// unless a caller sets it to a year-1 date such as DateTime.MinValue, which switches the
        /// filter off.
        /// </summary>
        public DateTime mDay_Start = DateTime.Today;
        /// <summary>
        /// Upper date bound, with the same year-1 rule as mDay_Start.
        /// </summary>
        public DateTime mDay_End = DateTime.Today;

        #region Constructors

        /// <summary>
        /// With isempty true no rows are read, which suits a fresh insert. Only the field list is
        /// prepared. nodanhmuc goes to the base class, and LoadOtherDm reads it back as NoDanhmuc
        /// to decide whether to load lookup tables.
        /// </summary>
        public Hr_Business_Travel(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, DataTableName.HR_BUSINESS_TRAVEL, nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Rows are always loaded with the default filters, which give today to today. LoadFields
        /// runs after LoadData and before ThemDMChon, because ThemDMChon adds columns to the
        /// DataTable that LoadData has just created.
        /// </summary>
        public Hr_Business_Travel(GARRERIAMain ftsmain, bool isUseSelected)
            : base(ftsmain, DataTableName.HR_BUSINESS_TRAVEL)
        {
            LoadData();
            LoadFields();
            if (isUseSelected == true)
            {
                ThemDMChon();
            }
        }

        #endregion Constructors

        #region Methods
        /// <summary>
        /// Lists the columns, with their DbType, that the base class works with for this table.
        /// Travel_Reason is declared as Binary, while the other text columns are declared as
        /// String.
        /// </summary>
        public override void LoadFields()
        {

            FieldCollection = new List<FieldInfo>() {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id_Reg", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Id", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Day_Start",DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Day_End",DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Main_Reason", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Travel_Reason",DbType.Binary),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Loc_Work_Id", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_LOT_Status_Day_Start", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_LOT_Status_Day_End", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Transportion_Note", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hw_Transportion_Type_Id", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Org_Id", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Contact_Note", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Commander_Remark", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Commander_Id", DbType.Int32),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Commander_Submitted",DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Commander_Feedback", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Commander_Approved",DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Nsd_Employee_Id", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Nsd_Progress_Id", DbType.Int32),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Nsd_Remark", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Nsd_Submitted",DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Nsd_Progress_Approved", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Received_Result",DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Accountant_Accept", DbType.Int32),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Hr_Travel_Template_Id",DbType.Int64),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Business_Travel_Id", DbType.Int64),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Accountant_Confirm_Rm", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Contact_Id", DbType.Int32),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_LOT_Status_Day_Start_To", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_LOT_Status_Day_End_To", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Status", DbType.Int32),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Transfer_Our_Org_Id", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Request_Hr_Position_Employee_Id", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Position_Employee_Id", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Transfer_Hr_Position_Employee_Id", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Transfer_Hr_Position_Id", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Transfer_Positon_Id", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Transfer_Job_Position_Id", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Position_Employee_Id", DbType.String),

            };
            // Key_Code_Transfer is a column that ThemDMChon adds only in memory, and it is named
            // here as excluded.
            ExcludedFieldList = "Key_Code_Transfer";
        }

        /// <summary>
        /// Fills the lookup tables that the trip screen needs, each only when the DataSet does not
        /// hold a table of that name yet. This makes repeated calls cheap. Nothing is loaded when
        /// NoDanhmuc is true.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (NoDanhmuc == false)
            {
                if (base.DataSet.Tables.IndexOf("Hr_LOT_Status_day_start") < 0)
                {
                    DataTable tableHr_LOT_Status_day_start = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Hr_LOT_Status_day_start", "Dm", "Hr_LOT_Status");
                }
                if (base.DataSet.Tables.IndexOf("Hr_Leave_Reason") < 0)
                {
                    // Builds a filter text with the parts table, key column and condition joined
                    // by "|", limiting leave reasons to the CT_Leave type.
                    string leaveReasonFilter = string.Concat(new object[] { "Hr_Leave_Reason", "|", "Reason_Type", "|", "Reason_Type='", Dm_Type_Premission_Approval.CT_Leave, "'" });
                    DataTable tableHr_Leave_Reason = GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, "Hr_Leave_Reason", "Dm", "Hr_Leave_Reason", leaveReasonFilter);
                }
                if (base.DataSet.Tables.IndexOf("Hw_Transportion_Type") < 0)
                {
                    string transportion_type = string.Empty;
                    // If the SelectedDoDienTu system variable is missing or null, the exception is
                    // swallowed and transportion_type stays empty before it goes into the IN list.
                    try
                    {
                        transportion_type = GARRERIAMain.SystemVars["SelectedDoDienTu"].ToString();
                    }
                    catch (Exception)
                    {/* ignore this exception */ }
                    DataTable tableHw_Transportion_Type = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Hw_Transportion_Type", "Dm"
                   , "Hw_Transportion_Type" + "|" + "Transportion_Type_Id" + "|" + "Transportion_Type_Id in ( " + Functions.PopulateString(transportion_type) + " ) ");
                }
                // This runs only when the localized load above did not leave a table named
                // Hr_LOT_Status_day_start. In that case a copy of Dm_From is added instead. Copy()
                // is needed because a DataTable can belong to only one DataSet.
                if (base.DataSet.Tables.IndexOf("Hr_LOT_Status_day_start") < 0)
                {
                    DataTable tableHr_LOT_Status_day_start = Hr_LOT_Status.Dm_From(GARRERIAMain).Copy();
                    base.DataSet.Tables.Add(tableHr_LOT_Status_day_start);
                }
                // The end-of-day lookup is always taken from Dm_To, and the copy again lets it
                // join this DataSet.
                if (base.DataSet.Tables.IndexOf("Hr_LOT_Status_day_end") < 0)
                {
                    DataTable tableHr_LOT_Status_day_start = Hr_LOT_Status.Dm_To(GARRERIAMain).Copy();
                    base.DataSet.Tables.Add(tableHr_LOT_Status_day_start);
                }
            }
        }

        /// <summary>
        /// Builds the shared select: trip columns, names from three Hr_Employee joins (requester,
        /// registrant and handler) and two Hr_LOT_Status joins, a status name from
        /// dbo.Fun_GetStatusName, and a CASE that turns Accountant_Accept into a localized name.
        /// The nine pieces are joined by QueryString.Concac.
        /// </summary>
        private string InitSQlString()
        {
            string[] arrSQl = new String[9];
            arrSQl[0] = "select a.*, FROM_LOT.Name_VN as Name_VN_Day_Start,TO_LOT.Name_VN as Name_VN_Day_End"
                + ",FROM_LOT.Description as Description_Day_Start,TO_LOT.Description as Description_Day_End"
                + ",NVYC.Name_VN as Name_VN_Nsd,NVYC.Employee_Card as Employee_Card_Nsd,NVYC.Department_Name as Department_Name_Nsd,NVYC.Department_Id"
                + ",NVDK.Name_VN as Name_VN_Reg,NVDK.Employee_Card as Employee_Card_Reg,NVDK.Department_Name as Department_Name_Reg"
                + ",NVTH.Name_VN as Name_VN_Pe,dbo.Fun_GetStatusName(a.Job_Tran_Status) AS StatusName"
                + ",CASE a.Accountant_Accept WHEN ";
            // The CASE has branches only for ACC_PENDING and ACC_ACCEPT and no ELSE, so any other
            // Accountant_Accept value gives a NULL Accountant_Accept_Name.
            arrSQl[1] = Acc_Confirm.ACC_PENDING;
            arrSQl[2] = " THEN N'";
            // The localized name is placed inside an N'...' literal, so it becomes part of the SQL
            // text rather than a parameter.
            arrSQl[3] = Acc_Confirm.GetName(GARRERIAMain, Acc_Confirm.ACC_PENDING);
            arrSQl[4] = "' WHEN ";
            arrSQl[5] = Acc_Confirm.ACC_ACCEPT;
            arrSQl[6] = " THEN N'";
            arrSQl[7] = Acc_Confirm.GetName(GARRERIAMain, Acc_Confirm.ACC_ACCEPT);
            arrSQl[8] = "' END AS Accountant_Accept_Name"
                + " from Hr_Business_Travel as a"
                + " left join Hr_Employee as NVYC on a.Employee_Id = NVYC.Employee_Id "
                + " left join Hr_Employee as NVDK on a.Employee_Id_Reg = NVDK.Employee_Id "
                + " left join Hr_Employee as NVTH ON NVTH.Employee_Id = a.Nsd_Employee_Id "
                + " left join Hr_LOT_Status as FROM_LOT ON a.Hr_LOT_Status_Day_Start = FROM_LOT.Hr_LOT_Status"
                + " left join Hr_LOT_Status as TO_LOT ON a.Hr_LOT_Status_Day_End = TO_LOT.Hr_LOT_Status";
            return QueryString.Concac(arrSQl);
        }
        /// <summary>
        /// Returns " Where " followed by the given SQL, or by InitSQlString when none is given,
        /// with a trailing space. Callers put their own text in front of this result and after it.
        /// </summary>
        private string GetWhere(string sSQl = "")
        {
            if (string.IsNullOrEmpty(sSQl))
            {
                sSQl = InitSQlString();
            }
            return string.Concat(" Where ", sSQl, Microsoft.Practices.EnterpriseLibrary.Global.Utilities.QueryString.Space);
        }
        private string GetIdList()
        {
            if (!string.IsNullOrEmpty(IdList)) return " Where Hr_Business_Travel_Id in ( Select Id from dbo.fnc_Hex_Decompress(@IdList) ) ";
            else return string.Empty;
        }

        /// <summary>
        /// Runs the shared select with no extra filter. It clears the current rows, reloads them
        /// into the same table name and reattaches DataTable, then makes sure the lookup tables
        /// exist.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sSQl = string.Concat(InitSQlString(), "");
            string strSql = Functions.PopulateString("Select * from ", GetWhere(sSQl));

            DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            if (!(DataTable == null))
            {

                // Clearing first keeps LoadDataSet from merging new rows with rows left over from
                // an earlier load.
                DataTable.Clear();

            }
            GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, TableName);

            // DataTable is read back from the DataSet because LoadDataSet fills the DataSet by
            // name and does not hand the table back.
            this.DataTable = this.DataSet.Tables[TableName];
            this.LoadOtherDm();

        }

        public override void LoadDataByID(Object idvalue)
        {
            var arr = new string[10];
            arr[0] = "Select a.* ";
            arr[1] = GetWhere("");
            arr[2] = QueryString.AND;
            arr[3] = IdField;
            arr[4] = QueryString.SingleEqualParameter;
            arr[5] = GARRERIAMain.BuildParameterName(IdField);
            string strSQL = QueryString.Concac(arr);

            if (DataTable != null) DataTable.Clear();

            DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // The parameter name given here must match the one that BuildParameterName placed in
            // the SQL text.
            GARRERIAMain.DbMain.AddInParameter(dbcommand, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();

        }

        public override void LoadDataByIDList(string lisIdKey)
        {
            string strSQL = Functions.PopulateString("Select * ", GetWhere(""), GetIdList());

            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "@IdList", DbType.String, lisIdKey);
            GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();

        }

        /// <summary>
        /// Adds one condition for each filter field that is set and binds a parameter only for
        /// those conditions, so the text and the parameters stay paired. Lookup tables are not
        /// reloaded here.
        /// </summary>
        public override void LoadData()
        {
            string strSQL = Functions.PopulateString(GetWhere());
            // Year 1 is the year of default(DateTime), so the date fields switch off their own
            // filter. The DATEADD shifts the parameter by the server's local-to-UTC minute offset.
            // For a server at UTC+7 the offset is -420, so 00:00 becomes 17:00 on the previous
            // day.
            if (mDay_Start.Year != 1)
            {
                strSQL = QueryString.Concac(strSQL, " and a.Day_Start >=DATEADD(MINUTE, DATEDIFF(MINUTE, GETDATE(),GETUTCDATE()), @Day_Start)");
            }
            if (mDay_End.Year != 1)
            {
                strSQL = QueryString.Concac(strSQL, " and a.Day_End <=DATEADD(MINUTE, DATEDIFF(MINUTE, GETDATE(),GETUTCDATE()), @Day_End)");
            }
            if (!string.IsNullOrEmpty(employee_id))
            {
                strSQL = QueryString.Concac(strSQL, " and a.employee_id = @employee_id");
            }
            if (!string.IsNullOrEmpty(employee_id_reg))
            {
                strSQL = QueryString.Concac(strSQL, " and a.employee_id_reg = @employee_id_reg");
            }
            // Status is bound as one string parameter inside the IN list.
            if (!string.IsNullOrEmpty(Status))
            {
                strSQL = QueryString.Concac(strSQL, " and a.Job_Tran_Status IN (@Job_Tran_Status)");
            }
            // Ordering is appended last, so every optional condition above must come before it.
            strSQL = QueryString.Concac(strSQL, "" + " order by Day_Start Asc ");

            DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            if (mDay_Start.Year != 1)
            {
                GARRERIAMain.DbMain.AddInParameter(dbcommand, "Day_Start", DbType.DateTime, mDay_Start);
            }
            if (mDay_End.Year != 1)
            {
                GARRERIAMain.DbMain.AddInParameter(dbcommand, "@Day_End", DbType.DateTime, mDay_End);
            }
            if (!string.IsNullOrEmpty(employee_id))
            {
                GARRERIAMain.DbMain.AddInParameter(dbcommand, "employee_id", DbType.String, employee_id);
            }
            if (!string.IsNullOrEmpty(employee_id_reg))
            {
                GARRERIAMain.DbMain.AddInParameter(dbcommand, "employee_id_reg", DbType.String, employee_id_reg);
            }
            if (!string.IsNullOrEmpty(Status))
            {
                GARRERIAMain.DbMain.AddInParameter(dbcommand, "Job_Tran_Status", DbType.String, Status);
            }
            // Old rows are cleared so the reload replaces them.
            if (!(DataTable == null))
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // AcceptChanges marks the loaded rows as unchanged, so a later save sees only real
            // edits.
            DataTable.AcceptChanges();
        }

        /// <summary>
        /// Lists trips together with their approval-step rows for Step_Employee_Id. The shared
        /// select, with the completion script appended, becomes a derived table "a". It is joined
        /// twice to Sync_Job_Tran_Step_Employee, once as the approver Av and once as Psn_Apl, and
        /// each join goes through Sync_Job_Step_Employee_Sendmail.
        /// </summary>
        public void LoadDataStep()
        {
            // The placeholder command is replaced further down once the SQL text is complete.
            DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(string.Empty);
            string strSQL = string.Empty;

            string whereStep;
            string arrCompltete;
            // GetScriptStep returns a WHERE fragment for the step employee and, through
            // arrCompltete, extra SQL that is appended to the inner select.
            whereStep = Job_Tran_Config_Employee_Step.GetScriptStep(out arrCompltete, Step_Employee_Id, "Av.Employee_Id", "Psn_Apl.Employee_Id");
            string strSQl2 = Functions.PopulateString(InitSQlString(), arrCompltete);

            var arr2 = new string[11];
            arr2[0] = "Select Av.Prkey_Each_Step,a.*,Av.Employee_id As Approval_Employee_Id,Psn_Apl.Employee_id As Emp_Photo_Employee_Id";
            arr2[1] = " from " + "(";
            arr2[2] = GetWhere(strSQl2);
            arr2[3] = " ) AS a ";
            arr2[4] = GetIdList();
            // These are inner joins, so a trip with no matching step row or send-mail row in both
            // roles does not appear at all.
            arr2[5] = " Inner Join Sync_Job_Tran_Step_Employee as Av ON a.Job_Tran_Id = Av.Job_Tran_Id";
            arr2[6] = " Inner Join Sync_Job_Tran_Step_Employee as Psn_Apl ON a.Job_Tran_Id = Psn_Apl.Job_Tran_Id";
            arr2[7] = " Inner Join Sync_Job_Step_Employee_Sendmail AS JESS ON Psn_Apl.Prkey = JESS.Prkey_Step_Employee_Send";
            arr2[8] = " Inner Join Sync_Job_Step_Employee_Sendmail AS JESS2 ON Av.Prkey = JESS2.Prkey_Step_Employee_Received";
            arr2[9] = Functions.PopulateString(" WHERE (Av.Request_Employee_Id = @MailEmployeeId1 or Av.Employee_id = @MailEmployeeId)", whereStep);
            // Both send-mail links must have OperationFlag 3, and the Psn_Apl side must be the
            // step employee.
            arr2[10] = " AND JESS.OperationFlag = 3 AND JESS2.OperationFlag = 3 AND (Psn_Apl.Employee_Id = @Step_Employee_Id) ";

            strSQL = QueryString.Concac(arr2);
            if (!string.IsNullOrEmpty(employee_id))
            {
                strSQL = QueryString.Concac(strSQL, " and a.employee_id = @employee_id");
            }
            if (!string.IsNullOrEmpty(employee_id_reg))
            {
                strSQL = QueryString.Concac(strSQL, " and a.employee_id_reg = @employee_id_reg");
            }
            // The filters below are applied only without an id list. With an id list, the employee
            // filters above are the only extra conditions.
            if (string.IsNullOrEmpty(IdList))
            {
                if (IsManage)
                {
                    // Each wrap turns the query built so far into a derived table "a", and the
                    // conditions added after it land in the outer WHERE. The order of these blocks
                    // therefore decides which conditions sit inside which wrap.
                    strSQL = QueryString.Concac("select * from ( ", strSQL, "  ) AS a Where Av.Job_Tran_Status not in ( " + Job_Tran_Status.WITHDRAW + ", " + Job_Tran_Status.DRAFT + " ) And ( Av.Job_Tran_Status is not null or a.Job_Tran_Status=" + Job_Tran_Status.DRAFT + ")", Environment.NewLine, " ");
                }
                if (!string.IsNullOrEmpty(Status))
                {
                    strSQL = QueryString.Concac(strSQL, " and a.Job_Tran_Status IN (" + GARRERIAMain.BuildParameterName("Job_Tran_Status") + ")");
                }
                // A set step employee wraps the query once more. This requires a Psn_Apl row and
                // makes the employee either the approver or the requester on the Av side.
                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    strSQL = QueryString.Concac("select * from ( ", strSQL, "  ) AS a Where ( Psn_Apl.Prkey is not NULL)"+
                        " AND (Av.Employee_Id = @Step_Employee_Id OR Av.Request_Employee_Id = @Step_Employee_Id)" + Environment.NewLine + " ");
                }
                if (mDay_Start.Year != 1)
                {
                    strSQL = QueryString.Concac(strSQL, " and a.Day_Start >=DATEADD(MINUTE, DATEDIFF(MINUTE, GETDATE(),GETUTCDATE()), @Day_Start)");
                }
                if (mDay_End.Year != 1)
                {
                    strSQL = QueryString.Concac(strSQL, " and a.Day_End <=DATEADD(MINUTE, DATEDIFF(MINUTE, GETDATE(),GETUTCDATE()), @Day_End)");
                }
                if (!string.IsNullOrEmpty(Pr_Org_Id))
                {
                    strSQL = QueryString.Concac(strSQL, " and a.Pr_Org_Id = @Pr_Org_Id");
                }
            }



            strSQL = QueryString.Concac(strSQL, "" + " order by Day_Start Asc ");
            dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // The employee, id list and step parameters are always bound, even when the SQL text
            // does not use them. The date, status and organization parameters are bound only when
            // their conditions were written.
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "employee_id", DbType.String, employee_id);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "employee_id_reg", DbType.String, employee_id_reg);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "IdList", DbType.String, IdList);

            // The value is built from QueryString.SingleEqualParameter, the step employee id and
            // QueryString.SpaceCommaSpaceParameter joined as text.
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "Submitted_Employee_Id", DbType.String, QueryString.SingleEqualParameter + Step_Employee_Id + QueryString.SpaceCommaSpaceParameter);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "MailEmployeeId", DbType.String, Step_Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "MailEmployeeId1", DbType.String, Step_Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "Step_Employee_Id", DbType.String, Step_Employee_Id);
            if (mDay_Start.Year != 1)
            {
                GARRERIAMain.DbMain.AddInParameter(dbcommand, "Day_Start", DbType.DateTime, mDay_Start);
            }
            if (mDay_End.Year != 1)
            {
                GARRERIAMain.DbMain.AddInParameter(dbcommand, "Day_End", DbType.DateTime, mDay_End);
            }
            if (!string.IsNullOrEmpty(Status))
            {
                GARRERIAMain.DbMain.AddInParameter(dbcommand, "Job_Tran_Status", DbType.String, Status);
            }
            if (!string.IsNullOrEmpty(Pr_Org_Id))
            {
                GARRERIAMain.DbMain.AddInParameter(dbcommand, "Pr_Org_Id", DbType.String, Pr_Org_Id);
            }
            if (!(DataTable == null))
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Builds the mail body from the Rpt_Msg_Hr_Business_Travel template for this trip id and
        /// the transfer row, then hands it to SendEmailStep together with the template id.
        /// </summary>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            TemplateHtm template = new Rpt_Msg_Hr_Business_Travel(GARRERIAMain, Row["Hr_Business_Travel_Id"].ToString(), RowTransfer);
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, template, TemplateId, null, null, true);
        }

        /// <summary>
        /// Fills defaults on the row from the base AddNew. The current user is the registrant,
        /// employee_id or else the current user is the employee, both dates are today, the status
        /// is DRAFT and Job_Tran_Id comes from the field.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row["Employee_Id_Reg"] = GARRERIAMain.UserInfo.EmployeeId;
            if (!String.IsNullOrEmpty(employee_id))
            {
                row["Employee_Id"] = employee_id;
            }
            else
            {
                row["Employee_Id"] = GARRERIAMain.UserInfo.EmployeeId;
            }
            row["Job_Tran_Id"] = Job_Tran_Id;
            row["Day_Start"] = DateTime.Today;
            row["Day_End"] = DateTime.Today;
            row["Job_Tran_Status"] = Job_Tran_Status.DRAFT;
            // The Nsd_Progress_Id and Job_Tran_Id set here are overwritten by SetManager on its
            // first lines, so the values from SetManager are the ones that stay.
            if (isAddNewTran)
            {
                row["Nsd_Progress_Id"] = Progress.DRAFT_THEN_SUBMIT;
                row["Job_Tran_Id"] = Job_Tran_Id;
                SetManager(row);
            }
            // EndEdit closes the edit so the defaults are committed to the row before it is
            // returned.
            row.EndEdit();
            return row;
        }

        /// <summary>
        /// Picks the transaction code from the accounting flags, resets the status to DRAFT and
        /// then copies manager data from the first "Dm" row of GetManager. The row must have
        /// Accounting_Payment, Accounting_Use and the copied columns, because indexing a column
        /// that is missing throws.
        /// </summary>
        public void SetManager(DataRow row)
        {
            row["Nsd_Progress_Id"] = Progress.ONLY_SUBMIT_AND_AUTO_APPROVAL;
            // A flag counts as set when its text equals QueryString.One or reads "true" in any
            // letter case, so both bit and boolean storage are accepted.
            if (row["Accounting_Payment"].ToString() == QueryString.One || row["Accounting_Payment"].ToString().ToLower() == "true" || row["Accounting_Use"].ToString() == QueryString.One || row["Accounting_Use"].ToString().ToLower() == "true")
            {
                row["Job_Tran_Id"] = Job_Tran_Status.AUTO_APPROVAL;
            }
            else
            {
                row["Job_Tran_Id"] = Job_Tran_Status.REQUEST;
            }

            if (!String.IsNullOrEmpty(employee_id))
            {
                row["Employee_Id"] = employee_id;
            }
            row["Job_Tran_Status"] = Job_Tran_Status.DRAFT;
            // The status name is refreshed only when the table has that column, which lets this
            // method work on tables without it.
            if (row.Table.Columns.Contains("Job_Tran_Status_Name"))
                row["Job_Tran_Status_Name"] = Job_Tran_Status.GetName(GARRERIAMain, string.Concat("Job_Tran_Status_", row["Job_Tran_Status"].ToString()), row["Job_Tran_Status"].ToString());

            // GetManager is called with the Job_Tran_Id and Employee_Id just written, so the code
            // chosen above decides which manager setup is looked up.
            var ds = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, row["Job_Tran_Id"].ToString(), row["Employee_Id"].ToString(), "", null, null);
            // With no "Dm" row the row keeps its defaults. Otherwise only the first row is used.
            if (ds.Tables["Dm"].Rows.Count > 0)
            {
                DataRow DmRow = ds.Tables["Dm"].Rows[0];
                row["Employee_Id"] = DmRow["Employee_Id"];
                row["Position_Employee_Id"] = DmRow["Position_Employee_Id"];
                row["Nsd_Employee_Id"] = DmRow["Nsd_Employee_Id"];
                row["Accounting_Immediately"] = DmRow["Accounting_Immediately"];
                row["Hr_Leave_Group_Reason_Id"] = DmRow["Hr_Leave_Group_Reason_Id"];
                row["Travel_Reason"] = DmRow["Travel_Reason"];
                row["Money"] = DmRow["Money"];
                row["Pr_Org_Id"] = DmRow["Pr_Org_Id"];
                row["Nsd_Progress_Id"] = Progress.ONLY_SUBMIT_AND_AUTO_APPROVAL;
            }
        }

        /// <summary>
        /// Adds or updates LOT1 and LOT2 leave rows in leave for each date of the trip and returns
        /// the number of days. Each half-day counted adds 1 and the total is halved at the end. The
        /// method returns 0 when the row has no Hr_Leave_Reason_Id or no Employee_Id.
        /// </summary>
        public Decimal SetValueNumDay(DataRow Row, Hr_Employee_Leave leave)
        {
            try
            {
                int transportation_type = Convert.ToInt32(GARRERIAMain.SystemVars["SelectedTrvl"]);
            }
            catch (Exception)
            {/* ignore this exception */ }
            DateTime dtpday_start = Convert.ToDateTime(Row["Day_Start"]);
            DateTime dtpday_end = Convert.ToDateTime(Row["Day_End"]);



            Decimal Num_Day = 0;
            if (Row["Hr_Leave_Reason_Id"] != null)
            {
                if (Row["Hr_Leave_Reason_Id"] != System.DBNull.Value)
                {
                    if (string.Empty != (Row["Hr_Leave_Reason_Id"]).ToString())
                    {
                        if (string.Empty != (Row["Employee_Id"]).ToString())
                        {
                            string Hr_Leave_Reason_Id;
                            Int32 RanDom, days;
                            if (base.DataSet.Tables.IndexOf("Hr_Leave_Reason") < 0)
                            {
                                string transportion_type = string.Empty;
                                try
                                {
                                    transportion_type = GARRERIAMain.SystemVars["SelectedDoDienTu"].ToString();
                                }
                                catch (Exception)
                                {/* ignore this exception */ }
                                DataTable tableHw_Transportion_Type = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Hr_Leave_Reason", "Dm"
                               , "Hw_Transportion_Type" + "|" + "Transportion_Type_Id" + "|" + "Transportion_Type_Id in ( " + Functions.PopulateString(transportion_type) + " ) ");
                            }
                            // Gets the reason's working-day list and keeps only the entries that
                            // also appear in the row's own Hr_Leave_Reason_Id. Both sides are
                            // wrapped in commas, so an entry matches whole items only and never
                            // part of one.
                            Hr_Leave_Reason_Id = Dm_Hr_Leave_Reason.GetList_Working_Day(base.DataSet.Tables["Hr_Leave_Reason"]
                    , Functions.NVL(Row["Hr_Leave_Reason_Id"]));

                            Hr_Leave_Reason_Id = String.Join(QueryString.Comma,
                                Hr_Leave_Reason_Id.Split(',').Select(day => day.Trim())
                                                 .Where(day => (QueryString.Comma + Functions.NVL(Row["Hr_Leave_Reason_Id"]) + QueryString.Comma).Contains(
                                                                   QueryString.Comma + day + QueryString.Comma)));

                            RanDom = 0;
                            Num_Day = 0;
                            // Days counts whole days only. From Monday 10:00 to Wednesday 09:00
                            // gives 1, so only Monday and Tuesday are visited. If the end is
                            // before the start, the loop does not run.
                            days = (dtpday_end - dtpday_start).Days;
                            for (int i = 0; i <= days; i += 1)
                            {
                                DateTime dt;
                                // RanDom is increased once per pass and always equals i, so dt is
                                // the start date plus i days.
                                dt = dtpday_start.AddDays(RanDom);
                                RanDom = RanDom + 1;
                                // A holiday date is skipped when Not_Holiday's text equals
                                // QueryString.Zero or QueryString.One. Other text lets the date be
                                // processed.
                                if (IsHoliday(dt))
                                {
                                    if (Row["Not_Holiday"].ToString() == QueryString.Zero)
                                    {
                                        continue;
                                    }
                                    if (Row["Not_Holiday"].ToString() == QueryString.One)
                                    {
                                        continue;
                                    }
                                }
                                DayOfWeek day;
                                // When the filtered working-day list is not empty, dates whose
                                // day-of-week name is not in the list are skipped for both halves.
                                if (Hr_Leave_Reason_Id != String.Empty)
                                {
                                    day = dt.DayOfWeek;
                                    if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(day.ToString().Trim(), Hr_Leave_Reason_Id) == false)
                                    {
                                        continue;
                                    }
                                }

                                DataRow row_LOT_Employee = null;
                                // The first half is written on every date except the first, where
                                // it is written only when Hr_Leave_Reason_Day_Start_Id reads
                                // QueryString.Zero.
                                if (i != 0 || Row["Hr_Leave_Reason_Day_Start_Id"].ToString() == QueryString.Zero)
                                {
                                    // Rows.Find needs the leave table's primary key to be
                                    // Employee_Id, Day_Used and Hr_LOT_Status_Id, in that order.
                                    row_LOT_Employee = leave.DataTable.Rows.Find(new object[] { Row["Employee_Id"].ToString(), dt, Hr_LOT_Status.LOT1 });
                                    if (row_LOT_Employee == null)
                                    {
                                        DataRow new_row = leave.AddNew();
                                        new_row["Day_Used"] = dt;
                                        new_row["Hr_LOT_Status_Id"] = Hr_LOT_Status.LOT1;
                                        new_row["Employee_Id"] = Row["Employee_Id"];
                                        new_row["Hr_Leave_Reason_Id"] = Row["Hr_Leave_Reason_Id"];
                                        // Each leave row stands for half a day, which matches the
                                        // division by 2 at the end.
                                        new_row["Employee_Id_Application"] = 0.5m;
                                        new_row["Hr_Employee_Leave_Id"] = Row["Hr_Employee_Leave_Id"];
                                        new_row["Employee_Id_Update"] = this.GARRERIAMain.UserInfo.UserID;
                                        new_row["Hr_Business_Travel_Id"] = Row["Hr_Business_Travel_Id"];
                                        new_row.EndEdit();
                                    }
                                    else
                                    {
                                        // An existing row is changed only where a value differs,
                                        // so unchanged rows stay unmodified for the save.
                                        if (row_LOT_Employee["Hr_Leave_Reason_Id"].ToString().Trim() != Functions.NVL(Row["Hr_Leave_Reason_Id"]))
                                        {
                                            row_LOT_Employee["Hr_Leave_Reason_Id"] = Row["Hr_Leave_Reason_Id"];
                                            row_LOT_Employee.EndEdit();
                                        }
                                        if (row_LOT_Employee["Hr_Employee_Leave_Id"].ToString().Trim() != Functions.NVL(Row["Hr_Employee_Leave_Id"]))
                                        {
                                            row_LOT_Employee["Hr_Employee_Leave_Id"] = Row["Hr_Employee_Leave_Id"];
                                            row_LOT_Employee.EndEdit();
                                        }
                                        if (row_LOT_Employee["Employee_Id_Update"].ToString().Trim() != this.GARRERIAMain.UserInfo.UserID)
                                        {
                                            row_LOT_Employee["Employee_Id_Update"] = this.GARRERIAMain.UserInfo.UserID;
                                            row_LOT_Employee.EndEdit();
                                        }
                                    }
                                    // Both found and new first-half rows are counted.
                                    Num_Day = Num_Day + 1;
                                }

                                // On the last date, the second half is skipped unless
                                // Hr_Leave_Reason_Day_End_Id reads QueryString.Zero.
                                if (i == days)
                                {
                                    if (Row["Hr_Leave_Reason_Day_End_Id"].ToString() != QueryString.Zero) { continue; }
                                }
                                day = dt.DayOfWeek;
                                Boolean blnCheck;
                                // When the day name is in the row's Hr_Leave_Reason_Id, no
                                // second-half row is created, and an existing one is deleted.
                                // Neither case is counted.
                                blnCheck = Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(day.ToString(), Row["Hr_Leave_Reason_Id"].ToString());
                                row_LOT_Employee = leave.DataTable.Rows.Find(new object[] { Row["Employee_Id"].ToString(), dt, Hr_LOT_Status.LOT2 });
                                if (row_LOT_Employee == null)
                                {
                                    if (blnCheck)
                                    {
                                        continue;
                                    }
                                    DataRow new_row = leave.AddNew();
                                    new_row["Day_Used"] = dt;
                                    new_row["Hr_LOT_Status_Id"] = Hr_LOT_Status.LOT2;
                                    new_row["Employee_Id"] = Row["Employee_Id"];
                                    new_row["Hr_Leave_Reason_Id"] = Row["Hr_Leave_Reason_Id"];
                                    new_row["Employee_Id_Application"] = 0.5m;
                                    new_row["Hr_Employee_Leave_Id"] = Row["Hr_Employee_Leave_Id"];
                                    new_row["Employee_Id_Update"] = this.GARRERIAMain.UserInfo.UserID;
                                    new_row["Hr_Business_Travel_Id"] = Row["Hr_Business_Travel_Id"];
                                    new_row.EndEdit();
                                }
                                else
                                {
                                    if (blnCheck)
                                    {
                                        row_LOT_Employee.Delete();
                                        continue;
                                    }
                                    else
                                    {
                                        if (row_LOT_Employee["Hr_Leave_Reason_Id"].ToString().Trim() != Functions.NVL(Row["Hr_Leave_Reason_Id"]))
                                        {
                                            row_LOT_Employee["Hr_Leave_Reason_Id"] = Row["Hr_Leave_Reason_Id"];
                                            row_LOT_Employee.EndEdit();
                                        }
                                        if (row_LOT_Employee["Hr_Employee_Leave_Id"].ToString().Trim() != Functions.NVL(Row["Hr_Employee_Leave_Id"]))
                                        {
                                            row_LOT_Employee["Hr_Employee_Leave_Id"] = Row["Hr_Employee_Leave_Id"];
                                            row_LOT_Employee.EndEdit();
                                        }
                                        if (row_LOT_Employee["Employee_Id_Update"].ToString().Trim() != this.GARRERIAMain.UserInfo.UserID)
                                        {
                                            row_LOT_Employee["Employee_Id_Update"] = this.GARRERIAMain.UserInfo.UserID;
                                            row_LOT_Employee.EndEdit();
                                        }
                                    }
                                }

                                Num_Day = Num_Day + 1;
                            }

                            // Example with no holidays, no day filter and both ids at Zero: Monday
                            // to Wednesday gives 3 dates × 2 halves = 6, and 6 / 2 = 3. With a
                            // start id other than Zero, Monday's first half is left out, giving 5
                            // and so 2.5.
                            Num_Day = Num_Day / new Decimal(2);
                        }
                    }
                }
            }


            return Num_Day;
        }

        /// <summary>
        /// Works only when exactly one trip row is loaded. It rebuilds that trip's leave rows the
        /// same way SetValueNumDay does, deletes rows that lie outside the trip, and saves them
        /// with tran so that the save joins the caller's transaction.
        /// </summary>
        public void UpdateLeave(DbTransaction tran)
        {
            DataRow row4 = null;

            Hr_Employee_Leave leave = null;
            if (this.DataTable.Rows.Count == 1)
            {
                row4 = this.DataTable.Rows[0];

                DateTime datetime = Convert.ToDateTime(row4["Day_Start"]);
                DateTime time2 = Convert.ToDateTime(row4["Day_End"]);
                if (row4["Hr_Leave_Reason_Id"] != null)
                {
                    if (row4["Hr_Leave_Reason_Id"] != DBNull.Value)
                    {
                        if (string.Empty != row4["Hr_Leave_Reason_Id"].ToString())
                        {
                            if (string.Empty != row4["Employee_Id"].ToString())
                            {
                                string tablename = "Hr_Leave_Reason";
                                if (this.DataSet.Tables.IndexOf(tablename) < 0)
                                {
                                    string transportion_type = string.Empty;
                                    try
                                    {
                                        transportion_type = this.GARRERIAMain.SystemVars["SelectedDoDienTu"].ToString();
                                    }
                                    catch (Exception)
                                    {/* ignore this exception */ }
                                    DataTable tableHw_Transportion_Type = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, tablename, "Dm", "Hw_Transportion_Type|Transportion_Type_Id|Transportion_Type_Id in ( " + Functions.PopulateString(transportion_type) + " ) ");
                                }

                                // Same working-day filtering as in SetValueNumDay: only entries
                                // also found in the row's comma-wrapped Hr_Leave_Reason_Id are
                                // kept.
                                string A = Dm_Hr_Leave_Reason.GetList_Working_Day(this.DataSet.Tables[tablename], Functions.NVL(row4["Hr_Leave_Reason_Id"]));

                                A = string.Join(QueryString.Comma, A.Split(',').Select(day => day.Trim()).Where(day => (QueryString.Comma + Functions.NVL(row4["Hr_Leave_Reason_Id"]) + QueryString.Comma).Contains(QueryString.Comma + day + QueryString.Comma)));

                                // Existing leave rows for this trip are loaded before the walk, so
                                // that Rows.Find can reuse them instead of adding duplicates.
                                // Start_date, End_date and Employee_id are set before
                                // LoadDataByFrkey reads them.
                                if (leave == null)
                                {
                                    leave = new Hr_Employee_Leave(this.GARRERIAMain, true, true);
                                    leave.Start_date = datetime;
                                    leave.End_date = time2;
                                    leave.Employee_id = row4["Employee_Id"].ToString();
                                    leave.LoadDataByFrkey(row4["Hr_Business_Travel_Id"]);
                                }

                                int RanDom = 0;
                                TimeSpan span = time2.Subtract(datetime);
                                int days = span.Days;
                                // Here a holiday is skipped whenever Not_Holiday converts to
                                // false. The start and end ids are compared as numbers with 0, so
                                // these columns must hold values that Convert accepts.
                                for (int i = 0; i <= days; i += 1)
                                {
                                    DateTime _inp = datetime.AddDays(RanDom);
                                    RanDom = RanDom + 1;
                                    if (this.IsHoliday(_inp))
                                    {
                                        if (!Convert.ToBoolean(row4["Not_Holiday"]))
                                        {
                                            continue;
                                        }
                                    }
                                    if (A != string.Empty)
                                    {
                                        DayOfWeek day2 = _inp.DayOfWeek;
                                        if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(day2.ToString().Trim(), A))
                                        {
                                            continue;
                                        }
                                    }
                                    DataRow mRow = null;
                                    // First half on every date but the first, and on the first
                                    // only when the start id is 0.
                                    if (i != 0 || (Convert.ToInt16(row4["Hr_Leave_Reason_Day_Start_Id"]) == 0))
                                    {
                                        mRow = leave.DataTable.Rows.Find(new object[] {
                    Functions.NVL(row4["Employee_Id"]),
                    _inp,
                    Hr_LOT_Status.LOT1
                });
                                        if (mRow == null)
                                        {
                                            DataRow row3 = leave.AddNew();
                                            row3["Day_Used"] = _inp;
                                            row3["Hr_LOT_Status_Id"] = Hr_LOT_Status.LOT1;
                                            row3["Employee_Id"] = row4["Employee_Id"].ToString();
                                            row3["Hr_Leave_Reason_Id"] = row4["Hr_Leave_Reason_Id"];
                                            row3["Employee_Id_Application"] = 0.5m;
                                            row3["Hr_Employee_Leave_Id"] = row4["Hr_Employee_Leave_Id"];
                                            row3["Employee_Id_Update"] = this.GARRERIAMain.UserInfo.UserID;
                                            row3["Hr_Business_Travel_Id"] = row4["Hr_Business_Travel_Id"];
                                            row3.EndEdit();
                                        }
                                        else
                                        {
                                            if (mRow["Hr_Leave_Reason_Id"].ToString().Trim() != row4["Hr_Leave_Reason_Id"].ToString())
                                            {
                                                mRow["Hr_Leave_Reason_Id"] = row4["Hr_Leave_Reason_Id"];
                                                mRow.EndEdit();
                                            }
                                            if (mRow["Hr_Employee_Leave_Id"].ToString().Trim() != row4["Hr_Employee_Leave_Id"].ToString())
                                            {
                                                mRow["Hr_Employee_Leave_Id"] = row4["Hr_Employee_Leave_Id"];
                                                mRow.EndEdit();
                                            }
                                            if (mRow["Employee_Id_Update"].ToString().Trim() != this.GARRERIAMain.UserInfo.UserID)
                                            {
                                                mRow["Employee_Id_Update"] = this.GARRERIAMain.UserInfo.UserID;
                                                mRow.EndEdit();
                                            }
                                        }
                                    }
                                    // The last date's second half is processed only when the end
                                    // id is 0.
                                    if (i == days)
                                    {
                                        if (Convert.ToInt16(row4["Hr_Leave_Reason_Day_End_Id"]) != 0)
                                        {
                                            continue;
                                        }
                                    }
                                    DayOfWeek day = _inp.DayOfWeek;
                                    // A day name listed in Hr_Leave_Reason_Id blocks the second
                                    // half: no new row is added, and an existing row is deleted.
                                    bool isListedDay = Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(day.ToString(), row4["Hr_Leave_Reason_Id"].ToString());
                                    mRow = leave.DataTable.Rows.Find(new object[] {
                Functions.NVL(row4["Employee_Id"]),
                _inp,
                Hr_LOT_Status.LOT2
            });
                                    if (mRow == null)
                                    {
                                        if (isListedDay)
                                        {
                                            continue;
                                        }
                                        DataRow row2 = leave.AddNew();
                                        row2["Day_Used"] = _inp;
                                        row2["Hr_LOT_Status_Id"] = Hr_LOT_Status.LOT2;
                                        row2["Employee_Id"] = row4["Employee_Id"].ToString();
                                        row2["Hr_Leave_Reason_Id"] = row4["Hr_Leave_Reason_Id"];
                                        row2["Employee_Id_Application"] = 0.5m;
                                        row2["Hr_Employee_Leave_Id"] = row4["Hr_Employee_Leave_Id"];
                                        row2["Employee_Id_Update"] = this.GARRERIAMain.UserInfo.UserID;
                                        row2["Hr_Business_Travel_Id"] = row4["Hr_Business_Travel_Id"];
                                        row2.EndEdit();
                                    }
                                    else
                                    {
                                        if (isListedDay)
                                        {
                                            mRow.Delete();
                                            continue;
                                        }
                                        if (mRow["Hr_Leave_Reason_Id"].ToString().Trim() != row4["Hr_Leave_Reason_Id"].ToString())
                                        {
                                            mRow["Hr_Leave_Reason_Id"] = row4["Hr_Leave_Reason_Id"];
                                            mRow.EndEdit();
                                        }
                                        if (mRow["Hr_Employee_Leave_Id"].ToString().Trim() != row4["Hr_Employee_Leave_Id"].ToString())
                                        {
                                            mRow["Hr_Employee_Leave_Id"] = row4["Hr_Employee_Leave_Id"];
                                            mRow.EndEdit();
                                        }
                                        if (mRow["Employee_Id_Update"].ToString().Trim() != this.GARRERIAMain.UserInfo.UserID)
                                        {
                                            mRow["Employee_Id_Update"] = this.GARRERIAMain.UserInfo.UserID;
                                            mRow.EndEdit();
                                        }
                                    }
                                }
                                // When the start id reads One, the start date's LOT1 row is added
                                // to the delete filter. When the end id reads One, the end date's
                                // LOT2 row is added too.
                                string str2 = string.Empty;
                                if (row4["Hr_Leave_Reason_Day_Start_Id"].ToString() == QueryString.One)
                                {
                                    string[] textArray2 = new string[] { str2, " OR (Day_Used = ", Functions.ParseDate(datetime), " AND Hr_LOT_Status_Id = '", Hr_LOT_Status.LOT1, "')" };
                                    str2 = string.Concat(textArray2);
                                }
                                string received_Result = string.Empty;
                                if (row4["Hr_Leave_Reason_Day_End_Id"].ToString() == QueryString.One)
                                {
                                    string[] textArray3 = new string[] { received_Result, " OR (Day_Used = ", Functions.ParseDate(time2), " AND Hr_LOT_Status_Id = '", Hr_LOT_Status.LOT2, "')" };
                                    received_Result = string.Concat(textArray3);
                                }
                                // Deletes this trip's rows dated before the start or after the
                                // end, plus the half-day rows picked above. For a trip from the
                                // 5th to the 7th with start id One, the filter is Day_Used < 5th
                                // OR (Day_Used = 5th AND LOT1) OR Day_Used > 7th.
                                DataRow[] rowArray = leave.DataTable.Select(string.Format("Hr_Business_Travel_Id = '{0}' AND (Day_Used < {1}{2} OR Day_Used > {3}{4})", new object[] { row4["Hr_Business_Travel_Id"], Functions.ParseDate(datetime), str2, Functions.ParseDate(time2), received_Result }));
                                for (int j = 0; j <= (rowArray.Length - 1); j++)
                                {
                                    rowArray[j].Delete();
                                }
                                // Deleted rows are only marked until this save writes them inside
                                // the given transaction.
                                leave.UpdateData(tran);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the date falls inside any Hr_Holiday range, with both ends inclusive.
        /// Times stored on Start_Date and End_Date take part in the comparison, while the time of
        /// the date passed in is dropped.
        /// </summary>
        public bool IsHoliday(DateTime date_holiday)
        {
            string strSQL;
            DbCommand dbcommand;
            #region Worksheet


            // Holidays are cached once per DataSet as the "Worksheet" table. Only rows whose
            // Start_Date year equals DayStartOfCurrentYear's year are read, so later calls use
            // that same year's list.
            if (base.DataSet.Tables.IndexOf("Worksheet") < 0)
            {

                strSQL = QueryString.Concac("Select *,Year(Start_Date) as Occurred_Year from  Hr_Holiday where Year(Start_Date)=@Occurred_Year", QueryString.Space);

                dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.AddInParameter(dbcommand, "@Occurred_Year", DbType.Int32, GARRERIAMain.DayStartOfCurrentYear.Year);
                GARRERIAMain.DbMain.LoadDataSet(dbcommand, this.DataSet, "Worksheet");

            }

            #endregion

            foreach (DataRow row in DataSet.Tables["Worksheet"].Rows)
            {
                if ((date_holiday.Date.CompareTo(Convert.ToDateTime(row["Start_Date"])) >= 0) && (date_holiday.Date.CompareTo(Convert.ToDateTime(row["End_Date"])) <= 0))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Adds two Int64 columns, Key_Code_Transfer and Key_Validate, that default to 0.
        /// Columns.Add throws if a column already exists, so this runs once per instance from the
        /// constructor.
        /// </summary>
        private void ThemDMChon()
        {
            System.Data.DataColumn column = new System.Data.DataColumn();
            column.ColumnName = "Key_Code_Transfer";
            column.DataType = System.Type.GetType("System.Int64");
            column.DefaultValue = 0;
            base.DataTable.Columns.Add(column);

            column = new System.Data.DataColumn();
            column.ColumnName = "Key_Validate";
            column.DataType = System.Type.GetType("System.Int64");
            column.DefaultValue = 0;
            base.DataTable.Columns.Add(column);

            // AcceptChanges keeps the default values filled into the new columns from showing rows
            // as modified.
            base.DataTable.AcceptChanges();
        }

        /// <summary>
        /// Ties the object to the CRUD_HR_BUSINESS_TRAVEL function code used for role checks.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_BUSINESS_TRAVEL;
        }

        #endregion Methods

        /// <summary>
        /// Runs two selects in one batch, the send-mail steps for prkey in [Order] sequence and all
        /// of Dm_Our_Org_Auth, and loads both results into the DataSet with a single LoadDataSet
        /// call.
        /// </summary>
        public void LoadStepJobTran(string prkey)
        {
            string strSQL = "Select * from Sync_Job_Step_Employee_Sendmail Where Prkey =@Prkey ORDER BY [Order] ASC ; Select * From Dm_Our_Org_Auth";
            DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "Prkey", DbType.String, prkey);

            GARRERIAMain.DbMain.LoadDataSet(dbcommand, base.DataSet, "Dm_Our_Org_Auth");
            DataSet.AcceptChanges();
        }

        /// <summary>
        /// Calls usp_Del_Rs_And_Reg_Leave with the list of trip ids, in the same format the caller
        /// passes. Connection encryption is switched off for the call and set back as it was
        /// afterwards, even when the call fails.
        /// </summary>
        public void DeleteInDetailAndLeaveRs(string listPrKey)
        {
            // The current setting is saved first so the finally block can restore it.
            bool encryption = GARRERIAMain.ConnectionEncryption;
            GARRERIAMain.SetConnectionEncryption(false);
            string strSQL = "usp_Del_Rs_And_Reg_Leave";
            DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            dbcommand.CommandType = CommandType.StoredProcedure;
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "@ListtHr_Business_Travel_Id", DbType.String, listPrKey);
            try
            {
                int rows_affected = this.GARRERIAMain.DbMain.ExecuteNonQuery(dbcommand);
            }
            finally
            {
                GARRERIAMain.SetConnectionEncryption(encryption);
            }

            // AcceptChanges is reached only when the procedure call succeeds. A failure leaves the
            // method through the finally block and skips this line.
            DataSet.AcceptChanges();
        }
    }
}
