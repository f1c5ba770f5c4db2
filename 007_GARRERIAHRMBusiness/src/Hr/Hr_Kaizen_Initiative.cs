/*
 * Reads and creates kaizen initiative records in the HR_KAIZEN_INITIATIVE table through the
 * ObjectBase data-object model, keeping the rows in DataTable inside the shared DataSet under
 * TableName. BuildQuery and BuildWhereClause produce a base statement ending in "WHERE 1=1 ", and
 * the load methods either wrap it as a derived table or append " AND ..." filters to it. Public
 * fields act as filter state: callers set them before calling LoadDataByStep, which adds a clause
 * for each field that is set and then binds every parameter. Each load method clears the existing
 * DataTable before refilling it, and most then call LoadOtherDm to pull in lookup tables. AddNew
 * needs DataTable to exist already, for example after LoadEmptyData, because it creates the row
 * from that table's schema.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System.Linq;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Kaizen_Initiative : ObjectBase
    {
        public string INITIATIVE_ID;
        /// <summary>
        /// When non-empty, LoadDataByStep keeps only rows whose STATUS_ID equals this value, bound
        /// as a parameter.
        /// </summary>
        public string Status;
        /// <summary>
        /// When true, LoadDataByStep keeps only rows whose STEP_POSITION is one the logged-in
        /// employee approved or passed on the same Job_Tran_Id.
        /// </summary>
        public bool IS_VIEW;

        /// <summary>
        /// Only whether this is empty matters: any non-empty value restricts LoadDataByStep to rows
        /// whose EMPLOYEE_ID is the logged-in user's, and the field's own text is not used.
        /// </summary>
        public string employee_create;
        /// <summary>
        /// Read by LoadData, which then drops rows in WITHDRAW or DRAFT status. The constructor
        /// calls LoadData before a caller can set this, so the constructor's load never applies
        /// that filter.
        /// </summary>
        public bool IsViewer;
        public bool IsManage;
        /// <summary>
        /// When true, LoadDataByStep keeps only rows whose current step is one the logged-in
        /// employee holds as an approved configured approver.
        /// </summary>
        public bool IsApprove;
        /// <summary>
        /// Comma-separated PR keys. FIND_IN_SET matches a.PR_KEY against any item of the list, so
        /// "A,B" keeps rows with PR_KEY A or B.
        /// </summary>
        public string listPrKey;
        private string _employee_id;
        public string Employee_Id
        {
            get { return _employee_id; }
            set { _employee_id = value; }
        }

        public string EMPLOYEE_ID_CHECK;
        /// <summary>
        /// A single PR key filter, bound as PR_KEY_ONE. It is separate from listPrKey, and both can
        /// apply at once.
        /// </summary>
        public string PR_KEY;

        /// <summary>
        /// Only emptiness matters: any non-empty value turns on the step-based visibility filters
        /// in LoadDataByStep.
        /// </summary>
        public string VIEW;
        /// <summary>
        /// Used only when VIEW is set. It is bound as one parameter inside IN (...), so it matches
        /// one whole value and not a list.
        /// </summary>
        public string Status_id;
        /// <summary>
        /// The date range applies only when both StartDate and EndDate differ from
        /// DateTime.MinValue; if either is unset, no date filter is added.
        /// </summary>
        public DateTime StartDate;
        public DateTime EndDate;
        /// <summary>
        /// Bound as the Step_Employee_Id parameter. It switches on the step filter in GetStepQuery
        /// and is passed to Get_Emp_Job_Present in the VIEW filters.
        /// </summary>
        public string Step_Employee_Id;
        /// <summary>
        /// Makes AddNew overwrite several defaults with values from the manager lookup for
        /// Job_Tran_Id.
        /// </summary>
        public bool isGetManager;
        public string Job_Tran_Id;
        public string user_id;
        /// <summary>
        /// With isEmpty false, all rows are loaded at construction. LoadFields runs in both cases,
        /// so field metadata exists even for an empty object.
        /// </summary>
        public Hr_Kaizen_Initiative(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) :
            base(ftsmain, "HR_KAIZEN_INITIATIVE", NoDanhmuc)
        {
            
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Registers the persisted columns and their DbTypes with the field manager. A mismatch
        /// with the real column type affects how the base class handles that column.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INITIATIVE_ID", DbType.Int32, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE_CREATE", DbType.Date, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TITLE", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MANAGER_EMPLOYEE_ID", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTENT", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_ID", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_LIST", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSIGN_EMPLOYEE_ID", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADJUST_DATE", DbType.Date, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Step_Employee_Id", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_Tran_Id", DbType.String, true)
            };
            // The names here are not in FieldCollection; they are handed to the base class as
            // excluded fields.
            ExcludedFieldList = "Employee_Name,STATUS_NAME,PR_KEY_NAME,PK";
        }

        /// <summary>
        /// Returns the select list and FROM clause without the SELECT keyword, because
        /// BuildWhereClause adds it.
        /// </summary>
        private string BuildQuery()
        {
            return @" 
                a.* 
            from
                HR_KAIZEN_INITIATIVE a 
            ";
        }
        /// <summary>
        /// An empty argument falls back to BuildQuery. The result is "SELECT a.* from
        /// HR_KAIZEN_INITIATIVE a WHERE 1=1 ", and the trailing 1=1 lets callers append any number
        /// of " AND ..." clauses without checking whether a WHERE already exists.
        /// </summary>
        private string BuildWhereClause(string AppendWhere = "")
        {
            if (string.IsNullOrEmpty(AppendWhere))
            {
                AppendWhere = BuildQuery();
            }
            // The second placeholder is always filled with an empty string, so the output depends
            // only on AppendWhere.
            return string.Format("SELECT {0} WHERE 1=1 {1}", AppendWhere, string.Empty);
        }
        #region lay tong lien ket tu ECD
        private string GetPRKeyListQuery()
        {
            if (!string.IsNullOrEmpty(listPrKey))
            {
                // The clause is added only when listPrKey is set, and LoadDataByStep binds that
                // list as the PR_KEY parameter.
                return " AND FIND_IN_SET(a.PR_KEY,@PR_KEY)>0";
            }
            return string.Empty;
        }
        /// <summary>
        /// Adds an EXISTS filter, but only when Step_Employee_Id is set: the row's Job_Tran_Id must
        /// have an approved ('AP') step configuration for that employee. An empty STEP_POSITION
        /// allows any step; otherwise the step text is placed directly in the SQL. LoadDataByStep
        /// uses the default, which gives cls.STEP_POSITION = 'STEP_1'.
        /// </summary>
        private string GetStepQuery(string STEP_POSITION="STEP_1")
        {
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                if(string.IsNullOrEmpty(STEP_POSITION))
                {
                    return string.Concat(" AND EXISTS (SELECT Job_Tran_Id from Job_Tran_Config_Employee_Step as cls where cls.Job_Tran_Id=a.Job_Tran_Id and cls.Status='AP' and cls.Employee_Id=", GARRERIAMain.BuildParameterName(Base.Classes.ConstantData.cStep_Employee_Id), ")");
                }
                else
                {
                    string[] m_array = new string[5];
                    m_array[0] = " AND EXISTS (SELECT Job_Tran_Id from Job_Tran_Config_Employee_Step as cls where cls.Job_Tran_Id=a.Job_Tran_Id and cls.Status='AP' and cls.STEP_POSITION = '";
                    m_array[1] = STEP_POSITION;
                    m_array[2] = "' and cls.Employee_Id=";
                    m_array[3] = GARRERIAMain.BuildParameterName(Base.Classes.ConstantData.cStep_Employee_Id);
                    m_array[4] = ")";
                    return string.Concat(m_array);
                }
                
            }
            return string.Empty;
        }
        #endregion
        public override void LoadData()
        {
            // BuildQuery is passed explicitly here, which gives the same text as calling
            // BuildWhereClause with no argument.
            string query = BuildWhereClause(BuildQuery());
            if(IsViewer)
            {
                // Wraps the query as derived table tb so the status exclusion applies to the
                // finished base result.
                query = string.Concat(new string[]
                {
                    "select * from (",
                    query,
                    ") as tb where tb.STATUS_ID not in ('",
                    Job_Tran_Status.WITHDRAW,
                    "','",
                    Job_Tran_Status.DRAFT,
                    "') "
                });
            }
            var dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // Clearing first stops reloaded rows from piling up on top of earlier ones in the same
            // DataTable.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Marks the freshly loaded rows as unchanged, so only later edits show up as
            // modifications.
            DataTable.AcceptChanges();
        }

        /// <summary>
        /// Loads localized lookup tables (employees, statuses, PR master, ECD detail lists, shift
        /// periods) into the same DataSet, keyed by the named ID column. Nothing is loaded when
        /// NoDanhmuc is set. Each table is loaded only if the DataSet lacks it, so repeated calls
        /// don't reload.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(GARRERIAMain.ObjectManager.cEmployeeMaster) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.ObjectManager.cEmployeeMaster, "EMPLOYEE_ID", "EMPLOYEE_ID");
                if (DataSet.Tables.IndexOf("Hr_Uspeed_Status") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Uspeed_Status", "STATUS_ID", "STATUS_ID");
                if (DataSet.Tables.IndexOf("Hr_Uspeed_Status") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Uspeed_Status", "STATUS_ID", "STATUS_ID");
                if (DataSet.Tables.IndexOf("PW_ECD_PR_MASTER") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PW_ECD_PR_MASTER", "PR_KEY", "PR_KEY");
                if (DataSet.Tables.IndexOf("PW_ECD_ACTUAL_PROBLEM") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PW_ECD_ACTUAL_PROBLEM", "ACTUAL_PROBLEM_ID", "ACTUAL_PROBLEM_ID");
                if (DataSet.Tables.IndexOf("PW_ECD_SIMILAR_LIST") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PW_ECD_SIMILAR_LIST", "SIMILAR_LIST_ID", "SIMILAR_LIST_ID");
                if (DataSet.Tables.IndexOf("PW_ECD_FOLLOW_UP") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PW_ECD_FOLLOW_UP", "FOLLOW_UP_ID", "FOLLOW_UP_ID");
                if (DataSet.Tables.IndexOf("GS_MG_SHIFT_PERIOD") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "GS_MG_SHIFT_PERIOD", "SHIFT_PERIOD", "SHIFT_PERIOD");
            }
        }

        /// <summary>
        /// The 1=0 condition returns no rows but gives the table's column schema, so DataTable
        /// exists with the right columns for AddNew.
        /// </summary>
        public override void LoadEmptyData()
        {
            string aSQL = @"
                select * from Hr_Kaizen_Initiative where 1=0";
            var dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(aSQL);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadDataByID(object idvalue)
        {
            // Wraps the base query as derived table cls and filters on IdField. The parameter name
            // is built from IdField, and its value is bound with IdFieldType.
            string query = string.Concat(new string[]
            {
                "select * from (",
                BuildWhereClause(" a.* from Hr_Kaizen_Initiative a "),
                ") as cls where ",
                IdField,
                " = ",
                GARRERIAMain.BuildParameterName(IdField),
                " "
            });

            if (DataTable != null)
            {
                DataTable.Clear();
            }
            var dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public void LoadDataByPR_KEY(string prkey)
        {
            // The base query is again wrapped as cls, and the result is filtered on PR_KEY using
            // the prkey argument.
            string query = string.Concat(new string[]
            {
                "select * from (",
                BuildWhereClause(),
                ")as cls where cls.PR_KEY = @PR_KEY"
            });

            if (DataTable != null)
            {
                DataTable.Clear();
            }
            var dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, ConstantData.cPR_KEY, DbType.String, prkey);
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Builds one filtered query from the public filter fields, in a fixed order: PR key list,
        /// step, approver, creator, transaction, status, date range, VIEW visibility, single PR
        /// key, IS_VIEW. Each clause is an AND, so the filters narrow the result together.
        /// </summary>
        public void LoadDataByStep()
        {
            DbCommand dbCmd;
            // GetPRKeyListQuery and GetStepQuery each return an empty string when their field is
            // unset, so plain concatenation is enough here.
            string sql = BuildWhereClause(BuildQuery())
                + GetPRKeyListQuery()
                + GetStepQuery();
            if(IsApprove)
            {
                string[] m_Array = new string[4];
                m_Array[0] = sql;
                m_Array[1] = " AND EXISTS (select Employee_Id from Job_Tran_Config_Employee_Step as cls where cls.Employee_Id = '";
                m_Array[2] = GARRERIAMain.UserInfo.EmployeeId;
                // Get_Emp_Job_Present(a.Step_Employee_Id) gives the row's current step, and the
                // user must hold an 'AP' configuration at that step. Configurations whose
                // FIRST_APPROVER is 'STEP_0' are excluded.
                m_Array[3] = "' and cls.Job_Tran_Id=a.Job_Tran_Id and cls.status='AP' and STEP_POSITION = Get_Emp_Job_Present(a.Step_Employee_Id) AND FIRST_APPROVER!='STEP_0' )";
                sql = string.Concat(m_Array);
            }
            if (string.IsNullOrEmpty(employee_create) == false)
            {
                sql = sql + " AND a.EMPLOYEE_ID='" + GARRERIAMain.UserInfo.EmployeeId + "' ";
            }
            if (string.IsNullOrEmpty(Job_Tran_Id) == false)
            {
                // Compared through the cJob_Tran_Id parameter, which is bound from Job_Tran_Id
                // below.
                sql = sql + " AND a.Job_Tran_Id=" + GARRERIAMain.BuildParameterName(ConstantData.cJob_Tran_Id) + " ";
            }


            if (string.IsNullOrEmpty(Status) == false)
            {
                sql = sql + " AND a.STATUS_ID=" + GARRERIAMain.BuildParameterName(Base.Classes.ConstantData.cSTATUS_ID) + " ";
            }
            if (StartDate != DateTime.MinValue)
            {
                if (EndDate != DateTime.MinValue)
                {
                    // The dates are written into the SQL as yyyy-MM-dd text. BETWEEN includes both
                    // ends, so rows created on EndDate itself are kept.
                    sql = sql + string.Format(" AND a.DATE_CREATE BETWEEN '{0:yyyy-MM-dd}' AND '{1:yyyy-MM-dd}' ", StartDate, EndDate);
                }
            }
            if (string.IsNullOrEmpty(VIEW) == false)
            {
                // The user needs a step configuration at or after the current step
                // (Get_Emp_Job_Present of the Step_Employee_Id parameter). That configuration must
                // also be the current step itself, with Approve_Role EMP or EMPLOY, or the current
                // step with Approve_Role MNG.
                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    string[] m_Array = new string[10];
                    m_Array[0] = sql;
                    m_Array[1] = " AND EXISTS ( select * from (select st.*,c.Approve_Role from Job_Tran_Config_Employee_Step as st inner join JOB_TRAN_STEP as c on st.Job_Tran_Id=c.Job_Tran_Id AND st.STEP_POSITION=c.STEP_POSITION where st.Employee_Id ='";
                    m_Array[2] = GARRERIAMain.UserInfo.EmployeeId;
                    m_Array[3] = "' and st.Job_Tran_Id=a.Job_Tran_Id and st.STEP_POSITION >= Get_Emp_Job_Present(";
                    m_Array[4] = GARRERIAMain.BuildParameterName(Base.Classes.ConstantData.cStep_Employee_Id);
                    m_Array[5] = ")) as cls where (cls.STEP_POSITION=Get_Emp_Job_Present(";
                    m_Array[6] = GARRERIAMain.BuildParameterName(Base.Classes.ConstantData.cStep_Employee_Id);
                    m_Array[7] = ") AND cls.Approve_Role in('EMP', 'EMPLOY')) or (cls.STEP_POSITION=Get_Emp_Job_Present(";
                    m_Array[8] = GARRERIAMain.BuildParameterName(Base.Classes.ConstantData.cStep_Employee_Id);
                    m_Array[9] = ") AND cls.Approve_Role ='MNG'))";
                    sql = string.Concat(m_Array);
                }
                if (!string.IsNullOrEmpty(Status_id))
                {
                    sql = sql + " AND a.STATUS_ID IN (" + GARRERIAMain.BuildParameterName("STATUS_ID_VIEW") + ") ";
                }
            }
            if (string.IsNullOrEmpty(PR_KEY) == false)
            {
                sql = sql + " AND a.PR_KEY=" + GARRERIAMain.BuildParameterName("PR_KEY_ONE") + " ";
            }

            // This block is added whenever VIEW is set, apart from the block above, and joined
            // with AND. It also needs a configuration of the user at a step before the current one
            // whose STATUS_ID is APPROVED or DISAPPROVED.
            if (string.IsNullOrEmpty(VIEW) == false)
            {
                string[] m_Array = new string[10];
                m_Array[0] = sql;
                m_Array[1] = " AND EXISTS ( select * from (select st.*,c.Approve_Role from Job_Tran_Config_Employee_Step as st inner join JOB_TRAN_STEP as c on st.Job_Tran_Id=c.Job_Tran_Id AND st.STEP_POSITION=c.STEP_POSITION where st.Employee_Id ='";
                m_Array[2] = GARRERIAMain.UserInfo.EmployeeId;
                m_Array[3] = "' and st.Job_Tran_Id=a.Job_Tran_Id and st.STEP_POSITION < Get_Emp_Job_Present(";
                m_Array[4] = GARRERIAMain.BuildParameterName(Base.Classes.ConstantData.cStep_Employee_Id);
                m_Array[5] = ")) as cls where cls.STATUS_ID IN ('";
                m_Array[6] = Job_Tran_Status.APPROVED;
                m_Array[7] = "','";
                m_Array[8] = Job_Tran_Status.DISAPPROVED;
                m_Array[9] = "'))";
                sql = string.Concat(m_Array);
            }
            // STEP_POSITION comes from the initiative row, and it must be a step the user approved
            // or one with a PASS_WF_DATE.
            if (IS_VIEW)
            {
                /*
                 * Xử lý danh sách ý kiến hiển thị
                 * Đã từng ký và duyệt bởi tài khoản đang đăng nhập
                 * Đã duyệt
                 */
                sql = sql + " AND a.STEP_POSITION in ( select STEP_POSITION from Job_Tran_Config_Employee_Step as cls2 where cls2.Employee_Id='" + GARRERIAMain.UserInfo.EmployeeId + "' and cls2.Job_Tran_Id=a.Job_Tran_Id and (cls2.Status='" + Job_Tran_Status.APPROVED + "' or PASS_WF_DATE is not null) ) ";
            }
            dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Every parameter is bound, whether or not its clause was appended, from the current
            // values of the filter fields.
            GARRERIAMain.DbMain.AddInParameter(dbCmd, Base.Classes.ConstantData.cSTATUS_ID, System.Data.DbType.String, Status);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, ConstantData.cJob_Tran_Id, DbType.String, Job_Tran_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, ConstantData.cUserId, DbType.String, user_id);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, ConstantData.cPR_KEY, DbType.String, listPrKey);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, ConstantData.cEMPLOYEE_ID, DbType.String, EMPLOYEE_ID_CHECK);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, Base.Classes.ConstantData.cStep_Employee_Id, DbType.String, Step_Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "PR_KEY_ONE", DbType.String, PR_KEY);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "STATUS_ID_VIEW", DbType.String, Status_id);
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, "HR_KAIZEN_INITIATIVE");
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override DataRow AddNew()
        {
            // Builds a new draft row from the loaded table's schema. The creator, the assignee and
            // the creation date come from the logged-in user and today.
            DataRow drow = DataTable.NewRow();
            drow[Base.Classes.ConstantData.cEMPLOYEE_ID] = GARRERIAMain.UserInfo.EmployeeId;
            drow[Base.Classes.ConstantData.cDATE_CREATE] = DateTime.Today;
            drow["TITLE"] = "";
            drow[ConstantData.cSTATUS_ID] = Job_Tran_Status.DRAFT;
            drow[ConstantData.cPR_KEY] = string.Empty;
            drow["ADJUST_DATE"] = DBNull.Value;
            drow[Base.Classes.ConstantData.cASSIGN_EMPLOYEE_ID] = GARRERIAMain.UserInfo.EmployeeId;
            drow["STATUS_LIST"] = Hr_Uspeed_Config.PR_DONE;
            drow[Base.Classes.ConstantData.cMANAGER_EMPLOYEE_ID] = string.Empty;
            // The Guid is passed by ref to GuidHelper.NewId, and the value it ends with becomes
            // the row's Step_Employee_Id.
            Guid m_guid = new Guid();
            GuidHelper.NewId(ref m_guid);                
            drow[Base.Classes.ConstantData.cStep_Employee_Id] = m_guid;     
            // When isGetManager is set, title, PR_KEY, adjust date, Step_Employee_Id and
            // STATUS_LIST are copied from the first row of the manager lookup. This only happens
            // when the lookup returns at least one row; otherwise the defaults above remain.
            if(isGetManager)
            {
                DataSet set = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, Job_Tran_Id, GARRERIAMain.UserInfo.EmployeeId, "", null, Globals.cnameTableQuery);
                // Only the first row of QUERY_TABLE is used; if the lookup returns more rows, the
                // rest are ignored.
                if (set.Tables["QUERY_TABLE"].Rows.Count > 0)
                {
                    DataRow row = set.Tables["QUERY_TABLE"].Rows[0];
                    drow["TITLE"] = row["STEP_POSITION"];
                    drow[ConstantData.cPR_KEY] = row[ConstantData.cPR_KEY];
                    drow["ADJUST_DATE"] = row["ADJUST_DATE"];
                    drow[Base.Classes.ConstantData.cStep_Employee_Id] = row[Base.Classes.ConstantData.cStep_Employee_Id];
                    drow["STATUS_LIST"] = Globals.cEmployee_Id_Check;
                }
            }
            // The row is added to DataTable before it is returned, so callers receive a row that
            // is already part of the table.
            DataTable.Rows.Add(drow);
            return drow;
        }
    }
}
