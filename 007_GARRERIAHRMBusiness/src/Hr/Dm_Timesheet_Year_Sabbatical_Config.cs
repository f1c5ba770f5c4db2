/*
 * Loads, checks, imports and copies configuration rows of DM_TIMESHEET_YEAR_SABBATICAL_CONFIG for
 * one form, keyed by FORM_NAME and STT and filtered by the sys_resource value. LoadData reads the
 * enabled template rows for FormName and then the view rows into the main table. When the view
 * returns nothing, it seeds rows from the template and pulls values from the "DEFAULT" form
 * through Copy_Config. Copy_Config changes matching rows in memory but writes detail values
 * straight to HR_TIMESHEET_YEAR_SABBATICAL_CONFIG_1 through Insert_Config, which tries an UPDATE
 * and inserts when no row matched. LoadData, ImportData and Copy_Config look rows up with
 * Rows.Find on (FORM_NAME, STT), so the main table needs that two-column primary key;
 * LoadEmptyData and ImportData set it.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using GARRERIA.Tools;
using GARRERIA.Base.Security;
namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// CẤU HÌNH SỐ NGÀY THEO PHÉP TRONG NĂM THEO KỲ HẠN
    /// </summary>
    public class Dm_Timesheet_Year_Sabbatical_Config : ObjectBase
    {
        /// <summary>
        /// SYS_RESOURCE filter used by every query in this class. It starts as "DEFAULT", and
        /// LoadEmptyData changes it to "ENGLISH" when the language is EN. No shown code sets it
        /// back, so later loads on the same instance keep the changed value.
        /// </summary>
        public string sys_resource = "DEFAULT";
        private string _formName = string.Empty;
        public Dm_Timesheet_Year_Sabbatical_Config(GARRERIAMain ftsmain, string form_name)
            : base(ftsmain, "DM_TIMESHEET_YEAR_SABBATICAL_CONFIG")
        {
            // FormName has to be set before LoadData runs, because LoadData returns without
            // querying while FormName is empty.
            this.FormName = form_name;
            LoadData();
            LoadFields();
        }

        public Dm_Timesheet_Year_Sabbatical_Config(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_TIMESHEET_YEAR_SABBATICAL_CONFIG")
        {
            // FormName is still empty in this constructor, so LoadData returns at its first check
            // even when isempty is false; only LoadFields does any work here.
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet that is already filled, with no query; only the field metadata is built.
        /// </summary>
        public Dm_Timesheet_Year_Sabbatical_Config(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_TIMESHEET_YEAR_SABBATICAL_CONFIG")
        {
            LoadFields();
        }

        public Dm_Timesheet_Year_Sabbatical_Config(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "DM_TIMESHEET_YEAR_SABBATICAL_CONFIG")
        {
            LoadFields();
        }

        public string FormName
        {
            get { return _formName; }
            set { _formName = value; }
        }

        /// <summary>
        /// Loads the field collection.
        /// </summary>
        public override void LoadFields()
        {
            // The list is replaced rather than appended to, so calling LoadFields again does not
            // duplicate entries.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FORM_NAME", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MONTH", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VALUE", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STT", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STT_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SHORT_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME_1", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME_2", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME_3", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME_0", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "P1", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "P2", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "P3", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "P4", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "P5", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "P6", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "P7", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "P8", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.String, false));
            this.ExcludedFieldList = "RANK_ID,NOTE";
        }

        /// <summary>
        /// Loads the data.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // With no form name nothing is queried, and the tables already in the DataSet are
                // left as they are.
                if (FormName.Length == 0)
                    return;

                // Template query: enabled rows for this resource and form, ordered by FORM_NAME,
                // STT, MONTH. They go into a separate TEMPLATE table that is cleared first, so a
                // reload replaces the previous template rows instead of appending to them.
                string sql1 = "SELECT * FROM DM_TIMESHEET_YEAR_SABBATICAL_CONFIG WHERE (ENABLE_FLAG=1 AND SYS_RESOURCE=" + this.GARRERIAMain.BuildParameterName("SYS_RESOURCE")
                    + " AND FORM_NAME=" + this.GARRERIAMain.BuildParameterName("FORM_NAME") + ") ORDER BY FORM_NAME,STT,MONTH";

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql1);
                GARRERIAMain.DbMain.AddInParameter(cmd, "SYS_RESOURCE", DbType.String, sys_resource);
                GARRERIAMain.DbMain.AddInParameter(cmd, "FORM_NAME", DbType.String, FormName);

                if (base.DataSet.Tables["DM_TIMESHEET_YEAR_SABBATICAL_CONFIG_TEMPLATE"] != null) base.DataSet.Tables["DM_TIMESHEET_YEAR_SABBATICAL_CONFIG_TEMPLATE"].Clear();
                GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, "DM_TIMESHEET_YEAR_SABBATICAL_CONFIG_TEMPLATE");

                // Second query reads the stored configuration from the view with DISTINCT. The
                // main table is cleared before the load, so it holds only this form's rows
                // afterwards.
                string sql = "SELECT DISTINCT A.* FROM V_HR_TIMESHEET_YEAR_SABBATICAL_CONFIG A WHERE (A.ENABLE_FLAG=1 AND A.SYS_RESOURCE=" + this.GARRERIAMain.BuildParameterName("SYS_RESOURCE")
                    + " AND A.FORM_NAME=" + this.GARRERIAMain.BuildParameterName("FORM_NAME") + ")";

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                if (DataTable != null)
                {
                    DataTable.Clear();
                }

                GARRERIAMain.DbMain.AddInParameter(cmd, "SYS_RESOURCE", DbType.String, sys_resource);
                GARRERIAMain.DbMain.AddInParameter(cmd, "FORM_NAME", DbType.String, FormName);
                GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, this.TableName);
                // Takes the table back from the DataSet so DataTable refers to the table
                // LoadDataSet filled, even if it did not exist before.
                DataTable = base.DataSet.Tables[this.TableName];

                // No stored rows for this form: one row per template row is added, holding only
                // the identity and name columns. Copy_Config then fills in the other values from
                // the "DEFAULT" form. For example, a template with STT 1 and 2 gives two new rows,
                // and each one takes values from the DEFAULT row with the same STT, if there is
                // one.
                if (DataTable.Rows.Count == 0)
                {
                    foreach (DataRow dr in base.DataSet.Tables["DM_TIMESHEET_YEAR_SABBATICAL_CONFIG_TEMPLATE"].Rows)
                    {
                        DataRow new_dr = AddNew();
                        new_dr["FORM_NAME"] = dr["FORM_NAME"];
                        new_dr["STT"] = dr["STT"];
                        new_dr["STT_ID"] = dr["STT_ID"];
                        new_dr["NOTE"] = dr["NOTE"];
                        new_dr["SHORT_NAME"] = dr["SHORT_NAME"];
                        new_dr["NAME_1"] = dr["NAME_1"];
                        new_dr["NAME_2"] = dr["NAME_2"];
                        new_dr.EndEdit();
                    }

                    // Copy_Config is called with an empty string, which it turns into "DEFAULT".
                    // The returned error text is discarded; a failure there is only logged.
                    string sr = this.Copy_Config(string.Empty);
                }
                else
                {
                    foreach (DataRow dr in base.DataSet.Tables["DM_TIMESHEET_YEAR_SABBATICAL_CONFIG_TEMPLATE"].Rows)
                    {
                        // Find throws unless DataTable has a two-column primary key. Both values
                        // are passed as trimmed strings, so a template row only matches when its
                        // trimmed FORM_NAME and STT equal a stored key.
                        DataRow find = DataTable.Rows.Find(new object[] { dr["FORM_NAME"].ToString().Trim(), dr["STT"].ToString().Trim() });

                        //new row
                        if (find == null)
                        {
                            // Only template rows that are missing from the stored set are added.
                            // Existing rows keep their own NOTE and name values even when the
                            // template has different ones.
                            DataRow new_dr = AddNew();

                            new_dr["NOTE"] = dr["NOTE"];
                            new_dr["FORM_NAME"] = dr["FORM_NAME"];
                            new_dr["STT"] = dr["STT"];
                            new_dr["STT_ID"] = dr["STT_ID"];
                            new_dr["SHORT_NAME"] = dr["SHORT_NAME"];
                            new_dr["NAME_1"] = dr["NAME_1"];
                            new_dr["NAME_2"] = dr["NAME_2"];
                            new_dr.EndEdit();
                        }
                    }
                }
            }
            catch (Exception ec)
            {
                //ghi vao log error
                ExceptionManager.SaveLogError("LOADDATA", ec);
                // Rethrows after logging and keeps the original stack trace, so callers still see
                // the failure.
                throw;
            }
        }

        /// <summary>
        /// Loads the data by ID.
        /// </summary>
        /// <param name="idvalue">The idvalue.</param>
        public override void LoadDataByID(object idvalue)
        {
            try
            {
                // Unlike LoadData, this query has no ENABLE_FLAG filter, and idvalue is used as
                // the form name. The template table is neither read nor seeded here.
                string sql = "SELECT * FROM V_HR_TIMESHEET_YEAR_SABBATICAL_CONFIG WHERE SYS_RESOURCE=" + this.GARRERIAMain.BuildParameterName("SYS_RESOURCE")
                    + " AND FORM_NAME=" + this.GARRERIAMain.BuildParameterName("FORM_NAME");
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                if (base.DataTable != null)
                {
                    base.DataTable.Clear();
                }

                GARRERIAMain.DbMain.AddInParameter(cmd, "SYS_RESOURCE", DbType.String, sys_resource);
                GARRERIAMain.DbMain.AddInParameter(cmd, "FORM_NAME", DbType.String, idvalue);
                GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, this.TableName);
                DataTable = base.DataSet.Tables[this.TableName];
            }

            catch (Exception ec)
            {
                ExceptionManager.SaveLogError("LOADDATABYID", ec);
                throw;
            }
        }

        /// <summary>
        /// Loads the empty data.
        /// </summary>
        public override void LoadEmptyData()
        {
            try
            {
                // This change to sys_resource stays on the instance and affects every later query.
                if (GARRERIAMain.Language == GARRERIA.Base.Systems.Language.EN)
                    sys_resource = "ENGLISH";

                // Loads every row for the resource, across all forms, not just the current
                // FormName.
                string sql = "SELECT * FROM DM_TIMESHEET_YEAR_SABBATICAL_CONFIG WHERE SYS_RESOURCE=" + this.GARRERIAMain.BuildParameterName("SYS_RESOURCE");

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                if (DataTable != null)
                {
                    DataTable.Clear();
                }

                GARRERIAMain.DbMain.AddInParameter(cmd, "SYS_RESOURCE", DbType.String, sys_resource);
                GARRERIAMain.DbMain.LoadDataSet(cmd, base.DataSet, this.TableName);
                DataTable = base.DataSet.Tables[this.TableName];

                // Setting the key throws if any two loaded rows share the same FORM_NAME and STT,
                // or if either column is missing. This is the key that Rows.Find in LoadData and
                // Copy_Config depends on.
                DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["FORM_NAME"], DataTable.Columns["STT"] };
                LoadOtherDm();
            }

            catch (Exception ec)
            {
                ExceptionManager.SaveLogError("LOADEMPTY", ec);
                throw;
            }
        }

        /// <summary>
        /// Sets the role.
        /// </summary>
        public override void SetRole()
        {

            // Chooses which permission identifier governs this object, depending on which security
            // mode the main object reports.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_TIMESHEET_YEAR_SABBATICAL_CONFIG;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.DM_TIMESHEET_YEAR_SABBATICAL_CONFIG;
            }
        }
        /// <summary>
        /// Checks the type of the business rules.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // The 1-based row number counts only rows that are not deleted, so the number in the
            // error matches the row's position among the rows still present.
            int row = 1;
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // DBNull turns into an empty string through ToString, so null and blank values
                    // both fail. The first failing row throws and ends the check.
                    if (dr["FORM_NAME"].ToString().Trim() == "")
                    {
                        throw new GARRERIAException(null, "SYS_ERR_EMPTY_", TableName, "FORM_NAME", row);
                    }

                    if (dr["STT"].ToString().Trim() == "")
                    {
                        throw new GARRERIAException(null, "SYS_ERR_EMPTY_", TableName, "STT", row);
                    }

                    row++;
                }
            }
        }

        /// <summary>
        /// Imports the data.
        /// </summary>
        /// <param name="excelData">The excel data.</param>
        public override void ImportData(System.Data.DataTable excelData, System.Data.DataTable dm_template_detail)
        {
            try
            {
                // The existing key is saved and put back at the end. The temporary (FORM_NAME,
                // STT) key makes Find below possible whatever key the table had before.
                DataColumn[] old_pri = this.DataTable.PrimaryKey;
                this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["FORM_NAME"], this.DataTable.Columns["STT"] };
                List<DataRow> remove_dr = new List<DataRow>();

                foreach (DataRow dr in excelData.Rows)
                {
                    // Rows that fail validation, and every row when the sheet has no STT column,
                    // are never matched and stay in excelData.
                    if (this.IsValidExcelData(dr, dm_template_detail))
                    {
                        //xac dinh cot code
                        if (excelData.Columns.IndexOf("STT") >= 0)
                        {
                            // The lookup uses this instance's FormName, not a value from the
                            // sheet, so an imported row can only update rows of the current form.
                            DataRow find = DataTable.Rows.Find(new object[] { FormName, dr["STT"] });

                            //Nếu dữ liệu trùng
                            //Chi cap nhat lai phan imort
                            if (find != null)
                            {
                                foreach (DataColumn col in excelData.Columns)
                                {
                                    if (this.DataTable.Columns.IndexOf(col.ColumnName) >= 0)
                                    {
                                        // STT is the lookup key and is never overwritten.
                                        if (col.ColumnName != "STT")
                                        {
                                            if (col.ColumnName == "STT_ID")
                                            {
                                                // STT_ID is replaced only when the matched row's STT
                                                // text starts with the literal "FORM_NAME". For any
                                                // other row the import leaves STT_ID unchanged.
                                                if (find["STT"].ToString().StartsWith("FORM_NAME"))
                                                {
                                                    find[col.ColumnName] = dr[col.ColumnName].ToString().Trim();
                                                }
                                            }
                                            else if (this.DataTable.Columns[col.ColumnName].DataType == System.Type.GetType("System.String"))
                                            {
                                                find[col.ColumnName] = dr[col.ColumnName].ToString().Trim();
                                            }
                                            else
                                            {
                                                find[col.ColumnName] = dr[col.ColumnName];
                                            }
                                        }
                                    }
                                }
                                find.EndEdit();

                                // Matched rows are collected rather than deleted at once, because
                                // deleting from excelData.Rows during the foreach would break the
                                // enumeration.
                                remove_dr.Add(dr);
                            }
                        }
                    }
                }

                foreach (DataRow dr in remove_dr)
                {
                    dr.Delete();
                }
                // AcceptChanges after Delete removes the matched rows for good, so excelData ends
                // up holding only the rows that did not update an existing record.
                excelData.AcceptChanges();
                this.DataTable.PrimaryKey = old_pri;
            }
            catch (GARRERIAException ec)
            {
                //ghi vao log error
                ExceptionManager.SaveLogError("IMPORTDATA", ec);

                //hien thong bao loi
                GARRERIAMessageBox.ShowErrorMessage(ec.Message);
            }
        }

        /// <summary>
        /// Runs the given SQL text as is and returns the result keyed on STT_ID. On failure it
        /// returns null and puts a message in error, which is set to empty on entry so that an
        /// empty value means success.
        /// </summary>
        public static DataTable Execute_SQl_Column(GARRERIAMain ftsmain, string sql, ref string error)
        {
            try
            {
                error = string.Empty;
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                DataTable dt = null;

                try
                {
                    dt = ftsmain.DbMain.LoadDataTable(cmd, "dt");
                    try
                    {
                        // Setting the key fails if STT_ID has duplicates or nulls, or if the
                        // result has no STT_ID column; each of these gives the same "Duplicate
                        // STT_ID" message.
                        dt.PrimaryKey = new DataColumn[] { dt.Columns["STT_ID"] };
                    }
                    catch
                    {
                        error = "Duplicate STT_ID. SELECT NOT ROWS";
                        return null;
                    }
                }
                catch
                {
                    // This catch and the one above handle every exception from loading and keying,
                    // so the outer GARRERIAException handler only sees failures from creating the
                    // command.
                    error = "Error SQL: " + sql;
                    return null;
                }
                return dt;
            }
            catch (GARRERIAException ec)
            {
                error = ec.ExceptionID;
                //ghi vao log error
                ExceptionManager.SaveLogError("Execute_SQl_Column", ec);
                return null;
            }
        }

        /// <summary>
        /// Finds the column and replace.
        /// </summary>
        /// <param name="find_col">The find_col.</param>
        /// <param name="replace_col">The replace_col.</param>
        public string Replace_Column(string find_col, string replace_col)
        {
            // UpdateData runs before any renaming, so the replacements below start from whatever
            // state that call leaves the table in.
            UpdateData();

            string error = string.Empty;

            int row = 1;
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    try
                    {
                        // Only bracketed tokens are replaced. For example, with find_col "A" and
                        // replace_col "C", an STT_ID of "[A]+[AB]" becomes "[C]+[AB]", because
                        // "[AB]" does not contain "[A]".
                        if (dr["STT_ID"].ToString().Length > 0)
                        {
                            dr["STT_ID"] = dr["STT_ID"].ToString().Replace("[" + find_col + "]", "[" + replace_col + "]");
                            dr.EndEdit();
                        }
                        row++;

                    }
                    catch (Exception ec)
                    {
                        // row is incremented only after a successful replacement, so here it still
                        // holds the failing row's 1-based position among rows that are not
                        // deleted.
                        error = "<Row: {0}><STT: {1}><ERROR: {2}>"
                            .FormatString(row.ToString(), dr["STT"].ToString(), ec.Message);

                        // RejectChanges reverts every pending change in the whole table, including
                        // replacements already made to earlier rows in this call, and the loop
                        // stops at the first failure.
                        this.DataTable.RejectChanges();
                        break;
                    }
                }
            }

            return error;
        }

        public string Copy_Config(string form_name = "")
        {
            try
            {
                // Only the empty string is replaced by "DEFAULT"; passing null keeps null as the
                // form name.
                if (form_name == string.Empty)
                    form_name = "DEFAULT";
                
                string my_sql = "SELECT * FROM DM_TIMESHEET_YEAR_SABBATICAL_CONFIG WHERE SYS_RESOURCE=" + this.GARRERIAMain.BuildParameterName("SYS_RESOURCE")
                    + " AND FORM_NAME=" + this.GARRERIAMain.BuildParameterName("FORM_NAME");
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(my_sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "SYS_RESOURCE", DbType.String, sys_resource);
                GARRERIAMain.DbMain.AddInParameter(cmd, "FORM_NAME", DbType.String, form_name);

                DataTable tb0 = GARRERIAMain.DbMain.LoadDataTable(cmd, "HR_TIMESHEET_YEAR_SABBATICAL_CONFIG_0");
                // Identity columns are never copied, so target rows keep their own form, STT and
                // STT_ID.
                string list_field = "FORM_NAME,STT_ID,STT"; //phan nay khong copy
                foreach (DataRow dr in tb0.Rows)
                {
                    // The source row is read under form_name but matched to the target under
                    // this.FormName and its STT. Source rows with no matching target row are
                    // skipped.
                    DataRow find = DataTable.Rows.Find(new object[] { FormName, dr["STT"].ToString() });
                    if (find != null)
                    {
                        foreach (DataColumn dc in DataTable.Columns)
                        {
                            if (!dc.ColumnName.InList(list_field))
                            {
                                // Copies only columns that exist in both tables, so extra columns
                                // in either table are ignored.
                                if (tb0.Columns.Contains(dc.ColumnName))
                                {
                                    find[dc.ColumnName] = dr[dc.ColumnName];
                                }
                            }
                        }
                        find.EndEdit();
                    }
                }

                // Reads the source form's detail values, limited to STT_IDs that the configuration
                // table lists for that same form. Both placeholders share one parameter name, so
                // it is added only once.
                my_sql = "SELECT A.* FROM HR_TIMESHEET_YEAR_SABBATICAL_CONFIG_1 A WHERE A.FORM_NAME=" + this.GARRERIAMain.BuildParameterName("FORM_NAME")
                    + " AND A.STT_ID IN (SELECT STT_ID FROM DM_TIMESHEET_YEAR_SABBATICAL_CONFIG WHERE FORM_NAME=" + this.GARRERIAMain.BuildParameterName("FORM_NAME") + ")";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(my_sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "FORM_NAME", DbType.String, form_name);
                DataTable tb1 = GARRERIAMain.DbMain.LoadDataTable(cmd, "HR_TIMESHEET_YEAR_SABBATICAL_CONFIG_1");
                foreach (DataRow dr in tb1.Rows)
                {
                    // Each source detail row is saved under this.FormName, one database call at a
                    // time, so any rows written before a failure stay written.
                    Insert_Config(dr);
                }
            }
            catch (Exception ec)
            {
                ExceptionManager.SaveLogError("COPY_CONFIG", ec);
                // The exception message is returned instead of thrown; an empty return means
                // success.
                return ec.Message;
            }
            return string.Empty;
        }

        private void Insert_Config(DataRow new_dr)
        {
            try
            {
                // Update first: sets VALUE for this form, STT_ID and MONTH. An insert follows only
                // when nothing was updated, so a row that already exists is never duplicated.
                string insert_cmd =
                    "UPDATE HR_TIMESHEET_YEAR_SABBATICAL_CONFIG_1 SET VALUE=" + GARRERIAMain.BuildParameterName("VALUE")
                    + " WHERE FORM_NAME=" + GARRERIAMain.BuildParameterName("FORM_NAME")
                    + " AND STT_ID=" + GARRERIAMain.BuildParameterName("STT_ID")
                    + " AND MONTH=" + GARRERIAMain.BuildParameterName("MONTH");

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(insert_cmd);

                string value_type = "String";
                // TYPE decides how VALUE is bound: "Int32" and "Int16" are converted, and anything
                // else is sent as text. A null or non-numeric VALUE with a numeric TYPE throws
                // here and is caught below.
                string type = new_dr["TYPE"].ToString();

                if (type == "Int32")
                {
                    value_type = "Int32";
                    GARRERIAMain.DbMain.AddInParameter(cmd, "VALUE", DbType.Int32, Convert.ToInt32(new_dr["VALUE"]));
                }
                else if (type == "Int16")
                {
                    value_type = "Int16";
                    GARRERIAMain.DbMain.AddInParameter(cmd, "VALUE", DbType.Int16, Convert.ToInt16(new_dr["VALUE"]));
                }
                else
                {
                    GARRERIAMain.DbMain.AddInParameter(cmd, "VALUE", DbType.String, new_dr["VALUE"].ToString());
                }

                GARRERIAMain.DbMain.AddInParameter(cmd, "FORM_NAME", DbType.String, FormName);
                GARRERIAMain.DbMain.AddInParameter(cmd, "STT_ID", DbType.String, new_dr["STT_ID"].ToString());
                // MONTH is bound as a string even though the field list declares it Int32, so the
                // database has to convert it.
                GARRERIAMain.DbMain.AddInParameter(cmd, "MONTH", DbType.String, new_dr["MONTH"].ToString());

                // Zero rows affected means no detail row exists yet for this key, so a new one is
                // inserted.
                if (GARRERIAMain.DbMain.ExecuteNonQuery(cmd) == 0)
                {
                    // The new row's ID comes from GetPr_key for the detail table, not from the
                    // database.
                    Decimal pr_key = GARRERIA.Base.Utilities.Functions.GetPr_key("HR_TIMESHEET_YEAR_SABBATICAL_CONFIG_1", this.GARRERIAMain, null);

                    //Insert
                    insert_cmd =
                    "INSERT INTO HR_TIMESHEET_YEAR_SABBATICAL_CONFIG_1 (ID,INACTIVE_FLAG,DELETED_FLAG,ENABLE_FLAG,FORM_NAME,STT_ID,MONTH,TYPE,VALUE,CREATED_BY,CREATED_DATE) VALUES ("
                    + GARRERIAMain.BuildParameterName("ENTRY_ID") + ",0,0,1,"
                    + GARRERIAMain.BuildParameterName("FORM_NAME") + ","
                    + GARRERIAMain.BuildParameterName("STT_ID") + ","
                    + GARRERIAMain.BuildParameterName("MONTH") + ",'"
                    + value_type + "',"
                    + GARRERIAMain.BuildParameterName("VALUE") + ",'admin',GETDATE())";

                    // The INSERT writes value_type as a text literal; it can only be "String",
                    // "Int32" or "Int16". The flag columns are fixed as 0, 0 and 1, and the
                    // creation time comes from GETDATE on the database server.
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(insert_cmd);
                    GARRERIAMain.DbMain.AddParameter(cmd, "ENTRY_ID", DbType.Decimal, ParameterDirection.Input, "ENTRY_ID"
                        , DataRowVersion.Current, pr_key);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "FORM_NAME", DbType.String, FormName);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "STT_ID", DbType.String, new_dr["STT_ID"].ToString());
                    GARRERIAMain.DbMain.AddInParameter(cmd, "MONTH", DbType.String, new_dr["MONTH"].ToString());

                    // Repeats the TYPE check because the insert uses a new command and needs its
                    // own VALUE parameter, bound the same way as for the update.
                    type = new_dr["TYPE"].ToString();
                    if (type == "Int32")
                    {
                        value_type = "Int32";
                        GARRERIAMain.DbMain.AddInParameter(cmd, "VALUE", DbType.Int32, Convert.ToInt32(new_dr["VALUE"]));
                    }
                    else if (type == "Int16")
                    {
                        value_type = "Int16";
                        GARRERIAMain.DbMain.AddInParameter(cmd, "VALUE", DbType.Int16, Convert.ToInt16(new_dr["VALUE"]));
                    }
                    else
                    {
                        GARRERIAMain.DbMain.AddInParameter(cmd, "VALUE", DbType.String, new_dr["VALUE"].ToString());
                    }

                    int i = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception ec)
            {
                // Errors are logged and swallowed, so Copy_Config goes on to the next row and
                // still returns an empty string when a single row fails.
                ExceptionManager.SaveLogError("COPY_CONFIG_INSERT", ec);
            }
        }
    }
}
