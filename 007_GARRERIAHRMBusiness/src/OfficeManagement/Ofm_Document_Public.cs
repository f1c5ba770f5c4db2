/*
 * Loads, filters and prepares public office documents for the current user and gives new documents
 * their starting status and approval-step defaults. The constructor registers the column list.
 * LoadEmptyData or LoadData fills the main table, and LoadEmptyData then calls LoadOtherDm to add
 * lookup tables into the same DataSet. AddNew chooses a starting status from two system variables.
 * CheckBusinessRules gives a modified row a fresh id, and SendEmailStep hands a row to the shared
 * step mailer. The public fields are set by callers before a load and steer which query runs:
 * Is_Role_Look_Up, IsManage, isViewer and Doucment_Pb_Id.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public partial class Ofm_Document_Public : ObjectBase
    {
        #region Properties
        public string Status_Document;
        public string View_Document;
        public bool isViewer;
        public bool isUploader;
        public bool nodanhmuc;
        public bool is_public;
		public bool Is_New;
		public bool Is_Change_Status;
        public DateTime FromDate;
        public string position_id;
        public string pr_org_id;
        /// <summary>
        /// Id of the document being worked on. An empty value makes LoadData keep only rows whose
        /// step starts with "M0". CheckBusinessRules matches modified rows against it, and
        /// LoadDataBtPbId loads by it.
        /// </summary>
        public string Doucment_Pb_Id;
        /// <summary>
        /// Passed with the current employee to fetch the manage step permission when IsManage is
        /// set.
        /// </summary>
        public string Job_Tran_Id;
        public string Employee_Id_Reg;
        /// <summary>
        /// Key used by LoadDataByFrKey to select rows from the public-document view.
        /// </summary>
        public string FR_KEY;
        /// <summary>
        /// When true, LoadData first loads the manage step permission table.
        /// </summary>
        public bool IsManage;
        public DateTime DayStart;
        public DateTime DayEnd;
        /// <summary>
        /// Chooses the LoadData branch that filters by organization list instead of by status and
        /// step.
        /// </summary>
        public bool Is_Role_Look_Up;
        #endregion

        #region LoadData
        /// <summary>
        /// The base class is bound to the DM_OFM_DOCUMENT table name. The organization filter flag
        /// is set before LoadFields builds the column list.
        /// </summary>
        public Ofm_Document_Public(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, OFM.DM_OFM_DOCUMENT, false)
        {
            this.IsOrganizationFilter = SystemConst.ORGANIZATION_FILTER;
            this.LoadFields();
        }
        /// <summary>
        /// Only doucment_pb_id is registered with the fourth argument true, which sets it apart as
        /// the row key. Every other column is registered with false.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "doucment_pb_id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "doucment_pb_code", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "doucment_pb_name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "content", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "share_folder", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "days", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_created", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "path_folder", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "email_employee", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id_reg", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id_update", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_upd", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "organization_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "owner_only_view", DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id_create", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_create", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "share_filename", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "share_link", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id_sent", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_sent", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "step_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status_current", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_approve", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id_approve", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_org_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "message", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "list_view", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "list_all_view", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fr_key", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status_description", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "doucment_pb_type", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "cr_lock", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "cr_active", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id_post", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_post", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "user_order_updates", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "note", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "attach_file", DbType.String, false));
            // The id, lock and active columns go into ExcludedFieldList for the base class to use.
            // AddNew and CheckBusinessRules still write the id and cr_active directly.
            this.ExcludedFieldList = "doucment_pb_id,cr_lock,cr_active";
        }
        /// <summary>
        /// Each lookup table is loaded only if no table of that name is in the DataSet yet.
        /// Repeated calls therefore reuse what is there, and setting NoDanhmuc skips them all.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf(HRMTables.DEPARTMENT) < 0)
                {
                    var tbl = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HRMTables.DEPARTMENT, V.V_ADM_DM_DEPARTMENT, TableAction.SELECT);
                }
                if (this.DataSet.Tables.IndexOf(OFM.V_OFM_ORGANIZATION_DEPARTMENT) < 0)
                {
                    var tbl = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, OFM.V_OFM_ORGANIZATION_DEPARTMENT, V.V_OFM_ORGANIZATION_DEPARTMENT, TableAction.SELECT);
                }
                if (this.DataSet.Tables.IndexOf(OFM.DM_OFM_DOCUMENT_STATUS) < 0)
                {
                    // This status list and the two below are built in code by helper classes
                    // rather than read through TableManager.
                    this.DataSet.Tables.Add(Dm_Ofm_Status.Dm_Status());
                }
                if (this.DataSet.Tables.IndexOf(OFM.V_OFM_DOCUMENT_STATUS) < 0)
                {
                    var tbl = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, OFM.V_OFM_DOCUMENT_STATUS, V.V_OFM_DOCUMENT_STATUS, TableAction.SELECT);
                }
                if (this.DataSet.Tables.IndexOf(OFM.V_OFM_DOCUMENT_STATUS_OFM) < 0)
                {
                    this.DataSet.Tables.Add(Ofm_Document_Status.Dm_Status_Ofm(GARRERIAMain));
                }
                if(this.DataSet.Tables.IndexOf(OFM.V_OFM_DOCUMENT_GROUP) < 0)
				{
                    this.DataSet.Tables.Add(Ofm_Document_Status.Group_Document_Ofm(GARRERIAMain));
				}    
                if (this.DataSet.Tables.IndexOf(HRMTables.V_DM_EMP) < 0)
                {
                    var tbl = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HRMTables.V_DM_EMP, HRMTables.V_DM_EMP_COLUMN, TableAction.SELECT);
                }
                if (this.DataSet.Tables.IndexOf(OFM.V_EMPLOYEE_JOB_TRAN_FROM_UR_APPROVE2_BY_JOB) < 0)
                {
                    var tbl = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, OFM.V_EMPLOYEE_JOB_TRAN_FROM_UR_APPROVE2_BY_JOB, OFM.V_EMPLOYEE_JOB_TRAN_FROM_UR_APPROVE2_BY_JOB_COLUMN, TableAction.SELECT);
                }
                if (this.DataSet.Tables.IndexOf(OFM.V_OFM_STATUS_CURRENT) < 0)
                {
                    // A copy is added because a DataTable can belong to only one DataSet, and the
                    // status table returned by the helper may already belong to another.
                    this.DataSet.Tables.Add(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.LoadStatus2(this.GARRERIAMain).Copy());
                }
                if (this.DataSet.Tables.IndexOf(OFM.V_EMPLOYEE_JOB_TRAN_FROM_UR_APPROVE2_BY_JOB) < 0)
                {
                    var tbl = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, OFM.V_EMPLOYEE_JOB_TRAN_FROM_UR_APPROVE2_BY_JOB, OFM.V_EMPLOYEE_JOB_TRAN_FROM_UR_APPROVE2_BY_JOB_COLUMN, TableAction.SELECT);
                }
                if (this.DataSet.Tables.IndexOf(OFM.V_DM_MENUS) < 0)
                {
                    var tbl= GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, OFM.V_DM_MENUS, HRMTables.MENU_COLUMN, TableAction.SELECT);
                }
                if (this.DataSet.Tables.IndexOf(OFM.V_OFM_COMPANY_INFO) < 0)
                {
                    // Company info is read with a plain SQL command straight into the named table.
                    // It bypasses the localized loader.
                    string sql_string = @"select * from v_ofm_company_info";
                    DbCommand dbc = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql_string);
                    this.GARRERIAMain.DbMain.LoadDataSet(dbc, this.DataSet, OFM.V_OFM_COMPANY_INFO);
                }
                if (this.DataSet.Tables.IndexOf(OFM.V_OFM_COMPANY_INFO_TITLE) < 0)
                {
                    // Only title rows whose TABLE_NAME equals the contract-verify table name are
                    // loaded.
                    string filter = "TABLE_NAME = '" + HRMTables.INOS_CONTRACT_VERIFY + "'";
                    DataTable tbl = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, OFM.V_OFM_COMPANY_INFO_TITLE, HRMTables.MENU_COLUMN, TableAction.SELECT_FILTER, filter);
                }
                if (this.DataSet.Tables.IndexOf(OFM.V_ORG_FILE_CONFIG_EMPLOYEE) < 0)
                {
                    var tbl = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, OFM.V_ORG_FILE_CONFIG_EMPLOYEE, HRMTables.MENU_COLUMN, TableAction.SELECT);
                }
                // Marks the freshly added lookup rows as unchanged so they do not count as pending
                // edits when the DataSet is saved.
                this.DataSet.AcceptChanges();
            }            
        }
        /// <summary>
        /// The 1=2 condition returns no rows but keeps the full column schema. The result is an
        /// empty, correctly shaped table for new entries, followed by the lookup tables.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql_string = "select * from" + " dm_ofm_document_public where 1=2";
            DbCommand dbc = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql_string);
            this.GARRERIAMain.DbMain.LoadDataSet(dbc, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        /// <summary>
        /// The query is built as one of three texts, ordered by newest date_created, and then run
        /// with the same set of parameters whatever branch was taken.
        /// </summary>
        public override void LoadData()
        {
            string sql_string = string.Empty;
            DbCommand dbc;
            if (Is_Role_Look_Up)
			{
                // The table is cleared first so the fill replaces rows from an earlier load
                // instead of adding to them. The null check covers a first call before any table
                // exists.
                if (this.DataTable != null && this.DataTable.Rows.Count > 0)
                {
                    this.DataTable.Clear();
                }
                // Rows must belong to the current employee. The row's pr_org_id must also equal
                // the user's organization list, or appear inside it as text. For example, a list
                // "A01,B02" matches a row with pr_org_id "B02".
                string[] select = new string[]
                {
                    "select * from v_ofm_document_public where 1=1 and employee_id_reg = @employee_id_reg and (",
                    "pr_org_id = @list_pr_org_id OR @list_pr_org_id like '%' + pr_org_id + '%')"
                };
                sql_string = string.Concat(select);
			}
			else
			{
                if (IsManage)
                {
                    Job_Tran_Config_Employee_Step.Step_Permission result = Job_Tran_Config_Employee_Step.getStep_Permission(base.GARRERIAMain, this.GARRERIAMain.UserInfo.EmployeeId, Job_Tran_Id, HRMTables.DM_STEP_PERMISSION_MANAGE);
                    // The permission result is fetched on every call, but its table is added only
                    // the first time. This avoids a duplicate table name in the DataSet.
                    if (base.DataSet.Tables.IndexOf(HRMTables.DM_STEP_PERMISSION_MANAGE) < 0)
                    {
                        base.DataSet.Tables.Add(result.step_Permission);
                    }
                }    
				if (this.DataTable.Rows.Count > 0)
				{
					this.DataTable.Clear();
				}
				if (this.isViewer)
				{
					// Viewers get an empty result with the view's columns.
					sql_string = "select * from v_ofm_document_public where 1=2";
				}
				else
				{
                    // This query leaves out cancelled documents and keeps the current employee's
                    // own rows. The step filter comes from Get_Step_Properties_Department: "M0%"
                    // keeps steps starting with M0, and "%" keeps all rows, including null steps,
                    // which isnull turns into an empty string.
                    string[] select = new string[]
                    {
                        "select * from v_ofm_document_public where 1=1 and status_current <> '",
                        Job_Tran_Status.CANCEL,
                        "' and employee_id_reg = @employee_id_reg and isnull(step_id, '') like '",
                        this.Get_Step_Properties_Department(),
                        "%'"
                    };
                    sql_string = string.Concat(select);
				}
			}
            sql_string = string.Concat(sql_string, " order by date_created desc");
            dbc = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql_string);
            this.GARRERIAMain.DbMain.AddInParameter(dbc, HRMColumns.JOB_TRAN_CONFIRM_STEP.INPUT_STEP, DbType.String, this.Doucment_Pb_Id);
            // position_id and pr_org_id are wrapped in single quotes inside the parameter value
            // itself.
            this.GARRERIAMain.DbMain.AddInParameter(dbc, HRMColumns.INOS_CONTRACT_VERIFY.STEP_ID, DbType.String, "'" + this.position_id + "'");
            this.GARRERIAMain.DbMain.AddInParameter(dbc, HRMColumns.POS_FILTER, DbType.String, "'" + this.pr_org_id + "'");
            this.GARRERIAMain.DbMain.AddInParameter(dbc, "employee_id_reg", DbType.String, this.GARRERIAMain.UserInfo.EmployeeId);
            this.GARRERIAMain.DbMain.AddInParameter(dbc, "list_pr_org_id", DbType.String, this.GARRERIAMain.UserInfo.ListPrOrganizationID);
            this.GARRERIAMain.DbMain.LoadDataSet(dbc, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        #endregion LoadData

        #region NewData, SetRole, CheckBusinessRules
        /// <summary>
        /// Every new row records the current employee as creator. With steps off, the row starts
        /// approved. With steps on, it starts as a draft. Approver defaults are filled only when
        /// ordinary steps are used, that is, when the special-step flag is off.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow rowNew = base.AddNew();

            bool IsUsingStep = false;
            // A missing or non-boolean system variable throws inside the try and is swallowed. The
            // flag then stays false, which means approved without steps.
            try
            {
                IsUsingStep = Convert.ToBoolean(GARRERIAMain.SystemVars[DMSystem.DM_OFM_IS_USING_STEP]);
            }
            catch { }

            bool IsUsingStepSpecial = false;
            try
            {
                IsUsingStepSpecial = Convert.ToBoolean(GARRERIAMain.SystemVars[DMSystem.DM_OFM_IS_USING_STEP_SPECIAL]);
            }
            catch { }


            rowNew[OFM.DM_OFM_DOCUMENT_COLUMN.CREATE_UPD_BY] = this.GARRERIAMain.UserInfo.EmployeeId;
            if (IsUsingStep)
            {
                rowNew[OFM.DM_OFM_DOCUMENT_COLUMN.STATUS] = Job_Tran_Status.DRAFT;
                if (!IsUsingStepSpecial)
                {
                    rowNew[OFM.DM_OFM_DOCUMENT_COLUMN.JOB_TRAN_ID] = OFM.DM_OFM_DOCUMENT;
                    // The employee's step configuration for this document type can return up to
                    // three tables. The first row of each present, non-empty table supplies one
                    // default, and an absent or empty table leaves that column untouched.
                    DataSet step_config_document_public_default = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, OFM.DM_OFM_DOCUMENT, this.GARRERIAMain.UserInfo.EmployeeId, "", null, FunctionCollection.GetAll);
                    if (step_config_document_public_default.Tables.IndexOf(HRMTables.V_JOB_TRAN_CONFIRM_STEP_CONFIG_EMPLOYEE) >= 0)
                    {
                        if (step_config_document_public_default.Tables[HRMTables.V_JOB_TRAN_CONFIRM_STEP_CONFIG_EMPLOYEE].Rows.Count > 0)
                        {
                            rowNew[OFM.DM_OFM_DOCUMENT_COLUMN.STEP_ID] = step_config_document_public_default.Tables[HRMTables.V_JOB_TRAN_CONFIRM_STEP_CONFIG_EMPLOYEE].Rows[0][OFM.DM_OFM_DOCUMENT_COLUMN.STEP_ID];
                            // cr_active is set to 1 only when a step id was found.
                            rowNew[OFM.DM_OFM_DOCUMENT_COLUMN.CR_ACTIVE] = 1;
                        }
                    }
                    if (step_config_document_public_default.Tables.IndexOf(HRMTables.V_JOB_TRAN_CONFIRM_STEP_CONFIG_REV) >= 0)
                    {
                        if (step_config_document_public_default.Tables[HRMTables.V_JOB_TRAN_CONFIRM_STEP_CONFIG_REV].Rows.Count > 0)
                        {
                            // The reviewer comes from the first row's EMPLOYEE_ID of the review
                            // configuration.
                            rowNew[OFM.DM_OFM_DOCUMENT_COLUMN.USER_ORDER_UPDATES] = step_config_document_public_default.Tables[HRMTables.V_JOB_TRAN_CONFIRM_STEP_CONFIG_REV].Rows[0][OFM.DM_OFM_DOCUMENT_COLUMN.EMPLOYEE_ID];
                        }
                    }
                    if (step_config_document_public_default.Tables.IndexOf(HRMTables.V_DEPARTMENT_CEO_APPROVE_FOR_MANAGER) >= 0)
                    {
                        if (step_config_document_public_default.Tables[HRMTables.V_DEPARTMENT_CEO_APPROVE_FOR_MANAGER].Rows.Count > 0)
                        {
                            // The approver comes from the first row's EMPLOYEE_ID of the
                            // department approver table.
                            rowNew[OFM.DM_OFM_DOCUMENT_COLUMN.EMPLOYEE_ID_APPROVE] = step_config_document_public_default.Tables[HRMTables.V_DEPARTMENT_CEO_APPROVE_FOR_MANAGER].Rows[0][OFM.DM_OFM_DOCUMENT_COLUMN.EMPLOYEE_ID];
                        }
                    }
                }
            }
            else
            {
                rowNew[OFM.DM_OFM_DOCUMENT_COLUMN.STATUS] = Job_Tran_Status.APPROVED;
            }
            return rowNew;
        }
        public override void SetRole()
        {
            base.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_OFM_DOCUMENT_PUBLIC;
        }
        public override void CheckBusinessRules()
        {
            // IsCheckId is set before the base rules run so the base check sees it.
            this.IsCheckId = true;
            base.CheckBusinessRules();
            foreach (DataRow dr in this.DataTable.Rows)
            {
                // Only modified rows whose id equals Doucment_Pb_Id get a new id. Added, unchanged
                // and other modified rows keep theirs.
                if (dr.RowState == DataRowState.Modified)
                {
                    if (dr[OFM.DM_OFM_DOCUMENT_COLUMN.DOUCMENT_PB_ID].ToString() == Doucment_Pb_Id)
                    {
                        string date_key = DateTime.Now.ToString("yyyy") + DateTime.Now.ToString("ddMMyyyy") + DateTime.Now.ToString("HHmmssfff");
                        // The new id is the key from GetPr_key, left-padded with zeros to 10
                        // characters. After it come the four-digit year, eight digits of day,
                        // month and year, and nine digits of time with milliseconds. A key of up
                        // to 10 digits therefore yields a 31-character id, such as 0000000042
                        // followed by 21 timestamp digits.
                        dr[OFM.DM_OFM_DOCUMENT_COLUMN.DOUCMENT_PB_ID] = (Functions.GetPr_key(date_key, this.GARRERIAMain) + "").PadLeft(10, '0') + DateTime.Now.ToString("yyyy") + DateTime.Now.ToString("ddMMyyyy") + DateTime.Now.ToString("HHmmssfff");
                    }
                } 
            }
        }
        /// <summary>
        /// Builds the document email template from the row's public document id and passes it with
        /// both rows and the template id to the shared step mailer. The remaining arguments are
        /// null and false.
        /// </summary>
        public void SendEmailStep(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            GARRERIA.HRMBusiness.TempHtml.TemplateHtm templateHtm = new GARRERIA.HRMBusiness.TempHtml.Rpt_Email_Ofm_Document(this.GARRERIAMain, this.TableName, Row[OFM.V_OFM_DOCUMENT_PUBLIC_COLUMN.DOUCMENT_PB_ID].ToString());
            Job_Tran_Config_Employee_Step.SendEmailStep(this.GARRERIAMain, RowTransfer, Row, templateHtm, TemplateId, null, null, false);
        }
        #endregion

        #region Function, Procedure
        /// <summary>
        /// Returns "M0" only for an empty string. A null id is not equal to the empty string here,
        /// so null returns the empty prefix and LoadData then applies no step restriction.
        /// </summary>
        private string Get_Step_Properties_Department()
        {
            if (string.Equals(this.Doucment_Pb_Id, string.Empty))
            {
                return "M0";
            }
            return "";
        }
        /// <summary>
        /// Reads by id from the object's own table name, not from the view that the other loaders
        /// use. The table is cleared first so only the matching rows remain.
        /// </summary>
        public void LoadDataBtPbId()
        {
            string sql_string = "select * from " + this.TableName + " where doucment_pb_id = @doucment_pb_id";
            if (this.DataTable.Rows.Count > 0)
            {
                this.DataTable.Clear();
            }
            DbCommand dbc = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql_string);
            this.GARRERIAMain.DbMain.AddInParameter(dbc, OFM.DM_OFM_DOCUMENT_COLUMN.DOUCMENT_PB_ID, DbType.String, this.Doucment_Pb_Id);
            this.GARRERIAMain.DbMain.LoadDataSet(dbc, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Reads from the public-document view by FR_KEY into the same DataTable. It clears the
        /// earlier rows first, in the same way as LoadDataBtPbId.
        /// </summary>
        public void LoadDataByFrKey()
        {
            string sql_string = @"select * from v_ofm_document_public where FR_KEY = @FR_KEY";
            if (this.DataTable.Rows.Count > 0)
            {
                this.DataTable.Clear();
            }
            DbCommand dbc = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql_string);
            this.GARRERIAMain.DbMain.AddInParameter(dbc, OFM.DM_OFM_DOCUMENT_COLUMN.FR_KEY, DbType.String, this.FR_KEY);
            this.GARRERIAMain.DbMain.LoadDataSet(dbc, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        #endregion
    }
}
