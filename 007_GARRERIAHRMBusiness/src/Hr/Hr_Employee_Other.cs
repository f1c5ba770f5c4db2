/*
 * Loads, checks and saves rows of the hr_employee_other table for employees, on top of the
 * ObjectBase data-table framework. The constructor first fills the table through LoadData and then
 * registers column metadata in LoadFields. LoadOtherDm loads the decision and job-position lookup
 * tables and reads the USE_INSUR_SETTING system variable into a flag; CheckBusinessRules and
 * DeleteInData later consult that flag. Saving either writes to the database through the base
 * class and then syncs Dm_Pr_Detail, or, when IsLoadFromJsonData is set, stores a JSON draft keyed
 * by Fr_Key_JsonData. Static helpers read one flag or number from an employee's saved TG5 row, or
 * test whether an enrollment number is already in use.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Global;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Class xử lý nghiệp vụ nhân viên thưởng phạt
    /// </summary>
    public partial class Hr_Employee_Other : ObjectBase
    {
        #region Field
        /// <summary>
        /// Starts empty. LoadData compares it first with the add-new marker; otherwise a non-empty
        /// value loads that employee and an empty one loads every row. AddNew also stamps it onto
        /// each new row.
        /// </summary>
        private string mEMPLOYEE_ID = string.Empty;
        private int mEnroll_number = 0;
        /// <summary>
        /// Set only in LoadOtherDm. While it is false, CheckBusinessRules skips the CL-number
        /// insurance check and DeleteInData skips Dm_Pr_Detail cleanup. When NoDanhmuc is set,
        /// LoadOtherDm does nothing, so the flag keeps its false default.
        /// </summary>
        private bool _mUseInsurSetting = false;
        /// <summary>
        /// Key of the JSON draft. When it equals string.Empty, UpdateData creates a new GUID key
        /// and adds a draft; otherwise it updates the draft with this key. A null value is not
        /// equal to string.Empty, so null takes the update branch.
        /// </summary>
        public string Fr_Key_JsonData;
        /// <summary>
        /// Chooses the save path in UpdateData. False writes to the database and then syncs
        /// Dm_Pr_Detail; true writes the JSON draft and touches no database rows here.
        /// </summary>
        public bool IsLoadFromJsonData;
        /// <summary>
        /// Step number handed to the JSON draft update when an existing draft key is present.
        /// </summary>
        public int Step_ID;
        /// <summary>
        /// Defaults to false, and CheckBusinessRules returns at once while it is false, so none of
        /// the duplicate checks run until a caller sets it.
        /// </summary>
        public bool isCheckBusinessRules = false;
        #endregion

        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        public Hr_Employee_Other(GARRERIAMain ftsmain)
            : base(ftsmain, "hr_employee_other")
        {
            // LoadData runs before LoadFields, while EMPLOYEE_ID still holds its initial empty
            // value. Unless that matches the add-new marker, the whole table is loaded; to work on
            // one employee, EMPLOYEE_ID must be set and LoadData run again.
            this.LoadData();
            this.LoadFields();
        }

        #region Properties
        /// <summary>
        /// Mã số máy của nhân viên
        /// </summary>
        public int Enroll_number
        {
            get { return this.mEnroll_number; }
            set { this.mEnroll_number = value; }
        }

        /// <summary>
        /// ID nhân viên, key của table
        /// </summary>
        public string EMPLOYEE_ID
        {
            // Setting the id does not reload anything by itself; LoadData and AddNew read the
            // field only when they are called.
            get { return this.mEMPLOYEE_ID; }
            set { this.mEMPLOYEE_ID = value; }
        }
        #endregion

        #region public function
        /// <summary>
        /// Thực hiện việc load dữ liệu các fields
        /// </summary>
        public override void LoadFields()
        {
            // Rebuilds the column metadata list on every call rather than appending to an old one.
            // The last argument is true only for EMPLOYEE_ID, ACTION_TYPE_ID and ACTION_NUMBER_ID.
            // Each DbType given here is the type the field manager records for that column.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTION_TYPE_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTION_NUMBER_ID", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ENROLL_NUMBER_OTHER", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CL_NUMBER", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_INCOME", DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TAXABLE_INCOME", DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPENDANT_AMOUNT", DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_PAYINSUR", DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_PAYINSUR2", DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_PAYINSUR13", DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SYNC_GUID", DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACC_ACCOUNT_CODE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BREAKANDBONUS_CATEGORY", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BREAKANDBONUS_FORM", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BREAKANDBONUS_RULE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DECISION_CODE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FISCAL_YEAR_ID", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PERIOD_ID", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BREAKANDBONUS_CATEGORY_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BREAKANDBONUS_FORM_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BREAKANDBONUS_RULE_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TAXABLE_CATEGORY_ID", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TAXABLE_CATEGORY_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_SUPERVISORY_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_POSITION_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BIRTH_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BIRTH_HAMLET", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BIRTH_PLACE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CURRENT_LEVEL", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTION_NUMBER_CODE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CERTIFICATE_CODE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CERTIFICATE_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMPANY_START", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMPANY_START_VIEW", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COST_LEVEL", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COST_LEVEL_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CURRENT_LEVEL_DETAIL", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_RANGE_ISSUE", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_RANGE_ISSUE_VIEW", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEALTH_INSUR_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HOMETOWN", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INTERNATIONAL_CODE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INTERNATIONAL_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_POSITION_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LEVEL_ID", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LEVEL_CODE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LEVEL_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SCALE_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SCALE_CODE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SCALE_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SENDER_ISSUE_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SENDER_ISSUE_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SOCIAL_INSUR_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TELEPHONE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIONFEES_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SENDER_ISSUE_CODE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REMARK", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ENTERPRISE_CODE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTION_IMPORT", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ADDRESS_BIRTH", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IDENTITY_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DIPLOMA_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PLACE_ISSUE_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_RANGE_ISSUE_ID_VIEW", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BANK_ACCOUNT ", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PERSONAL_TAX_ID ", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MULTI_UNIT_SUPERVISORY_ID", DbType.String, false));

            // Comma-separated columns passed to the base class as excluded. They are the same two
            // flags that every static query below filters on.
            this.ExcludedFieldList = "CURRENT_UPDATED,CURRENT_DELETED";
        }

        public override void LoadData()
        {
            // Each branch below clears the old rows, fills the named table in DataSet and re-reads
            // DataTable from it, so DataTable always points at the table just loaded.
            string strSelectSql = string.Empty;
            DbCommand cmd = null;

            // Add-new marker: a WHERE clause that can never be true returns the table's columns
            // with no rows, so editing starts from an empty table.
            if (mEMPLOYEE_ID == GlobalStaticConstantsManager.mConAddNew)
            {
                strSelectSql = "SELECT * ";
                strSelectSql += " FROM " + this.TableName + " WHERE 1 = 2";

                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSelectSql);

                // Clearing first matters because LoadDataSet fills the existing named table, and
                // rows from an earlier load would otherwise sit beside the new ones.
                if (this.DataTable != null) this.DataTable.Clear();
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
                return;
            }

            if (mEMPLOYEE_ID.Length > 0)
            {
                strSelectSql = "SELECT * ";
                // The employee id is passed as a parameter rather than concatenated into the SQL
                // text; only the table name is concatenated.
                strSelectSql += " FROM " + this.TableName + " WHERE EMPLOYEE_ID = @EMPLOYEE_ID";

                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSelectSql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, mEMPLOYEE_ID);

                if (this.DataTable != null) this.DataTable.Clear();
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];

                // When the employee has no row yet, AddNew creates one stamped with this id, so
                // after this branch the table always holds at least one row.
                if (this.DataTable.Rows.Count == 0)
                {
                    DataRow row = this.AddNew();
                }
            }
            else
            {
                // An empty id loads every row with no filter. The in-memory duplicate checks in
                // CheckBusinessRules only see rows present in DataTable, so this branch gives them
                // the widest view.
                strSelectSql = "SELECT * ";
                strSelectSql += " FROM " + this.TableName;

                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSelectSql);

                if (this.DataTable != null) this.DataTable.Clear();
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
            }
        }

        public override void LoadEmptyData()
        {
            // Same empty-schema query as the add-new branch of LoadData, but this method does not
            // clear the table before filling it.
            string strSelectSql = "SELECT * ";
            strSelectSql += " FROM " + this.TableName + " WHERE 1 = 2";

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSelectSql);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // With EMPLOYEE_ID as primary key, ADO.NET rejects a second row with the same id and
            // allows Rows.Find by id. LoadData does not set this key.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["EMPLOYEE_ID"] };

            // The lookup tables and the insurance flag are loaded here, so the checks that depend
            // on the flag work after LoadEmptyData.
            this.LoadOtherDm();
        }

        /// <summary>
        /// Thực hiện thêm mới một bản ghi
        /// </summary>
        /// <returns></returns>
        public override DataRow AddNew()
        {
            // Writes defaults after the base row is created: the current EMPLOYEE_ID, and zero for
            // the enrollment number, the CL number and the three insurance flags. A zero
            // ENROLL_NUMBER_OTHER or CL_NUMBER fails the greater-than-zero tests in
            // CheckBusinessRules, so a fresh row passes the duplicate checks. Once saved, a zero
            // IS_PAYINSUR makes IS_CAL_BHXH return true.
            DataRow rowNew = base.AddNew();

            rowNew["EMPLOYEE_ID"] = this.mEMPLOYEE_ID;
            rowNew["ENROLL_NUMBER_OTHER"] = 0;
            rowNew["IS_PAYINSUR"] = 0;
            rowNew["IS_PAYINSUR2"] = 0;
            rowNew["IS_PAYINSUR13"] = 0;
            rowNew["CL_NUMBER"] = 0;
            rowNew["MULTI_UNIT_SUPERVISORY_ID"] = 0;

            return rowNew;
        }

        /// <summary>
        /// Kiểm tra các Business Rule
        /// </summary>
        public override void CheckBusinessRules()
        {
            // The rules are opt-in, so the row loop and the base checks run only after
            // isCheckBusinessRules has been set to true.
            if (this.isCheckBusinessRules == false)
            {
                return;
            }
            // Only when the integer value of Customer is 1 is IsCheckId switched on. This happens
            // before base.CheckBusinessRules, so the base checks see it.
            if ((int) this.GARRERIAMain.Customer == 1)
            {
                this.IsCheckId = true;
            }
            base.CheckBusinessRules();
            string sEMPLOYEE_ID = string.Empty;
            string sINSUR_EMPLOYEE_ID = string.Empty;

            // int_TEMP is a 1-based row position passed to every exception raised below. It is
            // incremented after each row, including deleted and detached ones, so it equals the
            // row's index in DataTable.Rows plus one. Example: a clash found on the third row
            // reports 3.
            int int_TEMP = 0;
            int_TEMP = 1;
            int int_TEMP_01 = 0;
            int int_TEMP_02 = 0;

            foreach (DataRow row in this.DataTable.Rows)
            {
                // Deleted rows are skipped because reading their current field values throws
                // DeletedRowInaccessibleException; detached rows are skipped as well.
                if (row.RowState != DataRowState.Deleted)
                {
                    if (row.RowState != DataRowState.Detached)
                    {
                        //kiem tra ton tai 
                        if (int.TryParse(row["ENROLL_NUMBER_OTHER"].ToString(), out int_TEMP_01) && int_TEMP_01 > 0)
                        {
                            // Only rows whose enrollment number parses as a whole number above
                            // zero reach this block. The table's shared DefaultView is filtered to
                            // TG5 rows with the same number, and the filter stays set on
                            // DefaultView after the method returns. Example: rows for employees A
                            // and B, both TG5 with ENROLL_NUMBER_OTHER 7, give a count of 2 and
                            // fail the check.
                            DataView dt_temp = this.DataTable.DefaultView;
                            string s_filter = string.Format("ENROLL_NUMBER_OTHER = {0} and ACTION_TYPE_ID = 'TG5'", System.Convert.ToInt32(row["ENROLL_NUMBER_OTHER"]).ToString());
                            dt_temp.RowFilter = s_filter;
                            // More than one match means at least two TG5 rows in memory share the
                            // number. The current row's own action type is not part of this test.
                            if (dt_temp.Count > 1)
                            {
                                string str_employee_temp = dt_temp[1]["EMPLOYEE_ID"].ToString();

                                // The parts are concatenated with no spaces added: the resource
                                // message, the parameter separator, the shared number, the first
                                // matching employee, the open-brace constant and the second
                                // matching employee. Both ids come from the view's first two rows,
                                // which need not include the current row.
                                Object[] p = new Object[6];
                                p[0] = GARRERIAResource.Message;
                                p[1] = GlobalStaticConstantsManager.mConGlobalSeperateParams;
                                p[2] = row["ENROLL_NUMBER_OTHER"].ToString();
                                p[3] = dt_temp[0]["EMPLOYEE_ID"].ToString();
                                p[4] = GlobalStaticConstantsManager.mConGlobalOpenCurlyBr;
                                p[5] = dt_temp[1]["EMPLOYEE_ID"].ToString();


                                string s_ms = string.Concat(p);


                                // Throws on the first clash found, so later rows are not examined
                                // in this pass. int_TEMP identifies the row that was being
                                // scanned.
                                throw new GARRERIAException(null,
                                    GARRERIAMg.UserInterface, this.TableName, s_ms, int_TEMP);

                            }
                        }

                        //kiem tra ton tai 

                        if (int.TryParse(row["CL_NUMBER"].ToString(), out int_TEMP_02) && int_TEMP_02 > 0)
                        {
                            // Same in-memory check as above, applied to CL_NUMBER. CL_NUMBER is a
                            // decimal column, and int.TryParse accepts only whole-number text, so
                            // text with a fractional part such as "12.50" skips this check.
                            DataView dt_temp = this.DataTable.DefaultView;
                            string s_filter = string.Format("CL_NUMBER = {0} and ACTION_TYPE_ID = 'TG5'", System.Convert.ToInt32(row["CL_NUMBER"]).ToString());
                            dt_temp.RowFilter = s_filter;
                            if (dt_temp.Count > 1)
                            {
                                string str_employee_temp = dt_temp[1]["EMPLOYEE_ID"].ToString();

                                Object[] p = new Object[6];
                                p[0] = GARRERIAResource.Message;
                                p[1] = GlobalStaticConstantsManager.mConGlobalSeperateParams;
                                p[2] = row["CL_NUMBER"].ToString();
                                p[3] = dt_temp[0]["EMPLOYEE_ID"].ToString();
                                p[4] = GlobalStaticConstantsManager.mConGlobalOpenCurlyBr;
                                p[5] = dt_temp[1]["EMPLOYEE_ID"].ToString();


                                string s_ms = string.Concat(p);


                                throw new GARRERIAException(null,
                                    GARRERIAMg.UserInterface, this.TableName, s_ms, int_TEMP);

                            }
                        }

                        // Database check for any row with an enrollment number above zero,
                        // whatever its action type. HaveUpdateException looks for a saved,
                        // current, undeleted row with the same enrollment number and a different
                        // CL number; when this row's CL number is blank, any CL number matches.
                        if (row["ENROLL_NUMBER_OTHER"] != DBNull.Value && Convert.ToDecimal(row["ENROLL_NUMBER_OTHER"].ToString()) > 0)
                        {
                            if (HaveUpdateException(row["ENROLL_NUMBER_OTHER"].ToString(), row["CL_NUMBER"].ToString(), out sEMPLOYEE_ID))
                            {
                                // A saved match owned by this same employee is tolerated; only
                                // another employee's id raises the error. The error text joins
                                // this row's id, its CL number and the other employee's id.
                                if (sEMPLOYEE_ID != row["EMPLOYEE_ID"].ToString())
                                {
                                    throw new GARRERIAException(null,
                                        GARRERIAMg.UserInterface, this.TableName, GARRERIAResource.Message + GlobalStaticConstantsManager.mConGlobalSeperateParams + row["EMPLOYEE_ID"].ToString()
                                        + " - " + row["CL_NUMBER"].ToString() + " vượt mức phép cho phép của " + sEMPLOYEE_ID, int_TEMP);
                                }
                            }
                            // The insurance check sits inside the enrollment-number test, so it
                            // runs only for rows with an enrollment number above zero and only
                            // when USE_INSUR_SETTING was read as true.
                            if (this._mUseInsurSetting)
                            {

                                // Looks for another employee's saved, current row with the same
                                // non-blank CL number. The query already excludes this employee's
                                // trimmed id, so any hit leads to the error.
                                if (this.HaveExceptionCalInsur(row["EMPLOYEE_ID"].ToString(), row["CL_NUMBER"].ToString(), out sINSUR_EMPLOYEE_ID))
                                {
                                    if (sINSUR_EMPLOYEE_ID != row["EMPLOYEE_ID"].ToString())
                                    {
                                        throw new GARRERIAException(null,
                                            GARRERIAMg.UserInterface, this.TableName, GARRERIAResource.Message + GlobalStaticConstantsManager.mConGlobalSeperateParams + row["CL_NUMBER"].ToString()
                                            + sINSUR_EMPLOYEE_ID, int_TEMP);
                                    }
                                }
                            }
                        }
                    }
                }
                // Sits outside both state checks so the position advances for every row, keeping
                // the count aligned with DataTable.Rows.
                int_TEMP = int_TEMP + 1;
            }
        }

        /// <summary>
        /// Set quyen
        /// </summary>
        public override void SetRole()
        {
            // IsCheckSecurityNew chooses the permission model: the CRUD entry from the MIRORIA
            // collection, or the HR_EMPLOYEE_OTHER entry from the older collection. Only one of
            // the two role fields is set per call.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_OTHER;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_OTHER;
            }
        }

        /// <summary>
        /// Hàm thao tác load các Danh mục
        /// </summary>
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is set, no lookups load and _mUseInsurSetting keeps its previous
            // value.
            if (!this.NoDanhmuc)
            {
                // IndexOf returns -1 for a missing table, so each lookup is loaded at most once
                // per DataSet. RefreshDm reloads both tables without this guard.
                if (this.DataSet.Tables.IndexOf("Kt_Decide") < 0)
                {
                    DataTable TableDecide = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                        "Kt_Decide", "VS_STATE", "DECIDE_ID");
                }

                if (this.DataSet.Tables.IndexOf("Hr_Job_Position") < 0)
                {
                    // Job positions are filtered by VS_STATE equal to the integer value of
                    // Customer; the filter text is built by concatenating that integer.
                    string sFilter = "VS_STATE = " + (int)this.GARRERIAMain.Customer;
                    DataTable Hr_Job_Position = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet,
                   "Hr_Job_Position", "VS_STATE", "JOB_POSITION_ID", sFilter);
                }

                // Converted with Convert.ToBoolean and kept for the rest of the object's life.
                // CheckBusinessRules reads it for the CL check and DeleteInData reads it for
                // Dm_Pr_Detail cleanup.
                this._mUseInsurSetting = Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar("USE_INSUR_SETTING"));

            }
        }

        public override void RefreshDm()
        {
            // Reloads both lookup tables unconditionally with the same filters as LoadOtherDm. It
            // does not re-read the insurance setting.
            string sFilter = "VS_STATE = " + (int)this.GARRERIAMain.Customer;
            DataTable Hr_Job_Position = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet,
                "Hr_Job_Position", "VS_STATE", "JOB_POSITION_ID", sFilter);
            DataTable TableDecide = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                "Kt_Decide", "VS_STATE", "DECIDE_ID");
        }

        #region Update, Delete
        /// <summary>
        /// Thực hiện lưu dữ liệu
        /// </summary>
        public override void UpdateData()
        {
            if (!IsLoadFromJsonData)
            {
                DataSet dsChanges = this.DataSet.GetChanges();

                // The base class writes the pending changes first, so the sync below works from
                // the saved state of DataTable.
                base.UpdateData();

                // Sync failures are caught and discarded. The database save done by the base call
                // stands, and the caller sees no error from the sync.
                try
                {
                    int ret = this.GARRERIAMain.SyncEmployeeToDm_Pr_Detail(this.EMPLOYEE_ID, null, this.DataTable);
                }
                catch
                {
                }
            }
            else
            {
                // Rules run before the draft is written, so a duplicate stops the draft from being
                // stored. As elsewhere, they do nothing unless isCheckBusinessRules is set.
                CheckBusinessRules();
                Json_Data JSD = new Json_Data(GARRERIAMain, true);
                // On the first save a new GUID becomes the key and is stored in Fr_Key_JsonData,
                // so the next UpdateData call updates the same draft instead of adding another.
                if (Fr_Key_JsonData == string.Empty)
                {
                    this.Fr_Key_JsonData = Guid.NewGuid().ToString();

                    JSD.AddToTable(this, "", "", Guid.Parse(this.Fr_Key_JsonData), true);
                }
                else
                {
                    // Later saves rewrite the existing draft identified by the key, tagged with
                    // the current Step_ID.
                    JSD.UpdateJsonDataFromObjectBase(this, this.Fr_Key_JsonData, this.Step_ID);
                }
            }
        }

        /// <summary>
        /// This transaction overload only calls the base save; unlike the other two save paths, no
        /// Dm_Pr_Detail sync follows.
        /// </summary>
        public override void UpdateData(DbTransaction tran)
        {
            base.UpdateData(tran);
        }

        /// <summary>
        /// The base save runs inside the given transaction and is followed by the Dm_Pr_Detail
        /// sync, whose failures are discarded as in the parameterless overload.
        /// </summary>
        public override void UpdateData(DataSet ds, DbTransaction transaction)
        {
            base.UpdateData(ds, transaction);

            try
            {
                int ret = this.GARRERIAMain.SyncEmployeeToDm_Pr_Detail(this.EMPLOYEE_ID, null, this.DataTable);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Khi xoá some dữ liệu thì phải cập nhật các dữ liệu có liên qan
        /// </summary>
        /// <param name="id">ID của dữ liệu dùng kiểm tra những dữ liệu có liên quan</param>
        public override void DeleteInData(object id)
        {

            // With the insurance setting on, matching Dm_Pr_Detail data is deleted first through
            // its own business object with AllowCreateEmployee set. The base deletion of this
            // table's data runs afterwards, whatever the setting.
            if (this._mUseInsurSetting)
            {
                GARRERIA.Base.Business.Dm_Pr_Detail dmPrDetail = new GARRERIA.Base.Business.Dm_Pr_Detail(this.GARRERIAMain, true, string.Empty);
                dmPrDetail.AllowCreateEmployee = true;

                dmPrDetail.DeleteInData(id);
            }

            base.DeleteInData(id);
        }
        #endregion
        #endregion

        public static bool IS_CAL_SALARY(string employee_id, GARRERIAMain garreriaMain)
        {
            // The TG5 helpers below share one pattern: the query picks the employee's current,
            // undeleted TG5 row, and ExecuteScalar returns the first column of its first row.
            // ExecuteScalar gives null when no row matches and DBNull when the column is NULL, and
            // both leave the default result. If several rows match, only the first one read
            // counts.
            bool ret = false;

            string strSql = string.Empty;
            strSql = "select IS_CAL_SALARY from hr_employee_other " +
                " where employee_id = @employee_id" +
                " and action_type_id = 'TG5' " +
                " and current_deleted = 0 " +
                " and current_updated = 1 ";

            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strSql);
            garreriaMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);

            object res = null;
            res = garreriaMain.DbMain.ExecuteScalar(cmd);
            if (res != null)
            {
                if (res != DBNull.Value)
                {
                    ret = Convert.ToBoolean(res);
                }
            }

            return ret;
        }

        public static bool IS_SUPPLEMENT_SA(string employee_id, GARRERIAMain garreriaMain)
        {
            // Same pattern as IS_CAL_SALARY, reading IS_SUPPLEMENT_SA; false when the employee has
            // no matching row or the value is NULL.
            bool ret = false;

            string strSql = string.Empty;
            strSql = "select IS_SUPPLEMENT_SA from hr_employee_other " +
                " where employee_id = @employee_id" +
                " and action_type_id = 'TG5' " +
                " and current_deleted = 0 " +
                " and current_updated = 1 ";

            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strSql);
            garreriaMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);

            object res = null;
            res = garreriaMain.DbMain.ExecuteScalar(cmd);
            if (res != null)
            {
                if (res != DBNull.Value)
                {
                    ret = Convert.ToBoolean(res);
                }
            }

            return ret;
        }

        public static bool IS_CAL_INSUR(string employee_id, GARRERIAMain garreriaMain)
        {
            // Same pattern, reading IS_CAL_INSUR; a missing row and a NULL value both give false.
            bool ret = false;

            string strSql = string.Empty;
            strSql = "select IS_CAL_INSUR from hr_employee_other " +
                " where employee_id = @employee_id" +
                " and action_type_id = 'TG5' " +
                " and current_deleted = 0 " +
                " and current_updated = 1 ";

            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strSql);
            garreriaMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);

            object res = null;
            res = garreriaMain.DbMain.ExecuteScalar(cmd);
            if (res != null)
            {
                if (res != DBNull.Value)
                {
                    ret = Convert.ToBoolean(res);
                }
            }

            return ret;
        }

        public static bool IS_CAL_UNIONFEES(string employee_id, GARRERIAMain garreriaMain)
        {
            // Same pattern, reading IS_CAL_UNIONFEES; a missing row and a NULL value both give
            // false.
            bool ret = false;

            string strSql = string.Empty;
            strSql = "select IS_CAL_UNIONFEES from hr_employee_other " +
                " where employee_id = @employee_id" +
                " and action_type_id = 'TG5' " +
                " and current_deleted = 0 " +
                " and current_updated = 1 ";

            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strSql);
            garreriaMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);

            object res = null;
            res = garreriaMain.DbMain.ExecuteScalar(cmd);
            if (res != null)
            {
                if (res != DBNull.Value)
                {
                    ret = Convert.ToBoolean(res);
                }
            }

            return ret;
        }

        public static bool IS_CAL_BHXH(string employee_id, GARRERIAMain garreriaMain)
        {
            bool ret = false;

            string strSql = string.Empty;
            // The flag is inverted in SQL: an IS_PAYINSUR of 0 yields true and any other value
            // yields false. Example: a saved value of 1 returns false, and so does having no TG5
            // row at all, so the two cases look the same to callers.
            strSql = "select case IS_PAYINSUR when 0 then true else false end as IS_CAL_BHXH from hr_employee_other " +
                " where employee_id = @employee_id" +
                " and action_type_id = 'TG5' " +
                " and current_deleted = 0 " +
                " and current_updated = 1 ";

            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strSql);
            garreriaMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);

            object res = null;
            res = garreriaMain.DbMain.ExecuteScalar(cmd);
            if (res != null)
            {
                if (res != DBNull.Value)
                {
                    ret = Convert.ToBoolean(res);
                }
            }

            return ret;
        }

        public static bool IS_CAL_BHYT(string employee_id, GARRERIAMain garreriaMain)
        {
            bool ret = false;

            string strSql = string.Empty;
            // Same inversion as IS_CAL_BHXH, applied to IS_PAYINSUR2; only a stored 0 returns
            // true.
            strSql = "select case IS_PAYINSUR2 when 0 then true else false end as IS_CAL_BHYT from hr_employee_other " +
                " where employee_id = @employee_id" +
                " and action_type_id = 'TG5' " +
                " and current_deleted = 0 " +
                " and current_updated = 1 ";

            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strSql);
            garreriaMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);

            object res = null;
            res = garreriaMain.DbMain.ExecuteScalar(cmd);
            if (res != null)
            {
                if (res != DBNull.Value)
                {
                    ret = Convert.ToBoolean(res);
                }
            }

            return ret;
        }

        public static bool IS_CAL_BHTN(string employee_id, GARRERIAMain garreriaMain)
        {
            bool ret = false;

            string strSql = string.Empty;
            // Same inversion, applied to IS_PAYINSUR13; only a stored 0 returns true.
            strSql = "select case IS_PAYINSUR13 when 0 then true else false end as IS_CAL_BHTN from hr_employee_other " +
                " where employee_id = @employee_id" +
                " and action_type_id = 'TG5' " +
                " and current_deleted = 0 " +
                " and current_updated = 1 ";

            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strSql);
            garreriaMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);

            object res = null;
            res = garreriaMain.DbMain.ExecuteScalar(cmd);
            if (res != null)
            {
                if (res != DBNull.Value)
                {
                    ret = Convert.ToBoolean(res);
                }
            }

            return ret;
        }

        public static int GET_PRINTNUM(string employee_id, GARRERIAMain garreriaMain)
        {
            int ret = 0;

            string strSql = string.Empty;
            strSql = "select ACTION_NUMBER_ID as PRINTNUM from hr_employee_other " +
                " where employee_id = @employee_id" +
                " and action_type_id = 'TG5' " +
                " and current_deleted = 0 " +
                " and current_updated = 1 ";

            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strSql);
            garreriaMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);

            object res = null;
            res = garreriaMain.DbMain.ExecuteScalar(cmd);
            if (res != null)
            {
                if (res != DBNull.Value)
                {
                    // Convert.ToInt16 throws OverflowException for values outside -32768 to 32767.
                    // LoadFields declares ACTION_NUMBER_ID as Int32, so a stored 40000 would throw
                    // here rather than return. The result is 0 when no row or no value is found.
                    ret = Convert.ToInt16(res);
                }
            }

            return ret;
        }
        public static int GET_ENROL_NUMBER(string employee_id, GARRERIAMain garreriaMain)
        {
            int ret = 0;

            string strSql = string.Empty;
            strSql = "select ENROLL_NUMBER_OTHER as ENROL_NUMBER from hr_employee_other " +
                " where employee_id = @employee_id" +
                " and action_type_id = 'TG5' " +
                " and current_deleted = 0 " +
                " and current_updated = 1 ";

            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strSql);
            garreriaMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);

            object res = null;
            res = garreriaMain.DbMain.ExecuteScalar(cmd);
            if (res != null)
            {
                if (res != DBNull.Value)
                {
                    // Returns 0 when no row or no value is found. AddNew also stores 0, so a 0
                    // result does not tell the two cases apart.
                    ret = Convert.ToInt32(res);
                }
            }

            return ret;
        }


        public static bool Check_Enroll_Number(GARRERIAMain ftsmain, int pEnroll_Number)
        {
            string strSql = string.Empty;

            // Reports true when any current, undeleted row uses the number, for any employee and
            // any action type; the selected value itself is not returned.
            strSql = "select ENROLL_NUMBER_OTHER from hr_employee_other";
            strSql += " where current_updated = 1";
            strSql += " and current_deleted = 0";
            strSql += " and ENROLL_NUMBER_OTHER = @ENROLL_NUMBER_OTHER";

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strSql);

            ftsmain.DbMain.AddInParameter(cmd, "ENROLL_NUMBER_OTHER", DbType.Int32, pEnroll_Number);

            object nCheck = ftsmain.DbMain.ExecuteScalar(cmd);

            if (null != nCheck)
            {
                if (nCheck != DBNull.Value)
                {
                    return true;
                }
            }

            return false;
        }


        public static bool Check_Enroll_Number(GARRERIAMain ftsmain, int pEnroll_Number, string employee_id)
        {
            string strSql = string.Empty;

            strSql = "select ENROLL_NUMBER_OTHER from hr_employee_other";
            strSql += " where current_updated = 1";
            strSql += " and current_deleted = 0";
            strSql += " and ENROLL_NUMBER_OTHER = @ENROLL_NUMBER_OTHER";

            // When employee_id is non-empty, that employee's own rows are excluded, so an
            // employee's own number does not count as taken. The parameter is added only in the
            // same case, keeping the SQL text and the parameters in step.
            if (employee_id != string.Empty)
            {
                strSql += " and employee_id <> @employee_id";
            }

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strSql);
            ftsmain.DbMain.AddInParameter(cmd, "ENROLL_NUMBER_OTHER", DbType.Int32, pEnroll_Number);

            if (employee_id != string.Empty)
            {
                ftsmain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);
            }

            object nCheck = ftsmain.DbMain.ExecuteScalar(cmd);

            if (null != nCheck)
            {
                if (nCheck != DBNull.Value)
                {
                    return true;
                }
            }

            return false;
        }



        /// <summary>
        /// Thực hiện việc kiểm tra cho update (cập nhật) HaveUpdateException
        /// </summary>
        private bool HaveUpdateException(string enrollNumber, string clNumber, out string foundValue)
        {
            // Without a CL filter, any saved row with this enrollment number matches, including
            // the employee's own. ExecuteScalar returns only the first match's EMPLOYEE_ID, so
            // when several rows match, only one id reaches the caller's comparison.
            string strSelectSql = "select EMPLOYEE_ID from hr_employee_other";
            strSelectSql += " where current_updated = 1";
            strSelectSql += " and current_deleted = 0";
            strSelectSql += " and ENROLL_NUMBER_OTHER = @ENROLL_NUMBER_OTHER";

            // The CL condition and its parameter are added under the same trimmed-length test, so
            // a blank or whitespace-only CL number adds neither.
            if (clNumber.Trim().Length > 0)
            {
                strSelectSql += " AND CL_NUMBER <> @CL_NUMBER";
            }

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSelectSql);

            this.GARRERIAMain.DbMain.AddInParameter(cmd, "ENROLL_NUMBER_OTHER", DbType.String, enrollNumber.Trim());

            if (clNumber.Trim().Length > 0)
            {
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "CL_NUMBER", DbType.String, clNumber.Trim());
            }

            object res = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);

            // The out value is assigned before either return, so callers always get an empty
            // string when nothing is found.
            foundValue = string.Empty;

            if (res != null && res != DBNull.Value)
            {
                foundValue = res.ToString();
                return true;
            }
            else
            {
                return false;
            }
        }



        /// <summary>
        /// Thực hiện việc kiểm tra cho ngoại lệ đã tính bao hiểm
        /// </summary>
        private bool HaveExceptionCalInsur(string employeeId, string clNumber, out string foundEmployeeId)
        {
            // Assigned before the blank test, so a blank CL number returns false with an empty id
            // and never queries the database.
            foundEmployeeId = string.Empty;
            if (clNumber.Trim().Length > 0)
            {
                string strSelectSql = "SELECT EMPLOYEE_ID ";
                // Uses this.TableName where the other queries name hr_employee_other directly; for
                // this class the constructor passes that same name to the base class.
                strSelectSql += " FROM " + this.TableName;
                strSelectSql += " WHERE CURRENT_UPDATED = 1";
                strSelectSql += " AND CURRENT_DELETED = 0";
                strSelectSql += " AND CL_NUMBER = @CL_NUMBER";
                strSelectSql += " AND EMPLOYEE_ID <> @EMPLOYEE_ID";

                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSelectSql);

                this.GARRERIAMain.DbMain.AddInParameter(cmd, "CL_NUMBER", DbType.String, clNumber.Trim());

                this.GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employeeId.Trim());

                object res = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);

                if (res != null && res != DBNull.Value)
                {
                    foundEmployeeId = res.ToString();

                    return true;
                }
            }

            return false;
        }
    }
}
