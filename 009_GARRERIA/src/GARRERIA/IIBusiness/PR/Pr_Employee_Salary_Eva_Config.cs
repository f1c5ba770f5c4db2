/*
 * Keeps a per-form table of salary evaluation configuration rows in the shared DataSet and lets
 * callers read formulas and decimal places from it. Rows come from pr_employee_salary_eva_config
 * joined to obj_catalog_resource and are filtered by a resource description taken from the
 * language resources. LoadEmptyData loads the base rows and sets the three-column primary key
 * (form_name, error_true, errrors). LoadData, GetDecimalPlaces and GetFormula depend on that key
 * for Rows.Find. LoadData tops up the table for one form from a staging table, and ImportData
 * merges spreadsheet rows into existing entries whose error_true is "functions".
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;

#endregion

namespace GARRERIA.IIBusiness.PR
{
    /// <summary>
    /// All four constructors pass the same object key to the base and end with LoadFields, so
    /// FieldCollection is built whichever one is used.
    /// </summary>
    public class Pr_Employee_Salary_Eva_Config : ObjectBase
    {
        /// <summary>
        /// LoadData reads this field's Length, so it starts as an empty string rather than null.
        /// </summary>
        private string _formName = string.Empty;

        /// <summary>
        /// Defaults to the date on which the object is created.
        /// </summary>
        private DateTime _day_Start = DateTime.Today;

        /// <summary>
        /// A field initializer runs before the base constructor, so the resource description is
        /// already set if the base constructor runs any loading.
        /// </summary>
        public string sys_resource = Base.Systems.Language.MsgGetResource("ii.pr.salary.eva.config");
        public Pr_Employee_Salary_Eva_Config(GARRERIAMain ftsmain, string form_name)
            : base(ftsmain, "obj.pr.config.employee.sal.eva")
        {
            // The form name must be stored before LoadData runs, because LoadData does nothing
            // while the name is empty.
            _formName = form_name;
            LoadData();
            LoadFields();
        }

        public Pr_Employee_Salary_Eva_Config(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "obj.pr.config.employee.sal.eva")
        {
            // No form name has been set at this point, so LoadData finds _formName empty and
            // returns without querying, whatever isempty is.
            if (!isempty)
                LoadData();
            LoadFields();
        }

        public Pr_Employee_Salary_Eva_Config(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "obj.pr.config.employee.sal.eva")
        {
            // Wraps a DataSet the caller already filled and only builds the field list.
            LoadFields();
        }

        public Pr_Employee_Salary_Eva_Config(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "obj.pr.config.employee.sal.eva")
        {
            // Same as the previous constructor but with an explicit table name.
            LoadFields();
        }

        /// <summary>
        /// Load data dua vao form_name
        /// </summary>
        public string FormName
        {
            // Setting the name does not reload anything, so LoadData must be called afterwards to
            // fetch that form's rows.
            set { _formName = value; }
            get { return _formName; }
        }

        public DateTime Day_Start
        {
            set { _day_Start = value; }
            get { return _day_Start; }
        }

        public override void LoadData()
        {
            // With an empty form name, no query runs and the current table is left unchanged.
            if (_formName.Length > 0)
            {
                string sqlCmd;
                // Selects the base-revision rows (revision_number_additional null or 0) for this
                // form and resource description into a separate staging table.
                sqlCmd = "SELECT * FROM pr_employee_salary_eva_config INNER JOIN obj_catalog_resource ON pr_employee_salary_eva_config.form_name = obj_catalog_resource.object_resource_id ";
                sqlCmd += " WHERE resource_desc = " + GARRERIAMain.BuildParameterName("resource_desc") + " and (revision_number_additional is null or revision_number_additional=0) AND pr_employee_salary_eva_config.form_name = " + GARRERIAMain.BuildParameterName("form_name");
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "resource_desc", DbType.String, sys_resource);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "form_name", DbType.String, _formName);
                // LoadDataSet fills into an existing table, so the staging table is cleared first
                // to keep repeated calls from piling up rows.
                if (DataSet.Tables["Pr_Employee_Salary_Eva_Config_new"] != null)
                {
                    DataSet.Tables["Pr_Employee_Salary_Eva_Config_new"].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "Pr_Employee_Salary_Eva_Config_new");
                string sql;
                // This second query reads the catalog's revision number for the form. Its result
                // replaces the contents of the main table, and its row count picks the branch
                // below.
                sql = "select revision_number_additional from obj_catalog_resource where resource_desc = " + GARRERIAMain.BuildParameterName("resource_desc") + " and " +
                    " object_resource_id = " + GARRERIAMain.BuildParameterName("form_name");
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "resource_desc", DbType.String, sys_resource);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "form_name", DbType.String, _formName);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                // No catalog row for this form means every staging row is copied in as a new row.
                if (DataTable.Rows.Count == 0)
                {
                    foreach (DataRow dtr in DataSet.Tables["Pr_Employee_Salary_Eva_Config_new"].Rows)
                    {
                        DataRow newRow = AddNew();
                        newRow["form_name"] = dtr["form_name"];
                        newRow["error_true"] = dtr["error_true"];
                        newRow["errrors"] = dtr["errrors"];
                        newRow["errrors_text"] = dtr["errrors_text"];
                        newRow.EndEdit();
                    }
                }
                else
                {
                    foreach (DataRow drc in DataSet.Tables["Pr_Employee_Salary_Eva_Config_new"].Rows)
                    {
                        // Rows.Find needs a primary key on these three columns, which
                        // LoadEmptyData sets. For example, a staging row ("FRM1", "functions",
                        // "SAL") is skipped if a row with that key is already present, and added
                        // otherwise.
                        DataRow dtRowq = DataTable.Rows.Find(new object[] { drc["form_name"].ToString().Trim(), drc["error_true"].ToString().Trim(), drc["errrors"].ToString().Trim() });

                        if (dtRowq == null)
                        {
                            DataRow newRow = AddNew();
                            // Only the four key and text columns are copied; the other
                            // configuration columns of the new row are left unset.
                            newRow["errrors_text"] = drc["errrors_text"];
                            newRow["form_name"] = drc["form_name"];
                            newRow["error_true"] = drc["error_true"];
                            newRow["errrors"] = drc["errrors"];
                            newRow.EndEdit();
                        }

                    }
                }
            }
        }

        public override void LoadDataByID(object idvalue)
        {
            string sql;
            sql = "SELECT * FROM pr_employee_salary_eva_config INNER JOIN obj_catalog_resource ON pr_employee_salary_eva_config.form_name = obj_catalog_resource.object_resource_id ";
            // Matches on error_true_text rather than form name and has no revision filter, so rows
            // of every revision with that value are loaded.
            sql += " WHERE resource_desc = " + GARRERIAMain.BuildParameterName("resource_desc") + " AND pr_employee_salary_eva_config.error_true_text = " + GARRERIAMain.BuildParameterName("error_true_text");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "resource_desc", DbType.String, sys_resource);
            // The id is bound as a Guid, so callers pass a Guid or a value the provider can
            // convert to one.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "error_true_text", DbType.Guid, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadEmptyData()
        {
            // In English the key string itself is used as the resource description instead of the
            // value looked up at construction.
            if (Base.Systems.Language.EN.Equals(GARRERIAMain.Language))
            {
                sys_resource = "ii.pr.salary.eva.config";
            }
            string sql;

            sql = "SELECT * FROM pr_employee_salary_eva_config INNER JOIN obj_catalog_resource ON pr_employee_salary_eva_config.form_name = obj_catalog_resource.object_resource_id ";
            // Only base-revision rows (revision_number_additional null or 0) are loaded.
            sql += " WHERE resource_desc = " + GARRERIAMain.BuildParameterName("resource_desc") + "  and (revision_number_additional is null or revision_number_additional=0)";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "resource_desc", DbType.String, sys_resource);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // This composite key is what the three-value Rows.Find calls in LoadData,
            // GetDecimalPlaces and GetFormula search on.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["form_name"], DataTable.Columns["error_true"], DataTable.Columns["errrors"] };
        }

        public override void LoadFields()
        {
            // The list is rebuilt from scratch on each call, so repeated calls do not duplicate
            // entries.
            FieldCollection = new List<FieldInfo>();
            // error_true_text is the only field registered with true as the last argument.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "error_true_text", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "form_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "error_true", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "errrors", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "new_condition", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "wh_from_date", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "formula", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "new_formula", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "checkhead", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "message_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "upload_date", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "checkfood", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salary_take_care", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "wh_from_date_1", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "wh_to_date_2", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "wh_to_date_to", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "wh_to_date", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "wh_to_date_1", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "wh_to_date_2_", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "function_calculate", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "function_calculate_new", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "errrors_text", DbType.String, false));

            // A comma-separated list holding the three key columns plus error_true_text.
            ExcludedFieldList = "error_true_text,error_true,errrors,form_name";
        }

        public override void SetRole()
        {
            // Binds this object to its entry in the function collection.
            GARRERIAFunction = GARRERIAFunctionCollection.PR_EMPLOYEE_SALARY_EVA_CONFIG;
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        public override void UpdateData()
        {
            try
            {
                // All saving is done by the base class. The exception is caught and thrown again
                // unchanged.
                base.UpdateData();

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            try
            {
                // The current key is saved so it can be put back after the import, since the
                // lookup below needs a different two-column key.
                DataColumn[] colum = DataTable.PrimaryKey;
                // Import rows carry no form name, so they are matched on error_true and errrors
                // only.
                DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["error_true"], DataTable.Columns["errrors"] };

                //Step 2: copy and clone rows to movingrow
                List<DataRow> rowToDelete = new List<DataRow>();
                // Only valid rows that have an errrors column and match an existing row with
                // error_true "functions" are merged. Unmatched rows stay in excelData.
                foreach (DataRow rowToCopy in excelData.Rows)
                {
                    if (IsValidExcelData(rowToCopy, dm_template_detail))
                    {
                        if (excelData.Columns.IndexOf("errrors") >= 0)
                        {
                            DataRow rwFind = DataTable.Rows.Find(new Object[] { "functions", rowToCopy["errrors"] });
                            if (rwFind != null)
                            {
                                foreach (DataColumn clm in excelData.Columns)
                                {
                                    if (DataTable.Columns.IndexOf(clm.ColumnName) >= 0)
                                    {
                                        // errrors is the lookup value, so it is never overwritten.
                                        if (!clm.ColumnName.Equals("errrors"))
                                        {
                                            if (clm.ColumnName.Equals("formula"))
                                            {
                                                // The stored errrors equals the imported one because
                                                // it was found by it. For example, errrors "=SUM"
                                                // takes the new formula, while "BASIC" keeps the old
                                                // one.
                                                if (rwFind["errrors"].ToString().StartsWith("=") || rwFind["errrors"].ToString().StartsWith("LKV"))
                                                {
                                                    rwFind[clm.ColumnName] = rowToCopy[clm.ColumnName].ToString().Trim();
                                                }
                                            }
                                            else if (DataTable.Columns[clm.ColumnName].DataType.Equals(Type.GetType("System.Int16")))
                                            {
                                                // For Int16 columns a trimmed string is assigned,
                                                // and the column converts it on assignment; for
                                                // example, " 2 " becomes 2.
                                                rwFind[clm.ColumnName] = rowToCopy[clm.ColumnName].ToString().Trim();
                                            }
                                            else
                                            {
                                                rwFind[clm.ColumnName] = rowToCopy[clm.ColumnName];
                                            }
                                        }
                                    }
                                }
                                rwFind.EndEdit();

                                //add row to movingrow
                                rowToDelete.Add(rowToCopy);
                            }
                        }
                    }
                }

                //Step 3: delete all rows in movingrow from excelData
                foreach (DataRow rowToDel in rowToDelete)
                {
                    rowToDel.Delete();
                }

                //Step 4: acceptchange to complete process
                excelData.AcceptChanges();
                // Puts back the key saved before the import so the three-value lookups work again.
                DataTable.PrimaryKey = colum;
            }

            catch (GARRERIAException ex)
            {
                // Only exceptions of this type are shown to the user; any other exception
                // propagates to the caller.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Thuc hien cau lenh sql va tra ve datatable , co xau die xuat ra dong bao loi
        /// </summary>
        /// <param name="sql"> cau lenh can thuc thi</param>
        /// <param name="error">dong bao loi tra ve neu co</param>
        public static DataTable Execute_SQl_Column(GARRERIAMain ftsmain, string sql, ref string error)
        {
            try
            {
                // The error text is reset on entry, so an empty error on return together with a
                // non-null table means success.
                error = string.Empty;
                DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                DataTable dtt = null;
                try
                {
                    // The SQL text is run as given, with no parameters.
                    dtt = ftsmain.DbMain.LoadDataTable(dbCommand, "Pr_Employee_Sal_Config");
                    try
                    {
                        // Setting field_id as the primary key fails if the result has duplicate
                        // field_id values or no such column, and either case returns null with the
                        // same message.
                        dtt.PrimaryKey = new DataColumn[] { dtt.Columns["field_id"] };
                    }
                    catch
                    {
                        error = "Colum field_id is duplicate";
                        return null;
                    }
                }
                catch
                {
                    // Any failure while running the query returns null, with the SQL text as the
                    // error.
                    error = "Exec SQL :" + sql;
                    return null;
                }
                return dtt;
            }
            catch (GARRERIAException ex)
            {
                // Returns null with the exception's id as the error.
                error = ex.ExceptionID;
                return null;
            }
        }

        /// <summary>
        /// Load decimalplace cau hinh trong column display_styte tuy theo
        /// name_form: form cau hinh
        /// name_colum: ten column cau hinh
        /// is_grid: True neu hien thi tren grid
        /// </summary>
        public Int16 GetDecimalPlaces(string name_form, string name_columns, bool is_grid)
        {
            try
            {
                Int16 decimalPlace = 0;
                // Looks the row up by form name in upper case, the fixed "functions" value and the
                // column name. It depends on the three-column key set by LoadEmptyData.
                DataRow dtRow = DataTable.Rows.Find(new Object[] { name_form.ToUpper(), "functions", name_columns });
                if (dtRow != null)
                {
                    // In grid mode a negative wh_from_date gives 0; otherwise the value is
                    // returned as stored. For example, -2 gives 0 for the grid and -2 elsewhere.
                    if (is_grid)
                    {
                        if (Convert.ToInt16(dtRow["wh_from_date"]) > 0)
                            decimalPlace = Convert.ToInt16(dtRow["wh_from_date"]);
                        else decimalPlace = 0;
                    }
                    else decimalPlace = Convert.ToInt16(dtRow["wh_from_date"]);
                }
                return decimalPlace;
            }
            catch (Exception)
            {
                // A DBNull value, a value outside the Int16 range or a lookup failure all give 0
                // decimal places.
                return 0;
            }
        }

        public string GetFormula(string name_form, string name_columns)
        {
            try
            {
                string formula = string.Empty;
                // Uses the same three-value lookup as GetDecimalPlaces.
                DataRow dtRow = DataTable.Rows.Find(new Object[] { name_form.ToUpper(), "functions", name_columns });
                if (dtRow != null)
                {
                    // A DBNull formula converts to an empty string, the same result as a missing
                    // row.
                    formula = dtRow["formula"].ToString();
                }
                return formula;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
