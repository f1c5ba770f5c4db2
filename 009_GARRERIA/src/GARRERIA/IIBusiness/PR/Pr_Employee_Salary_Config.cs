/*
 * Loads, regenerates and saves the salary-calculation column configuration for one form, where
 * each row names a payroll column, its flags and a FORMULA expression. LoadData reads template
 * rows and saved rows from the same database table, a timekeeping column list and the progressive
 * tax brackets for Day_Start, then rewrites the formulas of certain computed columns and adds
 * template columns missing from the saved set. The Get_Expression_Auto_* methods build those
 * formula strings from the loaded rows and helper tables, and each wraps its result through
 * Expression_Empty. The grid name, menu id, timekeeping type and Day_Start must be set before
 * LoadData, because its queries and its choice of formula branch read them. ImportData,
 * Replace_Column and Copy_Sa_Config then edit the loaded rows in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using System.Globalization;
using Functions = GARRERIA.Base.Utilities.Functions;

namespace GARRERIA.IIBusiness.PR
{
    public partial class Pr_Employee_Salary_Config : ObjectBase
    {
        #region [ Variables ]
        /// <summary>
        /// Database table that both template queries read, and the DataSet table name under which
        /// the first (menu-filtered) template rows are stored; the lookup tables in LoadOtherDm and
        /// the DM_SA_CONFIG clone are also built against it.
        /// </summary>
        private string mDMTableName = "DM_PR_EMPLOYEE_SALARY_CONFIG_ED";
        /// <summary>
        /// Form name the configuration belongs to; while it is empty LoadData does nothing at all,
        /// and after the timekeeping type is removed from it it selects which formula branch
        /// LoadData applies.
        /// </summary>
        public string mGridName = string.Empty;
        /// <summary>
        /// Passed only as the MENU_ID filter of the first template query in LoadData; it stays
        /// empty unless a caller assigns it first.
        /// </summary>
        public string mMenuId = string.Empty;
        /// <summary>
        /// Removed from the grid name to get the form kind checked in LoadData, and sent as MENU_ID
        /// to GET_PR_COLUMN_CONFIG; when it is empty the column-choice list is not loaded and the
        /// grid name is compared unchanged.
        /// </summary>
        private string mTimekeeping_type = string.Empty;
        /// <summary>
        /// Effective date that picks the timekeeping column data, the tax bracket set and the
        /// dependant deduction; it defaults to the date on which the object was built.
        /// </summary>
        private DateTime mDay_Start = DateTime.Today;
        /// <summary>
        /// SYS_RESOURCE filter for the template and configuration queries; LoadEmptyData replaces
        /// it with a differently cased value when the language is English, and that value then
        /// stays for later LoadData and Copy_Sa_Config calls.
        /// </summary>
        public string sys_resource = "DM_PR_SA_CALCULATION_RESOURCE";
        #endregion

        #region [ Constructors ]
        /// <summary>
        /// The form name and timekeeping type are stored before LoadData runs, because LoadData
        /// exits at once on an empty grid name and uses the timekeeping type to choose its branch;
        /// Day_Start is still today's date at this point.
        /// </summary>
        public Pr_Employee_Salary_Config(GARRERIAMain ftsmain, string form_name, string timekeeping_type)
            : base(ftsmain, "DM_PR_EMPLOYEE_SALARY_CONFIG")
        {
            mGridName = form_name;
            mTimekeeping_type = timekeeping_type;
            this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// With isempty false LoadData is still called, but the grid name is empty here, so it
        /// loads nothing; only the field list is always built.
        /// </summary>
        public Pr_Employee_Salary_Config(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_PR_EMPLOYEE_SALARY_CONFIG")
        {
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// Wraps a DataSet the caller already filled, so no query runs and only the field list is
        /// built.
        /// </summary>
        public Pr_Employee_Salary_Config(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_PR_EMPLOYEE_SALARY_CONFIG")
        {
            this.LoadFields();
        }
        /// <summary>
        /// Same as the DataSet constructor, with the table name inside the DataSet given
        /// explicitly.
        /// </summary>
        public Pr_Employee_Salary_Config(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "DM_PR_EMPLOYEE_SALARY_CONFIG")
        {
            this.LoadFields();
        }
        /// <summary>
        /// Changing it after LoadData affects only the next LoadData call, since the column-choice
        /// list and the branch choice are read there.
        /// </summary>
        public string Timekeeping_type
        {
            get { return mTimekeeping_type; }
            set { mTimekeeping_type = value; }
        }
        /// <summary>
        /// The tax bracket table and DM_SA_CALC_UPDATE are loaded with this date inside LoadData,
        /// so a new value needs a reload; Get_Expression_Auto_GTNPT reads it afresh on every call.
        /// </summary>
        public DateTime Day_Start
        {
            get { return mDay_Start; }
            set { mDay_Start = value; }
        }
        #endregion
        #region [ Methods ]
        /// <summary>
        /// Fills five tables in order (template rows, saved configuration rows, timekeeping column
        /// data, tax brackets, optional column choices), regenerates auto formulas for the selected
        /// form kind, merges template columns into the configuration, and builds the DM_SA_CONFIG
        /// lookup once. The formula generators read the tables loaded earlier in this method, so
        /// that load order must be kept.
        /// </summary>
        public override void LoadData()
        {
            // Every step depends on the form name, so an empty grid name leaves all tables as they
            // were.
            if (mGridName.Length > 0)
            {
                string sql = "SELECT * FROM {0} WHERE SYS_RESOURCE={1} AND MENU_ID={2} AND FORM_NAME={3}";
                // First query: the template rows for this resource, menu and form, stored under
                // the template table name and later used as the source of columns to merge in.
                sql = string.Format(sql, mDMTableName, GARRERIAMain.BuildParameterName("SYS_RESOURCE"), GARRERIAMain.BuildParameterName("MENU_ID"), GARRERIAMain.BuildParameterName("FORM_NAME"));
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "SYS_RESOURCE", DbType.String, sys_resource);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "MENU_ID", DbType.String, mMenuId);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "FORM_NAME", DbType.String, mGridName);
                // Each target table is cleared before loading so that a reload for another form or
                // date replaces its rows instead of adding to them.
                if (DataSet.Tables[mDMTableName] != null)
                    DataSet.Tables[mDMTableName].Clear();
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, mDMTableName);
                //Danh sách các cột thông tin cấu hình
                sql = "SELECT * FROM {0} WHERE SYS_RESOURCE={1} AND FORM_NAME={2} ORDER BY SORTNUMBER";
                // Second query reads the same database table without the MENU_ID filter and sorted
                // by SORTNUMBER; its rows become this object's DataTable, the set that is edited
                // and saved.
                sql = string.Format(sql, mDMTableName, GARRERIAMain.BuildParameterName("SYS_RESOURCE"), GARRERIAMain.BuildParameterName("FORM_NAME"));
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                if (this.DataTable != null)
                    this.DataTable.Clear();
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "SYS_RESOURCE", DbType.String, sys_resource);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "FORM_NAME", DbType.String, mGridName);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, this.TableName);
                // DataTable is rebound to the freshly loaded table, and every later step in this
                // method reads it.
                this.DataTable = DataSet.Tables[this.TableName];
                // Stored procedure keyed by DAY_START; the reduce-formula generators use its
                // result only when it returns exactly one row.
                sql = string.Format("exec {0} {1}", "SP_GET_PR_COLUMN_TIMEKEEPING_CONFIG", GARRERIAMain.BuildParameterName("DAY_START"));
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "DAY_START", DbType.Date, mDay_Start);
                if (DataSet.Tables["DM_SA_CALC_UPDATE"] != null)
                    DataSet.Tables["DM_SA_CALC_UPDATE"].Clear();
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "DM_SA_CALC_UPDATE");
                //Biểu thuế lũy tiến
                sql = "SELECT * FROM {0} WHERE {1}={2} AND {3}=(SELECT MAX({3}) FROM {0} WHERE {1}={2} AND {3}<={4}) ORDER BY {5}";
                // Picks the PIT bracket rows whose DAY_START is the latest one not after
                // Day_Start, sorted by GROUP_LEVEL; for example, with bracket sets dated in
                // January and July and Day_Start in March, only the January rows load.
                // Get_Expression_Auto_Sa_Pay_Tax builds its IIF chain from these rows in this
                // order.
                sql = string.Format(sql, "PR_TAX_RATE", "TAX_TYPE", GARRERIAMain.BuildParameterName("TAX_TYPE"), "DAY_START", GARRERIAMain.BuildParameterName("DAY_START"), "GROUP_LEVEL");
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "DAY_START", DbType.Date, mDay_Start);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "TAX_TYPE", DbType.String, "PIT");
                if (DataSet.Tables["DM_PR_TAX_RATE"] != null)
                    DataSet.Tables["DM_PR_TAX_RATE"].Clear();
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "DM_PR_TAX_RATE");
                //Thêm cột lựa chọn
                #region [ Thêm cột lựa chọn ]
                if (mTimekeeping_type.Length > 0)
                {
                    // The timekeeping type, not the menu id, is sent as MENU_ID to get the list of
                    // selectable columns.
                    sql = string.Format("exec {0} {1}", "GET_PR_COLUMN_CONFIG", GARRERIAMain.BuildParameterName("MENU_ID"));
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "MENU_ID", DbType.String, mTimekeeping_type);
                    if (DataSet.Tables["DM_CONFIG_GRID"] != null)
                        DataSet.Tables["DM_CONFIG_GRID"].Clear();
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "DM_CONFIG_GRID");
                    // One extra row is appended after the list loads, so it always sorts last; its
                    // only non-blank values are the localized caption and ISCHECK set to 1.
                    DataRow row = DataSet.Tables["DM_CONFIG_GRID"].NewRow();
                    row["CONFIG_NAME"] = "";
                    row["CONFIG_NAME_VN"] = GARRERIAMain.ResourceManager.GetLocalizedText("DM_PR_TIMEKEEPING_RESOURCE", "PR_CUST_COLUMN_NAME");
                    row["CONFIG_TYPE"] = "";
                    row["ZDESC"] = "";
                    row["SELECTED"] = "";
                    row["UPDATE_FIELD"] = "";
                    row["ISCHECK"] = 1;
                    row["SORTNUMBER"] = "";
                    DataSet.Tables["DM_CONFIG_GRID"].Rows.Add(row);
                }
                #endregion
                #region [ Set Expression Auto ]
                // The form kind is the grid name with every occurrence of the timekeeping type
                // removed and then uppercased; for example grid "ABSA_REPORT" with type "AB" gives
                // "SA_REPORT". With no timekeeping type the grid name is compared unchanged,
                // including its letter case.
                string col_name = mGridName;
                if (mTimekeeping_type.Length > 0)
                {
                    col_name = mGridName.Replace(mTimekeeping_type, "").ToUpper();
                }
                #region [ SA REPORT ]
                // Report branch: only rows that are not TIMEKEEPING_ columns, not premium and not
                // fixed get their formula compared with the generated expression and replaced when
                // it differs. Each generator is called once to compare and again to assign, and it
                // builds from the current rows, so an earlier replacement in this loop can already
                // be seen by later rows.
                if (col_name == "SA_REPORT")
                {
                    int i = 0;
                    foreach (DataRow r in DataTable.Rows)
                    {
                        i = 0;
                        // Column names starting with TIMEKEEPING_ keep their own formulas; they
                        // are never regenerated here.
                        if (!r["COLUMN_NAME"].ToString().StartsWith("TIMEKEEPING_"))
                        {
                            // Convert.ToBoolean throws on DBNull, so IS_PREMIUM and IS_FIX must
                            // hold values on every row for this loop to finish.
                            if (!Convert.ToBoolean(r["IS_PREMIUM"]))
                            {
                                if (!Convert.ToBoolean(r["IS_FIX"]))
                                {
                                    // The insurance salary becomes the sum of all
                                    // insurance-flagged columns.
                                    if (r["COLUMN_NAME"].ToString() == "INSURANCE_SALARY")
                                    {
                                        if (r["FORMULA"].ToString() != Get_Expression_Auto_Sa_Insurance())
                                        {
                                            r["FORMULA"] = Get_Expression_Auto_Sa_Insurance();
                                            i += 1;
                                            continue;
                                        }
                                    }
                                    // The taxable income becomes the factor-weighted sum built by
                                    // Get_Expression_Auto_Sa_Taxable_Income.
                                    if (r["COLUMN_NAME"].ToString() == "TAXABLE_INCOME")
                                    {
                                        if (r["FORMULA"].ToString() != Get_Expression_Auto_Sa_Taxable_Income())
                                        {
                                            r["FORMULA"] = Get_Expression_Auto_Sa_Taxable_Income();
                                            i += 1;
                                            continue;
                                        }
                                    }
                                    // The tax payment becomes the bracket IIF chain, which still
                                    // contains the {0} placeholder.
                                    if (r["COLUMN_NAME"].ToString() == "PAYMENT_TAX")
                                    {
                                        if (r["FORMULA"].ToString() != Get_Expression_Auto_Sa_Pay_Tax())
                                        {
                                            r["FORMULA"] = Get_Expression_Auto_Sa_Pay_Tax();
                                            i += 1;
                                            continue;
                                        }
                                    }
                                    // The dependant deduction becomes a plain numeric constant for
                                    // Day_Start.
                                    if (r["COLUMN_NAME"].ToString() == "GTNPT")
                                    {
                                        if (r["FORMULA"].ToString() != Get_Expression_Auto_GTNPT())
                                        {
                                            r["FORMULA"] = Get_Expression_Auto_GTNPT();
                                            i += 1;
                                            continue;
                                        }
                                    }
                                    // The gross total becomes the signed sum of hidden and checked
                                    // columns.
                                    if (r["COLUMN_NAME"].ToString() == "TOTAL_GROSS")
                                    {
                                        if (r["FORMULA"].ToString() != Get_Expression_Auto_Sa_Gross())
                                        {
                                            r["FORMULA"] = Get_Expression_Auto_Sa_Gross();
                                            i += 1;
                                            continue;
                                        }
                                    }
                                    // In report mode TOTAL_PIT and REDUCE_CO_PE are emptied rather
                                    // than generated.
                                    if (r["COLUMN_NAME"].ToString() == "TOTAL_PIT")
                                    {
                                        if (r["FORMULA"].ToString() != string.Empty)
                                        {
                                            r["FORMULA"] = "";
                                            i += 1;
                                            continue;
                                        }
                                    }
                                    #region [ Reduce ]
                                    // Each REDUCE_* generator returns ISNULL(,0) unless
                                    // DM_SA_CALC_UPDATE holds exactly one row.
                                    if (r["COLUMN_NAME"].ToString() == "REDUCE_SI_PE")
                                    {
                                        if (r["FORMULA"].ToString() != Get_Expression_Auto_Reduce_SI_PE())
                                        {
                                            r["FORMULA"] = Get_Expression_Auto_Reduce_SI_PE();
                                            i += 1;
                                            continue;
                                        }
                                    }
                                    if (r["COLUMN_NAME"].ToString() == "REDUCE_HI_PE")
                                    {
                                        if (r["FORMULA"].ToString() != Get_Expression_Auto_Reduce_HI_PE())
                                        {
                                            r["FORMULA"] = Get_Expression_Auto_Reduce_HI_PE();
                                            i += 1;
                                            continue;
                                        }
                                    }
                                    if (r["COLUMN_NAME"].ToString() == "REDUCE_UI_PE")
                                    {
                                        if (r["FORMULA"].ToString() != Get_Expression_Auto_Reduce_UI_PE())
                                        {
                                            r["FORMULA"] = Get_Expression_Auto_Reduce_UI_PE();
                                            i += 1;
                                            continue;
                                        }
                                    }
                                    if (r["COLUMN_NAME"].ToString() == "REDUCE_FEE_PE")
                                    {
                                        if (r["FORMULA"].ToString() != Get_Expression_Auto_Reduce_FEE_PE())
                                        {
                                            r["FORMULA"] = Get_Expression_Auto_Reduce_FEE_PE();
                                            i += 1;
                                            continue;
                                        }
                                    }
                                    if (r["COLUMN_NAME"].ToString() == "REDUCE_CO_PE")
                                    {
                                        if (r["FORMULA"].ToString() != string.Empty)
                                        {
                                            r["FORMULA"] = "";
                                            i += 1;
                                            continue;
                                        }
                                    }
                                    if (r["COLUMN_NAME"].ToString() == "REDUCE_SI_CO")
                                    {
                                        if (r["FORMULA"].ToString() != Get_Expression_Auto_Reduce_SI_CO())
                                        {
                                            r["FORMULA"] = Get_Expression_Auto_Reduce_SI_CO();
                                            i += 1;
                                            continue;
                                        }
                                    }
                                    if (r["COLUMN_NAME"].ToString() == "REDUCE_HI_CO")
                                    {
                                        if (r["FORMULA"].ToString() != Get_Expression_Auto_Reduce_HI_CO())
                                        {
                                            r["FORMULA"] = Get_Expression_Auto_Reduce_HI_CO();
                                            i += 1;
                                            continue;
                                        }
                                    }
                                    if (r["COLUMN_NAME"].ToString() == "REDUCE_UI_CO")
                                    {
                                        if (r["FORMULA"].ToString() != Get_Expression_Auto_Reduce_UI_CO())
                                        {
                                            r["FORMULA"] = Get_Expression_Auto_Reduce_UI_CO();
                                            i += 1;
                                            continue;
                                        }
                                    }
                                    if (r["COLUMN_NAME"].ToString() == "REDUCE_FEE_CO")
                                    {
                                        if (r["FORMULA"].ToString() != Get_Expression_Auto_Reduce_FEE_CO())
                                        {
                                            r["FORMULA"] = Get_Expression_Auto_Reduce_FEE_CO();
                                            i += 1;
                                        }
                                    }
                                    #endregion
                                }
                            }
                        }
                        // EndEdit is called on the row only when this pass marked a change to it.
                        if (i > 0)
                        {
                            r.EndEdit();
                        }
                    }
                }
                #endregion
                #region [ Payroll Monthly ]
                else if (col_name == "PAYROLL_MONTHLY")
                {
                    // Monthly payroll branch: for non-TIMEKEEPING_, non-premium rows the six
                    // summary columns get fixed formula names. IS_FIX is not checked and the value
                    // is set without comparing it to the current one, unlike the report branch.
                    int i = 0;
                    foreach (DataRow r in DataTable.Rows)
                    {
                        i = 0;
                        if (!r["COLUMN_NAME"].ToString().StartsWith("TIMEKEEPING_"))
                        {
                            if (!Convert.ToBoolean(r["IS_PREMIUM"]))
                            {
                                if (r["COLUMN_NAME"].ToString() == "INSURANCE_SALARY")
                                {
                                    r["FORMULA"] = "DMLB_OTHER_NOT_INSURANCE";
                                    i += 1;
                                    continue;
                                }
                                if (r["COLUMN_NAME"].ToString() == "TAXABLE_INCOME")
                                {
                                    r["FORMULA"] = "DMLB_OTHER_NOT_TAX";
                                    i += 1;
                                    continue;
                                }
                                if (r["COLUMN_NAME"].ToString() == "PAYMENT_TAX")
                                {
                                    r["FORMULA"] = "DMLB_PAYMENT_MB";
                                    i += 1;
                                    continue;
                                }
                                if (r["COLUMN_NAME"].ToString() == "GTNPT")
                                {
                                    r["FORMULA"] = "DMLB_GTNPT";
                                    i += 1;
                                    continue;
                                }
                                if (r["COLUMN_NAME"].ToString() == "TOTAL_GROSS")
                                {
                                    r["FORMULA"] = "DMLB_TOTAL_GROSS";
                                    i += 1;
                                    continue;
                                }
                                if (r["COLUMN_NAME"].ToString() == "TOTAL_PIT")
                                {
                                    r["FORMULA"] = "DMLB_TOTAL_PIT_MONTHLY";
                                    i += 1;
                                    continue;
                                }
                            }
                        }
                        if (i > 0)
                        {
                            r.EndEdit();
                        }
                    }
                }
                #endregion
                #endregion
                //Detail
                if (DataTable.Rows.Count == 0)
                {
                    // When no configuration is saved for the form yet, every template row is
                    // copied as a new configuration row with only these identity and flag columns
                    // set; FORMULA and the other fields keep whatever values AddNew gives.
                    foreach (DataRow rd in DataSet.Tables[mDMTableName].Rows)
                    {
                        DataRow dr = this.AddNew();
                        dr["FORM_NAME"] = rd["FORM_NAME"];
                        // SYS_RESOURCE is written as a fixed literal here, not from the
                        // sys_resource field, so it matches the literal used by the Find below.
                        dr["SYS_RESOURCE"] = "DM_PR_SA_CALCULATION_RESOURCE";
                        dr["COLUMN_NAME"] = rd["COLUMN_NAME"];
                        dr["COLUMN_NAME_VN"] = rd["COLUMN_NAME_VN"];
                        dr["IS_FIX"] = rd["IS_FIX"];
                        dr["IS_PREMIUM"] = rd["IS_PREMIUM"];
                        dr["SUFFIX_NAME"] = rd["SUFFIX_NAME"];
                        dr.EndEdit();
                    }
                }
                else
                {
                    // Otherwise template columns missing from the saved set are appended and
                    // existing ones only get their caption refreshed.
                    foreach (DataRow rd in DataSet.Tables[mDMTableName].Rows)
                    {
                        // Find needs a primary key of FORM_NAME, SYS_RESOURCE, COLUMN_NAME in this
                        // order, as LoadEmptyData sets, and throws when the table has none.
                        // Template values are trimmed before matching, so trailing spaces in the
                        // template do not create duplicates.
                        DataRow rs = DataTable.Rows.Find(new object[] { rd["FORM_NAME"].ToString().Trim(), "DM_PR_SA_CALCULATION_RESOURCE", rd["COLUMN_NAME"].ToString().Trim() });
                        if(rs == null)
                        {
                            DataRow dr = this.AddNew();
                            dr["COLUMN_NAME_VN"] = rd["COLUMN_NAME_VN"];
                            dr["FORM_NAME"] = rd["FORM_NAME"];
                            dr["SYS_RESOURCE"] = "DM_PR_SA_CALCULATION_RESOURCE";
                            dr["COLUMN_NAME"] = rd["COLUMN_NAME"];
                            dr["IS_FIX"] = rd["IS_FIX"];
                            dr["IS_PREMIUM"] = rd["IS_PREMIUM"];
                            dr["SUFFIX_NAME"] = rd["SUFFIX_NAME"];
                            dr.EndEdit();
                        }
                        else
                        {
                            // A matched row keeps its flags and formula; only the display caption
                            // follows the template.
                            rs["COLUMN_NAME_VN"] = rd["COLUMN_NAME_VN"];
                        }
                    }
                }
                //Clone Setting
                if (DataSet.Tables.IndexOf("DM_SA_CONFIG") < 0)
                {
                    // DM_SA_CONFIG is built only when the DataSet does not have it yet, with one
                    // row per non-deleted configuration row that maps COLUMN_NAME to its caption;
                    // columns added by later reloads do not appear in it.
                    DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_SA_CONFIG", mDMTableName, "PR_COLUMN_ID");
                    foreach (DataRow r in DataTable.Rows)
                    {
                        // Reading a deleted row's fields throws DeletedRowInaccessibleException,
                        // so deleted rows are skipped.
                        if (r.RowState != DataRowState.Deleted)
                        {
                            DataRow dr = DataSet.Tables["DM_SA_CONFIG"].NewRow();
                            dr["PR_COLUMN_ID"] = r["COLUMN_NAME"];
                            dr["COLUMN_NAME_CONFIG"] = r["COLUMN_NAME_VN"];
                            DataSet.Tables["DM_SA_CONFIG"].Rows.Add(dr);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Replaces this object's rows with the single configuration row whose PR_COLUMN_ID equals
        /// idvalue; the value is sent as a Guid parameter, so it must convert to one.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string sql = "SELECT * FROM {0} WHERE {1}={2}";
            sql = string.Format(sql, this.TableName, "PR_COLUMN_ID",
                              GARRERIAMain.BuildParameterName("PR_COLUMN_ID"));
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (this.DataTable != null)
                this.DataTable.Clear();
            // The table is cleared before this parameter is added, so a failed load leaves it
            // empty.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_COLUMN_ID", DbType.Guid, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Loads every configuration row for the current resource across all forms, sets the
        /// three-column key that LoadData's Find relies on, then loads the lookup tables.
        /// </summary>
        public override void LoadEmptyData()
        {
            if (GARRERIAMain.Language == Language.EN)
            {
                #region[if langguage == EN]
                // This assignment changes the field itself, so the English resource value also
                // applies to later LoadData and Copy_Sa_Config calls on this object.
                sys_resource = "Dm_pr_sa_calculation_resource";
                #endregion
            }
            #region[original]
            // Filters by resource only, so rows of every form load here, sorted by SORTNUMBER.
            string sql = "SELECT * FROM {0} WHERE {1}={2}"
                + " ORDER BY {3}";
            sql = string.Format(sql, this.TableName, "SYS_RESOURCE", GARRERIAMain.BuildParameterName("SYS_RESOURCE"), "SORTNUMBER");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (this.DataTable != null)
                this.DataTable.Clear();
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "SYS_RESOURCE", DbType.String, sys_resource);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
            // After this key is set, adding a second row with the same form, resource and column
            // name throws ConstraintException.
            this.DataTable.PrimaryKey = new DataColumn[]{
                this.DataTable.Columns["FORM_NAME"],
                this.DataTable.Columns["SYS_RESOURCE"],
                this.DataTable.Columns["COLUMN_NAME"]};
            #endregion
            // LoadOtherDm runs after the key is set, so the lookup load happens on the keyed
            // table.
            this.LoadOtherDm();
        }
        /// <summary>
        /// Rebuilds the field metadata list from scratch on every call, so repeated calls do not
        /// add duplicate entries.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // PR_COLUMN_ID is the only field passed true, and it is also the one named in
            // ExcludedFieldList below.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_COLUMN_ID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FORM_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SYS_RESOURCE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COLUMN_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COLUMN_NAME_CONFIG", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_FIELD", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATATYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FORMULA", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_INSURANCE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_TAX", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_AUTO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_LOCK", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_HIDDEN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_FIX", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_PREMIUM", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORDER_INDEX", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BACK_COLOR", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FORE_COLOR", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COLUMN_GROUP", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORDER_INDEX1", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAYROLL_GROUP_TYPE", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_CHECK", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_HIDDEN_FORM", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COLUMN_WIDTH", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MDL_LOOK_UP_STRING", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MDL_DISPLAY_FIELD", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MDL_VALUE_FIELD", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORKFLOW_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SUFFIX_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COL_LINK_COLUMN_NAME", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COL_LINK_COLUMN_VALUE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COLUMN_NAME_VN", DbType.String, false));
            ExcludedFieldList = "PR_COLUMN_ID";
        }
        /// <summary>
        /// The ratio lookup table is loaded once per DataSet from the template table, keyed by
        /// PR_COLUMN_ID; later calls leave it untouched.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_PR_RATIO_CONFIG_GRID") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_RATIO_CONFIG_GRID", mDMTableName, "PR_COLUMN_ID");
        }
        public override void SetRole()
        {
            // Exactly one of the two permission fields is assigned, chosen by the security mode
            // flag of the main object.
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY_CONFIG;
            else
                GARRERIAFunction = Base.Security.GARRERIAFunctionCollection.PR_EMPLOYEE_SALARY_CONFIG;
        }

        /// <summary>
        /// Runs the base checks first, then rejects the first non-deleted row that is both hidden
        /// and checked or that has a blank FORM_NAME or COLUMN_NAME. The reported row index counts
        /// only non-deleted rows; for rows [deleted, valid, blank name] it is 1.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int row = 0;
            foreach (DataRow r in this.DataTable.Rows)
            {
                if (r.RowState != DataRowState.Deleted)
                {
                    // Both flags are converted with Convert.ToBoolean, which throws on DBNull, so
                    // IS_HIDDEN_FORM and IS_CHECK must be filled on every live row.
                    if (Convert.ToBoolean(r["IS_HIDDEN_FORM"]) )
                    {
                        if (Convert.ToBoolean(r["IS_CHECK"]) )
                        {
                            throw new GARRERIAException(null, "Có cột ẩn nhưng đang được kiểm tra", this.TableName, "IS_CHECK", row);
                        }
                    }
                    // Values made only of spaces count as blank because of the Trim.
                    if (r["FORM_NAME"].ToString().Trim() == "")
                    {
                        throw new GARRERIAException(null, "VALIDATION_CODE_NULL", this.TableName, "FORM_NAME", row);
                    }
                    if (r["COLUMN_NAME"].ToString().Trim() == "")
                    {
                        throw new GARRERIAException(null, "VALIDATION_NAME_NULL", this.TableName, "COLUMN_NAME", row);
                    }
                    // The counter increases only after a row passes, so it equals the position
                    // among non-deleted rows.
                    row++;
                }
            }
        }
        /// <summary>
        /// Saving is done by the base class; any exception from it reaches the caller.
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                base.UpdateData();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
        #region Expression Empty
        /// <summary>
        /// Wraps a formula so that a null result evaluates to 0; for example "[A]+[B]" becomes
        /// "ISNULL([A]+[B],0)", and an empty input becomes the literal "ISNULL(,0)".
        /// </summary>
        private string Expression_Empty(string formula)
        {
            return string.Format("ISNULL({0},0)", formula);
        }
        #endregion
        #region[Method Auto]
        #region [ REPORT ]
        /// <summary>
        /// Joins every non-deleted row flagged IS_INSURANCE, except INSURANCE_SALARY itself so the
        /// formula never refers to its own column; with flagged columns A and B the result is
        /// ISNULL([A]+[B],0).
        /// </summary>
        public string Get_Expression_Auto_Sa_Insurance()
        {
            string formula = string.Empty;
            if (DataSet.Tables[TableName] != null)
            {
                foreach (DataRow dr in DataSet.Tables[TableName].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // Convert.ToBoolean throws on a DBNull IS_INSURANCE value, which stops the
                        // whole generation.
                        if (Convert.ToBoolean(dr["IS_INSURANCE"]))
                        {
                            if (dr["COLUMN_NAME"].ToString() != "INSURANCE_SALARY")
                            {
                                if (formula == string.Empty)
                                {
                                    formula = string.Format("[{0}]", dr["COLUMN_NAME"].ToString());
                                }
                                else
                                {
                                    formula = string.Concat(formula, string.Format("+[{0}]", dr["COLUMN_NAME"].ToString()));
                                }
                            }
                        }
                    }
                }
            }
            return Expression_Empty(formula);
        }
        /// <summary>
        /// Hidden-form columns are added and checked columns are subtracted, while TOTAL_GROSS
        /// itself is skipped; with A hidden, B checked and C hidden in that row order the result is
        /// ISNULL([A]-[B]+[C],0).
        /// </summary>
        public string Get_Expression_Auto_Sa_Gross()
        {
            string formula = string.Empty;
            if (DataSet.Tables[TableName] != null)
            {
                foreach (DataRow dr in DataSet.Tables[TableName].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        if (dr["COLUMN_NAME"].ToString() != "TOTAL_GROSS")
                        {
                            // A row with both flags set counts as hidden and is added, because the
                            // hidden test comes first in both branches below.
                            if (Convert.ToBoolean(dr["IS_HIDDEN_FORM"]) || Convert.ToBoolean(dr["IS_CHECK"]))
                            {
                                if (formula == string.Empty)
                                {
                                    if (Convert.ToBoolean(dr["IS_HIDDEN_FORM"]))
                                    {
                                        formula = string.Format("[{0}]", dr["COLUMN_NAME"].ToString());
                                    }
                                    else if (Convert.ToBoolean(dr["IS_CHECK"]))
                                    {
                                        // When a checked column comes first the formula starts
                                        // with a leading minus, such as "-[B]".
                                        formula = string.Format("-[{0}]", dr["COLUMN_NAME"].ToString());
                                    }
                                }
                                else
                                {
                                    if (Convert.ToBoolean(dr["IS_HIDDEN_FORM"]))
                                    {
                                        formula = string.Concat(formula, string.Format("+[{0}]", dr["COLUMN_NAME"].ToString()));
                                    }
                                    else if (Convert.ToBoolean(dr["IS_CHECK"]))
                                    {
                                        formula = string.Concat(formula, string.Format("-[{0}]", dr["COLUMN_NAME"].ToString()));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return Expression_Empty(formula);
        }
        /// <summary>
        /// Builds a newline-separated chain of terms, each ending in "+", from the hidden-form
        /// columns whose FACTOR is not 1, and closes it with a final 0 so that the trailing plus is
        /// valid. With A at factor 0.5 and B at factor 2 the body reads "([A] * 0.5) +" then " ([B]
        /// - ([B] * 2) ) +" then "0".
        /// </summary>
        public string Get_Expression_Auto_Sa_Taxable_Income()
        {
            string formula = string.Empty, step_number = string.Empty;
            decimal value_step_number = 0;
            string formula_if = string.Empty;
            if (DataSet.Tables[TableName] != null)
            {
                foreach (DataRow dr in DataSet.Tables[TableName].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        if (dr["COLUMN_NAME"].ToString() != "TAXABLE_INCOME")
                        {
                            // Only hidden-form columns enter the taxable income; TAXABLE_INCOME
                            // itself is skipped above so it never refers to itself.
                            if (Convert.ToBoolean(dr["IS_HIDDEN_FORM"]))
                            {
                                // Columns with FACTOR exactly 1 add no term at all; FACTOR must be
                                // non-null because Convert.ToDecimal throws on DBNull.
                                if (Convert.ToDecimal(dr["FACTOR"]) != 1)
                                {
                                    value_step_number = Convert.ToDecimal(dr["FACTOR"]);
                                    formula_if = value_step_number.ToString("0.####", CultureInfo.InvariantCulture);
                                    // A factor above 1 keeps the column minus its factored amount,
                                    // a factor between 0 and 1 keeps only the factored part, and a
                                    // factor of 0 or below keeps the full column. Factors are
                                    // printed with up to four decimals in invariant culture, so
                                    // 0.12345 becomes 0.1235.
                                    if (value_step_number > 1)
                                    {
                                        step_number = string.Concat(Environment.NewLine, string.Format(@" ([{0}] - ([{1}] * {2}) ) +",
                                            dr["COLUMN_NAME"].ToString(), dr["COLUMN_NAME"].ToString(), formula_if));
                                    }
                                    else if (value_step_number > 0)
                                    {
                                        step_number = string.Concat(Environment.NewLine, string.Format("([{0}] * {1}) +",
                                            dr["COLUMN_NAME"].ToString(),
                                            formula_if));
                                    }
                                    else
                                    {
                                        step_number = string.Concat(Environment.NewLine, string.Format("[{0}] +",
                                            dr["COLUMN_NAME"].ToString()));
                                    }
                                    if (formula == string.Empty)
                                        formula = step_number;
                                    else
                                        formula = string.Concat(formula, step_number);
                                }
                            }
                        }
                    }
                }
                // The closing 0 is added only when the configuration table exists; otherwise the
                // method returns ISNULL(,0).
                formula = string.Concat(formula, Environment.NewLine, "0");
            }
            return Expression_Empty(formula);
        }
        /// <summary>
        /// Builds a nested IIF chain from the tax bracket rows with a positive rate, in GROUP_LEVEL
        /// order; the literal {0} stays in the string as a placeholder for the income term. Two
        /// brackets, (till 5000000, add 0, rate 5, by 100) then (rate 10, by 100), give "(" +
        /// "IIF(GROUP_LEVEL = 5000000, ({0} + 0) * 5/100," + "(10 * {0}/100)" + "))" with newlines
        /// between the parts.
        /// </summary>
        public string Get_Expression_Auto_Sa_Pay_Tax()
        {
            string formula = string.Empty, step = string.Empty;
            decimal TaxRate = 0;
            string formula_taxRate = string.Empty;
            int till_tax = 0, add_tax = 0, tax_by = 0;
            string case_else = string.Empty;
            int i = 0;
            if (DataSet.Tables["DM_PR_TAX_RATE"] != null)
            {
                foreach (DataRow dr in DataSet.Tables["DM_PR_TAX_RATE"].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // Brackets with rate 0 or below add no term.
                        if (Convert.ToDecimal(dr["TAX_RATE_PERCENT"]) > 0)
                        {
                            TaxRate = Convert.ToDecimal(dr["TAX_RATE_PERCENT"]);
                            formula_taxRate = TaxRate.ToString("0.####", CultureInfo.InvariantCulture);
                            till_tax = Convert.ToInt32(dr["TILL_TAX_VALUE"]);
                            add_tax = Convert.ToInt32(dr["ADD_TAX_VALUE"]);
                            tax_by = Convert.ToInt32(dr["TAX_BY_VALUE"]);
                            i++;
                            // The plain else-term is used when the running count reaches the
                            // table's total row count, so that row is the last one in the table;
                            // every earlier qualifying row opens an IIF and adds one closing
                            // parenthesis to case_else.
                            if (i == DataSet.Tables["DM_PR_TAX_RATE"].Rows.Count)
                            {
                                step = string.Concat(step, Environment.NewLine, "(", formula_taxRate,
                                    " * {0}/", tax_by.ToString(), ")");
                            }
                            else
                            {
                                // TILL, ADD and BY values pass through Convert.ToInt32, which
                                // throws OverflowException for values outside the int range and
                                // rounds fractional ones.
                                step = string.Concat(step, Environment.NewLine, "IIF(GROUP_LEVEL = ", till_tax.ToString(), ", ({0} + ", add_tax.ToString(),
                                    ") * ", formula_taxRate, "/", tax_by.ToString(), ",");
                                case_else = string.Concat(case_else, ")");
                            }
                        }
                    }
                }
                // With no bracket rows the body is just a newline and "()", so the result is
                // ISNULL with empty parentheses inside.
                string[] a = new string[] { Environment.NewLine, "(", step, case_else, ")" };
                formula = string.Concat(a);
            }
            return Expression_Empty(formula);
        }
        /// <summary>
        /// The dependant deduction formula is a single numeric literal from Pr_Reduce_Tax for
        /// Day_Start; for a value of 1234.5 the result is ISNULL(1234.5,0).
        /// </summary>
        public string Get_Expression_Auto_GTNPT()
        {
            string formula = string.Empty;
            decimal GTBTxSoNguoi = 0;
            decimal GTNPTxSoNguoi = 0;
            // Only the second out value is used in the formula; the first out value and the
            // boolean result do not change the output.
            bool isValue = Pr_Reduce_Tax.Get_GTBT_GTNPT(this.GARRERIAMain, mDay_Start,out GTBTxSoNguoi,out GTNPTxSoNguoi);
            // Invariant culture keeps the decimal point as "." whatever the user's locale, so the
            // expression stays parseable.
            string formula_value = GTNPTxSoNguoi.ToString("0.####", CultureInfo.InvariantCulture);
            formula = string.Concat(formula_value);
            return Expression_Empty(formula);
        }
        /// <summary>
        /// Needs exactly one row in DM_SA_CALC_UPDATE; otherwise it returns ISNULL(,0). The result
        /// is factor times a quarter of the amount, so factor 2 and AMOUNT_SI 100 give ISNULL(2 *
        /// (100/4.0),0).
        /// </summary>
        public string Get_Expression_Auto_Reduce_SI_PE()
        {
            string formula = string.Empty;
            if (DataSet.Tables["DM_SA_CALC_UPDATE"] != null)
            {
                // Zero rows or more than one row both fall through to the empty formula.
                if (DataSet.Tables["DM_SA_CALC_UPDATE"].Rows.Count == 1)
                {
                    // Convert.ToInt32 rounds a fractional factor to the nearest even integer, so
                    // 2.5 becomes 2.
                    int FACTOR = Convert.ToInt32(DataSet.Tables["DM_SA_CALC_UPDATE"].Rows[0]["REDUCE_SI_PE"]);
                    decimal REDUCE_MONEY = Convert.ToDecimal(DataSet.Tables["DM_SA_CALC_UPDATE"].Rows[0]["AMOUNT_SI"]);
                    string reduceMoneyText = REDUCE_MONEY.ToString("0.####", CultureInfo.InvariantCulture);
                    // The 4.0 literal keeps the division fractional in the evaluated expression.
                    formula = string.Format("{0} * {1}", FACTOR.ToString("0.####"), "(" + reduceMoneyText + "/4.0)");
                }
            }
            return Expression_Empty(formula);
        }
        /// <summary>
        /// Same pattern as the SI reduction, using the REDUCE_HI_PE factor and the AMOUNT_HI
        /// amount.
        /// </summary>
        public string Get_Expression_Auto_Reduce_HI_PE()
        {
            string formula = string.Empty;
            if (DataSet.Tables["DM_SA_CALC_UPDATE"] != null)
            {
                if (DataSet.Tables["DM_SA_CALC_UPDATE"].Rows.Count == 1)
                {
                    int FACTOR = Convert.ToInt32(DataSet.Tables["DM_SA_CALC_UPDATE"].Rows[0]["REDUCE_HI_PE"]);
                    decimal REDUCE_MONEY = Convert.ToDecimal(DataSet.Tables["DM_SA_CALC_UPDATE"].Rows[0]["AMOUNT_HI"]);
                    string reduceMoneyText = REDUCE_MONEY.ToString("0.####", CultureInfo.InvariantCulture);
                    formula = string.Format("{0} * {1}", FACTOR.ToString(), "(" + reduceMoneyText + "/4.0)");
                }
            }
            return Expression_Empty(formula);
        }
        /// <summary>
        /// Same pattern, using the REDUCE_UI_PE factor and the AMOUNT_UI amount.
        /// </summary>
        public string Get_Expression_Auto_Reduce_UI_PE()
        {
            string formula = string.Empty;
            if (DataSet.Tables["DM_SA_CALC_UPDATE"] != null)
            {
                if (DataSet.Tables["DM_SA_CALC_UPDATE"].Rows.Count == 1)
                {
                    int FACTOR = Convert.ToInt32(DataSet.Tables["DM_SA_CALC_UPDATE"].Rows[0]["REDUCE_UI_PE"]);
                    decimal REDUCE_MONEY = Convert.ToDecimal(DataSet.Tables["DM_SA_CALC_UPDATE"].Rows[0]["AMOUNT_UI"]);
                    string reduceMoneyText = REDUCE_MONEY.ToString("0.####", CultureInfo.InvariantCulture);
                    formula = string.Format("{0} * {1}", FACTOR.ToString(), "(" + reduceMoneyText + "/4.0)");
                }
            }
            return Expression_Empty(formula);
        }
        /// <summary>
        /// Same pattern with the AMOUNT_UNION amount.
        /// </summary>
        public string Get_Expression_Auto_Reduce_FEE_PE()
        {
            string formula = string.Empty;
            if (DataSet.Tables["DM_SA_CALC_UPDATE"] != null)
            {
                if (DataSet.Tables["DM_SA_CALC_UPDATE"].Rows.Count == 1)
                {
                    // The factor here is read from the REDUCE_SI_PE field.
                    int FACTOR = Convert.ToInt32(DataSet.Tables["DM_SA_CALC_UPDATE"].Rows[0]["REDUCE_SI_PE"]);
                    decimal REDUCE_MONEY = Convert.ToDecimal(DataSet.Tables["DM_SA_CALC_UPDATE"].Rows[0]["AMOUNT_UNION"]);
                    string reduceMoneyText = REDUCE_MONEY.ToString("0.####", CultureInfo.InvariantCulture);
                    formula = string.Format("{0} * {1}", FACTOR.ToString(), "(" + reduceMoneyText + "/4.0)");
                }
            }
            return Expression_Empty(formula);
        }
        /// <summary>
        /// Same pattern with the AMOUNT_SI_COMPANY amount and the REDUCE_SI_PE factor.
        /// </summary>
        public string Get_Expression_Auto_Reduce_SI_CO()
        {
            string formula = string.Empty;
            if (DataSet.Tables["DM_SA_CALC_UPDATE"] != null)
            {
                if (DataSet.Tables["DM_SA_CALC_UPDATE"].Rows.Count == 1)
                {
                    int FACTOR = Convert.ToInt32(DataSet.Tables["DM_SA_CALC_UPDATE"].Rows[0]["REDUCE_SI_PE"]);
                    decimal REDUCE_MONEY = Convert.ToDecimal(DataSet.Tables["DM_SA_CALC_UPDATE"].Rows[0]["AMOUNT_SI_COMPANY"]);
                    string reduceMoneyText = REDUCE_MONEY.ToString("0.####", CultureInfo.InvariantCulture);
                    formula = string.Format("{0} * {1}", FACTOR.ToString("0.####"), "(" + reduceMoneyText + "/4.0)");
                }
            }
            return Expression_Empty(formula);
        }
        /// <summary>
        /// Same pattern with the AMOUNT_HI_COMPANY amount and the REDUCE_HI_PE factor.
        /// </summary>
        public string Get_Expression_Auto_Reduce_HI_CO()
        {
            string formula = string.Empty;
            if (DataSet.Tables["DM_SA_CALC_UPDATE"] != null)
            {
                if (DataSet.Tables["DM_SA_CALC_UPDATE"].Rows.Count == 1)
                {
                    int FACTOR = Convert.ToInt32(DataSet.Tables["DM_SA_CALC_UPDATE"].Rows[0]["REDUCE_HI_PE"]);
                    decimal REDUCE_MONEY = Convert.ToDecimal(DataSet.Tables["DM_SA_CALC_UPDATE"].Rows[0]["AMOUNT_HI_COMPANY"]);
                    string reduceMoneyText = REDUCE_MONEY.ToString("0.####", CultureInfo.InvariantCulture);
                    formula = string.Format("{0} * {1}", FACTOR.ToString(), "(" + reduceMoneyText + "/4.0)");
                }
            }
            return Expression_Empty(formula);
        }
        /// <summary>
        /// Same pattern with the AMOUNT_UI_COMPANY amount and the REDUCE_UI_PE factor.
        /// </summary>
        public string Get_Expression_Auto_Reduce_UI_CO()
        {
            string formula = string.Empty;
            if (DataSet.Tables["DM_SA_CALC_UPDATE"] != null)
            {
                if (DataSet.Tables["DM_SA_CALC_UPDATE"].Rows.Count == 1)
                {
                    int FACTOR = Convert.ToInt32(DataSet.Tables["DM_SA_CALC_UPDATE"].Rows[0]["REDUCE_UI_PE"]);
                    decimal REDUCE_MONEY = Convert.ToDecimal(DataSet.Tables["DM_SA_CALC_UPDATE"].Rows[0]["AMOUNT_UI_COMPANY"]);
                    string reduceMoneyText = REDUCE_MONEY.ToString("0.####", CultureInfo.InvariantCulture);
                    formula = string.Format("{0} * {1}", FACTOR.ToString(), "(" + reduceMoneyText + "/4.0)");
                }
            }
            return Expression_Empty(formula);
        }
        /// <summary>
        /// Same pattern with the AMOUNT_UNION_COMPANY amount.
        /// </summary>
        public string Get_Expression_Auto_Reduce_FEE_CO()
        {
            string formula = string.Empty;
            if (DataSet.Tables["DM_SA_CALC_UPDATE"] != null)
            {
                if (DataSet.Tables["DM_SA_CALC_UPDATE"].Rows.Count == 1)
                {
                    // The factor here is read from the REDUCE_SI_PE field.
                    int FACTOR = Convert.ToInt32(DataSet.Tables["DM_SA_CALC_UPDATE"].Rows[0]["REDUCE_SI_PE"]);
                    decimal REDUCE_MONEY = Convert.ToDecimal(DataSet.Tables["DM_SA_CALC_UPDATE"].Rows[0]["AMOUNT_UNION_COMPANY"]);
                    string reduceMoneyText = REDUCE_MONEY.ToString("0.####", CultureInfo.InvariantCulture);
                    formula = string.Format("{0} * {1}", FACTOR.ToString(), "(" + reduceMoneyText + "/4.0)");
                }
            }
            return Expression_Empty(formula);
        }
        #endregion
        #endregion
        #region [ Import ]
        /// <summary>
        /// Cập nhật cột lên DB, không cập nhật primary major(thường là phần MDTableName, EmployeeID)
        /// </summary>
        /// <param name="excelData"></param>
        public override void ImportData(DataTable excelData,DataTable dm_template_detail)
        {
            try
            {
                // The current key is saved and replaced by SYS_RESOURCE plus COLUMN_NAME so that
                // sheet rows match by column name alone; setting it throws ArgumentException if
                // the loaded rows hold the same column twice, for example from two forms.
                DataColumn[] cols = this.DataTable.PrimaryKey;
                this.DataTable.PrimaryKey = new DataColumn[2] { 
                            this.DataTable.Columns["SYS_RESOURCE"],
                            this.DataTable.Columns["COLUMN_NAME"]
                            };
                //Find row update
                List<DataRow> rows = new List<DataRow>();
                DataRow row_update;
                // Each sheet row that passes validation, has a COLUMN_NAME column and matches a
                // configuration row is copied into that row and then removed from the sheet table.
                foreach (DataRow r in excelData.Rows)
                {
                    // Rows rejected by the base validation stay in the sheet table and are not
                    // applied.
                    if (base.IsValidExcelData(r,dm_template_detail))
                    {
                        //Tìm row update theo PK:
                        if (excelData.Columns.IndexOf("COLUMN_NAME") >= 0)
                        {
                            // Matching uses the fixed resource literal, so rows stored under a
                            // different resource value are not found.
                            row_update = this.DataTable.Rows.Find(new object[] { "DM_PR_SA_CALCULATION_RESOURCE", r["COLUMN_NAME"] });
                            if (row_update != null)
                            {
                                foreach (DataColumn c in excelData.Columns)
                                {
                                    // Only sheet columns that also exist in the configuration
                                    // table are copied, and COLUMN_NAME is never overwritten
                                    // because it is part of the key.
                                    if (this.DataTable.Columns.IndexOf(c.ColumnName) >= 0)
                                    {
                                        if (c.ColumnName != "COLUMN_NAME")
                                        {
                                            // A FORMULA from the sheet is applied only to
                                            // TIMEKEEPING_ or PO_ columns; other columns keep
                                            // their formula.
                                            if (c.ColumnName == "FORMULA")
                                            {
                                                // String values are trimmed before they are stored;
                                                // non-string columns get the raw cell value, and
                                                // DataRow conversion rules apply to it.
                                                if (row_update["COLUMN_NAME"].ToString().StartsWith("TIMEKEEPING_") || row_update["COLUMN_NAME"].ToString().StartsWith("PO_"))
                                                    row_update[c.ColumnName] = r[c.ColumnName].ToString().Trim();
                                            }
                                            else if (this.DataTable.Columns[c.ColumnName].DataType == Type.GetType("System.String"))
                                                row_update[c.ColumnName] = r[c.ColumnName].ToString().Trim();
                                            else
                                                row_update[c.ColumnName] = r[c.ColumnName];
                                        }
                                    }
                                }
                                // EndEdit is called once per matched row after all its columns are
                                // set.
                                row_update.EndEdit();
                                // Matched rows are only collected here, because deleting from
                                // excelData while its Rows collection is being enumerated would
                                // make the foreach throw.
                                rows.Add(r);
                            }
                        }
                    }  
                }
               
                // Deleting after the loop and then calling AcceptChanges removes the applied rows,
                // so the caller's sheet table keeps only rows that were not applied.
                foreach (System.Data.DataRow r in rows)
                {
                    r.Delete();
                 
                }
                excelData.AcceptChanges();
                // The original key is restored only on success; when an exception is caught it
                // stays set to the two-column key.
                this.DataTable.PrimaryKey = cols;
            }
            catch (GARRERIAException ex)
            {
                // Only the application's own exception type is shown in a message box; other
                // exceptions reach the caller.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion
        #region [ Execute SQL ]
        /// <summary>
        /// Runs the caller's SQL text and returns the result keyed by COLUMN_NAME, or null with a
        /// message in error; error is cleared on entry, so an empty error means success.
        /// </summary>
        public static DataTable Execute_SQl_Column(GARRERIAMain ftsmain, string sql, ref string error)
        {
            try
            {
                error = string.Empty;
                DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                DataTable dt = null;
                try
                {
                    // A failing query is caught by the outer inner-catch and reported with the SQL
                    // text.
                    dt = ftsmain.DbMain.LoadDataTable(dbCommand, "DM_EXECUTE_SQL");
                    try
                    {
                        // Setting the key fails when COLUMN_NAME is missing, null or repeated in
                        // the result, and that case is reported as a wrong result table.
                        dt.PrimaryKey = new DataColumn[1] { dt.Columns["COLUMN_NAME"] };
                    }
                    catch
                    {
                        error = "SQL BẢNG NHẬN KHÔNG ĐÚNG";
                        return null;
                    }
                }
                catch
                {
                    error = "[SQL]" + "SQL BỊ LỖI: " + sql;
                    return null;
                }
                return dt;
            }
            catch (GARRERIAException ex)
            {
                // For the application's exception type the exception id, not the message, goes
                // into error.
                error = ex.ExceptionID;
                return null;
            }
        }
        #endregion
        #region [ Replace_Column ]
        /*REPLACE CỘT CON KHÁC VÀO CỘT CÔNG THỨC*/
        public string Replace_Column(string find_col, string replace_col)
        {
            // Pending edits are saved first, so the RejectChanges below undoes only the
            // replacements made by this call.
            this.UpdateData();
            string str = string.Empty;
            int i = 0;
            // Replaces every bracketed occurrence of find_col with replace_col in the formulas of
            // all live rows; the brackets keep "[A]" from touching "[AB]", so "[A]+[AB]" with A to
            // X becomes "[X]+[AB]".
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    try
                    {
                        bool isMasterCol = dr["COLUMN_NAME"].ToString() == "EMPLOYEE_ID";
                        // Formulas of three characters or fewer are left as they are.
                        if(dr["FORMULA"].ToString().Length > 3)
                            dr["FORMULA"] = dr["FORMULA"].ToString().Replace(string.Format("[{0}]", find_col), string.Format("[{0}]", replace_col));
                        // The counter is the number of rows done before a failure, and it appears
                        // in the error text.
                        i++;
                    }
                    catch (Exception ex)
                    {
                        str = string.Concat(new string[] { "Cột: ", i.ToString(), ", TIMEKEEPING_COLUMN: ", dr["COLUMN_NAME"].ToString(), ",  Lỗi: ", ex.Message });
                        // On the first failure all unsaved changes in the table are rolled back
                        // and the loop stops; the returned text is empty only when every row
                        // succeeded.
                        this.DataTable.RejectChanges();
                        break;
                    }
                }
            }
            // The replaced formulas are only in memory; the caller must save again to persist
            // them.
            return str;
        }
        #endregion
        #region [ Copy_Sa_Config ]
        //Copy: Copy_Sa_Config() - từ Định dạng tính toán sang Cấu hình tính toán
        public string Copy_Sa_Config(string orc_form)
        {
            try
            {
                // Reads the source form's rows for the current resource, sorted by SORTNUMBER, as
                // the copy source.
                string sql = "SELECT * FROM {0} WHERE SYS_RESOURCE={1} AND FORM_NAME={2} ORDER BY SORTNUMBER";
                sql = string.Format(sql, mDMTableName,
                                                    GARRERIAMain.BuildParameterName("SYS_RESOURCE"), GARRERIAMain.BuildParameterName("FORM_NAME"));
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "SYS_RESOURCE", DbType.String, sys_resource);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "FORM_NAME", DbType.String, orc_form);
                DataTable CloneTable = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "DM_CLONE_CONFIG");

                // Columns in this list keep their own values, so the identity, key and ordering of
                // each target row survive the copy.
                string notClone = "PR_COLUMN_ID,FORM_NAME,COLUMN_NAME,ORDER_INDEX,SORTNUMBER";
                int clone_row = 0;
                foreach (DataRow r in this.DataTable.Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        // The search starts at the last matched index, so both lists are expected
                        // in the same column order; with targets ordered A, B and a source ordered
                        // B, A, A matches at index 1 and B is then not found.
                        for (int i = clone_row; i < CloneTable.Rows.Count; i++)
                        {
                            // Rows match by exact COLUMN_NAME text, with no trimming.
                            if (r["COLUMN_NAME"].ToString() == CloneTable.Rows[i]["COLUMN_NAME"].ToString())
                            {
                                foreach (DataColumn col in this.DataTable.Columns)
                                {
                                    // Only columns that also exist in the source table are copied;
                                    // all others keep their current values.
                                    if (!Functions.InList(col.ColumnName, notClone))
                                    {
                                        if (CloneTable.Columns.Contains(col.ColumnName))
                                        {
                                            r[col.ColumnName] = CloneTable.Rows[i][col.ColumnName];
                                        }
                                    }
                                }
                                r.EndEdit();
                                // The next search starts at this same index, not the one after it,
                                // so a repeated column name can match the same source row again.
                                clone_row = i;
                                break;
                            }
                        }
                    }
                }
                // An empty string means success; the copied values are only in memory until
                // UpdateData runs.
                return string.Empty;
            }
            catch (Exception ex)
            {
                // Any failure, including a failed query, is returned as its message, and rows
                // already copied keep their new values.
                return ex.Message;
            }
        }
        #endregion
        #endregion
    }
}
