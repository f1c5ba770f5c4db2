/*
 * Manages the Pr_Data_Config rows of one form in the DataTable that ObjectBase holds; judging by
 * LoadUpdateConfigGrid, each row gives one grid column's index, visibility, width, summaries,
 * alignment, format and formula. LoadEmptyData makes FormName, TableName and TimeKeeping_Type the
 * table's key, and LoadData and Copy_Config find rows by that key. LoadData reads the stored rows
 * for FormName. When the table comes back empty, it seeds rows and fills their settings through
 * Copy_Config from a form picked using Day_Start and Day_End. ImportData and Replace_Column change
 * rows only in memory, while Save_SARating writes rating rows straight to the database.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Data_Config : ObjectBase
    {

        #region Definition
        /// <summary>
        /// Scopes every Pr_Data_Config read to one form; while it is empty, LoadData returns at
        /// once and reads nothing.
        /// </summary>
        private string mFormName = string.Empty;
        /// <summary>
        /// Sent as template_id when LoadData reads the template detail rows; if it is empty, that
        /// read is skipped.
        /// </summary>
        private string mTimeKeeping_Type = string.Empty;
        /// <summary>
        /// Day_Start and Day_End start as today and are only read by Copy_Config, which passes them
        /// with FormName to pick the form to copy settings from.
        /// </summary>
        private DateTime mDay_Start = DateTime.Today;
        private DateTime mDay_End = DateTime.Today;
        /// <summary>
        /// Sent as the SYS_Resource parameter in the Pr_Data_Config queries and in the rating
        /// delete and insert, so rows stored under another resource value are neither read nor
        /// replaced. LoadEmptyData switches it to US_RESOURCE when the language is EN.
        /// </summary>
        public string sys_resource = DictionaryResource.EN_RESOURCE;
        #endregion
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the Pr_Data_Config class.
        /// </summary>
        /// <param name="ftsmain">The ftsmain.</param>
        public Pr_Data_Config(GARRERIAMain ftsmain, string form_name, string timekeeping_type) : base(ftsmain, "Pr_Data_Config")
		{
            // Both values are set before LoadData runs, because LoadData returns early on an empty
            // FormName and checks TimeKeeping_Type to decide whether to read template rows.
            this.FormName = form_name;
            this.TimeKeeping_Type = timekeeping_type;
			this.LoadData();
			this.LoadFields();
		}
		/// <summary>
		/// Passing true skips the database read and builds only the field metadata.
		/// </summary>
		public Pr_Data_Config(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Pr_Data_Config")
		{
			if (!isempty)
				this.LoadData();
			this.LoadFields();
		}

		/// <summary>
		/// Wraps a DataSet the caller has already filled, so nothing is read from the database
		/// here.
		/// </summary>
		public Pr_Data_Config(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Pr_Data_Config")
		{
			this.LoadFields();
		}

		/// <summary>
		/// Same as the DataSet constructor, but names the table that the base class should use.
		/// </summary>
		public Pr_Data_Config(GARRERIAMain ftsmain, DataSet ds, string tablename)
			: base(ftsmain, ds, tablename, "Pr_Data_Config")
		{
			this.LoadFields();
		}

		#endregion
		#region Properties
		public string FormName
		{
			get { return this.mFormName; }
			set { this.mFormName = value; }
		}
		public string TimeKeeping_Type
		{
			get { return mTimeKeeping_Type; }
			set { this.mTimeKeeping_Type = value; }
		}
        public DateTime Day_Start
        {
            get { return mDay_Start; }
            set { this.mDay_Start = value; }
        }
        public DateTime Day_End
        {
            get { return mDay_End; }
            set { this.mDay_End = value; }
        }
        #endregion
        #region Methods
        public override void LoadFields()
		{
			// A new list is made on each call, so calling LoadFields again replaces the metadata
			// instead of adding duplicate entries.
			this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Data_Config_id", DbType.Int32, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FormName", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TableName", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TimeKeeping_Type", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column_name", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "column_index", DbType.Int32));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "read_only", DbType.Boolean, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "show_grid", DbType.Boolean, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "width", DbType.Int32));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "summary", DbType.Boolean, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "summary_total", DbType.Boolean, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "summary_group", DbType.Boolean, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fixed_col", DbType.Boolean, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "alignment", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "format", DbType.String));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "formula", DbType.String));
			// The id column is named here, while every other listed column is left off
			// ExcludedFieldList.
			this.ExcludedFieldList = "Pr_Data_Config_id";
        }
		public override void LoadData()
		{
            try
            {
                // An empty form name leaves every table in the DataSet as it was.
                if (FormName.Length == 0)
                {
                    return;
                }
                // The first read goes into the side table Pr_Data_Config_Source, whose rows are
                // later compared against the main table or copied into it. It is cleared first, so
                // a reload does not stack rows.
                string sql = string.Concat(
                    "SELECT * ",
                     "FROM Pr_Data_Config (NOLOCK) ",
                    "WHERE SYS_Resource = @SYS_Resource");
                sql += " AND FormName = @FormName";
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "SYS_Resource", DbType.String, this.sys_resource);
				this.GARRERIAMain.DbMain.AddInParameter(cmd, "FormName", DbType.String, this.FormName);
                if (this.DataSet.Tables["Pr_Data_Config_Source"] != null)
                {
                    this.DataSet.Tables["Pr_Data_Config_Source"].Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "Pr_Data_Config_Source");

                // The same filter is read a second time, now into the main table. The table is
                // cleared first so that old rows do not mix with the new ones.
                string sql1 = string.Concat(
                    "SELECT * ",
                    "FROM Pr_Data_Config (NOLOCK) ",
                    "WHERE SYS_Resource = @SYS_Resource");
                sql1 += " AND FormName = @FormName";
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql1);
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "SYS_Resource", DbType.String, this.sys_resource);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "FormName", DbType.String, this.FormName);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

                // The table is fetched again because LoadDataSet may have created it during this
                // call.
                this.DataTable = this.DataSet.Tables[this.TableName];

                //Tạo trước cột
                if (TimeKeeping_Type.Length > 0)
                {
                    // The template rows come back in Sort_Order order into Tmp_dm_template_detail,
                    // which is cleared first when it already exists.
                    sql = string.Concat("SELECT * ",
                        "FROM preview_report_template_detail ",
                        "WHERE template_id = @template_id ORDER BY Sort_Order");
                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "template_id", DbType.String, TimeKeeping_Type);
                    if (this.DataSet.Tables["Tmp_dm_template_detail"] != null) this.DataSet.Tables["Tmp_dm_template_detail"].Clear();
                    this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "Tmp_dm_template_detail");
                    // One extra row is added after the template rows. Its mapping_type is the
                    // resource text PR_TIME_KEEPING.TIMEKEEPING_TYPE, its width is 0, and its
                    // other listed columns are empty strings. Each of those columns must exist in
                    // the loaded result, or the indexer throws ArgumentException.
                    DataRow new_row = this.DataSet.Tables["Tmp_dm_template_detail"].NewRow();
                    new_row["column_name"] = "";
                    new_row["mapping_type"] = this.GARRERIAMain.ResourceManager.GetString("PR_TIME_KEEPING.TIMEKEEPING_TYPE");
                    new_row["mapping"] = "";
                    new_row["value_type"] = "";
                    new_row["value"] = "";
                    new_row["column_type"] = "";
                    new_row["width"] = 0;
                    new_row["format"] = "";

                    this.DataSet.Tables["Tmp_dm_template_detail"].Rows.Add(new_row);
                }

                // If the main table is empty, each source row becomes a new row that carries only
                // the seven columns copied below. Copy_Config then fills in the remaining settings
                // for rows whose key it finds.
                if (this.DataTable.Rows.Count == 0)
                {
                    foreach (DataRow configData in this.DataSet.Tables["Pr_Data_Config_Source"].Rows)
                    {
                        DataRow newData = this.AddNew();
                        newData["FormName"] = configData["FormName"];
                        newData["TableName"] = configData["TableName"];
                        newData["TimeKeeping_Type"] = configData["TimeKeeping_Type"];
                        newData["formula"] = configData["formula"];
                        newData["column_index"] = configData["column_index"];
                        newData["read_only"] = configData["read_only"];
                        newData["show_grid"] = configData["show_grid"];
                        newData.EndEdit();
                    }
                    // The text that Copy_Config returns is kept here but not checked, so a copy
                    // failure does not stop LoadData.
                    string m = this.Copy_Config(string.Empty);
                }
                else
                {
                    // Otherwise only source rows whose trimmed key is missing are added, and
                    // existing rows keep their values. For example, with (F, T1, K) already
                    // present, a source row (F, T1, K) is skipped and (F, T2, K) is added.
                    // Rows.Find needs the primary key that LoadEmptyData sets; without one it
                    // throws MissingPrimaryKeyException.
                    foreach (DataRow source in this.DataSet.Tables["Pr_Data_Config_Source"].Rows)
                    {
                        if (this.DataTable.Rows.Find(new object[3]
                        {
                            source["FormName"].ToString().Trim(),
                            source["TableName"].ToString().Trim(),
                            source["TimeKeeping_Type"].ToString().Trim()
                        })
                            == null)
                        {
                            DataRow newData = this.AddNew();
                            newData["formula"] = source["formula"];
                            newData["FormName"] = source["FormName"];
                            newData["TableName"] = source["TableName"];
                            newData["TimeKeeping_Type"] = source["TimeKeeping_Type"];
                            newData["column_index"] = source["column_index"];
                            newData["read_only"] = source["read_only"];
                            newData["show_grid"] = source["show_grid"];
                            newData.EndEdit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and then thrown again, so the caller sees it. Tables filled
                // before the failure keep whatever they loaded.
                ExceptionManager.SaveLogError("LoadData", ex);
                throw;
            }
		}
		public override void LoadDataByID(object idvalue)
		{
            try
            {
                // Only the id column is selected, so the table loaded here holds that single
                // column for the matching row, or no row at all.
                string sql = string.Concat(
                    "SELECT Pr_Data_Config_id ",
					"FROM Pr_Data_Config ",
                     "WHERE SYS_Resource = @SYS_Resource AND Pr_Data_Config_id = @Pr_Data_Config_id");
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "SYS_Resource", DbType.String, this.sys_resource);
                // The id is sent as Int32, so idvalue must convert to an integer.
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "Pr_Data_Config_id", DbType.Int32, idvalue);
                // Old rows are cleared so that only the requested id remains after the load.
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("LoadDataByID", ex);
                throw;
            }
        }

        public override void LoadEmptyData()
        {
            try
            {
                // The resource value is switched before the query, so this read and every later
                // one use US_RESOURCE when the language is EN.
                if (this.GARRERIAMain.Language == GARRERIA.Base.Systems.Language.EN)
                {
                    this.sys_resource = DictionaryResource.US_RESOURCE;
                }
                // This read brings in the table's column layout; the filter admits only rows whose
                // id is below zero.
                string sql = string.Concat("SELECT * ",
                    "FROM Pr_Data_Config (NOLOCK) ",
                    "WHERE SYS_Resource = @SYS_Resource AND Pr_Data_Config_id < 0");
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "SYS_Resource", DbType.String, this.sys_resource);
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
                // This three-column key is what Rows.Find in LoadData and Copy_Config searches on.
                // Setting it throws if any loaded rows repeat a key or hold nulls in those
                // columns.
                this.DataTable.PrimaryKey = new DataColumn[3]
                {
                this.DataTable.Columns["FormName"],
                this.DataTable.Columns["TableName"],
                this.DataTable.Columns["TimeKeeping_Type"]
                };
                // LoadOtherDm is empty in this class, so this call does nothing here.
                this.LoadOtherDm();
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("LoadEmptyData", ex);
                throw;
            }
        }

        public override void LoadOtherDm()
        {
        }
        public override void SetRole()
        {
            // The flag chooses which permission scheme is used, and so which of the two function
            // constants is assigned.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_DATA_CONFIG;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.PR_DATA_CONFIG;
            }
        }
        /// <summary>
        /// Rejects the first row that is not deleted and has a blank FormName or TimeKeeping_Type.
        /// rowNumber is the 1-based position among rows that are not deleted, so deleted rows do not
        /// shift the reported row number.
        /// </summary>
        public override void CheckBusinessRules()
        {
            // The base rules run first, so their errors come before the blank-field checks below.
            base.CheckBusinessRules();
            int rowNumber = 1;
            foreach (DataRow mRow in this.DataTable.Rows)
            {
                if (mRow.RowState != DataRowState.Deleted)
                {
                    if (mRow["FormName"].ToString().Trim() == "")
                    {
                        throw new GARRERIAException(null, "msg_err_invalid_value", this.TableName, "FormName", rowNumber);
                    }
                    else if (mRow["TimeKeeping_Type"].ToString().Trim() == "")
                    {
                        // FormName is checked before TimeKeeping_Type, so a row with both blank
                        // reports FormName.
                        throw new GARRERIAException(null, "msg_err_invalid_value", this.TableName, "TimeKeeping_Type", rowNumber);
                    }
                    rowNumber += 1;
                }
            }
        }
        /// <summary>
        /// Finds the first row that is not deleted and whose column_name exactly equals the
        /// argument (same case, no trimming), and returns that row's mapping value. For example,
        /// rows ("A", "X") and ("A", "Y") give "X" for "A". If nothing matches, it returns an empty
        /// string.
        /// </summary>
        public string GetColumnMappingHTKK(string columnmapping)
        {
            foreach (DataRow row_import in this.DataTable.Rows)
            {
                {
                    if (row_import.RowState != DataRowState.Deleted)
                    {
                        if (columnmapping == row_import["column_name"].ToString())
                        {
                            return row_import["mapping"].ToString();
                        }
                    }
                }
            }
            return string.Empty;
        }

        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            // The current key is saved so that the finally block can restore it, even when an
            // exception other than GARRERIAException escapes.
            DataColumn[] pk_cols = this.DataTable.PrimaryKey;
            try
            {
                // The key is narrowed to two columns for the lookup and restored at the end. Only
                // GARRERIAException is caught here.
                this.DataTable.PrimaryKey = new DataColumn[2]
                {
                this.DataTable.Columns["TableName"],
                this.DataTable.Columns["TimeKeeping_Type"]
                };
                List<DataRow> mDelRows = new List<DataRow>();
                foreach (DataRow row_import_tmp in excelData.Rows)
                {
                    DataRow row_import = row_import_tmp;
                    // Rows that fail IsValidExcelData are left in excelData untouched.
                    if (this.IsValidExcelData(row_import, dm_template_detail))
                    {
                        // This is checked for every row; if the sheet has no TimeKeeping_Type
                        // column, no row is applied.
                        if (excelData.Columns.IndexOf("TimeKeeping_Type") >= 0)
                        {
                            // Only rows whose TableName is the literal "Pr_Data_Config" can match.
                            // The sheet's TimeKeeping_Type value picks the row, and the sheet's
                            // FormName plays no part in the lookup.
                            DataRow mRow = this.DataTable.Rows.Find(new object[]
                            {
                            "Pr_Data_Config",
                            row_import["TimeKeeping_Type"]
                            });
                            if (mRow != null)
                            {
                                foreach (DataColumn column in excelData.Columns)
                                {
                                    DataColumn col = column;
                                    // Only columns present in both tables are copied. TableName is
                                    // skipped in any letter case, so the key column used for the
                                    // lookup never changes.
                                    if (this.DataTable.Columns.IndexOf(col.ColumnName) >= 0)
                                    {
                                        if (col.ColumnName.ToLower() != "tablename")
                                        {
                                            if (col.ColumnName == "Pr_Data_Config_id")
                                            {
                                                // An existing id is overwritten only when its text
                                                // starts with TEMPID or Pr_Data_Config; any other id
                                                // keeps its value.
                                                if (mRow["Pr_Data_Config_id"].ToString().StartsWith("TEMPID") || mRow["Pr_Data_Config_id"].ToString().StartsWith("Pr_Data_Config"))
                                                {
                                                    mRow[col.ColumnName] = row_import[col.ColumnName].ToString().Trim();
                                                }
                                            }
                                            else if (this.DataTable.Columns[col.ColumnName].DataType == System.Type.GetType("System.String"))
                                            {
                                                // String columns get trimmed text, while other
                                                // columns get the raw sheet value and rely on
                                                // DataRow conversion.
                                                mRow[col.ColumnName] = row_import[col.ColumnName].ToString().Trim();
                                            }
                                            else
                                            {
                                                mRow[col.ColumnName] = row_import[col.ColumnName];
                                            }
                                        }
                                    }
                                }
                                mRow.EndEdit();
                                // Matched sheet rows are collected and deleted only after the
                                // loop, because deleting during the foreach could change the
                                // collection being enumerated.
                                mDelRows.Add(row_import);
                            }
                        }
                    }
                }
                foreach (DataRow mDelRow in mDelRows)
                {
                    mDelRow.Delete();
                }
                // AcceptChanges removes the deleted rows for good. After the call, excelData holds
                // only the rows that were not applied, along with rows that failed validation.
                excelData.AcceptChanges();
            }
            catch (GARRERIAException ex)
            {
                ExceptionManager.SaveLogError("ImportData", ex);
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            finally
            {
                // The key is restored on every path, so later Rows.Find calls use the three-column
                // key again.
                this.DataTable.PrimaryKey = pk_cols;
            }
        }

        /// <summary>
        /// Runs the given SQL text as a query and returns its rows, keyed on column_name. On
        /// failure it returns null and puts a message code in error, which is reset to empty at the
        /// start of each call.
        /// </summary>
        public static DataTable Execute_SQl_Column(GARRERIAMain ftsmain, string sql, ref string error)
        {
            try
            {
                error = string.Empty;
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                DataTable tbl = null;
                try
                {
                    tbl = ftsmain.DbMain.LoadDataTable(cmd, "spTemp_1");
                }
                catch
                {
                    // A failed load is reported with the SQL text appended to the code, and any
                    // exception is swallowed here.
                    error = "mesg_err_loadfield" + sql;
                    return null;
                }
                try
                {
                    // Setting the key fails when the result has duplicate or null column_name
                    // values, and then the duplicate-field code is returned in place of the table.
                    tbl.PrimaryKey = new DataColumn[1] { tbl.Columns["column_name"] };
                }
                catch
                {
                    error = "mesg_err_duplicatefield";
                    return null;
                }
                return tbl;
            }
            catch (GARRERIAException ex)
            {
                // Only a GARRERIAException reaches this point; its ExceptionID becomes the error
                // value.
                error = ex.ExceptionID; ;
                ExceptionManager.SaveLogError("Executé_SQl_Column", ex);
                return null;
            }
        }
        /// <summary>
        /// Renames a column reference inside every formula and returns an empty string on success,
        /// or a message describing the first row that failed.
        /// </summary>
        public string Replace_Column(string find_col, string replace_col)
        {
            // UpdateData runs before any formula is edited.
            this.UpdateData();
            string message = string.Empty;
            int number = 1;
            foreach (DataRow update_row in this.DataTable.Rows)
            {
                if (update_row.RowState != DataRowState.Deleted)
                {
                    try
                    {
                        // Rows with an empty formula are not changed, but they still advance the
                        // row counter.
                        if (update_row["Formula"].ToString().Length > 0)
                        {
                            // The brackets are part of the search text, so only whole references
                            // change. Replacing A with C turns "[A]+[AB]" into "[C]+[AB]". The
                            // column is named "Formula" here, and the DataTable column lookup by
                            // name falls back to a case-insensitive match.
                            update_row["Formula"] = update_row["Formula"].ToString().Replace("[" + find_col + "]", "[" + replace_col + "]");
                            update_row.EndEdit();
                        }
                        number += 1;
                    }
                    catch (Exception ex)
                    {
                        // number is the failing row's 1-based position among rows that are not
                        // deleted, because it only goes up after a row succeeds.
                        message = string.Concat("Error at row: ", number.ToString(), "\r\n+Key: ", update_row["TableName"].ToString(), "\r\n+Error: ", ex.Message);
                        // RejectChanges rolls back every pending change in the table, including
                        // formulas already replaced in this call, and the loop then stops.
                        this.DataTable.RejectChanges();
                        break;
                    }
                }
            }
            return message;
        }
        /// <summary>
        /// Copies column settings from another form's stored rows onto this form's rows with the
        /// same TableName and TimeKeeping_Type, and then copies that form's rating rows. It returns
        /// an empty string on success, or the exception message on failure.
        /// </summary>
        public string Copy_Config(string form_name = "")
        {
            try
            {
                if (form_name == string.Empty)
                {
                    // With no form name given, the source form is chosen by GetNameFormSalaryNear
                    // from FormName, Day_Start and Day_End.
                    form_name = GARRERIA.Base.Utilities.Functions.GetNameFormSalaryNear(this.GARRERIAMain, FormName, Day_Start, Day_End);
                }

                string sql_copy = string.Concat("SELECT * ",
                    "FROM Pr_Data_Config (NOLOCK) ",
                    "WHERE SYS_Resource = @SYS_Resource AND FormName = @FormName");
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql_copy);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "SYS_Resource", DbType.String, this.sys_resource);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "FormName", DbType.String, form_name);
                DataTable dt_copy = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "spTemp");

                // The names listed here are passed to InList and skipped when it matches, so key
                // and id values on the target rows stay as they are.
                string except_exit_fields = "Pr_Data_Config_id,TableName,TimeKeeping_Type,FormName,SP_Get_Data_StoredProcedure";
                foreach (DataRow dt_from in dt_copy.Rows)
                {
                    // The target is looked up under this.FormName, not the source form name.
                    // Source rows with no matching target are skipped, so no rows are added here.
                    DataRow cfg_new = this.DataTable.Rows.Find(new object[]
                    {
                        this.FormName,
                        dt_from["TableName"].ToString(),
                        dt_from["TimeKeeping_Type"].ToString()
                    });
                    if (cfg_new != null)
                    {
                        foreach (DataColumn col in this.DataTable.Columns)
                        {
                            if(!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(col.ColumnName, except_exit_fields))
                            {
                                // Only columns that also exist in the source result are copied;
                                // the others keep their current values.
                                if (dt_copy.Columns.Contains(col.ColumnName))
                                {
                                    cfg_new[col.ColumnName] = dt_from[col.ColumnName];
                                }
                            }
                        }
                        cfg_new.EndEdit();
                    }
                }

                // This rating read filters on FormName only, without SYS_Resource.
                sql_copy = string.Concat("SELECT * ",
                    "FROM Pr_Data_Config_SARating (NOLOCK) ",
                    "WHERE FormName = @FormName");
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql_copy);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "FormName", DbType.String, form_name);
                DataTable dt_copy_sa = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "spTemp3");

                // Each rating row is written to the database immediately under this.FormName. A
                // failure in one row is logged inside Save_SARating and does not stop the rest.
                foreach (DataRow dt_from in dt_copy_sa.Rows)
                {
                    //Lưu với từng dòng
                    this.Save_SARating(dt_from);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("CopyConfig", ex);
                // Errors are returned as text instead of thrown, so callers must check the result
                // to notice a failure.
                return ex.Message;
            }
            return string.Empty;
        }
        /// <summary>
        /// Upserts one rating row for FormName by deleting any existing row with the same rating
        /// and type and then inserting it. The insert always runs after the delete.
        /// Errors are logged and not rethrown, so Copy_Config carries on with the next row.
        /// </summary>
        private void Save_SARating(DataRow dt_from)
        {
            try
            {
                string sql = string.Concat(
                    "DELETE FROM Pr_Data_Config_SARating",
                    " WHERE SYS_Resource = @SYS_Resource",
                    " AND FormName = @FormName",
                    " AND AbsRating = @AbsRating",
                    " AND AbsRating_Type = @AbsRating_Type");
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "SYS_Resource", DbType.String, this.sys_resource);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "FormName", DbType.String, FormName);
                // The type code decides the database type of the AbsRating parameter: I2000 and
                // I1510 send Int32, I0501 sends Int16, and any other code sends the value as a
                // string.
                string type = dt_from["AbsRating_Type"].ToString();
                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(type, "I2000,I1510"))
                {
                    // Convert throws when the value is not numeric, and Int16 throws
                    // OverflowException above 32767. Either error reaches the catch, so this row
                    // is skipped.
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "AbsRating", DbType.Int32, Convert.ToInt32(dt_from["AbsRating"]));
                }
                else if (type == "I0501")
                {
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "AbsRating", DbType.Int16, Convert.ToInt16(dt_from["AbsRating"]));
                }
                else
                {
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "AbsRating", DbType.String, dt_from["AbsRating"].ToString());
                }
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "AbsRating_Type", DbType.String, type);
                int result = this.GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                {
                    // A new key is taken for the insert.
                    decimal id = GARRERIA.Base.Utilities.Functions.GetPr_key("Pr_Data_Config_SARating", this.GARRERIAMain);
                    // The insert uses the same form, resource, rating and type values as the
                    // delete above, so any matching row is replaced by exactly one new row.
                    string sql_ins = string.Concat(
                        "INSERT INTO Pr_Data_Config_SARating (",
                        "Pr_Data_Config_SARating,SYS_Resource,",
                        "FormName,AbsRating,AbsRating_Type) ",
                        "VALUES (@Pr_Data_Config_SARating,@SYS_Resource,",
                        "@FormName,@AbsRating,@AbsRating_Type)");
                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql_ins);
                    // The key parameter is decimal because GetPr_key returns a decimal.
                    this.GARRERIAMain.DbMain.AddParameter(cmd, "Pr_Data_Config_SARating", DbType.Decimal, ParameterDirection.Input, "Pr_Data_Config_SARating", DataRowVersion.Current, id);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "SYS_Resource", DbType.String, this.sys_resource);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "FormName", DbType.String, FormName);
                    if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(type, "I2000,I1510"))
                    {
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, "AbsRating", DbType.Int32, Convert.ToInt32(dt_from["AbsRating"]));
                    }
                    else if (type == "I0501")
                    {
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, "AbsRating", DbType.Int16, Convert.ToInt16(dt_from["AbsRating"]));
                    }
                    else
                    {
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, "AbsRating", DbType.String, dt_from["AbsRating"].ToString());
                    }
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "AbsRating_Type", DbType.String, type);
                    int result_ins = this.GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("Save_SARating", ex);
            }
        }
        #endregion
        #region "=========LUU TAM THO GRIDVIEW========"
        /// <summary>
        /// Builds grid column settings from one config row. Columns read with Convert.ToInt32 or
        /// Convert.ToBoolean must not be null, because converting DBNull throws, while the string
        /// columns become empty text when null.
        /// </summary>
        public static GARRERIAGridColumnInfo LoadUpdateConfigGrid(DataRow foundRow)
        {
            try
            {
                GARRERIA.Base.Systems.GARRERIAGridColumnInfo col_info = new GARRERIAGridColumnInfo
            (
                Convert.ToInt32(foundRow["column_index"]),
                Convert.ToBoolean(foundRow["read_only"]),
                Convert.ToBoolean(foundRow["show_grid"]),
                Convert.ToInt32(foundRow["width"]),
                Convert.ToBoolean(foundRow["summary"]),
                Convert.ToBoolean(foundRow["summary_total"]),
                Convert.ToBoolean(foundRow["summary_group"]),
                Convert.ToBoolean(foundRow["fixed_col"]),
                Convert.ToString(foundRow["alignment"]),
                Convert.ToString(foundRow["format"]),
                Convert.ToString(foundRow["formula"]));
                return col_info;
            }
            catch(Exception ex)
            {
                // Any conversion error is logged and turned into a null return, so callers must
                // check for null before using the result.
                ExceptionManager.SaveLogError("LoadUpdateConfigGrid", ex);
                return null;
            }
        }
        #endregion
    }
}
