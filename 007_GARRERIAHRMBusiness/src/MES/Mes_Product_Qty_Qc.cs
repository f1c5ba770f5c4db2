/*
 * Loads production quantity QC records for one timeline date, along with the organization,
 * timeline and product style lookup tables, into the shared DataSet. When isBreak_Column is set,
 * it also pivots those records into a temporary table. That table has one row per Order_Id and one
 * Column_IdN column per day of the month, and the pivot is driven by the Menu_Column rows for
 * Menu_Id. LoadFields must run before CreateDataTableTmp, because that method reads
 * FieldCollection. LoadOtherDm must run before GetTimeIn and GetTimeOut, because they look up rows
 * by the Timeline_Id key it sets.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.MES
{
    public class Mes_Product_Qty_Qc : ObjectBase
    {
                
        /// <summary>
        /// dayStart and dayEnd bound Create_Time in LoadData, and FilterDate is matched against
        /// Timeline_Date or Timeline_Date2 depending on isBreak_Column.
        /// </summary>
        public DateTime dayStart, dayEnd, FilterDate;
        /// <summary>
        /// Employee_Id may hold several ids separated by semicolons; LoadData turns them into a
        /// pipe list for ufn_splitString.
        /// </summary>
        public string Employee_Id, Pr_Org_Id;
        public DateTime Date_Check;
        public string TableNameTmp;
        /// <summary>
        /// Rebuilt by CreateDataTableTmp on each pivoting load; it holds one row per Order_Id with
        /// the daily quantities spread across Column_Id1 to Column_Id31.
        /// </summary>
        public DataTable DataTableTmp;
        /// <summary>
        /// When true, LoadData filters on Timeline_Date instead of Timeline_Date2 and then builds
        /// and fills the pivot table.
        /// </summary>
        public bool isBreak_Column;
        /// <summary>
        /// Selects which Menu_Column rows decide the columns that are copied into the pivot table.
        /// </summary>
        public string Menu_Id;
        /// <summary>
        /// LoadData recognises "Shift" and "Employee"; any other value adds no Create_Time filter
        /// and sets no primary key.
        /// </summary>
        public string Type_LoadData;

      
        #region ---------------------------- LOAD FIELDS -------------------------------
        /// <summary>
        /// Load danh sách các trường dữ liệu
        /// </summary>
        public override void LoadFields()
        {
            // The list is replaced, not appended to, so calling LoadFields again does not
            // duplicate entries.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            #region SETURE
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Id, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Team_Id, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Product_Id, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Timeline_Date, DbType.DateTime, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Date_Output, DbType.DateTime, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Timeline_Date2, DbType.DateTime, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Plan_Qty, DbType.Double, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Product_Qty, DbType.Double, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Product_QtyQC, DbType.Double, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Product_Error, DbType.Double, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Product_FrameBurst, DbType.Double, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Product_Broken, DbType.Double, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Product_Miss, DbType.Double, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Product_NotStitched, DbType.Double, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Product_NotConforming, DbType.Double, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Product_NotLine, DbType.Double, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Product_Sample, DbType.Double, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Monitor_Id, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Line_Id, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Description, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Title, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Style_Id, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Product_Code, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Product_Unit, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Pr_Org_Id, DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Is_Status, DbType.Boolean, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldName.Timeline_Num, DbType.String, false));

            // ExcludedFieldList starts with Order_Id and gains ";Column_Id1" through
            // ";Column_Id31" in the loop below, so the day columns are registered as fields but
            // also listed as excluded.
            ExcludedFieldList = FieldName.Order_Id;
            // Registers exactly 31 Double day columns, one for each possible day of the month,
            // which matches the range of DateTime.Day used by SetSureTable.
            for (int i = 1; i <= 31; i++)
            {
                FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, string.Concat(FieldName.Column_Id, i.ToString()), DbType.Double, false));
                ExcludedFieldList = string.Concat(ExcludedFieldList, ";Column_Id", i.ToString());
            }
            #endregion
        }
        #endregion

        #region ---------------------------- LOAD OTHER DATA MODEL -------------------------------
        /// <summary>
        /// Load dm cùng lúc với dm này
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only if it is not already in the DataSet, so repeated
            // calls reuse the first load.
            if (DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.Constant.Table_Name.Organization) < 0)
            {
                string sql = "SELECT * FROM Organization where Is_Deleted = FALSE AND Id IN (SELECT item FROM ufn_splitString(@List_Pr_Org,'|')) ORDER BY Code";
                System.Data.Common.DbCommand sqlCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // The user's organization list uses semicolons, and ufn_splitString is called with
                // '|', so the separators are converted first.
                this.GARRERIAMain.DbMain.AddInParameter(sqlCommand, "List_Pr_Org", DbType.String, this.GARRERIAMain.UserInfo.ListPrOrganizationID.Replace(";", "|"));
                this.GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, GARRERIA.HRMBusiness.Constant.Table_Name.Organization);
            }
            if (DataSet.Tables.IndexOf(Table_Name.Mes_Timeline_Column) < 0)
            {
                string sql = "SELECT * FROM Mes_Timeline_Column where Is_Deleted = FALSE";
                System.Data.Common.DbCommand sqlCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, Table_Name.Mes_Timeline_Column);

                //Tạo khoá chính cho bảng Mes_Timeline_Column
                DataTable tbTmp = DataSet.Tables[Table_Name.Mes_Timeline_Column];
                // GetTimeIn and GetTimeOut depend on this key, because Rows.Find only works on a
                // table with a primary key.
                tbTmp.PrimaryKey = new DataColumn[] { DataSet.Tables[Table_Name.Mes_Timeline_Column].Columns[FieldName.Timeline_Id] };
            }
            if (DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.Constant.Table_Name.Product_Style) < 0)
            {
                this.GARRERIAMain.TableManager.LoadData(DataSet, GARRERIA.HRMBusiness.Constant.Table_Name.Product_Style, FieldName.Is_Deleted, 0);
            }
        }
        #endregion

        #region ---------------------------- LOAD EMPTY DATA -------------------------------
        public override void LoadEmptyData()
        {
            // The condition 1=2 matches no row, so only the table schema is loaded and the result
            // is an empty table with the right columns.
            string sql = string.Concat("SELECT * FROM ", TableName, " where 1=2");
            System.Data.Common.DbCommand sqlCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];

            LoadOtherDm();
        }
        #endregion

        #region ---------------------------- LOAD DATA -------------------------------
        public override void LoadData()
        {
            // The date column depends on isBreak_Column: false compares Timeline_Date2, and true
            // compares Timeline_Date, to the @Timeline_Date parameter.
            string sql = string.Concat("SELECT * FROM ", this.TableName, " WHERE Is_Deleted = 0 AND ", (isBreak_Column == false ? string.Concat(FieldName.Timeline_Date2, " = @Timeline_Date") : string.Concat(FieldName.Timeline_Date, " = @Timeline_Date")));
            bool filterEmployee = false;
            if (Type_LoadData == "Shift")
            {
                // In shift mode only an upper bound is applied, so every record created before
                // dayEnd qualifies.
                sql = string.Concat(sql, " And ", FieldName.Create_Time, " < @dayEnd");// them dieu kien where dayEnd
            }
            else if (Type_LoadData == "Employee")
            {
                // Both bounds are strict, so a record whose Create_Time equals dayStart or dayEnd
                // is left out.
                sql = string.Concat(sql, " And ", FieldName.Create_Time, " > @dayStart And ", FieldName.Create_Time, " < @dayEnd");// them dieu kien where dayStart and dayEnd
                if (!string.IsNullOrEmpty(Employee_Id))
                {
                    sql = string.Concat(sql, " And Employee_Id IN (SELECT item FROM ufn_splitString(@Employee_Id,'|'))");
                    // Tracks whether @Employee_Id appears in the SQL, so the parameter is only
                    // added when the query uses it.
                    filterEmployee = true;
                }
            }
            sql = string.Concat(sql, " Order By ", FieldName.Timeline_Date);
            System.Data.Common.DbCommand sqlCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(sqlCommand, "dayStart", DbType.DateTime, dayStart); //them tham so dayStart
            this.GARRERIAMain.DbMain.AddInParameter(sqlCommand, "dayEnd", DbType.DateTime, dayEnd); //them tham so dayEnd
            this.GARRERIAMain.DbMain.AddInParameter(sqlCommand, FieldName.Timeline_Date, DbType.DateTime, FilterDate); //them tham so Timeline_Date            
            this.GARRERIAMain.DbMain.AddInParameter(sqlCommand, FieldName.Pr_Org_Id, DbType.String, Pr_Org_Id); //them tham so Pr_Org_Id           
            if (filterEmployee)
            {
                this.GARRERIAMain.DbMain.AddInParameter(sqlCommand, "Employee_Id", DbType.String, Employee_Id.Replace(";", "|"));
            }
            this.GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
            //tạo key cho các table
            if (Type_LoadData == "Shift")
            {
                DataTable tbEmp = DataTable;
                // Setting a primary key throws if the loaded rows repeat a key, so in shift mode
                // there must be at most one row per Pr_Org_Id and Timeline_Date.
                tbEmp.PrimaryKey = new DataColumn[] {DataTable.Columns[FieldName.Pr_Org_Id],DataTable.Columns[FieldName.Timeline_Date]};
            }
            else if (Type_LoadData == "Employee")
            {
                DataTable tbEmp = DataTable;
                // In employee mode the key is Order_Id plus Timeline_Date, so the loaded rows must
                // be unique on that pair.
                tbEmp.PrimaryKey = new DataColumn[] {DataTable.Columns[FieldName.Order_Id],DataTable.Columns[FieldName.Timeline_Date]};
            }

            if (isBreak_Column)
            {
                // Menu_Column is loaded once per DataSet, so a later change of Menu_Id does not
                // reload it while the table is still present.
                if (DataSet.Tables.IndexOf(Table_Name.Menu_Column) < 0)
                {
                    sql = string.Concat("SELECT * FROM ", Table_Name.Menu_Column, " WHERE ", FieldName.Is_Deleted, " = 0 AND Menu_Id = @Menu_Id Order By ", FieldName.Order_No);
                    sqlCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.GARRERIAMain.DbMain.AddInParameter(sqlCommand, "Menu_Id", DbType.String, Menu_Id); //them tham so Menu_id
                    this.GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, Table_Name.Menu_Column);
                }
                // CreateDataTableTmp must come before SetSureTable, because SetSureTable writes
                // into DataTableTmp and reads Menu_Column.
                CreateDataTableTmp();
                SetSureTable();
            }
        }

        public void CreateDataTableTmp()
        {
            TableNameTmp = Table_Name.Mes_Product_Qty_Qc_Tmp;
            // Removing the previous temp table from the DataSet lets the next load rebuild it from
            // scratch under the same name.
            if (DataTableTmp != null)
            {
                DataSet.Tables.Remove(DataTableTmp);
            }
            // Loads only the schema of the main table under the temp name, giving the pivot table
            // the base columns, including Id.
            string sql = string.Concat("SELECT * FROM ", base.TableName, " where 1=2");
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableNameTmp);
            DataTableTmp = DataSet.Tables[TableNameTmp];
            DataColumn dtColumn;
            foreach (FieldInfo row in this.FieldCollection)
            {
                if (row.FieldName == FieldName.Id) continue;
                // Fields that have no matching Column_Field row in Menu_Column get no extra
                // column.
                if (DataSet.Tables[Table_Name.Menu_Column].Select(string.Concat(FieldName.Column_Field, "='", row.FieldName, "'")).Length == 0) continue;
                dtColumn = new DataColumn(row.FieldName);
                dtColumn.DataType = GetType(row.FieldType, dtColumn);
                DataTableTmp.Columns.Add(dtColumn);
            }

            //Add column
            for (int i = 1; i <= 31; i++)
            {
                DataColumn dayColumn = DataTableTmp.Columns.Add(string.Concat(FieldName.Column_Id, i.ToString()), typeof(Double));
                // A default of 0 means a day with no source record reads as 0 instead of DBNull.
                DataTableTmp.Columns[string.Concat(FieldName.Column_Id, i.ToString())].DefaultValue = 0;
            }
            
            //Tạo khoá chính
            try
            {
                DataTable tbEmp = DataTableTmp;
                // Order_Id is the pivot key: SetSureTable finds or creates one temp row per
                // Order_Id.
                tbEmp.PrimaryKey = new DataColumn[] { DataTableTmp.Columns[FieldName.Order_Id] };
            }
            catch(Exception)
            {
                throw new GARRERIAException("Bảng có trường bị phần tử bị lặp vui lòng kiểm tra lại !");
            }
        }

        /// <summary>
        /// Pivots DataTable into DataTableTmp. For each Order_Id, the first row becomes a new temp
        /// row, and each later row writes its Product_Qty into the column for its day of the month.
        /// For example, an order with Product_Qty 12 on the 15th and 8 on the 16th gives
        /// Column_Id15 = 12 and Column_Id16 = 8, with Product_QtyQC 12 then 12 + 8 = 20. A second
        /// row for the same order and day overwrites the day column but adds to Product_QtyQC
        /// again.
        /// </summary>
        private void SetSureTable()
        {
            //Thêm dữ liệu vào table tạm 
            foreach (DataRow row in DataTable.Rows)
            {
                // Deleted rows are skipped, so Timeline_Date is read only from rows that are
                // still present.
                if(row.RowState != DataRowState.Deleted)
                {
                    // Timeline_Date must hold a value, because an empty string cannot be converted
                    // to DateTime; its Day, from 1 to 31, picks the target column.
                    DateTime Day = Convert.ToDateTime(row[FieldName.Timeline_Date].ToString());
                    try
                    {
                        DataTable table6 = DataTableTmp;
                        table6.PrimaryKey = new DataColumn[] { DataTableTmp.Columns[FieldName.Order_Id] };
                    }
                    catch (Exception)
                    {
                        throw new GARRERIAException("ShowErrCannotSelectInventoryOut");

                    }
                    DataRow drFind;
                    // Uses the Order_Id key set on DataTableTmp to find the row already created
                    // for this order.
                    drFind = DataTableTmp.Rows.Find(new object[] { row[FieldName.Order_Id] });
                    if (drFind == null)
                    {
                        //Thêm row mới vào bảng tạm
                        DataRow rowNew = DataTableTmp.NewRow();
                        // Each new pivot row gets a fresh Guid, because the source Id belongs to
                        // one daily record rather than to the order.
                        rowNew[FieldName.Id] = Guid.NewGuid();
                        foreach (DataRow rowc in DataSet.Tables[Table_Name.Menu_Column].Rows)
                        {
                            // Every Column_Field listed in Menu_Column must exist in both the
                            // source table and the temp table, or the indexer throws.
                            rowNew[rowc[FieldName.Column_Field].ToString()] = row[rowc[FieldName.Column_Field].ToString()];
                        }
                        rowNew[string.Concat(FieldName.Column_Id, Day.Day.ToString())] = Convert.ToDouble(row[FieldName.Product_Qty]);
                        if (DataTableTmp.Columns.IndexOf(FieldName.Product_QtyQC) > -1)
                        {
                            // The first row's quantity seeds Product_QtyQC as a running total;
                            // this only happens when the menu exposes that column.
                            rowNew[FieldName.Product_QtyQC] = Convert.ToDouble(row[FieldName.Product_Qty]);
                        }
                        DataTableTmp.Rows.Add(rowNew);                        
                        continue;
                    }
                    //Update Column
                    drFind[string.Concat(FieldName.Column_Id, Day.Day.ToString())] = Convert.ToDouble(row[FieldName.Product_Qty]);
                    if (DataTableTmp.Columns.IndexOf(FieldName.Product_QtyQC) > -1)
                    {
                        // The day column has just been assigned, so this adds the current row's
                        // Product_Qty to the running total.
                        drFind[FieldName.Product_QtyQC] = Convert.ToDecimal(drFind[FieldName.Product_QtyQC]) + Convert.ToDecimal(drFind[string.Concat(FieldName.Column_Id, Day.Day.ToString())]);
                    }

                }
            }

            try
            {
                DataTable table6 = DataTableTmp;
                // Resetting the key after filling the table confirms again that each Order_Id
                // appears only once.
                table6.PrimaryKey = new DataColumn[] { DataTableTmp.Columns[FieldName.Order_Id] };
            }
            catch (Exception)
            {
                throw new GARRERIAException("Bảng có trường bị phần tử bị lặp vui lòng kiểm tra lại !");
            }
        }

        /// <summary>
        /// Maps a DbType to the CLR type of a temp column and sets a matching default value. Int16,
        /// Int32 and Int64 resolve by name, for example DbType.Int16 gives System.Int16. Any type
        /// not listed falls back to String with an empty default.
        /// </summary>
        private Type GetType(DbType dbtype, DataColumn dc)
        {
            if (dbtype == DbType.String)
            {
                dc.DefaultValue = string.Empty;
                return Type.GetType("System.String");
            }
            else if (dbtype == DbType.Boolean)
            {
                dc.DefaultValue = false;
                return Type.GetType("System.Boolean");
            }
            else if (dbtype == DbType.Double || dbtype == DbType.Decimal)
            {
                dc.DefaultValue = 0;
                return Type.GetType("System.Double");
            }
            else if (dbtype == DbType.DateTime)
            {
                // The default is taken when the column is created, so new rows get the time of the
                // CreateDataTableTmp call, not the time of insertion.
                dc.DefaultValue = System.DateTime.Now;
                return Type.GetType("System.DateTime");
            }
            else if(dbtype == DbType.Int32 || dbtype == DbType.Int16 || dbtype == DbType.Int64)
            {
                dc.DefaultValue = 0;
                return Type.GetType(string.Concat("System.", dbtype.ToString()));
            }
            else
            {
                dc.DefaultValue = string.Empty;
                return Type.GetType("System.String");
            }
        }
        #endregion
        /// <summary>
        /// Returns today's date with the hour and minute of the timeline's Time_In and seconds set
        /// to 0; an unknown id gives today at 00:00:00.
        /// </summary>
        public DateTime GetTimeIn(string timeline_id)
        {
            DateTime timeIn = DateTime.Now;
            DataRow drFind = DataSet.Tables[Table_Name.Mes_Timeline_Column].Rows.Find(timeline_id);
            if (drFind != null)
            {
                timeIn = Convert.ToDateTime(drFind["Time_In"]);
                return new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, timeIn.Hour, timeIn.Minute, 0);
            }
            else
            {
                return new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0);
            }
        }

        /// <summary>
        /// Returns today's date with the hour and minute of Time_Out and seconds set to 59. A
        /// Time_Out of 17:30 gives today at 17:30:59, so the whole last minute counts, and an
        /// unknown id gives 23:59:59.
        /// </summary>
        public DateTime GetTimeOut(string timeline_id)
        {
            DateTime timeOut = DateTime.Now;
            DataRow drFind = DataSet.Tables[Table_Name.Mes_Timeline_Column].Rows.Find(timeline_id);
            if (drFind != null)
            {
                timeOut = Convert.ToDateTime(drFind["Time_Out"]);
                return new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, timeOut.Hour, timeOut.Minute, 59);
            }
            else
            {
                return new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 23, 59, 59);
            }
        }
    }
}
