/*
 * Manages one employee's education rows, or all employees' rows, as a DataTable inside a shared
 * DataSet, together with the lookup tables that the rows' codes refer to. Every constructor ends
 * in LoadData, except the two that take isempty set to true. LoadData picks a query from
 * EMPLOYEE_ID, sets a primary key of employee id plus order_id, and then calls LoadOtherDm to add
 * any missing lookup tables. AddNew numbers each new row from the database maximum. Before saving,
 * CheckBusinessRules checks code lengths, makes sure one row carries the default flag and writes
 * audit log entries. UpdateData then either saves through the base class or writes the table into
 * JSON storage, depending on IsLoadFromJsonData.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// 雇员学历详细信息
    /// </summary> 
    public partial class Hr_Employee_Education : GARRERIA.Base.Classes.ObjectBase
    {
        #region 构造函数
        //********WebSerivce調用使用***********/
        public bool IsLoadFromJsonData = false;
        /// <summary>
        /// Step and key used only when IsLoadFromJsonData is true: Step_ID is passed to the JSON
        /// store on later saves, while Fr_Key_JsonData stays empty until the first save.
        /// </summary>
        public int Step_ID = 0;
        /// <summary>
        /// Once UpdateData has created a GUID here, every later JSON save updates that same stored
        /// record instead of adding a new one.
        /// </summary>
        public string Fr_Key_JsonData = String.Empty;


        /// <summary>
        /// 構造函數
        /// 传入FTSMain.生成一个空表
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain對象</param>
        /// <param name="isempty">加載是否不含空值, true:不添加;flase:添加</param>
        public Hr_Employee_Education(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, Hr_Employee_Education_Table.g_TableName)
        {
            // Fields are registered before LoadData runs. EMPLOYEE_ID is still its empty default
            // at this point, so LoadData takes its select-all branch and loads every employee's
            // rows.
            this.LoadFields();
            if (isempty == false)
            {
                this.LoadData();
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ftsmain">ftsmain</param>
        /// <param name="isempty">isempty</param>
        /// <param name="nodanhmuc">nodanhmuc</param>
        public Hr_Employee_Education(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, Hr_Employee_Education_Table.g_TableName, nodanhmuc)
        {
            // In this overload the data is loaded before LoadFields builds the field list, the
            // reverse of the first constructor. EMPLOYEE_ID is empty here too, so the select-all
            // query is used.
            if (isempty == false)
            {
                this.LoadData();
            }
            this.LoadFields();

        }

        /// <summary>
        /// The empty default makes LoadData select all rows. The value g_parameterHr_Employee_IDVal
        /// selects the empty-structure query, and any other value restricts the rows to that
        /// employee.
        /// </summary>
        private string m_EMPLOYEE_ID = string.Empty;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ftsmain">ftsmain</param>
        /// <param name="employee_id">employee_id</param>
        public Hr_Employee_Education(GARRERIAMain ftsmain, string employee_id) : base(ftsmain, Hr_Employee_Education_Table.g_TableName)
        {
            // The employee id must be set before LoadData, because LoadData chooses its query and
            // parameter from it.
            this.m_EMPLOYEE_ID = employee_id;
            this.LoadFields();
            this.LoadData();
        }
        /// <summary>
        /// Works against a DataSet supplied by the caller. LoadOtherDm adds a lookup table only if
        /// it is missing, so lookup tables already in ds are reused rather than loaded again.
        /// </summary>
        public Hr_Employee_Education(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, string employee_id) : base(ftsmain, ds, nodanhmuc, Hr_Employee_Education_Table.g_TableName)
        {
            this.m_EMPLOYEE_ID = employee_id;
            this.LoadFields();
            this.LoadData();
        }

        #endregion

        #region 屬性
        /// <summary>
        /// EMPLOYEE_ID
        /// </summary>
        public string EMPLOYEE_ID
        {
            // The setter accepts any value, but LoadData calls Equals on it, so it must not be
            // null when data is loaded.
            get { return m_EMPLOYEE_ID; }
            set { m_EMPLOYEE_ID = value; }
        }
        #endregion

        #region 用于共计使用的函数
        /// <summary>
        /// 加载字段属性
        /// </summary>
        public override void LoadFields()
        {
            // The collection is rebuilt from scratch on each call. Each entry pairs a column of
            // this table with its DbType, looked up through FieldManager. The last argument is
            // true only for order_id and start_year.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Education_Table.g_Update_Time, DbType.DateTime, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Education_Table.g_Update_User, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Education_Table.g_Update_Machine, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Education_Table.g_HR_EMPLOYEE_ID, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Education_Table.g_order_id, DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Education_Table.g_start_year, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Education_Table.g_start_month, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Education_Table.g_due_time, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Education_Table.g_education_code, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Education_Table.g_education_specialization_code, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Education_Table.g_education_type_code, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Education_Table.g_school_code, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Education_Table.g_remark, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Education_Table.g_internal_seminar, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Education_Table.g_external_seminar, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Education_Table.g_internal_seminar_results, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Education_Table.g_stay_schoolroom, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Employee_Education_Table.g_dimission, DbType.Boolean, false));

            // Names the client host column as excluded from the field handling in the base class.
            this.ExcludedFieldList = Hr_Employee_Education_Table.g_ClientHostName;
        }
        /// <summary>
        /// SetRole
        /// </summary>
        public override void SetRole()
        {
            // Only one of the two permission identifiers is set, chosen by the IsCheckSecurityNew
            // flag, so the other keeps whatever value it had before.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_EDUCATION;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_EDUCATION;
            }
        }
        /// <summary>
        /// LoadOtherDm
        /// </summary>
        public override void LoadOtherDm()
        {
            // Lookup tables are loaded only when NoDanhmuc is false. Each table is loaded only if
            // the DataSet does not already contain it, so calling this repeatedly does not reload
            // lookups already present. Every table is keyed by the law code plus its own code
            // column.
            if (this.NoDanhmuc == false)
            {
                //Hr_Organization
                if (this.DataSet.Tables.IndexOf(PR_Organization_Table.g_TableName) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, PR_Organization_Table.g_TableName, PR_Organization_Table.g_LawCode, PR_Organization_Table.g_OrganizationCode);
                }
                //Hr_Employee
                if (this.DataSet.Tables.IndexOf(Hr_Employee_Table.g_TableName) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Hr_Employee_Table.g_TableName, PR_Organization_Table.g_LawCode, Hr_Employee_Table.g_employee_id);
                }
                //HR_DM_Education
                if (this.DataSet.Tables.IndexOf(HR_DM_Education_Table.g_TableName) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HR_DM_Education_Table.g_TableName, PR_Organization_Table.g_LawCode, HR_DM_Education_Table.g_education_code);
                }
                //HR_DM_Education_School
                if (this.DataSet.Tables.IndexOf(HR_DM_Education_School_Table.g_TableName) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HR_DM_Education_School_Table.g_TableName, PR_Organization_Table.g_LawCode, HR_DM_Education_School_Table.g_education_school_code);
                }
                //HR_DM_Education_Specialization
                if (this.DataSet.Tables.IndexOf(HR_DM_Education_Specialization_Table.g_TableName) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HR_DM_Education_Specialization_Table.g_TableName, PR_Organization_Table.g_LawCode, HR_DM_Education_Specialization_Table.g_education_specialization_code);
                }
                //HR_DM_Education_Type
                if (this.DataSet.Tables.IndexOf(HR_DM_Education_Type_Table.g_TableName) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HR_DM_Education_Type_Table.g_TableName, PR_Organization_Table.g_LawCode, HR_DM_Education_Type_Table.g_education_type_code);
                }
                //HR_DM_Seminar_List
                if (this.DataSet.Tables.IndexOf(HR_DM_Seminar_List_Table.g_TableName) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HR_DM_Seminar_List_Table.g_TableName, PR_Organization_Table.g_LawCode, HR_DM_Seminar_List_Table.g_seminar_code);
                }
                //HR_DM_Stay_SchoolRoom
                if (this.DataSet.Tables.IndexOf(HR_DM_Stay_SchoolRoom_Table.g_TableName) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HR_DM_Stay_SchoolRoom_Table.g_TableName, PR_Organization_Table.g_LawCode, HR_DM_Stay_SchoolRoom_Table.g_stay_schoolroom_code);
                }
                //GB_YesNo_Status
                if (this.DataSet.Tables.IndexOf(GB_YesNo_Status_Table.g_TableName) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GB_YesNo_Status_Table.g_TableName, PR_Organization_Table.g_LawCode, GB_YesNo_Status_Table.g_YN_Status_Code);
                }
                //Add a copy of the organization table if missing
                if (this.DataSet.Tables.IndexOf(PR_Organization_Table.g_TableName) < 0)
                {
                    // This runs after the localized load above, so the in-memory organization
                    // table is copied in only if that load still left the DataSet without it.
                    this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
            }
        }
        /// <summary>
        /// 刷新字典数据
        /// </summary>
        public override void RefreshDm()
        {
            //PR_Organization
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, PR_Organization_Table.g_TableName, PR_Organization_Table.g_LawCode, PR_Organization_Table.g_OrganizationCode);
            //Hr_Employee
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Hr_Employee_Table.g_TableName, PR_Organization_Table.g_LawCode, Hr_Employee_Table.g_employee_id);
            //HR_DM_Education
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HR_DM_Education_Table.g_TableName, PR_Organization_Table.g_LawCode, HR_DM_Education_Table.g_education_code);
            //HR_DM_Education_School
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HR_DM_Education_School_Table.g_TableName, PR_Organization_Table.g_LawCode, HR_DM_Education_School_Table.g_education_school_code);
            //HR_DM_Education_Specialization
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HR_DM_Education_Specialization_Table.g_TableName, PR_Organization_Table.g_LawCode, HR_DM_Education_Specialization_Table.g_education_specialization_code);
            //HR_DM_Education_Type
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HR_DM_Education_Type_Table.g_TableName, PR_Organization_Table.g_LawCode, HR_DM_Education_Type_Table.g_education_type_code);
            //HR_DM_Seminar_List
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HR_DM_Seminar_List_Table.g_TableName, PR_Organization_Table.g_LawCode, HR_DM_Seminar_List_Table.g_seminar_code);
            //HR_DM_Stay_SchoolRoom
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HR_DM_Stay_SchoolRoom_Table.g_TableName, PR_Organization_Table.g_LawCode, HR_DM_Stay_SchoolRoom_Table.g_stay_schoolroom_code);
            //GB_YesNo_Status
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GB_YesNo_Status_Table.g_TableName, PR_Organization_Table.g_LawCode, GB_YesNo_Status_Table.g_YN_Status_Code);
            //Add a copy of the organization table if missing
            if (this.DataSet.Tables.IndexOf(PR_Organization_Table.g_TableName) < 0)
            {
                // Unlike LoadOtherDm, every lookup table above is reloaded whatever is already
                // there, and without the NoDanhmuc check. The organization copy is again only a
                // fallback for when it is still missing afterwards.
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        public override void LoadData()
        {
            try
            {
                DbCommand cmd;
                string strSqlCommand = string.Empty;

                // The query is chosen from m_EMPLOYEE_ID. The sentinel value gives the
                // empty-result query, filtered by the user's organization list as law code. Any
                // other non-empty id gives that employee's rows, and the empty string gives all
                // rows.
                if (this.m_EMPLOYEE_ID.Equals(Hr_Employee_Education_Table.g_parameterHr_Employee_IDVal))
                {
                    strSqlCommand = Hr_Employee_Education_Storedprocedure.P_PS_EMPLOYEE_EDUCATION_SELECT_EMPTY;
                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSqlCommand);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Education_Table.g_LAW_CODE, DbType.String, this.GARRERIAMain.UserInfo.ListPrOrganizationID);
                }
                else if (this.m_EMPLOYEE_ID.CompareTo(String.Empty)!=0)
                {
                    // The SQL text is put together from a select fragment, the organization table
                    // name resolved by GetTableName, and an ORDER BY fragment. Only the employee
                    // id goes in as a parameter.
                    strSqlCommand = Hr_Employee_Education_Storedprocedure.P_PS_EMPLOYEE_EDUCATION_SELECT_EMPLOYEE + " " + this.GARRERIAMain.GetTableName(PR_Organization_Table.g_TableName) + Hr_Employee_Education_Storedprocedure.P_PS_EMPLOYEE_EDUCATION_SELECT_ORDER_BY;
                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSqlCommand);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Education_Table.g_HR_EMPLOYEE_ID, DbType.String, this.m_EMPLOYEE_ID);
                }
                else
                {
                    strSqlCommand = Hr_Employee_Education_Storedprocedure.P_PS_EMPLOYEE_EDUCATION_SELECT_ALL;
                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSqlCommand);
                }

                // The existing table is emptied first, so the reload starts from an empty table
                // instead of adding to rows already held.
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
                // Employee id plus order_id must be unique across loaded rows. This is why AddNew
                // gives each new row the next order_id for its employee.
                this.DataTable.PrimaryKey = new DataColumn[]{
                          this.DataTable.Columns[Hr_Employee_Education_Table.g_HR_EMPLOYEE_ID],
                          this.DataTable.Columns[Hr_Employee_Education_Table.g_order_id],
                };
                // Lookup tables are added after the main table so the DataSet holds both the
                // education rows and the code tables they reference.
                this.LoadOtherDm();
            }
            catch (Exception ex)
            {
                // Any failure during loading reaches the caller; nothing is swallowed here.
                throw ex;
            }
        }
        /// <summary>
        /// LoadEmptyData
        /// </summary>
        public override void LoadEmptyData()
        {

            // Uses the same empty-result query as LoadData's sentinel branch, but with no law code
            // parameter and without setting the primary key.
            string strCommand = Hr_Employee_Education_Storedprocedure.P_PS_EMPLOYEE_EDUCATION_SELECT_EMPTY;
            DbCommand partnerCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(partnerCmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        /// <summary>
        ///  AddNew
        /// </summary>
        /// <returns>DataRow</returns>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            // Key values are filled in only when the trimmed EMPLOYEE_ID differs from the
            // sentinel. With the sentinel, the new row keeps whatever the base class put in those
            // columns.
            if(this.EMPLOYEE_ID.Trim() != Hr_Employee_Education_Table.g_parameterHr_Employee_IDVal)
            {
                dr[Hr_Employee_Education_Table.g_HR_EMPLOYEE_ID] = this.EMPLOYEE_ID;
                // The next order_id comes from the database, not from unsaved rows. For example,
                // if the stored maximum for the employee is 3, the new row gets 4.
                dr[Hr_Employee_Education_Table.g_order_id] = GetHRNextID(this.GARRERIAMain, this.EMPLOYEE_ID);
            }
            dr.EndEdit();
            return dr;
        }

        /// <summary>
        /// ImportData
        /// </summary>
        /// <param name="excelData">excelData</param>
        /// <param name="dm_template_detail">dm_template_detail</param>
        /// <param name="is_modify">is_modify</param>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail,bool is_modify)
        {
            // After the base import, any non-deleted row whose internal_seminar_results is 1 is
            // reset to 0. CheckBusinessRules later marks the first non-deleted row as default if
            // no row has it. A value that is empty or not an integer makes Int32.Parse throw and
            // stops the loop.
            base.ImportData(excelData, dm_template_detail, is_modify);
            //遍历导入记录，判斷哪條是默認學歷，默認學歷必須是所有的第一條
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (Int32.Parse(dr[Hr_Employee_Education_Table.g_internal_seminar_results].ToString()) == 1)
                    {
                        dr[Hr_Employee_Education_Table.g_internal_seminar_results] = 0;
                        dr.EndEdit();
                    }
                }
            }

        }
        /// <summary>
        ///  保存數據到DataBase
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                // In normal mode the base class saves to the database. In JSON mode the business
                // rules are run here explicitly, and the table goes to the JSON store instead of
                // the database.
                if (!IsLoadFromJsonData)
                {
                    base.UpdateData();
                }
                else
                {
                    CheckBusinessRules();

                    HRMBusiness.Common.Json_Data js_data = new HRMBusiness.Common.Json_Data(this.GARRERIAMain,true);
                    // The first JSON save creates a new GUID key and adds the table under it.
                    // Later saves reuse the key and pass Step_ID, so one object keeps updating a
                    // single stored record.
                    if(String.IsNullOrEmpty(Fr_Key_JsonData))
                    {
                        Fr_Key_JsonData = Guid.NewGuid().ToString();
                        js_data.AddToTable(this, String.Empty, String.Empty, Guid.Parse(Fr_Key_JsonData), true);
                    }
                    else
                    {
                        js_data.UpdateJsonDataFromObjectBase(this, Fr_Key_JsonData, Step_ID);
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught and rethrown. Other exception types leave the
                // method uncaught.
                throw ex;
            }
        }
        /// <summary>
        /// CheckBusinessRules
        /// </summary>
        public override void CheckBusinessRules()
        {
            // The base rules run before the education-specific checks below.
            base.CheckBusinessRules();

            //0為非默認，1為默認，沒有默認時將第一條設為默認
            Boolean isdefault = false;
            // i is the 1-based position among non-deleted rows and is passed to the exception to
            // identify the offending row. For example, if the second row is deleted, the third row
            // is reported as 2.
            int i = 1;
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Codes longer than the school or specialization code limits stop the save
                    // with a GARRERIAException that names the column and the row position.
                    if (dr[Hr_Employee_Education_Table.g_school_code].ToString().Length > Hr_School_Table.g_School_Code_Length) throw new GARRERIAException(null,Hr_Employee_ResignActions_Tips.g_school_codeLength, this.TableName, Hr_Employee_Education_Table.g_school_code, i);
                    if (dr[Hr_Employee_Education_Table.g_education_specialization_code].ToString().Length > Hr_Education_Specialization_Table.g_Education_Specialization_Code_Length) throw new GARRERIAException(null, Hr_Employee_ResignActions_Tips.g_education_specialization_codeLength, this.TableName, Hr_Employee_Education_Table.g_education_specialization_code, i); 
                    // internal_seminar_results acts as the default flag here, with 0 meaning not
                    // default and 1 meaning default. Convert.ToBoolean turns 1 into true, and a
                    // DBNull value makes it throw. Once any row is found with the flag, isdefault
                    // stays true.
                    if (Convert.ToBoolean(dr[Hr_Employee_Education_Table.g_internal_seminar_results]) && isdefault == false) { 
                        isdefault = Convert.ToBoolean(dr[Hr_Employee_Education_Table.g_internal_seminar_results]); 
                    }
                    i += Fixs_Table.g_Numerical_One;
                    
                }
            }
            if (isdefault == false)
            {
                // Rows.Count includes deleted rows, so the inner loop skips them. It sets the flag
                // on the first remaining row only. If every row is deleted, nothing is marked.
                if (this.DataTable.Rows.Count > Fixs_Table.g_Numerical_Zero)
                {
                    foreach (DataRow dr in this.DataTable.Rows)
                    {
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            dr[Hr_Employee_Education_Table.g_internal_seminar_results] = Fixs_Table.g_Numerical_One;
                            dr.EndEdit();
                            break;
                        }
                    }
                }
            }

            // Audit entries are written only outside JSON mode, so saves to the JSON store leave
            // no log.
            if (!IsLoadFromJsonData)
            {
                //Log
                if (this.DataTable.Rows.Count > Fixs_Table.g_Numerical_Zero)
                {
                    foreach (DataRow dr in this.DataTable.Rows)
                    {
                        // Added and Modified rows are logged with their current key values, while
                        // unchanged valid rows are not logged. A row that IsValidRow rejects is
                        // logged as a delete using its Original values.
                        if (base.IsValidRow(dr))
                        {
                            if (dr.RowState == DataRowState.Added)
                            {
                                Logging.Log(this.GARRERIAMain, ActionType.ADD, this.TableName, Hr_Employee_Education_Table.g_TableName + Message_Table.g_LOG_PK, dr[Hr_Employee_Education_Table.g_HR_EMPLOYEE_ID].ToString(), Message_Table.g_LOG_USER_ID, dr[Hr_Employee_Education_Table.g_order_id].ToString(), Message_Table.g_LOG_EMPLOYEE_ID, this.GARRERIAMain.UserInfo.UserID, Message_Table.g_LOG_USER_MACHINE, this.GARRERIAMain.UserInfo.ClientMachineName);
                            }
                            else if (dr.RowState == DataRowState.Modified)
                            {
                                Logging.Log(this.GARRERIAMain, ActionType.EDIT, this.TableName, Hr_Employee_Education_Table.g_TableName + Message_Table.g_LOG_PK, dr[Hr_Employee_Education_Table.g_HR_EMPLOYEE_ID].ToString(), Message_Table.g_LOG_USER_ID, dr[Hr_Employee_Education_Table.g_order_id].ToString(), Message_Table.g_LOG_EMPLOYEE_ID, this.GARRERIAMain.UserInfo.UserID, Message_Table.g_LOG_USER_MACHINE, this.GARRERIAMain.UserInfo.ClientMachineName);
                            }
                        }
                        else
                        {
                            // The Original row version is read here because a deleted row's
                            // current values cannot be read.
                            Logging.Log(this.GARRERIAMain, ActionType.DELETE, this.TableName, Hr_Employee_Education_Table.g_TableName + Message_Table.g_LOG_PK, dr[Hr_Employee_Education_Table.g_HR_EMPLOYEE_ID, DataRowVersion.Original].ToString(), Message_Table.g_LOG_USER_ID, dr[Hr_Employee_Education_Table.g_order_id, DataRowVersion.Original].ToString(), Message_Table.g_LOG_EMPLOYEE_ID, this.GARRERIAMain.UserInfo.UserID, Message_Table.g_LOG_USER_MACHINE, this.GARRERIAMain.UserInfo.ClientMachineName);
                        }
                    }
                }
            }
        }
        #endregion

        #region 其他函數

        /// <summary>
        /// 获得最大ID
        /// </summary>
        /// <param name="ftsmain">ftsmain</param>
        /// <param name="employee">employee</param>
        /// <returns>Int32</returns>
        private int GetHRNextID(GARRERIAMain ftsmain, string employee)
        {
            // Runs the max-order query for the employee. The first returned row's order_id plus
            // one is the next id. If no row is returned, numbering starts at 1.
            string strCommand = Hr_Employee_Education_Storedprocedure.P_PS_EMPLOYEE_EDUCATION_SELECT_SCHOOL_CODE_MAX + " " + ftsmain.GetTableName(PR_Organization_Table.g_TableName) + Hr_Employee_Education_Storedprocedure.P_PS_EMPLOYEE_EDUCATION_SELECT_ORDER_BY;
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(strCommand);
            ftsmain.DbMain.AddInParameter(command, Hr_Employee_Education_Table.g_HR_EMPLOYEE_ID, DbType.String, employee);
            DataTable dt = ftsmain.DbMain.LoadDataTable(command, Hr_Employee_Education_Table.g_TableName);
            if (dt.Rows.Count > 0)
            {
                // For example, if the first row's order_id is 5, the result is 6.
                return Convert.ToInt32(dt.Rows[0][Hr_Employee_Education_Table.g_order_id]) + Fixs_Table.g_Numerical_One;
            }
            else
            {
                return Fixs_Table.g_Numerical_One;
            }
        }

        /// <summary>
        /// 获取学历ID
        /// </summary>
        /// <param name="ftsmain">ftsmain</param>
        /// <param name="employee">employee</param>
        /// <returns>string</returns>
        public static string Get_Education_Id_Max(GARRERIAMain ftsmain, string employee)
        {
            // Returns the trimmed education_code of the first row from the max query, or an empty
            // string when the employee has no rows.
            string strCommand = Hr_Employee_Education_Storedprocedure.P_PS_EMPLOYEE_EDUCATION_SELECT_EDUCATION_CODE_MAX + " " + ftsmain.GetTableName(PR_Organization_Table.g_TableName) + Hr_Employee_Education_Storedprocedure.P_PS_EMPLOYEE_EDUCATION_SELECT_ORDER_BY;
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(strCommand);
            ftsmain.DbMain.AddInParameter(command, Hr_Employee_Education_Table.g_HR_EMPLOYEE_ID, DbType.String, employee);
            DataTable dt = ftsmain.DbMain.LoadDataTable(command, Hr_Employee_Education_Table.g_TableName);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][Hr_Employee_Education_Table.g_education_code].ToString().Trim();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 獲取所學專業
        /// </summary>
        /// <param name="ftsmain">ftsmain</param>
        /// <param name="employee">employee</param>
        /// <returns>string</returns>
        public static string Get_Education_Specialization_Max(GARRERIAMain ftsmain, string employee)
        {
            // Uses the same query text as Get_Education_Id_Max and differs only in reading the
            // specialization code from the first row. It returns an empty string when there are no
            // rows.
            string strCommand = Hr_Employee_Education_Storedprocedure.P_PS_EMPLOYEE_EDUCATION_SELECT_EDUCATION_CODE_MAX + " " + ftsmain.GetTableName(PR_Organization_Table.g_TableName) + Hr_Employee_Education_Storedprocedure.P_PS_EMPLOYEE_EDUCATION_SELECT_ORDER_BY;
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(strCommand);
            ftsmain.DbMain.AddInParameter(command, Hr_Employee_Education_Table.g_HR_EMPLOYEE_ID, DbType.String, employee);
            DataTable dt = ftsmain.DbMain.LoadDataTable(command, Hr_Employee_Education_Table.g_TableName);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][Hr_Employee_Education_Table.g_education_specialization_code].ToString().Trim();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 獲取學校
        /// </summary>
        /// <param name="ftsmain">ftsmain</param>
        /// <param name="employee">employee</param>
        /// <returns>string</returns>
        public static string Get_SchoolName_Max(GARRERIAMain ftsmain, string employee)
        {
            // Uses the same query text again and reads the school code from the first row,
            // returning an empty string when there are no rows.
            string strCommand = Hr_Employee_Education_Storedprocedure.P_PS_EMPLOYEE_EDUCATION_SELECT_EDUCATION_CODE_MAX + " " + ftsmain.GetTableName(PR_Organization_Table.g_TableName) + Hr_Employee_Education_Storedprocedure.P_PS_EMPLOYEE_EDUCATION_SELECT_ORDER_BY;
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(strCommand);
            ftsmain.DbMain.AddInParameter(command, Hr_Employee_Education_Table.g_HR_EMPLOYEE_ID, DbType.String, employee);
            DataTable dt = ftsmain.DbMain.LoadDataTable(command, Hr_Employee_Education_Table.g_TableName);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][Hr_Employee_Education_Table.g_school_code].ToString().Trim();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 獲取所有學校的學歷名稱
        /// </summary>
        /// <param name="ftsmain">ftsmain</param>
        /// <param name="employee_id">employee_id</param>
        /// <param name="education_name_max">education_name_max</param>
        /// <param name="education_specialization_results">education_specialization_results</param>
        /// <param name="education_school_results">education_school_results</param>
        /// <returns>string</returns>
        public static string Get_All_Education_Name(GARRERIAMain ftsmain, string employee_id, ref string education_name_max, ref string education_specialization_results, ref string education_school_results)
        {
            // Loads the employee's education, specialization and school names in the order set by
            // the query's ORDER BY fragment.
            string strCommand = Hr_Employee_Education_Storedprocedure.P_PS_EMPLOYEE_EDUCATION_SELECT_EDUCATION_NAME + " " + ftsmain.GetTableName(PR_Organization_Table.g_TableName) + Hr_Employee_Education_Storedprocedure.P_PS_EMPLOYEE_EDUCATION_SELECT_EDUCATION_NAME_ORDER_BY;
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(strCommand);
            ftsmain.DbMain.AddInParameter(command, Hr_Employee_Education_Table.g_HR_EMPLOYEE_ID, DbType.String, employee_id);
            DataTable dt = ftsmain.DbMain.LoadDataTable(command, Hr_Employee_Education_Table.g_TableName);

            string education = String.Empty;
            // The ref outputs are reset first, so a query with no rows returns empty strings in
            // every output and in the return value.
            education_specialization_results = String.Empty;
            education_school_results = String.Empty;
            string temp = String.Empty;
            // The g_VR_Enter constant from Fixs_Table is placed between the names of consecutive
            // rows.
            string result = Fixs_Table.g_VR_Enter;
            for (int i = 0; i < dt.Rows.Count; i += Fixs_Table.g_Numerical_One)
            {
                // The first row starts each list with no separator in front. Later rows add the
                // separator and then their trimmed name. For example, rows A and B give A, then
                // the separator, then B.
                if (i == 0)
                {
                    temp = dt.Rows[i][Hr_Education_Table.g_education_name].ToString().Trim();
                    education = temp;
                    education_specialization_results = dt.Rows[i][Hr_Education_Specialization_Table.g_education_specialization_name].ToString().Trim();
                    education_school_results = dt.Rows[i][Hr_Education_School_Table.g_education_school_name].ToString().Trim();
                }
                else
                {
                    education = education + result + dt.Rows[i][Hr_Education_Table.g_education_name].ToString().Trim();
                    education_specialization_results = education_specialization_results + result + dt.Rows[i][Hr_Education_Specialization_Table.g_education_specialization_name].ToString().Trim();
                    education_school_results = education_school_results + result + dt.Rows[i][Hr_Education_School_Table.g_education_school_name].ToString().Trim();
                }
            }
            // temp is set only from the first row, so education_name_max receives the first row's
            // education name in query order, not a value compared across rows.
            education_name_max = temp;
            return education;
        }
        #endregion
    }
}
