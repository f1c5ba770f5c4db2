/*
 * Keeps the per-form column settings in table hr_time_work_config matched to the form's resource
 * rows, and edits them in memory through the ObjectBase data set. LoadEmptyData builds the empty
 * table with a (code, name2) primary key, and the Find calls in LoadData, ImportData and
 * Copy_Config depend on that key. LoadData reads the form's resource rows into dm_resource and its
 * saved config rows into the object's table, then adds a config row for each resource row that has
 * no match. When no config rows exist at all, it adds one for every resource row and calls
 * Copy_Config, which overlays values from a source form, runs direct updates on payroll and config
 * tables, and upserts resource conditions for FormName. ImportData, Replace_Column and
 * CheckBusinessRules work on the rows already in memory, and two static helpers run ad hoc SQL and
 * turn a config row into grid column settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Hr_Time_Work_Config : ObjectBase
    {
        /// <summary>
        /// Backing field for FormName; it starts empty, and LoadData returns without querying while
        /// it stays empty.
        /// </summary>
        string _form_name = "";

        /// <summary>
        /// Resource path passed to Functions.GetRes, together with a key and inline SQL text, each
        /// time a query string is built; LoadEmptyData may reassign it.
        /// </summary>
        public String sys_resource = "/resource/hrm/timekeeping/timekeeping_config";
        public Hr_Time_Work_Config(GARRERIAMain ftsmain, String form_name)
			:base(ftsmain, "hr_time_work_config")
		{
            // FormName must be set before LoadData runs, because LoadData returns at once on an
            // empty form name.
            FormName = form_name;
            LoadData();
            LoadFields();
        }

        public Hr_Time_Work_Config(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "hr_time_work_config")
        {
            // FormName is not assigned in this constructor, so LoadData finds it empty and loads
            // no rows; LoadFields runs either way.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        
        public Hr_Time_Work_Config(GARRERIAMain ftsmain, DataSet ds)
			:base(ftsmain, ds, "hr_time_work_config")
		{
            // The base receives an existing DataSet, so no query runs here; only the field list is
            // registered.
            LoadFields();
        }

        public Hr_Time_Work_Config(GARRERIAMain ftsmain, DataSet ds, string tablename)
            :base(ftsmain, ds, tablename, "hr_time_work_config")
		{
            LoadFields();
        }

		public string FormName {
			get {
                return _form_name;
			}
			set {
                _form_name = value;
			}
        }

        #region Override Functions

        /// <summary>
        /// Rebuilds the field list from scratch on every call, each entry taken from
        /// GARRERIAMain.FieldManager with its DbType; id is the only entry passed true as the
        /// fourth argument.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "form_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "name2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "type", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "priority", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "disable", DbType.Byte, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hidden", DbType.Byte, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tooltip", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "remark", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "decription2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pop_seq", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "lock", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hide", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pos_code", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_export", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "print1", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "print1_summary", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_show", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "export_function", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "export_report", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "decription", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "createby", DbType.String, false));
            ExcludedFieldList = "";
        }

        /// <summary>
        /// Loads the form's resource rows into dm_resource and its saved config rows into
        /// TableName, then makes sure every resource row has a config row, matched by code and
        /// name2. Exceptions are logged and rethrown, so callers still see them.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                if (FormName.Length == 0)
                {
                    return;
                }

                // The query text comes from Functions.GetRes with the key, sys_resource and this
                // inline SQL as arguments; the inline text also returns form_name a second time
                // under the alias description.
                string sql = Functions.GetRes("Slt_{0}_resource", sys_resource, @"
                    SELECT t.*
                          ,t.form_name description
                      FROM {0}_resource t
                     WHERE t.form_name = :form_name");

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "form_name", DbType.String, FormName);

                // Clearing dm_resource first stops rows from an earlier load piling up when
                // LoadDataSet fills the same table again.
                if (DataSet.Tables["dm_resource"] != null)
                {
                    DataSet.Tables["dm_resource"].Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "dm_resource");

                sql = Functions.GetRes("Slt_{0}_resource_config", sys_resource, @"
                    SELECT *
                        FROM {0}_resource_config t
                        WHERE t.form_name = :form_name");

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                // The config table is cleared before filling for the same reason; on a first load
                // DataTable may still be null, hence the check.
                if (DataTable != null)
                {
                    DataTable.Clear();
                }

                GARRERIAMain.DbMain.AddInParameter(cmd, "form_name", DbType.String, FormName);
               
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

                // DataTable is rebound to the filled table, since LoadDataSet fills it by name
                // inside DataSet.
                DataTable = DataSet.Tables[TableName];

                // No saved config for this form: one config row is created per resource row, then
                // Copy_Config overlays values from the default source form. Example: three
                // resource rows give three new config rows.
                if (DataTable.Rows.Count == 0)
                {
                    foreach (DataRow dr_resource in DataSet.Tables["dm_resource"].Rows)
                    {
                        DataRow foundRow = AddNew();
                        foundRow["form_name"] = dr_resource["form_name"];
                        foundRow["code"] = dr_resource["code"];
                        foundRow["name2"] = dr_resource["name2"];
                        foundRow["decription"] = dr_resource["decription"];
                        foundRow["pop_seq"] = dr_resource["pop_seq"];
                        foundRow["lock"] = dr_resource["lock"];
                        foundRow["hide"] = dr_resource["hide"];
                        foundRow.EndEdit();
                    }

                    // Copy_Config logs its own failures and returns their message instead of
                    // throwing; the returned text is held in init.
                    string init = Copy_Config();
                }
                else
                {

                    // Config rows already exist, so only resource rows missing from them get a new
                    // config row, and existing settings are left untouched.
                    foreach (DataRow dr_resource in DataSet.Tables["dm_resource"].Rows)
                    {
                        DataRowCollection foundRows = DataTable.Rows;
                        // Find searches by the table's primary key, which LoadEmptyData sets to
                        // code then name2; both values are trimmed, so a resource code with
                        // trailing spaces still matches a stored trimmed code.
                        // DataRowCollection.Find throws MissingPrimaryKeyException if the table
                        // has no primary key.
                        DataRow foundRow = foundRows.Find(new object[]
                        {
                            dr_resource["code"].ToString().Trim(),
                            dr_resource["name2"].ToString().Trim()
                        });

                        if (foundRow == null)
                        {
                            DataRow newRow = AddNew();
                            newRow["form_name"] = dr_resource["form_name"];
                            newRow["code"] = dr_resource["code"];
                            newRow["name2"] = dr_resource["name2"];
                            newRow["decription"] = dr_resource["decription"];
                            newRow["pop_seq"] = dr_resource["pop_seq"];
                            newRow["lock"] = dr_resource["lock"];
                            newRow["hide"] = dr_resource["hide"];
                            newRow.EndEdit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("Hr_Time_Work_Config.LoadData", ex);
                throw;
            }
        }

        /// <summary>
        /// Reads rows by id using the resource-table query text, not the _resource_config query
        /// that LoadData uses for this table. It fills TableName with them and rebinds DataTable,
        /// and sets no primary key.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            try
            {
                string sql = Functions.GetRes("Slt_{0}_resource", sys_resource, "SELECT * FROM {0}_resource WHERE id = :id");

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                if (DataTable != null)
                {
                    DataTable.Clear();
                }

                GARRERIAMain.DbMain.AddInParameter(cmd, "id", DbType.Decimal, idvalue);

                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

                DataTable = DataSet.Tables[TableName];
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("Hr_Time_Work_Config.LoadDataByID", ex);
                throw;
            }
        }

        /// <summary>
        /// Gives TableName its columns but no rows: the condition 1 = 2 is never true, so the query
        /// returns the schema only.
        /// </summary>
        public override void LoadEmptyData()
        {
            try
            {
                if (GARRERIAMain.Language == Language.EN)
                {
                    sys_resource = "/resource/hrm/timekeeping/timekeeping_config";
                }

                string sql = Functions.GetRes("Slt_{0}_resource_config", sys_resource, "SELECT * FROM {0}_resource_config WHERE 1 = 2");

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

                DataTable = DataSet.Tables[TableName];

                // The (code, name2) primary key set here is what the two-value Rows.Find calls
                // rely on; key values must be unique, so adding a second row with the same code
                // and name2 throws a ConstraintException.
                DataTable.PrimaryKey = new DataColumn[] {DataTable.Columns["code"]
                                                        ,DataTable.Columns["name2"]
                                                        };
                // LoadOtherDm is empty in this class, so no extra lookup tables are loaded.
                LoadOtherDm();
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("Hr_Time_Work_Config.LoadEmptyData", ex);
                throw;
            }
        }

        public override void LoadOtherDm()
        {
        }

        /// <summary>
        /// Picks the permission function id according to the security mode GARRERIAMain reports;
        /// only one of the two fields is assigned.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_TIME_WORK_CONFIG;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_TIME_WORK_CONFIG;
            }
        }
        
        /// <summary>
        /// Runs the base checks, then rejects any added or modified row whose form_name or name2 is
        /// blank after trimming; unchanged and deleted rows are skipped.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // row_order counts only checked rows, starting at 0, so it is the position among
            // changed rows rather than in the table. Example: rows Unchanged, Modified, then Added
            // with empty name2 report row_order 1.
            int row_order = 0;
            foreach (DataRow foundRow in DataTable.Rows)
            {
                if(foundRow.RowState != DataRowState.Unchanged && foundRow.RowState != DataRowState.Deleted)
                {
                    // form_name is checked before name2, so a row missing both reports error
                    // 000629.
                    if (foundRow["form_name"].ToString().Trim() == "")
                    {
                        throw new GARRERIAException(null, "000629", TableName, "form_name", row_order);
                        
                    }
                    if (foundRow["name2"].ToString().Trim() == "")
                    {
                        throw new GARRERIAException(null, "000628", TableName, "name2", row_order);
                    }
                    row_order += 1;
                }
            }
        }
        
        /// <summary>
        /// Updates existing config rows from spreadsheet rows matched by name2, then removes each
        /// applied row from excelData, so only rows that found no match remain there.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            try
            {
                // The current key is saved and put back after the import, because the import
                // temporarily needs a (code, name2) key for Find.
                DataColumn[] old_key = DataTable.PrimaryKey;

                DataTable.PrimaryKey = new DataColumn[] {DataTable.Columns["code"]
                                                        ,DataTable.Columns["name2"]
                                                        };
                IList<DataRow> delRows = new List<DataRow>();

                foreach (DataRow erow in excelData.Rows)
                {
                    if (IsValidExcelData(erow, dm_template_detail))
                    {
                        // Without a name2 column nothing can be matched, so every spreadsheet row
                        // stays in excelData.
                        if (excelData.Columns.IndexOf("name2") >= 0)
                        {
                            // The code part of the lookup key is fixed as empty text, so only
                            // config rows whose code equals that text can match the sheet's name2.
                            object[] primaryKeyValues = new object[] { "", erow["name2"] };

                            DataRow foundRow = DataTable.Rows.Find(primaryKeyValues);

                            if (foundRow != null)
                            {
                                foreach (DataColumn ecol in excelData.Columns)
                                {
                                    if (DataTable.Columns.IndexOf(ecol.ColumnName) >= 0)
                                    {
                                        // name2 is the lookup key and is never overwritten.
                                        if (ecol.ColumnName != "name2")
                                        {
                                            // type is written only for rows whose name2 starts
                                            // with MULT;, and other rows keep their type. Example:
                                            // name2 MULT;A takes the sheet's trimmed type, name2 A
                                            // does not.
                                            if (ecol.ColumnName == "type")
                                            {
                                                if (foundRow["name2"].ToString().StartsWith("MULT;"))
                                                {
                                                    foundRow[ecol.ColumnName] = erow[ecol.ColumnName].ToString().Trim();
                                                }
                                            }
                                            else if (DataTable.Columns[ecol.ColumnName].DataType == Type.GetType("System.String"))
                                            {
                                                // String columns are trimmed before assignment.
                                                foundRow[ecol.ColumnName] = erow[ecol.ColumnName].ToString().Trim();
                                            }
                                            else
                                            {
                                                // Other types are assigned as they are, so the sheet
                                                // value must convert to the column type; a failing
                                                // assignment is not caught here, since only
                                                // GARRERIAException is handled below.
                                                foundRow[ecol.ColumnName] = erow[ecol.ColumnName];
                                            }
                                        }
                                    }
                                }

                                foundRow.EndEdit();

                                // Matched rows are only collected here; deleting them inside the
                                // foreach over excelData.Rows would change the collection being
                                // enumerated.
                                delRows.Add(erow);
                            }
                        }
                    }
                }

                foreach (DataRow delRow in delRows)
                {
                    delRow.Delete();
                }

                // AcceptChanges removes the deleted rows for good, so excelData ends up holding
                // only the unmatched rows.
                excelData.AcceptChanges();

                DataTable.PrimaryKey = old_key;
            }
            catch (GARRERIAException fe)
            {
                // A GARRERIAException is logged under 000665 and shown in a message box rather
                // than rethrown; other exceptions reach the caller.
                ExceptionManager.SaveLogError("000665", fe);
                GARRERIAMessageBox.ShowErrorMessage(fe.Message);
            }
        }

        /// <summary>
        /// Runs the given SQL text unchanged and returns its rows keyed on code, or null with a
        /// message in error. error is cleared first, so a non-null result comes with an empty
        /// error.
        /// </summary>
        public static DataTable Execute_SQl_Column(GARRERIAMain ftsmain, string sql, ref string error)
        {
            try
            {
                error = string.Empty;

                DbCommand cm = ftsmain.DbMain.GetSqlStringCommand(sql);

                DataTable dtt = null;

                try
                {
                    dtt = ftsmain.DbMain.LoadDataTable(cm, "dm_resource_config_sum");

                    try
                    {
                        // Setting the key throws when code values repeat, because a primary key
                        // must be unique; the fixed message then goes to error and null is
                        // returned.
                        dtt.PrimaryKey = new DataColumn[] { dtt.Columns["code"] };
                    }
                    catch
                    {
                        error = "Danh sách tham số không được có cột trùng tên";
                        return null;
                    }
                }
                catch
                {
                    // Any failure while loading, such as invalid SQL, is reported with the SQL
                    // text itself, and null is returned.
                    error = string.Format("Có lỗi trong của SQL: {0}", sql);
                    return null;
                }

                return dtt;
            }
            catch (GARRERIAException fe)
            {
                // Reached only for a GARRERIAException thrown outside the inner blocks, for
                // example while building the command; error then gets its ExceptionID.
                error = fe.ExceptionID;
                ExceptionManager.SaveLogError("Hr_Time_Work_Config.Execute_SQl_Column", fe);
                return null;
            }
        }

        /// <summary>
        /// Replaces one column reference with another inside the type text of each added or
        /// modified row. Returns an empty string on success, or a message for the first row that
        /// fails.
        /// </summary>
        public string Replace_Column(string find_col, string replace_col)
        {
            // UpdateData runs before the loop, and the loop then looks only at rows that are still
            // added or modified.
            this.UpdateData();
            string str_error = string.Empty;
            // row_order starts at 1 and advances only after a changed row is handled, so the
            // message gives the 1-based position among changed rows. Example: a failure on the
            // third changed row reports 3.
            int row_order = 1;
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Unchanged && dr.RowState != DataRowState.Deleted)
                {
                    try
                    {
                        if (dr["type"].ToString().Length > 0)
                        {
                            // The search and replacement texts are each built by Functions.GetRes
                            // from key Trim_{0}, the column name and a single quote; every
                            // occurrence in type is replaced.
                            dr["type"] = dr["type"].ToString().Replace(Functions.GetRes("Trim_{0}", find_col, "'"), Functions.GetRes("Trim_{0}", replace_col, "'"));
                            dr.EndEdit();
                        };
                        row_order = row_order + 1;
                    }
                    catch (Exception ex)
                    {
                        // The message puts row_order on its first line, the fixed label and the
                        // row's name2 on the second, and the exception text on the third.
                        str_error = string.Format("Bản ghi thứ: {0}" +
                                                            "\r\n{1}:{3}"
                                                            + "\r\n{2}", row_order, "Tham số", ex.Message
                                                            , dr["name2"].ToString()); ;
                        
                        // RejectChanges undoes every pending change in the table, including
                        // replacements already made in earlier rows; the loop stops at the first
                        // failure.
                        DataTable.RejectChanges();
                        break;
                    };
                }
            }
            return str_error;
        }

        /// <summary>
        /// Copies settings into this object's config rows from the resource rows of a source form,
        /// which defaults to hr_time_work_config. It then runs two direct updates keyed by FormName
        /// and upserts the source form's resource conditions under FormName. Returns an empty
        /// string on success, or the logged exception message.
        /// </summary>
        public string Copy_Config(string form_name = "")
        {
            try
            {
                if (form_name == string.Empty)
                {
                    form_name = "hr_time_work_config";
                }

                string sql = Functions.GetRes("Slt_{0}_resource", sys_resource, "SELECT * FROM {0}_resource WHERE form_name = :form_name");

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                GARRERIAMain.DbMain.AddInParameter(cmd, "form_name", DbType.String, form_name);

                // These rows supply the source values; they are matched to config rows by code and
                // name2 without trimming, unlike the trimmed match in LoadData.
                DataTable oldResource = GARRERIAMain.DbMain.LoadDataTable(cmd, "dm_resource");

                // Columns that InList finds in this semicolon-delimited list are never
                // overwritten, so values such as name2, priority and decription keep their current
                // content.
                string reserved_col = ";value1;value2;name1_vn;name1;name2;disable;priority;hidden;decription;decription2;";

                foreach (DataRow foundRow in oldResource.Rows)
                {
                    DataRow master = DataTable.Rows.Find(new object[] { foundRow["code"].ToString(), foundRow["name2"].ToString() });

                    if (master != null)
                    {
                        foreach (DataColumn dc in DataTable.Columns)
                        {
                            if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dc.ColumnName, reserved_col))
                            {
                                // Only columns present in both tables are copied; all other
                                // columns keep their current values.
                                if (oldResource.Columns.Contains(dc.ColumnName))
                                {
                                    master[dc.ColumnName] = foundRow[dc.ColumnName];
                                }
                            }
                        }

                        master.EndEdit();
                    }
                }

                // Each of the two updates runs straight against the database in its own try block,
                // so a failure is logged and the copy carries on.
                try
                {
                    // Clears hr_formula_id on payroll results whose formula belongs to any saved
                    // config row of FormName, the form being filled, not the source form.
                    sql = @"Update nhr_payroll_result
                                       Set    hr_formula_id = null
                                       where  hr_formula_id in ( 
                                                                 Select hr_formula_id from hr_payroll_formula where config_id in ( Select id from hr_time_work_config where form_name = :old_form_name ) 
                                                                   ) ";

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                    GARRERIAMain.DbMain.AddInParameter(cmd, "old_form_name", DbType.String, FormName);

                    int ret = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);

                }
                catch (Exception ex)
                {
                    ExceptionManager.SaveLogError("Hr_Time_Work_Config.CopyConfig-Update nhr_payroll_result", ex);
                }

                try
                {
                    // Copies id into temp_id for every saved config row of FormName.
                    sql = @"Update hr_time_work_config
                                       Set    temp_id = id
                                       where  form_name = :old_form_name ";

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                    GARRERIAMain.DbMain.AddInParameter(cmd, "old_form_name", DbType.String, FormName);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "new_form_name", DbType.String, form_name);
                    int ret = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                }
                catch (Exception ex)
                {
                    ExceptionManager.SaveLogError("Hr_Time_Work_Config.Copy_Config-Update hr_time_work_config", ex);
                }

                //Copy nhr_resource_condition
                sql = string.Concat("SELECT * FROM hr_resource_condition WHERE form_name = ", GARRERIAMain.BuildParameterName("form_name")
                                   , " AND form_name = ", GARRERIAMain.BuildParameterName("form_name"));
                // Condition rows are read for the source form_name, and each is written under
                // FormName by AddIfReturnNotNullOrEmpty, which logs its own errors, so one failing
                // row does not stop the rest.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "form_name", DbType.String, form_name);
                
                foreach (DataRow dr in GARRERIAMain.DbMain.LoadDataTable(cmd, "nhr_resource_condition").Rows)
                {
                    AddIfReturnNotNullOrEmpty(dr);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("Hr_Time_Work_Config.Copy_Config", ex);
                return ex.Message;
            }

            return string.Empty;
        }

        /// <summary>
        /// Upserts one condition row for FormName. It first updates condition_id on the row with
        /// the same object_name and property, and inserts a new row only when that update changed
        /// nothing.
        /// </summary>
        void AddIfReturnNotNullOrEmpty(DataRow dr)
        {
            try
            {
                string[] sql = new string[]{
                                            "Update hr_resource_condition Set condition_id = ",
                                            GARRERIAMain.BuildParameterName("condition_id"),
                                            " Where form_name = ",
                                            GARRERIAMain.BuildParameterName("form_name"),
                                            " and object_name = ",
                                            GARRERIAMain.BuildParameterName("object_name"),
                                            " and property = ",
                                            GARRERIAMain.BuildParameterName("property")
                };

                string sql_str = string.Concat(sql);

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql_str);

                // type holds the condition_type written on insert: False and 0 are kept, and any
                // other value, including an empty one, becomes True. Example: condition_type 1 is
                // inserted as True.
                string type = "True";
                string condition_type = dr["condition_type"].ToString();

                if (condition_type == "False")
                {
                    type = "False";
                    // condition_id is converted according to condition_type: Int32 for False,
                    // Int16 for 0, otherwise its text. A value outside the Int16 range, such as
                    // 40000, throws OverflowException, which the catch below logs.
                    GARRERIAMain.DbMain.AddInParameter(cmd, "condition_id", DbType.Decimal, System.Convert.ToInt32(dr["condition_id"]));
                }
                else if (condition_type == "0")
                {
                    type = "0";

                    GARRERIAMain.DbMain.AddInParameter(cmd, "condition_id", DbType.Decimal, System.Convert.ToInt16(dr["condition_id"]));
                }
                else
                {
                    GARRERIAMain.DbMain.AddInParameter(cmd, "condition_id", DbType.Decimal, dr["condition_id"].ToString());
                }

                GARRERIAMain.DbMain.AddInParameter(cmd, "form_name", DbType.String, FormName);
                GARRERIAMain.DbMain.AddInParameter(cmd, "object_name", DbType.String, dr["object_name"].ToString());
                GARRERIAMain.DbMain.AddInParameter(cmd, "property", DbType.String, dr["property"].ToString());

                // The affected-row count decides the branch: zero means no row matched, so a new
                // one is inserted.
                if (GARRERIAMain.DbMain.ExecuteNonQuery(cmd) == 0)
                {
                    // The new row's pr_key comes from Functions.GetPr_key with the key name
                    // nhr_resource_condition_key.
                    decimal id = Functions.GetPr_key("nhr_resource_condition_key", GARRERIAMain, null);

                    sql = new string[]{
                                        "Insert into hr_resource_condition(pr_key,condition_id,form_name,object_name,property,condition_type)",
                                        " Values(",
                                        GARRERIAMain.BuildParameterName("pr_key"),
                                        ", ",
                                        GARRERIAMain.BuildParameterName("condition_id"),
                                        ", ",
                                        GARRERIAMain.BuildParameterName("form_name"),
                                        ", ",
                                        GARRERIAMain.BuildParameterName("object_name"),
                                        ", ",
                                        GARRERIAMain.BuildParameterName("property"),
                                        ", ",
                                        GARRERIAMain.BuildParameterName("condition_type"),
                                        ")"
                    };

                    sql_str = string.Concat(sql);

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql_str);

                    GARRERIAMain.DbMain.AddParameter(cmd, "pr_key", DbType.Decimal, ParameterDirection.InputOutput, "pr_key", DataRowVersion.Default, id);

                    // condition_id and type are derived again in the same way as for the update.
                    condition_type = dr["condition_type"].ToString();

                    if (condition_type == "False")
                    {
                        type = "False";
                        GARRERIAMain.DbMain.AddInParameter(cmd, "condition_id", DbType.Decimal, System.Convert.ToInt32(dr["condition_id"]));
                    }
                    else if (condition_type == "0")
                    {
                        type = "0";

                        GARRERIAMain.DbMain.AddInParameter(cmd, "condition_id", DbType.Decimal, System.Convert.ToInt16(dr["condition_id"]));
                    }
                    else
                    {
                        GARRERIAMain.DbMain.AddInParameter(cmd, "condition_id", DbType.Decimal, dr["condition_id"].ToString());
                    }

                    GARRERIAMain.DbMain.AddInParameter(cmd, "form_name", DbType.String, FormName);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "object_name", DbType.String, dr["object_name"].ToString());
                    GARRERIAMain.DbMain.AddInParameter(cmd, "property", DbType.String, dr["property"].ToString());
                    GARRERIAMain.DbMain.AddInParameter(cmd, "condition_type", DbType.String, type);

                    int cnt = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the caller never sees a failure from this
                // method.
                ExceptionManager.SaveLogError("Hr_Time_Work_Config.AddIfReturnNotNullOrEmpty :", ex);
            }
        }

        /// <summary>
        /// Maps one config row onto a GARRERIAGridColumnInfo in constructor order; the last
        /// argument is the decription column. A null field makes Convert.ToInt32 or
        /// Convert.ToBoolean throw InvalidCastException, which is logged and turns into a null
        /// return, so callers must handle null.
        /// </summary>
        public static GARRERIAGridColumnInfo LoadUpdateConfigGrid(DataRow foundRow)
        {
            try
            {
                return new GARRERIAGridColumnInfo(
                    Convert.ToInt32(foundRow["pop_seq"]) //po_seq
                    , Convert.ToBoolean(foundRow["lock"]) //fixe
                    , Convert.ToBoolean(foundRow["hide"]) //hide
                    , Convert.ToInt32(foundRow["pos_code"])    //pos_code
                    , Convert.ToBoolean(foundRow["is_export"])      //export
                    , Convert.ToBoolean(foundRow["print1"])   //print
                    , Convert.ToBoolean(foundRow["print1_summary"])      //prints
                    , Convert.ToBoolean(foundRow["is_show"])     //expand
                    , foundRow["export_function"].ToString()       //export_function
                    , foundRow["export_report"].ToString()      //export_report
                    , foundRow["decription"].ToString());         //tooltip          
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("Time_Work_Config.LoadUpdateConfigGrid", ex);
                return null;
            }
        }

        #endregion
    }
}
