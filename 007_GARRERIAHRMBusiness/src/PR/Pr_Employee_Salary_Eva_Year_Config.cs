/*
 * Loads, edits and saves per-form grid column display settings such as caption, visibility, column
 * order, width, font style, precision and colours, using stored procedure calls through the shared
 * DbMain. LoadData runs the get procedure twice for one form name: first into the
 * "Pr_Employee_Salary_Eva_Year_Config_Grid" table, then into the main table, and copies grid rows
 * the main table lacks as new rows. UpdateData matches each added or modified main row to the grid
 * table and, when display settings differ, writes them with UpdateColumnDetail and may update a
 * resource, before base.UpdateData saves the table. ImportData merges spreadsheet rows into
 * matching rows, and GetDecimalPlaces reads a column's Decimal_Precision from the loaded rows. The
 * key lookup in LoadData depends on the three-column primary key that LoadEmptyData sets on the
 * main table.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.PR
{
    public class Pr_Employee_Salary_Eva_Year_Config : ObjectBase
    {
        #region field

        /// <summary>
        /// Stays empty unless the first constructor or FormName sets it; while it is empty,
        /// LoadData returns without querying.
        /// </summary>
        private string formName = string.Empty;
        /// <summary>
        /// Passed to each get procedure call; LoadEmptyData replaces it with the EN resource name
        /// when the language is EN, and later calls on this instance keep that value.
        /// </summary>
        public string sys_resource = "GARRERIA.HRMBusiness.Resources.HRMBusinessResource_VN";
        /// <summary>
        /// Defaults to today's date and is only read or written through Day_Start; no method in
        /// this class uses it.
        /// </summary>
        DateTime day_start = DateTime.Today;

        #endregion

        #region constructor

        /// <summary>
        /// Stores the form name before LoadData runs, so the form-filtered queries execute;
        /// LoadFields then builds the field list.
        /// </summary>
        public Pr_Employee_Salary_Eva_Year_Config(GARRERIAMain ftsmain, string form_name)
            : base(ftsmain, "Pr_Employee_Salary_Eva_Year_Config")
        {
            this.formName = form_name;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// formName is still empty here, so the LoadData call passes no guard and runs no query;
        /// the field list is built in both cases.
        /// </summary>
        public Pr_Employee_Salary_Eva_Year_Config(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Pr_Employee_Salary_Eva_Year_Config")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller already filled; no database call is made, only the field list
        /// is built.
        /// </summary>
        public Pr_Employee_Salary_Eva_Year_Config(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Pr_Employee_Salary_Eva_Year_Config")
        {
            this.LoadFields();
        }

        /// <summary>
        /// Same as the DataSet constructor, but binds to the named table inside that DataSet.
        /// </summary>
        public Pr_Employee_Salary_Eva_Year_Config(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Pr_Employee_Salary_Eva_Year_Config")
        {
            this.LoadFields();
        }
        #endregion

        #region properties

        public string FormName
        {
            get { return formName; }
            set { formName = value; }
        }

        public DateTime Day_Start
        {
            get { return day_start; }
            set { day_start = value; }
        }

        #endregion

        #region method

        /// <summary>
        /// Fills two tables for formName: the grid table with all columns the procedure reports for
        /// the form, and the main table with the stored settings. Any grid column missing from the
        /// main table is then added as a new row, so it is saved by the next UpdateData.
        /// </summary>
        public override void LoadData()
        {
            if (formName.Length > 0)
            {
                // The form name is not concatenated into the text; @sys_owner receives it through
                // the Form_Name parameter added below, and @sys_tree_id is always NULL.
                string[] args = new string[5];
                args[0] = "Pr_Employee_Salary_Eva_Year_Config_Get @sys_resource = '";
                args[1] = this.sys_resource;
                args[2] = "', @sys_owner = ";
                args[3] = this.GARRERIAMain.BuildParameterName("Form_Name");
                args[4] = ", @sys_tree_id = NULL";
                string sqlcommand = string.Concat(args);

                DbCommand objSelectCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
                this.GARRERIAMain.DbMain.AddInParameter(objSelectCommand, "Form_Name", DbType.String, this.formName);
                //data grid view
                if (this.DataSet.Tables["Pr_Employee_Salary_Eva_Year_Config_Grid"] != null)
                {
                    // Removes rows from an earlier load so the grid table reflects only the
                    // current form.
                    this.DataSet.Tables["Pr_Employee_Salary_Eva_Year_Config_Grid"].Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(objSelectCommand, this.DataSet, "Pr_Employee_Salary_Eva_Year_Config_Grid");

                /////////////////////////////////////////////////////////
                //data field
                sqlcommand = GARRERIAToolkit.BuildStoreProcSqlString("Pr_Employee_Salary_Eva_Year_Config_Get", this.sys_resource, "is_fields", this.GARRERIAMain.BuildParameterName("Form_Name"));

                objSelectCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);

                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                this.GARRERIAMain.DbMain.AddInParameter(objSelectCommand, "Form_Name", DbType.String, this.formName);
                this.GARRERIAMain.DbMain.LoadDataSet(objSelectCommand, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
                /////////////////////////////////////////////////////////
                //bỏ trùng
                if (this.DataTable.Rows.Count == 0)
                {
                    foreach (DataRow dr in this.DataSet.Tables["Pr_Employee_Salary_Eva_Year_Config_Grid"].Rows)
                    {
                        DataRow datarow = this.AddNew();
                        datarow["Form_Name"] = dr["Form_Name"];
                        datarow["Col_Name"] = dr["Col_Name"];
                        datarow["Caption"] = dr["Caption"];
                        datarow["Index_Col"] = dr["Index_Col"];
                        datarow.EndEdit();
                    }
                }
                else
                {
                    // Only grid rows whose key is absent are added. The key values follow the
                    // primary key order from LoadEmptyData (Form_Name, Col_Name, Index_Col), and
                    // Find throws if the table has no primary key. Example: with stored rows (F1,
                    // Salary, 3), a grid row (F1, Salary, 3) is skipped and (F1, Bonus, 4) is
                    // added.
                    foreach (DataRow dr in this.DataSet.Tables["Pr_Employee_Salary_Eva_Year_Config_Grid"].Rows)
                    {
                        DataRowCollection drc = this.DataTable.Rows;
                        object[] findTheseVals = new object[3];
                        findTheseVals[0] = dr["Form_Name"].ToString().Trim();
                        findTheseVals[1] = dr["Col_Name"].ToString().Trim();
                        findTheseVals[2] = dr["Index_Col"].ToString().Trim();

                        if (drc.Find(findTheseVals) == null)
                        {
                            DataRow datarow = this.AddNew();
                            datarow["Index_Col"] = dr["Index_Col"];
                            datarow["Form_Name"] = dr["Form_Name"];
                            datarow["Col_Name"] = dr["Col_Name"];
                            datarow["Caption"] = dr["Caption"];
                            datarow.EndEdit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the main table with the result of the shared HRMBusinessStore procedure, run
        /// with the "Hoarate_cfg_get_by_id" selector, passing idvalue as a decimal Code parameter.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string sqlcommand = GARRERIAToolkit.BuildStoreProcSqlString("HRMBusinessStore", this.sys_resource, "Hoarate_cfg_get_by_id", this.GARRERIAMain.BuildParameterName("Code"));

            DbCommand objSelectCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.AddInParameter(objSelectCommand, "Code", DbType.Decimal, idvalue);

            this.GARRERIAMain.DbMain.LoadDataSet(objSelectCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Loads the empty table structure with the "is_empty" selector and then gives it the
        /// composite key that LoadData's Find needs.
        /// </summary>
        public override void LoadEmptyData()
        {
            if (this.GARRERIAMain.Language == GARRERIA.Base.Systems.Language.EN)
                this.sys_resource = "GARRERIA.HRMBusiness.Resources.HRMBusinessResource_EN";

            string sqlcommand = GARRERIA.Base.Systems.GARRERIAToolkit.BuildStoreProcSqlString("Pr_Employee_Salary_Eva_Year_Config_Get", this.sys_resource, "is_empty");

            DbCommand objSelectCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(objSelectCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            // One row per form, column and index; the same Col_Name may appear twice for one form
            // if Index_Col differs.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["Form_Name"], this.DataTable.Columns["Col_Name"], this.DataTable.Columns["Index_Col"] };
        }

        /// <summary>
        /// Load sthe valid fields, these fields will appear in the datarow structure.
        /// </summary>
        override public void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Index_Col", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Form_Name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Col_Name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Caption", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Create_Id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Create_Date", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modified_Id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modified_Date", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Is_Bold", DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Is_Italic", DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Count_Precision", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Decimal_Precision", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Width", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Is_Visible", DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Is_Fix_Gross", DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Caption_Size", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Caption_Fore_Color", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Caption_Back_Color", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "resource_name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "lang_id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_string", DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Alignment", DbType.String, false));

            this.ExcludedFieldList = "Create_Date,Create_Id,Index_Col,lang_id";
        }

        /// <summary>
        /// Empty, so this object applies no role-based restrictions.
        /// </summary>
        public override void SetRole()
        {
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Before the base save, pushes display-setting changes for each added or modified row
        /// directly to the database, comparing every such row against the grid table loaded by
        /// LoadData.
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                int rowidx = 0; //index
                //[Update all child data rows]
                if (this.DataSet.Tables["Pr_Employee_Salary_Eva_Year_Config_Grid"] != null)
                {
                    // The grid table is keyed by Form_Name, lang_id and Col_Name, not by the main
                    // table's key, so Index_Col changes do not stop a match. If the grid table
                    // holds two rows with the same three values, setting the key throws and the
                    // exception leaves UpdateData.
                    foreach (DataRow childrow in this.DataTable.Rows)
                    {
                        this.DataSet.Tables["Pr_Employee_Salary_Eva_Year_Config_Grid"].PrimaryKey = new DataColumn[]
                        { this.DataSet.Tables["Pr_Employee_Salary_Eva_Year_Config_Grid"].Columns["Form_Name"],
                            this.DataSet.Tables["Pr_Employee_Salary_Eva_Year_Config_Grid"].Columns["lang_id"],
                        this.DataSet.Tables["Pr_Employee_Salary_Eva_Year_Config_Grid"].Columns["Col_Name"]};

                        // Unchanged and deleted rows skip the per-column update and are left to
                        // base.UpdateData.
                        if (childrow.RowState == DataRowState.Modified || childrow.RowState == DataRowState.Added)
                        {
                            if (childrow.RowState == DataRowState.Added)
                            {
                                // Creation stamps are set only for new rows; the field list
                                // excludes these columns, so they are filled here.
                                childrow["Create_Date"] = DateTime.Now;
                                childrow["Create_Id"] = this.GARRERIAMain.UserInfo.UserID;
                            }
                            rowidx++;
                            DataRowCollection drc = this.DataSet.Tables["Pr_Employee_Salary_Eva_Year_Config_Grid"].Rows;
                            object[] findTheseVals = new object[3];
                            findTheseVals[0] = childrow["Form_Name"].ToString().Trim();
                            findTheseVals[1] = childrow["lang_id"].ToString().Trim();
                            findTheseVals[2] = childrow["Col_Name"].ToString().Trim();


                            // A row with no grid match gets no column update here but is still
                            // saved by base.UpdateData.
                            DataRow result = drc.Find(findTheseVals);
                            if (result != null)
                            {
                                // Values are compared as strings, so DBNull and an empty string
                                // count as equal. Caption, Decimal_Precision and Caption_Size are
                                // not compared, so a change to those alone does not call
                                // UpdateColumnDetail.
                                if (childrow["Count_Precision"].ToString() != result["Count_Precision"].ToString()
                                    || childrow["Is_Fix_Gross"].ToString() != result["Is_Fix_Gross"].ToString()
                                    || childrow["Is_Visible"].ToString() != result["Is_Visible"].ToString()
                                    || childrow["Index_Col"].ToString() != result["Index_Col"].ToString()
                                    || childrow["Width"].ToString() != result["Width"].ToString()
                                    || childrow["Is_Bold"].ToString() != result["Is_Bold"].ToString()
                                    || childrow["Is_Italic"].ToString() != result["Is_Italic"].ToString()
                                    || childrow["is_string"].ToString() != result["is_string"].ToString()
                                    || childrow["Caption_Fore_Color"].ToString() != result["Caption_Fore_Color"].ToString()
                                    || childrow["Caption_Back_Color"].ToString() != result["Caption_Back_Color"].ToString())
                                {

                                    // Keeps Index_Col consistent with visibility: hidden columns
                                    // get -1, and a visible column with a negative index goes
                                    // after the current maximum. Example: the highest Index_Col is
                                    // 7 and a column is made visible with -1, so it becomes 8.
                                    if (Convert.ToBoolean(childrow["Is_Visible"]))
                                    {
                                        if (Convert.ToInt32(childrow["Index_Col"]) < 0)
                                        {
                                            object maxIndex = this.DataTable.Compute("MAX(Index_Col)", "");
                                            childrow["Index_Col"] = Convert.ToInt32(maxIndex) + 1;
                                        }
                                    }
                                    else
                                    {
                                        childrow["Index_Col"] = -1;
                                    }

                                    // Convert.ToBoolean and Convert.ToInt32 throw on DBNull, so a
                                    // null in any of these columns ends UpdateData with an
                                    // exception.
                                    UpdateColumnDetail(formName, "VI", childrow["Col_Name"].ToString().Trim(),
                                      Convert.ToBoolean(childrow["Is_Fix_Gross"]), Convert.ToBoolean(childrow["Is_Visible"]), Convert.ToInt32(childrow["Count_Precision"]),
                                      Convert.ToInt32(childrow["Index_Col"]), Convert.ToInt32(childrow["Width"]), Convert.ToBoolean(childrow["Is_Bold"])
                                      , Convert.ToBoolean(childrow["Is_Italic"]), Convert.ToBoolean(childrow["is_string"]), childrow["Caption_Fore_Color"].ToString(), childrow["Caption_Back_Color"].ToString());

                                    // Runs only inside the changed-settings branch, so a
                                    // resource_name change is written only if one of the compared
                                    // settings also differs. The key has the form
                                    // lang_id.Form_Name.lang_id.Col_Name, for example
                                    // "VI.F1.VI.Salary".
                                    if (childrow["resource_name"].ToString() != result["resource_name"].ToString())
                                    {
                                        string[] parts = new string[7];
                                        parts[0] = childrow["lang_id"]?.ToString();
                                        parts[1] = ".";
                                        parts[2] = childrow["Form_Name"]?.ToString();
                                        parts[3] = ".";
                                        parts[4] = childrow["lang_id"]?.ToString();
                                        parts[5] = ".";
                                        parts[6] = childrow["Col_Name"]?.ToString();
                                        string temp = string.Concat(parts);
                                        this.GARRERIAMain.ResourceManager.UpdateResource(temp, childrow["resource_name"].ToString());
                                    }
                                }
                            }
                        }
                    }
                }
                // Saves the main table after the direct per-column updates, including rows that
                // matched no grid row.
                base.UpdateData();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates one column's display settings through the update procedure. Booleans become 1 or
        /// 0 and integers are written into the command text, while the colours, form name and
        /// column name are passed as parameters. Any exception is caught and dropped, so a failed
        /// update leaves the database unchanged and UpdateData continues with the next row.
        /// </summary>
        private void UpdateColumnDetail(string form_name, string table, string col_name, bool is_fix_gross, bool is_visible, int count_precision,
            int index_col, int width, bool is_bold, bool is_italic, bool is_string, string caption_fore, string caption_back)
        {
            // Example: fix gross true, visible true, precision 0, index 8 and width 100 produce
            // "Pr_Employee_Salary_Eva_Year_Config_Update @is_fix_gross = 1, @is_visible = 1,
            // @count_precision = 0, @index_col = 8, @width = 100, ..." followed by the parameter
            // names for the four strings.
            string[] args = new string[24];
            args[0] = "Pr_Employee_Salary_Eva_Year_Config_Update @is_fix_gross = ";
            args[1] = (is_fix_gross ? 1 : 0).ToString();
            args[2] = ", @is_visible = ";
            args[3] = (is_visible ? 1 : 0).ToString();
            args[4] = ", @count_precision = ";
            args[5] = count_precision.ToString();
            args[6] = ", @index_col = ";
            args[7] = index_col.ToString();
            args[8] = ", @width = ";
            args[9] = width.ToString();
            args[10] = ", @is_bold = ";
            args[11] = (is_bold ? 1 : 0).ToString();
            args[12] = ", @is_italic = ";
            args[13] = (is_italic ? 1 : 0).ToString();
            args[14] = ", @is_string = ";
            args[15] = (is_string ? 1 : 0).ToString();
            args[16] = ", @caption_fore = ";
            args[17] = GARRERIAMain.BuildParameterName("caption_fore");
            args[18] = ", @caption_back = ";
            args[19] = GARRERIAMain.BuildParameterName("caption_back");
            args[20] = ", @form_name = ";
            args[21] = GARRERIAMain.BuildParameterName("form_name");
            args[22] = ", @col_name = ";
            args[23] = GARRERIAMain.BuildParameterName("col_name");
            string temp = string.Concat(args);
            try
            {
                DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(temp);
                GARRERIAMain.DbMain.AddInParameter(command, "caption_fore", DbType.String, caption_fore);
                GARRERIAMain.DbMain.AddInParameter(command, "caption_back", DbType.String, caption_back);
                GARRERIAMain.DbMain.AddInParameter(command, "form_name", DbType.String, form_name);
                GARRERIAMain.DbMain.AddInParameter(command, "col_name", DbType.String, col_name);
                int re = GARRERIAMain.DbMain.ExecuteNonQuery(command);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Merges spreadsheet rows into existing rows. The main table is keyed by lang_id and
        /// resource_name for the duration, so rows are found by "VI" plus the sheet's
        /// resource_name, and the original key is restored afterwards. Sheets without a
        /// resource_name column change nothing.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            try
            {
                DataColumn[] arrKey = this.DataTable.PrimaryKey;
                // Setting this key throws if two rows share lang_id and resource_name; that
                // exception is not a GARRERIAException, so the catch below does not handle it.
                this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["lang_id"], this.DataTable.Columns["resource_name"] };
                List<DataRow> rowdeletes = new List<DataRow>();
                foreach (DataRow row in excelData.Rows)
                {
                    if (IsValidExcelData(row, dm_template_detail))
                    {

                        if (excelData.Columns.IndexOf("resource_name") >= 0)
                        {
                            DataRow dataFind = this.DataTable.Rows.Find(new object[] { "VI", row["resource_name"] });

                            if (dataFind != null)
                            {
                                foreach (DataColumn column in excelData.Columns)
                                {
                                    // Copies only columns present in both tables, except the
                                    // lookup column itself; string columns are trimmed and other
                                    // columns are copied as they are.
                                    if (this.DataTable.Columns.IndexOf(column.ColumnName) >= 0)
                                    {
                                        if (column.ColumnName != "resource_name")
                                        {
                                            if (column.ColumnName == "sys_el_vi")
                                            {
                                                // sys_el_vi is copied only when the target's
                                                // resource_name starts with "@IDT." or "VI";
                                                // otherwise the existing value is kept.
                                                if (dataFind["resource_name"].ToString().StartsWith("@IDT.") || dataFind["resource_name"].ToString().StartsWith("VI"))
                                                {
                                                    dataFind[column.ColumnName] = row[column.ColumnName].ToString().Trim();
                                                }
                                            }
                                            else if (this.DataTable.Columns[column.ColumnName].DataType == Type.GetType("System.String"))
                                            {
                                                dataFind[column.ColumnName] = row[column.ColumnName].ToString().Trim();
                                            }
                                            else
                                            {
                                                dataFind[column.ColumnName] = row[column.ColumnName];
                                            }
                                        }
                                    }
                                }

                                dataFind.EndEdit();
                                // Matched rows are collected and deleted after the loop, because
                                // deleting while enumerating excelData.Rows would change the
                                // collection being iterated.
                                rowdeletes.Add(row);

                            }
                        }
                    }

                }

                foreach (DataRow rowdel in rowdeletes)
                {
                    rowdel.Delete();
                }

                // Commits the deletions, so excelData afterwards holds only the rows that were
                // invalid or matched nothing.
                excelData.AcceptChanges();
                this.DataTable.PrimaryKey = arrKey;
            }
            catch (GARRERIAException exc)
            {
                // After this message the original primary key is not restored, because the reset
                // line above is skipped.
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(exc.Message);
            }
        }
        #endregion

        /// <summary>
        /// Runs the given SQL text and returns its result keyed by sys_el_vi. error is reset first,
        /// so an empty error means success; otherwise an empty table is returned with a message or
        /// exception ID.
        /// </summary>
        public static DataTable Execute_SQl_Column(GARRERIAMain ftsmain, string sql, ref string error)
        {
            try
            {
                error = string.Empty;
                DbCommand objSelectCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                DataTable tmp = new DataTable();
                try
                {
                    tmp = ftsmain.DbMain.LoadDataTable(objSelectCommand, "TEST");
                    try
                    {
                        // Setting the key fails on duplicate or null sys_el_vi values, and also
                        // when that column is absent; all of these cases are reported as
                        // "Duplicate Id".
                        tmp.PrimaryKey = new DataColumn[] { tmp.Columns["sys_el_vi"] };
                    }
                    catch
                    {
                        error = "Duplicate Id";
                        return new DataTable();
                    }
                }
                catch
                {
                    // A failed load reports the SQL text itself, with no details from the
                    // exception.
                    error = string.Format("Error SQL -{0}", sql);
                    return new DataTable();
                }

                return tmp;
            }
            catch (GARRERIAException exc)
            {
                error = exc.ExceptionID;
                return new DataTable();
            }
        }

        #region GetDecimalPlaces
        /// <summary>
        /// Returns the Decimal_Precision of the first non-deleted "VI" row for the form and column.
        /// Matching ignores case, so upper-casing the form name does not affect which row is found.
        /// </summary>
        public short GetDecimalPlaces(string name_form, string name_columns, bool is_grid)
        {
            try
            {
                short return_value = 0;

                DataRowCollection drc = this.DataTable.Rows;
                object[] findTheseVals = new object[3];
                findTheseVals[0] = name_form.ToUpper();
                findTheseVals[1] = "VI";
                findTheseVals[2] = name_columns;

                DataRow data = null;
                // Linear scan instead of Find, because the main table's key does not include
                // lang_id.
                foreach (DataRow row in drc)
                {
                    if (row.RowState != DataRowState.Deleted
                        && string.Equals(row["Form_Name"].ToString(), (string)findTheseVals[0], StringComparison.OrdinalIgnoreCase)
                        && string.Equals(row["lang_id"].ToString(), (string)findTheseVals[1], StringComparison.OrdinalIgnoreCase)
                        && string.Equals(row["Col_Name"].ToString(), (string)findTheseVals[2], StringComparison.OrdinalIgnoreCase))
                    {
                        data = row;
                        break;
                    }
                }
                if (data != null)
                {
                    if (is_grid)
                    {
                        // For grids, a negative precision is clamped to 0; otherwise it is
                        // returned unchanged, so -2 stays -2.
                        if (Convert.ToInt16(data["Decimal_Precision"]) > 0)
                            return_value = Convert.ToInt16(data["Decimal_Precision"]);
                        else
                            return_value = 0;
                    }
                    else
                        return_value = Convert.ToInt16(data["Decimal_Precision"]);
                }

                return return_value;
            }
            catch
            {
                // Any failure, such as a DBNull precision or a missing lang_id column, gives 0,
                // which is the same result as finding no matching row.
                return 0;
            }
        }
        #endregion
    }

}
