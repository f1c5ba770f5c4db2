/*
 * Loads and builds asset ticket history rows, using a shared DataSet under the class's table name.
 * GetSQLFilter produces the common SELECT, which adds computed asset, category, form-type and
 * step-order columns and left-joins the job status table. Each loader appends its own WHERE
 * clause, clears base.DataTable, fills the DataSet and points base.DataTable at the refreshed
 * table. LoadOtherDm adds lookup tables to the same DataSet, but only those not already present.
 * LoadListSchedule instead generates new rows in memory through AddNew from two schedule queries,
 * while LoadDataByAssets returns its own table and leaves base.DataTable untouched.
 */
using System;
using System.Collections.Generic;

using System.Linq;

using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;

using GARRERIA.Global;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_TICKET
{
    public class Asm_Mt_Ticket_History:ObjectBase
    {
        /// <summary>
        /// Date window used by LoadData and LoadDataByProcessing; the filter applies only when both
        /// differ from 8888-08-08, and the default DateTime value is not that value, so a caller
        /// wanting no date filter has to set them to it.
        /// </summary>
        public DateTime Start, End;
        /// <summary>
        /// Backing field for Employee_Id, which LoadDataByProcessing binds both as an exact match
        /// and wrapped in % wildcards for the step-employee LIKE test.
        /// </summary>
        private string _Employee_Id;
        public string Job_Tran_Status_Id;
        public bool IsManage;
        public bool isGetManager;
        public bool IsViewer;
        public string PrkeyList;
        public string Job_Tran_Id;
        public string Step_Employee_Id;
        /// <summary>
        /// Only whether this is null or empty matters here: GetListPrKeyFilter adds its condition
        /// when it has any text, and the text itself is never put into SQL.
        /// </summary>
        public string listPrKey;
        public string Status;
        public string Pr_Org;
        public string Employee_Id
        {
            get { return _Employee_Id; }
            set { _Employee_Id = value; }
        }
        public bool processing;
        /// <summary>
        /// Calendar year that LoadListSchedule and GetScheduleNames work on; the year before it is
        /// also queried, so it must be at least 2 for new DateTime(Years - 1, 1, 1) to be valid.
        /// </summary>
        public int Years;
        /// <summary>
        /// Overwritten on each form processed by LoadListSchedule, so after the loop it holds the
        /// So_Lan of the last form handled.
        /// </summary>
        public int MaxTime;

        /// <summary>
        /// Returns a bare condition with no leading AND, so callers can put it directly after AND
        /// or use it as the whole default condition.
        /// </summary>
        private string GetFilter()
        {
            return " IsNull(Isdeleted,0)=0";
        }

        /// <summary>
        /// The whereClause is spliced inside the Step_Ord subquery right after
        /// "SO.Step_Id=A.Step_Id AND", not into the outer query, so callers must still append their
        /// own outer WHERE. With no argument the subquery ends in "AND IsNull(Isdeleted,0)=0", and
        /// a ticket with no matching step row gets Step_Ord 1000 through the ISNULL fallback, which
        /// places it after the real step orders.
        /// </summary>
        private string GetSQLFilter(string whereClause="")
        {
            if (string.IsNullOrEmpty(whereClause)) whereClause = GetFilter();
            String[] sqlParas = new String[]
            {
                "SELECT A.*" + ",AssetName=PMM_AssetName_Fn(Assets_Id)" + ",Assets_Category_Code=PMM_AssetsCategoryCode_TK_Fn(Assets_Id)" + ",Assets_Category_Name=PMM_AssetsCategoryName_Fn(Assets_Id)" + ",Assets_Category_Id=PMM_AssetsCategoryId_Fn(Assets_Id)" + ",Form_Type=A.Ticket_Type_Id" + ",Step_Ord= ISNULL((SELECT TOP 1 SO.Step_Ord FROM Pr_Mt_Job_Step_Org SO (NOLOCK) Where SO.Step_Id=A.Step_Id AND ",
                whereClause,
                "),1000) FROM ",
                base.TableName,
                " A (NOLOCK) "+ " LEFT JOIN Pr_Mt_Job_Tran_Status S ON S.Job_Tran_Status_Id=A.Job_Tran_Status_Id"
            };
            return String.Concat(sqlParas);
        }

        /// <summary>
        /// Returns a fragment that starts with AND so it can be concatenated after an existing
        /// condition, or an empty string so the query is unchanged.
        /// </summary>
        private string GetListPrKeyFilter()
        {
            if (!string.IsNullOrEmpty(listPrKey))
                return " AND A.Job_Tran_Id IS NOT NULL";
            return string.Empty;
        }

        /// <summary>
        /// LoadData runs inside the constructor, before any caller can set Start, End or the other
        /// filter fields, so the first load always uses their default values.
        /// </summary>
        public Asm_Mt_Ticket_History(GARRERIAMain ftsmain)
            : base(ftsmain, GARRERIAMain.CONSTANST.TABLE_HR_ASM_TICKET_HISTORY)
        {
            this.IsCheckId = true;
            LoadFields();
            LoadData();
        }

        public override void LoadFields()
        {
            #region Load Fields

            // Rebuilt from scratch on each call; only the first two entries, the row key and
            // Job_Tran_Id, pass true as the last argument to GetFieldInfo.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_RKEY, System.Data.DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_JOB_TRAN_ID, System.Data.DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_FRKEY, System.Data.DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_TYPE, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_CREATED_DATE, System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_EXPIRED_DATE, System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_URL, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_OTHERTYPE, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_OTHERROW, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_START_DATE, System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_END_DATE, System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_STEP_ID, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_JOB_TRAN_STATUS_ID, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_DESCRIPTION, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_CREATED_DATE_STAFF, System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_LAST_MODIFIED_DATE, System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_USER_ID, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_EMPLOYEE_ID, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_TICKET_LEVEL, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_NOTE_INTERNAL, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_STEP_EMPLOYEE_ID, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_JOB_ID, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_TICKET_TYPE_ID, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_TICKET_REPAIR_ID, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_PRIORITY_ID, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_TRAN_TYPE, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_TRAN_ROW_ID, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_TRAN_STATUS, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_SOURCE, System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_TICKET_STATUS, System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_APPROVE_EMPLOYEE_ID, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_APPROVE_DATE, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_ASSETS_ID, System.Data.DbType.String, false));
            // Named by a literal rather than a constant; AddNew and ProcessListScheduler write to
            // the same literal "Schedule_Id", so a rename has to change all three places.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Schedule_Id", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_REJECT_CONTENT, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_TIME_WORK, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_FRKEY_REQUEST, System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAMain.CONSTANST.FIELD_FRKEY_REFERENCE, System.Data.DbType.String, false));

            // Lists column names the SELECT may return that are not among the fields declared
            // above; Form_Type and Step_Ord are the two computed by GetSQLFilter.
            ExcludedFieldList = "Asset_Name,Ticket_Status,Asset_Category_Name,Priority_Name,Rep_Status_Name,Ticket_Type_Name,Form_Type,DMNV2_Name,Step_Ord";
            #endregion
        }

        public override void LoadEmptyData()
        {
            // Puts 1=0 both inside the Step_Ord subquery and in the outer WHERE, so the fill
            // returns the column layout with no rows; the lookups are then still loaded for an
            // empty form.
            string sql = GetFilter() + " AND 1=0";
            String sqlCommand = " " + GetSQLFilter(sql) + " WHERE 1=0";
            DbCommand cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            if (base.DataTable != null) base.DataTable.Clear();
            base.GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
            //Load Dm
            LoadOtherDm();

        }

        public override void LoadDataByID(object idvalue)
        {
            // Filters on the base IdField through a named parameter; the same parameter is then
            // added with IdFieldType, so the two names must match exactly.
            String[] sqlParas = new String[]{
                " ",
                this.GetSQLFilter(),
                " Where A.",
                base.IdField,
                " = ",
                base.GARRERIAMain.BuildParameterName(base.IdField),
                " "
            };

            string sqlCommand = String.Concat(sqlParas);
            // The table is cleared before the fill so rows from an earlier load do not mix with
            // the new result.
            if (base.DataTable != null) base.DataTable.Clear();
            DbCommand dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            base.GARRERIAMain.DbMain.AddInParameter(dbCommand, base.IdField, base.IdFieldType, idvalue);
            base.GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
            //Load Dm
            LoadOtherDm();
        }

        public void LoadDataByFRKEY(string frkey)
        {
            // Same flow as LoadDataByID, but matches the FRKEY column and binds the value as a
            // string parameter.
            String[] sqlParas = new String[]{
                " ",
                this.GetSQLFilter(),
                " Where A." + GARRERIAMain.CONSTANST.FIELD_FRKEY + " = ",
                base.GARRERIAMain.BuildParameterName(GARRERIAMain.CONSTANST.FIELD_FRKEY),
                " "
            };
            string sqlCommand = String.Concat(sqlParas);
            if (base.DataTable != null) base.DataTable.Clear();
            DbCommand dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            base.GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIAMain.CONSTANST.FIELD_FRKEY, DbType.String, frkey);
            base.GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
            //Load Dm
            LoadOtherDm();
        }


        public override void LoadOtherDm()
        {
            // The whole lookup load is skipped when NoDanhmuc is set. Otherwise each table is
            // added only if the DataSet has no table of that name yet, so calling this after every
            // load does not create duplicates.
            if (!base.NoDanhmuc)
            {
                if (base.DataSet.Tables.IndexOf(GARRERIAMain.CONSTANST.TABLE_PR_HR_ORGANIZATION) < 0)
                    base.DataSet.Tables.Add(base.GARRERIAMain.TablePr_Hr_Organization.Copy());

                // The three employee lookups below run the same query but are stored under three
                // different table names, so each can be bound separately.
                if (base.DataSet.Tables.IndexOf(GARRERIAMain.CONSTANST.TABLE_TEMP_EMPLOYEE_S) < 0)
                {
                    DataTable temp = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, GARRERIAMain.CONSTANST.TABLE_TEMP_EMPLOYEE_S, GARRERIAMain.CONSTANST.TABLE_PR_HR_EMPLOYEE_S,
                    " Select Employee_Id,FullName as DMNV_Name,Code as DMNV_Code,MobilePhone,Email from " + GARRERIAMain.CONSTANST.TABLE_PR_HR_EMPLOYEE_S + " (NOLOCK) Where ");
                }

                if (base.DataSet.Tables.IndexOf(GARRERIAMain.CONSTANST.TABLE_TEMP_EMPLOYEE_S_1) < 0)
                {
                    DataTable temp = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, GARRERIAMain.CONSTANST.TABLE_TEMP_EMPLOYEE_S_1, GARRERIAMain.CONSTANST.TABLE_PR_HR_EMPLOYEE_S,
                    " Select Employee_Id,FullName as DMNV_Name,Code as DMNV_Code,MobilePhone,Email from " + GARRERIAMain.CONSTANST.TABLE_PR_HR_EMPLOYEE_S + " (NOLOCK) Where ");
                }

                if (base.DataSet.Tables.IndexOf(GARRERIAMain.CONSTANST.TABLE_TEMP_EMPLOYEE_S_2) < 0)
                {
                    DataTable temp = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, GARRERIAMain.CONSTANST.TABLE_TEMP_EMPLOYEE_S_2, GARRERIAMain.CONSTANST.TABLE_PR_HR_EMPLOYEE_S,
                    " Select Employee_Id,FullName as DMNV_Name,Code as DMNV_Code,MobilePhone,Email from " + GARRERIAMain.CONSTANST.TABLE_PR_HR_EMPLOYEE_S + " (NOLOCK) Where ");
                }

                if (base.DataSet.Tables.IndexOf(GARRERIAMain.CONSTANST.TABLE_TEMP_HR_ORGANIZATION) < 0)
                {
                    // Reuses the organisation filter text with Unit2_Id renamed to Org_Id, so the
                    // condition matches this table's column name.
                    DataTable temp = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, GARRERIAMain.CONSTANST.TABLE_TEMP_HR_ORGANIZATION, GARRERIAMain.CONSTANST.TABLE_TEMP_HR_ORGANIZATION,
                        this.GetOrganizationFilter() + " " + this.GetPrOrganizationFilter().Replace("Unit2_Id","Org_Id") + " ");
                }

                if (base.DataSet.Tables.IndexOf(GARRERIAMain.CONSTANST.TABLE_PR_TICKET_ASSIGNEE_S) < 0)
                {
                    DataTable temp = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, GARRERIAMain.CONSTANST.TABLE_PR_TICKET_ASSIGNEE_S, GARRERIAMain.CONSTANST.TABLE_PR_TICKET_ASSIGNEE_S,
                   "Select to_employee, assigne_name, assignee_phone, note_internal from " + GARRERIAMain.CONSTANST.TABLE_PR_TICKET_ASSIGNEE_S + " Order by note_internal");
                }
                // Filled by the same query text as the assignee table above, but stored under its
                // own name.
                if (base.DataSet.Tables.IndexOf(GARRERIAMain.CONSTANST.TABLE_PR_TICKET_ASSIGNEE_F) < 0)
                {
                    DataTable temp = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, GARRERIAMain.CONSTANST.TABLE_PR_TICKET_ASSIGNEE_F, GARRERIAMain.CONSTANST.TABLE_PR_TICKET_ASSIGNEE_F,
                   "Select to_employee, assigne_name, assignee_phone, note_internal from " + GARRERIAMain.CONSTANST.TABLE_PR_TICKET_ASSIGNEE_S + " Order by note_internal");
                }

                // These two approver lookups read from the approver employee table but pass the
                // employee table as their source name to LoadLocalizedTable.
                if (base.DataSet.Tables.IndexOf(GARRERIAMain.CONSTANST.TABLE_TEMP_EMPLOYEE_APP) < 0)
                {
                    DataTable temp = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, GARRERIAMain.CONSTANST.TABLE_TEMP_EMPLOYEE_APP, GARRERIAMain.CONSTANST.TABLE_PR_HR_EMPLOYEE_S,
                    " Select Employee_Id,FullName as DMNV_Name from " + GARRERIAMain.CONSTANST.TABLE_PR_HR_EMPLOYEE_APP + " Where ");
                }
                if (base.DataSet.Tables.IndexOf(GARRERIAMain.CONSTANST.TABLE_TEMP_EMPLOYEE_APP_1) < 0)
                {
                    DataTable temp = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, GARRERIAMain.CONSTANST.TABLE_TEMP_EMPLOYEE_APP_1, GARRERIAMain.CONSTANST.TABLE_PR_HR_EMPLOYEE_S,
                    " Select Employee_Id,FullName as DMNV_Name from " + GARRERIAMain.CONSTANST.TABLE_PR_HR_EMPLOYEE_APP + " Where ");
                }
                // Priority, repair status and ticket type come from static helpers that return
                // ready-made tables, rather than from an inline query.
                if (base.DataSet.Tables.IndexOf(GARRERIAMain.CONSTANST.TABLE_PR_ASM_PRIORITY) < 0)
                {
                    base.DataSet.Tables.Add(Dm_ASM_Priority.Asm_Priority(this.GARRERIAMain));
                }
                if (base.DataSet.Tables.IndexOf(GARRERIAMain.CONSTANST.TABLE_PR_ASM_REPAIR_STATUS) < 0)
                {
                    base.DataSet.Tables.Add(Dm_Repair_Status.Repair_Status(this.GARRERIAMain));
                }
                if (base.DataSet.Tables.IndexOf(GARRERIAMain.CONSTANST.TABLE_PR_ASM_TICKET_TYPE) < 0)
                {
                    base.DataSet.Tables.Add(Dm_Ticket_Type.Ticket_Type(this.GARRERIAMain));
                }
            }
        }

        public override void LoadData()
        {
            // Keeps only rows that are not deleted and whose isRealTime is null or 1; a null
            // isRealTime counts as real-time.
            string sql = " " + GetSQLFilter() + " WHERE IsNull(A.Isdeleted,0)=0 AND IsNull(A.isRealTime,1)=1 ";
            // When both bounds are real, a row is kept if its Start_Date lies in the inclusive
            // range, e.g. Start on the 1st and End on the 31st keeps a row that starts on the
            // 31st.
            if (Start != new DateTime(8888, 8, 8) && End != new DateTime(8888, 8, 8))
            {
                string[] sqlParasNew = new String[]{
                    sql,
                    " AND (A.Start_Date BETWEEN ",
                    base.GARRERIAMain.BuildParameterName("Time_Start"),
                    " AND ",
                    base.GARRERIAMain.BuildParameterName("Time_End"),
                    ") "
                };
                sql = String.Concat(sqlParasNew);
            }
            // Newest Created_Date first.
            String sqlCommand = sql + " Order by A.Created_Date Desc";

            DbCommand cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // Both parameters are added even when the date branch was skipped and the SQL does not
            // reference them.
            base.GARRERIAMain.DbMain.AddInParameter(cmd, "Time_Start", DbType.DateTime, Start);
            base.GARRERIAMain.DbMain.AddInParameter(cmd, "Time_End", DbType.DateTime, End);

            if (base.DataTable != null) base.DataTable.Clear();
            base.GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
            // Marks the loaded rows unchanged, so only later edits count as pending changes.
            // Unlike the ID and FRKEY loaders, this method does not call LoadOtherDm.
            base.DataTable.AcceptChanges();
        }

        /// <summary>
        /// The row is added to base.DataTable before it is returned, so callers edit it in place;
        /// discarding it means removing it from the table.
        /// </summary>
        public override System.Data.DataRow AddNew()
        {
            System.Data.DataRow dr = base.DataTable.NewRow();

            // A fresh Guid is generated as the key on the client, so the row has an id before it
            // is saved.
            dr[GARRERIAMain.CONSTANST.FIELD_RKEY] = Guid.NewGuid();
            dr[GARRERIAMain.CONSTANST.FIELD_TICKET_LEVEL] = string.Empty;
            dr[GARRERIAMain.CONSTANST.FIELD_FRKEY] = string.Empty;
            dr[GARRERIAMain.CONSTANST.FIELD_TYPE] = string.Empty;
            dr[GARRERIAMain.CONSTANST.FIELD_CREATED_DATE] = DateTime.Today;
            // Expiry defaults to 10 days after the created date, which is today.
            dr[GARRERIAMain.CONSTANST.FIELD_EXPIRED_DATE] = DateTime.Today.AddDays(10);
            dr[GARRERIAMain.CONSTANST.FIELD_URL] = string.Empty;
            dr[GARRERIAMain.CONSTANST.FIELD_OTHERTYPE] = string.Empty;
            dr[GARRERIAMain.CONSTANST.FIELD_OTHERROW] = string.Empty;
            dr[GARRERIAMain.CONSTANST.FIELD_START_DATE] = DateTime.Today;
            dr[GARRERIAMain.CONSTANST.FIELD_END_DATE] = DateTime.Today;
            dr[GARRERIAMain.CONSTANST.FIELD_STEP_ID] = string.Empty;
            dr[GARRERIAMain.CONSTANST.FIELD_JOB_TRAN_STATUS_ID] = string.Empty;
            dr[GARRERIAMain.CONSTANST.FIELD_DESCRIPTION] = string.Empty;
            dr[GARRERIAMain.CONSTANST.FIELD_CREATED_DATE_STAFF] = DateTime.Now;
            dr[GARRERIAMain.CONSTANST.FIELD_LAST_MODIFIED_DATE] = DateTime.Now;
            // Stamps the row with the logged-in user's id from the session object.
            dr[GARRERIAMain.CONSTANST.FIELD_USER_ID] = this.GARRERIAMain.UserInfo.UserID;
            dr[GARRERIAMain.CONSTANST.FIELD_EMPLOYEE_ID] = string.Empty;
            // Default codes are ticket type 1, priority 2, source 1 and ticket status 0.
            dr[GARRERIAMain.CONSTANST.FIELD_TICKET_TYPE_ID] = 1;
            dr[GARRERIAMain.CONSTANST.FIELD_JOB_ID] = string.Empty;
            dr["Schedule_Id"] = string.Empty;
            dr[GARRERIAMain.CONSTANST.FIELD_TRANTYPE] = string.Empty;
            dr[GARRERIAMain.CONSTANST.FIELD_TRANROW] = string.Empty;
            dr[GARRERIAMain.CONSTANST.FIELD_TICKET_REPAIR_ID] = string.Empty;
            dr[GARRERIAMain.CONSTANST.FIELD_PRIORITY_ID] = 2;
            dr[GARRERIAMain.CONSTANST.FIELD_TRAN_TYPE] = string.Empty;
            dr[GARRERIAMain.CONSTANST.FIELD_TRAN_ROW_ID] = string.Empty;
            dr[GARRERIAMain.CONSTANST.FIELD_TRAN_STATUS] = string.Empty;
            dr[GARRERIAMain.CONSTANST.FIELD_SOURCE] = 1;
            dr[GARRERIAMain.CONSTANST.FIELD_TICKET_STATUS] = 0;

            base.DataTable.Rows.Add(dr);

            return dr;
        }

        /// <summary>
        /// Selects the non-deleted tickets that belong to Employee_Id or list it in
        /// Step_Employee_Id, optionally limited by listPrKey, by the owner's Pr_Org_Id and by an
        /// overlapping date range. The newest-modified rows come first.
        /// </summary>
        public void LoadDataByProcessing()
        {
            DbCommand cmd = null;
            string sql = GetFilter() + " ";
            // The inner subquery receives GetFilter plus a trailing space, and the outer WHERE
            // repeats the deleted-row check for A.
            string[] param = new string[]
            {
                " ",
                GetSQLFilter(sql),
                " WHERE IsNull(A.Isdeleted,0)=0 AND (A." + GARRERIAMain.CONSTANST.FIELD_EMPLOYEE_ID + "=@" + GARRERIAMain.CONSTANST.FIELD_EMPLOYEE_ID
                + " OR A." + GARRERIAMain.CONSTANST.FIELD_STEP_EMPLOYEE_ID + " LIKE @" + GARRERIAMain.CONSTANST.FIELD_STEP_EMPLOYEE_ID + ")",
                this.GetListPrKeyFilter(),
                " AND (IsNull(@Pr_Org,'')='' OR A." + GARRERIAMain.CONSTANST.FIELD_EMPLOYEE_ID + " IN (SELECT Employee_Id FROM " + GARRERIAMain.CONSTANST.TABLE_PR_HR_EMPLOYEE_S + " (NOLOCK) WHERE Pr_Org_Id=@Pr_Org))"
            };
            sql = String.Concat(param);

            // Keeps a ticket whose Start_Date..End_Date overlaps the window at all. For example, a
            // ticket spanning days 10–20 with a window of days 15–25 passes because @Time_Start
            // (15) lies inside the ticket. A ticket spanning 5–30 also passes, because the window
            // lies inside it.
            if (Start != new DateTime(8888, 8, 8) && End != new DateTime(8888, 8, 8))
            {
                sql = sql + " AND (@Time_Start BETWEEN Start_Date AND End_Date OR @Time_End BETWEEN Start_Date AND End_Date OR Start_Date BETWEEN @Time_Start AND @Time_End OR End_Date BETWEEN @Time_Start AND @Time_End )";
            }
            sql = sql + " Order by " + GARRERIAMain.CONSTANST.FIELD_LAST_MODIFIED_DATE +" Desc";

            cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAMain.CONSTANST.FIELD_EMPLOYEE_ID, DbType.String, Employee_Id);
            // The % wildcards make Step_Employee_Id a substring match, so a stored list such as
            // "E7,E9" matches Employee_Id "E9".
            base.GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAMain.CONSTANST.FIELD_STEP_EMPLOYEE_ID, DbType.String, "%" + Employee_Id + "%");
            base.GARRERIAMain.DbMain.AddInParameter(cmd, "Pr_Org", DbType.String, Pr_Org);
            base.GARRERIAMain.DbMain.AddInParameter(cmd, "Time_Start", DbType.DateTime, Start);
            base.GARRERIAMain.DbMain.AddInParameter(cmd, "Time_End", DbType.DateTime, End);

            if (base.DataTable != null) 
                base.DataTable.Clear();

            base.GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
        }

        public DataTable LoadListSchedule()
        {
            // The inner query groups by form and month of the year, so each form gets one row per
            // month it has schedule entries. The outer query counts those rows. For example,
            // entries in January, January and March give So_Lan = 2.
            string sql =
                "Select Form_Id, COUNT(Form_Id) as So_Lan from ( " +
                "Select A.Form_Id from Pr_Hr_Plan_Work_Schedule_L A " +
                " Where Year(A.Date)=@Years " +
                " Group By A.Form_Id, Month(A.Date)) A " +
                " Group by Form_Id ";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Years", DbType.Int32, Years);
            DataTable dt1 = GARRERIAMain.DbMain.LoadDataTable(cmd, "GetEmToGetQuantilyOfMonthWork");

            // Nam_Set is the span in years of Status=1 rows dated from 1 January of Years - 1 up
            // to but not including 1 January of Years. Because the range is one year, this is 1
            // when rows exist and null when there are none.
            sql = "Select Year(Max(Date)) - Year(Min(Date)) + 1 as Nam_Set from Pr_Hr_Plan_Work_Schedule_L Where Status=1 AND Date >= "
                + base.GARRERIAMain.BuildParameterName(GARRERIAMain.CONSTANST.FIELD_START_DATE)
                + " AND Date < " + base.GARRERIAMain.BuildParameterName(GARRERIAMain.CONSTANST.FIELD_END_DATE);
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAMain.CONSTANST.FIELD_START_DATE, DbType.DateTime, new DateTime(Years - 1, 1, 1));
            GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAMain.CONSTANST.FIELD_END_DATE, DbType.DateTime, new DateTime(Years, 1, 1));
            DataTable dt2 = GARRERIAMain.DbMain.LoadDataTable(cmd, "GetEmToGetTimeLateOrEar");

            // Form ids are read from the FRKEY-named column of the first result, and duplicates
            // are removed so each form is processed once.
            var distLstForm_Id = dt1.AsEnumerable().ToList().Select(X => X.Field<string>(GARRERIAMain.CONSTANST.FIELD_FRKEY)).Distinct().ToList();

            // Cleared first, so the returned table holds only the rows generated in this call, all
            // in Added state.
            if (base.DataTable != null) base.DataTable.Clear();

            foreach (var item_Form_Id in distLstForm_Id)
            {
                if (!string.IsNullOrEmpty(item_Form_Id))
                {
                    // Rows of the second result for this form, newest Created_Date first, so index
                    // 1 is the second-newest.
                    var dtEmSchedule = dt2.AsEnumerable().OrderByDescending(r => r.Field<DateTime>(GARRERIAMain.CONSTANST.FIELD_CREATED_DATE)).Where(p => p.Field<string>(GARRERIAMain.CONSTANST.FIELD_FRKEY) == item_Form_Id);
                    // CopyToDataTable throws on an empty sequence, which cannot happen here
                    // because every form id was taken from dt1 itself.
                    DataTable dtmpEM = dt1.AsEnumerable().OrderBy(r => r.Field<string>("Schedule_Name")).Where(p => p.Field<string>(GARRERIAMain.CONSTANST.FIELD_FRKEY) == item_Form_Id).CopyToDataTable();
                    // The So_Lan of the last row in Schedule_Name order; Convert.ToInt16 limits it
                    // to the short range.
                    MaxTime = Convert.ToInt16(dtmpEM.Rows[dtmpEM.Rows.Count - 1]["So_Lan"].ToString());
                    // With two or more matching rows, the second-newest is the reference point for
                    // generation; otherwise generation starts from the form's own Start_Date.
                    if (dtEmSchedule.Count() > 1)
                    {
                        DataRow drSl = dtEmSchedule.CopyToDataTable().Rows[1];
                        ProcessListScheduler(item_Form_Id, dtmpEM, drSl);
                    }
                    else
                    {
                        ProcessListScheduler(item_Form_Id, dtmpEM, null);
                    }
                }
            }

            return base.DataTable;
        }

        private void ProcessListScheduler(string form_id, DataTable dtFormFormul, DataRow dr)
        {
            // Both the start date and the month step come from the first schedule row of the form;
            // So_Ngay is the number of months added between generated rows.
            DateTime start = Convert.ToDateTime(dtFormFormul.Rows[0]["Start_Date"].ToString());
            int So_Ngay = Convert.ToInt16(dtFormFormul.Rows[0]["So_Lan"]);
            List<string> listdata = GetScheduleNames(dtFormFormul, So_Ngay, start, dr);

            // The base date is the reference row's Created_Date when one was passed, otherwise the
            // form's start date.
            DateTime Date = (dr == null ? start : Convert.ToDateTime(dr[GARRERIAMain.CONSTANST.FIELD_CREATED_DATE].ToString()));

            // GetScheduleNames adds names from the highest month index down, so walking the list
            // backwards emits them in ascending order.
            for (int j = listdata.Count - 1; j >= 0; j--)
            {
                string scheduleId = listdata[j];
                // The id is quoted inside a DataTable.Select expression; entries with no matching
                // Schedule_Id produce no row and do not advance Date.
                DataRow[] drSche = dtFormFormul.Select("Schedule_Id='" + scheduleId + "'");
                if (drSche.Length != 0)
                {
                    DataRow row = AddNew();
                    // Date is advanced before it is assigned, so the first generated row is one
                    // step after the base. For example, with So_Ngay 3 and two matches, the rows
                    // fall 3 and 6 months after the base.
                    Date = Date.AddMonths(So_Ngay);
                    row[GARRERIAMain.CONSTANST.FIELD_FRKEY] = form_id;
                    row[GARRERIAMain.CONSTANST.FIELD_TYPE] = "att.regulation.wrk";
                    row["Schedule_Id"] = scheduleId;
                    row[GARRERIAMain.CONSTANST.FIELD_CREATED_DATE] = Date;
                    // Each generated row expires 5 days after its created date.
                    row[GARRERIAMain.CONSTANST.FIELD_EXPIRED_DATE] = Date.AddDays(5);
                    row["Schedule_Id"] = scheduleId;
                    // Copies Max_TimeOrder (as a decimal), Total_Minute and Time_LateorEar from
                    // the matched schedule row into the ASSETS_ID, TRANTYPE and TRANROW columns.
                    row[GARRERIAMain.CONSTANST.FIELD_ASSETS_ID] = Convert.ToDecimal(drSche[0]["Max_TimeOrder"]);
                    row[GARRERIAMain.CONSTANST.FIELD_TRANTYPE] = drSche[0]["Total_Minute"].ToString();
                    row[GARRERIAMain.CONSTANST.FIELD_TRANROW] = drSche[0]["Time_LateorEar"].ToString();
                    row[GARRERIAMain.CONSTANST.FIELD_DESCRIPTION] = "Open";
                }
            }
        }

        /// <summary>
        /// Walks month indexes from MaxDate down to MinDate + 1, treating a month as 30 days. For
        /// each index it picks the schedule of the largest So_Lan value that divides it, and
        /// returns the names from the highest index to the lowest.
        /// </summary>
        private List<string> GetScheduleNames(DataTable dtFormFormul, int So_Ngay, DateTime start, DataRow dr)
        {
            List<string> listdata = new List<string>();
            // So_Lan values sorted largest first, so the first divisor found for an index is the
            // largest one.
            var distLstMonthCount = dtFormFormul.AsEnumerable().Distinct().OrderByDescending(r => r.Field<int>("So_Lan")).Select(r => r.Field<int>("So_Lan")).ToList();

            // Whole 30-day periods from start to 1 January of Years; integer division truncates,
            // e.g. 95 days gives 3. If start is after that date the value is negative, the loop
            // does not run and the list is empty.
            int MaxDate = (new DateTime(Years, 1, 1) - start).Days / 30;
            int MinDate = 0;

            if (dr != null)
            {
                // With a reference row, the range is shifted to begin after it. For example, 60
                // days from start to the reference gives MinDate 2, and 120 days from the
                // reference to 1 January gives MaxDate 4 + 2 = 6, so i runs 6, 5, 4, 3.
                MinDate = (Convert.ToDateTime(dr[GARRERIAMain.CONSTANST.FIELD_CREATED_DATE].ToString()) - start).Days / 30;
                MaxDate = (new DateTime(Years, 1, 1) - Convert.ToDateTime(dr[GARRERIAMain.CONSTANST.FIELD_CREATED_DATE].ToString())).Days / 30 + MinDate;
            }

            for (int i = MaxDate; i >= MinDate + 1; i--)
            {
                foreach (var dlstCount in distLstMonthCount)
                {
                    // For example, with counts 6, 3 and 1, index 12 picks 6, index 9 picks 3 and
                    // index 7 picks 1. The i >= dlstCount check excludes multiples below the count
                    // itself, such as 0.
                    if (i % dlstCount == 0 && i >= dlstCount)
                    {
                        DataRow[] drFind = dtFormFormul.Select("MaxEmToGetQuantilyOfMonthWork = '" + dlstCount.ToString() + "'");
                        if (drFind.Length > 0)
                        {
                            listdata.Add(drFind[0]["Schedule_Name"].ToString());
                        }
                        // The break ends the search after the first divisor even when no row
                        // carries that count, so that index then adds nothing rather than trying a
                        // smaller count.
                        break;
                    }
                }
            }
            return listdata;
        }

        /// <summary>
        /// Returns at most 20 history rows for one asset and ticket type, left-joined to the job
        /// transaction table on Job_Tran_Id and to the assets table on the asset's row key. It
        /// selects the employee id from both the assets and the history tables. Both values are
        /// bound as string parameters, and the result is returned directly instead of being stored
        /// in base.DataTable.
        /// </summary>
        public DataTable LoadDataByAssets(string Assets_Id,string Ticket_Type)
        {
            string[] param = new string[]
            {
                "select top 20 Job_Tran_Status_Id as Status_Id, Last_Modified_Date,Job_Tran_Title,Note, Assets_Id,"+GARRERIAMain.CONSTANST.TABLE_HR_ASM_ASSETS+ "."
                +GARRERIAMain.CONSTANST.FIELD_EMPLOYEE_ID+","
                + GARRERIAMain.CONSTANST.TABLE_HR_ASM_TICKET_HISTORY + "." +GARRERIAMain.CONSTANST.FIELD_EMPLOYEE_ID
                + " From " +GARRERIAMain.CONSTANST.TABLE_HR_ASM_TICKET_HISTORY
                + " Left Join "+GARRERIAMain.CONSTANST.TABLE_HR_ASM_JOB_TRAN+" on "+GARRERIAMain.CONSTANST.TABLE_HR_ASM_TICKET_HISTORY+"."
                +GARRERIAMain.CONSTANST.FIELD_JOB_TRAN_ID+"="+GARRERIAMain.CONSTANST.TABLE_HR_ASM_JOB_TRAN+"." +GARRERIAMain.CONSTANST.FIELD_JOB_TRAN_ID
                + " Left Join " + GARRERIAMain.CONSTANST.TABLE_HR_ASM_ASSETS + " on " + GARRERIAMain.CONSTANST.TABLE_HR_ASM_TICKET_HISTORY + "."
                + GARRERIAMain.CONSTANST.FIELD_ASSETS_ID + "=" + GARRERIAMain.CONSTANST.TABLE_HR_ASM_ASSETS + "." +GARRERIAMain.CONSTANST.FIELD_RKEY
                + " Where " + GARRERIAMain.CONSTANST.TABLE_HR_ASM_TICKET_HISTORY + "."+GARRERIAMain.CONSTANST.FIELD_ASSETS_ID+"=@"+GARRERIAMain.CONSTANST.FIELD_ASSETS_ID,
                " And "+GARRERIAMain.CONSTANST.TABLE_HR_ASM_TICKET_HISTORY+"."+GARRERIAMain.CONSTANST.FIELD_TICKET_TYPE_ID+"=@"+GARRERIAMain.CONSTANST.FIELD_TICKET_TYPE_ID
            };
            string sql = String.Concat(param);
            DbCommand cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAMain.CONSTANST.FIELD_ASSETS_ID, DbType.String, Assets_Id);
            base.GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAMain.CONSTANST.FIELD_TICKET_TYPE_ID, DbType.String, Ticket_Type);
            return base.GARRERIAMain.DbMain.LoadDataTable(cmd, TableName);
        }
    }
}
