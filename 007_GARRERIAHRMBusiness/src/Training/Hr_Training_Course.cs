/*
 * Hr_Training_Course reads and writes HR_TRAINING_COURSE rows through ObjectBase. It builds
 * Oracle-style SQL by string concatenation with bind parameters and fills the DataSet table named
 * TableName. Public fields such as Document_ID, Status_Tran, Tran_No, Start, End, SHOW_PR,
 * Step_Employee_Id, listPrKey and employee_id are filters that are read only when a load method
 * runs, so they must be set before LoadData or LoadDataStep is called. LoadData, LoadDataByID and
 * LoadEmptyData end in LoadOtherDm, which adds lookup tables to the same DataSet once each. Static
 * helpers read one column by TRAN_NO, and the two send methods message enrolled employees and
 * record IS_MSG_ZALO through Hr_Training_Employee_Main.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System.Data.Common;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.Question;
using GARRERIA.ShareBusiness.HR;
using RalsaTia;

namespace GARRERIA.HRMBusiness.Training
{
    /// <summary>
    /// Summary description for Hr_Training_Course.
    /// </summary>
    public partial class Hr_Training_Course : ObjectBase
    {
        /// <summary>
        /// Transaction type that AddNew copies into TRAN_TYPE of each new row. The queries join
        /// TRAN_TYPE to HR_TRAINING_PLAN.TRAN_NO, so this value ties a new course to a plan. It
        /// stays empty until SetTranId is called.
        /// </summary>
        string tran_id = "";
        /// <summary>
        /// Date range filter. Each load applies it only when both values are later than
        /// DateTime(1,1,1), their default, so setting just one has no effect. LoadData tests
        /// START_DATE BETWEEN Start and End. LoadDataStep tests START_DATE &gt;= Start and END_DATE
        /// &lt;= End. LoadDataByDate uses Start alone as the END_DATE day.
        /// </summary>
        public DateTime Start, End;
        /// <summary>
        /// When non-empty, LoadData and buildCmdTran add STATUS_TRAN = :STATUS_TRAN. The parameter
        /// is bound whether or not the clause is present.
        /// </summary>
        public string Status_Tran;
        /// <summary>
        /// When non-empty, LoadData and buildCmdTran add DOCUMENT_ID = :DOCUMENT_ID to their
        /// queries.
        /// </summary>
        public string Document_ID;
        public string error;
        /// <summary>
        /// AddNew copies this into JOB_TRAN_ID and passes it to
        /// Job_Tran_Config_Employee_Step.GetManager when isGetManager is set.
        /// </summary>
        public string Job_Tran_Id;
        /// <summary>
        /// Employee filter for LoadDataStep. It narrows the deleted-enrollment check through
        /// buildCmdStep. When listPrKey is empty, it also keeps only courses whose step list,
        /// lecturer, owner or step column matches it.
        /// </summary>
        public string Step_Employee_Id;
        /// <summary>
        /// buildCmdPrKey binds this as :listPrKey and compares it to
        /// Pr_Daily_Synthetic.EMPLOYEE_ID. When it is set, LoadDataStep skips the IsManage, step,
        /// date and organization filters.
        /// </summary>
        public string listPrKey;
        /// <summary>
        /// When non-empty, LoadDataStep keeps only courses whose EMPLOYEE_ID equals it.
        /// </summary>
        public string employee_id;
        /// <summary>
        /// In LoadDataStep, with listPrKey empty, hides courses whose status is WITHDRAW or DRAFT.
        /// </summary>
        public bool IsManage = false;
        /// <summary>
        /// When true, AddNew fills the employee, lecturer and exchange rate from the first row that
        /// GetManager returns.
        /// </summary>
        public bool isGetManager = false;
        /// <summary>
        /// When false, loads keep only courses whose plan organization is in
        /// UserInfo.ListPrOrganizationID. When true, that restriction is dropped.
        /// </summary>
        public bool SHOW_PR = false;
        /// <summary>
        /// When non-empty, LoadData adds TRAN_NO = :TRAN_NO.
        /// </summary>
        public string Tran_No;
        public string Pr_Organization;

        /// <summary>
        /// The base constructor sets the table names first. LoadData then runs before LoadFields
        /// and before any caller can set the filter fields, so the first load always uses default
        /// filters. Only Condittion and the organization clauses apply, plus the plan-organization
        /// restriction because SHOW_PR starts false. Callers that build a fresh object to edit one
        /// course, as Update_Number_Hr_Traning and Swicth_Status_Recruitment do, therefore see only
        /// the rows this default load returns.
        /// </summary>
        public Hr_Training_Course(GARRERIAMain ftsmain): base(ftsmain, "HR_TRAINING_COURSE")
		{
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// Load all fields. Create and add all fields in table HR_TRAINING_COURSE.
		/// </summary>
		public override void LoadFields()
		{
			// The collection is replaced rather than appended to, so a second call does not
			// register fields twice. Columns used elsewhere in this class, such as TRAN_TYPE and
			// RECRUITMENT_STATUS_ID, are not registered here.
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Int64, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_NO", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_DATE", DbType.DateTime, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COURSE_NAME", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_ORGANIZATION", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DEPARTMENT_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FLOW_TEMPLATE_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OBJECT_DESIRED_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MAX_EMP", DbType.Decimal, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SUM_EMP", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPARTMENT_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REQUIREMENT_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TITLE", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DIRECTORS", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS_CLASS_TYPE_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "KEY_WORD", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SYSTEM_IT", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DURATION_R_ORDER", DbType.Decimal, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DURATION_R_TIME", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FROM_DATE", DbType.DateTime, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TO_DATE", DbType.DateTime, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COSTS_FORECAST", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COSTS_REAL", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "START_DATE", DbType.DateTime, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "END_DATE", DbType.DateTime, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_APPROVED", DbType.Boolean, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SUPPLIER_NAME", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SUPPLIER_PERSON", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SUPPLIER_PHONE", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SUPPLIER_EMAIL", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TR_CITY", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCHANGE_RATE_CODE", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCHANGE_RATE_DESC", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LECTURER_FILE_NAME", DbType.String, true));//GV
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VERSION_USER", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMAIL_TEMPLATE_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LECTURER_PERSON", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS_TRAN", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CANCELLATION_NOTE", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VERSION_DATETIME", DbType.DateTime, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TR_PLACE", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LECTURER_EMAIL", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LECTURER_TELEPHONE", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REQUIREMENT_DESC", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BUDGET", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SOURCE_TYPE_CODE", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SOURCE_TYPE_DESC", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_MULTI", DbType.Boolean, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MASTER_ID", DbType.Int64, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REMARK", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Company_Code", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_TRAN_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DURATION_R", DbType.Decimal, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LECTURER_ID", DbType.String, true));//GV
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LECTURER_DESC", DbType.String, true));//GV
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Step_Employee_Id", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCHANGE_RATE_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAINING_CATEGORY_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_NAME", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS_TEXT", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SOURCE_TYPE_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LECTURER_FILE_ID", DbType.String, true));//GV
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SUPPLIER", DbType.Int32, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT", DbType.Decimal, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CustomField1", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CustomField2", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LEARNING_TYPE_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CustomField3", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CustomField4", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAINING_CATEGORY_NAME", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS_CLASS_TYPE_CODE", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS_CLASS_TYPE_DESC", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LECTURER_TYPE_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CustomField5", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CustomCombo1", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CustomCombo2", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CustomCombo3", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LEARNING_TYPE_CODE", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LEARNING_TYPE_DESC", DbType.String, true));
			// Each name in this list ends with a semicolon. Some entries are also registered
			// above, such as TRAN_NO and STATUS_TRAN, and others are not, such as TR_YEAR and
			// RECRUITMENT_STATUS_ID, so entries are not required to appear in FieldCollection.
			this.ExcludedFieldList = "TRAN_NO;TR_YEAR;ORGANIZATION_ID;VERSION_USER;VERSION_DATETIME;PR_ORGANIZATION;STATUS_ID;BUDGET;DEPARTMENT_ID;PR_DEPARTMENT_ID;FLOW_TEMPLATE_ID;OBJECT_DESIRED_ID;POSITION_ID;STATUS_TRAN;TITLE;DIRECTORS;KEY_WORD;RECRUITMENT_STATUS_ID;REQUIREMENT_ID;SYSTEM_IT;DURATION_R;DURATION_R_ORDER;DURATION_R_TIME;TR_PLACE;EXCHANGE_RATE_ID;DISCOUNT;COSTS_FORECAST;COSTS_REAL;IS_APPROVED;DOCUMENT_ID;SUPPLIER_TYPE;SUPPLIER;SUPPLIER_NAME;SUPPLIER_PERSON;SUPPLIER_PHONE;SUPPLIER_EMAIL;TR_CITY;NW_MEDIA;IS_URGENT;VIEWS_NO;JOINS_NO;CANCELLATION_NOTE;CANCELLATION_TIME;CANCELLATION_USER;EMAIL_TEMPLATE_ID;SMS_EMAIL_TEMPLATE_ID;REQUEST_NOTE;REQUEST_TIME;REQUEST_USER;START_DATE;END_DATE;TR_STATUS;TR_DATE;NA_D_PAY;IS_EVALUATE;QUOTE_IMMEDIATELY;PERIOD;EXEDUCATION_LEVEL;EREWARD;NOTICE_TEMPLATE_ID;SOURCE_TYPE_ID;STATUS_CLASS_TYPE_ID;LEARNING_TYPE_ID;LECTURER_TYPE_ID;LECTURER_FILE_ID;";
		}//end load fields

		/// <summary>
		/// Load other stype dropdownlist and lookup.
		/// </summary>
		public override void LoadOtherDm()
		{
			// When NoDanhmuc is true, every lookup table is skipped and the DataSet holds only the
			// course data.
			if (!this.NoDanhmuc)
			{
				// Each block checks the table name with IndexOf first, so a table loaded by an
				// earlier call is kept and not fetched again. LoadData, LoadDataByID and
				// LoadEmptyData all call this method, and DataTableCollection.Add throws
				// DuplicateNameException if a table with the same name is added twice.
				if (base.DataSet.Tables.IndexOf("DM_FLOW_TEMPLATE") < 0)
				{
					base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "DM_FLOW_TEMPLATE", "NAME");
				}
				if (base.DataSet.Tables.IndexOf("DM_EXCHANGE_RATE") < 0)
				{
                    base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "DM_EXCHANGE_RATE", "NAME");
				}
				if (base.DataSet.Tables.IndexOf("DM_POSITION") < 0)
				{
					base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "DM_POSITION", "NAME");
				}
                if (base.DataSet.Tables.IndexOf("DM_FLOW_TEMPLATE_CONFIG") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_FLOW_TEMPLATE_CONFIG", "FLOW_TEMPLATE_ID", "NAME");
                }
				if (base.DataSet.Tables.IndexOf("HR_LECTURER") < 0)
				{
					base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_LECTURER", "LECTURER_TYPE_ID", "NAME");
				}
				if (base.DataSet.Tables.IndexOf("HR_LECTURER_FILE") < 0)
				{
					base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_LECTURER_FILE", "LECTURER_ID", "NAME");
				}
				if (base.DataSet.Tables.IndexOf("HR_TRAINING_SUBJECT") < 0)
				{
					base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_TRAINING_SUBJECT", "SUBJECT_ID", "NAME");
				}
				if (base.DataSet.Tables.IndexOf("DM_TRAINING_PLACE") < 0)
				{
					base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_TRAINING_PLACE", "PLACE_ID", "NAME");
				}
                if (base.DataSet.Tables.IndexOf("DM_SUPPLIER") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "DM_SUPPLIER", "NAME");
                }
                if (base.DataSet.Tables.IndexOf("HR_TRAINING_PLAN") < 0)
                {
                    // HR_TRAINING_PLAN is loaded with TRAN_NO as the key and TRAN_NO_NAME for
                    // display, the same columns LoadData reaches through its TRAN_TYPE join.
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_TRAINING_PLAN", "TRAN_NO", "TRAN_NO_NAME");
                }
                if (base.DataSet.Tables.IndexOf("HR_STATUS") < 0)
                {
                    // Tables built in code are added directly. On a later call the IndexOf guard
                    // only finds such a table if the returned DataTable carries exactly the name
                    // checked here, HR_STATUS. The same holds for DM_CONTENT_TYPE,
                    // DM_QUESTION_GROUP and the HR_ tables added further down.
                    base.DataSet.Tables.Add(Status_Training.GetTrainingStatus(base.GARRERIAMain));
                }
				if (base.DataSet.Tables.IndexOf("DM_CONTENT_TYPE") < 0)
				{
                    base.DataSet.Tables.Add(Dm_Content_Type.Content_Type(base.GARRERIAMain));
				}
				if (base.DataSet.Tables.IndexOf("DM_PARAMETER_DATA") < 0)
				{
					// Reads parameter values only for masters whose REF_CODE is HR_TRAINING. nvl
					// turns a null REF_CODE into '_', so masters without a code never match. The
					// result is filled under the name DM_PARAMETER_DATA, so the guard above finds
					// it next time.
					string commandDm = "SELECT * FROM DM_PARAMETER_DATA WHERE PARAMETER_ID IN (SELECT PARAMETER_ID FROM DM_PARAMETER_MASTER WHERE nvl(REF_CODE,'_')='HR_TRAINING')";
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(commandDm), base.DataSet, "DM_PARAMETER_DATA");
                }
                if (base.DataSet.Tables.IndexOf("DM_QUESTION_GROUP") < 0)
                {
                    base.DataSet.Tables.Add(Dm_Question_Group.DM_QUESTION_GROUP(base.GARRERIAMain));
                }
                if (base.DataSet.Tables.IndexOf("DM_REQUIREMENT_TYPE") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_REQUIREMENT_TYPE", "REQUIREMENT_CODE", "NAME");
                }
				if (base.DataSet.Tables.IndexOf("HR_TRAINING_EVALUATE_SUBJECT") < 0)
				{
					base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_TRAINING_EVALUATE_SUBJECT", "CODE", "NAME");
				}
				if (base.DataSet.Tables.IndexOf("HR_TRAINING_EVALUATE") < 0)
				{
					base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_TRAINING_EVALUATE", "CODE", "NAME");
				}
				if (base.DataSet.Tables.IndexOf("DM_TRAINING_LEVEL") < 0)
				{
					base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_TRAINING_LEVEL", "LEVEL_ID", "NAME");
				}
				if (base.DataSet.Tables.IndexOf("DM_TRAINING_FORM") < 0)
				{
					base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_TRAINING_FORM", "FORM_ID", "NAME");
				}
                if (base.DataSet.Tables.IndexOf("HR_COSTS_TYPE") < 0)
                {
                    base.DataSet.Tables.Add(Training_Costs_Type.GetTraining_Source_Type(base.GARRERIAMain));
                }
                if (base.DataSet.Tables.IndexOf("HR_LEARNING_MODE") < 0)
                {
                    base.DataSet.Tables.Add(Training_Learning_Mode.GetEmpLearning_Mode(base.GARRERIAMain));
                }
                if (base.DataSet.Tables.IndexOf("HR_LECTURER_TYPE") < 0)
                {
                    base.DataSet.Tables.Add(Training_Lecturer_Type.GetEmpLecturer_Type(base.GARRERIAMain));
                }
                if (base.DataSet.Tables.IndexOf("HR_STATUS_CLASS_TYPE") < 0)
                {
                    base.DataSet.Tables.Add(Training_Status_Class_Type.GetEmpLearning_Mode(base.GARRERIAMain));
                }
                if (base.DataSet.Tables.IndexOf("HR_TRAINING_CATEGORY") < 0)
                {
                    base.DataSet.Tables.Add(Training_Category.Get_Training_Categoty(base.GARRERIAMain));
                }
                if (base.DataSet.Tables.IndexOf("DM_TRAINING_GROUP") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_TRAINING_GROUP", "GROUP_ID", "GROUP_NAME");
                }

				if (base.DataSet.Tables.IndexOf("HR_TRAINING_EVALUATE") < 0)
				{
					base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_TRAINING_EVALUATE", "CODE", "NAME");
				}
			}
		}//end load other dm

        /// <summary>
        /// Reloads seven lookup tables without the IndexOf checks that LoadOtherDm uses and without
        /// looking at NoDanhmuc, so the queries run on every call. Tables built in code, such as
        /// HR_STATUS, are not touched.
        /// </summary>
        public override void RefreshDm()
        {
            base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "DM_FLOW_TEMPLATE", "NAME");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_FLOW_TEMPLATE_CONFIG", "FLOW_TEMPLATE_CODE", "NAME");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_LECTURER", "LECTURER_TYPE_ID", "NAME");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_LECTURER_FILE", "LECTURER_ID", "NAME");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_TRAINING_SUBJECT", "SUBJECT_ID", "NAME");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_TRAINING_PLACE", "PLACE_ID", "NAME");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_TRAINING_PLAN", "TRAN_NO_NAME", "TRAN_TYPE");
        }

        /// <summary>
        /// Set the transaction type used for new rows.
        /// </summary>
        /// <param name="tranid"></param>
        public void SetTranId(string tranid)
        {
            // Must be called before AddNew. Otherwise new rows get an empty TRAN_TYPE and match no
            // plan in the HR_TRAINING_PLAN joins.
            this.tran_id = tranid;
        }

        /// <summary>
        /// Set security role.
        /// </summary>
        public override void SetRole()
	{
		// Binds this object to the CRUD_HR_TRAINING_COURSE permission function.
		this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_TRAINING_COURSE;
	}//end set role

        /// <summary>
        /// Create new row detail and add into current detail table.
        /// </summary>
        /// <returns></returns>
        public override DataRow AddNew()
        {
            // The base row is filled with defaults: status DRAFT; SUPPLIER, DISCOUNT and
            // DURATION_R set to zero; IS_APPROVED false; empty strings for the lecturer, template
            // and category fields; and the current user as EMPLOYEE_ID.
            DataRow r = base.AddNew();
            // TRAN_TYPE and JOB_TRAN_ID come from fields set earlier, by SetTranId and by the
            // caller, so both must be set before this call.
            r["TRAN_TYPE"] = this.tran_id;
            r["JOB_TRAN_ID"] = this.Job_Tran_Id;
            r["STATUS_TRAN"] = Status_Training.DRAFT;
            r["SOURCE_TYPE_ID"] = Training_Status_Class_Type.OPTIONAL;
            r["LEARNING_TYPE_ID"] = Training_Learning_Mode.ONLINE;
            r["LECTURER_TYPE_ID"] = Training_Lecturer_Type.INTERNAL;
            r["LECTURER_FILE_ID"] = string.Empty;
            r["SUPPLIER"] = 0;
            r["DISCOUNT"] = 0;
            // Each new row gets a fresh Guid, so two rows added in one session never share an
            // EXCHANGE_RATE_ID unless the manager branch below replaces it.
            r["EXCHANGE_RATE_ID"] = Guid.NewGuid();
            r["DURATION_R"] = 0;
            r["Step_Employee_Id"] = string.Empty;
            r["LECTURER_ID"] = string.Empty;
            r["LECTURER_DESC"] = string.Empty;
            r["CANCELLATION_NOTE"] = string.Empty;
            r["EMAIL_TEMPLATE_ID"] = string.Empty;
            r["TRAINING_CATEGORY_ID"] = string.Empty;
            // New courses start unapproved. LoadDataStep lists only courses whose IS_APPROVED is
            // 1, so a new course stays out of that list until it is approved.
            r["IS_APPROVED"] = false;
            r["EMPLOYEE_ID"] = this.GARRERIAMain.UserInfo.EmployeeId;
            // With isGetManager set, GetManager is asked for the job transaction and the current
            // user's employee id. Only the first row of its table named DataTable is used. When
            // that table is empty, the user defaults above stay. DURATION_R ends at zero in both
            // cases.
            if (isGetManager)
            {
                DataSet data = Job_Tran_Config_Employee_Step.GetManager(this.GARRERIAMain, Job_Tran_Id, this.GARRERIAMain.UserInfo.EmployeeId);

                if (data.Tables["DataTable"].Rows.Count > 0)
                {
                    DataRow managerRow = data.Tables["DataTable"].Rows[0];
                    r["EMPLOYEE_ID"] = managerRow["EMPLOYEE_ID"];
                    r["LECTURER_ID"] = managerRow["LECTURER_ID"];
                    r["LECTURER_DESC"] = managerRow["LECTURER_DESC"];
                    r["EXCHANGE_RATE_ID"] = managerRow["EXCHANGE_RATE_ID"];
                    r["DURATION_R"] = 0;
                }
            }
            return r;
        }

        /// <summary>
        /// Load empty data for new.
        /// </summary>
        public override void LoadEmptyData()
		{
			// WHERE 1=2 matches no row, so the query returns only the column schema. The DataTable
			// is created with every column and no data, ready for AddNew. The SQL uses
			// TableNameOrig, while the DataSet table is named TableName.
			string commandText = "SELECT * FROM " + base.TableNameOrig + " WHERE 1=2";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(commandText), base.DataSet, base.TableName);
			base.DataTable = base.DataSet.Tables[base.TableName];
			this.LoadOtherDm();
		}//end load empty data



        /// <summary>
        /// Load detail data.
        /// </summary>
        public override void LoadData()
        {
            // Joins the course to DM_TRAN_STATUS for STATUS_NAME, DM_EXCHANGE_RATE for
            // EXCHANGE_RATE_NAME, HR_LECTURER for LECTURER_NAME, and HR_TRAINING_PLAN on TRAN_TYPE
            // for TRAN_NO_NAME. All four are LEFT JOINs, so a course with no match keeps its row
            // and gets nulls in the added columns. With TableNameOrig equal to HR_TRAINING_COURSE,
            // the text reads SELECT DTS.STATUS_NAME, HR_TRAINING_COURSE.*, ... WHERE 1 = 1.
            string[] conds = new string[13];
            conds[0] = "SELECT DTS.STATUS_NAME, ";
            conds[1] = this.TableNameOrig;
            conds[2] = ".*, DER.EXCHANGE_RATE_NAME, HL.LECTURER_NAME, HTP.TRAN_NO_NAME FROM ";
            conds[3] = this.TableNameOrig;
            conds[4] = " LEFT JOIN DM_TRAN_STATUS DTS ON DTS.STATUS_CODE = ";
            conds[5] = this.TableNameOrig;
            conds[6] = ".STATUS_TRAN LEFT JOIN DM_EXCHANGE_RATE DER ON DER.EXCHANGE_RATE_ID = ";
            conds[7] = this.TableNameOrig;
            conds[8] = ".EXCHANGE_RATE_ID LEFT JOIN HR_LECTURER HL ON HL.LECTURER_ID = ";
            conds[9] = this.TableNameOrig;
            conds[10] = ".LECTURER_ID LEFT JOIN HR_TRAINING_PLAN HTP ON HTP.TRAN_NO = ";
            conds[11] = this.TableNameOrig;
            conds[12] = ".TRAN_TYPE WHERE 1 = 1";

            // WHERE 1 = 1 lets every later filter be appended as AND ... without tracking whether
            // it is the first condition.
            string query = string.Concat(conds);

            if (!string.IsNullOrEmpty(this.Document_ID))
            {
                // The table name is written out here instead of being taken from TableNameOrig, so
                // this clause resolves only while the two are the same.
                query += " AND HR_TRAINING_COURSE.DOCUMENT_ID = :DOCUMENT_ID";
            }

            if (!string.IsNullOrEmpty(this.Status_Tran))
            {
                query += " AND HR_TRAINING_COURSE.STATUS_TRAN = :STATUS_TRAN";
            }
            // Condittion is caller text inserted as it stands. Whether or not it is set, an
            // organization filter follows. It is GetOrganizationFilter when IsOrganizationFilter
            // is true; otherwise it is the two clauses that IdManager and OrgManager build from
            // the user's OrganizationID and UserID.
            if (this.Condittion.Length > 0)
            {
                if (IsOrganizationFilter)
                {
                    query = string.Concat(new string[] { query, " AND ", Condittion, " AND ", GetOrganizationFilter() });
                }
                else
                {
                    query = string.Concat(new string[]
                    {
                        query,
                        " AND ",
                        Condittion,
                        " AND ",
                        GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID),
                        " AND ",
                        GARRERIAMain.OrgManager.GetCodeValue(
                            TableNameOrig,
                            GARRERIAMain.UserInfo.OrganizationID,
                            GARRERIAMain.UserInfo.UserID)
                    });
                }
            }
            else
            {
                if (IsOrganizationFilter)
                {
                    query = string.Concat(query, " AND ", GetOrganizationFilter());
                }
                else
                {
                    query = string.Concat(new string[]
                    {
                        query,
                        " AND ",
                        GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID),
                        " AND ",
                        GARRERIAMain.OrgManager.GetCodeValue(
                            TableNameOrig,
                            GARRERIAMain.UserInfo.OrganizationID,
                            GARRERIAMain.UserInfo.UserID)
                    });
                }
            }
            if (!string.IsNullOrEmpty(this.Tran_No))
            {
                query = string.Concat(query, " AND ", TableNameOrig, ".TRAN_NO = :TRAN_NO");
            }
            // Both dates must be set. Functions.ParseDate formats them into the SQL text instead
            // of binding them. The range is closed at both ends, so a START_DATE equal to Start or
            // End matches.
            if (Start > new DateTime(1, 1, 1))
            {
                if (End > new DateTime(1, 1, 1))
                {
                    query = string.Concat(new string[]
                    {
                        query,
                        " AND START_DATE BETWEEN ",
                        Functions.ParseDate(Start),
                        " AND ",
                        Functions.ParseDate(End),
                        " "
                    });
                }
            }

            if (!string.IsNullOrEmpty(this.Document_ID))
            {
                query += " AND HR_TRAINING_COURSE.DOCUMENT_ID = :DOCUMENT_ID";
            }

            // With SHOW_PR false, only courses whose plan organization is in the user's list
            // remain. HTP comes from a LEFT JOIN, so a course with no plan has a null
            // HTP.ORGANIZATION_ID. Null IN (...) is never true, so such courses are dropped as
            // well. PopulateString turns ListPrOrganizationID into the list the IN needs.
            if (!this.SHOW_PR)
            {
                query = string.Concat(
                    query,
                    " AND HTP.ORGANIZATION_ID IN ",
                    GARRERIA.Base.Utilities.Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
            }

            // Sorting is added only when IdField is known. Otherwise the database decides the row
            // order.
            if (IdField.Length > 0)
            {
                query = string.Concat(query, " ORDER BY ", IdField);
            }

            // Clearing first stops rows from an earlier load from staying alongside the new
            // result.
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }

            // All three parameters are bound on every call, whether or not their clauses were
            // appended above.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "STATUS_TRAN", DbType.String, Status_Tran);
            GARRERIAMain.DbMain.AddInParameter(cmd, "DOCUMENT_ID", DbType.String, Document_ID);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_NO", DbType.String, Convert.ToString(Tran_No));
            GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, TableName);

            // STATUS_TEXT shows enrollment as SUM_EMP/MAX_EMP; for example, 12 and 30 give 12/30.
            // Each value goes through its text form and decimal before Int16. Convert.ToInt16
            // rounds half to even, so 12.5 shows as 12. A null column gives empty text, which
            // Convert.ToDecimal rejects with a FormatException. Both columns therefore need
            // numbers within the Int16 range in every row.
            foreach (DataRow row in DataSet.Tables[TableName].Rows)
            {
                int sumEmp = Convert.ToInt16(Convert.ToDecimal(row["SUM_EMP"].ToString()));
                int maxEmp = Convert.ToInt16(Convert.ToDecimal(row["MAX_EMP"].ToString()));
                row["STATUS_TEXT"] = string.Concat(sumEmp.ToString(), "/", maxEmp.ToString());
            }

            // Lookup tables are loaded after the course rows. Because of the IndexOf checks, only
            // missing tables are fetched.
            LoadOtherDm();
        }//end load data

        /// <summary>
        /// Adjusts the stored enrollment count of one course. A fresh object is built, and its
        /// constructor runs LoadData with default filters, so only courses visible to the current
        /// user by organization can be updated. For the matching TRAN_NO, the new SUM_EMP is old +
        /// countAdd + countDel: 10 enrolled with countAdd 3 and countDel -2 gives 11. UpdateData
        /// then saves the fresh object; this instance's own rows are not changed.
        /// </summary>
        public void Update_Number_Hr_Traning(string tran_no, int countAdd, int countDel)
        {
            try
            {
                Hr_Training_Course teple_Course = new Hr_Training_Course(GARRERIAMain);
                foreach (DataRow row in teple_Course.DataTable.Rows)
                {
                    if(Functions.Compare(row["TRAN_NO"].ToString() , tran_no))
                    {
                        // _data is the first row with this TRAN_NO. When TRAN_NO is unique, it is
                        // the same row as the loop row, so the sum is written back to the row it
                        // was read from.
                        var _data = teple_Course.DataTable.AsEnumerable().FirstOrDefault(r => Functions.Compare(r.Field<string>("TRAN_NO"), tran_no));

                        // countDel comes in as zero or less (the callers count one down per deleted row).
                        _data["SUM_EMP"] = Functions.AddDecimal(Functions.AddDecimal(Convert.ToDecimal(row["SUM_EMP"]), Convert.ToDecimal(countAdd)), Convert.ToDecimal(countDel));
                        _data.EndEdit();
                    }    
                }
                // UpdateData runs once after the loop, even when no row matched.
                teple_Course.UpdateData();
            }catch(Exception)
            {
                throw;
            }  
        }


        /// <summary>
        /// Load one course by its id field.
        /// </summary>
        /// <param name="idvalue"></param>
        public override void LoadDataByID(object idvalue)
        {
            // Reads one course by IdField, bound through BuildParameterName with IdFieldType. With
            // IdField PR_KEY, the WHERE part becomes HR_TRAINING_COURSE.PR_KEY = followed by the
            // built parameter name. Only DM_TRAN_STATUS is joined. Status_Tran, SHOW_PR and the
            // organization clauses are not applied, so the row is returned regardless of them.
            string[] parts = new string[11];
            parts[0] = "SELECT DTS.STATUS_NAME, ";
            parts[1] = base.TableNameOrig;
            parts[2] = ".* FROM ";
            parts[3] = base.TableNameOrig;
            parts[4] = " LEFT JOIN DM_TRAN_STATUS DTS ON DTS.STATUS_CODE = ";
            parts[5] = base.TableNameOrig;
            parts[6] = ".STATUS_TRAN WHERE HR_TRAINING_COURSE.";
            parts[7] = this.IdField;
            parts[8] = " = ";
            parts[9] = base.GARRERIAMain.BuildParameterName(this.IdField);
            parts[10] = " ";
            string commandText = string.Concat(parts);
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            DbCommand sqlCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
            base.GARRERIAMain.DbMain.AddInParameter(sqlCommand, this.IdField, base.IdFieldType, idvalue);
            base.GARRERIAMain.DbMain.LoadDataSet(sqlCommand, base.DataSet, base.TableName);
            // Unlike LoadData, this method points DataTable at the filled table before LoadOtherDm
            // runs.
            base.DataTable = base.DataSet.Tables[base.TableName];
            LoadOtherDm();
        }//end load data

		/// <summary>
		/// Check that every course that is not deleted has a name.
		/// </summary>
		public override void CheckBusinessRules()
		{
			// The base checks run first. Deleted rows are skipped because reading a field of a
			// deleted DataRow throws DeletedRowInaccessibleException. COURSE_NAME is trimmed, so a
			// name of only spaces fails, and so does a null, which ToString turns into empty text.
			// The first failing row stops the check with a GARRERIAException that carries the
			// table name, the column and 1.
			base.CheckBusinessRules();
			foreach (DataRow courseRow in base.DataTable.Rows)
			{
				if (courseRow.RowState != DataRowState.Deleted)
				{
					if (GARRERIA.Base.Utilities.Functions.Compare(courseRow["COURSE_NAME"].ToString().Trim(), string.Empty))
					{
						throw new GARRERIAException(null, "HR_TRAINING_COURSE.colREMARK.NotBlank", new object[] { this.TableName, "COURSE_NAME", 1 });
					}
				}
			}
		}//end check business rules


        #region TRAINING
        /// <summary>
        /// Get the name of a training course.
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="tran_no"></param>
        /// <returns></returns>
        public static string Get_Training_Course_Name(GARRERIAMain garreriaMain, string tran_no)
        {
            // Returns the name only when exactly one course has this TRAN_NO. No match and several
            // matches both give an empty string. No organization filter is applied.
            string query = "SELECT COURSE_NAME FROM HR_TRAINING_COURSE WHERE TRAN_NO = " + garreriaMain.BuildParameterName("TRAN_NO");
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(query);
            garreriaMain.DbMain.AddInParameter(cmd, "TRAN_NO", DbType.String, tran_no);
            DataTable data = garreriaMain.DbMain.LoadDataTable(cmd, "HR_TRAINING_COURSE");
            if (data.Rows.Count == 1)
            {
                return data.Rows[0]["COURSE_NAME"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Update status andidate recruitment
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="tran_no"></param>
        /// <param name="recruitment_status"></param>
        /// <returns></returns>
        public static void Swicth_Status_Recruitment(GARRERIAMain garreriaMain, string tran_no, string recruitment_status)
        {
            // Does nothing when either argument is empty. It builds a fresh object, so only rows
            // from that object's default constructor load are searched. The first row whose
            // trimmed TRAN_NO matches gets the new RECRUITMENT_STATUS_ID, the whole object is
            // saved with UpdateData, and the loop stops. When no row matches, nothing is saved.
            if (!Functions.Compare(tran_no, ""))
            {
                if (!Functions.Compare(recruitment_status, ""))
                {
                    Hr_Training_Course hr_ = new Hr_Training_Course(garreriaMain);

                    if (hr_.DataTable.Rows.Count > 0)
                    {
                        foreach (DataRow row in hr_.DataTable.Rows)
                        {
                            if (Functions.Compare(row["TRAN_NO"].ToString().Trim(), tran_no))
                            {
                                row["RECRUITMENT_STATUS_ID"] = recruitment_status;
                                row.EndEdit();
                                hr_.UpdateData();
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Check candidate recruitment
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="tran_no"></param>
        /// <returns></returns>
        public static string Check_RecruitmentStatus(GARRERIAMain garreriaMain, string tran_no)
        {
            // Follows the same single-row rule as Get_Training_Course_Name. One match returns
            // RECRUITMENT_STATUS_ID as text, with a null becoming empty text. Zero or several
            // matches return empty text.
            string query = "SELECT RECRUITMENT_STATUS_ID FROM HR_TRAINING_COURSE WHERE TRAN_NO = " + garreriaMain.BuildParameterName("TRAN_NO");
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(query);
            garreriaMain.DbMain.AddInParameter(cmd, "TRAN_NO", DbType.String, tran_no);
            DataTable data = garreriaMain.DbMain.LoadDataTable(cmd, "TABLE");
            if (data.Rows.Count == 1)
            {
                return data.Rows[0]["RECRUITMENT_STATUS_ID"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Get the start date of a course.
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="tran_no"></param>
        /// <returns></returns>
        public static string Check_Recruitment_StartDate(GARRERIAMain garreriaMain, string tran_no)
        {
            // Returns TRAN_DATE, not START_DATE, as DateTime.ToString text in the current culture.
            // A null date, no match and several matches all give an empty string.
            string query = "SELECT TRAN_DATE FROM HR_TRAINING_COURSE WHERE TRAN_NO = " + garreriaMain.BuildParameterName("TRAN_NO");
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(query);
            garreriaMain.DbMain.AddInParameter(cmd, "TRAN_NO", DbType.String, tran_no);
            DataTable data = garreriaMain.DbMain.LoadDataTable(cmd, "DATA");
            if (data.Rows.Count == 1)
            {
                return data.Rows[0]["TRAN_DATE"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Build the default column list
        /// </summary>
        private string buildCmdWhere()
        {
            // Column list for the inner query of LoadDataStep. The plan's ORGANIZATION_ID is
            // renamed PLAN_ORGANIZATION_ID so it does not clash with the course's own
            // ORGANIZATION_ID from .* and can be filtered by the outer query.
            return string.Concat(" ", this.TableNameOrig, ".*, DTS.STATUS_NAME, HTP.ORGANIZATION_ID AS PLAN_ORGANIZATION_ID");
        }//end build line command where

        /// <summary>
        /// Builds the inner SELECT over the course, with DM_TRAN_STATUS and HR_TRAINING_PLAN
        /// left-joined, followed by WHERE 1 = 1 and the Document_ID and Status_Tran clauses. An
        /// empty tran falls back to buildCmdWhere's column list, so buildCmdTran() gives SELECT
        /// HR_TRAINING_COURSE.*, DTS.STATUS_NAME, HTP.ORGANIZATION_ID AS PLAN_ORGANIZATION_ID FROM
        /// ... WHERE 1 = 1. SELECT is followed directly by tran, so tran must begin with a space,
        /// as buildCmdWhere's text does.
        /// </summary>
        private string buildCmdTran(string tran = "")
        {
            string query = string.Empty;
            if (!string.IsNullOrEmpty(this.Document_ID))
            {
                query += " AND HR_TRAINING_COURSE.DOCUMENT_ID = :DOCUMENT_ID";
            }

            if (!string.IsNullOrEmpty(this.Status_Tran))
            {
                query += " AND HR_TRAINING_COURSE.STATUS_TRAN = :STATUS_TRAN";
            }
            if (string.IsNullOrEmpty(tran))
            {
                tran = buildCmdWhere();
            }
            string[] sqlParts = new string[9];
            sqlParts[0] = "SELECT";
            sqlParts[1] = tran;
            sqlParts[2] = " FROM ";
            sqlParts[3] = this.TableNameOrig;
            sqlParts[4] = " LEFT JOIN DM_TRAN_STATUS DTS ON DTS.STATUS_CODE = ";
            sqlParts[5] = this.TableNameOrig;
            sqlParts[6] = ".STATUS_TRAN LEFT JOIN HR_TRAINING_PLAN HTP ON HTP.TRAN_NO = HR_TRAINING_COURSE.TRAN_TYPE WHERE 1 = 1";
            sqlParts[7] = query;
            sqlParts[8] = " ";
            return string.Concat(sqlParts);
        }//end build line command by

        /// <summary>
        /// Returns an empty string while Step_Employee_Id is empty, so callers can append the
        /// result unconditionally. With an empty step the column is unqualified; otherwise it is
        /// qualified with step, so buildCmdStep("HTE") gives AND HTE.Step_Employee_Id = followed by
        /// the built parameter name. The STEP_1 prefix applies only when no argument is passed.
        /// </summary>
        private string buildCmdStep(string step = "STEP_1")
        {
            if (!string.IsNullOrEmpty(this.Step_Employee_Id))
            {
                if (string.IsNullOrEmpty(step))
                {
                    return string.Concat(" AND Step_Employee_Id = ", base.GARRERIAMain.BuildParameterName("Step_Employee_Id"), " ");
                }
                string[] query = new string[5];
                query[0] = " AND ";
                query[1] = step;
                query[2] = ".Step_Employee_Id = ";
                query[3] = base.GARRERIAMain.BuildParameterName("Step_Employee_Id");
                query[4] = " ";
                return string.Concat(query);
            }
            return string.Empty;
        }//end build cmd step

        /// <summary>
        /// listPrKey is bound as one value and compared to EMPLOYEE_ID; it is not split into keys.
        /// nvl turns a null binding into '_', so a null never matches an employee.
        /// </summary>
        private string buildCmdPrKey()
        {
            if (!string.IsNullOrEmpty(this.listPrKey))
            {
                return string.Concat(" AND ", this.TableNameOrig, ".PR_KEY IN (SELECT Pr_Key FROM Pr_Daily_Synthetic WHERE EMPLOYEE_ID = nvl(:listPrKey,'_'))");
            }
            return string.Empty;
        }//end build line filter condition by step.


        /// <summary>
        /// Load the courses that are open for the current step.
        /// </summary>
		public void LoadDataStep()
        {
            // Lists courses still open for enrollment. The inner query from buildCmdTran is
            // wrapped as a derived table that is also named HR_TRAINING_COURSE, so the outer
            // conditions can reach its columns, EMP_COUNT and PLAN_ORGANIZATION_ID under the usual
            // table name. The outer WHERE then applies buildCmdPrKey, a free-seat check, an
            // end-date check, a REJECT exclusion, a matching plan, no deleted enrollment, valid
            // dates and approval.
            DbCommand cmdData = null;
            // EMP_COUNT counts enrollments with DELETED = 0, the same measure the seat check below
            // compares to MAX_EMP.
            string columns = buildCmdWhere() + ", (SELECT COUNT(1) FROM HR_TRAINING_EMPLOYEE HTE WHERE HTE.TRAN_NO = HR_TRAINING_COURSE.TRAN_NO AND HTE.DELETED = 0) AS EMP_COUNT";

            string[] parts = new string[33];
            parts[0] = "SELECT * FROM (";
            parts[1] = buildCmdTran(columns);
            parts[2] = ") HR_TRAINING_COURSE WHERE 1 = 1 ";
            parts[3] = buildCmdPrKey();
            // Seat check: active enrollments must be fewer than NVL(MAX_EMP, 0). With MAX_EMP 20,
            // a course with 19 active rows is listed and one with 20 is not. A null MAX_EMP counts
            // as 0, so such a course is never listed.
            parts[4] = " AND (SELECT COUNT(1) FROM HR_TRAINING_EMPLOYEE HTE WHERE HTE.TRAN_NO = ";
            parts[5] = this.TableNameOrig;
            parts[6] = ".TRAN_NO AND HTE.DELETED = 0) < NVL(";
            parts[7] = this.TableNameOrig;
            parts[8] = ".MAX_EMP, 0) AND NVL(";
            parts[9] = this.TableNameOrig;
            // A null END_DATE would count as today here, but the END_DATE IS NOT NULL test further
            // on removes such rows anyway. A course ending today is still listed because
            // TRUNC(SYSDATE) drops the time of day.
            parts[10] = ".END_DATE, SYSDATE) >= TRUNC(SYSDATE) AND NVL(";
            parts[11] = this.TableNameOrig;
            // NVL maps a null status to '_', so courses without a status pass the REJECT
            // exclusion.
            parts[12] = ".STATUS_TRAN, '_') <> '";
            parts[13] = Status_Training.REJECT;
            // EXISTS requires a plan whose TRAN_NO equals the course TRAN_TYPE and whose
            // organization equals the course's own ORGANIZATION_ID.
            parts[14] = "' AND EXISTS (SELECT 1 FROM HR_TRAINING_PLAN HTP WHERE HTP.TRAN_NO = ";
            parts[15] = this.TableNameOrig;
            parts[16] = ".TRAN_TYPE AND HTP.ORGANIZATION_ID = ";
            parts[17] = this.TableNameOrig;
            // NOT EXISTS drops any course that has a deleted enrollment row. With Step_Employee_Id
            // set, buildCmdStep limits this to that employee's deleted rows. With it empty, the
            // added clause is empty, so a deleted row of any employee hides the course.
            parts[18] = ".ORGANIZATION_ID) AND NOT EXISTS (SELECT 1 FROM HR_TRAINING_EMPLOYEE HTE WHERE HTE.TRAN_NO = ";
            parts[19] = this.TableNameOrig;
            parts[20] = ".TRAN_NO AND HTE.DELETED = 1";
            parts[21] = buildCmdStep("HTE");
            parts[22] = ") AND ";
            parts[23] = this.TableNameOrig;
            // Both dates must be present and in order, and IS_APPROVED must be 1, with a null
            // treated as 0.
            parts[24] = ".START_DATE IS NOT NULL AND ";
            parts[25] = this.TableNameOrig;
            parts[26] = ".END_DATE IS NOT NULL AND ";
            parts[27] = this.TableNameOrig;
            parts[28] = ".START_DATE <= ";
            parts[29] = this.TableNameOrig;
            parts[30] = ".END_DATE AND NVL(";
            parts[31] = this.TableNameOrig;
            parts[32] = ".IS_APPROVED, 0) = 1";
            string query = string.Concat(parts);

            if (!string.IsNullOrEmpty(employee_id))
            {
                query = string.Concat(query, " AND ", this.TableNameOrig, ".EMPLOYEE_ID = :EMPLOYEE_ID");
            }

            // The following filters apply only when listPrKey is empty. With listPrKey set, the
            // course keys from buildCmdPrKey take their place.
            if (String.IsNullOrEmpty(listPrKey))
            {
                if (IsManage)
                {
                    query = string.Concat(new string[]
                    {
                        query,
                        " AND ",
                        this.TableNameOrig,
                        ".STATUS_TRAN <> '",
                        Status_Training.WITHDRAW,
                        "' AND ",
                        this.TableNameOrig,
                        ".STATUS_TRAN <> '",
                        Status_Training.DRAFT,
                        "'"
                    });
                }
                // A course matches the step employee when its stored Step_Employee_Id contains the
                // id anywhere, or when the lecturer, owner or step column equals it. The LIKE
                // pattern is %id%, from the binding below, so an id E01 matches a stored list
                // E01;E02.
                if (!String.IsNullOrEmpty(Step_Employee_Id))
                {
                    query = string.Concat(new string[]
                    {
                        query,
                        " AND (NVL(HR_TRAINING_COURSE.Step_Employee_Id, '_') LIKE ",
                        base.GARRERIAMain.BuildParameterName("Job_Tran_Config_Employee_Step"),
                        " OR ",
                        this.TableNameOrig,
                        ".LECTURER_ID = ",
                        base.GARRERIAMain.BuildParameterName("Step_Employee_Id"),
                        " OR ",
                        this.TableNameOrig,
                        ".EMPLOYEE_ID = ",
                        base.GARRERIAMain.BuildParameterName("Step_Employee_Id"),
                        " OR ",
                        this.TableNameOrig,
                        ".Step_Employee_Id = ",
                        base.GARRERIAMain.BuildParameterName("Step_Employee_Id"),
                        ")"
                    });
                }
                // Here the dates are bound as :Start and :End, whereas LoadData writes them into
                // the text. START_DATE must be on or after Start and END_DATE on or before End, so
                // the whole course lies inside the range.
                if (Start > new DateTime(1, 1, 1))
                {
                    if (End > new DateTime(1, 1, 1))
                    {
                        query = string.Concat(new string[]
                        {
                            query,
                            " AND ",
                            this.TableNameOrig,
                            ".START_DATE >= :Start AND ",
                            this.TableNameOrig,
                            ".END_DATE <= :End"
                        });
                    }
                }
                if (!SHOW_PR)
                {
                    // Uses PLAN_ORGANIZATION_ID from the inner query, which is the plan's
                    // organization, so a course without a plan row is excluded, as in LoadData.
                    query = string.Concat(query, " AND HR_TRAINING_COURSE.PLAN_ORGANIZATION_ID IN ", GARRERIA.Base.Utilities.Functions.PopulateString(base.GARRERIAMain.UserInfo.ListPrOrganizationID));
                }
            }

            // Lists the newest start date first.
            query = string.Concat(query, " ORDER BY ", this.TableNameOrig, ".START_DATE DESC");
            cmdData = base.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // Every parameter is bound on each call. The LIKE parameter wraps Step_Employee_Id in
            // % signs, and Start and End are bound only when both are set.
            base.GARRERIAMain.DbMain.AddInParameter(cmdData, "EMPLOYEE_ID", DbType.String, employee_id);
            base.GARRERIAMain.DbMain.AddInParameter(cmdData, "listPrKey", DbType.String, listPrKey);
            base.GARRERIAMain.DbMain.AddInParameter(cmdData, "Job_Tran_Config_Employee_Step", DbType.String, string.Concat("%", Step_Employee_Id, "%"));
            base.GARRERIAMain.DbMain.AddInParameter(cmdData, "Step_Employee_Id", DbType.String, Step_Employee_Id);
            if (Start > new DateTime(1, 1, 1))
            {
                if (End > new DateTime(1, 1, 1))
                {
                    base.GARRERIAMain.DbMain.AddInParameter(cmdData, "Start", DbType.DateTime, Start);
                    base.GARRERIAMain.DbMain.AddInParameter(cmdData, "End", DbType.DateTime, End);
                }
            }
            base.GARRERIAMain.DbMain.AddInParameter(cmdData, "STATUS_TRAN", DbType.String, Status_Tran);
            base.GARRERIAMain.DbMain.AddInParameter(cmdData, "DOCUMENT_ID", DbType.String, Document_ID);
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            base.GARRERIAMain.DbMain.LoadDataSet(cmdData, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];

            // Both lookup tables are read fresh on every call rather than taken from the DataSet,
            // because LoadOtherDm is not run here.
            DataTable teple_category =  Training_Category.Get_Training_Categoty(base.GARRERIAMain);
            DataTable teple_lecturer_type = Training_Lecturer_Type.GetEmpLecturer_Type(base.GARRERIAMain);
            // For each row, STATUS_TEXT is built as SUM_EMP/MAX_EMP with the same conversion rules
            // as in LoadData. Then, when TRAINING_CATEGORY_ID or LECTURER_TYPE_ID is set, the
            // matching name is looked up by CODE. The code value is placed in quotes inside a
            // DataTable.Select filter, and a code with no match leaves the name column as loaded.
            foreach (DataRow row in base.DataTable.Rows)
            {
                int sumEmp = Convert.ToInt16(Convert.ToDecimal(row["SUM_EMP"].ToString()));
                int maxEmp = Convert.ToInt16(Convert.ToDecimal(row["MAX_EMP"].ToString()));
                row["STATUS_TEXT"] = string.Concat(sumEmp.ToString(), "/", maxEmp.ToString());
                if (!string.IsNullOrEmpty(row["TRAINING_CATEGORY_ID"].ToString()))
                {
                    var _data = teple_category.Select(string.Concat("CODE = '", row["TRAINING_CATEGORY_ID"].ToString(), "'")).FirstOrDefault();
                    if (_data != null)
                    {
                        row["TRAINING_CATEGORY_NAME"] = _data["NAME"];
                    }
                }
                if (!string.IsNullOrEmpty(row["LECTURER_TYPE_ID"].ToString()))
                {
                    var _data = teple_lecturer_type.Select(string.Concat("CODE = '", row["LECTURER_TYPE_ID"].ToString(), "'")).FirstOrDefault();
                    if (_data != null)
                    {
                        row["LECTURER_TYPE_ID_NAME"] = _data["NAME"];
                    }
                }

            }
        }//end load data step

        /// <summary>
        /// Reads one course by PR_KEY with no joins, filters or lookup tables, clearing earlier
        /// rows first and pointing DataTable at the result.
        /// </summary>
        public void LoadDataBy_PrKey(object idvalue)
        {
            string[] parts = new string[5];
            parts[0] = "SELECT ";
            parts[1] = this.TableNameOrig;
            parts[2] = ".* FROM ";
            parts[3] = this.TableNameOrig;
            parts[4] = " WHERE PR_KEY = :PR_KEY";
            string query = string.Concat(parts);
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            DbCommand cmdData = base.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            base.GARRERIAMain.DbMain.AddInParameter(cmdData, "PR_KEY", DbType.Int64, idvalue);
            base.GARRERIAMain.DbMain.LoadDataSet(cmdData, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
        }

        /// <summary>
        /// Merges every course that matches Tran_No into the first one and returns that row, or
        /// null when none match. TYPE TRAN_NO matches HR_TRAINING_COURSE.TRAN_NO. TYPE DOCUMENT_ID
        /// matches DOCUMENT_ID, with the same value bound as :TRAN_NO. Any other TYPE adds no
        /// WHERE, so every course is read and merged.
        /// </summary>
        public DataRow InfoTraining(string Tran_No, string TYPE)
        {
            DataTable data = new DataTable();
            DataRow result = null;

            string query = "SELECT HR_TRAINING_COURSE.*, HTP.TRAN_NO_NAME FROM HR_TRAINING_COURSE LEFT JOIN HR_TRAINING_PLAN HTP ON HTP.TRAN_NO = HR_TRAINING_COURSE.TRAN_TYPE";
            if (Functions.Compare(TYPE, "TRAN_NO"))
            {
                query = string.Concat(query, " WHERE HR_TRAINING_COURSE.TRAN_NO = :TRAN_NO");
            }
            else
            {
                if (Functions.Compare(TYPE, "DOCUMENT_ID"))
                {
                    query = string.Concat(query, " WHERE HR_TRAINING_COURSE.DOCUMENT_ID = :TRAN_NO");
                }
            }
            DbCommand cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            base.GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_NO", DbType.String, Tran_No);
            data = base.GARRERIAMain.DbMain.LoadDataTable(cmd, "HR_TRAINING_COURSE");

            if (data.Rows.Count > 0)
            {
                result = data.Rows[0];

                // The first pass handles the first row itself, so its REQUIREMENT_DESC and REMARK
                // are converted too. Line breaks become <br/>. \r\n is replaced before \n, so a
                // CRLF break yields one tag with no stray carriage return.
                foreach (DataRow dr in data.Rows)
                {
                    dr["REQUIREMENT_DESC"] = dr["REQUIREMENT_DESC"].ToString().Replace("\r\n", "<br/>").Replace("\n", "<br/>");
                    dr["REMARK"] = dr["REMARK"].ToString().Replace("\r\n", "<br/>").Replace("\n", "<br/>");

                    // For each non-DateTime column, a row's value is appended to the result after
                    // a comma and space, unless the result text already contains it. COURSE_NAME
                    // values Excel, Word, Excel give Excel, Word. The test is a substring match:
                    // Excel is skipped after Excel Advanced, and an empty value is never appended
                    // because IndexOf of an empty string is 0.
                    foreach (DataColumn col in data.Columns)
                    {
                        if (!Functions.Compare(col.DataType.Name, "DateTime"))
                        {
                            string colName = col.ColumnName;
                            if (result[colName].ToString().IndexOf(dr[colName].ToString()) == -1)
                            {
                                result[colName] = string.Concat(result[colName].ToString(), ", ", dr[colName].ToString());
                            }
                        }
                    }
                }

                // The merged row's dates become the earliest START_DATE and the latest END_DATE
                // over all rows. Field<DateTime> throws on a null, so every matched row needs both
                // dates.
                DataRow min = data.AsEnumerable().OrderBy(r => r.Field<DateTime>("START_DATE")).FirstOrDefault();
                DataRow max = data.AsEnumerable().OrderByDescending(r => r.Field<DateTime>("END_DATE")).FirstOrDefault();
                result["START_DATE"] = min["START_DATE"];
                result["END_DATE"] = max["END_DATE"];
            }
            return result;
        }

        /// <summary>
        /// Sends one message per enrolled employee. It returns 0 when none was sent, 1 when at
        /// least one was, and 2 when the join finds no enrolled employee. The query uses inner
        /// joins, so employees missing from HR_EMPLOYEE are not reached. The flags live in
        /// teple_Employee, the enrollment rows loaded for the same TRAN_NO, and are saved once
        /// after the loop.
        /// </summary>
        public int SendTrainingByZalo(string TRAN_NO, string ZALO_TEMPLATE_ID)
        {
            int success = 0;
            // Length of each generated access code, also shown to the employee as PARAM2.
            int value_length = 6;
            string query = "SELECT HTC.TRAN_NO, HTC.COURSE_NAME, HTC.FROM_DATE, HTC.TO_DATE, HTC.TR_PLACE, HE.EMPLOYEE_ID, HE.EMPLOYEE_NAME, HE.MOBILE_PHONE FROM HR_TRAINING_COURSE HTC INNER JOIN HR_TRAINING_EMPLOYEE HTE ON HTE.TRAN_NO = HTC.TRAN_NO INNER JOIN HR_EMPLOYEE HE ON HE.EMPLOYEE_ID = HTE.EMPLOYEE_ID WHERE HTC.TRAN_NO = :TRAN_NO";
            DbCommand cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_NO", DbType.String, TRAN_NO);
            DataTable teple = base.GARRERIAMain.DbMain.LoadDataTable(cmd, "DataTable");

            Hr_Training_Employee_Main teple_Employee = new Hr_Training_Employee_Main(base.GARRERIAMain, true, false)
            {
                Tran_No = TRAN_NO,
            };
            teple_Employee.LoadData();

            if (teple.Rows.Count>0)
            {
                // The button target is built from the system variable GARRERIA_ZALO_OA_WEBSITE_URL
                // with trailing slashes removed, followed by /certificate-courses/ and TRAN_NO. A
                // base with or without a final slash therefore yields exactly one slash. The
                // address is then wrapped into a mailto payload with body and subject parts.
                string urlString = GARRERIAMain.SystemVars["GARRERIA_ZALO_OA_WEBSITE_URL"].ToString();
                string url = string.Concat(urlString.TrimEnd('/'), "/certificate-courses/", TRAN_NO);
                string bodyString = string.Concat("mailto:;&body=", url, "&subject=training");
                Hr_Zalo_Oa hr_zalo_oa = new Hr_Zalo_Oa(GARRERIAMain);

                foreach (DataRow row in teple.Rows)
                {
                    string employeeId = row["EMPLOYEE_ID"].ToString();
                    // An employee who appears in the join but not in the enrollment rows of
                    // teple_Employee is skipped. IS_MSG_ZALO is set on this row after a send, so a
                    // second join row for the same employee is skipped too.
                    DataRow employeeRow = teple_Employee.DataTable.AsEnumerable().FirstOrDefault(r => Functions.Compare(r.Field<string>("EMPLOYEE_ID"), employeeId));
                    if (employeeRow != null)
                    {
                        // Only employees not yet messaged, with a non-empty phone that
                        // Functions.Is_Phone accepts, get a message.
                        if (!Convert.ToBoolean(employeeRow["IS_MSG_ZALO"]))
                        {
                            string phone = row["MOBILE_PHONE"].ToString();
                            if (!string.IsNullOrEmpty(phone))
                            {
                                if (Functions.Is_Phone(phone))
                                {
                                    string courseName = row["COURSE_NAME"].ToString();
                                    try
                                    {
                                        // A code is generated for each recipient. In the localized
                                        // text, PARAM1 becomes the code and PARAM2 the length, so
                                        // the default text reads Your access code is 482913 (6
                                        // characters).
                                        string accessCode = Pr_Employee_Salary_New.GenOtpSalry(GARRERIAMain, employeeId, value_length);
                                        string ContentGettingInTouch = GARRERIAMain.ResourceManager.GetLocalizedText("HR_TRAINING_COMPLETE.SEND_ZALO_ONLINE_MSZ", "Your access code is PARAM1 (PARAM2 characters).");
                                        if (ContentGettingInTouch.Contains("PARAM1"))
                                        {
                                            ContentGettingInTouch = ContentGettingInTouch.Replace("PARAM1", accessCode);
                                        }
                                        if (ContentGettingInTouch.Contains("PARAM2"))
                                        {
                                            ContentGettingInTouch = ContentGettingInTouch.Replace("PARAM2", value_length.ToString());
                                        }

                                        // The period reads as FROM_DATE and TO_DATE in dd/MM/yyyy
                                        // joined by a hyphen. A null date gives empty text that
                                        // Convert.ToDateTime rejects. That exception is caught
                                        // below and logged, and the employee is skipped.
                                        DateTime date = Convert.ToDateTime(row["FROM_DATE"].ToString());
                                        string fromText = date.ToString("dd/MM/yyyy");
                                        string separator = "-";
                                        date = Convert.ToDateTime(row["TO_DATE"].ToString());
                                        string TIME = string.Concat(fromText, separator, date.ToString("dd/MM/yyyy"));

                                        // The message holds a title with the course name and a
                                        // table of employee id, name, code text, period and, when
                                        // set, place. The labels come from localized resources
                                        // with English defaults.
                                        Elements elements = new Elements(string.Concat(GARRERIAMain.ResourceManager.GetLocalizedText("HR_TRAINING_COMPLETE.SEND_ZALO_ONLINE_TITILE", "Training course: "), courseName), ZaloLanguage.vi);
                                        elements.table.content.Add(new TableContent
                                        {
                                            key = GARRERIAMain.ResourceManager.GetLocalizedText("HR_TRAINING_COMPLETE.ZALO_EMPLOYEE_ID", "Employee ID"),
                                            value = row["EMPLOYEE_ID"].ToString()
                                        });
                                        elements.table.content.Add(new TableContent
                                        {
                                            key = GARRERIAMain.ResourceManager.GetLocalizedText("HR_TRAINING_COMPLETE.ZALO_EMPLOYEE_NAME", "Employee name"),
                                            value = row["EMPLOYEE_NAME"].ToString()
                                        });
                                        elements.table.content.Add(new TableContent
                                        {
                                            key = GARRERIAMain.ResourceManager.GetLocalizedText("HR_TRAINING_COMPLETE.ZALO_CODE", "Code"),
                                            value = ContentGettingInTouch
                                        });
                                        elements.table.content.Add(new TableContent
                                        {
                                            key = GARRERIAMain.ResourceManager.GetLocalizedText("HR_TRAINING_COMPLETE.ZALO_TIME", "Time"),
                                            value = TIME
                                        });
                                        if (!string.IsNullOrEmpty(row["TR_PLACE"].ToString()))
                                        {
                                            elements.table.content.Add(new TableContent
                                            {
                                                key = GARRERIAMain.ResourceManager.GetLocalizedText("HR_TRAINING_COMPLETE.ZALO_PLACE", "Place"),
                                                value = row["TR_PLACE"].ToString()
                                            });
                                        }

                                        ZaloParamType param = new ZaloParamType()
                                        {
                                            phone_send = phone,
                                            elements = elements,
                                            buttons = new List<Buttons>()
                                            {
                                                new Buttons
                                                {
                                                    title = GARRERIAMain.ResourceManager.GetLocalizedText("HR_TRAINING_COMPLETE.BUTTONS_TITLE", "Open"),
                                                    type = "OA.OPEN_URL",
                                                    payload = bodyString
                                                }
                                            }
                                        };

                                        // The success value and the flag change only after
                                        // SendMsgZalo returns. A send that throws leaves
                                        // IS_MSG_ZALO unset, so a later call tries that employee
                                        // again.
                                        hr_zalo_oa.SendMsgZalo(param);
                                        success = 1;
                                        employeeRow["IS_MSG_ZALO"] = 1;
                                    }
                                    catch (Exception ex)
                                    {
                                        // Error messages are cut to 1000 characters before
                                        // logging, and the loop continues with the next employee.
                                        String txtError = ex.Message;
                                        if (txtError.Length > 1000)
                                        {
                                            txtError = txtError.Substring(0, 1000);
                                        }
                                        Error_Log.Logging(this.GARRERIAMain, "SendTrainingByZalo", "HR_TRAINING", txtError);
                                    }
                                }
                            }
                        }
                    }
                }
                // All flags set in the loop are saved in one UpdateData call.
                teple_Employee.UpdateData();
            }
            else
            {
                // A result of 2 means the course has no enrolled employee joined to HR_EMPLOYEE. A
                // result of 0 means employees exist but none was sent a message.
                success = 2;
            }

            return success;
        }

        /// <summary>
        /// Load the enrolled employees of a course.
        /// </summary>
        /// <returns></returns>
        private DataTable getTrainingByTranNo(string tranNo)
        {
            // Uses the same course-and-employee join as SendTrainingByZalo, giving one row per
            // enrolled employee found in HR_EMPLOYEE.
            string query = "SELECT HTC.TRAN_NO, HTC.COURSE_NAME, HTC.FROM_DATE, HTC.TO_DATE, HTC.TR_PLACE, HE.EMPLOYEE_ID, HE.EMPLOYEE_NAME, HE.MOBILE_PHONE FROM HR_TRAINING_COURSE HTC INNER JOIN HR_TRAINING_EMPLOYEE HTE ON HTE.TRAN_NO = HTC.TRAN_NO INNER JOIN HR_EMPLOYEE HE ON HE.EMPLOYEE_ID = HTE.EMPLOYEE_ID WHERE HTC.TRAN_NO = :TRAN_NO";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_NO", DbType.String, tranNo);
            return GARRERIAMain.DbMain.LoadDataTable(cmd, "DataTable");
        }

        /// <summary>
        /// Template variant of SendTrainingByZalo with the same 0, 1 and 2 results. It works
        /// directly from the enrollment rows of Hr_Training_Employee_Main, so those rows must carry
        /// MOBILE_PHONE and EMPLOYEE_NAME. It sends data fields with ZALO_TEMPLATE_ID instead of a
        /// built message.
        /// </summary>
        public int SendTrainingByZaloZBS(string TRAN_NO, string ZALO_TEMPLATE_ID)
        {
            int success = 0;
            int value_length = 6;
            Hr_Training_Employee_Main teple_Employee = new Hr_Training_Employee_Main(base.GARRERIAMain, true, false)
            {
                Tran_No = TRAN_NO,
            };
            teple_Employee.LoadData();

            string tranNo = string.Empty;
            string resultCode = "SELECT PLATFORM_PHONE_FORCAST FROM TRAINING_PLATFORM_PREDICT WHERE TRAN_NO = :TRAN_NO ORDER BY VERSION_DATETIME";
            DbCommand getResultCode = GARRERIAMain.DbMain.GetSqlStringCommand(resultCode);
            GARRERIAMain.DbMain.AddInParameter(getResultCode, "TRAN_NO", DbType.String, TRAN_NO);

            // ExecuteScalar gives the first column of the first row, which here is the oldest
            // version by VERSION_DATETIME. With no row it returns null, ToString throws, and the
            // catch falls back to TRAN_NO. A stored null comes back as DBNull, whose text is
            // empty, so the comment is then empty.
            object data = GARRERIAMain.DbMain.ExecuteScalar(getResultCode);

            try
            {
                tranNo = data.ToString();
            }catch(Exception)
            {
                tranNo = TRAN_NO;
            }

            string url = string.Concat("https://training.example/dao-tao/phan-hoi/", TRAN_NO);

            if (teple_Employee.DataTable.Rows.Count > 0)
            {
                Hr_Zalo_Oa hr_zalo_oa = new Hr_Zalo_Oa(GARRERIAMain);
                // param and zaloText are created once and reused. Each send overwrites the phone,
                // code, employee fields, comment and button address before the call.
                ZaloParamType param = new ZaloParamType();
                ZaloParam zaloText = new ZaloParam();
                foreach (DataRow row in teple_Employee.DataTable.Rows)
                {
                    try
                    {
                        string employeeId = row["EMPLOYEE_ID"].ToString();
                        // Uses the same selection as SendTrainingByZalo: not yet messaged, with a
                        // non-empty phone that Is_Phone accepts.
                        if (!Convert.ToBoolean(row["IS_MSG_ZALO"]))
                        {
                            string phone = row["MOBILE_PHONE"].ToString();
                            if (!string.IsNullOrEmpty(phone))
                            {
                                if (Functions.Is_Phone(phone))
                                {
                                    string accessCode = Pr_Employee_Salary_New.GenOtpSalry(GARRERIAMain, employeeId, value_length);
                                    param.phone_send = phone;
                                    zaloText.code = accessCode;
                                    zaloText.employee_id = row["EMPLOYEE_ID"].ToString();
                                    zaloText.employee_name = row["EMPLOYEE_NAME"].ToString();
                                    zaloText.comment = tranNo;
                                    zaloText.url_button = url;
                                    // The flag is set only after the send returns. A failure is
                                    // caught and logged under the SendTrainingByZalo name, and the
                                    // next row is tried.
                                    hr_zalo_oa.SendMsgZalo(param, zaloText, ZALO_TEMPLATE_ID);
                                    success = 1;
                                    row["IS_MSG_ZALO"] = 1;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        String txtError = ex.Message;
                        if (txtError.Length > 1000)
                        {
                            txtError = txtError.Substring(0, 1000);
                        }
                        Error_Log.Logging(this.GARRERIAMain, "SendTrainingByZalo", "HR_TRAINING", txtError);
                    }
                }
                // Saves every flag set in the loop at once.
                teple_Employee.UpdateData();
            }
            else
            {
                success = 2;
            }

            return success;
        }

        /// <summary>
        /// Load the training courses that end on the given date.
        /// </summary>
        public void LoadDataByDate()
        {
            // Loads courses whose END_DATE falls on the same calendar day as Start. TRUNC removes
            // the time on both sides, so any time of day matches. End is not used and no
            // organization or other filter applies. DataTable is cleared but not re-pointed, and
            // LoadOtherDm is not run.
            string query = "SELECT * FROM HR_TRAINING_COURSE WHERE TRUNC(END_DATE) = TRUNC(:END_DATE)";

            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            DbCommand cmdData = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmdData, "END_DATE", DbType.DateTime, Start);
            GARRERIAMain.DbMain.LoadDataSet(cmdData, base.DataSet, base.TableName);
        }
        #endregion
    }
}//end namespace
