/*
 * Loads, creates and e-mails job transfer request rows, keeping the result in DataSet under
 * TableName with DataTable pointing at it. Every loader builds its SQL from the same pieces:
 * strSelectChuaApproved supplies the status-filtered inner select and lookup joins,
 * strTuCauHinh_WithQuyenTruc wraps it in the shared template with the organisation-permission
 * clause, and the public filter fields (dates, employee, status, step employee, id list) add
 * conditions and their matching parameters. The constructor may load data right away, and
 * LoadOtherDm fills lookup tables only when they are missing. AddNew fills default values and then
 * calls SetManager, which moves a draft to the check status and copies manager and organisation
 * data from the employee's configured step.
 */
using System;
using System.Collections.Generic;
using System.Xml.Xsl;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;

using Microsoft.VisualBasic;

using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

using GARRERIA.HRMBusiness.JobOfferManagement;
using System.Net.Mail;
using GARRERIA.HRMBusiness.Hrm_Job;
using GARRERIA.HRMBusiness.TempHtml;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Job_Tran_Request : ObjectBase
    {
        /// <summary>
        /// Organisation filter used only by LoadDataStep, and only when IdList is empty; it is
        /// bound as a parameter on every LoadDataStep call.
        /// </summary>
        public string Pr_Org_Id;
        /// <summary>
        /// When true and IdList is empty, LoadDataStep excludes requests whose status is DRAFT.
        /// </summary>
        public bool IsManage;
        public bool isAddNewTran;
        /// <summary>
        /// When non-empty, wherePrOrgId adds the organisation-access subquery and LoadDataStep
        /// skips all of its per-field filters. The value is bound as the id-list parameter.
        /// </summary>
        public string IdList = string.Empty;
        /// <summary>
        /// Status id filter; empty means no status condition in LoadData or LoadDataStep.
        /// </summary>
        public string Status = string.Empty;
        /// <summary>
        /// Employee filter for both loaders, and the employee AddNew uses instead of the logged-in
        /// user when non-empty.
        /// </summary>
        public string employee_id = string.Empty;
        public string Job_Tran_Id = string.Empty;
        /// <summary>
        /// Step employee for LoadDataStep: it selects the step script and is bound once as an exact
        /// value and once wrapped in % for a pattern match.
        /// </summary>
        public string Step_Employee_Id = string.Empty;
        /// <summary>
        /// Both dates start as today, so the loaders filter by them unless a caller sets them to
        /// DateTime.MinValue, whose year of 1 is treated as "no bound".
        /// </summary>
        public DateTime mDay_Start = DateTime.Today;
        public DateTime mDay_End = DateTime.Today;
        public string Pr_Org_Contly = string.Empty;
        public string manager_Id_New = string.Empty;

        /// <summary>
        /// Loads the rows unless isempty is true. The field list is built afterwards in both cases,
        /// so LoadData runs before FieldCollection exists.
        /// </summary>
        public Job_Tran_Request(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, strTableName, nodanhmuc)
        {
            if (!isempty)
                LoadData();

            LoadFields();
        }

        public override void LoadFields()
        {
            // Replaced on every call rather than appended to, so calling LoadFields twice does not
            // duplicate entries.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strEmployee_id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strJob_Tran_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strPriority_Level_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strDay_Start, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strDay_End, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strAdmin_Take, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strAdmin_Complete, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strIniciator, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strIniciator_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strStatus_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strStatus_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strJob_Title_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strJob_Title_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strPr_Org_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strPr_Org_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strEmp_Org_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strEmp_Org_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strEmp_Org_Max_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strEmp_Org_Max_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strManager_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strManager_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strJob_Tran_Request_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strJob_Tran_Request_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strRequest, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strDescription, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strSalary_From, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strSalary_To, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strQuantity, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strGender, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strJob_Open_Reason_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strJob_Open_Reason_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strApprove_Type_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strApprove_Type_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strAge_From, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strAge_To, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strNote, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strFile_Attach, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strCost_From, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strCost_To, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strCost_Currency_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strCost_Currency_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strType_Recruit_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strType_Recruit_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strProfile_Open_Reason_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strProfile_Open_Reason_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strProfile_Time_Required, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strOpen_Share, DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strAllow_Resource_To_Apply, DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strJob_Tran_Revi_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strJob_Tran_Revi_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strNote_Revi, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strApprover_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strApprover_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strNote_Status, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strType_Gender_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strType_Gender_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strExpired_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strExpired_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strSend_Id, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, strSend_Name, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, dAY_SEND, DbType.DateTime, false));
            // Names the same columns registered above as one comma-separated string.
            ExcludedFieldList = "employee_Id, Job_Tran_Id, Priority_Level_Id, Day_Start, Day_End, Admin_Take, Admin_Complete, Iniciator, Iniciator_Name, Status_Id, Status_Name, Job_Title_Id, Job_Title_Name, Pr_Org_Id, Pr_Org_Name, Emp_Org_Id, Emp_Org_Name, Emp_Org_Max_Id, Emp_Org_Max_Name, Manager_Id, Manager_Name, Job_Tran_Request_Id, Job_Tran_Request_Name, Request, Description, Salary_From, Salary_To, Quantity, Gender, Job_Open_Reason_Id, Job_Open_Reason_Name, Approve_Type_Id, Approve_Type_Name, Age_From, Age_To, Note, File_Attach, Cost_From, Cost_To, Cost_Currency_Id, Cost_Currency_Name, Type_Recruit_Id, Type_Recruit_Name, Profile_Open_Reason_Id, Profile_Open_Reason_Name, Profile_Time_Required, Open_Share, Allow_Resource_To_Apply, Job_Tran_Revi_Id, Job_Tran_Revi_Name, Note_Revi, Approver_Id, Approver_Name, Note_Status, Type_Gender_Id, Type_Gender_Name, Expired_Id, Expired_Name, Send_Id, Send_Name, DAY_SEND";
        }

        public override void LoadOtherDm()
        {
            // Lookup tables are skipped entirely when the object was built with nodanhmuc set.
            if (!NoDanhmuc)
            {
                // Each lookup is loaded only if the DataSet lacks a table of that name, so
                // repeated loads reuse tables already present.
                if (DataSet.Tables.IndexOf(GARRERIA.SystemConstants.Tables.HR.Job_Title.strTableName) < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.PopulateData(DataSet, GARRERIA.SystemConstants.Tables.HR.Job_Title.strTableName, GARRERIAMain.DbMain, GARRERIA.HRMBusiness.Hrm_Job.Job_Title.strKhoaTk);
                }

                if (DataSet.Tables.IndexOf(GARRERIA.SystemConstants.Tables.Hrm_Job.Job_Open_Reason.strTableName) < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.PopulateData(DataSet, GARRERIA.SystemConstants.Tables.Hrm_Job.Job_Open_Reason.strTableName, GARRERIAMain.DbMain, GARRERIA.HRMBusiness.Hrm_Job.Job_Open_Reason.strKhoaTk);
                }

                if (DataSet.Tables.IndexOf(GARRERIA.SystemConstants.Tables.Hrm_Job.Job_Priority_Level.strTableName) < 0)
                {
                    // The priority-level table is built by Job_Priority_Level.Load and added
                    // directly rather than populated through the table manager.
                    DataSet.Tables.Add(GARRERIA.HRMBusiness.Hrm_Job.Job_Priority_Level.Load(GARRERIAMain, GARRERIA.SystemConstants.Tables.Hrm_Job.Job_Priority_Level.strTableName));
                }

                if (DataSet.Tables.IndexOf(GARRERIA.SystemConstants.Tables.Hrm_Job.Job_Type.strTableName) < 0)
                {
                    // Job types are loaded with localized names taken from the Job_Tran_Type name
                    // column and restricted to rows whose job_tran_group_id equals the WORKFLOW
                    // constant.
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIA.SystemConstants.Tables.Hrm_Job.Job_Type.strTableName, GARRERIA.SystemConstants.Tables.Hrm_Job.Job_Tran_Type.strTableName + "." + GARRERIA.SystemConstants.Tables.Hrm_Job.Job_Tran_Type.strJob_Tran_Type_Name, "job_tran_group_id = '" + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Group.WORKFLOW + "'");
                }
            }
        }

