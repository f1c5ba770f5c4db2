/*
 * Loads, edits and saves rows of the Dg_Plan_Ex_Im table through SQL text built by string
 * concatenation. Every query wraps a base select in a derived table aliased by TableName and
 * ending in "WHERE 1 = 1", so later filters can always be appended as " and ..." clauses. LoadData
 * and LoadDataStep read the public filter fields (Start/End, IsViewer, IsManage, Status,
 * Step_Employee_Id, listPrKey/listFrKey) at call time, so those fields must be set before the
 * load. On save, UpdateData generates keys for new rows via GetPr_key and stamps audit columns
 * before the base save. Static checks decide whether the current user may add a plan, and
 * Cancel_ListKey cascades a cancellation to related transactions and objects under one
 * transaction.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.Digital
{
    public partial class Dg_Plan_Ex_Im : ObjectBase
    {
        
        /// <summary>
        /// Lower bound of the Date_Plan filter; it only applies when both Start and End are later
        /// than 1900-01-01, so the default DateTime.MinValue turns the filter off.
        /// </summary>
        public DateTime Start;
        /// <summary>
        /// Upper bound of the Date_Plan filter, inclusive, under the same 1900-01-01 rule as Start.
        /// </summary>
        public DateTime End;
        public string Job_Tran_Status_Id;
        /// <summary>
        /// In LoadDataStep, when IsViewer is false and no listPrKey is set, this hides WITHDRAW,
        /// DRAFT and CANCEL rows instead of limiting rows to the user's organizations.
        /// </summary>
        public bool IsManage = false;
        /// <summary>
        /// When true, AddNew fills the new row from the first manager row returned for Job_Tran_Id
        /// and the current employee.
        /// </summary>
        public bool isGetManager = false;
        public string PrkeyList;
        /// <summary>
        /// Hides WITHDRAW and DRAFT rows in LoadData and, when no listPrKey is set, in
        /// LoadDataStep; in LoadDataStep it takes precedence over IsManage.
        /// </summary>
        public bool IsViewer = false;
        /// <summary>
        /// Job transaction id used by AddNew for new rows.
        /// </summary>
        public string Job_Tran_Id;
        /// <summary>
        /// When set, LoadDataStep keeps only rows with STEP_1 = 1 whose Ins_Employee_Id equals this
        /// value; without listPrKey it also filters fr_key through the scheduling function, which
        /// receives the value wrapped in semicolons.
        /// </summary>
        public string Step_Employee_Id;
        /// <summary>
        /// List of Pr_Key values passed as one string to Fcn_Rpt_Split2; when set it takes
        /// precedence over listFrKey and makes LoadDataStep skip every other optional filter.
        /// </summary>
        public string listPrKey = string.Empty;
        /// <summary>
        /// Used only when listPrKey is empty, as an fr_key list passed to Fcn_Rpt_Split2.
        /// </summary>
        public string listFrKey = string.Empty;
        /// <summary>
        /// When not empty, LoadDataStep keeps only rows with exactly this Status, unless listPrKey
        /// is set.
        /// </summary>
        public string Status = string.Empty;
        public string Pr_Org = string.Empty;
        public string Employee_Id { get => employee_Id; set => employee_Id = value; }
        private string employee_Id;
        /// <summary>
        /// The constructor queries the database right away: with default Start/End and flags off,
        /// LoadData returns every row of the table.
        /// </summary>
        public Dg_Plan_Ex_Im(GARRERIAMain ftsmain) : base(ftsmain, "Dg_Plan_Ex_Im")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Registers the column list with its DbTypes; every field is added through the field
        /// manager with the same trailing true flag.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Key", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Key_Source", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Key_Ref", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Plan", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Depart_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ins_Employee_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fr_key", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Position_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_Plan", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ins_tran_status", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ins_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Upd_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ins_by", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Upd_by", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reason_Not_Approve", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ins_tran_reason", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ins_ins_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ins_content", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ins_time_duration", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_organization_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Plan", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Depart_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Group_level_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Position_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ins_ins_by", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ins_start_date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ins_start_by", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ord", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Edu_Program_Id", DbType.String, true));
            

            ExcludedFieldList = "#;~";
        }
        private string GetSqlCommonSelectAll()
        {
            return ("SELECT * FROM Dg_Plan_Ex_Im");
        }

        /// <summary>
        /// Wraps SqlCommon, or the plain select-all when it is empty, as "SELECT * FROM (SqlCommon)
        /// TableName WHERE 1 = 1 ", so callers can append " and ..." filters and refer to columns
        /// through the alias.
        /// </summary>
        private string GetSql(string SqlCommon="")
        {
            if (string.IsNullOrEmpty(SqlCommon))
            {
                SqlCommon = GetSqlCommonSelectAll();
            }
            string[] arr = new string[5];
            arr[0] = "SELECT * FROM (";
            arr[1] = SqlCommon;
            arr[2] = ") ";
            arr[3] = TableName;
            arr[4] = " WHERE 1 = 1 ";
            return string.Concat(arr);
        }

        /// <summary>
        /// Returns an empty string when Step_Employee_Id is empty; otherwise with the default cnt
        /// it yields " and STEP_1 = 1 and Ins_Employee_Id = &lt;param&gt; ", and with an empty cnt
        /// only the Ins_Employee_Id condition, whose parameter value LoadDataStep supplies.
        /// </summary>
        private string GetSqlByStep(string cnt = "STEP_1")
        {
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                if (string.IsNullOrEmpty(cnt))
                {
                    return string.Concat(" and Ins_Employee_Id = ", GARRERIAMain.BuildParameterName("Ins_Employee_Id"), " ");
                }
                string[] arr = new string[5];
                arr[0] = " and ";
                arr[1] = cnt;
                arr[2] = " = 1 and Ins_Employee_Id = ";
                arr[3] = GARRERIAMain.BuildParameterName("Ins_Employee_Id");
                arr[4] = " ";
                return string.Concat(arr);
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns at most one filter: the Pr_Key list wins over the fr_key list, and both values
        /// reach SQL as parameters that Fcn_Rpt_Split2 splits.
        /// </summary>
        private string GetSqlListKey()
        {
            if (!string.IsNullOrEmpty(listPrKey))
            {
                return "and Pr_Key in (select * from Fcn_Rpt_Split2(@listPrKey))";
            }
            if (!string.IsNullOrEmpty(listFrKey))
            {
                return "and fr_key in (select * from Fcn_Rpt_Split2(@listFrKey))";
            }
            return string.Empty;
        }

        public override void LoadEmptyData()
        {
            // The inner select keeps only rows whose pr_key is null, so the load brings the
            // table's columns with at most those rows.
            string SqlCommon = string.Concat(GetSqlCommonSelectAll(), " data WHERE data.pr_key is null");
            string strsql = string.Concat(" ", GetSql(SqlCommon), " ");
            DbCommand sqlStringCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            // Clearing before the load lets LoadDataSet refill the same table instead of adding to
            // earlier rows.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Loads the rows whose IdField equals idvalue, passing the value as a typed parameter,
        /// then adds the lookup tables.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string[] arr = new string[6];
            arr[0] = " ";
            arr[1] = GetSql("");
            arr[2] = " AND ";
            arr[3] = IdField;
            arr[4] = " = ";
            arr[5] = GARRERIAMain.BuildParameterName(IdField);
            string strsql = string.Concat(arr);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand sqlStringCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadData()
        {
            string strsql = string.Concat(" ", GetSql(""), " ");

            // Both bounds must be after 1900-01-01 for the range to apply; with only one bound
            // set, no date filter is added.
            if (DateTime.Compare(Start, new DateTime(1900, 1, 1, 0, 0, 0)) > 0)
            {
                if (DateTime.Compare(End, new DateTime(1900, 1, 1, 0, 0, 0)) > 0)
                {
                    string[] arr = new string[6];
                    arr[0] = strsql;
                    arr[1] = " and Date_Plan >= ";
                    arr[2] = GARRERIAMain.BuildParameterName("Start");
                    arr[3] = " and Date_Plan <= ";
                    arr[4] = GARRERIAMain.BuildParameterName("End");
                    arr[5] = " ";
                    strsql = string.Concat(arr);
                }
            }
            // The status values are written into the SQL as quoted literals, not as parameters.
            if (IsViewer)
            {
                string[] arr = new string[6];
                arr[0] = strsql;
                arr[1] = " and Status <> '";
                arr[2] = Job_Tran_Status.WITHDRAW;
                arr[3] = "' and Status <> '";
                arr[4] = Job_Tran_Status.DRAFT;
                arr[5] = "' ";
                strsql = string.Concat(arr);
            }
            strsql = string.Concat(strsql, " ");
            DbCommand sqlStringCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            // Start and End are added as parameters even when the SQL text does not use them.
            GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Start", DbType.DateTime, Start);
            GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "End", DbType.DateTime, End);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // AcceptChanges marks the loaded rows Unchanged, so only later edits count as Added or
            // Modified in UpdateData and CheckBusinessRules.
            DataTable.AcceptChanges();
        }

        /// <summary>
        /// Builds "SELECT data.* FROM (&lt;wrapped select with the list filter&gt;) data WHERE
        /// data.Status &lt;&gt; REJECT" plus the step filter; without listPrKey it adds the viewer,
        /// manager or organization filter and the Status, step employee and date filters, and the
        /// result is always ordered by Ord (null as 0), Pr_Key and Employee_Id.
        /// </summary>
        public void LoadDataStep()
        {
            DbCommand c = null;
            string SqlCommon = string.Concat(GetSqlCommonSelectAll(), " d");
            string[] contents = new string[9];
            contents[0] = "SELECT data.* FROM (";
            contents[1] = GetSql(SqlCommon);
            contents[2] = " ";
            contents[3] = GetSqlListKey();
            contents[4] = ") data WHERE data.Status <> '";
            contents[5] = Job_Tran_Status.REJECT;
            contents[6] = "' ";
            contents[7] = GetSqlByStep("STEP_1");
            contents[8] = " ";
            string strsql = string.Concat(contents);
            // With listPrKey set, only the key list, the REJECT exclusion and the step filter
            // apply; Cancel_ListKey relies on this to load exactly the listed plans.
            if (string.IsNullOrEmpty(listPrKey))
            {
                if (IsViewer)
                {
                    string[] arr = new string[6];
                    arr[0] = strsql;
                    arr[1] = " and Status <> '";
                    arr[2] = Job_Tran_Status.WITHDRAW;
                    arr[3] = "' and Status <> '";
                    arr[4] = Job_Tran_Status.DRAFT;
                    arr[5] = "' ";
                    strsql = string.Concat(arr);
                }
                else if (IsManage)
                {
                    string[] arr = new string[8];
                    arr[0] = strsql;
                    arr[1] = " and Status <> '";
                    arr[2] = Job_Tran_Status.WITHDRAW;
                    arr[3] = "' and Status <> '";
                    arr[4] = Job_Tran_Status.DRAFT;
                    arr[5] = "' and [Status] <> '";
                    arr[6] = Job_Tran_Status.CANCEL;
                    arr[7] = "' ";
                    strsql = string.Concat(arr);
                }
                else
                {
                    // Neither viewer nor manager: rows are limited to the organizations in the
                    // user's ListPrOrganizationID, written into the SQL text by PopulateString.
                    strsql = string.Concat(strsql, " and pr_organization_id in ", Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
                }
                if (!string.IsNullOrEmpty(Status))
                {
                    strsql = string.Concat(strsql, " and Status = ", GARRERIAMain.BuildParameterName("Status"), " ");
                }
                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    // The same Ins_Employee_Id parameter fills the last three arguments of
                    // Fcn_FI_Exam_Scheduled_Fr_key.
                    string[] arr = new string[10];
                    arr[0] = strsql;
                    arr[1] = " and fr_key in (Select fr_key from Fcn_FI_Exam_Scheduled_Fr_key(";
                    arr[2] = GARRERIAMain.BuildParameterName("Step_Employee_Id");
                    arr[3] = ",";
                    arr[4] = GARRERIAMain.BuildParameterName("Ins_Employee_Id");
                    arr[5] = ",";
                    arr[6] = GARRERIAMain.BuildParameterName("Ins_Employee_Id");
                    arr[7] = ",";
                    arr[8] = GARRERIAMain.BuildParameterName("Ins_Employee_Id");
                    arr[9] = ")) ";
                    strsql = string.Concat(arr);
                }
                // Same rule as LoadData: both Start and End must be later than 1900-01-01; the
                // parameters are added under the same condition below.
                if (DateTime.Compare(Start, new DateTime(1900, 1, 1, 0, 0, 0)) > 0 && DateTime.Compare(End, new DateTime(1900, 1, 1, 0, 0, 0)) > 0)
                {
                    strsql = string.Concat(strsql, " and Date_Plan>=@Start and Date_Plan<=@End ");
                }
            }
            strsql = string.Concat(strsql, " order by isnull(Ord,0),Pr_Key,Employee_Id ");
            c = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            // All these parameters are added whether or not the SQL refers to them, so any branch
            // above can use them.
            GARRERIAMain.DbMain.AddInParameter(c, "Employee_Id", DbType.String, employee_Id);
            GARRERIAMain.DbMain.AddInParameter(c, "listPrKey", DbType.String, listPrKey);
            GARRERIAMain.DbMain.AddInParameter(c, "listFrKey", DbType.String, listFrKey);
            // The step employee id is passed wrapped in semicolons, for example "E1" becomes
            // ";E1;", while Ins_Employee_Id gets the bare value.
            GARRERIAMain.DbMain.AddInParameter(c, "Step_Employee_Id", DbType.String, string.Concat(";", Step_Employee_Id, ";"));
            GARRERIAMain.DbMain.AddInParameter(c, "Ins_Employee_Id", DbType.String, Step_Employee_Id);
            if (DateTime.Compare(Start, new DateTime(1900, 1, 1, 0, 0, 0)) > 0 && DateTime.Compare(End, new DateTime(1900, 1, 1, 0, 0, 0)) > 0)
            {
                GARRERIAMain.DbMain.AddInParameter(c, "Start", DbType.DateTime, Start);
                GARRERIAMain.DbMain.AddInParameter(c, "End", DbType.DateTime, End);
            }
            GARRERIAMain.DbMain.AddInParameter(c, "Status", DbType.String, Status);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(c, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Unless NoDanhmuc is set, adds lookup tables to the DataSet once each: the employee
        /// tables load with the "1=0" condition, which gives their columns and no rows, and the
        /// organization table is a copy of the one held by GARRERIAMain.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("Epr_employee") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Epr_employee", "*", "1=0");
                }
                if (DataSet.Tables.IndexOf("__cpt_employee") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "__cpt_employee", "*", "1=0");
                }
                if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
                {
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
            }
        }
        /// <summary>
        /// Rejects any Added or Modified row with an empty Employee_Id; the counter i advances for
        /// every row, including unchanged ones, so the message reports the row's 1-based position
        /// in the whole table.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            DateTime dateServer = Functions.GetDateTimeServer(GARRERIAMain);
            int i = 1;
            foreach (DataRow row in DataTable.Rows)
            {
                if ((row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified) && string.IsNullOrEmpty(row["Employee_Id"].ToString()))
                {
                    throw new GARRERIAException(null, "MSG_10000025", new object[]
                    {
                    TableNameOrig,
                    "Employee_Id",
                    i
                    });
                }
                i++;
            }
        }
        /// <summary>
        /// Builds a key as user id + Date_Plan in ddMMyy format + "-" + sequence; the sequence is
        /// one more than the largest Pr_Key_Source among keys with that prefix, so with a prefix
        /// whose largest Pr_Key_Source is 7, Pr_Key_Source becomes 8 and Pr_Key becomes prefix +
        /// "8".
        /// </summary>
        public void GetPr_key(DataRow row)
        {
            int key = 1;
            string id = string.Empty;
            DateTime dateSortFor = DateTime.Today;

            try
            {
                // If User_Id is missing or unreadable, the prefix starts with an empty id.
                id = GARRERIAMain.SystemVars["User_Id"].ToString();
            }
            catch (Exception)
            {
                // noop
            }

            try
            {
                // A null or unparsable Date_Plan leaves today's date in the prefix.
                dateSortFor = Convert.ToDateTime(row["Date_Plan"]);
            }
            catch (Exception)
            {
                // noop
            }

            string strid = string.Concat(id, dateSortFor.ToString("ddMMyy"), "-");
            string strsql = "Select Max(cast(isnull(Pr_Key_Source, 0) as bigint)) as Pr_Key from Dg_Plan_Ex_Im WHERE Pr_Key like @Pr_Key";
            DbCommand c = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            // In LIKE, "_" matches exactly one character, so the pattern needs at least one
            // character after the prefix.
            GARRERIAMain.DbMain.AddInParameter(c, "Pr_Key", DbType.String, string.Concat(strid, "_%"));
            object maxKey = GARRERIAMain.DbMain.ExecuteScalar(c);
            if (maxKey != null)
            {
                try
                {
                    // With no matching rows MAX returns NULL, which arrives as DBNull rather than
                    // null; Convert.ToInt32 then throws and the catch starts the sequence at 1.
                    key = Convert.ToInt32(maxKey) + 1;
                }
                catch (Exception)
                {
                    key = 1;
                }
            }
            else
            {
                key = 1;
            }
            row["Pr_Key_Source"] = key;
            row["Pr_Key"] = string.Concat(strid, key.ToString());
        }

        /// <summary>
        /// Creates a row with defaults for the current user in DRAFT status and adds it to
        /// DataTable; Pr_Key is not set here, so UpdateData later generates it through GetPr_key
        /// when it is empty or "new".
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = DataTable.NewRow();
            row["Employee_Id"] = GARRERIAMain.UserInfo.EmployeeId; ;
            row["Pr_Key_Source"] = string.Empty;
            row["Date_Plan"] = DateTime.Today;
            row["Job_Tran_Id"] = Job_Tran_Id;
            row["Status"] = Job_Tran_Status.DRAFT;
            row["Description"] = GARRERIAMain.ResourceManager.GetLocalizedText("NewRecord", "New record");
            row["Fr_key"] = Guid.Empty;
            row["Note"] = 0;
            row["Ins_Employee_Id"] = string.Empty;
            row["Job_Position_Id"] = string.Empty;
            row["Name"] = string.Empty;
            row["ins_tran_status"] = string.Empty;
            // Only when a manager row comes back are the employee, organization, department, plan
            // time, position and Fr_key values taken from that first row; otherwise the defaults
            // stay.
            if (isGetManager)
            {
                DataSet getManager = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, Job_Tran_Id, GARRERIAMain.UserInfo.EmployeeId, "", null,null);
                if (getManager.Tables["Epr_Employee"].Rows.Count > 0)
                {
                    DataRow managerRow = getManager.Tables["Epr_Employee"].Rows[0];
                    row["Employee_Id"] = managerRow["Employee_Id"];
                    row["Pr_organization_id"] = managerRow["Pr_organization_id"];
                    row["Pr_Depart_Id"] = managerRow["Pr_Depart_Id"];
                    row["Depart_Id"] = managerRow["Depart_Id"];
                    row["Start_Plan"] = managerRow["Start_Plan"];
                    row["End_Plan"] = managerRow["End_Plan"];
                    row["Job_Position_Id"] = managerRow["Job_Position_Id"];
                    row["Group_level_Id"] = managerRow["Group_level_Id"];
                    row["Name"] = managerRow["Name"];
                    row["Position_Name"] = managerRow["Position_Name"];
                    row["Fr_key"] = managerRow["Fr_key"];
                    row["Note"] = 0;
                }

            }
            // These client-side insert times are replaced by the server time in UpdateData for
            // Added rows.
            row["Ins_date"] = DateTime.Now;
            row["Upd_date"] = DateTime.Now;
            row["Ins_by"] = GARRERIAMain.UserInfo.UserID;
            row["Upd_by"] = GARRERIAMain.UserInfo.UserID;
            row["Reason_Not_Approve"] = string.Empty;
            row["ins_tran_reason"] = string.Empty;
            row["ins_content"] = string.Empty;
            row["ins_time_duration"] = string.Empty;
            DataTable.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// Before the base save, Added rows get a generated key when Pr_Key is empty or "new" plus
        /// server-time insert stamps, and Modified rows get server-time update stamps; all rows
        /// share one server time read.
        /// </summary>
        public override void UpdateData()
        {
            DateTime dateServer = Functions.GetDateTimeServer(GARRERIAMain);
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    if (row["Pr_Key"].ToString().Equals("new") || string.IsNullOrEmpty(row["Pr_Key"].ToString()))
                    {
                        // GetPr_key runs one query per new row; two new rows with the same prefix
                        // saved in one pass both read the same stored maximum, as the keys are not
                        // yet in the database.
                        GetPr_key(row);
                    }
                    row["Ins_date"] = dateServer;
                    row["Ins_by"] = GARRERIAMain.UserInfo.UserID;
                }
                else if (row.RowState == DataRowState.Modified)
                {
                    if (row.RowState == DataRowState.Modified)
                    {
                        row["Upd_date"] = dateServer;
                        row["Upd_by"] = GARRERIAMain.UserInfo.UserID;
                    }
                    row.EndEdit();
                }
            }
            base.UpdateData();
        }

        /// <summary>
        /// Same stamping as UpdateData(), then saves under the caller's transaction so it can
        /// commit or roll back with related saves, as in Cancel_ListKey.
        /// </summary>
        public override void UpdateData(DbTransaction tran)
        {
            DateTime dateServer = Functions.GetDateTimeServer(GARRERIAMain);
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    if (row["Pr_Key"].ToString().Equals("new") || string.IsNullOrEmpty(row["Pr_Key"].ToString()))
                    {
                        GetPr_key(row);
                    }
                    row["Ins_date"] = dateServer;
                    row["Ins_by"] = GARRERIAMain.UserInfo.UserID;
                }
                else if (row.RowState == DataRowState.Modified)
                {
                    if (row.RowState == DataRowState.Modified)
                    {
                        row["Upd_date"] = dateServer;
                        row["Upd_by"] = GARRERIAMain.UserInfo.UserID;
                    }
                    row.EndEdit();
                }
            }
            base.UpdateData(tran);
        }

        /// <summary>
        /// Builds the email template for the row's Pr_Key and passes it with the transfer row and
        /// template id to the shared step-email sender.
        /// </summary>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            TemplateHtm transferTemplate = new Rpt_Email_Dg_Plan_Ex_Im(GARRERIAMain, Row["Pr_Key"].ToString(), "");
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, transferTemplate, TemplateId, null, null, false);
        }

        /// <summary>
        /// Runs one SQL batch that returns 1 when the current user may add a plan for the matched
        /// Dg_Plan_Ex_Im row, and null when the batch never reaches a "select 1"; the assignment
        /// selects return no result set, so the first result set is that "select 1".
        /// </summary>
        public static object IsAddnew(GARRERIAMain ftsmain, String Pr_Key_Source, string job_tran_id, string Date_Plan)
        {
            string sql = @"
            declare @Start DateTime;
			declare @Pr_Key bigint;
            declare @Pr_Org NVARCHAR(100);
			declare @Edu_Program_Id NVARCHAR(100);
			declare @Start_Plan NVARCHAR(100);
			declare @End DateTime;
			declare @Now DateTime;
			declare @User_Id nvarchar(100);
			declare @IsGrant int;
			set @Now = getdate();
			set @User_Id = @Cur_User_Id;
			select @IsGrant = count(*) from Emp_Qtrinh_Congtac where Ins_Employee_Id = @User_Id and Job_Positions_Id in (4432,24301)
            ";
            // Without Pr_Key_Source the plan is found by Job_Tran_Id and Date_Plan, and Start/End
            // are built from the passed @Date_Plan; with it, the plan is found by Pr_Key_Ref and
            // the stored Date_Plan is used.
            if (string.IsNullOrEmpty(Pr_Key_Source))
            {
                sql = string.Concat(sql, @"
	        select @Pr_Key=Pr_Key,@Pr_Org=Pr_Organization_Id,@Edu_Program_Id=Edu_Program_Id,@Start_Plan=Start_Plan, @Start=@Date_Plan+Start_Plan,@End=@Date_Plan+End_Plan from Dg_Plan_Ex_Im where Job_Tran_Id=@Job_Tran_Id and Date_Plan=@Date_Plan
            If(@Pr_Org in (select * from GARRERIA_USER_GROUP_LISTORG(@User_Id)) or (@User_Id='Admin') or(@IsGrant=1)) begin select 1 as AddNew end
			else
			Begin
                if exists(Select Employee_Id from Epr_employee_participant_level_implement
				where [Status]=11 and Employee_Id=@User_Id and edu_program_id in  (select edu_program_id from Dg_Plan_Ex_Im where Job_Tran_Id=@Job_Tran_Id))And @Edu_Program_Id in (select Edu_Program_Id from Pte_Employee_Edu_Program where Edu_Type='One' and DATEDIFF(DAY,Ngay_Gui, @Now)<=BC_Delay and Edu_Program_Id<>'' and isnull(BC_Delay,0) <> 0) 
				Begin
					select 1 as AddNew 
				End
			End
            ");
            }
            else
            {
                sql = string.Concat(sql, @"
	        select @Pr_Key=Pr_Key,@Pr_Org=Pr_Organization_Id,@Edu_Program_Id=Edu_Program_Id,@Start_Plan=Start_Plan, @Start=Date_Plan+Start_Plan,@End=Date_Plan+End_Plan from Dg_Plan_Ex_Im where Pr_Key_Ref=@Pr_Key_Ref and Job_Tran_Id=@Job_Tran_Id 
            If(@Pr_Org in (select * from GARRERIA_USER_GROUP_LISTORG(@User_Id)) or (@User_Id='Admin') or(@IsGrant=1)) begin select 1 as AddNew end
			else
			Begin
                if exists(Select Employee_Id from Epr_employee_participant_level_implement
				where [Status]=11 and Employee_Id=@User_Id and edu_program_id in  (select edu_program_id from Dg_Plan_Ex_Im where Job_Tran_Id=@Job_Tran_Id))And @Edu_Program_Id in (select Edu_Program_Id from Pte_Employee_Edu_Program where Edu_Type='One' and DATEDIFF(DAY,Ngay_Gui, @Now)<=BC_Delay and Edu_Program_Id<>'' and isnull(BC_Delay,0) <> 0) 
				Begin
					select 1 as AddNew 
				End
			End
            ");
            }
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            // Pr_Key_Ref is always added; only the Date_Plan branch adds Date_Plan, and
            // Convert.ToDateTime throws when that string cannot be parsed.
            ftsmain.DbMain.AddInParameter(command, "Pr_Key_Ref", DbType.String, Pr_Key_Source);
            ftsmain.DbMain.AddInParameter(command, "Cur_User_Id", DbType.String, ftsmain.UserInfo.UserID);
            ftsmain.DbMain.AddInParameter(command, "Job_Tran_Id", DbType.String, job_tran_id);
            if (string.IsNullOrEmpty(Pr_Key_Source))
            {
                ftsmain.DbMain.AddInParameter(command, "Date_Plan", DbType.DateTime, Convert.ToDateTime(Date_Plan));
            }
            return ftsmain.DbMain.ExecuteScalar(command);
        }

        public static object IsAddnewNoPS(GARRERIAMain ftsmain, string job_tran_id, string Date_Plan)
        {
            string sql = @"
            declare @Now DateTime;
				declare @User_Id nvarchar(100);
				declare @IsGrant int;
				set @Now = getdate();
				set @User_Id = @Cur_User_Id;

				
					select @IsGrant = count(*) from Emp_Qtrinh_Congtac where Ins_Employee_Id = @User_Id and Job_Positions_Id in (4432,24301)
				


	        select Pr_Key,Pr_Organization_Id,Edu_Program_Id,Start_Plan, 
	        @Date_Plan+Start_Plan as Start,@Date_Plan+End_Plan as [End]from Dg_Plan_Ex_Im where Job_Tran_Id=@Job_Tran_Id and (@Date_Plan+End_Plan >= @Now )
            and (Pr_Organization_Id in (select * from GARRERIA_USER_GROUP_LISTORG(@User_Id)) or (@User_Id='Admin') or(@IsGrant=1))
            ";
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "Date_Plan", DbType.DateTime, Convert.ToDateTime(Date_Plan));
            ftsmain.DbMain.AddInParameter(command, "Job_Tran_Id", DbType.String, job_tran_id);
            ftsmain.DbMain.AddInParameter(command, "Cur_User_Id", DbType.String, ftsmain.UserInfo.UserID);
            return ftsmain.DbMain.ExecuteScalar(command);
        }
        /// <summary>
        /// Does nothing unless listPrKey is set; otherwise it loads the listed plans, cancels each
        /// one along with its job transaction, saves both under tran, then passes the same key list
        /// to Dg_Plan_Import and Dg_Export_Items so they cancel their rows in the same transaction.
        /// </summary>
        public void Cancel_ListKey(DbTransaction tran)
        {
            Job_Transaction job_Transaction = new Job_Transaction(GARRERIAMain, false, false);

            if (!string.IsNullOrEmpty(listPrKey))
            {
                LoadDataStep();
                // This local list holds the loaded Pr_Key values joined by ";", which hides the
                // listFrKey field in this method.
                string listFrKey = string.Join(";",DataTable.AsEnumerable().Select(c => c.Field<string>("Pr_Key")).ToArray());
                if (!string.IsNullOrEmpty(listFrKey))
                {
                    // Loads the job transactions whose references match the loaded keys under the
                    // "Emp_PlanHDCanh" reference name; SycnCancel below works against that loaded
                    // set.
                    job_Transaction.LoadByListFrKeyReference(listFrKey, "Emp_PlanHDCanh");
                    foreach (DataRow row in this.DataTable.Rows)
                    {
                        Step_Position.GetStepPosition(GARRERIAMain, row, row["Employee_Id"].ToString(), Job_Tran_Status.CANCEL, false, true, 0);

                        // Ins_Employee_Id is set from Employee_Id before the reason text is
                        // formatted, so the third placeholder shows the employee id.
                        row["Ins_Employee_Id"] = row["Employee_Id"];
                        row["Status"] = Job_Tran_Status.CANCEL;
                        string reason = string.Format("Hệ thống hủy bỏ kế hoạch đào tạo của nhân viên {0} {1} do nhân viên {2} hủy bỏ", row["Job_Position_Id"], row["Name"], row["Ins_Employee_Id"], row["Employee_Name"]);
                        // The reason is split on ";", and empty and repeated parts are dropped
                        // before it is joined again and passed to the cancel call.
                        job_Transaction.SycnCancel(job_Transaction, row, "", string.Join(";", reason.Split(new char[] { ';' }).Where(o => !string.IsNullOrEmpty(o)).Distinct()), "", "");
                    }
                    // The plan rows are saved before the job transactions, both using the caller's
                    // transaction.
                    UpdateData(tran);
                    job_Transaction.UpdateData(tran);
                    new Dg_Plan_Import(GARRERIAMain, true, false) { listPrKey = listFrKey }.Cancel_ListKey(tran);
                    new Dg_Export_Items(GARRERIAMain, true, false) { listPrKey = listFrKey }.Cancel_ListKey(tran);
                }
            }
        }

    }
}
