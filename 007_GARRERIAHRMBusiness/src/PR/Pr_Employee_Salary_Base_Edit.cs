/*
 * Backs a bulk-edit grid for employee base-salary records. The grid is keyed by EMPLOYEE_ID and
 * built from the dataset's PR_EMPLOYEE rows. LoadOtherDm first makes sure the lookup tables exist
 * in the shared DataSet. LoadEmptyData then fills the grid and adds helper columns, and LoadData
 * adds a row for each employee the grid lacks. Edits and Excel imports write paired TEMP-suffixed
 * columns, and Check_Change compares each configured COLUMN_NAME against its TEMP twin to set
 * EXPR_CHECK. InsertUpdateData copies only the flagged rows into a separate
 * Pr_Employee_Salary_Base object and saves through it, because this class's own UpdateData is
 * empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Derives from ObjectBase and passes "PR_EMPLOYEE_SALARY_BASE" to the base constructor. The
    /// DataSet, DataTable, Condittion, IdField and FieldCollection members used below are inherited
    /// from ObjectBase and are filled by the overrides in this class.
    /// </summary>
    public class Pr_Employee_Salary_Base_Edit : ObjectBase
    {
        #region Declare Variables
        
        /// <summary>
        /// Public switch read only by LoadAndMergeTable, where true replaces the table and detail
        /// parts of the generated commands.
        /// </summary>
        public bool IS_NS = false;
        private DateTime m_Acc_Month = DateTime.Now;
        private string m_Hr_Criteria_Status = string.Empty;
        /// <summary>
        /// Exposed as Date_exp and passed to the saving object as Max_Eff_date in InsertUpdateData,
        /// before that object loads its data.
        /// </summary>
        private DateTime m_datexp = DateTime.Today;
        private string m_column_salary_id = string.Empty;
        /// <summary>
        /// Comma-separated EMPLOYEE_ID values built by LoadEmptyData and later spliced into the
        /// LoadData command, so LoadEmptyData has to run first for it to be filled.
        /// </summary>
        private string list_id = string.Empty;
        private string error_employee_id = string.Empty;
        private string error_employee_name = string.Empty;
        /// <summary>
        /// Set by LoadEmptyData to "PR_EMPLOYEE_SALARY_BASE_LOAD{id}" and used both as the
        /// constraint for the empty-data procedure and as a part of the LoadData command.
        /// </summary>
        private string _selector = string.Empty;

        #endregion
        #region Constructors
        /// <summary>
        /// When isempty is false, LoadData runs before LoadFields in this constructor, so the field
        /// list that LoadData walks is whatever FieldCollection holds at that moment. LoadFields
        /// always rebuilds FieldCollection afterwards.
        /// </summary>
        public Pr_Employee_Salary_Base_Edit(GARRERIAMain garreriaMain, bool isempty)
            : base(garreriaMain, "PR_EMPLOYEE_SALARY_BASE")
        {
            // Passing true skips the database read and leaves the caller to call LoadEmptyData or
            // LoadData explicitly.
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        #endregion

        #region Properties
        /// <summary>
        /// Upper effective-date bound passed to the Pr_Employee_Salary_Base loader in
        /// InsertUpdateData.
        /// </summary>
        public DateTime Date_exp
        {
            get { return m_datexp; }
            set { m_datexp = value; }
        }
        public string Column_Salary_Id
        {
            get { return m_column_salary_id; }
            set { m_column_salary_id = value; }
        }
        public string Hr_Criteria_Status
        {
            get { return m_Hr_Criteria_Status; }
            set { m_Hr_Criteria_Status = value; }
        }
        private string _TypeData = string.Empty;
        /// <summary>
        /// Written into TYPE_DATA on every generated row and used as the third key part when
        /// InsertUpdateData searches the saved records, so it must be set before loading and
        /// saving.
        /// </summary>
        public string TypeData
        {
            get { return _TypeData; }
            set { _TypeData = value; }
        }
        #endregion

        #region Overrides and Methods

        /// <summary>
        /// Builds the field metadata, with each entry's DbType controlling the initial value that
        /// LoadData writes into generated rows. Only PR_EMPLOYEE_SALARY_BASE_ID, ORGANIZATION_ID
        /// and EMPLOYEE_ID get true as the fourth argument. EXPR10 to EXPR36 act as edit-side
        /// sources and EXPR37 to EXPR61 as targets in InsertUpdateData, so renaming one needs the
        /// matching mapping changed there.
        /// </summary>
        public override void LoadFields()
        {
            // Replacing the list, rather than clearing it, means a repeated call never leaves
            // duplicate field entries.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_EMPLOYEE_SALARY_BASE_ID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE_DATA", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EFFECTIVE_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_SALARY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALARY_POINT", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALARY_BASE", DbType.VarNumeric, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPIRATION_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR1", DbType.Guid, false));  
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR2", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR3", DbType.VarNumeric, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR4", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR5", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR6", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR7", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR8", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR9", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR10", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR11", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR12", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR13", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR14", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR15", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR16", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR17", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR18", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR19", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR20", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR21", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR22", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR23", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR24", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR25", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR26", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR27", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR28", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR29", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR30", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR31", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR32", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR33", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR34", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR35", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR36", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR37", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR38", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR39", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR40", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR41", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR42", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR43", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR44", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR45", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR46", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR47", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR48", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR49", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR50", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR51", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR52", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR53", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR54", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR55", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR56", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR57", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR58", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR59", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR60", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPR61", DbType.Guid, false));
            //Luu ghi chu 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE_EN", DbType.String, false));
            //Luu lich su
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INSUSER", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INSDATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDUSER", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDDATE", DbType.DateTime, false));
        }

        /// <summary>
        /// Reads the stored rows, refreshes the configured-column list, and then adds a default row
        /// for each PR_EMPLOYEE employee not yet in DataTable. DataTable.Rows.Find needs DataTable
        /// to have a primary key, which LoadEmptyData sets to EMPLOYEE_ID. Only GARRERIAException
        /// is caught; any other exception reaches the caller.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                string cmd = string.Empty;

                cmd = "";
                // The command is built from nine concatenated parts, with list_id and _selector
                // from the last LoadEmptyData call and TypeData used twice.
                string[] par = new string[9];
                par[0] = cmd;
                par[1] = list_id;
                par[2] = _selector;
                par[3] = "";
                par[4] = TypeData;
                par[5] = "";
                par[6] = TypeData;
                par[7] = "";
                // The caller's condition is qualified for the joined query, so a Condittion of
                // "EMPLOYEE_ID = 'X'" becomes "PR_EMPLOYEE.EMPLOYEE_ID = 'X'", and EMPLOYEE_NAME
                // is mapped onto HR_PRIVATE_PERSONS.FULL_NAME.
                par[8] = this.Condittion.Replace("EMPLOYEE_ID", "PR_EMPLOYEE.EMPLOYEE_ID").Replace("EMPLOYEE_NAME", "HR_PRIVATE_PERSONS.FULL_NAME");
                cmd = string.Concat(par);

                // With the organization filter enabled, the inherited filter text is appended.
                // Otherwise the command is narrowed to the current user's OrganizationID, as
                // converted by IdManager for TableNameOrig.
                if (IsOrganizationFilter)
                {
                    cmd = string.Concat(cmd, "ORGANIZATION_ID", this.GetOrganizationFilter());
                }
                else
                {
                    cmd = string.Concat(cmd, "ORGANIZATION_ID", GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID));
                }

                cmd = string.Concat(cmd, "");
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
                // Clearing first keeps rows from an earlier load from mixing with the new result,
                // since LoadDataSet fills into the existing table.
                if (DataTable != null) DataTable.Clear();

                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, this.TableName);
                // Reloads the dataset table PR_EMPLOYEE_SALARY_BASE, which holds the COLUMN_NAME
                // list later read by Check_Change and InsertUpdateData.
                LoadAndMergeTable("PR_EMPLOYEE_SALARY_BASE");
                DataRow row = null;


                // A second query with the same qualified condition refills the dataset's
                // PR_EMPLOYEE table, which the loop below walks.
                cmd = string.Concat("", this.Condittion.Replace("EMPLOYEE_ID", "PR_EMPLOYEE.EMPLOYEE_ID").Replace("EMPLOYEE_NAME", "HR_PRIVATE_PERSONS.FULL_NAME"));

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "PR_EMPLOYEE");

                IEnumerator myEnum = DataSet.Tables["PR_EMPLOYEE"].Rows.GetEnumerator();
                while (myEnum.MoveNext())
                {
                    DataRow r = (DataRow)myEnum.Current;
                    // Rows are matched by EMPLOYEE_ID, so an employee who already has a row in
                    // DataTable is skipped and never duplicated.
                    if (!((DataTable.Rows.Find(new object[] { r["EMPLOYEE_ID"] }))!=null))
                    {
                        row = DataTable.NewRow();
                        foreach (FieldInfo field in FieldCollection)
                        {
                            if (field.IsBound)
                            {

                                // Initial values depend on field and type. ORGANIZATION_ID of type
                                // Guid gets a fresh Guid, INSDATE gets the current time, strings
                                // get "", Guid fields get Guid.Empty, and other non-DateTime
                                // fields get 0. Other DateTime fields are left unset.
                                if (field.FieldName == "ORGANIZATION_ID")
                                {
                                    if (field.FieldType == DbType.Guid)
                                    {
                                        row[field.FieldName] = System.Guid.NewGuid();
                                    }
                                }
                                else
                                {
                                    if (field.FieldName == "INSDATE")
                                    {
                                        row[field.FieldName] = System.DateTime.Now;
                                    }
                                    else
                                    {
                                        if (field.FieldType == DbType.String)
                                        {
                                            row[field.FieldName] = string.Empty;
                                        }
                                        else
                                            if (field.FieldType != DbType.DateTime)
                                            {
                                                if (field.FieldType == DbType.Guid)
                                                {
                                                    row[field.FieldName] = System.Guid.Empty;
                                                }
                                                else
                                                {
                                                    row[field.FieldName] = 0;
                                                }
                                            }
                                    }
                                }

                                // A default registered in DefaultHashTable overrides the
                                // type-based value set just above.
                                if (DefaultHashTable[field.FieldName] != null)
                                {
                                    row[field.FieldName] = GetDefaultValue(field.FieldName);
                                }
                            }
                        }
                        // TYPE_DATA is written after the defaults so that the current TypeData
                        // wins over any registered default.
                        row["TYPE_DATA"] = TypeData;
                        // Every same-named PR_EMPLOYEE column that holds a value overwrites the
                        // defaults, while DBNull leaves the default in place. A failing
                        // assignment, such as a type mismatch, is swallowed per column so that one
                        // bad column does not drop the row.
                        foreach (DataColumn col in r.Table.Columns)
                        {
                            try
                            {
                                if ((DataTable.Columns.Contains(col.ColumnName)))
                                {
                                    if ((r[col.ColumnName] != null))
                                        if (((r[col.ColumnName]) != (System.DBNull.Value)))
                                            row[col.ColumnName] = r[col.ColumnName];
                                }
                            }
                            catch { }
                        }
                        DataTable.Rows.Add(row);
                    }
                }
            }
            catch (GARRERIAException exception)
            {
                string mss = GARRERIAMain.ExceptionManager.ShowException(exception);
            }
        }

        /// <summary>
        /// Prepares the editable grid. It ensures the lookup tables exist, collects the employees
        /// present in PR_EMPLOYEE, loads the stored rows through the empty-data procedure, and adds
        /// the helper columns the screen and Check_Change rely on. The method expects none of these
        /// helper columns to exist yet, because DataColumnCollection.Add rejects a duplicate name.
        /// </summary>
        public override void LoadEmptyData()
        {
            // Called first because the PR_EMPLOYEE table enumerated below may only be present
            // after LoadOtherDm adds it.
            LoadOtherDm();
            
            string sql = string.Empty;
            // These members are reset on every call, so each run rebuilds list_id and _selector
            // from the current PR_EMPLOYEE rows.
            _selector = string.Empty;
            list_id = string.Empty;
            error_employee_id = string.Empty;
            error_employee_name = string.Empty;

            IEnumerator myEnum = DataSet.Tables["PR_EMPLOYEE"].Rows.GetEnumerator();
            while (myEnum.MoveNext())
            {
                DataRow r = (DataRow)myEnum.Current;
                // Deleted rows are skipped because reading a field of a deleted DataRow throws.
                if (r.RowState != DataRowState.Deleted)
                {
                    list_id += "," + r["EMPLOYEE_ID"].ToString();
                    // _selector is overwritten on each pass, so it ends up naming only the last
                    // non-deleted employee in the table.
                    _selector = string.Format("{0}{1}{2}{3}", "PR_EMPLOYEE_SALARY_BASE_LOAD", "{", r["EMPLOYEE_ID"].ToString(), "}");
                }
            }
            // Removes the leading comma: ids A and B produce ",A,B", which becomes "A,B".
            // Substring(1, Length - 1) needs at least one non-deleted PR_EMPLOYEE row, because an
            // empty list_id has no first character to skip.
            list_id = list_id.Substring(1, list_id.Length - 1); 
            sql = "trastm_PR_EMPLOYEE_SALARY_BASE_LoadEmptyDataEdit";
            // The EMPLOYEE_ID constraint is attached to the procedure name through the shared
            // helper with the "Func" mode, using _selector as its value.
            sql = GARRERIA.Base.Utilities.CommonFunctions.AddContraint(sql, "EMPLOYEE_ID", _selector, "Func");

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, this.TableName);
            // NUMM_SALARY_BASE holds a month count that UpdateDate_Effective and
            // UpdateDate_Expiration add to EFFECTIVE_DATE. It has no default, so new rows start
            // with DBNull.
            DataColumn col = new DataColumn("NUMM_SALARY_BASE", Type.GetType("System.Int32"));
            DataSet.Tables[this.TableName].Columns.Add(col);
            col = new DataColumn("NUMM_COEFFICIENT", Type.GetType("System.Int32"));
            DataSet.Tables[this.TableName].Columns.Add(col);
            // The *_EDIT columns receive display values that Check_Change looks up for
            // GROUP_SALARY and SALARY_POINT.
            col = new DataColumn("GROUP_SALARY_EDIT", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables[this.TableName].Columns.Add(col);
            col = new DataColumn("SALARY_POINT_EDIT", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables[this.TableName].Columns.Add(col);
            col = new DataColumn("ORGZANATION_NAME", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables[this.TableName].Columns.Add(col);
            col = new DataColumn("POSITION_NAME", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables[this.TableName].Columns.Add(col);
            col = new DataColumn("JOB_NAME", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables[this.TableName].Columns.Add(col);
            col = new DataColumn("WORKING_TITLE_NAME", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables[this.TableName].Columns.Add(col);
            // EXPR_STATUS starts at C_Pr_Properties.C_REMAIN for every row that does not set it.
            col = new DataColumn("EXPR_STATUS", Type.GetType("System.String"));
            col.DefaultValue = C_Pr_Properties.C_REMAIN;
            DataSet.Tables[this.TableName].Columns.Add(col);
            col = new DataColumn("POSTING_DATE", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables[this.TableName].Columns.Add(col);
            // EXPR_CHECK is the change flag that Check_Change sets, and that InsertUpdateData and
            // Count_Selects read to choose the rows to save.
            col = new DataColumn("EXPR_CHECK", Type.GetType("System.Boolean"));
            DataSet.Tables[this.TableName].Columns.Add(col);
            col = new DataColumn("EXPR1_CHECK", Type.GetType("System.Boolean"));
            DataSet.Tables[this.TableName].Columns.Add(col);
            col = new DataColumn("INDEXX", Type.GetType("System.Int32"));
            DataSet.Tables[this.TableName].Columns.Add(col);
            col = new DataColumn("PARENT_ID2", Type.GetType("System.String"));
            DataSet.Tables[this.TableName].Columns.Add(col);
            col = new DataColumn("PARENT_NAME2", Type.GetType("System.String"));
            DataSet.Tables[this.TableName].Columns.Add(col);
            // ORGANIZATION_NAME is a computed column, and its expression chooses between two
            // sources depending on whether PR_EMPLOYEE_SALARY_BASE_ID is null, meaning whether the
            // row has a stored record.
            col = new DataColumn("ORGANIZATION_NAME", Type.GetType("System.String"));
            sql = string.Format("{0}{1}{2}", "IIF (PR_EMPLOYEE_SALARY_BASE_ID IS NULL" , ","
                                       , "FTSQL.[dbo].[HR_GetOranization](EMPLOYEE_ID,EFFECTIVE_DATE)");
            sql += string.Format("{0}{1}{2}", ","  , "HR_FUNC_GET_ORGANIZATION_NAME(ORGANIZATION_ID))",")");
            col.Expression = sql;
            DataSet.Tables[this.TableName].Columns.Add(col);
            // ORGANIZATION_PARENT_ID is computed the same way, switching on
            // PR_EMPLOYEE_SALARY_BASE_ID being null.
            col = new DataColumn("ORGANIZATION_PARENT_ID", Type.GetType("System.String"));
            col.Expression = "IIF (PR_EMPLOYEE_SALARY_BASE_ID IS NULL, [dbo].[HR_GetOranization](EMPLOYEE_ID), HR_FUNC_GET_ORGANIZATION_PARENT_ID(ORGANIZATION_ID))";
            DataSet.Tables[this.TableName].Columns.Add(col);

            // Rebinding DataTable to the freshly filled table and keying it on EMPLOYEE_ID is what
            // lets LoadData and the two-argument ImportData find rows by a single employee id.
            DataTable = DataSet.Tables[this.TableName];
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["EMPLOYEE_ID"] };
        }
        /// <summary>
        /// Picks the permission object from the CRUD collection when the newer security check is
        /// on, and otherwise from the older function collection.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY_BASE; 
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.PR_EMPLOYEE_SALARY_BASE;
            }
        }
        /// <summary>
        /// Adds each lookup table only when the DataSet lacks it, so repeated calls reuse the
        /// loaded copies. RefreshDm is the method that reloads them unconditionally.
        /// </summary>
        public override void LoadOtherDm()
        {            
            if (DataSet.Tables.IndexOf("HR_Hr_Organization") < 0)
            {
                // DataTable.Copy duplicates both the schema and the rows, so this screen works on
                // its own organization table rather than the shared one on GARRERIAMain.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf("PR_EMPLOYEE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PR_EMPLOYEE", C_Pr_Properties.SOURCE_TABLE.PR_EMPLOYEE, C_Pr_Properties.COPY_TABLE.PR_EMPLOYEE);
            }
            if (DataSet.Tables.IndexOf("PR_Employee_Effect") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PR_Employee_Effect", C_Pr_Properties.SOURCE_TABLE.PR_EMPLOYEE_EFFECT, C_Pr_Properties.COPY_TABLE.PR_EMPLOYEE_EFFECT);
            }
            if (DataSet.Tables.IndexOf("PR_DM_Group_Salary") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PR_DM_Group_Salary", C_Pr_Properties.SOURCE_TABLE.PR_DM_GROUP_SALARY, C_Pr_Properties.COPY_TABLE.PR_DM_GROUP_SALARY);
            }
            if (DataSet.Tables.IndexOf("PR_EMPLOYEE_SALARY_BASE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PR_EMPLOYEE_SALARY_BASE", C_Pr_Properties.SOURCE_TABLE.PR_EMPLOYEE_SALARY_BASE, C_Pr_Properties.COPY_TABLE.PR_EMPLOYEE_SALARY_BASE);
            }
            if (DataSet.Tables.IndexOf("HR_Hr_Standard_Rule") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_Hr_Standard_Rule", C_Hr_Properties.SOURCE_TABLE.HR_HR_STANDARD_RULE, C_Hr_Properties.COPY_TABLE.HR_HR_STANDARD_RULE);
            }
            if (DataSet.Tables.IndexOf("") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "", "", C_Pr_Properties.COPY_TABLE.PR_EMPLOYEE);
            }
        }
        /// <summary>
        /// Loads one named table on demand. The names are compared with case-sensitive Equals, so
        /// "PR_DM_GROUP_SALARY" matches here but "PR_DM_Group_Salary" does not, and an unmatched
        /// name does nothing.
        /// </summary>
        public override void LoadOtherDm(string tablename)
        {
            if (tablename.Equals("PR_EMPLOYEE_SALARY_BASE"))
            {
                LoadAndMergeTable("PR_EMPLOYEE_SALARY_BASE");
            }
            else
                if (tablename.Equals("PR_EMPLOYEE"))
                {
                    // Both merge branches go through LoadAndMergeTable, which clears the
                    // PR_EMPLOYEE_SALARY_BASE table before it loads anything.
                    LoadAndMergeTable("PR_EMPLOYEE");
                }
                else
                    if (tablename.Equals("PR_DM_GROUP_SALARY"))
                    {
                        string sql = "";
                        // The group-salary table is loaded by command under the upper-case name.
                        // Check_Change reads it back as Tables["PR_DM_GROUP_SALARY"], and that
                        // DataSet lookup ignores case when only one table matches.
                        GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "PR_DM_GROUP_SALARY", C_Pr_Properties.SOURCE_TABLE.PR_DM_GROUP_SALARY, C_Pr_Properties.COPY_TABLE.PR_DM_GROUP_SALARY, sql);
                    }
                    else
                        if (tablename.Equals("HR_Hr_Standard_Rule"))
                        {
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_Hr_Standard_Rule", C_Hr_Properties.SOURCE_TABLE.HR_HR_STANDARD_RULE, C_Hr_Properties.COPY_TABLE.HR_HR_STANDARD_RULE);
                        }
        }
        /// <summary>
        /// Reloads the organization, employee-effect, group-salary and salary-base tables every
        /// time, without the presence checks that LoadOtherDm makes.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable ht = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_Hr_Organization", C_Hr_Properties.SOURCE_TABLE.HR_HR_ORGANIZATION, C_Hr_Properties.COPY_TABLE.HR_HR_ORGANIZATION);
            DataTable t = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PR_Employee_Effect", C_Pr_Properties.SOURCE_TABLE.PR_EMPLOYEE_EFFECT, C_Pr_Properties.COPY_TABLE.PR_EMPLOYEE_EFFECT);
            DataTable group_salary = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PR_DM_Group_Salary", C_Pr_Properties.SOURCE_TABLE.PR_DM_GROUP_SALARY, C_Pr_Properties.COPY_TABLE.PR_DM_GROUP_SALARY);
            DataTable salary_base = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PR_EMPLOYEE_SALARY_BASE", C_Pr_Properties.SOURCE_TABLE.PR_EMPLOYEE_SALARY_BASE, C_Pr_Properties.COPY_TABLE.PR_EMPLOYEE_SALARY_BASE);
        }
        /// <summary>
        /// Fills PR_EMPLOYEE_SALARY_BASE or PR_EMPLOYEE from a command assembled from parts. One
        /// part is chosen by the UI language, two more by IS_NS, and TypeData is repeated inside
        /// the command.
        /// </summary>
        private void LoadAndMergeTable(string tablename)
        {
            string column_name = "";
            if (GARRERIAMain.Language.Equals(GARRERIA.Base.Systems.Language.EN))
            {
                column_name = "";
            }
            // The salary-base table is cleared whatever tablename is, so loading PR_EMPLOYEE also
            // empties the COLUMN_NAME list until the next salary-base load.
            if (this.DataSet.Tables["PR_EMPLOYEE_SALARY_BASE"] != null)
            {
                this.DataSet.Tables["PR_EMPLOYEE_SALARY_BASE"].Clear();
            }
            string table_name = "";
            string detail_name = "";
            if (IS_NS == true)
            {
                table_name = "";
                detail_name = "";
            }
            string sql;
            if (tablename.Equals("PR_EMPLOYEE_SALARY_BASE"))
            {
                string[] par = new string[11];
                par[0] = "";
                par[1] = column_name;
                par[2] = "";
                par[3] = table_name;
                par[4] = TypeData;
                par[5] = "";
                par[6] = table_name;
                par[7] = TypeData;
                par[8] = "";
                par[9] = TypeData;
                par[10] = "";
                sql = string.Concat(par);

                GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "PR_EMPLOYEE_SALARY_BASE", C_Pr_Properties.SOURCE_TABLE.PR_EMPLOYEE, C_Pr_Properties.COPY_TABLE.PR_EMPLOYEE, sql);
                // Keying on COLUMN_NAME makes each configured column appear once. Check_Change and
                // InsertUpdateData iterate these rows to pair each column with its TEMP-suffixed
                // twin.
                this.DataSet.Tables["PR_EMPLOYEE_SALARY_BASE"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["PR_EMPLOYEE_SALARY_BASE"].Columns["COLUMN_NAME"] };
            }
            else
                if (tablename.Equals("PR_EMPLOYEE"))
                {
                    string[] par = new string[8];
                    par[0] = "";
                    par[1] = column_name;
                    par[2] = "";
                    par[3] = table_name;
                    par[4] = TypeData;
                    par[5] = "";
                    par[6] = detail_name;
                    par[7] = "";
                    sql = string.Concat(par);

                    GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "PR_EMPLOYEE", C_Pr_Properties.SOURCE_TABLE.PR_EMPLOYEE, C_Pr_Properties.COPY_TABLE.PR_EMPLOYEE, sql);
                }
        }
        
        /// <summary>
        /// Returns the base implementation's new row unchanged.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow newRow = base.AddNew();

            return newRow;
        }

        /// <summary>
        /// Creates a row through the base AddNew and copies six employee fields from the given row.
        /// Both that row and DataTable must have the WORKING_TITLE_ID, POSITION_ID and JOB_ID
        /// columns, because the DataRow indexer throws on an unknown column name.
        /// </summary>
        public override DataRow AddNew(DataRow row)
        {
            DataRow newRow = base.AddNew();

            newRow["EMPLOYEE_ID"] = row["EMPLOYEE_ID"];
            newRow["EMPLOYEE_NAME"] = row["EMPLOYEE_NAME"];
            newRow["STATUS"] = row["STATUS"];
            newRow["WORKING_TITLE_ID"] = row["WORKING_TITLE_ID"];
            newRow["POSITION_ID"] = row["POSITION_ID"];
            newRow["JOB_ID"] = row["JOB_ID"];
            newRow.EndEdit();
            return newRow;
        }

        /// <summary>
        /// This override has an empty body, so a save call on this object writes nothing. The
        /// edited values reach the database through InsertUpdateData instead.
        /// </summary>
        public override void UpdateData()
        {
        }
        /// <summary>
        /// Merges Excel rows into the existing grid rows that have the same EMPLOYEE_ID. Excel rows
        /// that fail IsValidExcelData, or that have no matching grid row, stay in excelData, and
        /// rows that were merged are deleted from it.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            DateTime _import_date = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);//Hàm trả về ngày tháng của sever
            List<DataRow> excelData_delete_rows = new List<DataRow>();
            // Audit columns are listed here so that an Excel sheet can never overwrite who or when
            // a row was inserted or updated.
            string ExceptionFields = "INSUSER;INSDATE;UPDUSER;UPDDATE";

            foreach (DataRow r in excelData.Rows)
            {
                if (IsValidExcelData(r, dm_template_detail))
                {
                   // Detail Record
                    DataRow drv = DataTable.Rows.Find(r["EMPLOYEE_ID"]);
                    
                    // The second Find uses the same EMPLOYEE_ID as the first, so it returns the
                    // same row; only rows already in the grid are updated, never added.
                    if (drv != null)
                    {
                        DataRow tmpRow = DataTable.Rows.Find(new object[] { drv["EMPLOYEE_ID"] });
                        if (tmpRow != null)
                        {
                            foreach (DataColumn col in excelData.Columns)
                            {
                                if (DataTable.Columns.IndexOf(col.ColumnName) >= 0)
                                {
                                    if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(col.ColumnName, ExceptionFields))
                                    {
                                        tmpRow[col.ColumnName] = r[col.ColumnName];
                                    }
                                }
                            }

                            // Recomputes the lookup display columns and the EXPR_CHECK flag from
                            // the imported values before the edit is committed.
                            bool ret = Check_Change(tmpRow);
                            tmpRow.EndEdit();
                            // Rows are only collected here and deleted after the loop, because
                            // deleting an added row removes it from the Rows collection, which
                            // would break the foreach enumeration.
                            excelData_delete_rows.Add(r);
                        }
                    }
                }
              
            }
            //Xóa các dòng được đánh dấu
            foreach (DataRow r in excelData_delete_rows)
                r.Delete();
        }
        /// <summary>
        /// With is_modify true, updates existing grid rows that are matched by the template's
        /// primary-key columns. With false, appends new grid rows and skips any whose id already
        /// exists. In both modes the Excel rows used are deleted and excelData is accepted
        /// afterwards, so only unused rows remain in it.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail, bool is_modify)
        {
            if (is_modify) //Nhap Excel cap nhat
            {
                string[] var = null;
                object[] var_str = null;
                string PrimaryKey = string.Empty;
                PrimaryKey = string.Empty;
                int num_field = 0;
                
                // Template rows flagged through IS_PRIMARY_FIELD plus the TEMP suffix, and having
                // an EXCEL_NAME, form the key. For example, EMPLOYEE_ID and EFFECTIVE_DATE become
                // "EMPLOYEE_ID" + CONTROL + "EFFECTIVE_DATE", and num_field becomes 2.
                foreach (DataRow row1 in dm_template_detail.Rows)
                    if (Convert.ToBoolean(row1["IS_PRIMARY_FIELD" + C_Base_Properties.SUFFIX.TEMP]))
                        if (!row1["EXCEL_NAME"].ToString().Equals(string.Empty))
                        {
                            num_field++;
                            if (PrimaryKey.Equals(string.Empty))
                                PrimaryKey = row1["EXCEL_NAME"].ToString();
                            else
                               PrimaryKey = string.Concat(PrimaryKey, C_Base_Properties.SEPERATE_CHARATER.CONTROL, row1["EXCEL_NAME"].ToString());
                        }

                DataColumn[] dtprmary = new DataColumn[num_field];
                var_str = new object[num_field];
                // Splitting on the first character of CONTROL turns the joined key string back
                // into column names, in the same order as dtprmary.
                var = PrimaryKey.Split(new char[] { C_Base_Properties.SEPERATE_CHARATER.CONTROL[0] });
                int var_num = 0;
                while (var_num < var.Length)
                {
                    dtprmary[var_num] = DataTable.Columns[var[var_num]];
                    var_num += 1;
                }
                List<DataRow> excelData_delete_rows = new List<DataRow>();

                // Rows.Find below uses DataTable's current primary key, because the key assembled
                // from the template is applied only after this loop.
                foreach (DataRow r in excelData.Rows)
                {
                    if (IsValidExcelData(r, dm_template_detail))
                    {
                        int var_num1 = 0;
                        while (var_num1 < var.Length)
                        {
                            // If any key column is missing from the sheet, the method returns at
                            // once. No rows are deleted from excelData, and DataTable's primary
                            // key is left unchanged.
                            if (excelData.Columns.IndexOf(var[var_num1]) < 0)
                                return;
                            var_str[var_num1] = r[var[var_num1]];
                            var_num1 += 1;
                        }
                        DataRow drv = DataTable.Rows.Find(var_str);
                        if (drv != null)
                        {
                            foreach (DataColumn col in excelData.Columns)
                            {
                                if (DataTable.Columns.IndexOf(col.ColumnName) >= 0)
                                {
                                    // Key columns are never overwritten, so a match can only
                                    // change the non-key values of the row it found.
                                    if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(col.ColumnName, PrimaryKey))
                                    {
                                        // String columns other than EXPR1 and EXPR4 receive the
                                        // trimmed text directly. All other columns, EXPR1 and
                                        // EXPR4 included, are written into their TEMP-suffixed
                                        // twin if one exists, which is the value that Check_Change
                                        // compares against.
                                        if ((DataTable.Columns[col.ColumnName].DataType == Type.GetType("System.String")))
                                        {
                                            if ((DataTable.Columns[col.ColumnName].ToString() != "EXPR1")
                                                && (DataTable.Columns[col.ColumnName].ToString() != "EXPR4"))
                                            {
                                                drv[col.ColumnName] = (r[col.ColumnName]).ToString().Trim();
                                                continue;
                                            }
                                        }
                                        if (drv.Table.Columns.Contains(string.Concat(col.ColumnName, C_Base_Properties.SUFFIX.TEMP)))
                                            drv[string.Concat(col.ColumnName, C_Base_Properties.SUFFIX.TEMP)] = r[col.ColumnName];
                                    }
                                }
                            }

                            bool ret = Check_Change(drv);
                            drv.EndEdit();

                            excelData_delete_rows.Add(r);

                        }
                    }
                }
                foreach (DataRow r in excelData_delete_rows)
                    r.Delete();
                // AcceptChanges turns the deleted Excel rows into real removals, so a caller sees
                // only the rows that were not imported.
                excelData.AcceptChanges();
                DataTable.PrimaryKey = dtprmary;
            }
            else  //Nhap Excel
            {
                // The current key is saved because, for the duration of the import, lookups have
                // to run on IdField.
                DataColumn[] sav_primary_key = (DataColumn[])DataTable.PrimaryKey;
                DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[IdField] };
                List<DataRow> excelData_delete_rows = new List<DataRow>();

                foreach (DataRow r in excelData.Rows)
                {
                    if (IsValidExcelData(r, dm_template_detail))
                    {
                        // master
                        if (excelData.Columns.IndexOf(IdField) >= 0)
                        {
                            // String ids are compared upper-cased and trimmed, so " ab1 " in Excel
                            // finds an existing "AB1", and such rows are not added again.
                            if (DataTable.Rows.Find(IdFieldType == DbType.String ? (object)r[IdField].ToString().ToUpper().Trim() : r[IdField]) == null)
                            {
                                DataRow drv = AddNew();
                                foreach (DataColumn col in excelData.Columns)
                                {
                                    if (DataTable.Columns.IndexOf(col.ColumnName) >= 0)
                                    {
                                        if ((DataTable.Columns[col.ColumnName].DataType == Type.GetType("System.String")))
                                        {
                                            drv[col.ColumnName] = r[col.ColumnName].ToString().Trim();
                                        }
                                        else
                                        {
                                            drv[col.ColumnName] = r[col.ColumnName];
                                        }
                                    }
                                }
                                // The stored id is normalized the same way, so later imports and
                                // lookups match it.
                                if (IdFieldType == DbType.String)
                                {
                                    drv[IdField] = drv[IdField].ToString().ToUpper().Trim();
                                }

                                drv.EndEdit();
                                excelData_delete_rows.Add(r);
                            }
                        }
                        else
                        {
                            // Without an IdField column there is nothing to check for duplicates,
                            // so every valid Excel row becomes a new grid row.
                            DataRow drv = AddNew();
                            foreach (DataColumn col in excelData.Columns)
                            {
                                if (DataTable.Columns.IndexOf(col.ColumnName) >= 0)
                                {
                                    if ((DataTable.Columns[col.ColumnName].DataType == Type.GetType("System.String")))
                                    {
                                        drv[col.ColumnName] = r[col.ColumnName].ToString().Trim();
                                    }
                                    else
                                    {
                                        drv[col.ColumnName] = r[col.ColumnName];
                                    }
                                }
                            }
                            drv.EndEdit();
                            excelData_delete_rows.Add(r);
                        }
                    }
                }

                //duyet va xoa cac dong da duoc import
                foreach (DataRow r in excelData_delete_rows)
                    r.Delete();
                excelData.AcceptChanges();
                // Restores the key saved at the start, so LoadData and other lookups by
                // EMPLOYEE_ID keep working.
                DataTable.PrimaryKey = sav_primary_key;
            }
        }

        /// <summary>
        /// Saves the flagged grid rows through a separate Pr_Employee_Salary_Base object. That
        /// object is keyed by employee, effective date and TypeData, and a grid row either updates
        /// its match there or creates a new record. Nothing is written when no row qualifies.
        /// GARRERIAException goes to ProcessException, and other exceptions propagate.
        /// </summary>
        public void InsertUpdateData()
        {
            try
            {
                if ((DataTable.Rows.Count > 0))
                {
                    #region style 2
                    // Constructed with isempty true, then given TypeData and the Date_exp bound
                    // before LoadData runs, so the load sees both values.
                    Pr_Employee_Salary_Base pr_salary = new Pr_Employee_Salary_Base(this.GARRERIAMain, true);
                    pr_salary.TypeData = TypeData;
                    pr_salary.Max_Eff_date = m_datexp;
                    pr_salary.LoadData();

                    DataRow r;
                    DataRow r1;
                    int count = 0;
                    IEnumerator myEnum1 = DataTable.Rows.GetEnumerator();
                    while (myEnum1.MoveNext())
                    {
                        DataRow r2 = (DataRow)myEnum1.Current;
                        if (r2.RowState != DataRowState.Deleted)
                        {
                            if (r2["EXPR_CHECK"] != null)
                            {
                                if (Convert.ToBoolean(r2["EXPR_CHECK"]))
                                {
                                    //Điều kiện
                                    if (r2["EFFECTIVE_DATE"] != null)
                                    {
                                        // A row qualifies only when EXPR_CHECK is true and
                                        // EFFECTIVE_DATE is non-empty, which is the same filter
                                        // Count_Selects applies.
                                        if (r2["EFFECTIVE_DATE"].ToString().Length > 0)
                                        {
                                            // Find with three values needs pr_salary's primary key
                                            // to consist of EMPLOYEE_ID, EFFECTIVE_DATE and
                                            // TYPE_DATA in exactly this order.
                                            r = pr_salary.DataTable.Rows.Find(new object[] { r2["EMPLOYEE_ID"], r2["EFFECTIVE_DATE"], TypeData});
                                            count++;
                                            if (r == null)
                                            {
                                                // For a new record, the three key values are set
                                                // before the payload so that the row is complete
                                                // when EndEdit is called.
                                                r1 = pr_salary.AddNew();
                                                r1["EFFECTIVE_DATE"] = r2["EFFECTIVE_DATE"];
                                                r1["TYPE_DATA"] = TypeData;

                                                r1["EMPLOYEE_ID"] = r2["EMPLOYEE_ID"];
                                                // Each configured COLUMN_NAME is taken from the
                                                // grid's TEMP-suffixed twin, meaning the edited
                                                // value, rather than from the base column.
                                                foreach (DataRow row in DataSet.Tables["PR_EMPLOYEE_SALARY_BASE"].Rows)
                                                {
                                                    r1[row["COLUMN_NAME"].ToString()] = r2[string.Concat(row["COLUMN_NAME"].ToString(), C_Base_Properties.SUFFIX.TEMP)];
                                                }
                                                r1["SALARY_BASE"] = r2["SALARY_BASE"];
                                                r1["GROUP_SALARY"] = r2["GROUP_SALARY"];
                                                r1["SALARY_POINT"] = r2["SALARY_POINT"];

                                                // Fixed mapping from grid columns to stored columns:
                                                // EXPR26-32 go to EXPR41-47, EXPR10-20 to EXPR51-61,
                                                // EXPR33-36 to EXPR37-40, EXPR22 and EXPR23 to NOTE
                                                // and NOTE_EN, EXPR24 to STATUS, and EXPR25 to
                                                // EXPR3.
                                                r1["EXPR41"] = r2["EXPR26"];
                                                r1["EXPR42"] = r2["EXPR27"];
                                                r1["EXPR43"] = r2["EXPR28"];
                                                r1["EXPR44"] = r2["EXPR29"];
                                                r1["EXPR45"] = r2["EXPR30"];
                                                r1["EXPR46"] = r2["EXPR31"];
                                                r1["EXPR47"] = r2["EXPR32"];
                                                
                                                r1["EXPR51"] = r2["EXPR10"];
                                                r1["EXPR52"] = r2["EXPR11"];
                                                r1["EXPR53"] = r2["EXPR12"];
                                                r1["EXPR54"] = r2["EXPR13"];
                                                r1["EXPR55"] = r2["EXPR14"];
                                                r1["EXPR56"] = r2["EXPR15"];
                                                r1["EXPR57"] = r2["EXPR16"];
                                                r1["EXPR58"] = r2["EXPR17"];
                                                r1["EXPR59"] = r2["EXPR18"];
                                                r1["EXPR60"] = r2["EXPR19"];
                                                r1["EXPR61"] = r2["EXPR20"];
                                               
                                                r1["EXPR37"] = r2["EXPR33"];
                                                r1["EXPR38"] = r2["EXPR34"];
                                                r1["EXPR39"] = r2["EXPR35"];
                                                r1["EXPR40"] = r2["EXPR36"];

                                                r1["NOTE"] = r2["EXPR22"];
                                                r1["NOTE_EN"] = r2["EXPR23"];

                                                r1["STATUS"] = r2["EXPR24"];
                                                r1["EXPR3"] = r2["EXPR25"];

                                                r1.EndEdit();
                                            }
                                            else
                                            {
                                                // The existing record receives the same payload as
                                                // the add branch, while its key columns stay
                                                // untouched.
                                                foreach (DataRow row in DataSet.Tables["PR_EMPLOYEE_SALARY_BASE"].Rows)
                                                {
                                                    r[row["COLUMN_NAME"].ToString()] = r2[string.Concat(row["COLUMN_NAME"].ToString(), C_Base_Properties.SUFFIX.TEMP)];
                                                }
                                                r["SALARY_BASE"] = r2["SALARY_BASE"];
                                                r["GROUP_SALARY"] = r2["GROUP_SALARY"];
                                                r["SALARY_POINT"] = r2["SALARY_POINT"];

                                                r["EXPR41"] = r2["EXPR26"];
                                                r["EXPR42"] = r2["EXPR27"];
                                                r["EXPR43"] = r2["EXPR28"];
                                                r["EXPR44"] = r2["EXPR29"];
                                                r["EXPR45"] = r2["EXPR30"];
                                                r["EXPR46"] = r2["EXPR31"];
                                                r["EXPR47"] = r2["EXPR32"];
                                                
                                                r["EXPR51"] = r2["EXPR10"];
                                                r["EXPR52"] = r2["EXPR11"];
                                                r["EXPR53"] = r2["EXPR12"];
                                                r["EXPR54"] = r2["EXPR13"];
                                                r["EXPR55"] = r2["EXPR14"];
                                                r["EXPR56"] = r2["EXPR15"];
                                                r["EXPR57"] = r2["EXPR16"];
                                                r["EXPR58"] = r2["EXPR17"];
                                                r["EXPR59"] = r2["EXPR18"];
                                                r["EXPR60"] = r2["EXPR19"];
                                                r["EXPR61"] = r2["EXPR20"];

                                                r["EXPR37"] = r2["EXPR33"];
                                                r["EXPR38"] = r2["EXPR34"];
                                                r["EXPR39"] = r2["EXPR35"];
                                                r["EXPR40"] = r2["EXPR36"];

                                                r["NOTE"] = r2["EXPR22"];
                                                r["NOTE_EN"] = r2["EXPR23"];

                                                r["STATUS"] = r2["EXPR24"];
                                                r["EXPR3"] = r2["EXPR25"];

                                                r.EndEdit();
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                    // count includes every qualifying row whether it was added or updated, so the
                    // save call is skipped only when no row passed the filter.
                    if (count > 0)
                    {
                        pr_salary.UpdateData();
                    }
                    #endregion
                }
            }
            catch (GARRERIAException exception)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Moves every non-deleted row to the given effective date and sets its expiration that
        /// many NUMM_SALARY_BASE months later. For example, 12 months gives an expiration exactly
        /// one year later. A count of 0 makes the expiration equal the effective date, unlike
        /// UpdateDate_Expiration, which skips zero.
        /// </summary>
        public void UpdateDate_Effective(DateTime effective_date)
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // Cap nhat lại ngay hiệu lực vào đây
                    row["EFFECTIVE_DATE"] = effective_date;
                    // Update ngày hết hạn
                    int month = System.Convert.ToInt32(row["NUMM_SALARY_BASE"]);
                    // DateTime.AddMonths clamps to the last valid day of the month, so the 31st
                    // plus one month lands on the 30th when the target month has 30 days.
                    row["EXPIRATION_DATE"] = effective_date.AddMonths(month);                    
                    row.EndEdit();
                }
            }
        }
        /// <summary>
        /// Recomputes the expiration of one row from its own EFFECTIVE_DATE. It changes nothing
        /// when the month count is 0 or negative, which leaves any manually entered expiration in
        /// place.
        /// </summary>
        public void UpdateDate_Expiration(DataRow row)
        {
            if (row.RowState != DataRowState.Deleted)
            {
                int month = System.Convert.ToInt32(row["NUMM_SALARY_BASE"]);
                if (month > 0)
                {
                    row["EXPIRATION_DATE"] = ((DateTime)System.Convert.ToDateTime(row["EFFECTIVE_DATE"])).AddMonths(month);
                    row.EndEdit();
                }
            }
        }
        /// <summary>
        /// Refreshes the lookup display columns for the row's salary group and salary point. It
        /// then compares each configured COLUMN_NAME with its TEMP-suffixed twin as decimals, and
        /// sets EXPR_CHECK to C_TRUE at the first difference or to C_FALSE if none differ. Callers
        /// run it after writing imported or edited values.
        /// </summary>
        public bool Check_Change(DataRow row)
        {
            if (row.Table.Columns.Contains("GROUP_SALARY"))
            {
                if (!(row["GROUP_SALARY"].ToString()).Equals(string.Empty))
                {
                    string Group_salary_name = string.Empty;
                    string Group_salary_number = string.Empty;
                    string Group_salary_max = string.Empty;
                    string Group_salary_factor = string.Empty;
                    DataTable ds = DataSet.Tables["PR_DM_GROUP_SALARY"];
                    // Resolves the group against the PR_DM_GROUP_SALARY table loaded by
                    // LoadOtherDm(tablename). The name goes to GROUP_SALARY_EDIT, and the number,
                    // max and factor returned as out values go to EXPR4, EXPR5 and EXPR6.
                    Group_salary_name = GARRERIA.HRMBusiness.HR.Dm_Group_Salary.Get_Group_Salary_Name(ds, (row["GROUP_SALARY"]).ToString()
                                            , out Group_salary_number, out Group_salary_max, out Group_salary_factor);
                    row["GROUP_SALARY_EDIT"] = Group_salary_name;
                    row["EXPR4"] = Group_salary_number;
                    row["EXPR5"] = Group_salary_max;
                    row["EXPR6"] = Group_salary_factor;
                }
            }
            if (row.Table.Columns.Contains("SALARY_POINT")) 
            {
                if (!((row["SALARY_POINT"]).ToString()).Equals(string.Empty))
                {
                    if (row.Table.Columns.Contains("GROUP_SALARY"))
                    {
                        // The salary-point lookup needs the group as well as the point, and it
                        // uses the row's effective date, so a point is resolved against the group
                        // values in force on that date.
                        if (!(row["GROUP_SALARY"]).ToString().Equals(""))
                        {
                            string step_id = row["SALARY_POINT"].ToString();
                            DateTime effective_date = System.Convert.ToDateTime(row["EFFECTIVE_DATE"]);
                            string group_salary_id = row["GROUP_SALARY"].ToString();
                            DataRow r;
                            r = GARRERIA.HRMBusiness.HR.Dm_Hr_Group_Salary.Get_Salary_Point(GARRERIAMain, group_salary_id, effective_date, step_id);
                            if (r != null)
                            {
                                // The matched step supplies four values: SALARY_POINT_NUMBER,
                                // STEP_FACTOR, ORDERNO and COEFFICIENT. All are converted to
                                // decimal and written into the row. When no step matches, the
                                // previous values stay unchanged.
                                row["SALARY_POINT_EDIT"] = System.Convert.ToDecimal(r["SALARY_POINT_NUMBER"]);                               
                                row["EXPR7"] = System.Convert.ToDecimal(r["STEP_FACTOR"]);
                                row["EXPR8"] = System.Convert.ToDecimal(r["ORDERNO"]);                               
                                row["EXPR3"] = System.Convert.ToDecimal(r["COEFFICIENT"]);
                            }
                        }
                    }
                }
            }
            foreach (DataRow r in DataSet.Tables["PR_EMPLOYEE_SALARY_BASE"].Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        // For example, a configured column holding 100 while its TEMP twin holds
                        // 120 marks the row and returns at once, without checking the remaining
                        // columns.
                        if (Convert.ToDecimal(row[r["COLUMN_NAME"].ToString()]) != Convert.ToDecimal(row[string.Concat(r["COLUMN_NAME"].ToString(), C_Base_Properties.SUFFIX.TEMP)]))
                        {
                            row["EXPR_CHECK"] = C_Base_Properties.VALUES.C_TRUE;
                            row.EndEdit();
                            return C_Base_Properties.VALUES.C_TRUE != 0;
                        }
                    }
                }
            }
            row["EXPR_CHECK"] = C_Base_Properties.VALUES.C_FALSE;
            row.EndEdit();
            return C_Base_Properties.VALUES.C_FALSE != 0;
        }
        /// <summary>
        /// Counts the flagged rows that have an effective date, using the same filter as
        /// InsertUpdateData. Through the ref parameters it returns each selected id and name
        /// wrapped as CONTROL + value + SPLIT. For example, E1 and E2 give CONTROL E1 SPLIT CONTROL
        /// E2 SPLIT. Both strings are reset first, so earlier contents never carry over.
        /// </summary>
        public int Count_Selects(ref string list_employee_id, ref string list_employee_name)
        {
            list_employee_id = string.Empty;
            list_employee_name = string.Empty;
            int brow = 0;
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {

                    if (Convert.ToBoolean(row["EXPR_CHECK"]))
                        if (row["EFFECTIVE_DATE"] != null)
                            if (row["EFFECTIVE_DATE"].ToString().Length > 0)
                            {
                                list_employee_id = string.Concat(list_employee_id, C_Base_Properties.SEPERATE_CHARATER.CONTROL, row["EMPLOYEE_ID"].ToString(),
                                                                 C_Base_Properties.SEPERATE_CHARATER.SPLIT);
                                list_employee_name = string.Concat(list_employee_name, C_Base_Properties.SEPERATE_CHARATER.CONTROL, row["EMPLOYEE_NAME"].ToString(),
                                                                   C_Base_Properties.SEPERATE_CHARATER.SPLIT);
                                brow++;
                            }
                }
            }
            return brow;
        }

        /// <summary>
        /// Runs the base rules first, then requires a non-empty EMPLOYEE_ID, EFFECTIVE_DATE and
        /// EXPIRATION_DATE on each non-deleted row. It throws BUSINESS_RULE_MSG_100 for the first
        /// field that fails. A DataRow indexer returns DBNull rather than null, and
        /// DBNull.ToString() is empty, so the emptiness test is what catches missing values.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // count is the 1-based position reported in the error message, and the third row, for
            // example, reports 3.
            int count = 1;
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (row["EMPLOYEE_ID"] != null)
                    {
                        if (row["EMPLOYEE_ID"].ToString().Trim().Equals(string.Empty))
                        {
                            throw new GARRERIAException(null, "BUSINESS_RULE_MSG_100", TableName, "EMPLOYEE_ID", count);                            
                        }
                    }
                    if (row["EFFECTIVE_DATE"] != null)
                    {
                        if (row["EFFECTIVE_DATE"].ToString().Trim().Equals(string.Empty))
                        {
                            throw new GARRERIAException(null, "BUSINESS_RULE_MSG_100", TableName, "EFFECTIVE_DATE", count);
                        }
                    }
                    if (row["EXPIRATION_DATE"] != null)
                    {
                        if (row["EXPIRATION_DATE"].ToString().Trim().Equals(string.Empty))
                        {
                            throw new GARRERIAException(null, "BUSINESS_RULE_MSG_100", TableName, "EXPIRATION_DATE", count);
                        }
                    }
                }
                // count also advances for deleted rows, so the reported number matches the row's
                // place in DataTable.Rows plus one rather than its place among visible rows.
                count++;
            }
        }
        #endregion
    }
}
