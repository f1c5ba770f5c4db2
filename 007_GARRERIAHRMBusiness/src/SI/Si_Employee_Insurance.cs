/*
 * Loads, edits and saves employee social-insurance records for the SI_EMPLOYEE_INSURANCE table on
 * top of ObjectBase, which holds the shared DataSet and DataTable. LoadData works in one of two
 * ways. If Tran_Type is empty, it fetches every record and keys the table on EMPLOYEE_ID and
 * Ins_Period. Otherwise it fetches one employee's record for a period, finds the period date in
 * the DM_INSURANCE lookup, and loads the matching EMPLOYEE_INFO row. LoadOtherDm and RefreshDm
 * fill the lookup tables in the same DataSet and give DM_INSURANCE the composite key that
 * Rows.Find needs. Saves and deletes write an audit log entry for each changed row before handing
 * over to the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Web;
using System.Web.UI;
using GARRERIA.Base.Classes ;
using GARRERIA.Base.Systems ;
using GARRERIA.Base.Security ;

namespace GARRERIA.HRMBusiness.SI
{
    /// <summary>
    ///	Lớp Si_Employee_Insurance quản lý thông tin bảo hiểm của nhân viên
    /// </summary>
    public class Si_Employee_Insurance : ObjectBase
    {
        #region Private Fields
        /// <summary>
        /// Holds the first row of the EMPLOYEE_INFO table after a per-employee load. It is only
        /// overwritten when that table returns rows, so with no rows it keeps its earlier value, or
        /// null.
        /// </summary>
        private DataRow							m_Row_Employee_Info;		//Lưu Row_EMPLOYEE_INFO
        private DataTable						m_CORR_MAS;					
        /// <summary>
        /// Employee key used as a query parameter by both per-employee loads; it must be set before
        /// LoadData or LoadDataByID runs.
        /// </summary>
        private string							m_EMPLOYEE_ID = string.Empty;
        /// <summary>
        /// A non-empty value switches LoadData into its single-employee branch; an empty value
        /// loads the whole table.
        /// </summary>
        private string							m_Tran_Type = string.Empty;
        /// <summary>
        /// Passed to the per-employee query and copied into new rows by AddNew. When it is
        /// non-empty on the web, LoadOtherDm also loads the reason-type table.
        /// </summary>
        private string							m_Ins_Reason_Type = string.Empty;
        /// <summary>
        /// Period key used both for the query and for the DM_INSURANCE lookup that yields
        /// m_Ins_Period_Date.
        /// </summary>
        private string							m_Ins_Period = string.Empty ;
        /// <summary>
        /// Starts as today and is reset to today before each lookup. It is replaced only when
        /// DM_INSURANCE has a row for the current period and organization.
        /// </summary>
        private DateTime						m_Ins_Period_Date = DateTime.Today;
        private string							m_sConds			= "";
        #endregion
        #region Constructors
        /// <summary>
		/// Hàm khởi tạo đối tượng Si_Employee_Insurance
		/// </summary>
		/// <param name="ftsmain">Là tham số GARRERIAMain</param>
        public Si_Employee_Insurance(GARRERIAMain ftsmain)
			: base(ftsmain,SystemTables.HRMS.SI_EMPLOYEE_INSURANCE)
        {
			// This constructor loads data before LoadFields runs. With Tran_Type still empty, this
			// means the full-table branch of LoadData.
			LoadData();
			LoadFields();
        }
		/// <summary>
		/// Hàm khởi tạo đối tượng Si_Employee_Insurance
		/// </summary>
		/// <param name="ftsmain">Là tham số GARRERIAMain</param>
		/// <param name="isempty">Là mặc định của đối tượng</param>
        public Si_Employee_Insurance(GARRERIAMain ftsmain,bool isempty)
			: base(ftsmain,SystemTables.HRMS.SI_EMPLOYEE_INSURANCE)
        {
			// Passing true builds only the field list and leaves the DataSet unloaded, for example
			// before a later LoadDataByID or LoadEmptyData.
			if(isempty == false) 
			{
				LoadData();
			}
			LoadFields();
        }
		/// <summary>
		/// Hàm khởi tạo đối tượng Si_Employee_Insurance
		/// </summary>
		/// <param name="ftsmain">Là tham số GARRERIAMain</param>
		/// <param name="ds">Là tham số DataSet</param>
        public Si_Employee_Insurance(GARRERIAMain ftsmain,DataSet ds)
			: base(ftsmain,ds,SystemTables.HRMS.SI_EMPLOYEE_INSURANCE)
        {
			// Uses the caller's DataSet as it is; nothing is queried here.
			LoadFields();
        }
		/// <summary>
		/// Hàm khởi tạo đối tượng Si_Employee_Insurance
		/// </summary>
		/// <param name="ftsmain">Là tham số GARRERIAMain</param>
		/// <param name="ds">Là tham số DataSet</param>
		/// <param name="employee_id">Là tham số EMPLOYEE_ID</param>
        public Si_Employee_Insurance(GARRERIAMain ftsmain,DataSet ds,string employee_id)
			: base(ftsmain,ds,SystemTables.HRMS.SI_EMPLOYEE_INSURANCE)
        {
			// The employee is set before LoadData, but Tran_Type is still empty, so LoadData still
			// takes the full-table branch.
			m_EMPLOYEE_ID = employee_id;
			LoadFields();
			LoadData();
        }
		/// <summary>
		/// Hàm khởi tạo đối tượng Si_Employee_Insurance
		/// </summary>
		/// <param name="ftsmain">Là tham số GARRERIAMain</param>
		/// <param name="ds">Là tham số DataSet</param>
		/// <param name="employee_id">Là tham số EMPLOYEE_ID</param>
		/// <param name="tran_type">Là tham số Tran_Type</param>
        public Si_Employee_Insurance(GARRERIAMain ftsmain,DataSet ds,string employee_id,string tran_type)
			: base(ftsmain,ds,SystemTables.HRMS.SI_EMPLOYEE_INSURANCE)
        {
			m_EMPLOYEE_ID = employee_id;
			// With a non-empty tran_type, LoadData takes the per-employee branch. Ins_Reason_Type
			// and Ins_Period are still empty at this point, so those two parameters are sent as
			// empty strings.
			m_Tran_Type = tran_type;
			LoadFields();
			LoadData();
        }
		/// <summary>
		/// Hàm khởi tạo đối tượng Si_Employee_Insurance
		/// </summary>
		/// <param name="ftsmain">Là tham số GARRERIAMain</param>
		/// <param name="condistion">Là tham số Condition</param>
        public Si_Employee_Insurance(GARRERIAMain ftsmain,String condistion)
			: base(ftsmain,SystemTables.HRMS.SI_EMPLOYEE_INSURANCE)
        {
			m_EMPLOYEE_ID = string.Empty;
			m_Tran_Type = string.Empty;
			// The condition is stored, and the key fields are cleared so that LoadData takes the
			// full-table branch.
			this.m_sConds  = condistion;
			LoadFields();
			LoadData();
        }
        #endregion
        #region Public Properties
		/// <summary>
		/// Thuộc tính EMPLOYEE_ID
		/// </summary>
		public string EMPLOYEE_ID
		{
			set{m_EMPLOYEE_ID = value;}
			get {return m_EMPLOYEE_ID;}
		}
		/// <summary>
		/// Thuộc tính Tran_Type
		/// </summary>
		public string Tran_Type
		{
			set{m_Tran_Type = value;}
			get {return m_Tran_Type;}
		}
		/// <summary>
		/// Thuộc tính Ins_Reason_Type
		/// </summary>
		public string Ins_Reason_Type
		{
			set{m_Ins_Reason_Type = value;}
			get {return m_Ins_Reason_Type;}
		}
		/// <summary>
		/// Thuộc tính Ins_Period
		/// </summary>
		public string Ins_Period
		{
			// Set this together with Tran_Type before LoadData, because it feeds both the query
			// and the DM_INSURANCE period lookup.
			set{m_Ins_Period = value;}
			get {return m_Ins_Period;}
		}
		/// <summary>
		/// Thuộc tính Ins_Period_Date
		/// </summary>
		public DateTime Ins_Period_Date
		{
			// Read-back of the date found for the current period; LoadData and LoadDataByID
			// overwrite any value set here.
			set{m_Ins_Period_Date = value;}
			get {return m_Ins_Period_Date;}
		}
		/// <summary>
		/// Thuộc tính Row_Employee_Info
		/// </summary>
		public DataRow ROW_EMPLOYEE_INFO
		{
			get { return m_Row_Employee_Info; }
			set { m_Row_Employee_Info	= value; }
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// Load các trường trong cơ sở dữ liệu
		/// </summary>
		public override void LoadFields()
		{
			// Rebuilt from scratch on each call, so calling it twice does not duplicate entries.
			m_FieldCollection = new List<FieldInfo>();
			// Only EMPLOYEE_ID and Ins_Period pass the extra true argument, matching the two
			// columns that LoadData uses as the table's primary key.
			m_FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, SystemColumns.HRMS.EMPLOYEE_ID					,DbType.String	,true));
			m_FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, SystemColumns.HRMS.Tran_Type					,DbType.String	));
			m_FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, SystemColumns.HRMS.Ins_Reason_Type				,DbType.String	));
			m_FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, SystemColumns.HRMS.Ins_Period					,DbType.String	,true));
			m_FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, SystemColumns.HRMS.Period_Month				,DbType.String	));
			m_FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, SystemColumns.HRMS.Period_Year				,DbType.String	));
			m_FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, SystemColumns.HRMS.Ins_Period_Date			,DbType.Date	));
			m_FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, SystemColumns.HRMS.Contribution_Salary		,DbType.Decimal	));
			m_FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, SystemColumns.HRMS.Coef_Gro_Sal_Emp			,DbType.Decimal	));
			m_FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, SystemColumns.HRMS.Coef_Gro_Sal_Cpn			,DbType.Decimal	));
			m_FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, SystemColumns.HRMS.Contribution_Amt_Co			,DbType.Decimal	));
			m_FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, SystemColumns.HRMS.Contribution_Amt_Emp		,DbType.Decimal	));
			m_FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, SystemColumns.HRMS.Contribution_Amt				,DbType.Decimal	));
			m_FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, SystemColumns.HRMS.Remarks						,DbType.String	));
			m_FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, SystemColumns.HRMS.Created_By					,DbType.String	));
			m_FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, SystemColumns.HRMS.Created_Date				,DbType.DateTime));
			m_FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, SystemColumns.HRMS.Modified_By					,DbType.String	));
			m_FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, SystemColumns.HRMS.Modified_Date				,DbType.DateTime));
			m_FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, SystemColumns.HRMS.Use_Space_Flag				,DbType.Int32));
			m_FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, SystemColumns.HRMS.Contribution_Salary_Old		,DbType.Decimal	));
			m_FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, SystemColumns.HRMS.Coef_Gro_Sal_Emp_Old		,DbType.Decimal));
			m_FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, SystemColumns.HRMS.Coef_Gro_Sal_Cpn_Old		,DbType.Decimal));
			m_FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, SystemColumns.HRMS.SalaryGroup					,DbType.String	));
			m_FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, SystemColumns.HRMS.BackupSalary					,DbType.Decimal	));
			// Column order here follows the list passed to the field manager; UpdateData writes
			// IsAdjust on a single-row save.
			m_FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, SystemColumns.HRMS.IsAdjust					,DbType.Int16	));
		}
		/// <summary>
		/// Thiết lập Role cho đối tượng
		/// </summary>
		public override void SetRole()
		{
			// The new security model and the older one use different function codes for the same
			// insurance permissions.
			if (m_GARRERIAMain.IsCheckSecurityNew)
			{
				mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_INSURANCE;
			}
			else 
			{
				GARRERIAFunction = GARRERIAFunctionCollection.HR_INSURANCE;
			}
		}
		/// <summary>
		/// Load dữ liệu liên quan
		/// </summary>
		public override void LoadOtherDm()
		{
			//Load DM_SI_ORGANIZATION
			if(this.DataSet.Tables.IndexOf(SystemTables.HRMS.SI_ORGANIZATION) < 0) 
			{	
				// Each lookup table below is loaded only when the DataSet lacks it, so repeated
				// calls reuse what is already there. RefreshDm is the method that forces a reload.
				this.m_GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet,SystemTables.HRMS.SI_ORGANIZATION,
					SystemTables.SystemTableNames.BASE.ASSEMBLY_DATABASE_NAME) ;
			}
			//Load DM_SI_COEFFICIENT
			if(this.DataSet.Tables.IndexOf(SystemTables.HRMS.DM_SI_COEFFICIENT) < 0) 
			{	
				this.m_GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet,SystemTables.HRMS.DM_SI_COEFFICIENT,
					SystemTables.SystemTableNames.BASE.ASSEMBLY_DATABASE_NAME) ;
			}
			// DM_INSURANCE_IND and DM_COE_GRP_SAL both come from DM_INSURANCE as localized tables
			// under different names.
			if(this.DataSet.Tables.IndexOf(SystemTables.HRMS.DM_INSURANCE_IND) < 0) 
			{	
				this.m_GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,SystemTables.HRMS.DM_INSURANCE_IND,
					SystemTables.SystemTableNames.HRMS.DM_INSURANCE,
					SystemTables.SystemTableNames.BASE.ASSEMBLY_DATABASE_NAME) ;
			}
			if(this.DataSet.Tables.IndexOf(SystemTables.HRMS.DM_COE_GRP_SAL) < 0) 
			{	
				this.m_GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,SystemTables.HRMS.DM_COE_GRP_SAL,
					SystemTables.SystemTableNames.HRMS.DM_INSURANCE,
					SystemTables.SystemTableNames.BASE.ASSEMBLY_DATABASE_NAME) ;
			}
			//insurance_policy
			if(this.DataSet.Tables.IndexOf(SystemTables.HRMS.DM_INSURANCE) < 0) 
			{	
				// The policy table comes straight from a stored procedure, without the table
				// manager.
				string sSql = "SP_LOAD_DM_INSURANCE" ;
				DbCommand cmd = m_GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
				this.m_GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet,SystemTables.HRMS.DM_INSURANCE);
				DataTable dtChild = this.DataSet.Tables[SystemTables.HRMS.DM_INSURANCE];
				// The composite key (Ins_Period, ID) is what lets LoadData and LoadDataByID call
				// Rows.Find with the period and the user's organization ID. Without a primary key,
				// DataRowCollection.Find throws MissingPrimaryKeyException.
				dtChild.PrimaryKey = new DataColumn[]{ this.DataSet.Tables[SystemTables.HRMS.DM_INSURANCE].Columns[SystemColumns.HRMS.Ins_Period],
														 this.DataSet.Tables[SystemTables.HRMS.DM_INSURANCE].Columns[SystemColumns.DM.ID]};
			}
			//load insurance reason
			if(this.m_GARRERIAMain.IsWeb) 
			{
				if(this.DataSet.Tables.IndexOf(SystemTables.HRMS.DM_INS_REASON_TYPE) < 0) 
				{
					// The reason-type table is only added on the web and only when a reason type
					// is set; the list itself is chosen by m_Tran_Type.
					if(m_Ins_Reason_Type != null && m_Ins_Reason_Type != "")
					{
						this.DataSet.Tables.Add(Si_Reason_Type.LoadInsReasonType(GARRERIAMain, m_Tran_Type));
					}
				}
			}

		}
		/// <summary>
		/// Làm tươi dữ liệu liên quan
		/// </summary>
		public override void RefreshDm()
		{
			//reload dm_sie_orgainzation
			DataTable tblCOR_MAS	= m_GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet,SystemTables.HRMS.SI_ORGANIZATION,
				SystemTables.SystemTableNames.BASE.ASSEMBLY_DATABASE_NAME) ;
			// Unlike LoadOtherDm, every lookup here is reloaded whether or not it already exists,
			// so rows changed in the database since the first load are picked up.
			DataTable tblCoefficient = this.m_GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet,SystemTables.HRMS.DM_SI_COEFFICIENT,
				SystemTables.SystemTableNames.BASE.ASSEMBLY_DATABASE_NAME) ;
			DataTable tblINSURANCE	= this.m_GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,SystemTables.HRMS.DM_INSURANCE_IND,
				SystemTables.SystemTableNames.HRMS.DM_INSURANCE,
				SystemTables.SystemTableNames.BASE.ASSEMBLY_DATABASE_NAME) ;
			DataTable tblCoeGrpSal	= this.m_GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,SystemTables.HRMS.DM_COE_GRP_SAL,
				SystemTables.SystemTableNames.HRMS.DM_INSURANCE,
				SystemTables.SystemTableNames.BASE.ASSEMBLY_DATABASE_NAME) ;
			if(this.DataSet.Tables[SystemTables.HRMS.DM_INSURANCE] != null) 
			{
				// Existing policy rows are cleared before the stored procedure fills the table
				// again.
				this.DataSet.Tables[SystemTables.HRMS.DM_INSURANCE].Clear();
			}
			string sSql = "SP_LOAD_DM_INSURANCE";
			DbCommand cmd = m_GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
			this.m_GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet,SystemTables.HRMS.DM_INSURANCE);
			DataTable dtChild = this.DataSet.Tables[SystemTables.HRMS.DM_INSURANCE];
			// The composite key is set again after the reload so that the Rows.Find calls in
			// LoadDataByID keep working.
			dtChild.PrimaryKey = new DataColumn[]{ this.DataSet.Tables[SystemTables.HRMS.DM_INSURANCE].Columns[SystemColumns.HRMS.Ins_Period],
													 this.DataSet.Tables[SystemTables.HRMS.DM_INSURANCE].Columns[SystemColumns.DM.ID]};
			}
		/// <summary>
		/// Load dữ liệu từ cơ sở dữ liệu 
		/// </summary>
		public override void LoadData()
		{
			String strSql = string.Empty;
			if(m_Tran_Type.Length > 0)
			{
				// Builds the call text as the procedure name followed by a comma-separated list of
				// four parameter names. The values are then bound as parameters rather than placed
				// in the text.
				string[] @params  = {"SP_SELECT_ROW_" + SystemTables.HRMS.SI_EMPLOYEE_INSURANCE + "_3COL ", GARRERIAMain.BuildParameterName(SystemColumns.HRMS.EMPLOYEE_ID),
										", ", GARRERIAMain.BuildParameterName(SystemColumns.HRMS.Tran_Type),
										", ", GARRERIAMain.BuildParameterName(SystemColumns.HRMS.Ins_Reason_Type),
										", ", GARRERIAMain.BuildParameterName(SystemColumns.HRMS.Ins_Period)} ;
				//Tên stored
				strSql = string.Concat(@params);
				DbCommand cmd = m_GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
				m_GARRERIAMain.DbMain.AddInParameter(cmd,SystemColumns.HRMS.EMPLOYEE_ID, DbType.String, m_EMPLOYEE_ID);
				m_GARRERIAMain.DbMain.AddInParameter(cmd,SystemColumns.HRMS.Tran_Type, DbType.String, m_Tran_Type);
				m_GARRERIAMain.DbMain.AddInParameter(cmd,SystemColumns.HRMS.Ins_Reason_Type, DbType.String, m_Ins_Reason_Type);
				m_GARRERIAMain.DbMain.AddInParameter(cmd,SystemColumns.HRMS.Ins_Period, DbType.String, m_Ins_Period);
				// Old rows are cleared first so that only the result of this query remains in the
				// object's table.
				if(DataTable != null) 
				{
					DataTable.Clear() ;
				}

				m_GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet, base.TableName) ;
				this.DataTable = this.DataSet.Tables[base.TableName];
				// The lookups must be present before the Rows.Find call below, which reads
				// DM_INSURANCE.
				LoadOtherDm();
				// The lookup key pairs the current period with the user's organization ID,
				// matching the (Ins_Period, ID) key. For example, period "P1" in organization
				// "ORG" finds that policy row; if none exists, the date stays today.
				DataRow ipRow = this.DataSet.Tables[SystemTables.HRMS.DM_INSURANCE].Rows.Find(new object[]{m_Ins_Period
																											  ,m_GARRERIAMain.UserInfo.OrganizationID});
				m_Ins_Period_Date = DateTime.Today;
				if(ipRow != null)
				{
					m_Ins_Period_Date = Convert.ToDateTime(ipRow[SystemColumns.DM.Ins_Period_Date]);
				}
				// The Ins_Period_Date name appears three times in the call, while only one
				// parameter of that name is added below.
				string[] params1 = {"SP_SELECT_ROW_" + SystemTables.HRMS.SI_INS_PERIOD + "_4COL ", GARRERIAMain.BuildParameterName(SystemColumns.HRMS.Ins_Period_Date),
									   ", ", GARRERIAMain.BuildParameterName(SystemColumns.HRMS.Ins_Period_Date),
									   ", ", GARRERIAMain.BuildParameterName(SystemColumns.HRMS.Ins_Period_Date),
									   ", ", GARRERIAMain.BuildParameterName(SystemColumns.HRMS.EMPLOYEE_ID)} ;
				//Tên stored
				strSql = string.Concat(params1);
				cmd = m_GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
				m_GARRERIAMain.DbMain.AddInParameter(cmd,SystemColumns.HRMS.Ins_Period_Date, DbType.Date, m_Ins_Period_Date);
				m_GARRERIAMain.DbMain.AddInParameter(cmd,SystemColumns.HRMS.EMPLOYEE_ID, DbType.String, m_EMPLOYEE_ID);
				// Clears the previous employee's info rows so that Rows[0] below belongs to this
				// load.
				if(this.DataSet.Tables[SystemTables.HRMS.EMPLOYEE_INFO] != null) 
				{
					this.DataSet.Tables[SystemTables.HRMS.EMPLOYEE_INFO].Clear() ;
				}
				m_GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet,SystemTables.HRMS.EMPLOYEE_INFO) ;
				if(this.DataSet.Tables[SystemTables.HRMS.EMPLOYEE_INFO] != null && this.DataSet.Tables[SystemTables.HRMS.EMPLOYEE_INFO].Rows.Count > 0) 
				{
					m_Row_Employee_Info = this.DataSet.Tables[SystemTables.HRMS.EMPLOYEE_INFO].Rows[0] ;
				}
				// If the employee has no record for the period, a blank row is created through
				// AddNew. The row is prefilled with Tran_Type, Ins_Reason_Type and Ins_Period,
				// ready to be filled in and saved.
				if(DataTable.Rows.Count == 0) 
				{
					DataRow row = AddNew();
				}
			} 
			else 
			{
				DbCommand cmd ;
				// Both branches below run the same select-all procedure and set the same key.
				if(  (m_sConds == string.Empty))
				{
					strSql= "SP_SELECT_"+ SystemTables.HRMS.SI_EMPLOYEE_INSURANCE;
					cmd = m_GARRERIAMain.DbMain.GetSqlStringCommand(strSql) ;
					if(DataTable != null) 
					{
						DataTable.Clear() ;
					}
					m_GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet, base.TableName) ;
					this.DataTable = this.DataSet.Tables[base.TableName];
					DataTable dtChild = this.DataSet.Tables[base.TableName];
					// Keying on (EMPLOYEE_ID, Ins_Period) lets a row be found by employee and
					// period. It also means one employee can hold one row per period at most in
					// this table.
					dtChild.PrimaryKey = new DataColumn[]{ this.DataSet.Tables[base.TableName].Columns[SystemColumns.HRMS.EMPLOYEE_ID],
													 this.DataSet.Tables[base.TableName].Columns[SystemColumns.HRMS.Ins_Period]};
					LoadOtherDm();
				} 
				else 
				{
					strSql = "SP_SELECT_"+ SystemTables.HRMS.SI_EMPLOYEE_INSURANCE;
					cmd = m_GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
					if(DataTable != null) 
					{
						DataTable.Clear() ;
					}
					m_GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet, base.TableName) ;
					this.DataTable = this.DataSet.Tables[base.TableName];
					DataTable dtChild = this.DataSet.Tables[base.TableName];
					dtChild.PrimaryKey = new DataColumn[]{ this.DataSet.Tables[base.TableName].Columns[SystemColumns.HRMS.EMPLOYEE_ID],
													 this.DataSet.Tables[base.TableName].Columns[SystemColumns.HRMS.Ins_Period]};
					LoadOtherDm();

				}
			}
		}
		/// <summary>
		/// Load dữ liệu rỗng
		/// </summary>
		public override void LoadEmptyData()
		{
			// The _EMPTY procedure gives the table its columns with no records, for entering new
			// data.
			String strSql = "SP_SELECT_"+ SystemTables.HRMS.SI_EMPLOYEE_INSURANCE+"_EMPTY";
			DbCommand cmd = m_GARRERIAMain.DbMain.GetSqlStringCommand(strSql) ;
			m_GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet, base.TableName) ;
			this.DataTable = this.DataSet.Tables[base.TableName];
						
			// The lookups are loaded here too, so a new entry screen has its lists.
			LoadOtherDm();
		}
		/// <summary>
		/// Load dữ liệu theo ID cho trước
		/// </summary>
		public override void LoadDataByID(object idvalue)
		{
			// Selects a single employee's rows by the given id value.
			string sSql = string.Concat("SP_SELECT_1ROW_" + SystemTables.HRMS.SI_EMPLOYEE_INSURANCE + "_1COL ", GARRERIAMain.BuildParameterName(SystemColumns.HRMS.EMPLOYEE_ID));
			DbCommand cmd = m_GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
			m_GARRERIAMain.DbMain.AddInParameter(cmd,SystemColumns.HRMS.EMPLOYEE_ID, DbType.String, idvalue);
			if(DataTable != null) 
			{
				DataTable.Clear() ;
			}
			m_GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet, base.TableName) ;
			this.DataTable = this.DataSet.Tables[base.TableName];
						
			//reload lại danh mục tại bảng hiện hành cho trường hợp tiếp nhập dữ liệu khi đang chuyển đổi từ tháng này xuống tháng sau
			RefreshDm();
			// The period lookup uses the object's m_Ins_Period, so Ins_Period must be set before
			// this call as well as the id.
			DataRow ipRow = this.DataSet.Tables[SystemTables.HRMS.DM_INSURANCE].Rows.Find(new object[]{m_Ins_Period
																											,m_GARRERIAMain.UserInfo.OrganizationID});
			m_Ins_Period_Date = DateTime.Today;
			if(ipRow != null)
			{
				m_Ins_Period_Date = Convert.ToDateTime(ipRow[SystemColumns.HRMS.Ins_Period_Date]);
			}
			
			String [] @params = {"SP_SELECT_ROW_" + SystemTables.HRMS.SI_INS_PERIOD + "_4COL ", GARRERIAMain.BuildParameterName(SystemColumns.HRMS.Ins_Period_Date),
									", ", GARRERIAMain.BuildParameterName(SystemColumns.HRMS.Ins_Period_Date),
									", ", GARRERIAMain.BuildParameterName(SystemColumns.HRMS.Ins_Period_Date),
									", ", GARRERIAMain.BuildParameterName(SystemColumns.HRMS.EMPLOYEE_ID)} ;
			//Tên stored
			sSql = string.Concat(@params);
			cmd = m_GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
			// The info query is filtered by the EMPLOYEE_ID field, so that property should match
			// idvalue.
			m_GARRERIAMain.DbMain.AddInParameter(cmd,SystemColumns.HRMS.Ins_Period_Date, DbType.Date, m_Ins_Period_Date);
			m_GARRERIAMain.DbMain.AddInParameter(cmd,SystemColumns.HRMS.EMPLOYEE_ID, DbType.String, m_EMPLOYEE_ID);
			if(this.DataSet.Tables[SystemTables.HRMS.EMPLOYEE_INFO] != null) 
			{
				this.DataSet.Tables[SystemTables.HRMS.EMPLOYEE_INFO].Clear();
			}
			m_GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet,SystemTables.HRMS.EMPLOYEE_INFO) ;
			// This reads the table without a null check, relying on LoadDataSet having created
			// EMPLOYEE_INFO just above.
			if(this.DataSet.Tables[SystemTables.HRMS.EMPLOYEE_INFO].Rows.Count > 0)
			{
				m_Row_Employee_Info = this.DataSet.Tables[SystemTables.HRMS.EMPLOYEE_INFO].Rows[0] ;
			}
			// After RefreshDm, this mainly adds the reason-type table, since the other lookups
			// already exist.
			if(m_GARRERIAMain.IsWeb) 
			{
				LoadOtherDm();
			}
		}
		/// <summary>
		/// Thêm mới bản ghi trên DataTable
		/// </summary>
		/// <returns>DataRow</returns>
		public override DataRow AddNew()
		{
			// The base class creates and adds the row; the three key columns then come from the
			// object's properties.
			DataRow row = base.AddNew() ;
			row[SystemColumns.HRMS.Tran_Type] = Tran_Type;
			row[SystemColumns.HRMS.Ins_Reason_Type] = Ins_Reason_Type;
			row[SystemColumns.HRMS.Ins_Period] = Ins_Period;
			// EndEdit commits the preset values so that the row is not left in edit mode.
			row.EndEdit();
			return row;
		}
		/// <summary>
		/// Cập nhật CSDL
		/// </summary>
		public override void UpdateData()
		{
			// Audit entries are written from the row states as they stand before the base save
			// accepts the changes.
			this.DeleteRow() ;
			if(DataTable.Rows.Count == 1)
			{
				if((DataTable.Rows[0].RowState) != DataRowState.Deleted)
				{
					// This applies only when the table holds one row that is not deleted. If
					// Period_Year + Period_Month + Non_State_FlAG is zero or less (for example 0 +
					// 0 + 0), IsAdjust is set to NotAllowIns. Convert.ToInt16 throws
					// InvalidCastException on DBNull, so these columns need values.
					if((Convert.ToInt16(DataTable.Rows[0][SystemColumns.HRMS.Period_Year])+
						Convert.ToInt16(DataTable.Rows[0][SystemColumns.HRMS.Period_Month])+
						Convert.ToInt16(DataTable.Rows[0][SystemColumns.HRMS.Non_State_FlAG])) <= 0)
					{
						DataTable.Rows[0][SystemColumns.HRMS.IsAdjust] = GARRERIAConstants.NotAllowIns;
					}
				}
			}
			// The actual write to the database is left to the base class.
			base.UpdateData() ;
		}
		/// <summary>
		/// Ghi log các dòng được thêm, sửa, xóa
		/// </summary>
		private void DeleteRow()
		{
			// This writes log entries only and deletes nothing. It handles each row that passes
			// IsValidRow by its RowState, and unchanged rows produce no entry.
			if(DataTable.Rows.Count > 0)
			{
				foreach (DataRow row in DataTable.Rows) 
				{
					if(IsValidRow(row))
					{
						// Rows in the Added state are logged with their default (current) values.
						if(row.RowState == DataRowState.Added)
						{
							//Log phát sinh
							Logging.Log(m_GARRERIAMain,ActionType.ADD,
								string.Concat(new string[]{this.TableName,ActionType.PERMISION_RIGHT_CHANGE,row[SystemColumns.HRMS.EMPLOYEE_ID].ToString(),GARRERIALanguage.FTSTP882,
								row[SystemColumns.HRMS.Tran_Type].ToString(),GARRERIALanguage.FTSTP36, 
								row[SystemColumns.HRMS.EMPLOYEE_ID].ToString(), GARRERIALanguage.FTSTP36,
								row[SystemColumns.HRMS.Ins_Reason_Type].ToString(), GARRERIALanguage.FTSTP61,
								row[SystemColumns.HRMS.Remarks].ToString() })
								,true);

						}
						else if (row.RowState == DataRowState.Modified)
						{
							//Log phát sinh
							Logging.Log(m_GARRERIAMain,ActionType.EDIT,
								string.Concat(new string[]{this.TableName,ActionType.PERMISION_RIGHT_ACTIVE,row[SystemColumns.HRMS.EMPLOYEE_ID, DataRowVersion.Current].ToString(),GARRERIALanguage.FTSTP882,
								row[SystemColumns.HRMS.Tran_Type, DataRowVersion.Current].ToString(),GARRERIALanguage.FTSTP36, 
								row[SystemColumns.HRMS.EMPLOYEE_ID, DataRowVersion.Current].ToString(), GARRERIALanguage.FTSTP36,
								row[SystemColumns.HRMS.Ins_Reason_Type, DataRowVersion.Current].ToString(), GARRERIALanguage.FTSTP61,
								row[SystemColumns.HRMS.Remarks, DataRowVersion.Current].ToString(),GARRERIALanguage.FTSTP1020,
								row[SystemColumns.CORRESPONDENSE_MASTER.CORR_ID, DataRowVersion.Current].ToString(),GARRERIALanguage.FTSTP1021,
								row[SystemColumns.HRMS.Ins_Period, DataRowVersion.Current].ToString(),GARRERIALanguage.FTSTP26,
								row[SystemColumns.HRMS.Contribution_Salary, DataRowVersion.Current].ToString(),GARRERIALanguage.FTSTP1023,
								row[SystemColumns.HRMS.Coef_Gro_Sal_Emp, DataRowVersion.Current].ToString(), GARRERIALanguage.FTSTP1024,
								row[SystemColumns.HRMS.Coef_Gro_Sal_Cpn, DataRowVersion.Current].ToString(), GARRERIALanguage.FTSTP1025,
								row[SystemColumns.HRMS.Contribution_Amt_Co, DataRowVersion.Current].ToString(), GARRERIALanguage.FTSTP1026,
								row[SystemColumns.HRMS.Contribution_Amt_Emp, DataRowVersion.Current].ToString(), GARRERIALanguage.FTSTP1027,
								row[SystemColumns.HRMS.Contribution_Amt, DataRowVersion.Current].ToString(), GARRERIALanguage.FTSTP1028,
								row[SystemColumns.HRMS.Period_Month, DataRowVersion.Current].ToString(), GARRERIALanguage.FTSTP490,
								row[SystemColumns.HRMS.Period_Year, DataRowVersion.Current].ToString(), GARRERIALanguage.FTSTP37,
								row[SystemColumns.HRMS.Non_State_FlAG, DataRowVersion.Current].ToString(), GARRERIALanguage.FTSTP67,
								row[SystemColumns.HRMS.Sanction_Amt, DataRowVersion.Current].ToString(), GARRERIALanguage.FTSTP483,
								row[SystemColumns.HRMS.Non_State_Amt, DataRowVersion.Current].ToString(), GARRERIALanguage.FTSTP485,
								row[SystemColumns.HRMS.Sanction_from_Emp, DataRowVersion.Current].ToString(), GARRERIALanguage.FTSTP486,
								row[SystemColumns.HRMS.Sanction_to_Co, DataRowVersion.Current].ToString(), GARRERIALanguage.FTSTP487,

								})
								,true);
						}
						else if (row.RowState == DataRowState.Deleted)
						{
							//Log phát sinh
							Logging.Log(m_GARRERIAMain,ActionType.DELETE,
								string.Concat(new string[]{this.TableName,ActionType.PERMISION_RIGHT_CHANGE,row[SystemColumns.HRMS.EMPLOYEE_ID, DataRowVersion.Original].ToString(),GARRERIALanguage.FTSTP882,
								row[SystemColumns.HRMS.Tran_Type, DataRowVersion.Original].ToString(),GARRERIALanguage.FTSTP36, 
								row[SystemColumns.HRMS.EMPLOYEE_ID, DataRowVersion.Original].ToString(), GARRERIALanguage.FTSTP36,
								row[SystemColumns.HRMS.Ins_Reason_Type, DataRowVersion.Original].ToString(), GARRERIALanguage.FTSTP61,
								row[SystemColumns.HRMS.Remarks, DataRowVersion.Original].ToString() })
								,true);
						}

					}
				}
			}			
		}
		/// <summary>
		/// Xóa dữ liệu
		/// </summary>
		/// <param name="row">Là tham số row</param>
		public override void DeleteRow(DataRow row)
		{
			// Logging runs first, while the row still has its prior state, so the row is logged as
			// added or modified, not as deleted.
			DeleteRow();
			base.DeleteRow(row);
		}
		/// <summary>
		/// Xóa dữ liệu cũ theo id cho trước
		/// </summary>
		/// <param name="id">Là tham số id</param>
		public override void DeleteInData(Object id)
		{
			// The row is fetched by id so that its values can be logged before the base class
			// removes the data.
			DataRow row = GetRowWithID(id);
			Logging.Log(m_GARRERIAMain,ActionType.DELETE,
				string.Concat(new string[]{this.TableName,ActionType.PERMISION_RIGHT_DELETE,row[SystemColumns.HRMS.EMPLOYEE_ID].ToString(),GARRERIALanguage.FTSTP882,
				row[SystemColumns.HRMS.Tran_Type].ToString(),GARRERIALanguage.FTSTP36, 
				row[SystemColumns.HRMS.EMPLOYEE_ID].ToString(), GARRERIALanguage.FTSTP36,
				row[SystemColumns.HRMS.Ins_Reason_Type].ToString(), GARRERIALanguage.FTSTP61,
				row[SystemColumns.HRMS.Remarks].ToString() })
				,true);
			// Removal happens after logging, while the row's values can still be read.
			base.DeleteInData(id);

		}
		/// <summary>
		/// Load dữ liệu theo employee_id và ins_Period_Id cho trước
		/// </summary>
		/// <param name="employee_id">Là tham số employee_id</param>
		/// <param name="ins_Period_Id">Là tham số ins_Period_Id</param>
		/// <returns>DataRow</returns>
		public DataRow LoadDataRow(string employee_id,string ins_Period_Id)
		{
			// Reads into a separate table returned by LoadDataTable; the object's DataSet and
			// DataTable are left untouched.
			try
			{
				DataRow retRow = null;
				String strSql = string.Concat("SP_SELECT_ROW_" + SystemTables.HRMS.SI_EMPLOYEE_INSURANCE + "_2COL ",
													GARRERIAMain.BuildParameterName(SystemColumns.HRMS.EMPLOYEE_ID),
													", ",
													GARRERIAMain.BuildParameterName(SystemColumns.HRMS.Ins_Period));
				DbCommand cmd = m_GARRERIAMain.DbMain.GetSqlStringCommand(strSql) ;
				m_GARRERIAMain.DbMain.AddInParameter(cmd,SystemColumns.HRMS.EMPLOYEE_ID, DbType.String, employee_id);
				m_GARRERIAMain.DbMain.AddInParameter(cmd,SystemColumns.HRMS.Ins_Period, DbType.String, ins_Period_Id);
				DataTable dtb = m_GARRERIAMain.DbMain.LoadDataTable(cmd,this.TableName);
				if(dtb.Rows.Count > 0)
				{
					// Only the first matching row is returned; if nothing matches, the result is
					// null.
					retRow = dtb.Rows[0];
				}
				return retRow;
			}
			catch (System.Exception)
			{
				// Any database error is passed to the caller unchanged.
				throw;
			}
		}
		/// <summary>
		/// Lấy về info trước hiện tại
		/// </summary>
		/// <param name="ftsmain">Là tham số ftsmain</param>		
		/// <param name="date_now">Là tham số date_now</param>
		/// <param name="employee_id">Là tham số employee_id</param>
		/// <returns>DataRow</returns>
		public static System.Data.DataRow GetInfo_Last_Adjustment(GARRERIAMain ftsmain, DateTime date_now, string employee_id)
		{
			try
			{
				// Builds the call from the procedure name with the adjust date and employee ID
				// parameter names, with a comma between them; the trailing empty string adds
				// nothing.
				string[] @params = {"SP_SELECT_ROW_COND_" + SystemTables.HRMS.SI_EMPLOYEE_DATE_ADJUST + "_1NVL_CL1_EQCL2_NVL2_LT3 "
									   ,ftsmain.BuildParameterName(SystemColumns.HRMS.Adjust_Date)
									   ,", "
									   ,ftsmain.BuildParameterName(SystemColumns.HRMS.EMPLOYEE_ID)
									   ,string.Empty} ;
				String sSql = string.Concat(@params);
				DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sSql) ;
				ftsmain.DbMain.AddInParameter(cmd,SystemColumns.HRMS.EMPLOYEE_ID, DbType.String, employee_id);
				// Parameters are bound by name, so they are added here in a different order from
				// the names in the call text.
				ftsmain.DbMain.AddInParameter(cmd,SystemColumns.HRMS.Adjust_Date, DbType.Date, date_now);
				DataTable dsInfo = ftsmain.DbMain.LoadDataTable(cmd,SystemTables.HRMS.SI_EMPLOYEE_INSURANCE) ;

				// The caller gets a row only when exactly one record comes back. Zero rows, or two
				// or more, give null.
				if (dsInfo.Rows.Count == 1)
				{
					return dsInfo.Rows[0];
				}
				else 
				{
					return null;
				}
			}
			catch (Exception) 
			{
				// Any failure, including a database error, is turned into a null result rather
				// than an exception, so callers cannot tell a failure from "no match".
				return null;
			}
		}
		#endregion


   	}
}
