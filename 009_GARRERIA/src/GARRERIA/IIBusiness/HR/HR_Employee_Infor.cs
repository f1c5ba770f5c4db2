/*
 * Reads, validates and saves rows of the HR_EMPLOYEE_INFO table through the ObjectBase data-object
 * pattern, and offers static helpers that query or patch employee data directly. The constructors
 * choose a load mode: a raw SQL condition, a single employee id, or all rows with an optional
 * organization filter. LoadData, LoadFields and LoadOtherDm then fill the shared DataSet with the
 * employee table and its lookup tables. CheckBusinessRules walks added and modified rows,
 * normalizing names, deriving year of birth and composite address text, and throwing
 * GARRERIAException on rule failures. The Update_Start_Date family copies status, position and
 * contract data from movement and history tables into employee rows and saves them with
 * UpdateData.
 */
#pragma warning disable 1591

namespace GARRERIA.IIBusiness.HR
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Collections.Generic;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Business;
    using GARRERIA.Base.Utilities;
    using GARRERIA.Base.Security;
    using System.Data.SqlClient;
	
    /// <summary>
    /// Class Hr_Employee_Infor Table HR_EMPLOYEE_INFO
    /// </summary>
	public partial class Hr_Employee_Infor : ObjectBase
	{
        /// <summary>
        /// When true, the unconditioned branch of LoadData drops the organization filter even for a
        /// multi-organization user whose OrganizationID is not "0". The condition branch and the
        /// employee-id branch ignore it. Update_Start_Date sets it before loading, so its batch
        /// sees every employee and not only those of the current user's organization.
        /// </summary>
        public bool loadAllNoGetOrganizationFilter = false;
		/// <summary>
		/// Employee id that LoadData uses for its single-employee query when no condition is set;
		/// an empty value falls through to the all-rows branch. It also backs the EMPLOYEE_ID
		/// property, which reads this field and not the EMPLOYEE_ID column of the loaded row.
		/// </summary>
		private string employee_id = string.Empty;
        /// <summary>
        /// Copy of the GLOBAL_CODE system variable, filled only by the constructors that read it;
        /// the other constructors leave it as an empty string.
        /// </summary>
        private string global_code = string.Empty;
        /// <summary>
        /// Cache for the default employee status that AddNew writes into new rows. It starts empty,
        /// is fetched from Hr_Default_Values on the first AddNew, and is reused for later rows of
        /// the same instance while it stays non-empty.
        /// </summary>
        private string employee_status_default = string.Empty;
        /// <summary>
        /// When false, CheckBusinessRules skips the minimum-age test and the numeric tests on the
        /// identity district and commune codes. Name normalization, the duplicate identity check,
        /// year-of-birth derivation and address building still run. Update_Start_Date clears it
        /// before its batch save.
        /// </summary>
        public bool check_businessRule = true;

        /// <summary>
        /// Khởi tạo
        /// </summary>
        /// <param name="ftsmain">Đối tượng GARRERIAMain</param>
		public Hr_Employee_Infor(GARRERIAMain ftsmain) : base(ftsmain, "HR_EMPLOYEE_INFO")
        {
            // Reads GLOBAL_CODE and then loads data before building the field list. The id field
            // is still empty here, so LoadData loads by any condition the base already holds, or
            // otherwise takes the all-rows branch.
            this.global_code = GARRERIAMain.SystemVars["GLOBAL_CODE"].ToString();
            this.LoadData();
            this.LoadFields();
		}
		
		/// <summary>
		/// Description : Khởi tạo
		/// </summary>
		public Hr_Employee_Infor(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "HR_EMPLOYEE_INFO")
		{
            this.global_code = GARRERIAMain.SystemVars["GLOBAL_CODE"].ToString();
            // isempty true skips the query and leaves the DataTable as the base provides it.
            // Update_Start_Date uses this form so it can set loadAllNoGetOrganizationFilter before
            // calling LoadData itself.
            if (!isempty)
			{
				this.LoadData();
			}
			this.LoadFields();		
		}
		/// <summary>
		/// Description : Khởi tạo
		/// </summary>
		public Hr_Employee_Infor(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "HR_EMPLOYEE_INFO", nodanhmuc)
		{
			// Same flow as the previous overload, but nodanhmuc is passed to the base and
			// GLOBAL_CODE is not read. LoadOtherDm skips all lookup tables when NoDanhmuc is set.
			if (!isempty)
			{
				this.LoadData();
			}
			this.LoadFields();		
		}
		/// <summary>
		/// Description : Khởi tạo
		/// </summary>
		public Hr_Employee_Infor(GARRERIAMain ftsmain, DataSet ds, string condition) : base(ftsmain, ds, "HR_EMPLOYEE_INFO")
		{
            this.global_code = GARRERIAMain.SystemVars["GLOBAL_CODE"].ToString();
            // The condition is pasted into LoadData's SQL right after WHERE, so it must be valid
            // SQL for HR_EMPLOYEE_INFO. A non-empty condition takes precedence over any employee
            // id.
            this.Condittion = condition;
			this.LoadFields();
			this.LoadData();
		}
		/// <summary>
		/// Description : Khởi tạo
		/// </summary>
		public Hr_Employee_Infor(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, string condition) : base(ftsmain, ds, nodanhmuc, "HR_EMPLOYEE_INFO")
		{
            // Works on a DataSet supplied by the caller, so the employee table and its lookup
            // tables end up in that DataSet and are shared with whatever else uses it. LoadOtherDm
            // adds only the lookup tables the DataSet does not already hold.
            this.global_code = GARRERIAMain.SystemVars["GLOBAL_CODE"].ToString();
            this.Condittion = condition;
			this.LoadFields();
			this.LoadData();
		}
		/// <summary>
		/// Description : Khởi tạo
		/// </summary>
		public Hr_Employee_Infor(GARRERIAMain ftsmain, bool nodanhmuc, string condition) : base(ftsmain, "HR_EMPLOYEE_INFO", nodanhmuc)
		{
            this.global_code = GARRERIAMain.SystemVars["GLOBAL_CODE"].ToString();
            // The REG_ALL branches of Update_Start_Date_Status_Employee and
            // Update_Start_Date_Position_Employee call this overload, passing their employee_id
            // string as the condition and true for nodanhmuc.
            this.Condittion = condition;
			this.LoadFields();
			this.LoadData();
		}
		/// <summary>
		/// Khởi tạo
		/// </summary>
		/// <param name="ftsmain"></param>
		/// <param name="employee_id"></param>
		public Hr_Employee_Infor(GARRERIAMain ftsmain, string employee_id) : base(ftsmain, "HR_EMPLOYEE_INFO")
		{
			// With an id set and no condition, LoadData queries this one employee through a bound
			// parameter. It appends a new default row when no stored row matches the id.
			this.employee_id = employee_id;
			this.LoadFields();
			this.LoadData();
		}

		/// <summary>
		/// Khởi tạo
		/// </summary>
		/// <param name="ftsmain"></param>
		/// <param name="employee_id"></param>
		/// <param name="nodanhmuc"></param>
		public Hr_Employee_Infor(GARRERIAMain ftsmain, string employee_id, bool nodanhmuc) : base(ftsmain, "HR_EMPLOYEE_INFO", nodanhmuc)
		{
            // The per-employee updaters below use this overload; nodanhmuc keeps the lookup tables
            // from being loaded for these short-lived instances.
            this.employee_id = employee_id;
			this.LoadFields();
			this.LoadData();
		}

		/// <summary>
		/// Khởi tạo
		/// </summary>
		/// <param name="ftsmain"></param>
		/// <param name="employee_id"></param>
		/// <param name="ds"></param>
		public Hr_Employee_Infor(GARRERIAMain ftsmain, string employee_id, DataSet ds) : base(ftsmain, ds, "HR_EMPLOYEE_INFO")
		{
            this.global_code = GARRERIAMain.SystemVars["GLOBAL_CODE"].ToString();
            // Loads one employee into a DataSet the caller already holds, so other objects built
            // over that DataSet see the same HR_EMPLOYEE_INFO table and lookups.
            this.employee_id = employee_id;
			this.LoadFields();
			this.LoadData();
		}

		/// <summary>
		/// Description : EMPLOYEE_NAME
		/// <list type="bullet">
		/// <item>
		/// <term>DataType</term>
		/// <description>String</description>
		/// </item>
		/// </list>
		/// </summary>
		public string EMPLOYEE_NAME
		{
			get
			{
				// Reads and writes only the first row. With an empty table the getter returns an
				// empty string and the setter does nothing, so setting a name before data is
				// loaded is silently lost. A null value is stored as an empty string.
				if (this.DataTable.Rows.Count > 0)
				{
					return TextUtils.ToString(this.GetValue(0, "EMPLOYEE_NAME"));
				}
				else
				{
					return string.Empty;
				}
			}
			set
			{
				if (this.DataTable.Rows.Count > 0)
				{
					this.SetValue(0, "EMPLOYEE_NAME", value != null ? value : string.Empty);
				}
			}
		}
		/// <summary>
		/// Description : EMPLOYEE_ID
		/// <list type="bullet">
		/// <item>
		/// <term>DataType</term>
		/// <description>string</description>
		/// </item>
		/// </list>
		/// </summary>
		public string EMPLOYEE_ID
		{
			get
			{
				// Returns the id field used for loading, not the EMPLOYEE_ID column of the loaded
				// row. A new value takes effect only on the next LoadData, and only when no
				// condition is set.
				return this.employee_id;
			}
			set
			{
				this.employee_id = value;
			}
		}
		#region LoadFields
		public override void LoadFields()
		{
			// Rebuilds the field metadata list from scratch on each call. Each column is
			// registered through FieldManager with its DbType, and EMPLOYEE_ID is the only one
			// passed true as the last argument. A column added to the table needs an entry here to
			// appear in FieldCollection.
			this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String, true));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "CANDIDATES_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "FIRST_NAME", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "LAST_NAME", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_NAME", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "GENDER", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "NATION", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "DOB", DbType.Date, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "YEAR_OF_BIRTH", DbType.Int32, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "MARITAL_STATUS", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "ABR", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "RELIGION_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "IDENTITY_NO", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "ISSUED_DATE", DbType.Date, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "ISSUED_PLACE", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "ISSUED_BY", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "NATIVE_LAND", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "PERMANENT_RESIDENCE", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "UPDATE_DATE", DbType.Date, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "CONTACT_ADDRESS", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "IMPORT_DATE", DbType.Date, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "PHONE", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "IDENTITY_COMMUNE_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "ENTRANCE_DATE", DbType.Date, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "EMAIL", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "IDENTITY_PROVINCE_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "PROVINCES_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "DISTRICT_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "TAX_REG_DATE", DbType.Date, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "APPROVED_DATE", DbType.Date, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "COMMUNES_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "FAMILY_PROVINCES_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "WORKING_END_DATE", DbType.Date, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "CONTRACT_DIRECTOR_START_DATE", DbType.Date, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "CONTRACT_DIRECTOR_END_DATE", DbType.Date, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "TRAINING_LEVEL", DbType.Date, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "PROBATION_START_DATE", DbType.Date, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "PROBATION_END_DATE", DbType.Date, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "IDENTITY_DISTRICT_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "RESIGN_DATE", DbType.Date, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "FAMILY_DISTRICT_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "FAMILY_COMMUNES_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "BANK_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "BANK_BRANCH", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "BANK_CARD_NO", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "SALARY_LEVEL", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "SALARY_RANGE", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "SN", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "TAX_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "TAX_INCOME_PAYER_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "TAX_REG_PLACE", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "BOOK_CODE", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "TECHNICAL_LEVEL", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "WORK_PERIOD_TYPE", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "CONNECTION_PERSON", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "CONNECTION_MOBILE", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "CONNECTION_ADDRESS", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "CONTACT_PROVINCES_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "WORKING_START_DATE", DbType.Date, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "DATE_OF_COMPANY_STARTING", DbType.Date, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "SOCIAL_INSURANCE_DATE", DbType.Date, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "DECISION_NO", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "CREATED_DT", DbType.Date, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "ACTIVE_DATE", DbType.Date, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "ENTRY_DATE", DbType.Date, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_STATUS", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "POSITION_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "ACCEPT_STATUS", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "PERSON_ADDRESS", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "LEGACY_PERSON", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "LEGACY_MOBILE", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "LEGACY_ADDRESS", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "MONTHLY_SALARY", DbType.Decimal, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "LEGACY_PROVINCES_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "URL_LINK", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "PAY_METHOD_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "OFFICE_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "PROFICIENCY_LEVEL", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "LABOUR_TYPE", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "SEX", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "INDENTITY_ADDRESS", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "WORKING_ADDRESS", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "IS_REGLAR_EMP", DbType.Int16, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "NATIVE_DISTRICT", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "NATIVE_PROVINCES", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "ETHNIC_GROUPS_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "NATIVE_PROVINCES_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "NATIVE_DISTRICT_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "NATIVE_COMMUNE_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "NATIVE_ADDRESS", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "CONTRACT_DISTRICT", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "CONTRACT_PROVINCES", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "APPROVED_BY", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "CONTRACT_PROVINCES_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "CONTRACT_DISTRICT_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "CONTRACT_COMMUNES_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "CONTRACT_ADDRESS", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "CLERICAL_LEVEL_ID", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "CONTRACT_DIRECTOR_NUM", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "REMARK", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "GLOBAL_CODE", DbType.String, false));
            this.FieldCollection.Add(((GARRERIAMain)this.GARRERIAMain).FieldManager.GetFieldInfo(this.TableName, "PR_ORGANIZATION_ID", DbType.String, false));
        }
		#endregion
		
		/// <summary>
		/// Description : LoadData
		/// </summary>
		public override void LoadData()
		{
			var sql = string.Empty;
			DbCommand dbCommand;
                
			// Three load modes in priority order: a raw condition, then a single employee id, then
			// all rows. Each branch clears the existing DataTable before filling, so rows from an
			// earlier load are not kept next to the new ones.
			if (this.Condittion != string.Empty)
			{
				sql = string.Format("SELECT * FROM {0}",this.TableName);
                if (((GARRERIAMain)this.GARRERIAMain).IsMultiOrganization)
                {
                    // A user whose OrganizationID is the string "0" gets the bare condition; any
                    // other user gets the condition ANDed with GetOrganizationFilter(). For
                    // example, a condition EMPLOYEE_STATUS = '1' becomes SELECT * FROM
                    // HR_EMPLOYEE_INFO WHERE EMPLOYEE_STATUS = '1' AND followed by the
                    // organization filter text.
                    if (((GARRERIAMain)this.GARRERIAMain).UserInfo.OrganizationID != "0")
                    {
                        sql = string.Format("{0} WHERE {1} AND {2}", sql, this.Condittion, this.GetOrganizationFilter());
                    }
                    else
                    {
                        sql = string.Format("{0} WHERE {1}", sql, this.Condittion);
                    }
                }
                else
                {
                    sql = string.Format("{0} WHERE {1}", sql, this.Condittion);
                }
				// Unlike the id branch, this branch adds no row when the condition matches
				// nothing, so the table can be left empty.
				dbCommand = ((GARRERIAMain)this.GARRERIAMain).DbMain.GetSqlStringCommand(sql);
				if (this.DataTable!=null)
				{
					this.DataTable.Clear();
				}
                ((GARRERIAMain)this.GARRERIAMain).DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
				// DataTable is pointed at the DataSet's table after the fill, because the fill may
				// have created that table on this first load.
				this.DataTable = this.DataSet.Tables[this.TableName];
			}
            else if (this.employee_id.Length > 0)
            {
                // The id is bound as a named parameter built by BuildParameterName, not
                // concatenated into the SQL text.
                string strsql = string.Format("SELECT * FROM {0} WHERE {1} = {2}", this.TableName, "EMPLOYEE_ID", ((GARRERIAMain)this.GARRERIAMain).BuildParameterName("EMPLOYEE_ID"));
                DbCommand dbCmd = ((GARRERIAMain)this.GARRERIAMain).DbMain.GetSqlStringCommand(strsql);
                ((GARRERIAMain)this.GARRERIAMain).DbMain.AddInParameter(dbCmd, "EMPLOYEE_ID", DbType.String, employee_id);
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                ((GARRERIAMain)this.GARRERIAMain).DbMain.LoadDataSet(dbCmd, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
                // When no stored row has this id, AddNew appends a fresh row whose EMPLOYEE_ID is
                // "0", not the requested id. Callers that test Rows.Count > 0 therefore see a row
                // after this branch whether or not the employee exists.
                if (this.DataTable.Rows.Count == 0)
                {
                    var nrow = this.AddNew();
                }
            }
			else
			{
				sql = string.Format("SELECT * FROM {0}", this.TableName);
                if (((GARRERIAMain)this.GARRERIAMain).IsMultiOrganization)
                {
                    // Without a filter the query still receives WHERE 1=1, so both paths end in a
                    // WHERE clause.
                    if (((GARRERIAMain)this.GARRERIAMain).UserInfo.OrganizationID != "0" && !this.loadAllNoGetOrganizationFilter)
                    {
                        sql = string.Format("{0} WHERE {1}", sql, GetOrganizationFilter());
                    }
                    else
                    {
                        sql = string.Format("{0} WHERE 1=1", sql);
                    }
                }
                else
                {
                    sql = string.Format("{0} WHERE 1=1", sql);
                }
				dbCommand = ((GARRERIAMain)this.GARRERIAMain).DbMain.GetSqlStringCommand(sql);
				if (this.DataTable!=null)
				{
					this.DataTable.Clear();
				}
                ((GARRERIAMain)this.GARRERIAMain).DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
				this.DataTable = this.DataSet.Tables[this.TableName];
			}
			// Lookup tables load after the employee rows in every branch; LoadOtherDm returns at
			// once when NoDanhmuc is set.
			this.LoadOtherDm();		
		}
		/// <summary>
		/// Description : LoadEmptyData
		/// </summary>
		public override void LoadEmptyData()
		{
			// Reloads the table through a query filtered on a fixed literal EMPLOYEE_ID instead of
			// a bound parameter. EMPLOYEE_ID then becomes the primary key, so Rows.Find can locate
			// rows by id.
			string strsql = string.Format("SELECT *  FROM {0} WHERE EMPLOYEE_ID = 'XXXXX'", this.TableName);
            DbCommand dbCmd = ((GARRERIAMain)this.GARRERIAMain).DbMain.GetSqlStringCommand(strsql);
			if (this.DataTable!=null)
			{
				this.DataTable.Clear();
			}
            ((GARRERIAMain)this.GARRERIAMain).DbMain.LoadDataSet(dbCmd, this.DataSet, this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["EMPLOYEE_ID"] };
			this.LoadOtherDm();
		}

		/// <summary>
		/// Description : SetRole
		/// </summary>
		public override void SetRole()
		{
            // Chooses which permission key governs this object: the CRUD key under the newer
            // security model, otherwise the legacy HR_EMPLOYEE_INFO function. Update_Start_Date
            // swaps in other keys before it retries a failed save.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_INFO;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_INFO;
            }
		}
		/// <summary>
		/// Description : CheckBusinessRules
		/// </summary>
		public override void CheckBusinessRules()
		{
			// Base rules run first. Each added or modified row is then normalized, validated and
			// given derived columns. The first failing rule throws GARRERIAException with the row
			// index i, so rows after the failing one are not processed in that call.
			base.CheckBusinessRules();
			// CONVERT_VN_TO_EN must convert to bool and MINIMUM_AGE to int, otherwise Convert
			// throws before any row is examined.
			bool convert_VN_to_EN = Convert.ToBoolean(((GARRERIAMain)this.GARRERIAMain).SystemVars["CONVERT_VN_TO_EN"]);
			int age = Convert.ToInt32(((GARRERIAMain)this.GARRERIAMain).SystemVars["MINIMUM_AGE"]);
            // The age limit uses the server's clock from Functions.GetDateTimeServer, read once
            // for the whole loop, not the client machine's clock.
            DateTime dtserver = Functions.GetDateTimeServer(this.GARRERIAMain);
            DataRow dr_exist = null;
            for (int i = 0; i < this.DataTable.Rows.Count; i++)
            {
                DataRow dr = this.DataTable.Rows[i];
                // Rows that are unchanged, deleted or detached are skipped, so rows loaded from
                // the database and left untouched are never revalidated here.
                if ((dr.RowState != DataRowState.Modified) && (dr.RowState != DataRowState.Added)) continue;
                //Chuẩn hóa họ tên
                if (dr.RowState == DataRowState.Added)
                {
                    // Normalization applies only to newly added rows; modified rows keep their
                    // name, name split and identity text exactly as entered. When CONVERT_VN_TO_EN
                    // is on, EMPLOYEE_NAME and ABR are trimmed and passed through
                    // Functions.CorrectFullName.
                    if (convert_VN_to_EN)
                    {
                        dr["EMPLOYEE_NAME"] = Functions.CorrectFullName(dr["EMPLOYEE_NAME"].ToString().Trim());
                        dr["ABR"] = Functions.CorrectFullName(dr["ABR"].ToString().Trim());
                    }
                    string vEmployee_Name = dr["EMPLOYEE_NAME"].ToString();
                    string vFirst_Name = string.Empty;
                    string vLast_Name = string.Empty;
                    // For added rows, FIRST_NAME and LAST_NAME are always rewritten from
                    // EMPLOYEE_NAME, so values typed into them directly are overwritten.
                    Functions.Split_First_Last_Name(vEmployee_Name, out vFirst_Name, out vLast_Name);
                    dr["FIRST_NAME"] = vFirst_Name;
                    dr["LAST_NAME"] = vLast_Name;
                    // Apostrophes are removed from the identity number and the two identity
                    // location codes. The duplicate check and the numeric checks below then see
                    // the stripped text.
                    dr["IDENTITY_NO"] = dr["IDENTITY_NO"].ToString().Replace("'", "");
                    dr["IDENTITY_DISTRICT_ID"] = dr["IDENTITY_DISTRICT_ID"].ToString().Replace("'", "");
                    dr["IDENTITY_COMMUNE_ID"] = dr["IDENTITY_COMMUNE_ID"].ToString().Replace("'", "");
                    dr.EndEdit();
                }
                //Identity_No Check Unique
                if (dr["IDENTITY_NO"].ToString() != string.Empty)
                {
                    // The duplicate lookup runs for every added or modified row with a non-empty
                    // IDENTITY_NO. The database path can return the row's own employee, and the
                    // EMPLOYEE_ID comparison below ignores that case, so an employee can keep
                    // their own number.
                    if (this.Check_Identity_No_Duplycate(dr["EMPLOYEE_ID"].ToString(), dr["IDENTITY_NO"].ToString(), out dr_exist))
                    {
                        if (dr_exist["EMPLOYEE_ID"].ToString() != dr["EMPLOYEE_ID"].ToString())
                        {
                            // The message joins: the localized IDENTITY_NO label, an opening
                            // bracket, the current employee id, the separator, the first column of
                            // the matching row (EMPLOYEE_ID when the match came from the database
                            // query), an apostrophe, the localized exists text and the number.
                            var message = string.Concat(new string[] {
                                    ((GARRERIAMain)this.GARRERIAMain).ResourceManager.GetLocalizedText("IDENTITY_NO", "HR"),
                                    "(",
                                    dr["EMPLOYEE_ID"].ToString(),
                                    Const.SEPERATE_CHAR,
                                    dr_exist[0].ToString(),
                                    "'",
                                    ((GARRERIAMain)this.GARRERIAMain).ResourceManager.GetLocalizedText("IDENTITY_NO_EXISTS", "HR"),
                                    dr["IDENTITY_NO"].ToString()
                                });
                            throw new GARRERIAException(null, "IDENTITY_NO_EXISTS", this.TableName, message, i);
                        }
                    }
                }
                // YEAR_OF_BIRTH is derived from DOB through its string form, taking the Year part.
                // A DOB that does not parse leaves YEAR_OF_BIRTH unchanged and raises no error.
                if (dr["DOB"] != null)
                {
                    if (dr["DOB"] != System.DBNull.Value)
                    {
                        DateTime tempDate;
                        if (DateTime.TryParse(dr["DOB"].ToString(), out tempDate))
                        {
                            dr["YEAR_OF_BIRTH"] = tempDate.Year;
                            dr.EndEdit();
                        }
                    }
                }
                // When the HR_DM_PROVINCES lookup is loaded with a single-column key, the row
                // found by this employee's PR_ORGANIZATION_ID supplies DECISION_NO. A non-empty
                // value there overwrites a different DECISION_NO on the employee. When that table
                // is absent from the DataSet, this step is skipped.
                if (this.DataSet.Tables["HR_DM_PROVINCES"] != null)
                {
                    if (this.DataSet.Tables["HR_DM_PROVINCES"].PrimaryKey.Length == 1)
                    {
                        DataRow drfind = this.DataSet.Tables["HR_DM_PROVINCES"].Rows.Find(dr["PR_ORGANIZATION_ID"].ToString());
                        if (drfind != null)
                        {
                            string vname = drfind["DECISION_NO"].ToString();
                            if (vname != string.Empty)
                            {
                                if (vname != dr["DECISION_NO"].ToString())
                                {
                                    dr["DECISION_NO"] = vname;
                                    dr.EndEdit();
                                }
                            }
                        }
                    }
                }
                
                if (this.check_businessRule)
                {
                    if (dr["DOB"].ToString() != string.Empty)
                    {
                        // The limit is the server date minus MINIMUM_AGE years, and a DOB later
                        // than the limit throws MINIMUM_AGE. With MINIMUM_AGE 18, a DOB exactly 18
                        // years before today passes because CompareTo returns 0, while a DOB one
                        // day later fails. Convert.ToDateTime needs DOB to hold a date value here.
                        DateTime dtNgaysinh_Min = dtserver.Date.AddYears(-age);
                        DateTime dtNgaysinh = Convert.ToDateTime(dr["DOB"]);
                        if (dtNgaysinh_Min.CompareTo(dtNgaysinh) < 0)
                        {
                            throw new GARRERIAException(null, "MINIMUM_AGE", this.TableName, "DOB", i);
                        }
                    }
                    // The identity district and commune codes must consist of digit characters
                    // only, as IsNumber tests. Both failures use the SYSTEM_DISTRICT_NOT_NUMBER
                    // key and differ only in the column name they report.
                    if (dr["IDENTITY_DISTRICT_ID"].ToString() != string.Empty)
                    {
                        if (!this.IsNumber(dr["IDENTITY_DISTRICT_ID"].ToString()))
                        {
                            throw new GARRERIAException(null, "SYSTEM_DISTRICT_NOT_NUMBER", this.TableName, "IDENTITY_DISTRICT_ID", i);
                        }
                    }
                    if (dr["IDENTITY_COMMUNE_ID"].ToString() != string.Empty)
                    {
                        if (!this.IsNumber(dr["IDENTITY_COMMUNE_ID"].ToString()))
                        {
                            throw new GARRERIAException(null, "SYSTEM_DISTRICT_NOT_NUMBER", this.TableName, "IDENTITY_COMMUNE_ID", i);
                        }
                    }
                }
                //UPDATE DATE NOT TIME
                if (dr["DATE_OF_COMPANY_STARTING"] != System.DBNull.Value)
                {
                    // Strips any time of day from DATE_OF_COMPANY_STARTING. When the stored value
                    // differs from its Date part it is replaced by that midnight value; otherwise
                    // the column is left as it is.
                    DateTime dtDataCreate = Convert.ToDateTime(dr["DATE_OF_COMPANY_STARTING"]);
                    if (dtDataCreate.Date.CompareTo(Convert.ToDateTime(dr["DATE_OF_COMPANY_STARTING"])) != 0)
                    {
                        dr["DATE_OF_COMPANY_STARTING"] = Convert.ToDateTime(dr["DATE_OF_COMPANY_STARTING"]).Date;
                        dr.EndEdit();
                    }
                }
                // The next blocks build composite address text, first for the native address and
                // then for the contract address. vDistrict collects the street text plus the first
                // piece of each lookup name, and vProvice collects the second piece. A lookup name
                // is split on Const.SEPERATE_CHAR and contributes only when the split yields at
                // least two pieces.
                string[] paramaters = new string[2];
                string vProvice = string.Empty;
                string vDistrict = string.Empty;
                //Native Address
                vDistrict = dr["NATIVE_ADDRESS"].ToString();
                // The text starts from the raw address. When the trimmed address is non-empty, it
                // becomes the trimmed text followed by the separator, ready for lookup pieces to
                // be appended.
                if (dr["NATIVE_ADDRESS"].ToString().Trim() != string.Empty)
                {
                    vDistrict = dr["NATIVE_ADDRESS"].ToString().Trim() + Const.SEPERATE_CHAR;
                }
                if (dr["NATIVE_COMMUNE_ID"].ToString().Trim() != string.Empty)
                {
                    // Get_Communes_Name returns the stored name with its separators replaced, so a
                    // name with no separator yields one piece and adds nothing. The pieces are
                    // appended in the order commune, district, province, and the province pieces
                    // carry no trailing separator.
                    paramaters = Functions.ParseStringbySymbol(Get_Communes_Name(dr["NATIVE_COMMUNE_ID"].ToString().Trim()), Const.SEPERATE_CHAR);
                    if (paramaters.Length > 1)
                    {
                        vDistrict = vDistrict + paramaters[0] + Const.SEPERATE_CHAR;
                        vProvice = vProvice + paramaters[1] + Const.SEPERATE_CHAR;
                    }
                }
                if (dr["NATIVE_DISTRICT_ID"].ToString().Trim() != string.Empty)
                {
                    paramaters = Functions.ParseStringbySymbol(Get_District_Name(dr["NATIVE_DISTRICT_ID"].ToString().Trim()), Const.SEPERATE_CHAR);
                    if (paramaters.Length > 1)
                    {
                        vDistrict = vDistrict + paramaters[0] + Const.SEPERATE_CHAR;
                        vProvice = vProvice + paramaters[1] + Const.SEPERATE_CHAR;
                    }
                }
                if (dr["NATIVE_PROVINCES_ID"].ToString().Trim() != string.Empty)
                {
                    paramaters = Functions.ParseStringbySymbol(Get_Provinces_Name(dr["NATIVE_PROVINCES_ID"].ToString().Trim()), Const.SEPERATE_CHAR);
                    if (paramaters.Length > 1)
                    {
                        vDistrict = vDistrict + paramaters[0];
                        vProvice = vProvice + paramaters[1];
                    }
                }
                // The text is written only when longer than 10 characters, so an empty or very
                // short result leaves the existing NATIVE_DISTRICT and NATIVE_PROVINCES values
                // alone. For example, with no address and no matching lookups vDistrict is empty
                // and nothing is written.
                if (vDistrict.Length > 10)
                {
                    dr["NATIVE_DISTRICT"] = vDistrict;
                }
                if (vProvice.Length > 10)
                {
                    dr["NATIVE_PROVINCES"] = vProvice;
                }
                // vProvice is reset and vDistrict reassigned from CONTRACT_ADDRESS, so pieces
                // gathered for the native address do not carry over into the contract text.
                vDistrict = dr["CONTRACT_ADDRESS"].ToString();
                vProvice = string.Empty;
                if (dr["CONTRACT_ADDRESS"].ToString().Trim() != string.Empty)
                {
                    vDistrict = dr["CONTRACT_ADDRESS"].ToString().Trim() + Const.SEPERATE_CHAR;
                }
                if (dr["CONTRACT_COMMUNES_ID"].ToString().Trim() != string.Empty)
                {
                    paramaters = Functions.ParseStringbySymbol(Get_Communes_Name(dr["CONTRACT_COMMUNES_ID"].ToString().Trim()), Const.SEPERATE_CHAR);
                    if (paramaters.Length > 1)
                    {
                        vDistrict = vDistrict + paramaters[0] + Const.SEPERATE_CHAR;
                        vProvice = vProvice + paramaters[1] + Const.SEPERATE_CHAR;
                    }
                }
                if (dr["CONTRACT_DISTRICT_ID"].ToString().Trim() != string.Empty)
                {
                    paramaters = Functions.ParseStringbySymbol(Get_District_Name(dr["CONTRACT_DISTRICT_ID"].ToString().Trim()), Const.SEPERATE_CHAR);
                    if (paramaters.Length > 1)
                    {
                        vDistrict = vDistrict + paramaters[0] + Const.SEPERATE_CHAR;
                        vProvice = vProvice + paramaters[1] + Const.SEPERATE_CHAR;
                    }
                }
                // This test uses the untrimmed province id; Get_Provinces_Name trims the id before
                // it queries.
                if (dr["CONTRACT_PROVINCES_ID"].ToString() != string.Empty)
                {
                    paramaters = Functions.ParseStringbySymbol(Get_Provinces_Name(dr["CONTRACT_PROVINCES_ID"].ToString()), Const.SEPERATE_CHAR);
                    if (paramaters.Length > 1)
                    {
                        vDistrict = vDistrict + paramaters[0];
                        vProvice = vProvice + paramaters[1];
                    }
                }
                // The same 10-character threshold as for the native address decides whether
                // CONTRACT_DISTRICT and CONTRACT_PROVINCES are overwritten.
                if (vDistrict.Length > 10)
                {
                    dr["CONTRACT_DISTRICT"] = vDistrict;
                }
                if (vProvice.Length > 10)
                {
                    dr["CONTRACT_PROVINCES"] = vProvice;
                }
            }
		}
		/// <summary>
		/// Description : AddNew
		/// </summary>
		/// <returns>DataRow</returns>
		public override DataRow AddNew()
		{
			// Starts from the base row and fills defaults. EMPLOYEE_ID is set to the string "0",
			// ACCEPT_STATUS to Approved, and EMPLOYEE_STATUS to the default status from
			// Hr_Default_Values. LoadData's id branch calls this when the requested employee is
			// not found.
			DataRow dr = base.AddNew();
			string default_employee_id = "0";
			dr["EMPLOYEE_ID"] = default_employee_id;
			dr["ACCEPT_STATUS"] = Hr_Employee_Accept_Status.Approved;
            // The default status is fetched once per instance and cached in
            // employee_status_default. An empty result is fetched again on the next AddNew.
            if (employee_status_default == String.Empty)
            {
                employee_status_default = Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain);
            }
            dr["EMPLOYEE_STATUS"] = employee_status_default;
			return dr;
		}

        /// <summary>
        /// Hàm cập nhật dữ liệu
        /// </summary>
        public override void UpdateData()
        {
            // Saving goes entirely through the base implementation; the static updaters below call
            // it after editing rows in memory.
            base.UpdateData();
        }

		/// <summary>
		/// Description : LoadOtherDm
		/// </summary>
		public override void LoadOtherDm()
		{
			// Each lookup table is loaded only when the DataSet lacks it, so tables already placed
			// there by another object are kept and repeated LoadData calls do not reload them.
			// With NoDanhmuc set nothing is loaded, and the DECISION_NO step in CheckBusinessRules
			// then depends on some other object having loaded HR_DM_PROVINCES.
			if (!this.NoDanhmuc)
			{
				if (this.DataSet.Tables.IndexOf("HR_DM_PROVINCES") < 0)
				{
					// Provinces, labour type, sex, ethnic groups, position, organization and
					// employee status use LoadLocalizedTable. District, communes, relatives type,
					// accept status, religion and nation use LoadTableByFilter, and the last three
					// pass LOOKUP instead of MAPPING. Bank branches use LoadTableByCommand with
					// BANK_ID as the extra argument.
					DataTable proTable = ((GARRERIAMain)this.GARRERIAMain).TableManager.LoadLocalizedTable(this.DataSet, "HR_DM_PROVINCES", "SELECT  * FROM HR_DM_PROVINCES", "MAPPING");
				}
				//danh mục huyện
				if (this.DataSet.Tables.IndexOf("HR_DM_DISTRICT") < 0)
				{
					DataTable proTable = ((GARRERIAMain)this.GARRERIAMain).TableManager.LoadTableByFilter(this.DataSet, "HR_DM_DISTRICT", "MAPPING");
				}
				if (this.DataSet.Tables.IndexOf("HR_DM_COMMUNES") < 0)
				{
					DataTable proTable = ((GARRERIAMain)this.GARRERIAMain).TableManager.LoadTableByFilter(this.DataSet, "HR_DM_COMMUNES", "MAPPING");
				}
				//Danh mục quan hệ gia đình
				if (this.DataSet.Tables.IndexOf("HR_DM_RELATIVES_TYPE") < 0)
				{
					((GARRERIAMain)this.GARRERIAMain).TableManager.LoadTableByFilter(this.DataSet, "HR_DM_RELATIVES_TYPE", "MAPPING");
				}
                if (this.DataSet.Tables.IndexOf("HR_DM_LABOUR_TYPE") < 0)
                {
                    ((GARRERIAMain)this.GARRERIAMain).TableManager.LoadLocalizedTable(this.DataSet, "HR_DM_LABOUR_TYPE", "SELECT * FROM HR_DM_LABOUR_TYPE ORDER BY LABOUR_TYPE_NAME", "MAPPING");
                }
                if (this.DataSet.Tables.IndexOf("HR_DM_SEX") < 0)
                {
                    DataTable sexTable = ((GARRERIAMain)this.GARRERIAMain).TableManager.LoadLocalizedTable(this.DataSet, "HR_DM_SEX", "SELECT * FROM HR_DM_SEX ORDER BY SEX_NAME", "MAPPING");
                }
                if (this.DataSet.Tables.IndexOf("HR_DM_ETHNIC_GROUPS") < 0)
                {
                    DataTable ethnicTable = ((GARRERIAMain)this.GARRERIAMain).TableManager.LoadLocalizedTable(this.DataSet, "HR_DM_ETHNIC_GROUPS", "SELECT * FROM HR_DM_ETHNIC_GROUPS ORDER BY ETHNIC_GROUPS_NAME", "MAPPING");
                }
				//ngân hàng
                if (this.DataSet.Tables.IndexOf("HR_DM_BANK_BRANCH") < 0)
                {
                    DataTable bankTable = ((GARRERIAMain)this.GARRERIAMain).TableManager.LoadTableByCommand(this.DataSet, "HR_DM_BANK_BRANCH", "SELECT * FROM HR_DM_BANK_BRANCH ORDER BY BANK_NAME", "MAPPING", "BANK_ID");
                }
                if (this.DataSet.Tables.IndexOf("HR_EMPLOYEE_ACCEPT_STATUS") < 0)
                {
                    DataTable acceptTable = ((GARRERIAMain)this.GARRERIAMain).TableManager.LoadTableByFilter(this.DataSet, "HR_EMPLOYEE_ACCEPT_STATUS", "LOOKUP");
                }
                if (this.DataSet.Tables.IndexOf("HR_DM_RELIGION") < 0)
                {
                    DataTable religionTable = ((GARRERIAMain)this.GARRERIAMain).TableManager.LoadTableByFilter(this.DataSet, "HR_DM_RELIGION", "LOOKUP");
                }
                if (this.DataSet.Tables.IndexOf("HR_DM_NATION") < 0)
                {
                    DataTable nationTable = ((GARRERIAMain)this.GARRERIAMain).TableManager.LoadTableByFilter(this.DataSet, "HR_DM_NATION", "LOOKUP");
                }
                if (this.DataSet.Tables.IndexOf("HR_DM_POSITION") < 0)
                {
                    // Position, organization and employee status pass 1=1 where the other
                    // LoadLocalizedTable calls pass a full SELECT statement.
                    DataTable positionTable = ((GARRERIAMain)this.GARRERIAMain).TableManager.LoadLocalizedTable(this.DataSet, "HR_DM_POSITION", "1=1", "MAPPING");
                }
                if (this.DataSet.Tables.IndexOf("HR_DM_ORGANIZATION") < 0)
                {
                    ((GARRERIAMain)this.GARRERIAMain).TableManager.LoadLocalizedTable(this.DataSet, "HR_DM_ORGANIZATION", "1=1", "MAPPING");
                }
                if (this.DataSet.Tables.IndexOf("HR_DM_EMPLOYEE_STATUS") < 0)
                {
                    ((GARRERIAMain)this.GARRERIAMain).TableManager.LoadLocalizedTable(this.DataSet, "HR_DM_EMPLOYEE_STATUS", "1=1", "MAPPING");
                }
			}
		}	
		
		/// <summary>
		/// A single-table variant that handles only HR_DM_PROVINCES. When that table is absent it
		/// loads it straight through DbMain.LoadDataSet, bypassing TableManager; any other table
		/// name does nothing.
		/// </summary>
		public override void LoadOtherDm(string table_name)
		{
			if (table_name == "HR_DM_PROVINCES")
			{ 
				if (this.DataSet.Tables.IndexOf("HR_DM_PROVINCES") < 0)
				{
                    string strqr = @"SELECT  * FROM HR_DM_PROVINCES";                   
                    DbCommand dbCmdProvince = ((GARRERIAMain)this.GARRERIAMain).DbMain.GetSqlStringCommand(strqr);
                    ((GARRERIAMain)this.GARRERIAMain).DbMain.LoadDataSet(dbCmdProvince, this.DataSet, "HR_DM_PROVINCES");
				}
			}
		}

		/// <summary>
		/// Reloads the lookups unconditionally, unlike LoadOtherDm. Here district, communes,
		/// relatives type and nation go through LoadLocalizedTable with an ORDER BY or filter.
		/// Position, organization and employee status are not refreshed.
		/// </summary>
		public override void RefreshDm()
		{
			((GARRERIAMain)this.GARRERIAMain).TableManager.LoadLocalizedTable(this.DataSet, "HR_DM_PROVINCES", "SELECT  * FROM HR_DM_PROVINCES", "MAPPING");
			((GARRERIAMain)this.GARRERIAMain).TableManager.LoadLocalizedTable(this.DataSet, "HR_DM_DISTRICT","SELECT * FROM HR_DM_DISTRICT ORDER BY DISTRICT_NAME", "MAPPING");
			((GARRERIAMain)this.GARRERIAMain).TableManager.LoadLocalizedTable(this.DataSet, "HR_DM_COMMUNES","SELECT * FROM HR_DM_COMMUNES ORDER BY COMMUNES_NAME", "MAPPING");
			((GARRERIAMain)this.GARRERIAMain).TableManager.LoadLocalizedTable(this.DataSet, "HR_DM_RELATIVES_TYPE","SELECT * FROM HR_DM_RELATIVES_TYPE ORDER BY RELATIVES_TYPE_NAME", "MAPPING");
			((GARRERIAMain)this.GARRERIAMain).TableManager.LoadLocalizedTable(this.DataSet, "HR_DM_LABOUR_TYPE","SELECT * FROM HR_DM_LABOUR_TYPE ORDER BY LABOUR_TYPE_NAME", "MAPPING");
			((GARRERIAMain)this.GARRERIAMain).TableManager.LoadLocalizedTable(this.DataSet, "HR_DM_SEX","SELECT * FROM HR_DM_SEX ORDER BY SEX_NAME", "MAPPING");
			((GARRERIAMain)this.GARRERIAMain).TableManager.LoadLocalizedTable(this.DataSet, "HR_DM_ETHNIC_GROUPS","SELECT * FROM HR_DM_ETHNIC_GROUPS ORDER BY ETHNIC_GROUPS_NAME", "MAPPING");
			((GARRERIAMain)this.GARRERIAMain).TableManager.LoadTableByCommand(this.DataSet, "HR_DM_BANK_BRANCH","SELECT * FROM HR_DM_BANK_BRANCH ORDER BY BANK_NAME", "MAPPING", "BANK_ID");
			((GARRERIAMain)this.GARRERIAMain).TableManager.LoadTableByFilter(this.DataSet, "HR_EMPLOYEE_ACCEPT_STATUS", "LOOKUP");
			((GARRERIAMain)this.GARRERIAMain).TableManager.LoadTableByFilter(this.DataSet, "HR_DM_RELIGION", "LOOKUP");
			((GARRERIAMain)this.GARRERIAMain).TableManager.LoadLocalizedTable(this.DataSet, "HR_DM_NATION", "1=1", "LOOKUP");
		}
		#region User Define
        /// <summary>
        /// Kiểm tra sự tồn tại của Mã nhân viên trên database
        /// </summary>
        /// <param name="pEmployee_ID">Mã nhân viên</param>
        /// <returns>Không tồn tại(false) hoặc đã tồn tại(true)</returns>
        public bool Check_Employee_ID(string pEmployee_ID)
        {
            // Returns true when some HR_EMPLOYEE_INFO row has this id. ExecuteScalar yields null
            // when no row matches and DBNull when the value is null, and both map to false.
            string strsql = string.Format("SELECT {0} FROM {1} WHERE {0} = {2}",
                                          "EMPLOYEE_ID",
                                          this.TableName,
                                          ((GARRERIAMain)this.GARRERIAMain).BuildParameterName("EMPLOYEE_ID")
                                    );
            DbCommand dbCmd = ((GARRERIAMain)this.GARRERIAMain).DbMain.GetSqlStringCommand(strsql);
            ((GARRERIAMain)this.GARRERIAMain).DbMain.AddInParameter(dbCmd, "EMPLOYEE_ID", DbType.String, pEmployee_ID);
            object objResult = ((GARRERIAMain)this.GARRERIAMain).DbMain.ExecuteScalar(dbCmd);
            if (objResult != null && objResult != System.DBNull.Value)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Kiểm tra sự tồn tại của Mã nhân viên trên database
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="pEmployee_ID"></param>
        /// <returns>true or false</returns>
        public static bool Check_Employee_ID(GARRERIAMain ftsmain, string pEmployee_ID)
        {
            // A static twin of Check_Employee_ID for callers without an instance; it uses the
            // fixed table name instead of TableName.
            string strsql = string.Format("SELECT {0} FROM {1} WHERE {0} = {2}",
                                          "EMPLOYEE_ID",
                                          "HR_EMPLOYEE_INFO",
                                          ftsmain.BuildParameterName("EMPLOYEE_ID")
                                        );
            DbCommand dbCmd = ftsmain.DbMain.GetSqlStringCommand(strsql);
            ftsmain.DbMain.AddInParameter(dbCmd, "EMPLOYEE_ID", DbType.String, pEmployee_ID);
            object objResult = ftsmain.DbMain.ExecuteScalar(dbCmd);
            if (objResult != null && objResult != System.DBNull.Value)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Kiểm tra ID nhân viên có đã tồn tại trên database hay không theo số căn cước công dân
        /// </summary>
        /// <param name="pIDENTITY_NO"></param>
        /// <returns></returns>
        public bool Check_Identity_No_Duplycate(string employee_id, string pIDENTITY_NO, out DataRow dr)
        {
            // The strategy depends on the row count. With more than one loaded row, only memory is
            // searched: non-deleted rows of another employee whose trimmed IDENTITY_NO equals
            // pIDENTITY_NO, and the first match is returned. With zero or one row, the database is
            // queried, the match can be the same employee, and the caller must compare
            // EMPLOYEE_ID.
            if (this.DataTable.Rows.Count > 1)
            {
                foreach (DataRow drv in this.DataTable.Rows)
                {
                    if (drv.RowState != DataRowState.Deleted)
                    {
                        // Example: checking employee E2 with identity 123 against loaded rows
                        // E1/123 and E2/123 returns E1's row. Rows with a blank identity never
                        // match, and ids are compared after trimming.
                        if (drv["EMPLOYEE_ID"].ToString().Trim() != employee_id)
                        {
                            if (drv["IDENTITY_NO"].ToString().Trim() != string.Empty)
                            {
                                if (drv["IDENTITY_NO"].ToString().Trim() == pIDENTITY_NO)
                                {
                                    try
                                    {
                                        dr = drv;
                                        return true;
                                    }
                                    catch { }
                                }
                            }
                        }
                    }
                }
                dr = null;
                return false;
            }
            // The database path returns the first matching row, with columns EMPLOYEE_ID,
            // EMPLOYEE_NAME, IDENTITY_NO and a constant text column VALUES_HR. The identity number
            // is bound as a parameter.
            string strsql = string.Format("SELECT {0} AS EMPLOYEE_ID, {1} AS EMPLOYEE_NAME, {2} AS IDENTITY_NO, '[IDENTITY_NO_EXITS]' AS VALUES_HR FROM {3} WHERE {2} = {4}",
                                    "EMPLOYEE_ID",
                                    "EMPLOYEE_NAME",
                                    "IDENTITY_NO",
                                    "HR_EMPLOYEE_INFO",
                                    ((GARRERIAMain)this.GARRERIAMain).BuildParameterName("IDENTITY_NO")
                                );
            DbCommand dbCmd = ((GARRERIAMain)this.GARRERIAMain).DbMain.GetSqlStringCommand(strsql);
            ((GARRERIAMain)this.GARRERIAMain).DbMain.AddInParameter(dbCmd, "IDENTITY_NO", DbType.String, pIDENTITY_NO);
            DataTable table_result = ((GARRERIAMain)this.GARRERIAMain).DbMain.LoadDataTable(dbCmd, "IDENTITY_NO_EXITS");
            if (table_result.Rows.Count > 0)
            {
                dr = table_result.Rows[0];
                return true;
            }
            else
            {
                dr = null;
                return false;
            }
        }

        /// <summary>
        /// A database-only identity lookup that excludes no employee. It returns true together with
        /// the first row whose IDENTITY_NO matches, and false with a null row otherwise.
        /// </summary>
        public bool Check_IDENTITY_NO_Of_Employee(string pIDENTITY_NO, out DataRow dr)
        {
            string strsql = string.Format("SELECT {0} AS EMPLOYEE_ID, {1} AS EMPLOYEE_NAME, {2} AS IDENTITY_NO, '[IDENTITY_NO_EXITS]' AS VALUES_HR FROM {3} WHERE {2} = {4}",
                                    "EMPLOYEE_ID",
                                    "EMPLOYEE_NAME",
                                    "IDENTITY_NO",
                                    this.TableName,
                                    ((GARRERIAMain)this.GARRERIAMain).BuildParameterName("IDENTITY_NO")
                                );
            DbCommand dbCmd = ((GARRERIAMain)this.GARRERIAMain).DbMain.GetSqlStringCommand(strsql);
            ((GARRERIAMain)this.GARRERIAMain).DbMain.AddInParameter(dbCmd, "IDENTITY_NO", DbType.String, pIDENTITY_NO);
            DataTable table_result = ((GARRERIAMain)this.GARRERIAMain).DbMain.LoadDataTable(dbCmd, "IDENTITY_NO_EXITS");
            if (table_result.Rows.Count > 0)
            {
                dr = table_result.Rows[0];
                return true;
            }
            else
            {
                dr = null;
                return false;
            }
        }

        /// <summary>
        /// A static twin of Check_IDENTITY_NO_Of_Employee that needs no instance; it uses the fixed
        /// table name.
        /// </summary>
        public static bool Check_IDENTITY_NO_Of_Employee(GARRERIAMain ftsmain, string pIDENTITY_NO, out DataRow dr)
        {
            string strsql = string.Format("SELECT {0} AS EMPLOYEE_ID, {1} AS EMPLOYEE_NAME, {2} AS IDENTITY_NO, '[IDENTITY_NO_EXITS]' AS VALUES_HR FROM {3} WHERE {2} = {4}",
                                    "EMPLOYEE_ID",
                                    "EMPLOYEE_NAME",
                                    "IDENTITY_NO",
                                    "HR_EMPLOYEE_INFO",
                                    ftsmain.BuildParameterName("IDENTITY_NO")
                                );
            DbCommand dbCmd = ftsmain.DbMain.GetSqlStringCommand(strsql);
            ftsmain.DbMain.AddInParameter(dbCmd, "IDENTITY_NO", DbType.String, pIDENTITY_NO);
            DataTable table_result = ftsmain.DbMain.LoadDataTable(dbCmd, "IDENTITY_NO_EXITS");
            if (table_result.Rows.Count > 0)
            {
                dr = table_result.Rows[0];
                return true;
            }
            else
            {
                dr = null;
                return false;
            }
        }
        /// <summary>
        /// Static, Kiểm tra Candidates_ID có tồn tại
        /// </summary>
        /// <param name="garreriaMain">Đối tượng GARRERIAMain</param>
        /// <param name="candidates_id"> ID Ứng viên</param>
        /// <returns>ID nếu ID tồn tại, string empty nếu ID không tồn tại</returns>
        public static string CheckCandidatesId_Exist(GARRERIAMain garreriaMain, string candidates_id)
        {
            // Looks the candidate id up in HR_CANDIDATES. It returns the stored id as text when
            // found, and an empty string when no row matches or the value is null.
            string strsql = string.Format("SELECT {0} FROM {1} WHERE {0} = {2}",
                                          "CANDIDATES_ID",
                                          "HR_CANDIDATES",
                                          garreriaMain.BuildParameterName("CANDIDATES_ID")
                                         );
            DbCommand dbCmd = garreriaMain.DbMain.GetSqlStringCommand(strsql);
            garreriaMain.DbMain.AddInParameter(dbCmd, "CANDIDATES_ID", DbType.String, candidates_id);
            object objResult = garreriaMain.DbMain.ExecuteScalar(dbCmd);
            if (objResult != null && objResult != System.DBNull.Value)
            {
                return objResult.ToString();
            }
            else
            {
                return string.Empty;
            }
        }
       
        /// <summary>
        /// Static, lấy ngày bắt đầu làm việc
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="employee_id"></param>
        /// <param name="start_date"></param>
        public static void GetStart_Date(GARRERIAMain ftsmain, string employee_id, out DateTime start_date)
        {
            // Defaults to today's local date. The value is replaced only when the employee row
            // exists and DATE_OF_COMPANY_STARTING is non-null; DBNull converts to an empty string
            // and fails the length test.
            start_date = DateTime.Today;

            string strsql = string.Format("SELECT * FROM {0} WHERE {1} = {2}",
                                          "HR_EMPLOYEE_INFO",
                                          "EMPLOYEE_ID",
                                         ftsmain.BuildParameterName("EMPLOYEE_ID"));
            DbCommand dbCmd = ftsmain.DbMain.GetSqlStringCommand(strsql);
            ftsmain.DbMain.AddInParameter(dbCmd, "EMPLOYEE_ID", DbType.String, employee_id);
            DataTable employeeTable = ftsmain.DbMain.LoadDataTable(dbCmd, "HR_EMPLOYEE_INFO");
            if (employeeTable.Rows.Count > 0)
            {
                if (employeeTable.Rows[0]["DATE_OF_COMPANY_STARTING"].ToString().Length > 0)
                {
                    start_date = Convert.ToDateTime(employeeTable.Rows[0]["DATE_OF_COMPANY_STARTING"]);
                }
            }
        }

        /// <summary>
        /// Static, Lấy thông tin nhân viên
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="employee_id"></param>
        /// <param name="DateCompany"></param>
        /// <param name="EmployeeName"></param>
        /// <param name="StartWorkDate"></param>
        /// <param name="DOB"></param>
        public static void GetMainInfo(GARRERIAMain ftsmain, string employee_id, out DateTime DateCompany, out string EmployeeName, out DateTime StartWorkDate, out DateTime DOB)
        {
            // Every output starts at today's local date, or an empty name, so a missing employee
            // or a null column yields these defaults and raises no error. Each date column is read
            // only when its string form is non-empty.
            DateCompany = DateTime.Today;
            StartWorkDate = DateTime.Today;
            DOB = DateTime.Today;
            EmployeeName = string.Empty;
            try
            {
                string strsql = string.Format("SELECT * FROM {0} WHERE {1} = {2}",
                                        "HR_EMPLOYEE_INFO",
                                        "EMPLOYEE_ID",
                                        ftsmain.BuildParameterName("EMPLOYEE_ID"));
                DbCommand dbCmd = ftsmain.DbMain.GetSqlStringCommand(strsql);
                ftsmain.DbMain.AddInParameter(dbCmd, "EMPLOYEE_ID", DbType.String, employee_id);
                DataTable employeeTable = ftsmain.DbMain.LoadDataTable(dbCmd, "HR_EMPLOYEE_INFO");
                if (employeeTable.Rows.Count > 0)
                {
                    if (employeeTable.Rows[0]["DATE_OF_COMPANY_STARTING"].ToString().Length > 0)
                    {
                        DateCompany = Convert.ToDateTime(employeeTable.Rows[0]["DATE_OF_COMPANY_STARTING"]);
                    }
                    if (employeeTable.Rows[0]["WORKING_START_DATE"].ToString().Length > 0)
                    {
                        StartWorkDate = Convert.ToDateTime(employeeTable.Rows[0]["WORKING_START_DATE"]);
                    }
                    if (employeeTable.Rows[0]["DOB"].ToString().Length > 0)
                    {
                        DOB = Convert.ToDateTime(employeeTable.Rows[0]["DOB"]);
                    }
                    EmployeeName = employeeTable.Rows[0]["EMPLOYEE_NAME"].ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Static, Lấy danh sách mã nhân viên thuộc quyền quản lý
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="Info_View"></param>
        /// <param name="dm_pr_org"></param>
        /// <param name="pr_organization_id"></param>
        /// <returns>danh sách mã nhân viên theo phong ban</returns>
        public static string GetList_Employee_ID(GARRERIAMain ftsmain, DataView Info_View, DataTable dm_pr_org, string pr_organization_id)
        {
            // Turns an organization id into a quoted, comma-separated list of employee ids for use
            // inside SQL IN. The id is mapped to its PR_ORGANIZATION_CODE through dm_pr_org, and
            // the view is filtered to codes that start with it, so sub-units whose codes extend
            // that prefix are included. An empty id, or an id absent from dm_pr_org, returns an
            // empty string.
            string pr_organization_code = string.Empty;
            string list_id_employee = string.Empty;
            if (pr_organization_id != string.Empty)
            {
                foreach (DataRow dr in dm_pr_org.Rows)
                {
                    if (dr["ORGANIZATION_ID"].ToString() == pr_organization_id)
                    {
                        pr_organization_code = dr["PR_ORGANIZATION_CODE"].ToString();
                        break;
                    }
                }
                if (pr_organization_code != string.Empty)
                {
                    string filterString = string.Format(" {0} LIKE '{1}%' ",
                                                        "PR_ORGANIZATION_CODE",
                                                        pr_organization_code
                                                        );
                    // Sets RowFilter on the caller's view and does not restore it, so the view
                    // stays filtered after the call returns.
                    Info_View.RowFilter = filterString;
                    for (int i = 0; i < Info_View.Count; i++)
                    {
                        // Example: matching employees E1 and E2 build 'E1','E2', and the Substring
                        // below drops the trailing comma to give 'E1','E2'.
                        list_id_employee = string.Concat(list_id_employee,
                                                  "'",
                                                  Info_View[i]["EMPLOYEE_ID"].ToString(),
                                                  "'",
                                                  ","
                                                  );
                    }
                    if (list_id_employee.Length > 0)
                    {
                        list_id_employee = list_id_employee.Substring(0, list_id_employee.Length - 1);
                    }
                }
            }
            return list_id_employee;
        }
        /// <summary>
        /// Hàm static lấy danh sách mã nhân viên thuộc quyền quản lý
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="organization_id"></param>
        /// <returns></returns>
        public static string GetList_Employee_ID(GARRERIAMain ftsmain, string organization_id)
        {
            // Child organizations come from Dm_HR_Organization and are placed inside IN (...) as
            // returned, so that string must already be a valid SQL list. The result has the same
            // format as the DataView overload: quoted ids joined by commas, or an empty string
            // when no employee matches.
            string list_organization_id = Dm_HR_Organization.GetChildOrganization_HR(ftsmain, organization_id);
            string strsql = string.Format("SELECT {0} FROM {1} WHERE {2} IN ({3})", "EMPLOYEE_ID", "HR_EMPLOYEE_INFO", "PR_ORGANIZATION_ID", list_organization_id);
            string list_id_employee = string.Empty;
            DbCommand dbCmd = ftsmain.DbMain.GetSqlStringCommand(strsql);
            DataTable table_info = ftsmain.DbMain.LoadDataTable(dbCmd, "LIST_ID");
            foreach (DataRow row in table_info.Rows)
            {
                list_id_employee = string.Concat(list_id_employee,
                                                 "'",
                                                 row["EMPLOYEE_ID"].ToString(),
                                                 "'",
                                                 ","
                                                 );
            }
            if (list_id_employee.Length > 0)
            {
                list_id_employee = list_id_employee.Substring(0, list_id_employee.Length - 1);
            }
            return list_id_employee;
        }

        /// <summary>
        /// Static, lấy thông tin nhân viên trong khoảng thời gian start-end theo phong ban
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="day_start"></param>
        /// <param name="date_end"></param>
        /// <param name="organization_id"></param>
        /// <returns></returns>
        public static DataTable GetList_Employee_With_DateEff_And_PrOrg(GARRERIAMain ftsmain, DateTime day_start, DateTime date_end, string organization_id)
        {           
            string strsql = string.Empty;
            // Selects approved employees who started within the inclusive range, by
            // DATE_OF_COMPANY_STARTING or WORKING_START_DATE, and who belong to the organization
            // through ORGANIZATION_ID or PR_ORGANIZATION_ID. A row also needs one of three status
            // cases: ACTIVE_DATE on or before the end with the default status, ACTIVE_DATE after
            // the end with another status, or WORKING_END_DATE inside the range. The repeated
            // placeholders are each added once.
            strsql = string.Concat(
                                    "SELECT EMPLOYEE_ID, EMPLOYEE_NAME FROM HR_EMPLOYEE_INFO WHERE ((DATE_OF_COMPANY_STARTING >= ", ftsmain.BuildParameterName("DAY_START"),
                                    " AND DATE_OF_COMPANY_STARTING <= ", ftsmain.BuildParameterName("DATE_END"),
                                    ") OR (WORKING_START_DATE >= ", ftsmain.BuildParameterName("DAY_START"),
                                    " AND WORKING_START_DATE <= ", ftsmain.BuildParameterName("DATE_END"),
                                    ")) AND (ORGANIZATION_ID = ", ftsmain.BuildParameterName("ORGANIZATION_ID"),
                                    " OR PR_ORGANIZATION_ID = ", ftsmain.BuildParameterName("ORGANIZATION_ID"),
                                    ") AND ((ACTIVE_DATE <= ", ftsmain.BuildParameterName("DATE_END"),
                                    " AND EMPLOYEE_STATUS = ", ftsmain.BuildParameterName("EMPLOYEE_STATUS"),
                                    ") OR (ACTIVE_DATE > ", ftsmain.BuildParameterName("DATE_END"),
                                    " AND EMPLOYEE_STATUS <> ", ftsmain.BuildParameterName("EMPLOYEE_STATUS"),
                                    ") OR (WORKING_END_DATE >= ", ftsmain.BuildParameterName("DAY_START"),
                                    " AND WORKING_END_DATE <= ", ftsmain.BuildParameterName("DATE_END"),
                                    ")) AND ACCEPT_STATUS = ", ftsmain.BuildParameterName("ACCEPT_STATUS")
                            );
            DbCommand dbCmd = ftsmain.DbMain.GetSqlStringCommand(strsql);
            ftsmain.DbMain.AddInParameter(dbCmd, "DATE_END", DbType.Date, date_end);
            ftsmain.DbMain.AddInParameter(dbCmd, "DAY_START", DbType.Date, day_start);
            ftsmain.DbMain.AddInParameter(dbCmd, "ACCEPT_STATUS", DbType.String, Hr_Employee_Accept_Status.Approved);
            ftsmain.DbMain.AddInParameter(dbCmd, "ORGANIZATION_ID", DbType.String, organization_id);
            // EMPLOYEE_STATUS is compared with the default status from Hr_Default_Values, which is
            // fetched on every call.
            ftsmain.DbMain.AddInParameter(dbCmd, "EMPLOYEE_STATUS", DbType.String, Hr_Default_Values.GetEmployee_Status_Default(ftsmain));
            return ftsmain.DbMain.LoadDataTable(dbCmd, "LIST_ID");
        }

        /// <summary>
        /// Update ngày bắt đầu công ty
        /// </summary>
        /// <param name="employee_id"></param>
        /// <param name="date_start_work"></param>
        /// <param name="garreriaMain"></param>
        /// <returns></returns>
        public static bool Update_DateCompany(string employee_id, DateTime date_start_work, GARRERIAMain garreriaMain)
        {
            // Writes DATE_OF_COMPANY_STARTING for one employee inside its own connection and
            // transaction. It returns true after the commit. Any exception raised while opening,
            // executing or committing is caught and returns false, and the update is then not
            // committed. Exceptions raised while building the command occur outside the try and
            // propagate.
            string strsql = string.Format("UPDATE {0} SET {1} = {2} WHERE {3} = {4}",
                                        "HR_EMPLOYEE_INFO",
                                        "DATE_OF_COMPANY_STARTING",
                                        garreriaMain.BuildParameterName("DATE_OF_COMPANY_STARTING"),
                                        "EMPLOYEE_ID",
                                        garreriaMain.BuildParameterName("EMPLOYEE_ID")
                                        );
            DbCommand dbCmdUpdate = garreriaMain.DbMain.GetSqlStringCommand(strsql);
            garreriaMain.DbMain.AddInParameter(dbCmdUpdate, "DATE_OF_COMPANY_STARTING", DbType.Date, date_start_work);
            garreriaMain.DbMain.AddInParameter(dbCmdUpdate, "EMPLOYEE_ID", DbType.String, employee_id);
            try
            {
                DbTransaction tran = null;
                using (DbConnection conn = garreriaMain.DbMain.CreateConnection())
                {
                    conn.Open();
                    tran = conn.BeginTransaction();                     
                    garreriaMain.DbMain.ExecuteNonQuery(dbCmdUpdate, tran);
                    tran.Commit();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Hàm kiểm tra có là số hay không
        /// </summary>
        /// <param name="pValue">Chuổi cần kiểm tra</param>
        /// <returns>true nếu là số, false nếu không phải là số</returns>
        public bool IsNumber(string pValue)
        {
            // True when every character is a digit: "123" gives true and "12a" gives false. An
            // empty string returns true, but CheckBusinessRules calls this only for non-empty
            // text. char.IsDigit also accepts Unicode decimal digits other than 0-9.
            foreach (char c in pValue)
            {
                if (!char.IsDigit(c)) return false;
            }
            return true;
        }


        #region Custom LOOKUPEDIT

        #region Provinces

        /// <summary>
        /// Static, Lấy hiển thị Province name bằng province_id
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="pPROVINCES_ID"></param>
        /// <returns>ENGLISH NAME</returns>
        public static string Get_Provinces_Name(GARRERIAMain ftsmain, string pPROVINCES_ID)
        {
            // A static lookup that returns the raw PROVINCES_NAME for the trimmed id, or an empty
            // string when none is found. Unlike the instance overload, it does not rewrite the
            // name.
            string strsql = string.Format("SELECT {0} FROM {1} WHERE {2} = {3}",
                                        "PROVINCES_NAME",
                                        "HR_DM_PROVINCES",
                                        "PROVINCES_ID",
                                        ftsmain.BuildParameterName("PROVINCES_ID")
                                );
            DbCommand dbCmd = ftsmain.DbMain.GetSqlStringCommand(strsql);
            ftsmain.DbMain.AddInParameter(dbCmd, "PROVINCES_ID", DbType.String, pPROVINCES_ID.Trim());
            object objResult = ftsmain.DbMain.ExecuteScalar(dbCmd);
            if (objResult != null && objResult != System.DBNull.Value)
            {
                return objResult.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Hàm lấy hiển thị Province name bằng province_id
        /// </summary>
        /// <param name="pPROVINCES_ID"></param>
        /// <returns>ENGLISH NAME - VIETNAMESE NAME</returns>
        public string Get_Provinces_Name(string pPROVINCES_ID)
        {
            // Returns the stored province name with each Const.SEPERATE_CHAR replaced by the
            // ConvertStringVNtoEN form of the whole name followed by the separator. A name without
            // the separator comes back unchanged. CheckBusinessRules splits this result on the
            // separator and uses its first two pieces.
            string strsql = string.Format("SELECT {0} FROM {1} WHERE {2} = {3}",
                                        "PROVINCES_NAME",
                                        "HR_DM_PROVINCES",
                                        "PROVINCES_ID",
                                        ((GARRERIAMain)this.GARRERIAMain).BuildParameterName("PROVINCES_ID")
                                );
            DbCommand dbCmd = ((GARRERIAMain)this.GARRERIAMain).DbMain.GetSqlStringCommand(strsql);
            ((GARRERIAMain)this.GARRERIAMain).DbMain.AddInParameter(dbCmd, "PROVINCES_ID", DbType.String, pPROVINCES_ID.Trim());
            object objResult = ((GARRERIAMain)this.GARRERIAMain).DbMain.ExecuteScalar(dbCmd);
            if (objResult != null && objResult != System.DBNull.Value)
            {
                string English = Functions.ConvertStringVNtoEN(objResult.ToString());
                English = English + Const.SEPERATE_CHAR;
                return objResult.ToString().Replace(Const.SEPERATE_CHAR, English);
            }
            else
            {
                return string.Empty;
            }
        }


        /// <summary>
        /// Hàm kiểm tra Mã Tỉnh có tồn tại trên database
        /// </summary>
        /// <param name="pPROVINCE_NAME"></param>
        /// <returns></returns>
        public string Check_PROVINCES_ID(string pPROVINCE_NAME)
        {
            // Finds a province id by name. The input passes through ConvertStringVNtoEN and is
            // compared with UPPER(PROVINCES_NAME); the input itself is not uppercased in code.
            // Returns the id, or an empty string when nothing matches.
            string strsql = string.Format("SELECT {0} FROM {1} WHERE {2} = {3}",
                                       "PROVINCES_ID",
                                       "HR_DM_PROVINCES",
                                       "UPPER(PROVINCES_NAME)",
                                       ((GARRERIAMain)this.GARRERIAMain).BuildParameterName("PROVINCES_NAME")
            );
            DbCommand dbCmd = ((GARRERIAMain)this.GARRERIAMain).DbMain.GetSqlStringCommand(strsql);
            ((GARRERIAMain)this.GARRERIAMain).DbMain.AddInParameter(dbCmd, "PROVINCES_NAME", DbType.String, Functions.ConvertStringVNtoEN(pPROVINCE_NAME));
            object objResult = ((GARRERIAMain)this.GARRERIAMain).DbMain.ExecuteScalar(dbCmd);
            if (objResult != null && objResult != System.DBNull.Value)
            {
                return objResult.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        #endregion

        #region District
        /// <summary>
        /// Static, Lấy Hiển thị District name
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="pDistrict_Id"></param>
        /// <returns>ENGLISH NAME</returns>
        public static string Get_District_Name(GARRERIAMain ftsmain, string pDistrict_Id)
        {
            // A static lookup that returns the raw DISTRICT_NAME for the trimmed id, or an empty
            // string when none is found; no rewriting is applied.
            string strsql = string.Format("SELECT {0} FROM {1} WHERE {2} = {3}",
                                        "DISTRICT_NAME",
                                        "HR_DM_DISTRICT",
                                        "DISTRICT_ID",
                                        ftsmain.BuildParameterName("DISTRICT_ID")
                                );
            DbCommand dbCmd = ftsmain.DbMain.GetSqlStringCommand(strsql);
            ftsmain.DbMain.AddInParameter(dbCmd, "DISTRICT_ID", DbType.String, pDistrict_Id.Trim());
            object objResult = ftsmain.DbMain.ExecuteScalar(dbCmd);
            if (objResult != null && objResult != System.DBNull.Value)
            {
                return objResult.ToString();
            }
            else
            {
                return string.Empty;
            }
        }


        /// <summary>
        /// Hàm lấy Hiển thị District name
        /// </summary>
        /// <param name="pDistrict_Id"></param>
        /// <returns>ENGLISH NAME - VIETNAMESE NAME</returns>
        public string Get_District_Name(string pDistrict_Id)
        {
            // Returns the stored district name with each separator replaced by a rewritten form of
            // its converted text. A name without the separator comes back unchanged, and a missing
            // id gives an empty string.
            string strsql = string.Format("SELECT {0} FROM {1} WHERE {2} = {3}",
                                        "DISTRICT_NAME",
                                        "HR_DM_DISTRICT",
                                        "DISTRICT_ID",
                                        ((GARRERIAMain)this.GARRERIAMain).BuildParameterName("DISTRICT_ID")
                                );
            DbCommand dbCmd = ((GARRERIAMain)this.GARRERIAMain).DbMain.GetSqlStringCommand(strsql);
            ((GARRERIAMain)this.GARRERIAMain).DbMain.AddInParameter(dbCmd, "DISTRICT_ID", DbType.String, pDistrict_Id.Trim());
            object objResult = ((GARRERIAMain)this.GARRERIAMain).DbMain.ExecuteScalar(dbCmd);
            if (objResult != null && objResult != System.DBNull.Value)
            {
                // Each recognised prefix of the converted text, matched case-insensitively, has
                // some leading characters removed, and most of them then have the separator
                // appended. The THANH PHO prefix instead gets TP and the separator placed in front
                // of the remainder. Text with an unrecognised prefix is used as converted, with no
                // separator appended.
                string English = Functions.ConvertStringVNtoEN(objResult.ToString());
                if (English.ToUpper().StartsWith("HUYEN"))
                {
                    English = English.Remove(0, 2);
                    English = English + Const.SEPERATE_CHAR;
                }
                else if (English.ToUpper().StartsWith("QUAN"))
                {
                    English = English.Remove(0, 2);
                    English = English + Const.SEPERATE_CHAR;
                }
                else if (English.ToUpper().StartsWith("THANH PHO"))
                {
                    English = English.Remove(0, 5);
                    English = "TP" + Const.SEPERATE_CHAR + English;
                }
                else if (English.ToUpper().StartsWith("THI XA"))
                {
                    English = English.Remove(0, 6);
                    English = English + Const.SEPERATE_CHAR;
                }
                else if (English.ToUpper().StartsWith("TX"))
                {
                    English = English.Remove(0, 3);
                    English = English + Const.SEPERATE_CHAR;
                }
                else if (English.ToUpper().StartsWith("TP HO CHI MINH"))
                {
                    English = English.Remove(0, 10);
                    English = English + Const.SEPERATE_CHAR;
                }
                else if (English.ToUpper().StartsWith("TP HA NOI"))
                {
                    English = English.Remove(0, 7);
                    English = English + Const.SEPERATE_CHAR;
                }
                return objResult.ToString().Replace(Const.SEPERATE_CHAR, English);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Kiểm tra, trả lại District id
        /// </summary>
        /// <param name="pDISTRICT_NAME"></param>
        /// <returns></returns>
        public string Check_DISTRICT_ID(string pDISTRICT_NAME)
        {
            // Finds a district id by comparing UPPER(DISTRICT_NAME) with the input exactly as
            // given. Unlike Check_PROVINCES_ID, the input gets no ConvertStringVNtoEN step.
            string strsql = string.Format("SELECT {0} FROM {1} WHERE {2} = {3}",
                                          "DISTRICT_ID",
                                          "HR_DM_DISTRICT",
                                          "UPPER(DISTRICT_NAME)",
                                          ((GARRERIAMain)this.GARRERIAMain).BuildParameterName("DISTRICT_NAME")
            );
            DbCommand dbCmd = ((GARRERIAMain)this.GARRERIAMain).DbMain.GetSqlStringCommand(strsql);
            ((GARRERIAMain)this.GARRERIAMain).DbMain.AddInParameter(dbCmd, "DISTRICT_NAME", DbType.String, pDISTRICT_NAME);
            object objResult = ((GARRERIAMain)this.GARRERIAMain).DbMain.ExecuteScalar(dbCmd);
            if (objResult != null && objResult != System.DBNull.Value)
            {
                return objResult.ToString();
            }
            else
            {
                return string.Empty;
            }
        }
        #endregion

        #region Communes
        /// <summary>
        /// Static,Lấy giá trị Communes name
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="pCommunes_Id"></param>
        /// <returns>ENGLISH NAME</returns>
        public static string Get_Communes_Name(GARRERIAMain ftsmain, string pCommunes_Id)
        {
            // A static lookup that returns the raw COMMUNES_NAME for the trimmed id, or an empty
            // string when none is found.
            string strsql = string.Format("SELECT {0} FROM {1} WHERE {2} = {3}",
                                        "COMMUNES_NAME",
                                        "HR_DM_COMMUNES",
                                        "COMMUNES_ID",
                                        ftsmain.BuildParameterName("COMMUNES_ID")
                                );
            DbCommand dbCmd = ftsmain.DbMain.GetSqlStringCommand(strsql);
            ftsmain.DbMain.AddInParameter(dbCmd, "COMMUNES_ID", DbType.String, pCommunes_Id.Trim());
            object objResult = ftsmain.DbMain.ExecuteScalar(dbCmd);
            if (objResult != null && objResult != System.DBNull.Value)
            {
                return objResult.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Lấy giá trị Communes name
        /// </summary>
        /// <param name="pCommunes_Id"></param>
        /// <returns>ENGLISH NAME - STRING EN</returns>
        public string Get_Communes_Name(string pCommunes_Id)
        {
            // Returns the stored commune name with each separator replaced by a rewritten
            // converted text, in the same way as the district and province overloads; a missing id
            // gives an empty string.
            string strsql = string.Format("SELECT {0} FROM {1} WHERE {2} = {3}",
                                        "COMMUNES_NAME",
                                        "HR_DM_COMMUNES",
                                        "COMMUNES_ID",
                                        ((GARRERIAMain)this.GARRERIAMain).BuildParameterName("COMMUNES_ID")
                                );
            DbCommand dbCmd = ((GARRERIAMain)this.GARRERIAMain).DbMain.GetSqlStringCommand(strsql);
            ((GARRERIAMain)this.GARRERIAMain).DbMain.AddInParameter(dbCmd, "COMMUNES_ID", DbType.String, pCommunes_Id.Trim());
            object objResult = ((GARRERIAMain)this.GARRERIAMain).DbMain.ExecuteScalar(dbCmd);
            if (objResult != null && objResult != System.DBNull.Value)
            {
                // Only two prefixes are rewritten, each matched case-insensitively together with
                // its trailing space. The prefix and space are removed and the separator appended,
                // so converted text XA ABC becomes ABC followed by the separator. Other names keep
                // the converted text unchanged.
                string English = Functions.ConvertStringVNtoEN(objResult.ToString());
                if (English.ToUpper().StartsWith("XA "))
                {
                    English = English.Remove(0, 3);
                    English = English + Const.SEPERATE_CHAR;
                }
                else if (English.ToUpper().StartsWith("PHUONG "))
                {
                    English = English.Remove(0, 7);
                    English = English + Const.SEPERATE_CHAR;
                }
                return objResult.ToString().Replace(Const.SEPERATE_CHAR, English);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Kiểm tra Communes id
        /// </summary>
        /// <param name="pCOMMUNES_NAME"></param>
        /// <returns> COMMUNES ID</returns>
        public string Check_COMMUNES_ID(string pCOMMUNES_NAME)
        {
            // The same lookup shape as Check_DISTRICT_ID, applied to communes: the input is
            // compared as given with UPPER(COMMUNES_NAME), and the id or an empty string comes
            // back.
            string strsql = string.Format("SELECT {0} FROM {1} WHERE {2} = {3}",
                                          "COMMUNES_ID",
                                          "HR_DM_COMMUNES",
                                          "UPPER(COMMUNES_NAME)",
                                          ((GARRERIAMain)this.GARRERIAMain).BuildParameterName("COMMUNES_NAME")
            );
            DbCommand dbCmd = ((GARRERIAMain)this.GARRERIAMain).DbMain.GetSqlStringCommand(strsql);
            ((GARRERIAMain)this.GARRERIAMain).DbMain.AddInParameter(dbCmd, "COMMUNES_NAME", DbType.String, pCOMMUNES_NAME);
            object objResult = ((GARRERIAMain)this.GARRERIAMain).DbMain.ExecuteScalar(dbCmd);
            if (objResult != null && objResult != System.DBNull.Value)
            {
                return objResult.ToString();
            }
            else
            {
                return string.Empty;
            }
        }
        #endregion

        #region Cập nhật ngày làm việc cho nhân viên

        public static void Update_Start_Date(GARRERIAMain mGarreriaMain)
        {
            // A batch sync from HR_EMPLOYEE_MOVEMENT into HR_EMPLOYEE_INFO for employees whose
            // ACCEPT_STATUS equals Const.INACTIVE. It ends with a single save and then records the
            // run date in a system variable. The date from GetShortDateTimeServer is read first
            // and stored at the end.
            DateTime vYesterday = Functions.GetShortDateTimeServer(mGarreriaMain);
            // Const.INACTIVE is formatted into the SQL text and not bound, so its string form must
            // be valid SQL at that spot.
            var rSqlString = "SELECT B.*" +
                              " FROM HR_EMPLOYEE_MOVEMENT B" +
                              " WHERE 1=1 " +
                              " AND B.EMPLOYEE_ID IN (SELECT A.EMPLOYEE_ID FROM HR_EMPLOYEE_INFO A WHERE A.ACCEPT_STATUS ={0})";
            rSqlString = string.Format(rSqlString, Const.INACTIVE);
            DbCommand rDbCommand = mGarreriaMain.DbMain.GetSqlStringCommand(rSqlString);
            DataTable rTable = mGarreriaMain.DbMain.LoadDataTable(rDbCommand, "HR_EMPLOYEE_MOVEMENT");
            // Creates an empty instance without lookups. The flag is set before LoadData, so with
            // no condition set the all-rows branch skips the organization filter and every
            // employee is loaded. EMPLOYEE_ID then becomes the primary key.
            var vForm = new Hr_Employee_Infor(mGarreriaMain, true, true);
            vForm.loadAllNoGetOrganizationFilter = true;
            vForm.LoadData();
            vForm.DataTable.PrimaryKey = new DataColumn[] { vForm.DataTable.Columns["EMPLOYEE_ID"] };
            int i = 0;
            // Each movement row is matched to its employee by a linear scan. When an employee has
            // several movement rows, they are applied in query order and later rows overwrite
            // earlier ones, since the query has no ORDER BY.
            foreach (DataRow rRow in rTable.Rows)
            {
                if (rRow.RowState != DataRowState.Deleted)
                {
                    for (int j = 0; j < vForm.DataTable.Rows.Count; j++)
                    {
                        if (rRow["EMPLOYEE_ID"].ToString() == vForm.DataTable.Rows[j]["EMPLOYEE_ID"].ToString())
                        {
                            //check nếu ngày giờ và người ra quyết định giống nhau thì sẽ ko cập nhật
                            bool vSame = false;
                            // The rows count as unchanged only when ACTIVE_DATE, CREATED_DT and
                            // ENTRY_DATE all match, and the first difference ends the comparison.
                            // Convert.ToDateTime is applied to both sides, so ACTIVE_DATE must
                            // hold a date in both rows, and the later columns must too whenever
                            // they are reached.
                            DateTime vOld_Date = Convert.ToDateTime(rRow["ACTIVE_DATE"]);
                            if (vOld_Date.CompareTo(Convert.ToDateTime(vForm.DataTable.Rows[j]["ACTIVE_DATE"])) == 0)
                            {
                                vOld_Date = Convert.ToDateTime(rRow["CREATED_DT"]);
                                if (vOld_Date.CompareTo(Convert.ToDateTime(vForm.DataTable.Rows[j]["CREATED_DT"])) == 0)
                                {
                                    vOld_Date = Convert.ToDateTime(rRow["ENTRY_DATE"]);
                                    if (vOld_Date.CompareTo(Convert.ToDateTime(vForm.DataTable.Rows[j]["ENTRY_DATE"])) == 0)
                                    {
                                        vSame = true;
                                    }
                                }
                            }
                            // Any difference copies the status, active date, creation date,
                            // organization (movement ORGANIZATION_ID into PR_ORGANIZATION_ID),
                            // entry date and position onto the employee row.
                            if (!vSame)
                            {
                                vForm.DataTable.Rows[j]["ACTIVE_DATE"] = rRow["ACTIVE_DATE"];
                                vForm.DataTable.Rows[j]["EMPLOYEE_STATUS"] = rRow["EMPLOYEE_STATUS"];
                                vForm.DataTable.Rows[j]["CREATED_DT"] = rRow["CREATED_DT"];
                                vForm.DataTable.Rows[j]["PR_ORGANIZATION_ID"] = rRow["ORGANIZATION_ID"];
                                vForm.DataTable.Rows[j]["ENTRY_DATE"] = rRow["ENTRY_DATE"];
                                vForm.DataTable.Rows[j]["POSITION_ID"] = rRow["POSITION_ID"];
                                vForm.DataTable.Rows[j].EndEdit();
                            }
                            // DECISION_NO is handled apart from vSame: a non-empty movement value
                            // that differs is copied even when all three dates matched.
                            if (rRow["DECISION_NO"] != null)
                            {
                                if (rRow["DECISION_NO"] != System.DBNull.Value)
                                {
                                    if (rRow["DECISION_NO"].ToString() != string.Empty)
                                    {
                                        if (rRow["DECISION_NO"].ToString() != vForm.DataTable.Rows[j]["DECISION_NO"].ToString())
                                        {
                                            vForm.DataTable.Rows[j]["DECISION_NO"] = rRow["DECISION_NO"];
                                            vForm.DataTable.Rows[j].EndEdit();
                                        }
                                    }
                                }
                            }

                            i = j + 1;
                            break;
                        }
                    }
                }
            }
            try
            {
                // The age and code checks are turned off for this save. If the first UpdateData
                // throws, the permission key is switched to a mainboard function for the current
                // security mode and the save is retried once. A second failure propagates, and the
                // system variable below is then not written.
                vForm.check_businessRule = false;
                vForm.UpdateData();
            }
            catch{
                vForm.check_businessRule = false;
                if (mGarreriaMain.IsCheckSecurityNew)
                {
                    vForm.mMIRORIAFunction = MIRORIAFunctionCollection.EXECU_MAINBOARD_EDIT;
                }
                else
                {
                    vForm.GARRERIAFunction = GARRERIAFunctionCollection.HR_MAINBOARD_VIEW_EMPLOYEE;
                }
                vForm.UpdateData();
            }
            // Stores the date read at the start, formatted with Const.DATETIME_FORMAT, as
            // UPDATE_DATE_EMPLOYEE; this is reached only after a save succeeds.
            mGarreriaMain.SystemVars.SetSystemVarString("UPDATE_DATE_EMPLOYEE", vYesterday.ToString(Const.DATETIME_FORMAT));
        }

        public static void Update_Start_Date_Status_Employee(GARRERIAMain garreriaMain, string employee_id)
        {
            // A REG_ALL id does not name a single employee. The same string is used first as the
            // LoadData condition on HR_EMPLOYEE_INFO, then, with HR_EMPLOYEE_INFO replaced by
            // HR_EMPLOYEE_MOVEMENT, inside the IN (...) of the movement query. It must therefore
            // be SQL text that is valid in both places.
            if (employee_id.StartsWith("REG_ALL"))
            {
                var vForm = new Hr_Employee_Infor(garreriaMain, true, employee_id);
                if (vForm.DataTable.Rows.Count > 0)
                {
                    employee_id = employee_id.Replace("HR_EMPLOYEE_INFO", "HR_EMPLOYEE_MOVEMENT");
                    DateTime yesterday = Functions.GetShortDateTimeServer(garreriaMain);
                    // Reads only the last, accepted movement rows; Const.ACCEPTED_RECORD and the
                    // id list are formatted into the text and not bound.
                    var sqlstring = string.Format(@"SELECT *
                                                FROM   {0}
                                                WHERE  IS_LAST=1 AND ACCEPT_STATUS={1} AND EMPLOYEE_ID IN ({2}) ", "HR_EMPLOYEE_MOVEMENT", Const.ACCEPTED_RECORD, employee_id);
                    DbCommand dbCmd = garreriaMain.DbMain.GetSqlStringCommand(sqlstring);
                    DataTable tableMovement = garreriaMain.DbMain.LoadDataTable(dbCmd, "HR_EMPLOYEE_MOVEMENT");
                    foreach (DataRow mrow in tableMovement.Rows)
                    {
                        // MOVEMENT_TYPE 1 rows are applied whatever their decision date; other
                        // types are applied only once DECIDED_DATE is on or before the server
                        // date. Applying copies EMPLOYEE_STATUS and sets ACTIVE_DATE from
                        // DECIDED_DATE on the employee found through Rows.Find, which needs a
                        // primary key. Movement rows for employees not loaded are skipped.
                        if (Convert.ToInt16(mrow["MOVEMENT_TYPE"]) == 1)
                        {
                            DataRow find_row = vForm.DataTable.Rows.Find(mrow["EMPLOYEE_ID"].ToString());
                            if (find_row != null)
                            {
                                find_row["EMPLOYEE_STATUS"] = mrow["EMPLOYEE_STATUS"];
                                find_row["ACTIVE_DATE"] = mrow["DECIDED_DATE"];
                                find_row.EndEdit();
                            }
                        }
                        else
                        {

                            DateTime decided_date = Convert.ToDateTime(mrow["DECIDED_DATE"]);
                            if (decided_date.CompareTo(yesterday) <= 0)
                            {
                                DataRow find_row = vForm.DataTable.Rows.Find(mrow["EMPLOYEE_ID"].ToString());
                                if (find_row != null)
                                {
                                    find_row["EMPLOYEE_STATUS"] = mrow["EMPLOYEE_STATUS"];
                                    find_row["ACTIVE_DATE"] = mrow["DECIDED_DATE"];
                                    find_row.EndEdit();
                                }
                            }
                        }
                    }
                    // Saves once after all movement rows are processed, with business rules still
                    // enabled.
                    vForm.UpdateData();
                }

            }
            else if (employee_id != string.Empty)
            {
                // The per-employee path loads that employee without lookups, then reads the
                // employee's last accepted movement rows with the id bound as a parameter.
                var vForm = new Hr_Employee_Infor(garreriaMain, employee_id, true);
                if (vForm.DataTable.Rows.Count > 0)
                {
                    DateTime yesterday = Functions.GetShortDateTimeServer(garreriaMain);
                    var sqlstring = string.Format(@"SELECT *
                                            FROM   {0}
                                            WHERE  IS_LAST=1 AND ACCEPT_STATUS={1} AND EMPLOYEE_ID ={2} ", "HR_EMPLOYEE_MOVEMENT", Const.ACCEPTED_RECORD, garreriaMain.BuildParameterName("EMPLOYEE_ID"));
                    DbCommand dbCmd = garreriaMain.DbMain.GetSqlStringCommand(sqlstring);
                    garreriaMain.DbMain.AddInParameter(dbCmd, "EMPLOYEE_ID", DbType.String, employee_id);
                    DataTable tableMovement = garreriaMain.DbMain.LoadDataTable(dbCmd, "HR_EMPLOYEE_MOVEMENT");
                    // A single movement row is applied whatever its date. With several, the first
                    // in query order whose DECIDED_DATE is on or before the server date wins; the
                    // query has no ORDER BY, so that order comes from the database. With none, the
                    // row is saved without changes.
                    if (tableMovement.Rows.Count == 1)//only one then active
                    {
                        vForm.DataTable.Rows[0]["EMPLOYEE_STATUS"] = tableMovement.Rows[0]["EMPLOYEE_STATUS"].ToString();
                        vForm.DataTable.Rows[0]["ACTIVE_DATE"] = tableMovement.Rows[0]["DECIDED_DATE"];
                    }
                    else
                    {
                        foreach (DataRow mrow in tableMovement.Rows)
                        {
                            DateTime decided_date = Convert.ToDateTime(mrow["DECIDED_DATE"]);
                            if (decided_date.CompareTo(yesterday) <= 0)
                            {
                                vForm.DataTable.Rows[0]["EMPLOYEE_STATUS"] = mrow["EMPLOYEE_STATUS"].ToString();
                                vForm.DataTable.Rows[0]["ACTIVE_DATE"] = mrow["DECIDED_DATE"];
                                break;
                            }
                        }
                    }
                    vForm.UpdateData();
                }
            }
        }

        public static void Update_Start_Date_Position_Employee(GARRERIAMain garreriaMain, string employee_id)
        {
            // Follows the same REG_ALL convention as the status updater, but the table name
            // becomes HR_EMPLOYEE_MOVEMENT_HISTORY. The string follows IN directly with no
            // parentheses around it, so it must supply its own. Every accepted history row is
            // read, not only the last.
            if (employee_id.StartsWith("REG_ALL"))
            {
                var vForm = new Hr_Employee_Infor(garreriaMain, true, employee_id);
                if (vForm.DataTable.Rows.Count > 0)
                {
                    employee_id = employee_id.Replace("HR_EMPLOYEE_INFO", "HR_EMPLOYEE_MOVEMENT_HISTORY");
                    DateTime yesterday = Functions.GetShortDateTimeServer(garreriaMain);
                    var sqlstring = string.Format(@"SELECT *
                                                FROM   {0}
                                                WHERE  ACCEPT_STATUS={1} AND EMPLOYEE_ID IN {2}", "HR_EMPLOYEE_MOVEMENT_HISTORY", Const.ACCEPTED_RECORD, employee_id);
                    DbCommand dbCmd = garreriaMain.DbMain.GetSqlStringCommand(sqlstring);
                    DataTable tableMovement = garreriaMain.DbMain.LoadDataTable(dbCmd, "HR_EMPLOYEE_MOVEMENT_HISTORY");
                    foreach (DataRow mrow in tableMovement.Rows)
                    {
                        DataRow find_row = vForm.DataTable.Rows.Find(mrow["EMPLOYEE_ID"].ToString());
                        if (find_row != null)
                        {
                            // Type 1 rows always apply; other types apply only once DAY_START is
                            // on or before the server date. Applying sets CREATED_DT from
                            // DAY_START and copies DECISION_NO and ORGANIZATION_ID (into
                            // PR_ORGANIZATION_ID) when they are non-null and different. Later rows
                            // for the same employee overwrite earlier ones.
                            if (Convert.ToInt16(mrow["MOVEMENT_TYPE"]) == 1)
                            {
                                find_row["CREATED_DT"] = mrow["DAY_START"];
                                if (mrow["DECISION_NO"] != null)
                                {
                                    if (mrow["DECISION_NO"] != System.DBNull.Value)
                                    {
                                        if (find_row["DECISION_NO"].ToString() != mrow["DECISION_NO"].ToString())
                                        {
                                            find_row["DECISION_NO"] = mrow["DECISION_NO"];
                                        }
                                    }
                                }
                                if (mrow["ORGANIZATION_ID"] != null)
                                {
                                    if (mrow["ORGANIZATION_ID"] != System.DBNull.Value)
                                    {
                                        if (find_row["PR_ORGANIZATION_ID"].ToString() != mrow["ORGANIZATION_ID"].ToString())
                                        {
                                            find_row["PR_ORGANIZATION_ID"] = mrow["ORGANIZATION_ID"];
                                        }
                                    }
                                }
                                find_row.EndEdit();
                            }
                            else
                            {

                                DateTime decided_date = Convert.ToDateTime(mrow["DAY_START"]);
                                if (decided_date.CompareTo(yesterday) <= 0)
                                {
                                    find_row["CREATED_DT"] = mrow["DAY_START"];
                                    if (mrow["DECISION_NO"] != null)
                                    {
                                        if (mrow["DECISION_NO"] != System.DBNull.Value)
                                        {
                                            if (find_row["DECISION_NO"].ToString() != mrow["DECISION_NO"].ToString())
                                            {
                                                find_row["DECISION_NO"] = mrow["DECISION_NO"];
                                            }
                                        }
                                    }
                                    if (mrow["ORGANIZATION_ID"] != null)
                                    {
                                        if (mrow["ORGANIZATION_ID"] != System.DBNull.Value)
                                        {
                                            if (find_row["PR_ORGANIZATION_ID"].ToString() != mrow["ORGANIZATION_ID"].ToString())
                                            {
                                                find_row["PR_ORGANIZATION_ID"] = mrow["ORGANIZATION_ID"];
                                            }
                                        }
                                    }
                                    find_row.EndEdit();
                                }
                            }
                        }
                    }
                    vForm.UpdateData();
                }

            }
            else if (employee_id != string.Empty)
            {
                // Two reserved literal ids are kept out of the per-employee path; any other
                // non-empty id is treated as a single employee.
                if (employee_id != "TRACH_NHIEM_CONG_VIEC")
                {
                    if (employee_id != "LUONG")
                    {
                        var assFrm = new Hr_Employee_Infor(garreriaMain, employee_id, true);
                        if (assFrm.DataTable.Rows.Count > 0)
                        {
                            var yesterday = Functions.GetShortDateTimeServer(garreriaMain);
                            var sqlstring = string.Format(@"SELECT *
                                                FROM   {0}
                                                WHERE  IS_LAST=1 AND ACCEPT_STATUS={1} AND EMPLOYEE_ID ={2} ", "HR_EMPLOYEE_MOVEMENT_HISTORY", Const.ACCEPTED_RECORD, garreriaMain.BuildParameterName("EMPLOYEE_ID"));
                            DbCommand dbCmd = garreriaMain.DbMain.GetSqlStringCommand(sqlstring);
                            garreriaMain.DbMain.AddInParameter(dbCmd, "EMPLOYEE_ID", DbType.String, employee_id);
                            DataTable tableMovement = garreriaMain.DbMain.LoadDataTable(dbCmd, "HR_EMPLOYEE_MOVEMENT_HISTORY");
                            // A single history row is applied whatever its type and date. With
                            // several, only a MOVEMENT_TYPE 1 row whose DAY_START is on or before
                            // the server date is applied, the first in query order; every other
                            // row is passed over.
                            if (tableMovement.Rows.Count == 1)//only one then active
                            {
                                assFrm.DataTable.Rows[0]["CREATED_DT"] = tableMovement.Rows[0]["DAY_START"];
                                if (tableMovement.Rows[0]["DECISION_NO"] != null)
                                {
                                    if (tableMovement.Rows[0]["DECISION_NO"] != System.DBNull.Value)
                                    {
                                        if (assFrm.DataTable.Rows[0]["DECISION_NO"].ToString() !=
                                            tableMovement.Rows[0]["DECISION_NO"].ToString())
                                        {
                                            assFrm.DataTable.Rows[0]["DECISION_NO"] =
                                                tableMovement.Rows[0]["DECISION_NO"];
                                        }
                                    }
                                }
                                if (tableMovement.Rows[0]["ORGANIZATION_ID"] != null)
                                {
                                    if (tableMovement.Rows[0]["ORGANIZATION_ID"] != System.DBNull.Value)
                                    {
                                        if (assFrm.DataTable.Rows[0]["PR_ORGANIZATION_ID"].ToString() != tableMovement.Rows[0]["ORGANIZATION_ID"].ToString())
                                        {
                                            assFrm.DataTable.Rows[0]["PR_ORGANIZATION_ID"] = tableMovement.Rows[0]["ORGANIZATION_ID"];
                                        }
                                    }
                                }
                            }
                            else
                            {
                                foreach (DataRow mrow in tableMovement.Rows)
                                {
                                    var decided_date = Convert.ToDateTime(mrow["DAY_START"]);
                                    if (decided_date.CompareTo(yesterday) <= 0)
                                    {
                                        if (Convert.ToInt16(mrow["MOVEMENT_TYPE"]) == 1)
                                        {
                                            assFrm.DataTable.Rows[0]["CREATED_DT"] = mrow["DAY_START"];
                                            if (mrow["DECISION_NO"] != null)
                                            {
                                                if (mrow["DECISION_NO"] != System.DBNull.Value)
                                                {
                                                    if (assFrm.DataTable.Rows[0]["DECISION_NO"].ToString() != mrow["DECISION_NO"].ToString())
                                                    {
                                                        assFrm.DataTable.Rows[0]["DECISION_NO"] = mrow["DECISION_NO"];
                                                    }
                                                }
                                            }
                                            if (mrow["ORGANIZATION_ID"] != null)
                                            {
                                                if (mrow["ORGANIZATION_ID"] != System.DBNull.Value)
                                                {
                                                    if (assFrm.DataTable.Rows[0]["PR_ORGANIZATION_ID"].ToString() != mrow["ORGANIZATION_ID"].ToString())
                                                    {
                                                        assFrm.DataTable.Rows[0]["PR_ORGANIZATION_ID"] = mrow["ORGANIZATION_ID"];
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                            // Saves whenever the employee was loaded, even when no history row was
                            // applied.
                            assFrm.UpdateData();
                        }
                    }
                }
            }
        }

        public static void Update_Start_Date_Contract_Employee(GARRERIAMain garreriaMain, string employee_id)
        {
            // Copies POSITION_ID, and ENTRY_DATE from DAY_START, out of accepted
            // HR_EMPLOYEE_CONTRACT_HISTORY rows. Unlike the movement updaters, there is no IS_LAST
            // filter and no REG_ALL mode.
            if (employee_id != string.Empty)
            {
                var vForm = new Hr_Employee_Infor(garreriaMain, employee_id, true);
                if (vForm.DataTable.Rows.Count > 0)
                {
                    DateTime yesterday = Functions.GetShortDateTimeServer(garreriaMain);
                    var sqlstring = string.Format(@"SELECT *
                                            FROM   {0}
                                            WHERE  ACCEPT_STATUS={1} AND EMPLOYEE_ID ={2} ", "HR_EMPLOYEE_CONTRACT_HISTORY", Const.ACCEPTED_RECORD, garreriaMain.BuildParameterName("EMPLOYEE_ID"));
                    DbCommand dbCmd = garreriaMain.DbMain.GetSqlStringCommand(sqlstring);
                    garreriaMain.DbMain.AddInParameter(dbCmd, "EMPLOYEE_ID", DbType.String, employee_id);
                    DataTable tableContract = garreriaMain.DbMain.LoadDataTable(dbCmd, "HR_EMPLOYEE_CONTRACT_HISTORY");
                    // A single contract row is applied whatever its start date. With several, the
                    // first in query order that starts on or before the server date wins; the
                    // query has no ORDER BY, so which row that is depends on the order the
                    // database returns.
                    if (tableContract.Rows.Count == 1)//only one then active
                    {
                        vForm.DataTable.Rows[0]["POSITION_ID"] = tableContract.Rows[0]["POSITION_ID"].ToString();
                        vForm.DataTable.Rows[0]["ENTRY_DATE"] = tableContract.Rows[0]["DAY_START"];
                    }
                    else
                    {
                        foreach (DataRow mrow in tableContract.Rows)
                        {
                            DateTime decided_date = Convert.ToDateTime(mrow["DAY_START"]);
                            if (decided_date.CompareTo(yesterday) <= 0)
                            {
                                vForm.DataTable.Rows[0]["POSITION_ID"] = mrow["POSITION_ID"].ToString();
                                vForm.DataTable.Rows[0]["ENTRY_DATE"] = mrow["DAY_START"];
                                break;
                            }
                        }
                    }
                    vForm.UpdateData();
                }
            }
        }
        #endregion
        #endregion
        #endregion

    }
}	
#pragma warning restore 1591
