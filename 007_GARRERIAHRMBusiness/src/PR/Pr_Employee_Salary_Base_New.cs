/*
 * Keeps the PR_EMPLOYEE_SALARY_BASE rows for one STEP value in memory. It can hold the rows of a
 * single employee, or of every employee whose EFF_DATE falls in a day range. It loads them, lets
 * callers add or copy rows, checks them, writes an audit trail and saves them. Constructors store
 * the filter fields and then call LoadData and LoadFields, or LoadEmptyData for a blank table with
 * a composite key. LoadData builds a parameterised select and adds up to seven calculated lookup
 * columns. Their expressions come from a column-map table fetched through the
 * USP_GetColumnSASalaryBase stored procedure, and lookup tables are then pulled in by LoadOtherDm.
 * On save, CheckBusinessRules rejects rows without EMPLOYEE_ID or EFF_DATE and logs each row, and
 * UpdateData stamps and normalises rows before handing them to the base class or to a Json_Data
 * store.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.HRMBusiness.Common;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Base_New : ObjectBase
    {
        /// <summary>
        /// When true, UpdateData skips base.UpdateData and writes the whole object through
        /// Json_Data, keyed by Fr_Key_JsonData.
        /// </summary>
        public bool IsLoadFromJsonData = false;
        /// <summary>
        /// Passed to Json_Data.UpdateJsonDataFromObjectBase, together with Fr_Key_JsonData, when
        /// UpdateData updates an existing JSON record.
        /// </summary>
        public int Step_ID = 0;
        private DateTime max_Eff_date = DateTime.Today;
        /// <summary>
        /// When non-empty, LoadData filters on EMPLOYEE_ID instead of the EFF_DATE range, and
        /// AddNew pre-fills EMPLOYEE_ID, STEP, UPDATE_DATE and IMEI on each new row.
        /// </summary>
        private string employee_id = string.Empty;
        /// <summary>
        /// Holds three things: the STEP query parameter in LoadData, the STEP value written by
        /// AddNew, and the suffix of the form code sent to USP_GetColumnSASalaryBase. It starts
        /// empty, and constructors that load at once run before a caller can set it.
        /// </summary>
        private string timeKeepingType = string.Empty;
        /// <summary>
        /// Inclusive upper bound of the EFF_DATE range, used only when employee_id is empty. It
        /// defaults to today at midnight, so a range never set covers just today's midnight value.
        /// </summary>
        private DateTime dayEnd = DateTime.Today;
        /// <summary>
        /// Inclusive lower bound of the EFF_DATE range, used only when employee_id is empty. Like
        /// dayEnd it starts as today at midnight.
        /// </summary>
        private DateTime dayStart = DateTime.Today;

        /// <summary>
        /// Key of the Json_Data record. When it is empty, UpdateData creates a new record and
        /// stores the generated Guid here, so later saves of the same object update that record
        /// instead of inserting again.
        /// </summary>
        public string Fr_Key_JsonData = "";


        /// <summary>
        /// Loads rows at once unless isempty is true, then builds the field list. A load here runs
        /// with an empty STEP value and today's date range, because the filter properties can only
        /// be set after construction.
        /// </summary>
        public Pr_Employee_Salary_Base_New(GARRERIAMain garreriaMain, bool isempty) : base(garreriaMain, "PR_EMPLOYEE_SALARY_BASE")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Same as the two-flag constructor, but passes NoDanhMuc to the base. When NoDanhMuc is
        /// true, LoadOtherDm and RefreshDm skip their lookup-table loads.
        /// </summary>
        public Pr_Employee_Salary_Base_New(GARRERIAMain garreriaMain, bool isempty, bool NoDanhMuc) : base(garreriaMain, "PR_EMPLOYEE_SALARY_BASE", NoDanhMuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Always loads at construction, with employee_id empty, so the query filters on EFF_DATE
        /// between today and today and on an empty STEP.
        /// </summary>
        public Pr_Employee_Salary_Base_New(GARRERIAMain garreriaMain) : base(garreriaMain, "PR_EMPLOYEE_SALARY_BASE")
        {
            LoadData();
            LoadFields();

        }

        /// <summary>
        /// Sets employee_id before LoadData, so the first load selects that employee's rows, newest
        /// EFF_DATE first, instead of using the date range.
        /// </summary>
        public Pr_Employee_Salary_Base_New(GARRERIAMain garreriaMain, string employee_id) : base(garreriaMain, "PR_EMPLOYEE_SALARY_BASE")
        {
            this.employee_id = employee_id;
            LoadData();
            LoadFields();

        }

        /// <summary>
        /// Works on a DataSet supplied by the caller. It builds the field list before loading, the
        /// reverse of the other constructors. With isempty it gets an empty table carrying the
        /// EMPLOYEE_ID, EFF_DATE, ORIG_ID primary key; otherwise it runs the filtered load for
        /// employee_id.
        /// </summary>
        public Pr_Employee_Salary_Base_New(GARRERIAMain ftsmain, bool isempty, DataSet ds, bool nodanhmuc, string employee_id) : base(ftsmain, ds, nodanhmuc, "PR_EMPLOYEE_SALARY_BASE")
        {
            this.employee_id = employee_id;
            LoadFields();
            // Only this constructor can reach LoadEmptyData, so it is the only one that ends with
            // the composite primary key set on DataTable.
            if (isempty)
            {
                LoadEmptyData();
            }
            else
            {
                LoadData();
            }

        }

        /// <summary>
        /// Stores max_Eff_date and employee_id before loading. The isMaxEff flag is accepted but
        /// not read in this body, and the load filters only by employee, as in the string
        /// constructor.
        /// </summary>
        public Pr_Employee_Salary_Base_New(GARRERIAMain garreriaMain, bool isMaxEff, DateTime max_Eff_date, string employee_id) : base(garreriaMain, "PR_EMPLOYEE_SALARY_BASE")
        {
            this.max_Eff_date = max_Eff_date;
            this.employee_id = employee_id;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Wraps an existing DataSet using the user's DefaultHasRoot setting and only builds the
        /// field list. No query runs, so DataTable must come from the base class or a later load.
        /// </summary>
        public Pr_Employee_Salary_Base_New(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "PR_EMPLOYEE_SALARY_BASE", ftsmain.UserInfo.DefaultHasRoot)
        {
            LoadFields();
        }

        /// <summary>
        /// Exposes the value stored by the four-argument constructor. None of LoadData, AddNew,
        /// CopyRecord or UpdateData reads it.
        /// </summary>
        public DateTime Max_Eff_date
        {
            get { return max_Eff_date; }
            set { max_Eff_date = value; }
        }

        /// <summary>
        /// Setting this before LoadData switches the query from the EFF_DATE range to a single
        /// employee. An empty string, not null, is what selects the range.
        /// </summary>
        public String Employee_id
        {
            get { return employee_id; }
            set { employee_id = value; }
        }

        /// <summary>
        /// Must be set before LoadData or AddNew for them to use it. LoadData binds it as the STEP
        /// parameter, and the column-map stored procedure receives "FORM_CODE" followed by this
        /// value.
        /// </summary>
        public String TimeKeepingType
        {
            get { return timeKeepingType; }
            set { timeKeepingType = value; }
        }


        /// <summary>
        /// Read by LoadData as the DAY_END parameter only when Employee_id is empty.
        /// </summary>
        public DateTime Day_End
        {
            get { return dayEnd; }
            set { dayEnd = value; }
        }


        /// <summary>
        /// Read by LoadData as the DAY_START parameter only when Employee_id is empty.
        /// </summary>
        public DateTime Day_Start
        {
            get { return dayStart; }
            set { dayStart = value; }
        }
        

    /// <summary>
    /// Rebuilds FieldCollection from scratch on each call, so calling it again replaces the list
    /// rather than adding to it. Every descriptor comes from FieldManager for this TableName, with
    /// its DbType given here and the same true flag.
    /// </summary>
    public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();

            // The list runs from EMPLOYEE_ID through ALLOWANCE_V155, 185 entries in all. Key,
            // date, step and salary columns come first, then ALLOWANCE_V1 to V10, the KPI, effort
            // and note columns, and the update and device columns. ALLOWANCE_V11 onward follows
            // after those.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORIG_ID", DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EFF_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXP_DATE", DbType.DateTime, true));
            // STEP is typed Int32 here, while LoadData binds it as a string parameter and AddNew
            // writes the TimeKeepingType string into it.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STEP", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_SALARY_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALARY_NEXT_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COEFFICIENT_W", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FUNCTION_COEFFICIENT", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RESPONSIBLE_COEFFICIENT", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALARY_LEVEL", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INS_LEVEL", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HAZARDOUS_LEVEL", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OTHER_INCOMES", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALARY1", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALARY", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INSURANCE_SALARY", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INSURANCE_SALARY_VND", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INSURANCE_STEP", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FUNCTION_ALLOWANCE", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RESPONSIBLE_ALLOWANCE", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PERSONALTAX_LEVEL", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V1", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V2", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V3", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V4", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V5", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V6", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V7", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V8", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V9", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V10", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "KPI_ALLOWANCE", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EFFORT_ALLOWANCE", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE_ALLOWANCE", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_BY", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_SOURCE", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEVICE_LIST", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IMEI", DbType.String, true));
            // ALLOWANCE_V11 to ALLOWANCE_V155 are registered as fields but are not listed in
            // ExcludedFieldList and are not written by auditData. Only the columns up to IMEI
            // appear in those two places.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V11", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V12", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V13", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V14", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V15", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V16", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V17", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V18", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V19", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V20", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V21", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V22", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V23", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V24", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V25", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V26", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V27", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V28", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V29", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V30", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V31", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V32", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V33", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V34", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V35", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V36", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V37", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V38", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V39", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V40", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V41", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V42", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V43", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V44", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V45", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V46", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V47", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V48", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V49", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V50", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V51", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V52", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V53", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V54", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V55", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V56", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V57", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V58", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V59", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V60", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V61", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V62", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V63", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V64", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V65", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V66", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V67", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V68", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V69", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V70", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V71", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V72", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V73", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V74", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V75", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V76", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V77", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V78", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V79", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V80", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V81", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V82", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V83", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V84", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V85", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V86", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V87", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V88", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V89", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V90", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V91", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V92", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V93", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V94", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V95", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V96", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V97", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V98", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V99", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V100", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V101", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V102", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V103", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V104", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V105", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V106", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V107", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V108", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V109", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V110", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V111", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V112", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V113", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V114", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V115", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V116", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V117", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V118", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V119", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V120", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V121", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V122", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V123", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V124", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V125", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V126", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V127", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V128", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V129", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V130", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V131", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V132", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V133", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V134", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V135", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V136", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V137", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V138", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V139", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V140", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V141", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V142", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V143", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V144", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V145", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V146", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V147", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V148", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V149", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V150", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V151", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V152", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V153", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V154", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_V155", DbType.Decimal, true));

            // The list is XML with one d element per column, keyed by the k attribute. EMPLOYEE_ID
            // and EFF_DATE carry an empty f attribute. Every other listed column, from
            // COEFFICIENT_W to IMEI, carries t="7" and the same MAX expression over EFF_DATE. The
            // base class interprets these entries; ORIG_ID, EXP_DATE, STEP, the two salary date
            // columns and ALLOWANCE_V11 onward are not listed.
            this.ExcludedFieldList = "<o><d k=\"EMPLOYEE_ID\" f=\"\"/><d k=\"EFF_DATE\" f=\"\"/><d k=\"COEFFICIENT_W\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"FUNCTION_COEFFICIENT\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"RESPONSIBLE_COEFFICIENT\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"SALARY_LEVEL\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"INS_LEVEL\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"HAZARDOUS_LEVEL\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"OTHER_INCOMES\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"SALARY1\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"SALARY\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"INSURANCE_SALARY\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"INSURANCE_SALARY_VND\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"INSURANCE_STEP\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"FUNCTION_ALLOWANCE\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"RESPONSIBLE_ALLOWANCE\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"PERSONALTAX_LEVEL\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"ALLOWANCE_V1\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"ALLOWANCE_V2\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"ALLOWANCE_V3\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"ALLOWANCE_V4\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"ALLOWANCE_V5\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"ALLOWANCE_V6\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"ALLOWANCE_V7\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"ALLOWANCE_V8\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"ALLOWANCE_V9\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"ALLOWANCE_V10\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"KPI_ALLOWANCE\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"EFFORT_ALLOWANCE\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"NOTE_ALLOWANCE\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"UPDATE_BY\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"UPDATE_DATE\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"UPDATE_SOURCE\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"DEVICE_LIST\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d><d k=\"IMEI\" t=\"7\"><e><![CDATA[MAX('EFF_DATE'='EFF_DATE', '')]]></e></d></o>";
        }

        /// <summary>
        /// Builds and runs the select for the current filters and replaces the table's rows. It
        /// then adds the calculated lookup columns, checks the system formulas, and loads the
        /// lookup tables.
        /// </summary>
        public override void LoadData()
        {
            // In the organisation filter text from GetPrOrganizationFilter, every occurrence of
            // PR_EMPLOYEE_SALARY_BASE is replaced with HR_EMPLOYEE before it is ANDed onto the
            // STEP test. The select itself reads only PR_EMPLOYEE_SALARY_BASE.
            string sqlCondition = string.Concat("select * from PR_EMPLOYEE_SALARY_BASE where STEP = ", GARRERIAMain.BuildParameterName("STEP"), " and ",
                this.GetPrOrganizationFilter().Replace("PR_EMPLOYEE_SALARY_BASE","HR_EMPLOYEE"));
            // Condittion is an optional extra clause. With or without it, the IdManager clause for
            // this table and the user's OrganizationID is always appended, so the query shape is
            // "... where STEP = p and org-filter [and Condittion] and id-filter".
            if (this.Condittion.Length != 0)
            {
                String[] sql = { sqlCondition, " and ", this.Condittion, " and ", GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID) };
                sqlCondition = string.Concat(sql);
            }
            else
            {
                sqlCondition = string.Concat(sqlCondition, " and ", GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID));
            }
            // The employee filter and the date range are exclusive. For a set employee the tail is
            // "and EMPLOYEE_ID = p"; otherwise it is "and EFF_DATE between start and end", which
            // includes both ends.
            if(Employee_id != string.Empty)
            {
                sqlCondition = string.Concat(sqlCondition, " and EMPLOYEE_ID = ", GARRERIAMain.BuildParameterName("EMPLOYEE_ID"));
            }
            else
            {
                String[] sql = { sqlCondition, " and EFF_DATE between ", GARRERIAMain.BuildParameterName("DAY_START"), " and ", GARRERIAMain.BuildParameterName("DAY_END") };
                sqlCondition = string.Concat(sql);
            }
            // Newest EFF_DATE first, so row 0 after the load is the latest effective record for
            // each query.
            sqlCondition = string.Concat(sqlCondition, " order by EFF_DATE desc ");
            // Existing rows are cleared first so a reload replaces, rather than merges with, the
            // previous result. The first load has no table yet.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCondition);
            // The parameter names given here must match those passed to BuildParameterName above,
            // and the EMPLOYEE_ID or DAY_START/DAY_END pair must follow the same Employee_id test
            // as the SQL text, or the command fails.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "STEP", DbType.String, TimeKeepingType);
            if (Employee_id != string.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "EMPLOYEE_ID", DbType.String, Employee_id);
            }
            else
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "DAY_START", DbType.DateTime, Day_Start);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "DAY_END", DbType.DateTime, Day_End);
            }
            // Fills the table named TableName inside this.DataSet, and DataTable is then pointed
            // at that table.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // The column map has to be loaded before the calculated columns are built, because
            // their expressions are read from its EXPRESSION column. If the table is already
            // present in the DataSet, it is reused as it is.
            this.LoadOtherDm("Hr_Map_Column_API_Partner");
            // Expression columns are added only when EMPLOYEE_NM is absent. A reload into the same
            // DataSet therefore skips this block instead of adding a column name twice, which
            // Columns.Add would reject.
            if (!DataTable.Columns.Contains("EMPLOYEE_NM"))
            {
                string strCondition = string.Empty;
                // Rows.Find searches by the table's primary key, which
                // GetUsp_GetColumnSASalaryBase sets to COLUMN_NM_MAP. So each lookup finds the map
                // row whose target column name matches the column being built.
                DataRow row = this.DataSet.Tables["Hr_Map_Column_API_Partner"].Rows.Find("EMPLOYEE_NM");
                // With no map row, the expression stays empty, and a DataColumn with an empty
                // Expression is an ordinary writable column rather than a computed one.
                if (row != null)
                    strCondition = row["EXPRESSION"].ToString();
                DataColumn column = new DataColumn("EMPLOYEE_NM", Type.GetType("System.String"));
                // The expression is attached before the column joins the table. Column references
                // in it are resolved when Columns.Add runs, so a bad expression fails on Add and
                // is caught below.
                column.Expression = strCondition;

                try
                {
                    this.DataSet.Tables[this.TableName].Columns.Add(column);

                    // ORIGINATOR_ID, STATUS_ID, DEPARTMENT_ID, ORGANIZATION_ID, POSITION_ID and
                    // PROVINCE_ID follow the EMPLOYEE_NM pattern. column and strCondition are
                    // reassigned before each Add, so the catch reports whichever column failed.
                    // Columns added before a failure stay in the table.
                    column = new DataColumn("ORIGINATOR_ID", Type.GetType("System.String"));
                    strCondition = string.Empty;
                    row = this.DataSet.Tables["Hr_Map_Column_API_Partner"].Rows.Find("ORIGINATOR_ID");
                    if (row != null)
                        strCondition = row["EXPRESSION"].ToString();
                    column.Expression = strCondition;
                    this.DataSet.Tables[this.TableName].Columns.Add(column);
                    column = new DataColumn("STATUS_ID", Type.GetType("System.String"));
                    strCondition = string.Empty;
                    row = this.DataSet.Tables["Hr_Map_Column_API_Partner"].Rows.Find("STATUS_ID");
                    if (row != null)
                        strCondition = row["EXPRESSION"].ToString();
                    column.Expression = strCondition;
                    this.DataSet.Tables[this.TableName].Columns.Add(column);
                    column = new DataColumn("DEPARTMENT_ID", Type.GetType("System.String"));
                    strCondition = string.Empty;
                    row = this.DataSet.Tables["Hr_Map_Column_API_Partner"].Rows.Find("DEPARTMENT_ID");
                    if (row != null)
                        strCondition = row["EXPRESSION"].ToString();
                    column.Expression = strCondition;
                    this.DataSet.Tables[this.TableName].Columns.Add(column);
                    column = new DataColumn("ORGANIZATION_ID", Type.GetType("System.String"));
                    strCondition = string.Empty;
                    row = this.DataSet.Tables["Hr_Map_Column_API_Partner"].Rows.Find("ORGANIZATION_ID");
                    if (row != null)
                        strCondition = row["EXPRESSION"].ToString();
                    column.Expression = strCondition;
                    this.DataSet.Tables[this.TableName].Columns.Add(column);
                    column = new DataColumn("POSITION_ID", Type.GetType("System.String"));
                    strCondition = string.Empty;
                    row = this.DataSet.Tables["Hr_Map_Column_API_Partner"].Rows.Find("POSITION_ID");
                    if (row != null)
                        strCondition = row["EXPRESSION"].ToString();
                    column.Expression = strCondition;
                    this.DataSet.Tables[this.TableName].Columns.Add(column);
                    column = new DataColumn("PROVINCE_ID", Type.GetType("System.String"));
                    strCondition = string.Empty;
                    row = this.DataSet.Tables["Hr_Map_Column_API_Partner"].Rows.Find("PROVINCE_ID");
                    if (row != null)
                        strCondition = row["EXPRESSION"].ToString();
                    column.Expression = strCondition;
                    this.DataSet.Tables[this.TableName].Columns.Add(column);
                }
                catch (Exception ex)
                {
                    // The new message joins the failing column name, its expression text and the
                    // original message, without separators between the first two parts.
                    throw new Exception(string.Concat(new string[]
                    {
                        "Error in Loading Column",
                        column.ColumnName,
                        " with Expression: ",
                        strCondition,
                        " , Detail: ",
                        ex.Message
                    }));
                }
            }
            string stTemp = string.Empty;
            // stTemp is passed by reference to CheckSysFormCalculation, and whatever it holds when
            // an exception escapes is put at the front of the rethrown message.
            try
            {
                bool formulasValid = CheckSysFormCalculation(this.DataTable, ref stTemp, false, false);
            }
            catch (Exception ex2)
            {
                throw new Exception(string.Concat("" + stTemp, " Class :" + "DM_Function", ex2.Message));
            }
            // Runs after the expression columns are in place and loads the HR_EMPLOYEE table and
            // the column map if they are missing. The map is normally present already from the
            // load above.
            this.LoadOtherDm();
        }

        /// <summary>
        /// Prepares an empty table with the real schema for new entry, and gives it the composite
        /// key that LoadData does not set.
        /// </summary>
        public override void LoadEmptyData()
        {
            // The condition 1=2 matches no row, so only the column schema comes back.
            string sqlCondition = "select * from PR_EMPLOYEE_SALARY_BASE where 1=2";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCondition);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // With this key the DataTable rejects a second row with the same EMPLOYEE_ID, EFF_DATE
            // and ORIG_ID. CopyRecord's fresh ORIG_ID keeps copies distinct even on the same
            // EFF_DATE.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["EMPLOYEE_ID"], this.DataTable.Columns["EFF_DATE"], this.DataTable.Columns["ORIG_ID"]};
            this.LoadOtherDm();
        }

        /// <summary>
        /// Picks which permission identifier guards this object. The CRUD entry of
        /// MIRORIAFunctionCollection is used under the newer security check, and the older
        /// GARRERIAFunctionCollection entry otherwise.
        /// </summary>
        public override void SetRole()
        {
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY_BASE;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.PR_EMPLOYEE_SALARY_BASE;
            }
        }

        /// <summary>
        /// Loads lookup tables only when NoDanhmuc is false, and each table only if the DataSet
        /// does not have it yet, so repeated calls do not query again.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf("HR_EMPLOYEE") < 0)
                {
                    // Loads HR_EMPLOYEE with the condition 1=0, which matches no rows, leaving
                    // just its structure in the DataSet.
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_EMPLOYEE", "HR_EMPLOYEE", "1=0");
                }
                if (this.DataSet.Tables.IndexOf("Hr_Map_Column_API_Partner") < 0)
                {
                    // This path selects the map rows whose Table_Name equals the
                    // Hr_Map_Column_API_Partner.MIRORIA_SA_BASE constant. It does not set a
                    // primary key, unlike the stored-procedure path that LoadData uses first.
                    string strCondition = string.Concat("select * from Hr_Map_Column_API_Partner where Table_Name ='", GARRERIA.ShareBusiness.HR.Hr_Map_Column_API_Partner.MIRORIA_SA_BASE, "'");
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(strCondition), this.DataSet, "Hr_Map_Column_API_Partner");
                }
            }
        }

        /// <summary>
        /// Loads one named lookup table. Names other than the three handled here do nothing.
        /// </summary>
        public override void LoadOtherDm(string tablename)
        {
            if (tablename == "Hr_Map_Column_API_Partner")
            {
                if (this.DataSet.Tables.IndexOf("Hr_Map_Column_API_Partner") < 0)
                {
                    // The map rows depend on TimeKeepingType, and the table is added only when
                    // absent. A map loaded under one STEP value is kept even after TimeKeepingType
                    // changes.
                    DataTable dt = GetUsp_GetColumnSASalaryBase(this.GARRERIAMain, this.TimeKeepingType);
                    this.DataSet.Tables.Add(dt);
                }
                return;
            }
            if (tablename == "HR_EMPLOYEE")
            {
                string strSql = "HR_EMPLOYEE_VW";
                // Fills HR_EMPLOYEE from HR_EMPLOYEE_VW with the eight columns that match the
                // calculated column names in LoadData, using the condition 1=1, which keeps every
                // row.
                this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "HR_EMPLOYEE", "EMPLOYEE_ID, EMPLOYEE_NM, ORIGINATOR_ID, STATUS_ID, DEPARTMENT_ID, ORGANIZATION_ID, POSITION_ID, PROVINCE_ID", "1=1", strSql);
                return;
            }
            if (tablename == "GL_DEPARTMENT")
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "GL_DEPARTMENT", "DEPARTMENT_ID, DEPARTMENT_NM", "GL_DEPARTMENT_VW");
            }
        }

        /// <summary>
        /// Reloads HR_EMPLOYEE with the 1=0 condition, so only its structure is refreshed. It is
        /// skipped when NoDanhmuc is true.
        /// </summary>
        public override void RefreshDm()
        {
            if (!this.NoDanhmuc)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_EMPLOYEE", "HR_EMPLOYEE", "1=0");
            }
        }
        /// <summary>
        /// Runs USP_GetColumnSASalaryBase for a form code and returns its rows as a table named
        /// Hr_Map_Column_API_Partner, keyed for lookup by target column name.
        /// </summary>
        public static DataTable GetUsp_GetColumnSASalaryBase(GARRERIAMain garreriaMain,string timeKeepingType)
        {
            try
            {
                // The form code is the literal "FORM_CODE" with the value appended. A
                // TimeKeepingType of "2" gives "FORM_CODE2", and an empty value gives "FORM_CODE"
                // alone.
                string formCode = string.Concat("FORM_CODE", timeKeepingType);
                const string SqlCommand = "USP_GetColumnSASalaryBase";
                DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(SqlCommand);
                // The command text is the procedure name, so the command type must be
                // StoredProcedure for the provider to call it rather than run it as SQL text.
                dbCommand.CommandType = CommandType.StoredProcedure;
                garreriaMain.DbMain.AddInParameter(dbCommand, "@FORM_CODE", DbType.String, formCode);
                DataTable dt = garreriaMain.DbMain.LoadDataTable(dbCommand, "Hr_Map_Column_API_Partner");
                // Rows.Find in LoadData depends on this key. If the procedure returned the same
                // COLUMN_NM_MAP twice, setting the key would throw before the table is returned.
                dt.PrimaryKey = new DataColumn[1] { dt.Columns["COLUMN_NM_MAP"] };
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Creates a row through the base class and, only when Employee_id is set, fills the
        /// employee, STEP, server-time UPDATE_DATE and the user's Local_network as IMEI. Without an
        /// employee the base row is returned as it is.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            if (Employee_id != string.Empty)
            {
                row["EMPLOYEE_ID"] = Employee_id;
                row["STEP"] = TimeKeepingType;
                // Uses the server clock from Functions.GetDateTimeServer rather than the local
                // clock, matching the timestamp UpdateData gives added rows.
                row["UPDATE_DATE"] = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
                row["IMEI"] = GARRERIAMain.UserInfo.Local_network;
                row.EndEdit();
            }

            return row;
        }

        /// <summary>
        /// Adds a copy of the given row as a new record. All values are copied, then the key and
        /// audit columns are replaced so the copy can coexist with its source. A null row adds
        /// nothing and returns null.
        /// </summary>
        public override DataRow CopyRecord(DataRow row)
        {
            if (row != null)
            {
                DataRow newRow = DataTable.NewRow();
                // ItemArray is cloned so the new row gets its own array of values. Every column,
                // including ALLOWANCE_V11 onward, starts equal to the source row.
                newRow.ItemArray = row.ItemArray.Clone() as object[];
                // A new ORIG_ID makes the copy distinct from its source under the composite key
                // that LoadEmptyData sets.
                newRow["ORIG_ID"] = Guid.NewGuid();
                // The latest EFF_DATE is read before the new row is added, so the copy is not
                // counted. If the newest row is effective on day D, the copy gets D plus one day,
                // or tomorrow when the table is empty.
                newRow["EFF_DATE"] = this.getDate_EffectOfRecord().AddDays(1);
                newRow["UPDATE_DATE"] = DateTime.Now;
                newRow["IMEI"] = GARRERIAMain.UserInfo.Local_network;
                DataTable.Rows.Add(newRow);
                return newRow;
            }
            return null;
        }

        /// <summary>
        /// Returns the greatest EFF_DATE among the current rows by sorting the table's DefaultView
        /// descending and taking its first entry. With no rows it returns today.
        /// </summary>
        private DateTime getDate_EffectOfRecord()
        {
            if (DataTable.Rows.Count > 0)
            {
                DataView dv = DataTable.DefaultView;
                // Setting Sort on DefaultView changes the shared default view, so anything bound
                // to it afterwards sees rows in descending EFF_DATE order. Deleted rows are
                // outside the view's default row-state filter.
                dv.Sort = "EFF_DATE desc";
                return Convert.ToDateTime(dv[0]["EFF_DATE"]);
            }
            return DateTime.Today;
        }

        /// <summary>
        /// Runs the base checks, then requires EMPLOYEE_ID and EFF_DATE on every row that is not
        /// deleted, and writes the audit log only after all rows pass.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // rowindex starts at 1 and counts every row, deleted ones included, so the number in
            // the error matches the row's position in DataTable.Rows.
            int rowindex = 1;
            foreach (DataRow r in DataTable.Rows)
            {
                if (r.RowState != DataRowState.Deleted)
                {
                    // A null value turns into an empty string here, so DBNull and whitespace-only
                    // values both fail. Only the first failing row raises an exception, and
                    // EMPLOYEE_ID is checked before EFF_DATE.
                    if (r["EMPLOYEE_ID"].ToString().Trim() == string.Empty)
                        throw new GARRERIAException(null, "DataValidate_Empty", TableName, "EMPLOYEE_ID", rowindex);
                    else if (r["EFF_DATE"].ToString().Trim() == string.Empty)
                        throw new GARRERIAException(null, "EFF_DATE_MUST_INPUT", TableName, "EFF_DATE", rowindex);
                }
                rowindex += 1;
            }
            // Auditing comes after validation, so a failed check leaves no log entries for that
            // save.
            auditData();
        }

        /// <summary>
        /// Prepares added and changed rows and then saves them, either through the base class or,
        /// when IsLoadFromJsonData is true, into a Json_Data record.
        /// </summary>
        public override void UpdateData()
        {
            // The server time is read once, so every row added in this save gets the same
            // UPDATE_DATE.
            DateTime now = Functions.GetDateTimeServer(this.GARRERIAMain);
            foreach (DataRow r in DataTable.Rows)
            {

                // Added rows are stamped with the server time and the user's Local_network,
                // overwriting what AddNew or CopyRecord set.
                if (r.RowState == DataRowState.Added)
                {
                    r["UPDATE_DATE"] = now;
                    r["IMEI"] = GARRERIAMain.UserInfo.Local_network;
                    r.EndEdit();
                }

                // Only added or modified rows are normalised. Deleted rows are skipped, since
                // their current values cannot be read.
                if (r.RowState != DataRowState.Unchanged && r.RowState != DataRowState.Deleted)
                {

                    // Both variables are read from EFF_DATE, so the test is true exactly when
                    // EFF_DATE carries a time of day. A value of 14:30 is then cut to midnight of
                    // the same day, and values already at midnight are left alone.
                    var EFF_DATE = Convert.ToDateTime(r["EFF_DATE"]);
                    var EXP_DATE = Convert.ToDateTime(r["EFF_DATE"]);
                    if (EFF_DATE.CompareTo(EXP_DATE.Date) != 0)
                    {
                        r["EFF_DATE"] = Convert.ToDateTime(r["EFF_DATE"]).Date;
                        r.EndEdit();
                    }
                }
            }
            // The default path saves through the base class. The JSON path replaces it, so the
            // database save in base.UpdateData does not run.
            if (!IsLoadFromJsonData)
            {
                base.UpdateData();
            }
            else
            {

                // The Json_Data helper is created with the same main object and a true flag on
                // each JSON save.
                GARRERIA.HRMBusiness.Common.Json_Data objJsonData = new Json_Data(GARRERIAMain, true);
                if (!string.IsNullOrEmpty(Fr_Key_JsonData))
                {
                    // get and update data

                    objJsonData.UpdateJsonDataFromObjectBase(this, Fr_Key_JsonData, Step_ID);
                }
                else
                {
                    // insert new 
                    Fr_Key_JsonData = Guid.NewGuid().ToString();
                    // The generated key is stored in Fr_Key_JsonData before the insert, so the
                    // next UpdateData call on this object goes down the update branch.
                    objJsonData.AddToTable(this, "", "", Guid.Parse(Fr_Key_JsonData)); 
                    
                }

                return;
            }
        }


        /// <summary>
        /// Passes the imported sheet and template detail straight to the base import. No
        /// table-specific mapping happens here.
        /// </summary>
        public override void ImportData(DataTable excelData,DataTable dm_template_detail)
        {
            base.ImportData(excelData,dm_template_detail);
        }
        /// <summary>
        /// Sets EXP_DATE to EFF_DATE plus the number of months held in ALLOWANCE_V40, when that
        /// number is positive. Deleted rows are ignored.
        /// </summary>
        public void UpdateDate_Expiration(DataRow row)
        {
            if (row.RowState != DataRowState.Deleted)
            {
                // Convert.ToInt32 rounds a decimal half to even, so 2.5 gives 2 months and 3.5
                // gives 4. The column must hold a value, because a DBNull cannot be converted to
                // an integer.
                int allowanceMonths = Convert.ToInt32(row["ALLOWANCE_V40"]);
                // Zero or a negative count leaves EXP_DATE unchanged.
                if (allowanceMonths > 0)
                {
                    // AddMonths keeps the day of the month when it can. For example, 6 months from
                    // the 10th lands on the 10th, and an EFF_DATE on the 31st plus one month lands
                    // on the last day of a shorter month.
                    row["EXP_DATE"] = Convert.ToDateTime(row["EFF_DATE"]).AddMonths(allowanceMonths);
                    row.EndEdit();
                }
            }
        }

        /// <summary>
        /// Writes one log entry per row, through Logging.Log, for additions, edits and deletions.
        /// Each entry is one string built by joining the values and their column names with no
        /// separators.
        /// </summary>
        private void auditData()
        {
            if (DataTable.Rows.Count > 0)
            {
                foreach (DataRow row in DataTable.Rows)
                {
                    // IsValidRow decides the branch. Rows for which it is false are logged as
                    // deletions, and valid rows that are unchanged fall to the default case and
                    // are not logged.
                    if (IsValidRow(row))
                    {
                        switch (row.RowState)
                        {
                            case DataRowState.Added:
                                // Each value is followed by its column name, covering EMPLOYEE_ID
                                // through IMEI except UPDATE_BY, UPDATE_DATE, UPDATE_SOURCE,
                                // DEVICE_LIST and ALLOWANCE_V11 onward.
                                GARRERIA.Base.Security.Logging.Log(GARRERIAMain, ActionType.ADD,
                                    string.Concat(new string[] { TableName, "ADD_ACTION" , row["EMPLOYEE_ID"].ToString() ,"EMPLOYEE_ID",
                                     row["ORIG_ID"].ToString(),"ORIG_ID",
                                     row["EFF_DATE"].ToString(),"EFF_DATE",
                                     row["SALARY_NEXT_DATE"].ToString(),"SALARY_NEXT_DATE",
                                     row["COEFFICIENT_W"].ToString(),"COEFFICIENT_W",
                                     row["FUNCTION_COEFFICIENT"].ToString(),"FUNCTION_COEFFICIENT",
                                     row["RESPONSIBLE_COEFFICIENT"].ToString(),"RESPONSIBLE_COEFFICIENT",
                                     row["SALARY_LEVEL"].ToString(),"SALARY_LEVEL",
                                     row["INS_LEVEL"].ToString(),"INS_LEVEL",
                                     row["HAZARDOUS_LEVEL"].ToString(),"HAZARDOUS_LEVEL",
                                     row["OTHER_INCOMES"].ToString(),"OTHER_INCOMES",
                                     row["SALARY1"].ToString(),"SALARY1",
                                     row["SALARY"].ToString(),"SALARY",
                                     row["INSURANCE_SALARY"].ToString(),"INSURANCE_SALARY",
                                     row["INSURANCE_SALARY_VND"].ToString(),"INSURANCE_SALARY_VND",
                                     row["INSURANCE_STEP"].ToString(),"INSURANCE_STEP",
                                     row["FUNCTION_ALLOWANCE"].ToString(),"FUNCTION_ALLOWANCE",
                                     row["RESPONSIBLE_ALLOWANCE"].ToString(),"RESPONSIBLE_ALLOWANCE",
                                     row["ALLOWANCE_V1"].ToString(),"ALLOWANCE_V1",
                                     row["ALLOWANCE_V2"].ToString(),"ALLOWANCE_V2",
                                     row["ALLOWANCE_V3"].ToString(),"ALLOWANCE_V3",
                                     row["ALLOWANCE_V4"].ToString(),"ALLOWANCE_V4",
                                     row["ALLOWANCE_V5"].ToString(),"ALLOWANCE_V5",
                                     row["ALLOWANCE_V6"].ToString(),"ALLOWANCE_V6",
                                     row["ALLOWANCE_V7"].ToString(),"ALLOWANCE_V7",
                                     row["ALLOWANCE_V8"].ToString(),"ALLOWANCE_V8",
                                     row["ALLOWANCE_V9"].ToString(),"ALLOWANCE_V9",
                                     row["ALLOWANCE_V10"].ToString(),"ALLOWANCE_V10",
                                     row["KPI_ALLOWANCE"].ToString(),"KPI_ALLOWANCE",
                                     row["EFFORT_ALLOWANCE"].ToString(),"EFFORT_ALLOWANCE",
                                     row["NOTE_ALLOWANCE"].ToString(),"NOTE_ALLOWANCE",
                                     row["IMEI"].ToString(),"IMEI"
                                }), true);
                                break;
                            case DataRowState.Modified:
                                // For an edit, each column logs its current value, then its
                                // original value, then its name. A change shows as two different
                                // values side by side, and an unchanged column shows the same
                                // value twice.
                                GARRERIA.Base.Security.Logging.Log(GARRERIAMain, ActionType.EDIT,
                                    string.Concat(new string[] { TableName, "EDIT_ACTION" , row["EMPLOYEE_ID"].ToString(), row["EMPLOYEE_ID", DataRowVersion.Original].ToString(),"EMPLOYEE_ID",
                                     row["ORIG_ID"].ToString(), row["ORIG_ID", DataRowVersion.Original].ToString(),"ORIG_ID",
                                     row["EFF_DATE"].ToString(), row["EFF_DATE", DataRowVersion.Original].ToString().Substring(0,10),"EFF_DATE",
                                     row["SALARY_NEXT_DATE"].ToString(), row["SALARY_NEXT_DATE", DataRowVersion.Original].ToString(),"SALARY_NEXT_DATE",
                                     
                                     row["COEFFICIENT_W"].ToString(), row["COEFFICIENT_W", DataRowVersion.Original].ToString(),"COEFFICIENT_W",
                                     row["FUNCTION_COEFFICIENT"].ToString(), row["FUNCTION_COEFFICIENT", DataRowVersion.Original].ToString(),"FUNCTION_COEFFICIENT",
                                     row["RESPONSIBLE_COEFFICIENT"].ToString(), row["RESPONSIBLE_COEFFICIENT", DataRowVersion.Original].ToString(),"RESPONSIBLE_COEFFICIENT",
                                     row["SALARY_LEVEL"].ToString(), row["SALARY_LEVEL", DataRowVersion.Original].ToString(),"SALARY_LEVEL",
                                     row["INS_LEVEL"].ToString(), row["INS_LEVEL", DataRowVersion.Original].ToString(),"INS_LEVEL",
                                     row["HAZARDOUS_LEVEL"].ToString(), row["HAZARDOUS_LEVEL", DataRowVersion.Original].ToString(),"HAZARDOUS_LEVEL",
                                     row["OTHER_INCOMES"].ToString(), row["OTHER_INCOMES", DataRowVersion.Original].ToString(),"OTHER_INCOMES",

                                     row["SALARY1"].ToString(), row["SALARY1", DataRowVersion.Original].ToString(),"SALARY1",
                                     row["SALARY"].ToString(), row["SALARY", DataRowVersion.Original].ToString(),"SALARY",
                                     row["INSURANCE_SALARY"].ToString(), row["INSURANCE_SALARY", DataRowVersion.Original].ToString(),"INSURANCE_SALARY",
                                     row["INSURANCE_SALARY_VND"].ToString(), row["INSURANCE_SALARY_VND", DataRowVersion.Original].ToString(),"INSURANCE_SALARY_VND",
                                     row["INSURANCE_STEP"].ToString(), row["INSURANCE_STEP", DataRowVersion.Original].ToString(),"INSURANCE_STEP",

                                     row["FUNCTION_ALLOWANCE"].ToString(), row["FUNCTION_ALLOWANCE", DataRowVersion.Original].ToString(),"FUNCTION_ALLOWANCE",
                                     row["RESPONSIBLE_ALLOWANCE"].ToString(), row["RESPONSIBLE_ALLOWANCE", DataRowVersion.Original].ToString(),"RESPONSIBLE_ALLOWANCE",
                                     row["ALLOWANCE_V1"].ToString(), row["ALLOWANCE_V1", DataRowVersion.Original].ToString(),"ALLOWANCE_V1",
                                     row["ALLOWANCE_V2"].ToString(), row["ALLOWANCE_V2", DataRowVersion.Original].ToString(),"ALLOWANCE_V2",

                                     row["ALLOWANCE_V3"].ToString(), row["ALLOWANCE_V3", DataRowVersion.Original].ToString(),"ALLOWANCE_V3",
                                     row["ALLOWANCE_V4"].ToString(), row["ALLOWANCE_V4", DataRowVersion.Original].ToString(),"ALLOWANCE_V4",
                                     row["ALLOWANCE_V5"].ToString(), row["ALLOWANCE_V5", DataRowVersion.Original].ToString(),"ALLOWANCE_V5",
                                     row["ALLOWANCE_V6"].ToString(), row["ALLOWANCE_V6", DataRowVersion.Original].ToString(),"ALLOWANCE_V6",

                                     row["ALLOWANCE_V7"].ToString(), row["ALLOWANCE_V7", DataRowVersion.Original].ToString(),"ALLOWANCE_V7",
                                     row["ALLOWANCE_V8"].ToString(), row["ALLOWANCE_V8", DataRowVersion.Original].ToString(),"ALLOWANCE_V8",
                                     row["ALLOWANCE_V9"].ToString(), row["ALLOWANCE_V9", DataRowVersion.Original].ToString(),"ALLOWANCE_V9",
                                     row["ALLOWANCE_V10"].ToString(), row["ALLOWANCE_V10", DataRowVersion.Original].ToString(),"ALLOWANCE_V10",

                                     row["KPI_ALLOWANCE"].ToString(), row["KPI_ALLOWANCE", DataRowVersion.Original].ToString(),"KPI_ALLOWANCE",
                                     row["EFFORT_ALLOWANCE"].ToString(), row["EFFORT_ALLOWANCE", DataRowVersion.Original].ToString(),"EFFORT_ALLOWANCE",
                                     row["NOTE_ALLOWANCE"].ToString(), row["NOTE_ALLOWANCE", DataRowVersion.Original].ToString(),"NOTE_ALLOWANCE",
                                     row["IMEI"].ToString(), row["IMEI", DataRowVersion.Original].ToString(),"IMEI"})
                                    , true);
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // This branch reads only DataRowVersion.Original. A deleted row has no
                        // current version, and reading it without a version would throw. The first
                        // ten characters of the original EFF_DATE text are kept, as in the edit
                        // log.
                        GARRERIA.Base.Security.Logging.Log(GARRERIAMain, ActionType.DELETE,
                           string.Concat(new string[] { TableName, "DELETE_ACTION" , row["EMPLOYEE_ID", DataRowVersion.Original].ToString(),"EMPLOYEE_ID",
                             row["ORIG_ID", DataRowVersion.Original].ToString(),"ORIG_ID",
                             row["EFF_DATE", DataRowVersion.Original].ToString().Substring(0,10),"EFF_DATE",
                             row["SALARY_NEXT_DATE", DataRowVersion.Original].ToString(),"SALARY_NEXT_DATE",

                             row["COEFFICIENT_W", DataRowVersion.Original].ToString(),"COEFFICIENT_W",
                             row["FUNCTION_COEFFICIENT", DataRowVersion.Original].ToString(),"FUNCTION_COEFFICIENT",
                             row["RESPONSIBLE_COEFFICIENT", DataRowVersion.Original].ToString(),"RESPONSIBLE_COEFFICIENT",
                             row["SALARY_LEVEL", DataRowVersion.Original].ToString(),"SALARY_LEVEL",
                             row["INS_LEVEL", DataRowVersion.Original].ToString(),"INS_LEVEL",
                             row["HAZARDOUS_LEVEL", DataRowVersion.Original].ToString(),"HAZARDOUS_LEVEL",
                             row["OTHER_INCOMES", DataRowVersion.Original].ToString(),"OTHER_INCOMES",

                             row["SALARY1", DataRowVersion.Original].ToString(),"SALARY1",
                             row["SALARY", DataRowVersion.Original].ToString(),"SALARY",
                             row["INSURANCE_SALARY", DataRowVersion.Original].ToString(),"INSURANCE_SALARY",
                             row["INSURANCE_SALARY_VND", DataRowVersion.Original].ToString(),"INSURANCE_SALARY_VND",
                             row["INSURANCE_STEP", DataRowVersion.Original].ToString(),"INSURANCE_STEP",

                             row["FUNCTION_ALLOWANCE", DataRowVersion.Original].ToString(),"FUNCTION_ALLOWANCE",
                             row["RESPONSIBLE_ALLOWANCE", DataRowVersion.Original].ToString(),"RESPONSIBLE_ALLOWANCE",
                             row["ALLOWANCE_V1", DataRowVersion.Original].ToString(),"ALLOWANCE_V1",
                             row["ALLOWANCE_V2", DataRowVersion.Original].ToString(),"ALLOWANCE_V2",

                             row["ALLOWANCE_V3", DataRowVersion.Original].ToString(),"ALLOWANCE_V3",
                             row["ALLOWANCE_V4", DataRowVersion.Original].ToString(),"ALLOWANCE_V4",
                             row["ALLOWANCE_V5", DataRowVersion.Original].ToString(),"ALLOWANCE_V5",
                             row["ALLOWANCE_V6", DataRowVersion.Original].ToString(),"ALLOWANCE_V6",

                             row["ALLOWANCE_V7", DataRowVersion.Original].ToString(),"ALLOWANCE_V7",
                             row["ALLOWANCE_V8", DataRowVersion.Original].ToString(),"ALLOWANCE_V8",
                             row["ALLOWANCE_V9", DataRowVersion.Original].ToString(),"ALLOWANCE_V9",
                             row["ALLOWANCE_V10", DataRowVersion.Original].ToString(),"ALLOWANCE_V10",

                             row["KPI_ALLOWANCE", DataRowVersion.Original].ToString(),"KPI_ALLOWANCE",
                             row["EFFORT_ALLOWANCE", DataRowVersion.Original].ToString(),"EFFORT_ALLOWANCE",
                             row["NOTE_ALLOWANCE", DataRowVersion.Original].ToString(),"NOTE_ALLOWANCE",
                             row["IMEI", DataRowVersion.Original].ToString(),"IMEI"})
                            , true);
                    }
                }
            }
        }
    }
}