#region sql

        #region strSelectChuaApproved

/// <summary>
/// Builds the inner select as three union all blocks of request and step rows, each matching a pair
/// of request statuses and one step status: WITHDRAW or CANCEL with a CANCEL step, DRAFT or REJECT
/// with a DRAFT step, and CHECK or CHECKED with a CHECK step. It then left-joins the lookup tables
/// to add display names. The status constants are spliced in as quoted literals, not parameters.
/// </summary>
string strSelectChuaApproved()
{
	// Each of these three fragments closes the preceding quoted literal and opens the next one, so
	// the array below must alternate fragment and status constant exactly.
	string orStatus = @"'
or tr.status_id = '";
	string andStepStatus = @"')
and s.status_id = '";
	string nextBlock = @"'
union all
select '' as manager_id, s.employee_id, tr.*
from hr_jo_tran_request tr
, hr_jo_tran_request_step s
where (tr.status_id = '";
	string[] s = {
@"
select tr.*, d1.name as job_title_name, d2.name as manager_name, d3.name as iniciator_name
, o1.name as emp_org_name, o2.name as emp_org_max_name, o3.name as pr_org_name
, s.name as status_name, r.name as job_tran_request_name
, jo.name as job_open_reason_name, t1.name as cost_currency_name
, t2.name as type_recruit_name, ao.name as profile_open_reason_name
, rv.name as job_tran_revi_name, t.name as approver_name
, g.name as type_gender_name, t5.name as expired_name, t6.name as send_name
from 

(
select '' as manager_id, s.employee_id, tr.*
from hr_jo_tran_request tr
, hr_jo_tran_request_step s
 where (tr.status_id = '",
Job_Tran_Status.WITHDRAW,
orStatus,
Job_Tran_Status.CANCEL,
andStepStatus,
Job_Tran_Status.CANCEL,
nextBlock,
Job_Tran_Status.DRAFT,
orStatus,
Job_Tran_Status.REJECT,
andStepStatus,
Job_Tran_Status.DRAFT,
nextBlock,
Job_Tran_Status.CHECK,
orStatus,
Job_Tran_Status.CHECKED,
andStepStatus,
Job_Tran_Status.CHECK,
@"'
) tr
left join hr_employee_all e on tr.manager_id = e.employee_id
left join hr_emp_org o1 on e.emp_org_id = o1.emp_org_id
left join hr_emp_org o2 on e.emp_org_id = o2.emp_org_id
left join hr_pr_org o3 on e.pr_org_id = o3.pr_org_id
left join hr_jo_tran_status s on tr.status_id = s.job_tran_status_id
left join hr_jo_tran_request r on tr.job_tran_request_id = r.job_tran_request_id
left join hr_job_job_title d1 on d1.job_title_id = e.job_title_id
left join hr_employee_all  d2 on d2.employee_id = tr.manager_id
left join hr_employee_all d3 on d3.employee_id = tr.iniciator
left join hr_job_open_reason jo on jo.job_open_reason_id = tr.job_open_reason_id
left join hr_salary_currency t1 on tr.cost_currency_id = t1.salary_currency_id
left join hr_type_recruit t2 on tr.type_recruit_id = t2.type_recruit_id
left join hr_jo_tran_profile_open_reason ao on tr.profile_open_reason_id = t2.type_recruit_id
left join hr_employee_all t on t.employee_id = tr.approver_id
left join hr_jo_tran_review rv on tr.job_tran_revi_id = rv.job_tran_revi_id
left join hr_gender g on tr.type_gender_id = g.gender_id
left join hr_jo_tran_expire t5 on tr.expired_id = t5.expired_id
left join hr_jo_tran_send t6 on tr.send_id = t6.send_id
"
};
	// Joins the pieces in array order; reordering any entry breaks the quoting of the status
	// literals.
	return String.Concat(s);
}

#endregion
/// <summary>
/// Places strSelect as argument 0 and the organisation-permission clause as argument 1 of the
/// shared strTuCauHinh format string; with no argument it uses the default status-filtered select.
/// </summary>
string strTuCauHinh_WithQuyenTruc(string strSelect = "")
{
    if (string.IsNullOrEmpty(strSelect))
        strSelect = strSelectChuaApproved();
    return string.Format(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Request.strTuCauHinh, strSelect, HrmConstant.WHERE_PERMISION_ORG + "\n");
}

string wherePrOrgId()
        {
            // The access subquery is added only when IdList is set, and it refers to a @login_name
            // parameter instead of embedding the login.
            if (!string.IsNullOrEmpty(IdList))
                return " and tr.employee_id in (select employee_id from hr_employee_all where pr_org_Id in (select pr_org_Id from hr_pr_org_access_permission where login_name=@login_name))" + "\n";
            return string.Empty;
        }
#endregion

#region Load Data

        /// <summary>
        /// The trailing "1=2" makes the query return no rows, so only the column schema, including
        /// the extra employee columns appended to the select, is loaded before the lookups.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strScript = strSelectChuaApproved() + HrmConstant.MOSS_ID_EMPLOYEE;
            string strCondition = "\n" + strTuCauHinh_WithQuyenTruc(strScript) + " 1=2" + "\r\n"; // load all field in table
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCondition);
            // Clearing first keeps LoadDataSet from merging new rows into stale ones in the
            // existing table.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Appends an equality test on IdField to the permission-filtered query and binds idvalue
        /// under IdField's parameter name and type.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string[] s =
            {
                "\n",
                strTuCauHinh_WithQuyenTruc(),
                HrmConstant.WHERE_ID_EQUAL,
                IdField, Environment.NewLine,
                GARRERIAMain.BuildParameterName(IdField)
            };
            string strCondition = String.Concat(s);
            if (DataTable != null) DataTable.Clear();
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCondition);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Prepends the raw strTuCauHinh template to the formatted query, then adds the id-list
        /// condition bound to lisIdKey as a string.
        /// </summary>
        public override void LoadDataByIDList(string lisIdKey)
        {
            string strCondition = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Request.strTuCauHinh + strTuCauHinh_WithQuyenTruc() + HrmConstant.WHERE_ID_LIST;
            if (DataTable != null) DataTable.Clear();
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCondition);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, HrmConstant.FIELD_ID_LIST_NAME, DbType.String, lisIdKey);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadData()
        {
            // " 1=1" closes the permission clause with a true condition, so each optional filter
            // below can be appended as an additional "and" condition.
            string strCondition = "\n" + strTuCauHinh_WithQuyenTruc() + " 1=1" + "\r\n"; // load all field in table
            // Each condition here is paired with an AddInParameter under the same test below; the
            // two lists must stay in step, or the SQL references a parameter that is never bound.
            if (mDay_Start.Year != 0001)
                strCondition = strCondition + ConstantStringHRM.WHERE_DAY_START_LONGER_EQUAL + "\n";
            if (mDay_End.Year != 0001)
                strCondition = strCondition + ConstantStringHRM.WHERE_DAY_END_SORTER_EQUAL + "\n";
            if (!string.IsNullOrEmpty(employee_id))
                strCondition = strCondition + ConstantStringHRM.WHERE_AND_EMPLOYEE_ID_EQUAL + "\n";
            if (!string.IsNullOrEmpty(Status))
                strCondition = strCondition + ConstantStringHRM.WHERE_STATUS + "\n";
            // Appended last, and only has an effect when IdList is non-empty.
            strCondition = strCondition + wherePrOrgId();
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCondition);
            if (mDay_Start.Year != 0001)
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.SystemConstants.Tables.HR.Hr_Employee_Transfer.strDay_Start, DbType.DateTime, mDay_Start);
            if (mDay_End.Year != 0001)
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.SystemConstants.Tables.HR.Hr_Employee_Transfer.strDay_End, DbType.DateTime, mDay_End);
            if (!string.IsNullOrEmpty(employee_id))
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.SystemConstants.Tables.HR.Hr_Employee.strEmployeeId, DbType.String, employee_id);
            if (!string.IsNullOrEmpty(Status))
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.SystemConstants.Tables.HRM.Job_Salary_Transfer.strStatusId, DbType.String, Status);
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Marks the freshly loaded rows unchanged; unlike the other loaders, this one does not
            // call LoadOtherDm.
            DataTable.AcceptChanges();
        }

        /// <summary>
        /// Loads requests for a step employee. GetScriptStep returns a where fragment and, through
        /// its out argument, a table fragment appended to the inner select; these are combined with
        /// the organisation clause and a bracketed id-list condition, and the other filters follow
        /// only when IdList is empty.
        /// </summary>
        public void LoadDataStep()
        {
            DbCommand dbCommand = null;
            string strScript = "";
            string strWhereStep, strTableStep;
            // strTableStep is assigned by this call and must be read after it; it is then appended
            // to the default select.
            strWhereStep = Job_Tran_Config_Employee_Step
                .GetScriptStep(out strTableStep, Step_Employee_Id, GARRERIA.SystemConstants.Tables.Job.Job_Tran_Request_Step.strTableName, HrmConstant.TABLE_CHUC_DANH);
            string strSelect = strSelectChuaApproved() + strTableStep;
            string[] s =
            {
                GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Request.strTuCauHinh,
                strTuCauHinh_WithQuyenTruc(strSelect),
                "\r\n",
                wherePrOrgId(),
                "\r\n",
                strWhereStep,
                HrmConstant.WHERE_ID_LIST_WITH_BRACKET
            };
            strScript = string.Concat(s);

            // The employee condition applies whether or not IdList is set, unlike the filters in
            // the block below.
            if (!string.IsNullOrEmpty(employee_id))
                strScript = strScript + ConstantStringHRM.WHERE_AND_EMPLOYEE_ID_EQUAL + "\n";

            // With an id list, the explicit ids decide the result and the status, step, date and
            // organisation filters are skipped.
            if (string.IsNullOrEmpty(IdList))
            {
                if (IsManage)
                    strScript = TextFormat.AppendNotEqual(strScript, GARRERIA.SystemConstants.Tables.Job.Job_Tran_Request.strStatusId, GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT, GARRERIA.SystemConstants.Tables.Job.Job_Tran_Request.strTableName);
                if (!string.IsNullOrEmpty(Status))
                    strScript = TextFormat.AppendEqual(strScript, HrmConstant.FIELD_STATUS_ID, GARRERIAMain.BuildParameterName(GARRERIA.SystemConstants.Tables.HRM.Job_Salary_Transfer.strStatusId), ConstantStringHRM.TABLE_JOB_TRAN_REQUEST);
                // Adds a pattern match on the job transfer id against the %-wrapped step employee
                // value, plus an equality on the step's employee id, closed by SQL_MAKE.
                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    string[] step =
                    {
                        strScript,
                        HrmConstant.FIELD_JOB_TRAN_ID,
                        GARRERIAMain.BuildParameterName(HrmConstant.FIELD_VALUE_T_CM.ToLower()),
                        HrmConstant.FIELD_EMPLOYEE_ID,
                        GARRERIAMain.BuildParameterName(GARRERIA.SystemConstants.Tables.Job.Job_Tran_Request_Step.strEmployeeId),
                        ConstantStringHRM.SQL_MAKE
                    };
                    strScript = String.Concat(step);
                }
                if (mDay_Start.Year != 0001)
                    strScript = strScript + ConstantStringHRM.WHERE_DAY_START_LONGER_EQUAL + "\n";
                if (mDay_End.Year != 0001)
                    strScript = strScript + ConstantStringHRM.WHERE_DAY_END_SORTER_EQUAL + "\n";
                if (!string.IsNullOrEmpty(Pr_Org_Id))
                    strScript = TextFormat.AppendEqual(strScript, HrmConstant.TABLE_PR_ORG + "." + HrmConstant.FIELD_ID, GARRERIAMain.BuildParameterName(Job_Tran_Request.strPr_Org_Id), ConstantStringHRM.TABLE_JOB_TRAN_REQUEST);
            }
            // The ORDER clause must come after every appended condition, so new filters belong
            // above this line.
            strScript = strScript + HrmConstant.ORDER + "\n";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strScript);
            // These six parameters are bound every time, even when their conditions were skipped,
            // while the two dates are bound only when their conditions were added.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.SystemConstants.Tables.HR.Hr_Employee.strEmployeeId, DbType.String, employee_id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, HrmConstant.FIELD_ID_LIST_NAME, DbType.String, IdList);
            // For example, Step_Employee_Id "E05" is bound as "%E05%", which matches any value
            // containing E05.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, HrmConstant.FIELD_VALUE_T_CM.ToLower(), DbType.String, "%" + Step_Employee_Id + "%");
            GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.SystemConstants.Tables.Job.Job_Tran_Request_Step.strEmployeeId, DbType.String, Step_Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.SystemConstants.Tables.HRM.Job_Salary_Transfer.strStatusId, DbType.String, Status);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Job_Tran_Request.strPr_Org_Id, DbType.String, Pr_Org_Id);
            if (mDay_Start.Year != 0001)
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.SystemConstants.Tables.HR.Hr_Employee_Transfer.strDay_Start, DbType.DateTime, mDay_Start);
            if (mDay_End.Year != 0001)
                GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.SystemConstants.Tables.HR.Hr_Employee_Transfer.strDay_End, DbType.DateTime, mDay_End);
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName); DataTable = DataSet.Tables[TableName];
        }


        #endregion

        /// <summary>
        /// Builds the message template from the request row's employee id and the transfer row,
        /// then hands both rows, the template id and the attachment to the step e-mail sender.
        /// </summary>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, String TemplateId, Attachment attachment)
        {
            TemplateHtm tmp = new Rpt_Msg_Job_Tran_Request(this.GARRERIAMain, Row[GARRERIA.SystemConstants.Tables.Job.Job_Tran_Request.strEmployeeId].ToString(), RowTransfer);
            Job_Tran_Config_Employee_Step.SendEmailStep(this.GARRERIAMain, RowTransfer, Row, tmp, TemplateId, attachment);
        }

        /// <summary>
        /// Starts from the base row, then sets defaults: the current user as employee (or
        /// employee_id when set), Job_Tran_Id, today for both dates, MEDIUM priority and DRAFT
        /// status with a localized name falling back to "TAM_LUU".
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow editRow = base.AddNew();
            editRow[Job_Tran_Request.strEmployee_id] = GARRERIAMain.UserInfo.EmployeeId;
            if (!string.IsNullOrEmpty(employee_id))
                editRow[Job_Tran_Request.strEmployee_id] = employee_id;
            editRow[Job_Tran_Request.strJob_Tran_Id] = Job_Tran_Id;
            editRow[Job_Tran_Request.strDay_Start] = DateTime.Today;
            editRow[Job_Tran_Request.strDay_End] = DateTime.Today;
            editRow[Job_Tran_Request.strPriority_Level_Id] = Job_Priority_Level.MEDIUM; //muc do uu renbevan
            editRow[Job_Tran_Request.strStatus_Id] = Job_Tran_Status.DRAFT;
            editRow[Job_Tran_Request.strStatus_Name] = GARRERIAMain.ResourceManager.GetLocalizedText("JOB_TRAN_STATUS_" + Job_Tran_Status.DRAFT, "TAM_LUU");
            // SetManager runs after the DRAFT status is set and changes the status id to CHECK, so
            // the returned row carries CHECK while the status name keeps the draft text.
            SetManager(editRow);
            // Closes the edit only after SetManager, so the manager fields are part of the same
            // edit.
            editRow.EndEdit();

            return editRow;
        }

        /// <summary>
        /// The optional arguments override the row's job transfer, employee and status before the
        /// manager lookup. The employee_id parameter hides the class field of the same name, so a
        /// call with no arguments looks up the employee already stored in the row.
        /// </summary>
        public void SetManager(DataRow row, string job_tran_id = "", string employee_id = "", string status_id = "")
        {
            //mac dinh la don cu
            row[Job_Tran_Request.strJob_Tran_Request_Id] = "16";
            if (!string.IsNullOrEmpty(job_tran_id))
                row[Job_Tran_Request.strJob_Tran_Id] = job_tran_id;
            if (!string.IsNullOrEmpty(employee_id))
                row[Job_Tran_Request.strEmployee_id] = employee_id;
            // A draft is promoted to CHECK, but an explicit status_id argument is applied
            // afterwards and wins, even if it is DRAFT.
            if (row[Job_Tran_Request.strStatus_Id].ToString() == Job_Tran_Status.DRAFT)
                row[Job_Tran_Request.strStatus_Id] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECK;
            if (!string.IsNullOrEmpty(status_id))
                row[Job_Tran_Request.strStatus_Id] = status_id;
            // The lookup uses the row's current job transfer and employee ids, so it must follow
            // the overrides above.
            DataSet ds = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, row[Job_Tran_Request.strJob_Tran_Id].ToString(), row[Job_Tran_Request.strEmployee_id].ToString());
            // With no configured step row, the row keeps only the changes made above and the
            // manager fields stay as they were.
            if (ds.Tables[GARRERIA.SystemConstants.Tables.Job.Job_Tran_Config_Employee_Step.strTableName].Rows.Count > 0)
            {
                DataRow rowManager = ds.Tables[GARRERIA.SystemConstants.Tables.Job.Job_Tran_Config_Employee_Step.strTableName].Rows[0];
                // The employee id is overwritten with the value from the step row, not just
                // checked against it.
                row[Job_Tran_Request.strEmployee_id] = rowManager[Job_Tran_Request.strEmployee_id];
                row[Job_Tran_Request.strManager_Id] = rowManager[Job_Tran_Request.strManager_Id];
                row[Job_Tran_Request.strManager_Name] = rowManager[Job_Tran_Request.strManager_Name];
                row[Job_Tran_Request.strIniciator] = rowManager[Job_Tran_Request.strIniciator];
                row[Job_Tran_Request.strPr_Org_Id] = rowManager[Job_Tran_Request.strPr_Org_Id];
                row[Job_Tran_Request.strPr_Org_Name] = rowManager[Job_Tran_Request.strPr_Org_Name];
                // Optional columns are copied only if the target table has them, so rows from
                // tables without those columns do not throw.
                if (row.Table.Columns.Contains(GARRERIA.SystemConstants.Columns.HR.Hr_Employee.strOrgId))
                    row[GARRERIA.SystemConstants.Columns.HR.Hr_Employee.strOrgId] = rowManager[GARRERIA.SystemConstants.Columns.HR.Hr_Employee.strOrgId];
                if (row.Table.Columns.Contains(GARRERIA.SystemConstants.Columns.HR.Hr_Employee.strOrgName))
                    row[GARRERIA.SystemConstants.Columns.HR.Hr_Employee.strOrgName] = rowManager[GARRERIA.SystemConstants.Columns.HR.Hr_Employee.strOrgName];
                if (row.Table.Columns.Contains(Job_Tran_Request.strEmp_Org_Max_Id))
                    row[Job_Tran_Request.strEmp_Org_Max_Id] = rowManager[Job_Tran_Request.strEmp_Org_Max_Id];
                if (row.Table.Columns.Contains(Job_Tran_Request.strEmp_Org_Max_Name))
                    row[Job_Tran_Request.strEmp_Org_Max_Name] = rowManager[Job_Tran_Request.strEmp_Org_Max_Name];
                // Emp_Org_Id takes the employee's own org when non-null and non-empty, otherwise
                // the max-level org. For example, an OrgId of "" with an Emp_Org_Max_Id of "A1"
                // gives Emp_Org_Id "A1", with the max-level name. If both are empty, the field is
                // left unchanged.
                if (row.Table.Columns.Contains(Job_Tran_Request.strEmp_Org_Id))
                {
                    if (rowManager[GARRERIA.SystemConstants.Columns.HR.Hr_Employee.strOrgId] != DBNull.Value
                        && !string.IsNullOrEmpty(rowManager[GARRERIA.SystemConstants.Columns.HR.Hr_Employee.strOrgId].ToString()))
                    {
                        row[Job_Tran_Request.strEmp_Org_Id] = rowManager[GARRERIA.SystemConstants.Columns.HR.Hr_Employee.strOrgId];
                        if (row.Table.Columns.Contains(Job_Tran_Request.strEmp_Org_Name))
                            row[Job_Tran_Request.strEmp_Org_Name] = rowManager[GARRERIA.SystemConstants.Columns.HR.Hr_Employee.strOrgName];
                    }
                    else if (rowManager[Job_Tran_Request.strEmp_Org_Max_Id] != DBNull.Value
                        && !string.IsNullOrEmpty(rowManager[Job_Tran_Request.strEmp_Org_Max_Id].ToString()))
                    {
                        row[Job_Tran_Request.strEmp_Org_Id] = rowManager[Job_Tran_Request.strEmp_Org_Max_Id];
                        if (row.Table.Columns.Contains(Job_Tran_Request.strEmp_Org_Name))
                            row[Job_Tran_Request.strEmp_Org_Name] = rowManager[Job_Tran_Request.strEmp_Org_Max_Name];
                    }
                }
                row[Job_Tran_Request.strJob_Tran_Request_Name] = rowManager[Job_Tran_Request.strJob_Tran_Request_Name];
                // Reset after the name copy, so the request type id stays at this default even
                // when a step row is found.
                row[Job_Tran_Request.strJob_Tran_Request_Id] = "16";
            }
        }
    }
}
