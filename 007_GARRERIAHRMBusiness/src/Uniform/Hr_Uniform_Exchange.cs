/*
 * Loads, creates and checks uniform stock movements: import records and export, eviction or cancel
 * records for employees. LoadData picks its SQL from Uniform_exchange_type and narrows it by
 * organization, employee or date range, using the filter properties the caller set beforehand.
 * LoadOtherDm and RefreshDm fill the shared DataSet with the lookup tables for employees, units,
 * sizes, organizations and uniforms. The AddNew overloads build new rows either from the filter
 * properties or by copying an existing row, and CheckBusinessRules validates those rows before
 * saving. For a single export row, that validation asks a stored procedure for the current stock
 * through Check_Quantity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;



namespace GARRERIA.HRMBusiness.Uniform
{
    public class Hr_Uniform_Exchange : ObjectBase
    {
        
        // Buộc phải có dòng String filter
        public string mOrganizationFilter = string.Empty;

        /// <summary>
        /// Both dates hold DateTime.MinValue until the caller sets Start_date and End_date, and
        /// LoadData binds them whenever no organization or employee id is given.
        /// </summary>
        DateTime start_date;
        DateTime end_date;
        /// <summary>
        /// Every constructor fills mOrganizationFilter from GetOrganizationFilter before anything
        /// else runs, and ends with LoadFields so FieldCollection always exists.
        /// </summary>
        public Hr_Uniform_Exchange(GARRERIAMain ftsmain)
            : base (ftsmain, CrudTableCollection .CRUD_HR_UNIFORM_EXCHANGE)
        {
            mOrganizationFilter = this.GetOrganizationFilter();
            // Field initializers run before this body, so Uniform_exchange_type is still empty at
            // this point and LoadData returns without querying.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips LoadData and only registers the field metadata.
        /// </summary>
        public Hr_Uniform_Exchange(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, CrudTableCollection.CRUD_HR_UNIFORM_EXCHANGE)
        {
            mOrganizationFilter = this.GetOrganizationFilter();
            // When isempty is false this behaves like the single-argument constructor.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Attaches to a DataSet the caller already filled, so no query is run.
        /// </summary>
        public Hr_Uniform_Exchange(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, CrudTableCollection.CRUD_HR_UNIFORM_EXCHANGE)
        {
            mOrganizationFilter = this.GetOrganizationFilter();
            LoadFields();
        }

        /// <summary>
        /// Same as the DataSet constructor, but the rows live under the given table name inside
        /// that DataSet.
        /// </summary>
        public Hr_Uniform_Exchange(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, CrudTableCollection.CRUD_HR_UNIFORM_EXCHANGE)
        {
            mOrganizationFilter = this.GetOrganizationFilter();
            LoadFields();
        }

        public DateTime Start_date
        {
            get { return start_date; }
            set { start_date = value; }
        }
        public DateTime End_date
        {
            get { return end_date; }
            set { end_date = value; }
        }
        /// <summary>
        /// Holds the exchange type that selects both the LoadData query branch and the type written
        /// into new rows by AddNew.
        /// </summary>
        string file_eviction = string.Empty;
        public string Uniform_exchange_type
        {
            get { return file_eviction;}
            set { file_eviction = value; }
        }
        string file_emloyee_id = string.Empty;
        public string Employee_id
        {
            get { return file_emloyee_id; }
            set { file_emloyee_id = value; }
        }
        string file_pr_org_id = string.Empty;
        public string Pr_organization_id
        {
            get { return file_pr_org_id; }
            set { file_pr_org_id = value; }
        }

        /// <summary>
        /// Registers the fifteen persisted columns with their DbType and nullability, in the order
        /// they are added here.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            #region Load cac truong

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Uniform_Exchange_Field.COLUMN_ID, DbType.Decimal, Uniform_Exchange_Field.COLUMN_ID_ALLOW_DBNULL));
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Uniform_Exchange_Field.COLUMN_CODE, DbType.String, Uniform_Exchange_Field.COLUMN_CODE_ALLOW_DBNULL));
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Uniform_Exchange_Field.COLUMN_QUANTITY, DbType.Decimal, Uniform_Exchange_Field.COLUMN_QUANTITY_ALLOW_DBNULL));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Uniform_Exchange_Field.COLUMN_SIZE_ID, DbType.Decimal, Uniform_Exchange_Field.COLUMN_SIZE_ID_ALLOW_DBNULL));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Uniform_Exchange_Field.COLUMN_UNIFORM_ID, DbType.Decimal, Uniform_Exchange_Field.COLUMN_UNIFORM_ID_ALLOW_DBNULL));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Uniform_Exchange_Field.COLUMN_EMPLOYEE_ID, DbType.Decimal, Uniform_Exchange_Field.COLUMN_EMPLOYEE_ID_ALLOW_DBNULL));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Uniform_Exchange_Field.COLUMN_PR_ORGANIZATION_ID, DbType.Decimal, Uniform_Exchange_Field.COLUMN_PR_ORGANIZATION_ID_ALLOW_DBNULL));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Uniform_Exchange_Field.COLUMN_FILE_HEADER_ID, DbType.Decimal, Uniform_Exchange_Field.COLUMN_FILE_HEADER_ID_ALLOW_DBNULL));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Uniform_Exchange_Field.COLUMN_FILE_DETAIL_ID, DbType.Decimal, Uniform_Exchange_Field.COLUMN_FILE_DETAIL_ID_ALLOW_DBNULL));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Uniform_Exchange_Field.COLUMN_FILE_EXCHANGE_ID, DbType.Decimal, Uniform_Exchange_Field.COLUMN_FILE_EXCHANGE_ID_ALLOW_DBNULL));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Uniform_Exchange_Field.COLUMN_LATEST_UPDATE_USER, DbType.String, Uniform_Exchange_Field.COLUMN_LATEST_UPDATE_USER_ALLOW_DBNULL));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Uniform_Exchange_Field.COLUMN_LATEST_UPDATE_HOST, DbType.String, Uniform_Exchange_Field.COLUMN_LATEST_UPDATE_HOST_ALLOW_DBNULL));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Uniform_Exchange_Field.COLUMN_LATEST_UPDATE_TIME, DbType.DateTime, Uniform_Exchange_Field.COLUMN_LATEST_UPDATE_TIME_ALLOW_DBNULL));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Uniform_Exchange_Field.COLUMN_TRANSACTION_TYPE, DbType.String, Uniform_Exchange_Field.COLUMN_TRANSACTION_TYPE_ALLOW_DBNULL));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Uniform_Exchange_Field.COLUMN_UNIFORM_EXCHANGE_TYPE, DbType.String, Uniform_Exchange_Field.COLUMN_UNIFORM_EXCHANGE_TYPE_ALLOW_DBNULL));
            #endregion

            ExcludedFieldList = ConstantManager.Allow_Update_Column;
        }

        /// <summary>
        /// Loads the table schema with no rows, because the WHERE clause comes from
        /// AlwaysFalseCondition. The extra uniform_exchange_month column is computed from the
        /// earliest hr_uniform start date among rows with history_flg 1, formatted as yyyyMMdd.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strsql = @"SELECT  format((select min(uniform_start_date) from hr_uniform where history_flg = 1),'yyyyMMdd') uniform_exchange_month, * from hr_uniform_exchange where " + GARRERIAMain.DbMain.AlwaysFalseCondition();
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            // Clearing the existing rows first stops LoadDataSet from merging new rows into stale
            // ones.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // The primary key spans seven columns, including the latest update time and the
            // exchange type. Two rows that match on all seven make the DataTable raise a
            // constraint error, while rows differing only in quantity or note still count as
            // duplicates.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[Uniform_Exchange_Field.COLUMN_FILE_EXCHANGE_ID], DataTable.Columns[Uniform_Exchange_Field.COLUMN_SIZE_ID], DataTable.Columns[Uniform_Exchange_Field.COLUMN_UNIFORM_ID], DataTable.Columns[Uniform_Exchange_Field.COLUMN_PR_ORGANIZATION_ID], DataTable.Columns[Uniform_Exchange_Field.COLUMN_EMPLOYEE_ID], DataTable.Columns[Uniform_Exchange_Field.COLUMN_LATEST_UPDATE_TIME], DataTable.Columns[Uniform_Exchange_Field.COLUMN_UNIFORM_EXCHANGE_TYPE] };
            // Lookup tables are loaded after the schema, so grids bound to this table can resolve
            // names.
            LoadOtherDm();
        }

        /// <summary>
        /// Loads nothing when Uniform_exchange_type is empty. IMPORT and EXPORT each build their
        /// own query, and any other type leaves cmd as DbMain's AlwaysFalseCommand.
        /// </summary>
        public override void LoadData()
        {
            DateTime start_date = this.Start_date;
            DateTime end_date = this.End_date;

            if (!string.IsNullOrEmpty(Uniform_exchange_type))
            {
                string strsql = string.Empty;
                string condition = string.Empty;
                // Starts from the always-false command, so a type other than IMPORT or EXPORT
                // still hands LoadDataSet a valid command.
                DbCommand cmd = GARRERIAMain.DbMain.AlwaysFalseCommand;

                if (Uniform_exchange_type.Equals(Uniform_Exchange_Type.IMPORT))
                {
                   
                    // Builds a quoted, comma-separated list of the two import types, which
                    // String.Format puts into the import SELECT.
                    condition = "'" + Uniform_Exchange_Type.IMPORT + "','" + Uniform_Exchange_Type.IMPORT_EVICTION + "'";
                    strsql = String.Format(Uniform_Exchange_SQL.SQL_SELECT_ROW_UNFORM_EXCHANGE, condition);

                    // An organization id takes priority over the date range, so Start_date and
                    // End_date are ignored whenever Pr_organization_id is set.
                    if (!string.IsNullOrEmpty(Pr_organization_id))
                    {
                        strsql = strsql + " and " + GARRERIAMain.GetFieldName(Uniform_Exchange_Field.COLUMN_PR_ORGANIZATION_ID) + " = @" + Uniform_Exchange_Field.COLUMN_PR_ORGANIZATION_ID; 

                    }
                    else
                    {
                        // The range is inclusive on both ends. The start date is bound under the
                        // update-time parameter name and the end date under the quantity parameter
                        // name, and the AddInParameter calls below must use the same two names.
                        strsql = strsql + " and "+ GARRERIAMain.GetFieldName(Uniform_Exchange_Field.COLUMN_LATEST_UPDATE_TIME) + " >= "+" @"+ Uniform_Exchange_Field.COLUMN_LATEST_UPDATE_TIME +" and ";
                        strsql = strsql + GARRERIAMain.GetFieldName(Uniform_Exchange_Field.COLUMN_LATEST_UPDATE_TIME) + " <= " + " @"+Uniform_Exchange_Field.COLUMN_QUANTITY;
                    }
                    // The extra Condittion text is appended as raw SQL unless it is empty or
                    // exactly the word "where".
                    if(!string.IsNullOrEmpty(Condittion))
                    {
                        if(!Condittion.Equals("where"))
                        {
                            strsql = strsql + " and " + Condittion;
                        }
                    }
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                    if (DataTable != null)
                    {
                        DataTable.Clear();
                    }
                    // The parameters added here must match the branch chosen above, either one
                    // organization id or the two dates.
                    if (!string.IsNullOrEmpty(Pr_organization_id))
                    {
                        GARRERIAMain.DbMain.AddInParameter(cmd, Uniform_Exchange_Field.COLUMN_PR_ORGANIZATION_ID, DbType.Decimal, Pr_organization_id);
                    }
                    else
                    {
                        GARRERIAMain.DbMain.AddInParameter(cmd, Uniform_Exchange_Field.COLUMN_LATEST_UPDATE_TIME, DbType.Date, Start_date);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Uniform_Exchange_Field.COLUMN_QUANTITY, DbType.Date, End_date);

                    }

                }
                else if (Uniform_exchange_type.Equals(Uniform_Exchange_Type.EXPORT))
                {
                    // The export list covers three types: EXPORT, EVICTION and CANCEL, so eviction
                    // and cancel rows appear with the exports.
                    condition = "'" + Uniform_Exchange_Type.EXPORT + "','" + Uniform_Exchange_Type.EVICTION + "','" + Uniform_Exchange_Type.CANCEL + "'";
                    strsql = String.Format(Uniform_Exchange_SQL.SQL_SELECT_ROW_UNFORM_EXCHANGE_EXPORT, condition);

                    // An employee id takes priority over the date range, just as the organization
                    // id does in the import branch.
                    if (!string.IsNullOrEmpty(Employee_id))
                    {
                        strsql = strsql + " and " + GARRERIAMain.GetFieldName(Uniform_Exchange_Field.COLUMN_EMPLOYEE_ID) + " = @" + Uniform_Exchange_Field.COLUMN_EMPLOYEE_ID;

                    }
                    else
                    {
                        strsql = strsql + " and " + GARRERIAMain.GetFieldName(Uniform_Exchange_Field.COLUMN_LATEST_UPDATE_TIME) + " >= " + " @" + Uniform_Exchange_Field.COLUMN_LATEST_UPDATE_TIME + " and ";
                        strsql = strsql + GARRERIAMain.GetFieldName(Uniform_Exchange_Field.COLUMN_LATEST_UPDATE_TIME) + " <= " + " @" + Uniform_Exchange_Field.COLUMN_QUANTITY;
                    }
                    if (!string.IsNullOrEmpty(Condittion))
                    {
                        if (!Condittion.Equals("where"))
                        {
                            strsql = strsql + " and " + Condittion;
                        }
                    }

                    // Users outside the head-office organization, with IsOrganizationFilter on,
                    // are further limited to their organizations. The filter text is rewritten
                    // from pr_organization_id to ema.organization_id, so the export query must
                    // expose that alias.
                    if (!GARRERIAMain.UserInfo.OrganizationID.Equals(SystemProperty.ORGANIZATION_ID_OF_HO) && IsOrganizationFilter)
                    {
                        strsql = strsql + " and "+ this.GetOrganizationFilter().Replace("pr_organization_id", "ema.organization_id");

                    }
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                    if (DataTable != null)
                    {
                        DataTable.Clear();
                    }
                    if (!string.IsNullOrEmpty(Employee_id))
                    {
                        GARRERIAMain.DbMain.AddInParameter(cmd, Uniform_Exchange_Field.COLUMN_EMPLOYEE_ID, DbType.Decimal, Employee_id);
                    }
                    else
                    {
                        GARRERIAMain.DbMain.AddInParameter(cmd, Uniform_Exchange_Field.COLUMN_LATEST_UPDATE_TIME, DbType.Date, Start_date);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Uniform_Exchange_Field.COLUMN_QUANTITY, DbType.Date, End_date);

                    }


                }
                // Both branches end here. DataTable is then re-read from the DataSet, because
                // LoadDataSet may have created the table.
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
        }

        /// <summary>
        /// Loads the single row whose IdField equals idvalue, using the shared SQL_SELECT_ROW
        /// template with the table name, id column and parameter name filled in, and then makes
        /// sure the lookup tables are present.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string sqlstr = String.Format(Uniform_Exchange_SQL.SQL_SELECT_ROW, TableName, IdField, Uniform_Exchange_SQL.Param_String + GARRERIAMain.GetFieldName(IdField));

            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
            GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Loads each lookup table only when the DataSet lacks it, so repeated calls do not query
        /// again. RefreshDm reloads them all unconditionally.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf(Uniform_Exchange_Field.VIEWNAME_CMS_EMPLOYEE_EMA) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Uniform_Exchange_Field.VIEWNAME_CMS_EMPLOYEE_EMA, Employee_Field.COLUMN_EMPLOYEE_NAME, EmployeeSQL.SQL_SELECT_VIEW_EMPLOYEE_EMA);
            }
            if (DataSet.Tables.IndexOf(Uniform_Exchange_Field.VIEWNAME_UM_UNIT) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Uniform_Exchange_Field.VIEWNAME_UM_UNIT, Uniform_Exchange_Field.COLUMN_UM_UNIT_NAME, "select * from um_unit");
            }
            if (DataSet.Tables.IndexOf(Uniform_Exchange_Field.VIEWNAME_HR_UNIFORM_SIZE) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Uniform_Exchange_Field.VIEWNAME_HR_UNIFORM_SIZE, Uniform_Exchange_Field.COLUMN_HR_UNIFORM_SIZE_NAME, "Select * from hr_uniform_size");
            }
            if (DataSet.Tables.IndexOf(Uniform_Exchange_Field.VIEWNAME_PR_ORG) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Uniform_Exchange_Field.VIEWNAME_PR_ORG, Uniform_Exchange_Field.COLUMN_PR_ORG_NAME, "select * from pr_organization");
            }
            // The uniform view is the one lookup that gets a primary key on the uniform ID here,
            // which lets callers use Rows.Find on it.
            if (DataSet.Tables.IndexOf("VW_HR_UNIFORM") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "VW_HR_UNIFORM", Uniform_Exchange_Field.COLUMN_UNIFORM_NAME, Uniform_Exchange_SQL.SQL_SELECT_VIEW_HR_UNIFORM);
                DataTable tmp = DataSet.Tables["VW_HR_UNIFORM"];
                tmp.PrimaryKey = new DataColumn[] { DataSet.Tables["VW_HR_UNIFORM"].Columns[Uniform_Field.COLUMN_ID] };
            }
            if (DataSet.Tables.IndexOf(Uniform_Exchange_Field.VIEWNAME_PR_ORGANIZATION_IDS) < 0)
            {
                // The $O_Filter placeholder in the organization SQL is replaced with the current
                // organization filter before loading, so only the user's organizations are listed.
                string sqlstrFilter = Uniform_Exchange_SQL.SQL_SELECT_VIEW_PR_ORGANIZATION_IDS.Replace("$O_Filter", this.GetPrOrganizationFilter());
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Uniform_Exchange_Field.VIEWNAME_PR_ORGANIZATION_IDS, Uniform_Exchange_Field.COLUMN_PR_ORG_NAME, this.GetPrOrganizationFilter(), sqlstrFilter);
            }
        }

        /// <summary>
        /// Reloads every lookup table without checking whether it already exists, so edits to the
        /// referenced tables show up.
        /// </summary>
        public override void RefreshDm()
        {

            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Uniform_Exchange_Field.VIEWNAME_CMS_EMPLOYEE_EMA, Employee_Field.COLUMN_EMPLOYEE_NAME, EmployeeSQL.SQL_SELECT_VIEW_EMPLOYEE_EMA);
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Uniform_Exchange_Field.VIEWNAME_UM_UNIT, Uniform_Exchange_Field.COLUMN_UM_UNIT_NAME, "select * from um_unit");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Uniform_Exchange_Field.VIEWNAME_HR_UNIFORM_SIZE, Uniform_Exchange_Field.COLUMN_HR_UNIFORM_SIZE_NAME, "Select * from hr_uniform_size");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Uniform_Exchange_Field.VIEWNAME_PR_ORG, Uniform_Exchange_Field.COLUMN_PR_ORG_NAME, "select * from pr_organization");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "VW_HR_UNIFORM", Uniform_Exchange_Field.COLUMN_UNIFORM_NAME, Uniform_Exchange_SQL.SQL_SELECT_VIEW_HR_UNIFORM);
            string sqlstrFilter = Uniform_Exchange_SQL.SQL_SELECT_VIEW_PR_ORGANIZATION_IDS.Replace("$O_Filter", this.GetPrOrganizationFilter());
            GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Uniform_Exchange_Field.VIEWNAME_PR_ORGANIZATION_IDS, Uniform_Exchange_Field.COLUMN_PR_ORG_NAME, this.GetPrOrganizationFilter(), sqlstrFilter);
        }

        /// <summary>
        /// Loads the referenced employee table only when that name is asked for. Its filter is
        /// rewritten from the exchange organization column to the employee organization column, and
        /// the general employee view is also added if missing.
        /// </summary>
        public override void LoadOtherDm(string table_name)
        {
            if (table_name.Equals(Uniform_Exchange_Field.REFERENCED_CMS_EMPLOYEE_EMA))
            {
                string sqlstrFilter = Uniform_Exchange_SQL.SQL_SELECT_VIEW_CMS_EMPLOYEE_EMA_FILTER.Replace("$O_Filter", this.GetPrOrganizationFilter().Replace(Uniform_Exchange_Field.COLUMN_PR_ORGANIZATION_ID, Employee_Field.COLUMN_ORGANIZATION_ID));
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Uniform_Exchange_Field.REFERENCED_CMS_EMPLOYEE_EMA, Uniform_Exchange_Field.COLUMN_EMPLOYEE_NAME, this.GetOrganizationFilter(), sqlstrFilter);

            }
            if (DataSet.Tables.IndexOf(Uniform_Exchange_Field.VIEWNAME_CMS_EMPLOYEE_EMA) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Uniform_Exchange_Field.VIEWNAME_CMS_EMPLOYEE_EMA, Employee_Field.COLUMN_EMPLOYEE_NAME, EmployeeSQL.SQL_SELECT_VIEW_EMPLOYEE_EMA);
            }
        }

        /// <summary>
        /// Thiet lap vai tro cho Table
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_UNIFORM_EXCHANGE;
        }

        #region "Xử lý trên dữ liệu"
        
        /// <summary>
        /// Runs the base checks first and then applies two rules. A single added or modified EXPORT
        /// row must not exceed current stock, and every row must have a nonzero quantity. For
        /// EVICTION or CANCEL with an employee set, each row's quantity must also not exceed its
        /// reference quantity.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            
            // Neu xuat kho thi kiem tra co ton tai hay khong
            if (!string.IsNullOrEmpty(Employee_id))
            {
                if (Uniform_exchange_type.Equals(Uniform_Exchange_Type.EXPORT))
                {
                    // The stock check applies only when the table holds exactly one row, so a
                    // batch of several export rows skips it.
                    if (DataTable.Rows.Count == 1)
                    {
                        var check_exchange = DataTable.Rows[0];
                        bool is_addnew = false;
                        decimal Qty = 0;
                        // Added rows pass is_addnew as true and modified rows pass false, which
                        // tells the stored procedure whether the row already exists.
                        if ((check_exchange.RowState == DataRowState.Added) || (check_exchange.RowState == DataRowState.Modified))
                        {
                            if (check_exchange.RowState == DataRowState.Added)
                            {
                                is_addnew = true;
                            }
                            else
                            {
                                is_addnew = false;
                            }
                            // Example: the row asks for 6 and the procedure reports 5 in stock, so
                            // Check_Quantity returns false and the error carries 5 as Qty.
                            if (!Check_Quantity(check_exchange, is_addnew, ref Qty))
                            {
                                throw new GARRERIAException(null, MessageBoxCollection.Check_Quantity_message, TableName, Uniform_Exchange_Field.COLUMN_QUANTITY, GARRERIAErrorCode.C_HR_CO01, string.Concat(new string[] { Uniform_Exchange_Field.COLUMN_FILE_EXCHANGE_ID, check_exchange[Uniform_Exchange_Field.COLUMN_FILE_EXCHANGE_ID]?.ToString(), Uniform_Exchange_Field.COLUMN_QUANTITY, Qty.ToString(), DataRowState.Detached.ToString() }));

                            }
                        }
                    }
                }
            }
            // position_row starts at the C_HR_CO02 code and goes up by one for each row, so the
            // error code shows which row failed.
            int position_row = GARRERIAErrorCode.C_HR_CO02;
            foreach (DataRow row_check in DataTable.Rows)
            {
                if (row_check.RowState != DataRowState.Detached)
                {
                    // Example: a quantity of 0 throws at once with the current position_row,
                    // before the reference-quantity check.
                    if (Convert.ToInt32(row_check[Uniform_Exchange_Field.COLUMN_QUANTITY]) == 0)
                    {
                        throw new GARRERIAException(null, MessageBoxCollection.Check_Quantity_message_null, TableName, Uniform_Exchange_Field.COLUMN_QUANTITY, position_row);
                    }
                    if (!string.IsNullOrEmpty(Employee_id))
                    {
                        if (Uniform_exchange_type.Equals(Uniform_Exchange_Type.EVICTION) || Uniform_exchange_type.Equals(Uniform_Exchange_Type.CANCEL))
                        {
                            // REF_QUANTITY is set by AddNew(row_old, type) to the original
                            // quantity. Example: original 3 with a new quantity of 4 throws, while
                            // 2 or 3 passes.
                            if (Convert.ToInt32(row_check[Uniform_Exchange_Field.COLUMN_QUANTITY]) > Convert.ToInt32(row_check[Uniform_Exchange_Field.COLUMN_REF_QUANTITY]))
                            {
                                throw new GARRERIAException(null, MessageBoxCollection.Check_Quantity_message2, TableName, Uniform_Exchange_Field.COLUMN_QUANTITY, position_row, string.Concat(row_check[Uniform_Exchange_Field.COLUMN_QUANTITY].ToString(), Convert.ToInt32(row_check[Uniform_Exchange_Field.COLUMN_QUANTITY]).ToString(), "", Convert.ToInt32(row_check[Uniform_Exchange_Field.COLUMN_REF_QUANTITY]).ToString()));
                            }
                        }

                    }
                }
                // The counter goes up for detached rows too, so positions follow the table's row
                // order.
                position_row = position_row + 1;
            }
          
        }
        #endregion "Xử lý trên dữ liệu"
        public override void UpdateData()
        {
            base.UpdateData();
        }

        /// <summary>
        /// Creates a row stamped with the current Uniform_exchange_type. IMPORT rows take the
        /// logged-in user's employee id and user name. Other types take the Employee_id property,
        /// and all types take Pr_organization_id.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow drAdd= base.AddNew();
            drAdd[Uniform_Exchange_Field.COLUMN_UNIFORM_EXCHANGE_TYPE] = Uniform_exchange_type;
            if (Uniform_exchange_type.Equals(Uniform_Exchange_Type.IMPORT))
            {
                drAdd[Uniform_Exchange_Field.COLUMN_EMPLOYEE_ID] = GARRERIAMain.UserInfo.EmployeeId;
                drAdd[Uniform_Exchange_Field.COLUMN_LATEST_UPDATE_USER] = GARRERIAMain.UserInfo.UserName;
                drAdd[Uniform_Exchange_Field.COLUMN_PR_ORGANIZATION_ID] = Pr_organization_id;
            }
            else
            {
                drAdd[Uniform_Exchange_Field.COLUMN_EMPLOYEE_ID] = Employee_id;
                drAdd[Uniform_Exchange_Field.COLUMN_PR_ORGANIZATION_ID] = Pr_organization_id;
            }
            // EndEdit commits the default values so the row is in Added state before it is
            // returned.
            drAdd.EndEdit();

            return drAdd;
        }

        /// <summary>
        /// Builds a follow-up row, for example an eviction or cancel, from an existing exchange
        /// row. Most values are copied twice: into the live column and into the matching REF_
        /// column, which keeps the original values for the quantity check in CheckBusinessRules.
        /// </summary>
        public void AddNew(DataRow row_old, string _uniform_exchange_type)
        {
            DataRow row_new = base.AddNew();
            row_new[Uniform_Exchange_Field.COLUMN_UNIFORM_EXCHANGE_TYPE] = _uniform_exchange_type;
            // The organization comes from the Pr_organization_id property, not from row_old. The
            // old row's organization is kept only in REF_PR_ORGANIZATION_ID.
            row_new[Uniform_Exchange_Field.COLUMN_PR_ORGANIZATION_ID] = Pr_organization_id;
            row_new[Uniform_Exchange_Field.COLUMN_EMPLOYEE_ID] = row_old[Uniform_Exchange_Field.COLUMN_EMPLOYEE_ID];
            // The reference type records which exchange type the new row was made from, while the
            // live type is the one passed in.
            row_new[Uniform_Exchange_Field.COLUMN_REF_UNIFORM_EXCHANGE_TYPE] = row_old[Uniform_Exchange_Field.COLUMN_UNIFORM_EXCHANGE_TYPE];
            row_new[Uniform_Exchange_Field.COLUMN_REF_EMPLOYEE_ID] = row_old[Uniform_Exchange_Field.COLUMN_EMPLOYEE_ID];
            row_new[Uniform_Exchange_Field.COLUMN_REF_PR_ORGANIZATION_ID] = row_old[Uniform_Exchange_Field.COLUMN_PR_ORGANIZATION_ID];
            row_new[Uniform_Field.COLUMN_ID] = row_new[Uniform_Exchange_Field.COLUMN_REF_HR_UNIFORM_ID] = row_old[Uniform_Field.COLUMN_ID];
            row_new[Uniform_Exchange_Field.COLUMN_FILE_EXCHANGE_ID] = row_new[Uniform_Exchange_Field.COLUMN_REF_FILE_EXCHANGE_ID] = row_old[Uniform_Exchange_Field.COLUMN_FILE_EXCHANGE_ID];
            row_new[Uniform_Exchange_Field.COLUMN_SIZE_ID] = row_new[Uniform_Exchange_Field.COLUMN_REF_SIZE_ID] = row_old[Uniform_Exchange_Field.COLUMN_SIZE_ID];
            row_new[Uniform_Exchange_Field.COLUMN_UNIFORM_ID] = row_new[Uniform_Exchange_Field.COLUMN_REF_UNIFORM_ID] = row_old[Uniform_Exchange_Field.COLUMN_UNIFORM_ID];
            // The quantity starts equal to the reference quantity, so the new row passes the
            // EVICTION and CANCEL limit until the quantity is raised.
            row_new[Uniform_Exchange_Field.COLUMN_QUANTITY] = row_new[Uniform_Exchange_Field.COLUMN_REF_QUANTITY] = row_old[Uniform_Exchange_Field.COLUMN_QUANTITY];
            row_new[Uniform_Exchange_Field.COLUMN_FILE_HEADER_ID] = row_new[Uniform_Exchange_Field.COLUMN_REF_FILE_HEADER_ID] = row_old[Uniform_Exchange_Field.COLUMN_FILE_HEADER_ID];
            row_new[Uniform_Exchange_Field.COLUMN_FILE_DETAIL_ID] = row_new[Uniform_Exchange_Field.COLUMN_REF_FILE_DETAIL_ID] = row_old[Uniform_Exchange_Field.COLUMN_FILE_DETAIL_ID];
            row_new[Uniform_Exchange_Field.COLUMN_TRANSACTION_TYPE] = row_new[Uniform_Exchange_Field.COLUMN_REF_TRANSACTION_TYPE] = row_old[Uniform_Exchange_Field.COLUMN_TRANSACTION_TYPE];
            row_new[Uniform_Exchange_Field.COLUMN_LATEST_UPDATE_HOST] = row_new[Uniform_Exchange_Field.COLUMN_REF_LATEST_UPDATE_HOST] = row_old[Uniform_Exchange_Field.COLUMN_LATEST_UPDATE_HOST];
            row_new[Uniform_Exchange_Field.COLUMN_UM_UNIT_ID] = row_new[Uniform_Exchange_Field.COLUMN_REF_UM_UNIT_ID] = row_old[Uniform_Exchange_Field.COLUMN_UM_UNIT_ID];
            row_new[Uniform_Exchange_Field.COLUMN_NOTE] = row_new[Uniform_Exchange_Field.COLUMN_REF_NOTE] = row_old[Uniform_Exchange_Field.COLUMN_NOTE];
            row_new.EndEdit();
        }

        /// <summary>
        /// Turns a row from a data view into a new export row, always typed EXPORT whatever the
        /// source type.
        /// </summary>
        public void AddNew(DataRowView dataView)
        {
            DataRow row_new = base.AddNew();
            row_new[Uniform_Exchange_Field.COLUMN_EMPLOYEE_ID] = dataView[Uniform_Exchange_Field.COLUMN_EMPLOYEE_ID];
            // The code column takes the source row's ID, which links the new record to the row it
            // was made from.
            row_new[Uniform_Exchange_Field.COLUMN_CODE] = dataView[Uniform_Exchange_Field.COLUMN_ID];
            row_new[Uniform_Exchange_Field.COLUMN_PR_ORGANIZATION_ID] = dataView[Uniform_Exchange_Field.COLUMN_PR_ORGANIZATION_ID];
            row_new[Uniform_Exchange_Field.COLUMN_FILE_EXCHANGE_ID] = dataView[Uniform_Exchange_Field.COLUMN_FILE_EXCHANGE_ID];
            row_new[Uniform_Exchange_Field.COLUMN_SIZE_ID] = dataView[Uniform_Exchange_Field.COLUMN_SIZE_ID];
            row_new[Uniform_Exchange_Field.COLUMN_UNIFORM_ID] = dataView[Uniform_Exchange_Field.COLUMN_UNIFORM_ID];
            row_new[Uniform_Exchange_Field.COLUMN_QUANTITY] = dataView[Uniform_Exchange_Field.COLUMN_QUANTITY];
            row_new[Uniform_Exchange_Field.COLUMN_UM_UNIT_ID] = dataView[Uniform_Exchange_Field.COLUMN_UM_UNIT_ID];
            row_new[Uniform_Exchange_Field.COLUMN_FILE_DETAIL_ID] = dataView[Uniform_Exchange_Field.COLUMN_FILE_DETAIL_ID];
            row_new[Uniform_Exchange_Field.COLUMN_UNIFORM_EXCHANGE_TYPE] = GARRERIA.ShareBusiness.HR.Uniform_Exchange_Type.EXPORT;
            row_new.EndEdit();
        }

        public override void DeleteAll(object fr_key)
        {
            base.DeleteAll(fr_key);
        }

        /// <summary>
        /// Asks the hr_sp_Uniform_Quantity_Check stored procedure for the stock on hand for the
        /// row's exchange, size, uniform and organization, and returns true when the row's quantity
        /// fits within it. A null row returns false and leaves quantity_now unchanged.
        /// </summary>
        public bool Check_Quantity(DataRow row_check, bool is_addnew, ref decimal quantity_now)
        {
            if (row_check == null)
            {
                return false;
            }
            string sqlstr = "hr_sp_Uniform_Quantity_Check";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
            cmd.CommandType = CommandType.StoredProcedure;

            GARRERIAMain.DbMain.AddInParameter(cmd, "@is_addnew", DbType.Boolean, is_addnew);
            // Ids are passed as strings from the row, so DBNull values reach the provider as empty
            // strings.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@id", DbType.Decimal, row_check[Uniform_Exchange_Field.COLUMN_ID].ToString());
            GARRERIAMain.DbMain.AddInParameter(cmd, Uniform_Exchange_Field.COLUMN_FILE_EXCHANGE_ID, DbType.Decimal, row_check[Uniform_Exchange_Field.COLUMN_FILE_EXCHANGE_ID].ToString());
            GARRERIAMain.DbMain.AddInParameter(cmd, Uniform_Exchange_Field.COLUMN_SIZE_ID, DbType.Decimal, row_check[Uniform_Exchange_Field.COLUMN_SIZE_ID].ToString());
            GARRERIAMain.DbMain.AddInParameter(cmd, Uniform_Exchange_Field.COLUMN_UNIFORM_ID, DbType.Decimal, row_check[Uniform_Exchange_Field.COLUMN_UNIFORM_ID].ToString());
            GARRERIAMain.DbMain.AddInParameter(cmd, Uniform_Exchange_Field.COLUMN_PR_ORGANIZATION_ID, DbType.Decimal, row_check[Uniform_Exchange_Field.COLUMN_PR_ORGANIZATION_ID].ToString());
            // The output @quantity_now is an Int32, so fractional stock values cannot come back
            // through it.
            GARRERIAMain.DbMain.AddOutParameter(cmd, "@quantity_now", DbType.Int32, 32);
            int i = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);

            // When the output value's text does not parse as a decimal, TryParse sets quantity_now
            // to 0, so any positive quantity then fails the check.
            if (cmd.Parameters["@quantity_now"].Value != null)
            {
                bool result = decimal.TryParse(cmd.Parameters["@quantity_now"].Value.ToString(), out quantity_now);
            }
            // Example: a quantity of 5 against stock of 5 returns true, and 6 returns false.
            if (Convert.ToDecimal(row_check[Uniform_Exchange_Field.COLUMN_QUANTITY]) <= quantity_now)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
