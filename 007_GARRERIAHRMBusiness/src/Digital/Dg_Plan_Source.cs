/*
 * Loads, creates, keys, saves and emails plan-source records held in one DataTable of a shared
 * DataSet, on top of the ObjectBase record model. The public fields (dates, flags, ids, key list)
 * act as filters: callers set them before calling LoadData or LoadDataStep, which build SQL text
 * and bind parameters under the same conditions. AddNew fills defaults, optionally from the user's
 * approval-step configuration, and UpdateData generates keys for new rows and stamps audit columns
 * before the base class saves. GetEmailStep fills the shared listEmail and emailCC fields that
 * SendMailFeedBackAsync then passes to the mail sender on a background task.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.Digital
{
	public partial class Dg_Plan_Source : ObjectBase
	{
		/// <summary>
		/// Start and End form a date range; every date filter here is applied only when both are
		/// later than 0001-01-01, so leaving either at its default turns the filter off.
		/// </summary>
		public DateTime Start;
		public DateTime End;
		public string Job_Tran_Status_Id;
		/// <summary>
		/// IsManage and IsViewer narrow LoadDataStep to a fixed set of job statuses; IsViewer is
		/// checked first and wins when both are set.
		/// </summary>
		public bool IsManage = false;
		/// <summary>
		/// When true, AddNew copies step and plan columns from the current user's manager
		/// configuration into the new row.
		/// </summary>
		public bool isGetManager = false;
		public bool IsViewer = false;
		public string PrkeyList;
		public string Job_Tran_Id;
		public string Step_Employee_Id;
		/// <summary>
		/// A non-empty listPrKey makes LoadDataStep filter by key and skip its status,
		/// step-employee and date filters.
		/// </summary>
		public string listPrKey;
		/// <summary>
		/// listEmail and emailCC are written by GetEmailStep and read by SendMailFeedBackAsync for
		/// the recipient and copy lists.
		/// </summary>
		public string listEmail;
		public string emailCC;
		public string Status;
		public string Pr_Org;
		private string employeeId;
		/// <summary>
		/// When true, LoadData keeps only rows whose Job_Tran_Id is PLAN_EX-IM.
		/// </summary>
		public bool planEx_Im;
		/// <summary>
		/// Loading runs inside the constructor, so it uses the filter fields' default values;
		/// callers change the fields and reload afterwards.
		/// </summary>
		public Dg_Plan_Source(GARRERIAMain ftsmain) : base(ftsmain, GARRERIA.Global.TableName.Dg_Plan_Source)
		{
			LoadData();
			LoadFields();
		}
		
		/// <summary>
		/// Wraps employeeId, which LoadDataStep uses to add an Employee_Id filter when it is not
		/// empty.
		/// </summary>
		public string Employee_Id
		{
			get { return employeeId; }
			set { employeeId = value; }
		}
		/// <summary>
		/// Registers each column with the DbType and flag the field manager needs to map it; Note
		/// and Remark1 are Int32, Pr_Key, Created_By and Last_Update_By Int64.
		/// </summary>
		public override void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Pr_Key, DbType.Int64, _IsPrKey));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Description, DbType.String, _IsDescription));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Employee_Id, DbType.String, _IsEmployee_Id));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Next_Plan_Di1, DbType.String, _IsNext_Plan_Di1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Next_Plan, DbType.String, _IsNext_Plan));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Note, DbType.Int32, _IsNote));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Step_Employee_Id, DbType.String, _IsStep_Employee_Id));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Job_Tran_Status_Id, DbType.String, _IsJob_Tran_Status_Id));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Next_Equal, DbType.String, _IsNext_Equal));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Plan_Di1, DbType.String, _IsPlan_Di1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Job_Tran_Id, DbType.String, _IsJob_Tran_Id));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Status, DbType.String, _IsStatus));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Date, DbType.DateTime, _IsDate));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Pr_Org, DbType.String, _IsPr_Org));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Create_Date, DbType.DateTime, _IsCreate_Date));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Last_Update, DbType.DateTime, _IsLast_Update));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Created_By, DbType.Int64, _IsCreated_By));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Last_Update_By, DbType.Int64, _IsLast_Update_By));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Employee_Id2, DbType.String, _IsEmployee_Id2));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Remark1, DbType.Int32, _IsRemark1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Remark2, DbType.String, _IsRemark2));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Remark3, DbType.String, _IsRemark3));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Remark4, DbType.String, _IsRemark4));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Approve_Employee_Id, DbType.String, _IsApprove_Employee_Id));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _EmailCC, DbType.String, _IsEmailCC));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Next_Job_Tran_Status_Id, DbType.String, _IsNext_Job_Tran_Status_Id));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Next_Plan_Di2, DbType.String, _IsNext_Plan_Di2));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Next_Plan_Dpm1, DbType.String, _IsNext_Plan_Dpm1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Plan_Di2, DbType.String, _IsPlan_Di2));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Plan_Dpm1, DbType.String, _IsPlan_Dpm1));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Remark5, DbType.String, _IsRemark5));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Remark7, DbType.String, _IsRemark7));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Remark, DbType.String, _IsRemark));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Remark8, DbType.String, _IsRemark8));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Data_Xml, DbType.String, _IsData_Xml));
			ExcludedFieldList = "Start,End,listPrKey,isGetManager";
		}

        #region load du lieu
        /// <summary>
        /// Base select capped at 100 rows, with the server's current time added as an extra column.
        /// </summary>
        string getQuery()
        {
            return "select top 100 a.*,GETDATE() AS [dbo.Plan_Source.Date_Time.GETDATE] " +
                                "from [dbo].[Dg_Plan_Source] as a with(nolock) ";
        }

        /// <summary>
        /// Wraps the given query, or the base query when none is given, as a DISTINCT subquery so
        /// callers can append an outer where clause.
        /// </summary>
        string getWhere(string q = "")
        {
            if (string.IsNullOrEmpty(q)) q = getQuery();
            return string.Format(" select DISTINCT alias.* FROM ({0})alias", q);
        }

        /// <summary>
        /// Returns an equality filter on the named column against the Step_Employee_Id parameter,
        /// or nothing when Step_Employee_Id is empty; an empty column name falls back to
        /// a.Step_Employee_Id.
        /// </summary>
        string getQueryFilter(string col = "STEP_1")
        {
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                if (string.IsNullOrEmpty(col))
                {
                    return " and a.Step_Employee_Id = " + GARRERIAMain.BuildParameterName(_Step_Employee_Id) + " ";
                }
                string[] ax = { " and a.", col, " = ", GARRERIAMain.BuildParameterName(_Step_Employee_Id), " " };
                return string.Concat(ax);
            }
            return string.Empty;
        }

        /// <summary>
        /// Adds the key-list clause only when listPrKey is set; the value is bound as the PrKeyList
        /// parameter in LoadDataStep.
        /// </summary>
        string getPrKeyFilter()
        {
            if (!string.IsNullOrEmpty(listPrKey))
            {
                return " and a.Pr_Key in (@PrKeyList) ";
            }
            return string.Empty;
        }
        /// <summary>
        /// Adding where 1 = 0 returns no rows but still gives the DataTable its schema, so new rows
        /// can be added to an empty table.
        /// </summary>
        public override void LoadEmptyData()
        {
            string q = getQuery() + " where 1 = 0";
            string q2 = " " + getWhere(q) + " ";
            DbCommand wcm = GARRERIAMain.DbMain.GetSqlStringCommand(q2);
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(wcm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Clears the old rows first so the reload replaces them rather than merging into them.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string[] ax = { " ", getWhere(), " where [", TableName, "].[", IdField, "] = ", GARRERIAMain.BuildParameterName(IdField), " " };
            string query = string.Concat(ax);

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand wcm = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(wcm, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(wcm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadData()
        {
            // Starting with where 1 = 1 lets each later filter begin with and, whatever
            // combination of flags is set.
            string q2 = " " + getWhere() + " where 1 = 1";
            if (Start > new DateTime(0001, 01, 01))
            {
                if (End > new DateTime(0001, 01, 01))
                {
                    string[] ax = { q2, " and a.Date between ", GARRERIAMain.BuildParameterName("Date"), " and ", GARRERIAMain.BuildParameterName("Date_Time"), " " };
                    string query = string.Concat(ax);
                    q2 = query;
                }
            }
            // Viewers see only withdrawn and draft records; the status values are written into the
            // SQL text, not bound as parameters.
            if (IsViewer)
            {
                string[] viewerFilterParts = { q2, " and a.Job_Tran_Status_Id IN('", Job_Tran_Status.WITHDRAW, "','", Job_Tran_Status.DRAFT, "')" };
                string query = string.Concat(viewerFilterParts);
                q2 = query;
            }
            if (planEx_Im)
            {
                string query2 = q2 + " and a.Job_Tran_Id = 'PLAN_EX-IM'";
                q2 = query2;
            }
            string query3 = q2 + " order by a.Pr_Key desc";
            DbCommand wcm = GARRERIAMain.DbMain.GetSqlStringCommand(query3);
            // Parameters are added under the same two date checks that added the between clause,
            // so placeholders and bound values always match.
            if (Start > new DateTime(0001, 01, 01))
            {
                if (End > new DateTime(0001, 01, 01))
                {
                    GARRERIAMain.DbMain.AddInParameter(wcm, "Date", DbType.DateTime, Start);
                    GARRERIAMain.DbMain.AddInParameter(wcm, "Date_Time", DbType.DateTime, End);
                }
            }
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(wcm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // AcceptChanges marks the freshly loaded rows Unchanged, so a later UpdateData does
            // not treat them as added or modified.
            DataTable.AcceptChanges();
        }
        /// <summary>
        /// Loads the records for the approval-step screens; rejected records are always excluded,
        /// and the position and employee filters apply whether or not a key list is given.
        /// </summary>
        public void LoadDataStep()
        {
            DbCommand wcm;
            string q = getQuery() + " where 1 = 1";
            string[] queryParts = { " ", getWhere(q), " where 1 = 1 ", getPrKeyFilter(), " and a.Job_Tran_Status_Id <> '", Job_Tran_Status.REJECT, "' ", getQueryFilter("Position_Name"), " " };
            string q2 = string.Concat(queryParts);
            if (!string.IsNullOrEmpty(employeeId))
            {
                q2 = q2 + " and a.Employee_Id = @Employee_Id";
            }
            // Without a key list the role, status, step-employee and date filters apply; with one,
            // the key list alone selects the records.
            if (string.IsNullOrEmpty(listPrKey))
            {
                if (IsViewer)
                {
                    string[] viewerFilterParts = { q2, " and a.Job_Tran_Status_Id IN('", Job_Tran_Status.WITHDRAW, "','", Job_Tran_Status.DRAFT, "')" };
                    q2 = string.Concat(viewerFilterParts);
                }
                else if (IsManage)
                {
                    // Managers see withdrawn, draft and cancelled records; a viewer flag takes
                    // precedence over this branch.
                    string[] managerFilterParts = { q2, " and a.Job_Tran_Status_Id IN('", Job_Tran_Status.WITHDRAW, "','", Job_Tran_Status.DRAFT, "','", Job_Tran_Status.CANCEL, "')" };
                    q2 = string.Concat(managerFilterParts);
                }
                if (!string.IsNullOrEmpty(Status))
                {
                    q2 = string.Concat(q2, " and a.Status = ", GARRERIAMain.BuildParameterName(_Status), " ");
                }
                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    // Matches the step employee anywhere in a slash-separated step list or as the
                    // exact, next or current step employee.
                    string[] stepEmployeeFilterParts = { q2, " and (a.Step_Employee_Id like ", GARRERIAMain.BuildParameterName(_Step_Employee_List), " or a.Step_Employee_Id = ", GARRERIAMain.BuildParameterName(_Step_Employee_Id), " or a.Next_Step_Employee_Id = ", GARRERIAMain.BuildParameterName(_Step_Employee_Id), " or a.Current_Step_Employee_Id = ", GARRERIAMain.BuildParameterName(_Step_Employee_Id), ")" };
                    q2 = string.Concat(stepEmployeeFilterParts);
                }
                if (Start > new DateTime(0001, 01, 01))
                {
                    if (End > new DateTime(0001, 01, 01))
                    {
                        q2 = q2 + " and a.Date between @Date and @Date_Time";
                    }
                }
            }
            q2 = q2 + " order by a.Pr_Key desc";
            wcm = GARRERIAMain.DbMain.GetSqlStringCommand(q2);
            // All parameters except the dates are bound whether or not their clause was added, so
            // the SQL text may use any subset of them.
            GARRERIAMain.DbMain.AddInParameter(wcm, _Employee_Id, DbType.String, employeeId);
            GARRERIAMain.DbMain.AddInParameter(wcm, Dg_Plan_Source._PrKeyList, DbType.String, listPrKey);
            // The LIKE pattern wraps the id as %id/%; for Step_Employee_Id E01 it is %E01/%, which
            // matches a list such as X/E01/Y.
            GARRERIAMain.DbMain.AddInParameter(wcm, _Step_Employee_List, DbType.String, "%" + Step_Employee_Id + "/%");
            GARRERIAMain.DbMain.AddInParameter(wcm, _Step_Employee_Id, DbType.String, Step_Employee_Id);
            if (Start > new DateTime(0001, 01, 01))
            {
                if (End > new DateTime(0001, 01, 01))
                {
                    GARRERIAMain.DbMain.AddInParameter(wcm, "Date", DbType.DateTime, Start);
                    GARRERIAMain.DbMain.AddInParameter(wcm, "Date_Time", DbType.DateTime, End);
                }
            }
            GARRERIAMain.DbMain.AddInParameter(wcm, _Status, DbType.String, Status);
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(wcm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Loads position, department, organization and area lookup tables into the DataSet once
        /// each, skipping any already present, and does nothing when NoDanhmuc is true.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (NoDanhmuc == false)
            {
                if (DataSet.Tables.IndexOf(GARRERIA.Global.TableName.Tbl_Hr_Position) < 0)
                {
                    DataTable positionTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIA.Global.TableName.Tbl_Hr_Position, "POSITION_ID", "POSITION_NAME");
                }
                if (DataSet.Tables.IndexOf(GARRERIA.Global.TableName.Hr_Department) < 0)
                {
                    DataTable departmentTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIA.Global.TableName.Hr_Department, "Dg_Department_ID", "Dg_Department_Name");
                }
                if (DataSet.Tables.IndexOf(GARRERIA.Global.TableName.Hr_Organization) < 0)
                {
                    // Organizations are copied from a table already held in memory instead of
                    // being loaded through the table manager.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                if (DataSet.Tables.IndexOf(GARRERIA.Global.TableName.Hr_Area) < 0)
                {
                    DataTable areaTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIA.Global.TableName.Hr_Area, "AREA_ID", "AREA_NAME");
                }
            }
        }

        /// <summary>
        /// Creates a draft row for the current user with empty strings in text columns and Note 0,
        /// and adds it to DataTable so it is saved as an added row.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow newRow = DataTable.NewRow();
            newRow[_Employee_Id] = GARRERIAMain.UserInfo.EmployeeId;
            newRow[_Description] = string.Empty;
            newRow[_Date] = DateTime.Today;
            newRow[_Job_Tran_Id] = Job_Tran_Id;
            newRow[_Status] = Job_Tran_Status.DRAFT;
            newRow[_Remark] = GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIA.Global.Resource.Remark, GARRERIAMain.Language.ToString());
            newRow[_Job_Tran_Status_Id] = Guid.Empty;
            newRow[_Note] = 0;
            newRow[_Step_Employee_Id] = string.Empty;
            newRow[_Next_Equal] = string.Empty;
            newRow[_Plan_Di1] = string.Empty;
            newRow[_Pr_Org] = string.Empty;
            newRow[_Remark3] = string.Empty;
            newRow[_Remark4] = string.Empty;
            newRow[_EmailCC] = string.Empty;
            if (isGetManager)
            {
                // Only the first returned configuration row is used; when none is found the
                // defaults above stay and Note remains 0.
                DataSet ds = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, Job_Tran_Id, GARRERIAMain.UserInfo.EmployeeId);
                if (ds.Tables[Job_Tran_Config_Employee_Step.TABLE_NAME].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[Job_Tran_Config_Employee_Step.TABLE_NAME].Rows[0];
                    newRow[_Employee_Id] = row[_Employee_Id];
                    newRow[_Next_Job_Tran_Status_Id] = row[_Next_Job_Tran_Status_Id];
                    newRow[_Next_Plan] = row[_Next_Plan];
                    newRow[_Next_Plan_Dpm1] = row[_Next_Plan_Dpm1];
                    newRow[_Next_Plan_Di1] = row[_Next_Plan_Di1];
                    newRow[_Next_Plan_Di2] = row[_Next_Plan_Di2];
                    newRow[_Next_Equal] = row[_Next_Equal];
                    newRow[_Plan_Di2] = row[_Plan_Di2];
                    newRow[_Plan_Di1] = row[_Plan_Di1];
                    newRow[_Plan_Dpm1] = row[_Plan_Dpm1];
                    newRow[_Job_Tran_Status_Id] = row[_Job_Tran_Status_Id];
                    // Note 1 marks a row whose step data came from the manager configuration.
                    newRow[_Note] = 1;
                }
            }
            newRow[_Create_Date] = DateTime.Now;
            newRow[_Last_Update] = DateTime.Now;
            newRow[_Created_By] = GARRERIAMain.UserInfo.UserID;
            newRow[_Last_Update_By] = GARRERIAMain.UserInfo.UserID;
            newRow[_Employee_Id2] = string.Empty;
            newRow[_Approve_Employee_Id] = string.Empty;
            DataTable.Rows.Add(newRow);
            return newRow;
        }
        /// <summary>
        /// Checks only added or modified rows; unchanged rows are skipped but still counted in k.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            DateTime date = Functions.GetDateTimeServer(GARRERIAMain);
            int k = 0;
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                {
                    // An empty Employee_Id stops validation with the row's index in DataTable.
                    if (row[_Employee_Id].ToString() == string.Empty)
                    {
                        throw new GARRERIAException(null, MessageStringManager.GetErrorMessageString(MessageID.HS00000010), TableNameOrig, _Employee_Id, k);
                    }
                    // The key must be an optional minus sign, then digits, optionally in
                    // comma-separated groups; anything else throws.
                    if (!Regex.Match(row[_Pr_Key].ToString(), @"^-?\d+(,\d+)*$").Success)
                    {
                        throw new Exception("Pr_Key not INT");
                    }
                }
                // k counts every row, including unchanged ones, so the index passed to
                // GARRERIAException is the row's position in DataTable.
                k += 1;
            }
        }
        /// <summary>
        /// Builds the next key for a row from a prefix of the _STR1 system variable, the row's date
        /// as two-digit year, day and month, and an underscore, followed by a running number.
        /// </summary>
        public void GetPr_key(DataRow row)
        {
            int prKey = 0;
            string headerSP = string.Empty;
            DateTime dateSave = DateTime.Today;
            // A missing system variable leaves the prefix empty, and an unreadable row date falls
            // back to today.
            try { headerSP = GARRERIAMain.SystemVars[TableName + "_STR1"].ToString(); } catch { }
            try { dateSave = Convert.ToDateTime(row[_Date]); } catch { }
            string sp = headerSP + dateSave.ToString("yyddMM") + "_";
            // LEFT removes the trailing % from the LIKE pattern to get the prefix, and REPLACE
            // strips that prefix from the largest matching key to leave its number; if the largest
            // key is the prefix plus 7, the query returns 7 and the new key ends in 8.
            string query = "SELECT CONVERT(int,REPLACE(MAX(a.Pr_Key),LEFT(@Pr_Key,LEN(@Pr_Key)-1),'')) as P  FROM [dbo].[Dg_Plan_Source] as a where a.Pr_Key LIKE @Pr_Key";
            DbCommand wcm = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(wcm, _Pr_Key, DbType.String, sp + "%");
            object result = GARRERIAMain.DbMain.ExecuteScalar(wcm);
            if (result != null)
            {
                // With no matching keys MAX returns NULL, which comes back as DBNull; converting
                // it throws, so the catch starts the numbering at 1.
                try { prKey = Convert.ToInt32(result) + 1; }
                catch (Exception) { prKey = 1; }
            }
            else
            {
                prKey = 1;
            }
            // Remark1 keeps the bare running number alongside the full key.
            row[_Remark1] = prKey;
            row[_Pr_Key] = sp + "" + prKey.ToString();
        }
        /// <summary>
        /// Prepares rows before the base class saves them: added rows get a generated key when
        /// theirs is 0 or empty and get creation stamps, and modified rows get update stamps.
        /// </summary>
        public override void UpdateData()
        {
            // Stamps use the server's clock, so all rows in one save share the same time whatever
            // the client clock says.
            DateTime now_server = Functions.GetDateTimeServer(GARRERIAMain);
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    if (row[_Pr_Key].ToString() == "0" || string.IsNullOrEmpty(row[_Pr_Key].ToString()))
                    {
                        GetPr_key(row);
                    }
                    if (!Regex.Match(row[_Pr_Key].ToString(), @"^-?\d+(,\d+)*$").Success)
                    {
                        throw new Exception("Pr_Key not INT");
                    }
                    // Creation stamps set here replace the client-side values AddNew wrote.
                    row[_Create_Date] = now_server; row[_Created_By] = GARRERIAMain.UserInfo.UserID;
                }
                else if (row.RowState == DataRowState.Modified)
                {
                    if(row.RowState == DataRowState.Modified)
                    {
                        row[_Last_Update] = now_server;
                        row[_Last_Update_By] = GARRERIAMain.UserInfo.UserID;
                    }
                    row.EndEdit();
                }
            }
            base.UpdateData();
        }
        /// <summary>
        /// Same preparation as UpdateData(), but the base save runs inside the caller's
        /// transaction.
        /// </summary>
        public override void UpdateData(DbTransaction tran)
        {
            DateTime now_server = Functions.GetDateTimeServer(GARRERIAMain);
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    if (row[_Pr_Key].ToString() == "0" || string.IsNullOrEmpty(row[_Pr_Key].ToString()))
                    {
                        // Key generation queries the table outside the transaction passed in; only
                        // the final save uses it.
                        GetPr_key(row);
                    }
                    if (!Regex.Match(row[_Pr_Key].ToString(), @"^-?\d+(,\d+)*$").Success)
                    {
                        throw new Exception("Pr_Key not INT");
                    }
                    row[_Create_Date] = now_server; row[_Created_By] = GARRERIAMain.UserInfo.UserID;
                }
                else if (row.RowState == DataRowState.Modified)
                {
                    if(row.RowState == DataRowState.Modified)
                    {
                        row[_Last_Update] = now_server;
                        row[_Last_Update_By] = GARRERIAMain.UserInfo.UserID;
                    }
                    row.EndEdit();
                }
            }
            base.UpdateData(tran);
        }

        /// <summary>
        /// Builds the email template for the record's key and leaves recipient lookup and sending
        /// to the step configuration.
        /// </summary>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            TemplateHtm template = new Rpt_Email_Dg_Plan_Source(GARRERIAMain, Row[_Pr_Key].ToString());
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, template, TemplateId);
        }
        /// <summary>
        /// Collects the current, next-step and next employee ids plus the record's EmailCC id into
        /// one slash-separated list, looks up their addresses, and splits them into the copy
        /// address and the recipient list.
        /// </summary>
        public void GetEmailStep(DataRow Row, DataRow RowTransf)
        {
            DbCommand wcm;
            string query = string.Empty;
            string emailProp = string.Empty;
            string[] gi = { RowTransf[Job_Tran_Config_Employee_Step._Current_Step_Employee_Id].ToString(), "/", RowTransf[Job_Tran_Config_Employee_Step._Next_Step_Employee_Id].ToString(), "/", RowTransf[Job_Tran_Config_Employee_Step._Next_Employee_Id].ToString(), "/", Row[_EmailCC].ToString() };
            emailProp = string.Concat(gi);
            string mailCC = Row[_EmailCC].ToString();
            // Removes duplicates and empty entries; ids E1, E2, E2 and an empty CC give E1/E2.
            emailProp = string.Join("/", emailProp.Split('/').Distinct().Where(c => !string.IsNullOrEmpty(c)));

            // The command text is a stored procedure name, and the id list is passed as one string
            // in @Strlist.
            query = @"Factory.Hr_Sys_GetEmailStep";
            wcm = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(wcm, "@Strlist", DbType.String, emailProp);
            foreach (DataRow row in GARRERIAMain.DbMain.LoadDataTable(wcm, string.Empty).Rows)
            {
                // The employee named in EmailCC goes to the copy line; everyone else is added to
                // the recipients.
                if(row[_Employee_Id].ToString() == mailCC)
                {
                    emailCC = row[_Email].ToString();
                }
                else
                {
                    // listEmail is appended to and not reset here, so addresses from earlier calls
                    // on this object stay in it.
                    listEmail = listEmail + row[_Email]?.ToString() + "/";
                }
            }

            listEmail = string.Join("/", listEmail.Split('/').Distinct().Where(c => !string.IsNullOrEmpty(c)));
        }
        /// <summary>
        /// Starts a background task that mails each record in a copy of ob and returns at once
        /// without waiting for it.
        /// </summary>
        public virtual void SendMailFeedBackAsync(ObjectBase ob, Job_Transaction transf, string template_email, string template_msg = "")
        {
            // Works on copies so later changes to the caller's objects do not change the data
            // being mailed.
            ObjectBase wa = ob.ToCopy();
            Job_Transaction tran = (Job_Transaction)transf.ToCopy();
            Task task = Task.Run(() =>
            {
                string sendString = string.Empty;
                string title = string.Empty;
                string content = string.Empty;
                try
                {
                    foreach (DataRow row in wa.DataTable.Rows)
                    {
                        // Finds the transaction rows whose key matches and whose status equals the
                        // record's Status, newest first, and uses the first one as the step data.
                        DataRow[] jobTransArr = transf.DataTable.Select(string.Format("Pr_Key='{0}' and Job_Tran_Status_Id='{1}'", row[_Pr_Key].ToString(), row[_Status]), "Last_Update desc");
                        if (!string.IsNullOrEmpty(template_email))
                        {
                            // Any failure for one record, including no matching transaction row,
                            // is logged and the loop moves on to the next record.
                            try
                            {
                                GetEmailStep(row, jobTransArr[0]);
                                TemplateHtm frm = new Rpt_Email_Dg_Plan_Source(GARRERIAMain, row[_Pr_Key].ToString());
                                frm.GetHtml(string.Empty, template_email);
                                title = frm.bindTitle(frm.mDataSet, frm.mtitle);
                                content = frm.bindSource(frm.mDataSet, frm.mContent);
                                // Sends with the addresses GetEmailStep placed in emailCC and
                                // listEmail; the send result is not checked.
                                bool hr = new GARRERIA.ShareBusiness.HR.Sys_SendMail(GARRERIAMain, sendString, title, content) { list_cc = emailCC, list_to = listEmail, }.Send_Mail(true);
                            }
                            catch (Exception ex)
                            {
                                Error_Log.Logging(GARRERIAMain, "sendMailAsyn", template_email, ex.Message);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Error_Log.Logging(GARRERIAMain, "sendMailAsyn", template_email, ex.Message);
                }
            });
        }
        #endregion
    }
}
