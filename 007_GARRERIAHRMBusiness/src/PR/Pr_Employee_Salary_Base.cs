/*
 * Loads, edits and saves employee salary-base rows of PR_EMPLOYEE_SALARY_BASE, filtered by
 * employee and by the L1 type code, on top of the ObjectBase data object. Most constructors set
 * the employee and flag fields and then call LoadData. LoadData builds the SQL text, fills the
 * shared DataSet, and then fills the lookup tables through LoadPr_Employee and LoadOtherDm. AddNew
 * and CopyRecord preset keys, the effective date and a log string on new rows. CheckBusinessRules
 * validates required columns and writes audit entries; UpdateData then stamps added rows and hands
 * them to the base save.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Common;

using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Base : ObjectBase
    {
        /// <summary>
        /// Queries only when isempty is false; with isempty true nothing is loaded, but LoadFields
        /// still runs so the field list exists for later loads. Employee_id and TypeData are still
        /// empty here, so a load compares L1 to an empty string.
        /// </summary>
        public Pr_Employee_Salary_Base(GARRERIAMain garreriaMain, bool isempty)
            : base(garreriaMain, "PR_EMPLOYEE_SALARY_BASE")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Same as the two-argument form, but passes NoDanhMuc on to the base constructor.
        /// LoadOtherDm and RefreshDm skip every lookup table when NoDanhmuc is true, while LoadData
        /// still builds the employee list through LoadPr_Employee.
        /// </summary>
        public Pr_Employee_Salary_Base(GARRERIAMain garreriaMain, bool isempty, bool NoDanhMuc)
            : base(garreriaMain, "PR_EMPLOYEE_SALARY_BASE", NoDanhMuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Queries at construction with no employee or type set, so the WHERE clause compares L1 to
        /// an empty string.
        /// </summary>
        public Pr_Employee_Salary_Base(GARRERIAMain garreriaMain)
            : base(garreriaMain, "PR_EMPLOYEE_SALARY_BASE")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Changed only through the Max_Eff property and the four-argument constructor.
        /// </summary>
        private bool _Max_Eff = false;
        private DateTime _Max_Eff_date = DateTime.Now;
        DateTime _Max_Eff_date_search = DateTime.Today;
        /// <summary>
        /// When non-empty, LoadData restricts rows to this employee and AddNew presets it on new
        /// rows; an empty value means no employee filter.
        /// </summary>
        private string _Employee_id = string.Empty;
        /// <summary>
        /// Compared with column L1 in LoadData and LoadPr_Employee and copied into L1 by AddNew;
        /// SqlText doubles its quotes before it enters any SQL text.
        /// </summary>
        private string _TypeData = string.Empty;
        /// <summary>
        /// Sets the employee before LoadData, so the first load holds only that employee's rows;
        /// TypeData is still empty, so L1 is compared to an empty string.
        /// </summary>
        public Pr_Employee_Salary_Base(GARRERIAMain garreriaMain, string employee_id)
            : base(garreriaMain, "PR_EMPLOYEE_SALARY_BASE")
        {
            _Employee_id = employee_id;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Works on a caller-supplied DataSet. Unlike the other loading constructors, LoadFields
        /// runs first here. IS_QICK_PRO is set before LoadData, so when employee_id is empty the
        /// load takes the quick-processing branch instead of the TypeData filter.
        /// </summary>
        public Pr_Employee_Salary_Base(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, string employee_id)
            : base(ftsmain, ds, nodanhmuc, "PR_EMPLOYEE_SALARY_BASE") 
        {
            _Employee_id = employee_id;
            LoadFields();
            IS_QICK_PRO = true;
            LoadData();
        }
        /// <summary>
        /// Read by LoadData: with no employee set, true loads every row whose L1 is not '03' and
        /// ignores TypeData.
        /// </summary>
        public bool IS_QICK_PRO = false;
        /// <summary>
        /// Read by LoadPr_Employee: true takes the employee ids for the lookup from
        /// VPR_EMPLOYEE_CF1 joined to PR_EMPLOYEE_EMPLOYMENT, instead of from this table.
        /// </summary>
        public bool IS_NS = false;

        /// <summary>
        /// Stores all three values before LoadData runs, so the employee filter already applies to
        /// the first load.
        /// </summary>
        public Pr_Employee_Salary_Base(GARRERIAMain garreriaMain, bool isMaxEff, DateTime max_Eff_date, string employee_id)
            : base(garreriaMain, "PR_EMPLOYEE_SALARY_BASE")
        {
            _Max_Eff = isMaxEff;
            _Max_Eff_date_search  = max_Eff_date;
            _Employee_id = employee_id;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Wraps an already-filled DataSet and runs no query; only the field list is built, and no
        /// lookup tables are loaded here.
        /// </summary>
        public Pr_Employee_Salary_Base(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "PR_EMPLOYEE_SALARY_BASE", true)
        {
            LoadFields();
        }
        /// <summary>
        /// Reads and writes _Max_Eff_date_search, which the four-argument constructor also sets.
        /// _Max_Eff_date, initialised to the current time, is a separate field and is not reached
        /// through this property.
        /// </summary>
        public DateTime Max_Eff_date
        {
            get { return _Max_Eff_date_search; }
            set { _Max_Eff_date_search = value; }
        }
        public string Employee_id
        {
            get { return _Employee_id; }
            set { _Employee_id = value; }
        }
        public bool Max_Eff
        {
            get { return this._Max_Eff; }
            set { this._Max_Eff = value; }
        }
        public string TypeData
        {
            get { return this._TypeData; }
            set { this._TypeData = value; }
        }
        /// <summary>
        /// Creates a new FieldCollection on every call, so calling it again replaces the list
        /// rather than appending to it. Each entry pairs one column of this table with its DbType
        /// through the shared FieldManager.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EFF_DATE", System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "YRS_IN_MTH", System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RATE_AMT", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MTH_OF_JOB_YRS", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MTH_OF_OTHER_YRS", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOW_AMT", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "N1", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "N2", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "N3", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "N4", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "N5", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "N6", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "N7", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "N8", System.Data.DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "D1", System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "D2", System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "D3", System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "D4", System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "L1", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "L2", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "L3", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "L4", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "L5", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "L6", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "L7", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "L8", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_BY", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_DATE", System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LAST_UPDATE_BY", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LAST_UPDATE_DATE", System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_FILTER", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORDERS", System.Data.DbType.Int32, false));
            // Replaces any earlier excluded list with the single name TYPE.
            ExcludedFieldList="TYPE";
        }

        /// <summary>
        /// Builds the query from SelectStatement, SqlFROM and the organization filter, whose pt.
        /// alias is renamed to psb. to match this table's alias. It then applies either Condittion
        /// or an id substitution and appends a WHERE clause chosen by Employee_id and IS_QICK_PRO.
        /// Finally it orders by employee, reloads the table and refreshes the lookups.
        /// </summary>
        public override void LoadData()
        {
            // TypeData is a type code used only in the L1 filter below, not in the select list.
            string sql = String.Format("{0}{1}{2}",
                                       this.SelectStatement,
                                       this.SqlFROM, GetPrOrganizationFilter().Replace("pt.ORGANIZATION_ID", "psb.ORGANIZATION_ID")
                                       );
            // With a condition, the built query becomes a derived table: (sql) ALIAS, a newline,
            // Condittion, then ALIAS.ID = the id IdManager returns for the user's organization.
            if (base.Condittion != string.Empty)
            {
                string[] trs = { "\r\n\t", "(", sql, ") ", TABLE_ALIAS, "\r\n\t", Condittion, " ", TABLE_ALIAS, ".ID = ", GARRERIAMain.IdManager.Get(base.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID) };
                sql = string.Concat(trs);
            }
            else
            {
                // Without a condition, StringUtils.Replace swaps TABLE_ALIAS in the query text for
                // the id IdManager returns.
                sql = StringUtils.Replace(sql, TABLE_ALIAS, GARRERIAMain.IdManager.Get(base.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID));
            }

            // An employee filter takes priority over IS_QICK_PRO, and both the employee branch and
            // the default branch also require L1 = TypeData. Example: Employee_id E01 with
            // TypeData 02 gives WHERE psb.EMPLOYEE_ID = 'E01' and psb.L1 = '02'.
            if (Employee_id != string.Empty)
            {
                sql = StringUtils.Concat(sql, " \r\n\tWHERE psb.EMPLOYEE_ID = '", SqlText(Employee_id), "' and psb.L1 = '", SqlText(TypeData), "'");
            }
            else if (IS_QICK_PRO)
            {
                // The quick-processing load ignores TypeData and keeps every row whose L1 differs
                // from '03'.
                sql = StringUtils.Concat(sql, " \r\n\tWHERE psb.L1 <> '03'");
            }
            else
            {
                // With TypeData empty, this compares L1 to an empty string.
                sql = StringUtils.Concat(sql, " \r\n\tWHERE psb.L1 = '", SqlText(TypeData), "'");
            }
            sql = StringUtils.Concat(sql, " \r\n\tORDER BY psb.EMPLOYEE_ID ");

            // Clear removes every row, including unsaved edits, so the fill below starts from an
            // empty table and old rows cannot mix with the new result.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];

            // Rebuilds the employee lookup on every load, even with NoDanhmuc set, since it
            // depends on TypeData. LoadOtherDm then finds PR_JOB already present and does not load
            // it a second time.
            LoadPr_Employee();
            LoadOtherDm();
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its SQL literal, and turns null into an
        /// empty string. Example: a'b becomes a''b.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// WHERE 1 = 2 matches no rows, so only the column schema is loaded. The primary key on
        /// EMPLOYEE_ID, EFF_DATE and L1 then makes adding a second row with the same three values
        /// throw a ConstraintException. LoadData sets no such key.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = String.Empty;
            sql = StringUtils.Concat("SELECT *  FROM  ", TableNameOrig, "  WHERE 1 = 2");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];

            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["EMPLOYEE_ID"], this.DataTable.Columns["EFF_DATE"], this.DataTable.Columns["L1"] };
            // Only LoadOtherDm runs here, so the employee lookup is built only when PR_JOB is
            // absent and NoDanhmuc is false.
            LoadOtherDm();
        }

        /// <summary>
        /// Picks the permission entry for this table. Under the new security check it sets the CRUD
        /// function and returns early, so only one of the two fields is ever set by a call.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY_BASE;
                return;
            }
            this.GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.PR_EMPLOYEE_SALARY_BASE;
        }

        /// <summary>
        /// Adds each lookup table only when the DataSet lacks it, so repeated calls keep what is
        /// already loaded; RefreshDm or LoadOtherDm(tablename) reload. Nothing is loaded when
        /// NoDanhmuc is true.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf(GARRERIATableName.PR_JOB) < 0)
                {
                    LoadPr_Employee();
                }

                if (this.DataSet.Tables.IndexOf(GARRERIATableName.PR_ORGANIZATION) < 0)
                {
                    // Copy gives this DataSet its own table holding the same data. A DataTable can
                    // belong to only one DataSet, and edits made here stay off the shared source
                    // table.
                    this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }

                if (this.DataSet.Tables.IndexOf(GARRERIATableName.CM_COUNTRY) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIATableName.CM_COUNTRY, CM_COUNTRY._ID, CM_COUNTRY._NAME);
                }

                if (this.DataSet.Tables.IndexOf(GARRERIATableName.PR_CARRIER) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIATableName.PR_CARRIER, PR_CARRIER._ID, PR_CARRIER._NAME);
                }

                if (this.DataSet.Tables.IndexOf(GARRERIATableName.DM_CARRIER) < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIATableName.DM_CARRIER, DM_CARRIER._ID, DM_CARRIER._NAME);
                }
            }
        }
        /// <summary>
        /// Reloads one named lookup on demand. PR_CARRIER is loaded with its display name built as
        /// ID-NAME. Any other name, including PR_ORGANIZATION and CM_COUNTRY, does nothing.
        /// </summary>
        public override void LoadOtherDm(string tablename)
        {
            if (tablename == GARRERIATableName.PR_JOB)
            {
                LoadPr_Employee();
            }
            else if (tablename == GARRERIATableName.PR_CARRIER)
            {
                // ORDER BY 2 sorts on the second select column, the combined text. Example: ID 01
                // with NAME X shows as 01-X.
                string Sql = @"SELECT ID, ID || '-' || NAME as NAME FROM PR_CARRIER ORDER BY 2";
                this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, GARRERIATableName.PR_CARRIER, PR_CARRIER._ID, PR_CARRIER._NAME, Sql);
            }
            else if (tablename == GARRERIATableName.DM_CARRIER)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIATableName.DM_CARRIER, DM_CARRIER._ID, DM_CARRIER._NAME);
            }
        }

        /// <summary>
        /// Reloads the organization, country and both carrier lookups on every call, unlike
        /// LoadOtherDm, which skips tables already present. The employee list in PR_JOB is not
        /// touched. Here the organization table comes through the TableManager, while LoadOtherDm
        /// copies it from GARRERIAMain.
        /// </summary>
        public override void RefreshDm()
        {
            if (!this.NoDanhmuc)
            {
                var drOrganization = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIATableName.PR_ORGANIZATION, PR_ORGANIZATION._ID, PR_ORGANIZATION._NAME);
                var drCountry = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIATableName.CM_COUNTRY, CM_COUNTRY._ID, CM_COUNTRY._NAME);
                var drCarrier = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIATableName.PR_CARRIER, PR_CARRIER._ID, PR_CARRIER._NAME);
                var drDmCarrier = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIATableName.DM_CARRIER, DM_CARRIER._ID, DM_CARRIER._NAME);
            }
        }

        /// <summary>
        /// Fills the DataSet table named PR_JOB with ID and NAME rows from PR_EMPLOYEE, which serve
        /// as the employee lookup, then keys that table by ID.
        /// </summary>
        private void LoadPr_Employee()
        {
            string nameField = "NAME";
            // The English language setting reads NAME_EN and every other language reads NAME; both
            // are aliased to NAME, so consumers see one column name.
            if (GARRERIAMain.Language == Language.EN)
            {
                nameField = "NAME_EN";
            }
            // Clearing before the reload stops rows from an earlier TypeData staying in the
            // lookup.
            if (this.DataSet.Tables[GARRERIATableName.PR_JOB] != null)
            {
                this.DataSet.Tables[GARRERIATableName.PR_JOB].Clear();
            }
            // Each subquery text ends inside an open quote; the quoted TypeData and the closing
            // quote are added when the full statement is assembled below.
            string sqlSelectJob = "SELECT DISTINCT psb.EMPLOYEE_ID " +
                                    "FROM PR_EMPLOYEE_SALARY_BASE psb " +
                                    "WHERE psb.L1 = '";
            if (IS_NS)
            {
                sqlSelectJob = "SELECT DISTINCT cF1.EMPLOYEE_ID " +
                    "FROM VPR_EMPLOYEE_CF1 cF1, PR_EMPLOYEE_EMPLOYMENT em " +
                    "Where cF1.EMPLOYEE_ID = em.EMPLOYEE_ID AND cF1.L1 = '";
            }
            string typeData = SqlText(TypeData);
            // Resulting shape: employees whose ID is in the subquery, or in the same subquery
            // again, or every employee when TypeData is empty, since '' = '' is then true; sorted
            // by name. Example: TypeData 02 lists only employees with a row whose L1 = '02'.
            string[] args = { "SELECT DISTINCT cem0.ID, cem0.", nameField, " AS NAME FROM PR_EMPLOYEE cem0 WHERE cem0.ID in (", sqlSelectJob, typeData, "') OR cem0.ID in (", sqlSelectJob, typeData, "') OR '", typeData, "' = '' order by 2" };
            string sqlEmpSp = string.Concat(args);
            this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, GARRERIATableName.PR_JOB, PR_JOB._ID, PR_JOB._NAME, sqlEmpSp);
            DataTable dtEmployee = this.DataSet.Tables[GARRERIATableName.PR_JOB];
            // The primary key on ID lets code find an employee row by id with Rows.Find.
            dtEmployee.PrimaryKey = new DataColumn[] { dtEmployee.Columns[PR_JOB._ID] };
        }
        /// <summary>
        /// When an employee is set, fills EMPLOYEE_ID and L1 (from TypeData) on the new base row
        /// and commits the edit; the column names come from the PR_EMPLOYEE_CONTRACT_SALARY_BASE
        /// constants. With no employee, the base row is returned as it is.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow Row = base.AddNew();
            if (_Employee_id != string.Empty)
            {
                Row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._EMPLOYEE_ID] = _Employee_id;
                Row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._L1] = TypeData;
                Row.EndEdit();
            }
            return Row;
        }

        /// <summary>
        /// Returns a new base row with its edit committed; no employee or type is preset.
        /// </summary>
        public override DataRow AddNew(DataRow row)
        {
            DataRow Row = base.AddNew();
            Row.EndEdit();
            return Row;
        }

        /// <summary>
        /// Adds a duplicate of row as a new row. Values are cloned first, then the identity, order,
        /// effective date and log are replaced, so the copy does not share the source's keys.
        /// Returns null when row is null.
        /// </summary>
        public override DataRow CopyRecord(DataRow row)
        {
            if (row != null)
            {
                DataRow Row = this.DataTable.NewRow();
                bool hasId = false;
                // Cloning the item array copies every column value, including the source's keys,
                // which the steps below overwrite.
                Row.ItemArray = (object[])row.ItemArray.Clone();
                // A separate ID column gets a new Guid or the next IdManager id, chosen by its
                // column type.
                if (this.DataTable.Columns.IndexOf(ObjectBase.ID) >= 0)
                {
                    if (this.DataTable.Columns[ObjectBase.ID].DataType == typeof(Guid))
                    {
                        Row[ObjectBase.ID] = Guid.NewGuid();
                    }
                    else
                    {
                        Row[ObjectBase.ID] = this.GARRERIAMain.IdManager.Get(this.TableName);
                    }
                    hasId = true;
                }

                // Resets the id field by its kind: numeric kinds get 0, StringID gets an empty
                // string, and any other kind keeps the copied value.
                if ((this.IdFieldType == FieldType.IntStringID) || (this.IdFieldType == FieldType.BigIntID) || (this.IdFieldType == FieldType.IntID))
                {
                    Row[this.IdField] = 0;
                }
                else if (this.IdFieldType == FieldType.StringID)
                {
                    Row[this.IdField] = string.Empty;
                }

                // Places the copy after the last record order. Example: a last order of 7 gives 8.
                if (this.DataTable.Columns.IndexOf(RECORD_ORDER) >= 0)
                {
                    Row[RECORD_ORDER] = this.GetLastOrder() + 1;
                }

                // A string id field gets a generated id only when the table has no ID column; an
                // empty result leaves the field empty.
                if (hasId == false)
                {
                    if (this.IdFieldType == FieldType.StringID)
                    {
                        String id = GARRERIAMain.TableManager.GenerateNewId(TableName);
                        if (id != string.Empty)
                        {
                            Row[this.IdField] = id;
                        }
                    }
                }

                // The copy takes effect one day after the EFF_DATE of the row with the highest ID,
                // or tomorrow when the table is empty. Example: a latest row effective on the 10th
                // gives the 11th.
                Row["EFF_DATE"] = this.Date.AddDays(1);
                // Joins user id, client IP and machine name with the log separator, then keeps at
                // most the first 50 characters.
                string log = StringUtils.Concat(GARRERIAMain.UserInfo.UserID, SYS_LOG.C_END_STRING, GARRERIAMain.UserInfo.ClientIP, SYS_LOG.C_END_STRING, GARRERIAMain.UserInfo.ClientMachineName);
                Row[GARRERIATableName.LOG] = log.Length > 50 ? log.Substring(0, 50) : log;
                this.DataTable.Rows.Add(Row);
                return Row;
            }

            return null;
        }

        /// <summary>
        /// Returns EFF_DATE from the first row of DefaultView after sorting it by ID descending, so
        /// the row with the highest ID decides. Setting Sort changes DefaultView itself, and it
        /// stays sorted this way for anything bound to it. A null EFF_DATE on that row makes
        /// Convert.ToDateTime throw.
        /// </summary>
        private DateTime Date
        {
            get
            {
                if (this.DataTable.Rows.Count > 0)
                {
                    DataView dv = this.DataTable.DefaultView;
                    dv.Sort = "ID DESC";
                    return Convert.ToDateTime(dv[0]["EFF_DATE"]);
                }
                else
                {
                    return DateTime.Today;
                }
            }
        }

        /// <summary>
        /// Runs the base checks first. It then requires a non-blank EMPLOYEE_ID and EFF_DATE on
        /// each non-deleted row, throwing on the first failure with the table, column and 1-based
        /// row position. A DBNull value becomes an empty string, so it counts as blank. Once every
        /// row passes, CheckDaterDuplicateKey writes the audit entries.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int rowindex = 1;
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (String.IsNullOrEmpty(row["EMPLOYEE_ID"].ToString().Trim()))
                    {
                        throw new GARRERIAException(null, ErrorCodeCollection.LOI_KHONG_XAC_DINH, this.TableName, "EMPLOYEE_ID", rowindex);
                    }

                    if (String.IsNullOrEmpty(row["EFF_DATE"].ToString().Trim()))
                    {
                        throw new GARRERIAException(null, ErrorCodeCollection.LOI_NGAY_EFF, this.TableName, "EFF_DATE", rowindex);
                    }
                }

                // Deleted rows are counted too, so the reported number is the row's position in
                // the table. Example: the third row is reported as 3 even when an earlier row is
                // deleted.
                rowindex = rowindex + 1;
            }
            this.CheckDaterDuplicateKey();
        }

        /// <summary>
        /// Stamps each Added row with the server time in CREATED_DATE and with the truncated user,
        /// IP and machine log, then lets the base save. The server time is read once, so all new
        /// rows in one save share it; Modified rows are not stamped here.
        /// </summary>
        public override void UpdateData()
        {
            DateTime now = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);
            foreach (DataRow row in base.DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    row[SYS_LOG.CREATED_DATE] = now;
                    string log = StringUtils.Concat(this.GARRERIAMain.UserInfo.UserID, SYS_LOG.C_END_STRING, this.GARRERIAMain.UserInfo.ClientIP, SYS_LOG.C_END_STRING, this.GARRERIAMain.UserInfo.ClientMachineName);
                    row[SYS_LOG.LOG] = log.Length > 50 ? log.Substring(0, 50) : log;
                    row.EndEdit();
                }
            }
            base.UpdateData();
        }

        /// <summary>
        /// Same stamping as UpdateData(), but the base save runs inside the caller's transaction,
        /// so these rows commit or roll back with the caller's other work.
        /// </summary>
        public override void UpdateData(DbTransaction tran)
        {
            DateTime now = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);
            foreach (DataRow row in base.DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    row[SYS_LOG.CREATED_DATE] = now;
                    string log = StringUtils.Concat(this.GARRERIAMain.UserInfo.UserID, SYS_LOG.C_END_STRING, this.GARRERIAMain.UserInfo.ClientIP, SYS_LOG.C_END_STRING, this.GARRERIAMain.UserInfo.ClientMachineName);
                    row[SYS_LOG.LOG] = log.Length > 50 ? log.Substring(0, 50) : log;
                    row.EndEdit();
                }
            }
            base.UpdateData(tran);
        }

        #region Impord data
        /// <summary>
        /// Passes the import straight to the base; this table adds no handling of its own.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            //Nhập liệu theo quy trình chung
            base.ImportData(excelData, dm_template_detail);
        }
        #endregion

        #region Liên quan đến chuỗi công việc

        /// <summary>
        /// Sets EXP_DATE to EFF_DATE plus MTH_OF_JOB_YRS months on rows with pending changes and
        /// skips unchanged rows. A count of zero or less leaves EXP_DATE as it was. Example:
        /// EFF_DATE on the 31st plus 1 month gives the last day of the next month, because
        /// AddMonths clamps to the end of the month.
        /// </summary>
        public void UpdateDate_Expiration(DataRow row)
        {
            if (row.RowState != DataRowState.Unchanged)
            {
                // Convert.ToInt32 rounds a decimal to the nearest whole number with ties to even,
                // so 2.5 becomes 2; a DBNull value throws. The table must also have an EXP_DATE
                // column, or the assignment below throws.
                int MtO = Convert.ToInt32(row["MTH_OF_JOB_YRS"]);
                
                if (MtO > 0)
                {
                    row["EXP_DATE"] = Convert.ToDateTime(row["EFF_DATE"]).AddMonths(MtO);
                    row.EndEdit();
                }
            }
        }

        #region --CheckBusiness--
        /// <summary>
        /// Writes one audit entry per row by row state and changes no data. Added rows log their
        /// current values as ADD, Modified rows log their original values as EDIT, and rows for
        /// which IsValidRow returns false log their original values as DELETE. Unchanged rows that
        /// pass IsValidRow produce no entry. Each entry is the table name followed by Name=[value];
        /// pairs covering ID, the salary columns, N1 to N8, D1 to D4, L1 to L8 and LOG.
        /// </summary>
        private void CheckDaterDuplicateKey()
        {
            if (this.DataTable.Rows.Count > 0)
            {
                foreach (DataRow row in this.DataTable.Rows)
                {
                    // Deleted rows must be read through DataRowVersion.Original, since their
                    // current values can no longer be accessed. Modified rows use Original too, so
                    // an EDIT entry records the values before the change.
                    if (IsValidRow(row))
                    {
                        // Thu luu LOG thay doi neu CO
                        if (row.RowState == DataRowState.Added)
                            Logging.Log(
                                  GARRERIAMain,
                                  ActionType.ADD,
                                  string.Concat(
                                      TableName, ":",
                                      "Id=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._ID].ToString(), "];"
                                      ,
                                      "Employee Id=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._EMPLOYEE_ID].ToString(), "];"
                                      ,
                                      "Job Id=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._JOB_ID].ToString(), "];"
                                      ,
                                      "Eff Date=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._EFF_DATE].ToString(), "];"
                                      ,
                                      "Yrs In Mth=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._YRS_IN_MTH].ToString(), "];"
                                      ,
                                      "Rate Amt=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._RATE_AMT].ToString(), "];"
                                      ,
                                      "Mth Of Job Yrs=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._MTH_OF_JOB_YRS].ToString(), "];"
                                      ,
                                      "Mth Of Other Yrs=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._MTH_OF_OTHER_YRS].ToString(), "];"
                                      ,
                                      "Allow Amt=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._ALLOW_AMT].ToString(), "];"
                                      ,
                                      "N1=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._N1].ToString(), "];"
                                      ,
                                      "N2=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._N2].ToString(), "];"
                                      ,
                                      "N3=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._N3].ToString(), "];"
                                      ,
                                      "N4=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._N4].ToString(), "];"
                                      ,
                                      "N5=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._N5].ToString(), "];"
                                      ,
                                      "N6=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._N6].ToString(), "];"
                                      ,
                                      "N7=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._N7].ToString(), "];"
                                      ,
                                      "N8=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._N8].ToString(), "];"
                                      ,
                                      "D1=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._D1].ToString(), "];"
                                      ,
                                      "D2=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._D2].ToString(), "];"
                                      ,
                                      "D3=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._D3].ToString(), "];"
                                      ,
                                      "D4=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._D4].ToString(), "];"
                                      ,
                                      "L1=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._L1].ToString(), "];"
                                      ,
                                      "L2=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._L2].ToString(), "];"
                                      ,
                                      "L3=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._L3].ToString(), "];"
                                      ,
                                      "L4=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._L4].ToString(), "];"
                                      ,
                                      "L5=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._L5].ToString(), "];"
                                      ,
                                      "L6=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._L6].ToString(), "];"
                                      ,
                                      "L7=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._L7].ToString(), "];"
                                      ,
                                      "L8=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._L8].ToString(), "];"
                                      ,
                                      "Log=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._LOG].ToString(), "];"

                                  ),
                                 false);
                        else if (row.RowState == DataRowState.Modified)
                            Logging.Log(
                                  GARRERIAMain,
                                  ActionType.EDIT,
                                  string.Concat(
                                      TableName, ":",
                                      "Id=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._ID, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "Employee Id=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._EMPLOYEE_ID, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "Job Id=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._JOB_ID, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "Eff Date=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._EFF_DATE, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "Yrs In Mth=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._YRS_IN_MTH, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "Rate Amt=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._RATE_AMT, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "Mth Of Job Yrs=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._MTH_OF_JOB_YRS, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "Mth Of Other Yrs=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._MTH_OF_OTHER_YRS, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "Allow Amt=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._ALLOW_AMT, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "N1=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._N1, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "N2=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._N2, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "N3=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._N3, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "N4=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._N4, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "N5=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._N5, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "N6=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._N6, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "N7=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._N7, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "N8=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._N8, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "D1=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._D1, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "D2=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._D2, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "D3=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._D3, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "D4=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._D4, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "L1=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._L1, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "L2=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._L2, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "L3=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._L3, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "L4=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._L4, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "L5=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._L5, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "L6=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._L6, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "L7=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._L7, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "L8=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._L8, DataRowVersion.Original].ToString(), "];"
                                      ,
                                      "Log=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._LOG, DataRowVersion.Original].ToString(), "];"
                                      ),
                                    false);
                    }
                    else
                        Logging.Log(
                              GARRERIAMain,
                              ActionType.DELETE,
                              string.Concat(
                                  TableName, ":",
                                  "Id=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._ID, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "Employee Id=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._EMPLOYEE_ID, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "Job Id=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._JOB_ID, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "Eff Date=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._EFF_DATE, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "Yrs In Mth=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._YRS_IN_MTH, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "Rate Amt=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._RATE_AMT, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "Mth Of Job Yrs=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._MTH_OF_JOB_YRS, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "Mth Of Other Yrs=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._MTH_OF_OTHER_YRS, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "Allow Amt=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._ALLOW_AMT, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "N1=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._N1, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "N2=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._N2, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "N3=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._N3, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "N4=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._N4, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "N5=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._N5, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "N6=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._N6, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "N7=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._N7, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "N8=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._N8, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "D1=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._D1, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "D2=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._D2, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "D3=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._D3, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "D4=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._D4, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "L1=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._L1, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "L2=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._L2, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "L3=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._L3, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "L4=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._L4, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "L5=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._L5, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "L6=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._L6, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "L7=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._L7, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "L8=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._L8, DataRowVersion.Original].ToString(), "];"
                                  ,
                                  "Log=[", row[PR_EMPLOYEE_CONTRACT_SALARY_BASE._LOG, DataRowVersion.Original].ToString(), "];"
                              ),
                             false);
                }
            }
        }
        #endregion
        #endregion
    }
}
