/*
 * Business object for a table of asset handover records, keyed by employee number and handover
 * date, built on ObjectBase's DataSet and DataTable. A constructor registers the table's columns
 * through LoadFields and, unless told to stay empty, pulls rows with LoadData using the Condittion
 * filter. The public Manager_No, Declaration_No and Handover_Date values act as defaults that
 * AddNew stamps on each new row, along with a running autoid counter that LoadData seeds.
 * ImportData feeds spreadsheet rows through AddNew and skips keys already stored or already
 * pending, while CheckBusinessRules rejects rows missing required fields. Change_row_org copies an
 * employee number into a row from the hr_Org_Asset_Def table that LoadOtherDm loads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness.ASSET_V2
{
	/// <summary>
	/// Summary description for Hr_Assets_Transfer_V2.
	/// </summary>
    public partial class Hr_Assets_Transfer_V2 : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Counter for the autoid column. LoadData sets it to the number of loaded rows and AddNew
        /// increments it before each use, so with 3 rows loaded the next two new rows get autoid 4
        /// and 5.
        /// </summary>
        private int AutoID;
        public string Manager_No = string.Empty;
        public string Declaration_No = string.Empty;
        /// <summary>
        /// Sentinel date. AddNew only copies Handover_Date onto a row when it is later than this
        /// value, so leaving Handover_Date at the same date means no default is applied.
        /// </summary>
        private DateTime EmptyDate = new DateTime(1960, 1, 1);
        public DateTime Handover_Date = new DateTime(1960, 1, 1);

        public Hr_Assets_Transfer_V2(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Assets_Transfer_V2")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isEmpty true no query runs, leaving the object with its fields registered but no
        /// rows loaded from the database.
        /// </summary>
        public Hr_Assets_Transfer_V2(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Hr_Assets_Transfer_V2")
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps a table already present in the given DataSet; it runs no query and only resets the
        /// defaults and registers the fields.
        /// </summary>
        public Hr_Assets_Transfer_V2(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename)
        {
            Manager_No = string.Empty;
            Declaration_No = string.Empty;
            EmptyDate = new DateTime(1960, 1, 1);
            Handover_Date = new DateTime(1960, 1, 1);
            LoadFields();
        }
        /// <summary>
        /// Every column is registered as DbType.String with the same false flag, the date columns
        /// included, regardless of their type in the loaded table.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "empl_no", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "declaration_no", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "assets_no", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "owner_assets_no", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "datecrt", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "loccrt", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "usercrt", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "dateedt", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "locedt", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "useredt", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "org_c", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "org_d", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "org_2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "org_3", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "org_4", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "org_5", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "org_6", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "manager_no", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "manager_period", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "manager_date", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "handover_date", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "handover_period", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "handover_empl_no", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "handover_org_2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "handover_assets_no", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "handover_owner_assets_no", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "handover_org_c", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "declaration_period", DbType.String, false));
        }
        public override void LoadData()
        {
            string sql = string.Empty;
            DbCommand aCommand = null;

            // An empty Condittion yields WHERE 1=0, which returns the table's columns with no
            // rows, so an unfiltered call never loads the whole table. A non-empty one is appended
            // verbatim after AND.
            if (Condittion.Length > 0)
            {
                sql = "SELECT * FROM " + TableName + " WHERE 1=1 ";
                sql = sql + " AND " + Condittion;
            }
            else
            {
                sql = "SELECT * FROM " + TableName + " WHERE 1=0 ";
            }
            aCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clearing first drops rows from a previous load, so LoadDataSet refills the table
            // instead of merging old and new rows.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(aCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // The composite key on empl_no and handover_date lets Rows.Find locate a row by both
            // values, as ImportData does. ADO.NET refuses the key if the loaded rows repeat a
            // pair.
            DataSet.Tables[TableName].PrimaryKey = new DataColumn[] { 
                DataSet.Tables[TableName].Columns["empl_no"], 
                DataSet.Tables[TableName].Columns["handover_date"] 
            };
            AutoID = DataTable.Rows.Count;
        }

        public override void LoadEmptyData()
        {
            // The key is set again here because the empty-load path goes through the base class
            // rather than LoadData.
            base.LoadEmptyData();
            DataSet.Tables[TableName].PrimaryKey = new DataColumn[] { 
                DataSet.Tables[TableName].Columns["empl_no"], 
                DataSet.Tables[TableName].Columns["handover_date"] 
            };

        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when NoDanhmuc is false and the table is not yet in
            // the DataSet, so repeated calls do not load it twice.
            if (NoDanhmuc == false)
            {
                if (DataSet.Tables.IndexOf("hr_Employee") < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_Employee", "GARRERIA.DataTable", "empl_no");
                }
                if (DataSet.Tables.IndexOf("hr_Org_Asset_Def") < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_Org_Asset_Def", "GARRERIA.DataTable", "empl_no");
                }
                if (DataSet.Tables.IndexOf("hr_error_trans") < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_error_trans", "GARRERIA.DataTable", "empl_no");
                }

            }
        }
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, these calls run without checking whether the tables are already
            // in the DataSet, and hr_error_trans is not included.
            DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_Employee", "GARRERIA.DataTable", "empl_no");
            DataTable dtg =GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "hr_Org_Asset_Def", "GARRERIA.DataTable", "empl_no");

        }

        public override void SetRole()
        {
        }

        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            // Defaults are applied only when set; an empty string leaves the column as the base
            // AddNew created it.
            if (Manager_No != string.Empty)
            {
                dr["manager_no"] = Manager_No;
            }
            if (Declaration_No != string.Empty)
            {
                dr["declaration_no"] = Declaration_No;
            }
            if (Handover_Date.CompareTo(EmptyDate) > 0)
            {
                dr["handover_date"] = Handover_Date;
            }
            // Incremented before assignment, so autoid values continue on from the loaded row
            // count rather than starting at zero.
            AutoID = AutoID + 1;
            dr["autoid"] = AutoID;
            dr.EndEdit();
            return dr;
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int irow = 0;
            // irow counts every row, deleted ones included, so the index carried by the exception
            // matches the row's position in DataTable.Rows.
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // Checks run in the order empl_no, org_2, declaration_no, handover_date. They
                    // stop at the first empty or whitespace-only value, so one call reports only
                    // one missing field.
                    if (row["empl_no"].ToString().Trim() == string.Empty)
                    {
                        throw (new GARRERIAException(null, W_empty_field, TableName, "empl_no", irow));
                    }
                    if (row["org_2"].ToString().Trim() == string.Empty)
                    {
                        throw (new GARRERIAException(null, W_empty_field, TableName, "org_2", irow));
                    }
                    if (row["declaration_no"].ToString().Trim() == string.Empty)
                    {
                        throw (new GARRERIAException(null, W_empty_field, TableName, "declaration_no", irow));
                    }
                    if (row["handover_date"].ToString().Trim() == string.Empty)
                    {
                        throw (new GARRERIAException(null, W_empty_field, TableName, "handover_date", irow));
                    }
                }
                irow = irow + 1;
            }

        }

        public override void UpdateData()
        {
            base.UpdateData();
        }

    public override void  ImportData(DataTable excelData, DataTable dm_template_detail, bool is_modify)
    {
      // When is_modify is true nothing happens; the whole import applies only to the non-modify
      // path.
      if (!is_modify)//Chưa cập nhật theo mẫu mới
      {
        //Dòng chứa dữ liệu cần xóa
        List<DataRow> deleteRows = new List<DataRow>();
        //Load dữ liệu cũ
        string sql = "SELECT * FROM " + TableName;
        DbCommand aCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
        // Pending edits are saved before the table is cleared, so they are included in the
        // snapshot read into dtOriginal and are not lost.
        if (DataTable != null)
        {
          this.UpdateData();
          DataTable.Clear();
        }
        // dtOriginal is a separate copy of every stored row, keyed like the main table, and is
        // used only to detect keys that already exist in the database.
        DataTable dtOriginal = GARRERIAMain.DbMain.LoadDataTable(aCommand, TableName + "_CopyData");
        dtOriginal.PrimaryKey = new DataColumn[] { dtOriginal.Columns["empl_no"], dtOriginal.Columns["handover_date"]};
        if (excelData.Columns.IndexOf("empl_no") >= 0 &&
            excelData.Columns.IndexOf("handover_date") >= 0)
        {
          foreach (DataRow row in excelData.Rows)
          {
                // A sheet row is considered only when both key cells hold values; rows missing
                // either one stay in excelData.
                if (row["empl_no"] != null)
                {
                    if (row["empl_no"] != System.DBNull.Value)
                    {
                        if (row["handover_date"] != null)
                        {
                            if (row["handover_date"] != System.DBNull.Value)
                            {
                                if (IsValidExcelData(row, dm_template_detail) == true)
                                {

                                    // The lookup trims empl_no but passes handover_date as it came
                                    // from the sheet. A match therefore depends on that cell
                                    // equalling the stored date under the key column's type.
                                    if (dtOriginal.Rows.Find(new object[] { row["empl_no"].ToString().Trim(), row["handover_date"] }) == null)
                                    {
                                        // The second check, against DataTable, stops a key that
                                        // appears twice in one sheet from producing two new rows.
                                        if (DataTable.Rows.Find(new object[] { row["empl_no"].ToString().Trim(), row["handover_date"] }) == null)
                                        {
                                            // AddNew applies the defaults and the next autoid
                                            // first. Matching sheet columns then overwrite them,
                                            // so a handover_date from the sheet wins over
                                            // Handover_Date.
                                            DataRow mewrow = this.AddNew();
                                            foreach (DataColumn column in excelData.Columns)
                                            {
                                                if (DataTable.Columns.IndexOf(column.ColumnName) >= 0)
                                                {
                                                    if (row[column.ColumnName] != null)
                                                    {
                                                        if (row[column.ColumnName] != System.DBNull.Value)
                                                        {
                                                            // String columns are trimmed and all other types are
                                                            // copied unchanged. Sheet columns that are not in
                                                            // the table are ignored.
                                                            if (DataTable.Columns[column.ColumnName].DataType == System.Type.GetType("System.String"))
                                                            {
                                                                mewrow[column.ColumnName] = row[column.ColumnName].ToString().Trim();
                                                            }
                                                            else
                                                            {
                                                                mewrow[column.ColumnName] = row[column.ColumnName];
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            mewrow.EndEdit();
                                            // Imported source rows are collected here and deleted
                                            // after the loop, rather than while excelData.Rows is
                                            // being enumerated.
                                            deleteRows.Add(row);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
          }
          //Xóa các dòng import
          foreach (DataRow row in deleteRows)
          {
            row.Delete();
          }
        }
        // After AcceptChanges the deleted rows are removed from excelData. What remains are the
        // sheet rows that were not imported, such as duplicates, rows that failed validation and
        // rows without a key.
        excelData.AcceptChanges();
      }
    }

        /// <summary>
        /// Finds the first hr_Org_Asset_Def row whose org_2 equals the given value and writes its
        /// empl_no into the column named by col, with "handover_" replaced by "manager_". For col
        /// "handover_no" that target is "manager_no".
        /// </summary>
        public void Change_row_org(DataRow row, string org_2, string col)
        {
            try
            {

                // Nothing is written if the lookup table was never loaded, if col has five
                // characters or fewer, or if no row matches org_2; in each case the target column
                // stays unchanged.
                if (DataSet.Tables.IndexOf("hr_Org_Asset_Def") >= 0)
                {
                    if (col.Length > 5)
                    {
                        foreach (DataRow r in DataSet.Tables["hr_Org_Asset_Def"].Rows)
                        {
                            if (r["org_2"].ToString() == org_2)
                            {
                                row[col.Replace("handover_", "manager_")] = r["empl_no"];
                                break;
                            }

                        }

                    }

                }


            }
            catch (Exception sys)
            {
                // Any failure, such as a target column missing from the row, goes to the exception
                // manager instead of reaching the caller.
                GARRERIAMain.ExceptionManager.ProcessException(sys);
            }
        }

    }
}
