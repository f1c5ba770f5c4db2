/*
 * Reads, filters and creates recruitment job requests in HR_RECRUITMENT_JOB through the ObjectBase
 * data layer, loading results into the base DataSet table of that name. All three loaders build
 * their SQL from one eight-slot template returned by GetSqlByReference, filling the slots with
 * predicates from the small GetWhereClause helpers. Callers set the public filter fields and then
 * call LoadDataByStep, which appends optional filters and binds parameters in one pass.
 * LoadOtherDm adds lookup tables to the same DataSet. AddNew seeds a draft row from the step
 * configuration. SendMailSync hands a row to the shared step email sender.
 */
using GARRERIA.Base.Systems;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.Hrm_Job;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public class Hr_Recruitment_Job : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Public filter fields read by the query builders below; an empty string means that filter
        /// is not applied. Step_Employee_Id is bound twice in LoadDataByStep: raw as
        /// Step_Employee_Id and comma-wrapped as STEP_EMPLOYEE_ID.
        /// </summary>
        public string Step_Employee_Id = string.Empty;
        /// <summary>
        /// Semicolon-separated RECRUITMENTREQUEST_ID values. When set, it outranks Rec_Job_Id, and
        /// LoadDataByStep adds no other filter or ordering.
        /// </summary>
        public string ListPrKey = string.Empty;
        public string employee_id = string.Empty;
        public string Status = string.Empty;
        public string Position_Id = string.Empty;
        /// <summary>
        /// LoadData matches this against TRAN_ID. GetWhereClauseForCreate splits it on ';' and
        /// matches the parts against REC_JOB_ID.
        /// </summary>
        public string Rec_Job_Id = string.Empty;
        /// <summary>
        /// DateTime.MinValue, the default, counts as unset. The SUBMIT_DATE range is applied only
        /// when both StartDate and EndDate are set.
        /// </summary>
        public DateTime StartDate;
        public DateTime EndDate;
        /// <summary>
        /// isManage hides withdrawn, rejected and draft requests. isView switches LoadDataByStep to
        /// the current user's own requests.
        /// </summary>
        public bool isManage;
        public bool isView;
        /// <summary>
        /// Field initializers have already run, so Rec_Job_Id is empty here. LoadData therefore
        /// runs WHERE 1=1 ... AND 1=1 and loads the whole table before a caller can set any filter.
        /// </summary>
        public Hr_Recruitment_Job(GARRERIAMain ftsmain) :
            base(ftsmain,"HR_RECRUITMENT_JOB")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing isempty as true skips the initial load, so a caller can set filters first and
        /// then call LoadDataByStep or LoadEmptyData.
        /// </summary>
        public Hr_Recruitment_Job(GARRERIAMain ftsmain,bool isempty) :
            base(ftsmain,"HR_RECRUITMENT_JOB")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Like the two-flag constructor, but NoDanhMuc is also handed to the base constructor.
        /// LoadOtherDm checks the inherited NoDanhmuc flag before loading any lookup table.
        /// </summary>
        public Hr_Recruitment_Job(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc) :
            base(ftsmain, "HR_RECRUITMENT_JOB", NoDanhMuc)
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }
        public override void LoadFields()
        {
            // A new list is built on every call, so calling LoadFields again replaces the
            // registrations instead of duplicating them.
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_ID", DbType.String,
                false));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REC_JOB_ID", DbType.String,
                false));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION_ID", DbType.String,
                false));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DK_SEX", DbType.String,
                false));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AGE_MIN", DbType.Int32,
                true));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AGE_MAX", DbType.Int32,
                true));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "START_DATE", DbType.DateTime,
                true));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "END_DATE", DbType.DateTime,
                true));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_TYPE", DbType.String,
                false));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS", DbType.String,
                false));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STEP", DbType.String,
                false));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STEP_EMPLOYEE_ID", DbType.String,
                false));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String,
                false));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SUBMIT_DATE", DbType.DateTime,
                true));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SUBMIT_EMPLOYEE_ID", DbType.String,
                true));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LAST_UPDATE", DbType.DateTime,
                true));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LAST_EMPLOYEE_ID", DbType.String,
                true));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY", DbType.Int32,
                true));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENT1", DbType.String,
                true));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DK_CONTRACTTYPE_ID", DbType.String, 
                 true));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DK_WORKINGAFTER", DbType.Int32,
                true));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DK_JOB_CONNECT", DbType.Int32,
                true));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DK_JOB_CONNECT_LIST", DbType.String,
                true));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTRACT_TYPE_LIST", DbType.String,
                true));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DK_WORKING_LOCATION", DbType.Int32,
                true));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORKING_LOCATION_LIST", DbType.String,
                true));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DK_VISA", DbType.Int32,
                true));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_NO", DbType.String,
                true));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GUID_NO1", DbType.String,
                true));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECRUITMENTREQUEST_ID", DbType.String,
                true));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID_CONVERT", DbType.String,
                true));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REQUEST_ID", DbType.String,
                true));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HR_CONVERT_ID", DbType.String,
                true));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DK_JOB_TITLE_ID", DbType.String,
                true));
            base.FieldCollection.Add(
                 this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DK_JOB_TITLE_LIST", DbType.String,
                true));
            // REC_JOB_ID is registered above and is also named here as the excluded field list,
            // which the base class reads.
            base.ExcludedFieldList = "REC_JOB_ID";
        }
        /// <summary>
        /// Slot {0} follows WHERE directly and must be a complete predicate such as 1=1. Slots {1}
        /// to {7} must be blank or start with AND. The fixed trailing AND 1=1 lets callers append
        /// more AND clauses or an ORDER BY. The select list covers only part of the columns
        /// registered in LoadFields, and it adds REJECT_REASON, STEP_NAME and STATUS_JOB.
        /// </summary>
        private string GetSqlByReference()
        {
            return @"SELECT TRAN_ID 
                            ,POSITION_ID 
                            ,DK_SEX 
                            ,AGE_MIN 
                            ,AGE_MAX 
                            ,HR_RECRUITMENT_JOB.START_DATE 
                            ,HR_RECRUITMENT_JOB.END_DATE 
                            ,TRAN_TYPE 
                            ,STATUS 
                            ,STEP 
                            ,STEP_EMPLOYEE_ID 
                            ,EMPLOYEE_ID 
                            ,SUBMIT_DATE 
                            ,SUBMIT_EMPLOYEE_ID 
                            ,LAST_UPDATE 
                            ,LAST_EMPLOYEE_ID 
                            ,QUANTITY 
                            ,COMMENT1
                            ,HR_RECRUITMENT_JOB.DK_JOB_TITLE_ID
                            ,HR_RECRUITMENT_JOB.DK_JOB_TITLE_LIST
                            ,HR_RECRUITMENT_JOB.REJECT_REASON
                            ,HR_RECRUITMENT_JOB.STEP_NAME
                            ,HR_RECRUITMENT_JOB.STATUS_JOB
                      FROM HR_RECRUITMENT_JOB
                      WHERE {0}
                         {1}
                         {2}
                         {3}
                         {4}
                         {5}
                         {6}
                         {7}
                         AND 1=1";
        }
        /// <summary>
        /// Returns the argument unchanged unless it is null or empty, in which case it returns 1=1,
        /// which is true for every row. A single space is not empty, so GetWhereClause(" ") returns
        /// " "; this is how LoadDataByStep keeps slot {1} blank.
        /// </summary>
        private string GetWhereClause(string partner_id = "")
        {
            if (string.IsNullOrEmpty(partner_id))
            {
                partner_id = "1=1";
            }
            return partner_id;
        }
        /// <summary>
        /// Returns an empty string when Step_Employee_Id is empty. Otherwise it returns a predicate
        /// on STEP_EMPLOYEE_ID. When where is non-empty, that text is placed directly after
        /// STATUS_JOB IN, so the caller supplies the list text itself. Neither form starts with
        /// AND, so the result only fits where a full predicate is expected.
        /// </summary>
        private string GetWhereClauseApproveEm(string where = "STEP_1")
        {
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                if (string.IsNullOrEmpty(where))
                {
                    // The STEP_EMPLOYEE_ID parameter that LoadDataByStep binds holds the
                    // comma-wrapped value, for example ",E01," for E01.
                    return StringManager.Instance.FormatText("HR_RECRUITMENT_JOB.STEP_EMPLOYEE_ID IN ", GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID"), "   ");
                }
                else
                {
                    string[] _where = new string[5];
                    _where[0] = "HR_RECRUITMENT_JOB.STATUS_JOB IN";
                    _where[1] = where;
                    _where[2] = "  AND HR_RECRUITMENT_JOB.STEP_EMPLOYEE_ID IN   ";
                    _where[3] = GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID");
                    _where[4] = "   ";
                    return StringManager.Instance.Concat(_where);
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Produces an AND clause for slots {1} to {7}. ListPrKey is checked first, so when both
        /// fields are set only the RECRUITMENTREQUEST_ID filter is used. The database function
        /// GET_STRING_TABLE splits the list on ';'. For example, "R1;R2" matches rows whose
        /// RECRUITMENTREQUEST_ID is R1 or R2.
        /// </summary>
        private string GetWhereClauseForCreate()
        {
            if (!string.IsNullOrEmpty(ListPrKey))
            {
                return "   AND HR_RECRUITMENT_JOB.RECRUITMENTREQUEST_ID IN (SELECT STRING_VALUE FROM GET_STRING_TABLE(@LISTPRKEY,';')) ";
            }
            else if (!string.IsNullOrEmpty(Rec_Job_Id))
            {
                return "	AND HR_RECRUITMENT_JOB.REC_JOB_ID IN (SELECT STRING_VALUE FROM GET_STRING_TABLE(@REC_JOB_ID,';')) ";
            }
            return string.Empty;
        }
        /// <summary>
        /// Fills the base table with every row: slot {0} is 1=1 and the other slots are empty
        /// strings. The result is narrowed to TRAN_ID = Rec_Job_Id only when Rec_Job_Id is
        /// non-empty. The REC_JOB_ID parameter is added even when the SQL does not reference it.
        /// </summary>
        public override void LoadData()
        {
            string sql = string.Format(GetSqlByReference(), GetWhereClause(), "", "", "", "", "", "", "");
            if(!StringManager.Instance.EqualsWithNoCase(Rec_Job_Id,string.Empty))
            {
                // Appending is valid because the formatted template ends in AND 1=1 and has no
                // ORDER BY.
                sql = StringManager.Instance.Concat(sql, "   AND TRAN_ID = @REC_JOB_ID  ");
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "REC_JOB_ID", DbType.String, Rec_Job_Id);
            GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, base.TableName);
            // Rebinds DataTable to the table LoadDataSet just filled in the base DataSet.
            base.DataTable = base.DataSet.Tables[base.TableName];
        }
        /// <summary>
        /// Builds the recruitment email template for this row's TRAN_ID. It then passes the
        /// template, both rows and the template id to the shared step sender, which decides
        /// recipients and sending.
        /// </summary>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            TemplateHtm objClass = new Rpt_Email_Recruitment_Job(GARRERIAMain, Row["TRAN_ID"].ToString());
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, objClass, TemplateId);
        }
        /// <summary>
        /// Loads the column layout with no rows. " AND 1=2" is appended after the template's
        /// trailing AND 1=1, so the query keeps its select list but matches nothing. The lookup
        /// tables are then loaded into the same DataSet.
        /// </summary>
        public override void LoadEmptyData()
        {
            // Concatenating before string.Format is possible only because the appended text has no
            // braces, which Format would treat as placeholders.
            string sql_from = StringManager.Instance.Concat(GetSqlByReference(), " ", GetWhereClause(" AND 1=2"));
            string sql = string.Format(sql_from, GetWhereClause(), "", "", "", "", "", "", "");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clearing first means the reload replaces earlier rows instead of adding to them.
            if(base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Main filtered load. It always fills slot {0} with 1=1 and slot {3} with the ListPrKey or
        /// Rec_Job_Id clause. When neither of those is set, it appends either the view filter or
        /// the management filters, in a fixed order that ends with ORDER BY.
        /// </summary>
        public void LoadDataByStep()
        {
            // Stays true if reading the system variable throws, and then the step-employee filter
            // below is skipped as it is for listed users.
            bool bIsAccept = true;
            // Nếu đã chấp nhận rồi thì không lẽ lại lấy danh sách cần duyệt nữa. Điều này dành cho TH cùng 1 người có nhiều vai trò.
            try
            {
                string _listUserApporvals = GARRERIAMain.SystemVars.GetSystemVar("PostRecruitment").ToString();
                char[] _del = ",".ToCharArray();
                // True when the current EmployeeId is one of the comma-separated entries. For
                // example, "E01,E07" with user E07 gives true, while user E0 gives false because
                // only whole entries are compared.
                bIsAccept = Array.IndexOf(_listUserApporvals.Split(_del), GARRERIAMain.UserInfo.EmployeeId) >= 0;
            }
            catch { }
            

            System.Data.Common.DbCommand cmd;
            string sql = GetSqlByReference();
            string sqlCom = sql;
            string[] whereArgs = new string[8];
            whereArgs[0] = "1=1";
            // A single space is not empty, so this leaves slot {1} blank instead of inserting 1=1
            // without an AND.
            whereArgs[1] = GetWhereClause(partner_id: " ");
            whereArgs[2] = " ";
            whereArgs[3] = GetWhereClauseForCreate();
            whereArgs[4] = " ";
            whereArgs[5] = " ";
            whereArgs[6] = " ";
            whereArgs[7] = " ";
            sqlCom = string.Format(sql, whereArgs);

            // With ListPrKey or Rec_Job_Id set, both nested branches are skipped, so the query
            // carries only the slot {3} filter and has no ORDER BY.
            if (string.IsNullOrEmpty(ListPrKey))
            {
                if (string.IsNullOrEmpty(Rec_Job_Id)) { 
                    // View mode keeps this transaction type's rows that the current user owns or
                    // submitted. The other filter fields, the date range and ORDER BY are not
                    // applied in this branch.
                    if (isView)
                    {
                        sqlCom = StringManager.Instance.Concat(sqlCom
                            , "   AND HR_RECRUITMENT_JOB.TRAN_TYPE = ", @"'HR_RECRUITMENT_JOB'"
                            , "    AND ( "
                            , " HR_RECRUITMENT_JOB.EMPLOYEE_ID = @VIEW_EMPLOYEE_ID"
                            , "       OR HR_RECRUITMENT_JOB.SUBMIT_EMPLOYEE_ID = @VIEW_EMPLOYEE_ID) "
                            );

                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(employee_id))
                        {
                            // This clause filters on the request owner in HR_RECRUITMENT_JOB.
                            sqlCom += "  AND HR_RECRUITMENT_JOB.EMPLOYEE_ID = @EMPLOYEE_ID ";
                        }
                        // The three Job_Tran_Status values are spliced into the SQL as quoted
                        // literals, not bound as parameters.
                        if (isManage)
                        {
                            string[] manageFilterParts = new string[8];
                            manageFilterParts[0] = sqlCom;
                            manageFilterParts[1] = "    AND HR_RECRUITMENT_JOB.STATUS NOT IN ('";
                            manageFilterParts[2] = Job_Tran_Status.WITHDRAW;
                            manageFilterParts[3] = "')    AND HR_RECRUITMENT_JOB.STATUS <> '";
                            manageFilterParts[4] = Job_Tran_Status.REJECT;
                            manageFilterParts[5] = "'    AND HR_RECRUITMENT_JOB.STATUS <> '";
                            manageFilterParts[6] = Job_Tran_Status.DRAFT;
                            manageFilterParts[7] = "'   ";
                            sqlCom = StringManager.Instance.Concat(manageFilterParts);
                        }
                        // The name produced by BuildParameterName("Status") must match the
                        // "Status" parameter added below; the same holds for Position_Id and
                        // Step_Employee_Id.
                        if (!string.IsNullOrEmpty(Status))
                        {
                            string[] statusFilterParts = new string[8];
                            statusFilterParts[0] = sqlCom;
                            statusFilterParts[1] = "	AND HR_RECRUITMENT_JOB.STATUS = ";
                            statusFilterParts[2] = GARRERIAMain.BuildParameterName("Status");
                            statusFilterParts[3] = " ";
                            statusFilterParts[4] = "   ";
                            statusFilterParts[5] = "   ";
                            statusFilterParts[6] = "   ";
                            statusFilterParts[7] = "   ";
                            sqlCom = StringManager.Instance.Concat(statusFilterParts);
                        }
                        if (!string.IsNullOrEmpty(Position_Id))
                        {
                            string[] positionFilterParts = new string[8];
                            positionFilterParts[0] = sqlCom;
                            positionFilterParts[1] = "	AND HR_RECRUITMENT_JOB.POSITION_ID = ";
                            positionFilterParts[2] = GARRERIAMain.BuildParameterName("Position_Id");
                            positionFilterParts[3] = " ";
                            positionFilterParts[4] = "   ";
                            positionFilterParts[5] = "   ";
                            positionFilterParts[6] = "   ";
                            positionFilterParts[7] = "   ";
                            sqlCom = StringManager.Instance.Concat(positionFilterParts);
                        }
                        // Applies only to users not in the PostRecruitment list. It keeps rows
                        // whose STATUS, with null read as '', equals NEW or equals the
                        // Step_Employee_Id value.
                        if (!string.IsNullOrEmpty(Step_Employee_Id) && !bIsAccept)
                        {
                            string[] stepEmployeeFilterParts = new string[8];
                            stepEmployeeFilterParts[0] = sqlCom;
                            stepEmployeeFilterParts[1] = "    AND ISNULL(HR_RECRUITMENT_JOB.STATUS,'') IN ('";
                            stepEmployeeFilterParts[2] = Job_Tran_Status.NEW;
                            stepEmployeeFilterParts[3] = "'      , ";
                            stepEmployeeFilterParts[4] = GARRERIAMain.BuildParameterName("Step_Employee_Id");
                            stepEmployeeFilterParts[5] = ") ";
                            stepEmployeeFilterParts[6] = "   ";
                            stepEmployeeFilterParts[7] = "   ";
                            sqlCom = StringManager.Instance.Concat(stepEmployeeFilterParts);
                        }
                        // SUBMIT_DATE is reduced to its date part. A request submitted at any time
                        // on the EndDate day therefore matches when EndDate is at midnight.
                        if (StartDate != DateTime.MinValue && EndDate != DateTime.MinValue) { 
                            sqlCom += @" AND CONVERT(DATE,HR_RECRUITMENT_JOB.SUBMIT_DATE) BETWEEN @START AND @END  ";
                        }
                        // ORDER BY must stay the last clause; any filter added after this line
                        // would produce invalid SQL.
                        sqlCom += @"ORDER BY HR_RECRUITMENT_JOB.SUBMIT_DATE DESC   ";
                    }
                }
            }
            // Every parameter is bound whether or not the chosen branch uses it. Only START and
            // END are conditional, and they use the same both-dates-set test as the BETWEEN
            // clause.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCom);
            GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, this.employee_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "VIEW_EMPLOYEE_ID", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, "LISTPRKEY", DbType.String, this.ListPrKey);
            // The value is wrapped in commas, so "E01" is sent as ",E01,".
            GARRERIAMain.DbMain.AddInParameter(cmd, "STEP_EMPLOYEE_ID", DbType.String, string.Concat(",", Step_Employee_Id, ","));
            GARRERIAMain.DbMain.AddInParameter(cmd, "Step_Employee_Id", DbType.String, Step_Employee_Id);
            if (StartDate != DateTime.MinValue)
            {
                if (EndDate != DateTime.MinValue)
                {
                    GARRERIAMain.DbMain.AddInParameter(cmd, "START", DbType.DateTime, StartDate);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "END", DbType.DateTime, EndDate);
                }
            }
            GARRERIAMain.DbMain.AddInParameter(cmd, "REC_JOB_ID", DbType.String,this.Rec_Job_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Status", DbType.String, Status);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Position_Id", DbType.String, Position_Id);
            // Clearing before the load means a second call replaces the earlier result instead of
            // adding rows to it.
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
        }
        /// <summary>
        /// Loads each lookup table only when the DataSet has no table of that name. Repeated calls,
        /// including the one from LoadEmptyData, therefore skip tables that are already present;
        /// adding a second table with the same name to a DataSet would throw.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (NoDanhmuc)
            {
                return;
            }
            if (base.DataSet.Tables.IndexOf("DM_JOB_TITLE") < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_JOB_TITLE", GARRERIAMain.DATABASE_DM, "TRAN_ID");
            }
            if (base.DataSet.Tables.IndexOf("LIST_EMPLOYEE") < 0)
            {
                DataTable dt2 = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "LIST_EMPLOYEE", GARRERIAMain.DATABASE_DM, "EMPLOYEE_ID,EMPLOYEE_NAME,EMPLOYEE_NO");
            }
            if (base.DataSet.Tables.IndexOf("DM_DK_CONTRACTTYPE2") < 0)
            {
                DataTable dt3 = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_DK_CONTRACTTYPE2", GARRERIAMain.DATABASE_DM, "TRAN_ID");
            }
            if (base.DataSet.Tables.IndexOf("DM_HR_JOB") < 0)
            {
                DataTable dt4 = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_HR_JOB", GARRERIAMain.DATABASE_DM, "TRAN_ID");
            }
            if (base.DataSet.Tables.IndexOf("DM_DK_JOB_CONNECT2") < 0)
            {
                DataTable dt6 = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_DK_JOB_CONNECT2", GARRERIAMain.DATABASE_DM, "TRAN_ID");
            }
            if (base.DataSet.Tables.IndexOf("DM_DK_WORKING_LOCATION2") < 0)
            {
                DataTable dt7 = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_DK_WORKING_LOCATION2", GARRERIAMain.DATABASE_DM, "TRAN_ID");
            }
            if(base.DataSet.Tables.IndexOf("DM_HR_SEX") < 0)
            {
                // The name check relies on Dm_Sex returning a table named DM_HR_SEX; otherwise a
                // later call would try to add it again.
                base.DataSet.Tables.Add(Hr_Employee_Sex.Dm_Sex(GARRERIAMain));
            } 
            if (base.DataSet.Tables.IndexOf("DM_JOB_TITLEDK") < 0)
            {
                DataTable dt5 = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_JOB_TITLEDK", GARRERIAMain.DATABASE_DM, "TRAN_ID");
            }
            if (base.DataSet.Tables.IndexOf("DM_HR_STEP") < 0)
            {
                string WhereClause = @"TRAN_TYPE ='HR_RECRUITMENT_JOB' ";
                // Only steps whose TRAN_TYPE is HR_RECRUITMENT_JOB are loaded into DM_HR_STEP.
                DataTable dt8 = GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, "DM_HR_STEP", GARRERIAMain.DATABASE_DM, "STEP_NAME", WhereClause);
            }
            if (base.DataSet.Tables.IndexOf("DM_DK_WAIT_CONTRACT") <0)
            {
                // As with DM_HR_SEX, the returned table must be named DM_DK_WAIT_CONTRACT for the
                // presence check to hold on later calls.
                base.DataSet.Tables.Add(Dm_Hr_Recruitment_Job.Get_Dm_Dk_Wait_Contract(GARRERIAMain));
            }
        }
        /// <summary>
        /// Creates a draft request of this transaction type owned by the current user. It then
        /// overrides fields from the configuration that GetManager returns for this type and user.
        /// Only the first row of each configuration table is read.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow newRow = base.AddNew();
            newRow["TRAN_TYPE"] = Dm_Job_Tran.HR_RECRUITMENT_JOB;
            newRow["STATUS"] = Job_Tran_Status.DRAFT;
            newRow["EMPLOYEE_ID"] = GARRERIAMain.UserInfo.EmployeeId;
            DataSet ds = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, Dm_Job_Tran.HR_RECRUITMENT_JOB, GARRERIAMain.UserInfo.EmployeeId);
            // When the employee-step configuration has a row, the request starts at STEP_2 and
            // takes HR_CONVERT_ID and POSITION_ID from that row.
            if (ds.Tables.IndexOf("HR_TRAN_CONFIG_EMPLOYEE_STEP") >= 0)
            {
                if(ds.Tables["HR_TRAN_CONFIG_EMPLOYEE_STEP"].Rows.Count > 0)
                {
                    newRow["HR_CONVERT_ID"] = ds.Tables["HR_TRAN_CONFIG_EMPLOYEE_STEP"].Rows[0]["HR_CONVERT_ID"];
                    newRow["STEP"] = "STEP_2";
                    newRow["HR_CONVERT_ID"] = ds.Tables["HR_TRAN_CONFIG_EMPLOYEE_STEP"].Rows[0]["HR_CONVERT_ID"];
                    newRow["POSITION_ID"] = ds.Tables["HR_TRAN_CONFIG_EMPLOYEE_STEP"].Rows[0]["POSITION_ID"];
                }
            }
            // A recruit-step row replaces the EMPLOYEE_ID set above, so the new request can be
            // owned by someone other than the current user.
            if(ds.Tables.IndexOf("HR_TRAN_CONFIG_RECRUIT_STEP") > 0)
            {
                if(ds.Tables["HR_TRAN_CONFIG_RECRUIT_STEP"].Rows.Count > 0)
                {
                    newRow["EMPLOYEE_ID"] = ds.Tables["HR_TRAN_CONFIG_RECRUIT_STEP"].Rows[0]["EMPLOYEE_ID"];
                }
            }
            // DK_JOB_TITLE_ID is filled from this table's POSITION_ID column, not from a job title
            // column.
            if (ds.Tables.IndexOf("HR_TRANEMPLOYEE_STEP3") > 0)
            {
                if (ds.Tables["HR_TRANEMPLOYEE_STEP3"].Rows.Count > 0)
                {
                    newRow["DK_JOB_TITLE_ID"] = ds.Tables["HR_TRANEMPLOYEE_STEP3"].Rows[0]["POSITION_ID"];
                }
            }
            return newRow;
        }
    }
}
