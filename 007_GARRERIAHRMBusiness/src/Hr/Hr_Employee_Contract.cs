/*
 * Describes how employee contract records in the HR_EMPLOYEE_CONTRACT table map to columns, and
 * carries the dates, organization IDs and flags used when those records are checked. The
 * constructor passes the table name to ObjectBase, calls LoadData, and then calls LoadFields,
 * which rebuilds FieldCollection as a list of column name, DbType and a boolean flag. The flag is
 * true for the first six columns and false for all the others. CheckBusinessRules runs the base
 * checks first, then AutoContractNo with the two organization IDs and the check_businessRule flag,
 * and finally CheckBusinessRuleEcontract.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Contract : ObjectBase
    {
        /// <summary>
        /// Backing field for the EMPLOYEE_ID property, left public, so code can set the employee
        /// either through the field or through the property and both see the same string.
        /// </summary>
        public string pEmployee_ID;
        public bool IsLoadFromJsonData;
        public string Fr_Key_JsonData;
        public bool IsUseEcontract;
        //Mốc ngày đi làm hoặc hiệu lực hợp đồng.
        public DateTime Start_day = new DateTime(1900, 1, 1);
        /// <summary>
        /// Paired with Start_day, this gives a default date range from 1900-01-01 to 2999-01-01
        /// that stays in place until a caller narrows it.
        /// </summary>
        public DateTime End_day = new DateTime(2999, 1, 1);
        /// <summary>
        /// Defaults to false, and Is_Find_StartDate defaults to true, so a new instance begins with
        /// period loading off and start-date lookup on.
        /// </summary>
        public bool isLoadPeriodData = false;
        public bool Is_Find_StartDate = true;

        //Ngày hệ thống
        public DateTime dtserver;
        //Ngày bản ghi sẽ hết hiệu lực
        public DateTime dtNextRecord = new DateTime(1900, 1, 1);
        //Ngày từ bản ghi dưới, sẽ chiếu lên cho bản ghi này
        public DateTime dtLastRecord = new DateTime(1900, 1, 1);
        /// <summary>
        /// Starts at the same 1900-01-01 placeholder as dtNextRecord and dtLastRecord and can be
        /// read or written only through DateNew_Detail.
        /// </summary>
        private DateTime date_new_detail = new DateTime(1900, 1, 1);
        public bool is_detail;
        /// <summary>
        /// Starts false and is reachable only through Is_save_salary, so a new instance reports
        /// false until a caller sets it.
        /// </summary>
        private bool is_save_salary = false;

        /// <summary>
        /// Plain wrapper over the public field dtNextRecord with no conversion or check, so a value
        /// written through either name is read back unchanged through the other.
        /// </summary>
        public DateTime DateNextRecord
        {
            get { return this.dtNextRecord; }
            set { this.dtNextRecord = value; }
        }

        /// <summary>
        /// Plain wrapper over dtLastRecord, which still holds the 1900-01-01 default until a caller
        /// assigns it.
        /// </summary>
        public DateTime DateLastRecord
        {
            get { return this.dtLastRecord; }
            set { this.dtLastRecord = value; }
        }

        public DateTime DateNew_Detail
        {
            get { return this.date_new_detail; }
            set { this.date_new_detail = value; }
        }

        public bool Is_save_salary
        {
            get { return this.is_save_salary; }
            set { this.is_save_salary = value; }
        }

        /// <summary>
        /// Passed unchanged as the last argument of AutoContractNo in CheckBusinessRules, so
        /// callers must set it before the checks run.
        /// </summary>
        public bool check_businessRule;
        /// <summary>
        /// Private, and reached only through OGRANIZATION_ID, which is what CheckBusinessRules
        /// hands to AutoContractNo.
        /// </summary>
        private string pOgranization_ID;
        /// <summary>
        /// Read through PR_OGRANIZATION_ID, which is passed to AutoContractNo just before
        /// OGRANIZATION_ID, so callers must not swap the two.
        /// </summary>
        private string pPr_Ogranization_ID;
        private string pStep_ID;
        private string pPosition_ID;
        private DateTime effective_date;
        /// <summary>
        /// Public int that is separate from the private string pStep_ID, so setting one does not
        /// change the other.
        /// </summary>
        public int Step_ID;
        /// <summary>
        /// Starts false and is exposed as IsAddNewEmployee; CheckBusinessRules passes isCheckAddNew
        /// to AutoContractNo, not this value.
        /// </summary>
        private bool pIsAddNewEmployee = false;

        /// <summary>
        /// The value here is a string, while LoadFields registers the EMPLOYEE_ID column as Int64.
        /// </summary>
        public string EMPLOYEE_ID
        {
            get { return this.pEmployee_ID; }
            set { this.pEmployee_ID = value; }
        }

        public string PR_OGRANIZATION_ID
        {
            get { return this.pPr_Ogranization_ID; }
            set { this.pPr_Ogranization_ID = value; }
        }

        public string OGRANIZATION_ID
        {
            get { return this.pOgranization_ID; }
            set { this.pOgranization_ID = value; }
        }

        public bool IsAddNewEmployee
        {
            get { return this.pIsAddNewEmployee; }
            set { this.pIsAddNewEmployee = value; }
        }

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="ftsmain">Main</param>
        public Hr_Employee_Contract(GARRERIAMain ftsmain)
            : base(ftsmain, "HR_EMPLOYEE_CONTRACT")
        {
            // LoadData runs before LoadFields, and LoadFields then assigns a fresh
            // FieldCollection, so any field list present before that point is replaced.
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Builds the column map from scratch on every call, so calling it again does not add
        /// duplicate entries.
        /// </summary>
        public override void LoadFields()
        {
            // A new list is created rather than added to, and each later Add keeps column order:
            // the key ID first, then the remaining columns in the order written here.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            //Key field
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.Int32, true));
            //Ma chuc danh
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION_ID", DbType.Int32, true));
            // CONTRACT_ID is the last of the six columns registered with the flag set to true: ID,
            // POSITION_ID, CONTRACT_ID, OGRANIZATION_ID, PR_OGRANIZATION_ID and EMPLOYEE_ID; every
            // later column passes false.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTRACT_ID", DbType.Int32, true));
            //Don Vi
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OGRANIZATION_ID", DbType.Int32, true));
            //Don Vi Quan ly
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_OGRANIZATION_ID", DbType.Int32, true));
            //Nhan vien
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.Int64, true));
            //Ma trinh do LV
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUALIFICAT_ID", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECORD_STATE", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "APPROVERID", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "APPROVED", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EFFECTIVE_DATE", DbType.DateTime, false));
            // Stored as a string; CheckBusinessRules calls AutoContractNo on the same DataTable
            // and DataSet.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTRACT_NO", DbType.String, false));
            //FIRST NAME
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FIRST_NAME", DbType.String, false));
            //LAST NAME       
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LAST_NAME", DbType.String, false));
            //MIDDLE NAME           
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MIDDLE_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPIRY_DATE", DbType.DateTime, false));

            //ngay cap so 
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MAKE_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WIT_NOISINH", DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.String, false));
            // The AMT_ amount columns from here through AMT_ADV are all Int64, so they hold whole
            // numbers with no fractional part.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMT_BASE", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMT_PER", DbType.Int64, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMT_PRO", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMT_LUNCH", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMT_DESK", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMT_PHONE", DbType.Int64, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMT_HAZ_A", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMT_HAZ_B", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMT_HAZ_C", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMT_HAZ_D", DbType.Int64, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMT_ADV", DbType.Int64, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TAX_CODE", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PARENT_ID", DbType.Int32, false));
            // The RPT_ columns switch to Decimal, unlike the Int64 AMT_ columns that share their
            // suffixes, such as AMT_HAZ_A and RPT_HAZ_A.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RPT_HAZ_A", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RPT_HAZ_B", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RPT_HAZ_C", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RPT_HAZ_D", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RPT_LUNCH", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RPT_PER", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RPT_PHONE", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RPT_PRO", DbType.Decimal, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RPT_DESK", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RPT_ADV", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RPT_CHECK", DbType.Decimal, false));

            // The INC_RATE_ columns are Decimal; the lunch one is spelled INC_RATE_LUNC, not
            // LUNCH, and must be matched exactly as written.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INC_RATE_B", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INC_RATE_C", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INC_RATE_D", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INC_RATE_LUNC", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INC_RATE_PER", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INC_RATE_PHONE", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INC_RATE_PRO", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INC_RATE_DESK", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INC_RATE_ADV", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INC_RATE_CHECK", DbType.Decimal, false));

            // Registered as Decimal, while the other ID columns here, such as BRANCH_ID and
            // STEP_ID, are Int32.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORK_LOC_ID", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STEP_ID", DbType.Int32, false));
            //MUCLUONG TV
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PROBATIONARY_RATE", DbType.Decimal, false));
            //MUCLUONG LV
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BASIC_RATE", DbType.Decimal, false));
            //tong muc luong
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALARY_TOTAL", DbType.Int64, false));
            //so tai khoan
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_NO", DbType.String, false));
            // ten tai khoan
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_RECEIVE", DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HOME_TOWN", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALARY_STRUCTURE", DbType.String, false));
            // One of five DateTime columns, with EFFECTIVE_DATE, EXPIRY_DATE and MAKE_DATE, that
            // are read from the row rather than from the Start_day or End_day fields.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_IND", DbType.DateTime, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BRANCH_ID", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HOUSE_NO", DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WIT_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WIT_NAME2", DbType.String, false));
            // The ALW_ columns are all Int32 and follow the same suffixes as the AMT_ and RPT_
            // groups.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALW_PRO", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALW_ALL", DbType.Int32, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALW_ADV", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALW_CHECK", DbType.Int32, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALW_DESK", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALW_HAZ_A", DbType.Int32, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALW_HAZ_B", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALW_HAZ_C", DbType.Int32, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALW_HAZ_D", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALW_LUNCH", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALW_PER", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALW_PHONE", DbType.Int32, false));

            // A single comma-separated string; RPT_HAZ_D is both registered above and named here,
            // and INORDER is named here without being registered in FieldCollection.
            this.ExcludedFieldList = "INORDER,RPT_HAZ_D";
        }

        /// <summary>
        /// Order matters: the base checks run first, then AutoContractNo, then
        /// CheckBusinessRuleEcontract, so each step sees any changes the one before it made to the
        /// row.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Passes the owning GARRERIAMain, this record's DataTable and DataSet, the parent
            // organization ID before the organization ID, then isCheckAddNew and
            // check_businessRule; both IDs are the raw strings held by the properties, with no
            // conversion.
            AutoContractNo(GARRERIAMain, this.DataTable, this.DataSet, this.PR_OGRANIZATION_ID, this.OGRANIZATION_ID, isCheckAddNew, this.check_businessRule);
            // Runs last, after AutoContractNo has finished with the same DataTable.
            CheckBusinessRuleEcontract();
        }

    }
}
