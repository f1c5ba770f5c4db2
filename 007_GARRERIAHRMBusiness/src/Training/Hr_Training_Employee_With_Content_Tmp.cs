/*
 * Edits which training contents each current employee has, kept in
 * Hr_Training_Employee_With_Content as one row per employee and content. In detail mode the object
 * works on that flat table directly; otherwise LoadData folds it into Restore_Table, a pivot with
 * one row per employee and one Int32 column per entry of Dm_Content_Training, and the add, copy,
 * edit, undo and accept overrides work on that pivot. Saving runs the other way: UpdateData
 * unfolds each pivot cell back into flat rows through a separate Hr_Training_Employee_With_Content
 * object. LoadData needs My_Hr_Individual and Dm_Content_Training, which LoadOtherDm fills,
 * already in the DataSet, and LoadFields in pivot mode reads Dm_Content_Training too.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Training
{
    public partial class Hr_Training_Employee_With_Content_Tmp : ObjectBase
    {
        /// <summary>
        /// Chooses the mode: true works on the flat table, false works on the Restore_Table pivot.
        /// Only the first constructor sets it, so every other constructor leaves it false, and
        /// nearly every override branches on it.
        /// </summary>
        private bool isDetail = false;
        /// <summary>
        /// Refers to Restore_Table once LoadData has created it; it stays null in detail mode or
        /// when Restore_Table was already in the DataSet.
        /// </summary>
        private DataTable pivotTable;
        private string salary_type_id = string.Empty;
        
        /// <summary>
        /// SalaryType
        /// </summary>
        public string Salary_Type_ID
        {
            get { return salary_type_id; }
            set { salary_type_id = value; }
        } 
                #region Contructors
        /// <summary>
        /// Only this constructor can select detail mode; isDetail is stored before LoadData and
        /// LoadFields run because both branch on it.
        /// </summary>
        public Hr_Training_Employee_With_Content_Tmp(GARRERIAMain ftsmain,bool isDetail,bool allowday)
            : base(ftsmain, "Hr_Training_Employee_With_Content")
        {
            this.isDetail = isDetail;
            this.LoadData();
            this.LoadFields();
        }        

        public Hr_Training_Employee_With_Content_Tmp(GARRERIAMain garreriaMain)
            : base(garreriaMain,"Hr_Training_Employee_With_Content")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true no rows are queried, so no pivot rows are built and only the field
        /// list is set up.
        /// </summary>
        public Hr_Training_Employee_With_Content_Tmp(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Training_Employee_With_Content")
        {
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Loads no rows; only the field list is built.
        /// </summary>
        public Hr_Training_Employee_With_Content_Tmp(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, "Hr_Training_Employee_With_Content")
        {
            this.LoadFields();            
        }
        #endregion
        #region Over Methods
        /// <summary>
        /// AddNew writes each bound field by name into a new Restore_Table row, so in pivot mode
        /// each field name here needs a matching pivot column.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            //Add Fields
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, PRI_TRAINING_EMPLOYEE_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_EMPLOYEE_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_CONTRACT_TYPE_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_POSITION_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_COMPANY_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, TRAINING_DATE, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_WORKING_STATUS, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_CREATED_DATE, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_ORGANIZATION_STRUCTURE_ID, DbType.String, true));
            if (!isDetail)
            {
                // One Int32 field per content item, named by its CONTENT_TRAINING_ID, mirroring
                // the pivot columns; catalogue rows marked deleted are skipped because their
                // values cannot be read.
                foreach (DataRow row in this.DataSet.Tables["Dm_Content_Training"].Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, row[CONTENT_TRAINING_ID].ToString(), DbType.Int32, true));                    
                }
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, TRAINING_STATUS, DbType.Int32, true));
            }
            else
            {
                // Detail mode exposes the flat row's own columns, including the content id and its
                // value, instead of one field per content.
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_CREATED_YEAR, DbType.Int32, true));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CONTENT_TRAINING_ID, DbType.String, true));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_CREATED_MONTH, DbType.Int32, true));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CONTENT_TRAINING, DbType.Int32, true));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CONTENT_DESCRIPTION_TRAINING, DbType.String, true));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_CREATED_BY, DbType.String, true));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FIELD_LAST_DELETION_FLAG, DbType.String, true));
            }
            // The excluded list is a single string with the names joined by '$'.
            ExcludedFieldList = Hr_Proposal_Over_Time.OVER_TIME_TYPE_ID + "$" + Hr_Proposal_Over_Time.PROPOSAL_OVER_TIME_ID;

        }

        /// <summary>
        /// Undoes unaccepted edits in the table of the current mode. In pivot mode only
        /// Restore_Table is rolled back; LoadData and AcceptChanges accept the pivot, so
        /// RejectChanges returns it to the loaded or last saved values.
        /// </summary>
        public override void Restore()
        {
            if (this.isDetail)
                this.DataSet.Tables[this.TableName].RejectChanges();
            else
                this.DataSet.Tables["Restore_Table"].RejectChanges();
        }

        public override void LoadData()
        {
            // Runs first so every employee in My_Hr_Individual has a flat row for every content
            // before the query below reads them; an exception there is rethrown and stops the
            // load.
            this.checkAndAddNewContentTraining();
            DateTime toDate = DateTime.Today;
            string sql = string.Empty;
            string[] builder = new string[5];
            // Picks the flat rows of employees whose history interval covers today: FROM_DATE <=
            // today and TO_DATE >= today, with both parameters bound to the same date.
            builder[0] = @"SELECT A.*
                            FROM Hr_Training_Employee_With_Content A 
                            INNER JOIN Hr_Employee_History HEH ON HEH.EMPLOYEE_ID = A.EMPLOYEE_ID
                            WHERE HEH.FROM_DATE <= ";
            builder[1] = this.GARRERIAMain.BuildParameterName(MIN_DATE);
            builder[2] = " AND HEH.TO_DATE >= ";
            builder[3] = this.GARRERIAMain.BuildParameterName(MAX_DATE);
            builder[4] = " ORDER BY A.EMPLOYEE_ID";

            sql = string.Concat(builder);

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, MIN_DATE, DbType.DateTime, toDate);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, MAX_DATE, DbType.DateTime, toDate);

            // On reload the old rows are cleared so LoadDataSet does not merge onto them, and the
            // pivot rows are cleared too so they are rebuilt from the fresh data below.
            if (DataTable != null)
            {
                this.DataTable.Clear();
                if (this.DataSet.Tables.IndexOf("Restore_Table") > -1)//Clear Backup table
                    this.DataSet.Tables["Restore_Table"].Clear();
            }
            
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // The key (EMPLOYEE_ID, CONTENT_TRAINING_ID) allows one flat row per employee and
            // content.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[FIELD_EMPLOYEE_ID], DataTable.Columns[CONTENT_TRAINING_ID] };
            
            if (!isDetail)//tạo bảng backup
            {
                // The pivot schema is built only once: its content columns are fixed to the
                // Dm_Content_Training rows present now, and later reloads reuse that schema.
                if (this.DataSet.Tables.IndexOf("Restore_Table") < 0)
                {
                    DataTable tmpTable = new DataTable("Restore_Table");
                    DataColumn hr = tmpTable.Columns.Add(PRI_TRAINING_EMPLOYEE_ID, Type.GetType("System.Guid"));
                    DataColumn bu = tmpTable.Columns.Add(FIELD_EMPLOYEE_ID, Type.GetType("System.String"));
                    DataColumn att_time = tmpTable.Columns.Add(FIELD_CONTRACT_TYPE_ID, Type.GetType("System.String"));
                    DataColumn position = tmpTable.Columns.Add(FIELD_POSITION_ID, Type.GetType("System.String"));
                    DataColumn filter_company = tmpTable.Columns.Add(FIELD_COMPANY_ID, Type.GetType("System.String"));
                    // TRAINING_DATE, WORKING_STATUS and CREATED_DATE are String columns here, so
                    // values copied into them are stored as text.
                    DataColumn training_date = tmpTable.Columns.Add(TRAINING_DATE, Type.GetType("System.String"));
                    DataColumn working_status = tmpTable.Columns.Add(FIELD_WORKING_STATUS, Type.GetType("System.String"));
                    DataColumn de_created_date = tmpTable.Columns.Add(FIELD_CREATED_DATE, Type.GetType("System.String"));
                    DataColumn org = tmpTable.Columns.Add(FIELD_ORGANIZATION_STRUCTURE_ID, Type.GetType("System.String"));
                    DataColumn training_status = tmpTable.Columns.Add(TRAINING_STATUS, Type.GetType("System.Int32"));
                    foreach (DataRow r in this.DataSet.Tables["Dm_Content_Training"].Rows)
                    {
                        // Each content gets an Int32 column named by its id, defaulting to 0 so an
                        // employee with no flat row for that content reads as 0.
                        DataColumn ds = new DataColumn(r[CONTENT_TRAINING_ID].ToString(),Type.GetType("System.Int32"));
                        ds.DefaultValue = 0;
                        tmpTable.Columns.Add(ds);
                    }
                    // Keyed on the employee alone, so the pivot holds at most one row per employee
                    // and Rows.Find below can locate it.
                    tmpTable.PrimaryKey = new DataColumn[] { tmpTable.Columns[FIELD_EMPLOYEE_ID] };
                    this.DataSet.Tables.Add(tmpTable);
                    pivotTable = this.DataSet.Tables["Restore_Table"];
                }
                // Folds the flat rows into the pivot. Example: flat rows (E1, C1, 1), (E1, C2, 0)
                // and (E2, C1, 1) give pivot row E1 with C1=1 and C2=0, and row E2 with C1=1 and
                // C2 left at 0.
                foreach (DataRow Row in DataTable.Rows)
                {
                    DataRow r = this.DataSet.Tables["Restore_Table"].Rows.Find(Row[FIELD_EMPLOYEE_ID]);
                    if (r != null)
                    {
                        // The employee already has a pivot row, so only this content's cell is
                        // set.
                        r[Row[CONTENT_TRAINING_ID].ToString()] = Row[CONTENT_TRAINING];
                        r.EndEdit();
                    }
                    else
                    {
                        DataRow newRow = this.DataSet.Tables["Restore_Table"].NewRow();
                        // Every column first gets a type default: String empty, Guid a new Guid,
                        // anything else 0, so no cell stays DBNull before the copies below.
                        foreach (DataColumn c in this.DataSet.Tables["Restore_Table"].Columns)
                        {
                            if (c.DataType == Type.GetType("System.String"))
                                newRow[c.ColumnName] = string.Empty;
                            else if (c.DataType == Type.GetType("System.Guid"))
                                newRow[c.ColumnName] = Guid.NewGuid();
                            else
                                newRow[c.ColumnName] = 0;
                        }
                        // The non-content columns come from the first flat row seen for the
                        // employee; later rows of the same employee only set their own content
                        // cell.
                        newRow[FIELD_EMPLOYEE_ID] = Row[FIELD_EMPLOYEE_ID];
                        newRow[FIELD_CONTRACT_TYPE_ID] = Row[FIELD_CONTRACT_TYPE_ID];
                        newRow[Row[CONTENT_TRAINING_ID].ToString()] = Row[CONTENT_TRAINING];
                        newRow[TRAINING_DATE] = Row[TRAINING_DATE];
                        newRow[FIELD_POSITION_ID] = Row[FIELD_POSITION_ID];
                        newRow[FIELD_COMPANY_ID] = Row[FIELD_COMPANY_ID];
                        newRow[FIELD_CREATED_DATE] = Row[FIELD_CREATED_DATE];
                        newRow[FIELD_ORGANIZATION_STRUCTURE_ID] = Row[FIELD_ORGANIZATION_STRUCTURE_ID];
                        newRow[FIELD_WORKING_STATUS] = Row[FIELD_WORKING_STATUS];
                        // TRAINING_STATUS is not taken from the flat rows; each new pivot row
                        // starts at 0.
                        newRow[TRAINING_STATUS] = 0;
                        this.DataSet.Tables["Restore_Table"].Rows.Add(newRow);
                    }
                }
                // Marks the freshly built pivot rows Unchanged, so Restore rolls back to this
                // state and RemoveEmptyRows, which only looks at Added rows, leaves them alone.
                this.AcceptChanges();
            }
        }

        public override void LoadEmptyData()
        {
            // 0 = 1 matches no row, so only the schema is loaded and the table starts empty with
            // the same key LoadData gives it.
            string sql = "SELECT * FROM Hr_Training_Employee_With_Content WHERE 0 = 1";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[FIELD_EMPLOYEE_ID], DataTable.Columns[CONTENT_TRAINING_ID] };
            // The lookup tables are loaded after the empty table so they are present for the field
            // list and the pivot.
            this.LoadOtherDm();
        }
        /// <summary>
        /// Only pivot mode has saving work: its cells are unfolded into flat rows first, then both
        /// tables are accepted. A failure in addEmptyEmployee is reported there, rethrown, reported
        /// again here and not passed on; AcceptChanges is then skipped, so the pivot edits stay
        /// pending.
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                if (!this.isDetail)
                {
                    this.addEmptyEmployee();
                }
                this.AcceptChanges();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Detail mode adds a flat row through the base and sets both key columns to empty strings,
        /// so they must be filled before the row is saved; pivot mode builds a Restore_Table row
        /// from the bound fields.
        /// </summary>
        public override DataRow AddNew()
        {
            if (this.isDetail)
            {
                DataRow newrow = base.AddNew();
                newrow[FIELD_EMPLOYEE_ID] = string.Empty;
                newrow[CONTENT_TRAINING_ID] = string.Empty;
                newrow[CONTENT_TRAINING] = 0;
                newrow[FIELD_CREATED_BY] = GARRERIAMain.UserInfo.UserID;
                newrow[FIELD_LAST_DELETION_FLAG] = 0;
                return newrow;
            }
            else
            {
                DataRow row = this.DataSet.Tables["Restore_Table"].NewRow();
                foreach (FieldInfo f in FieldCollection)
                {
                    if (f.IsBound)
                    {
                        if (f.FieldName == PRI_TRAINING_EMPLOYEE_ID)
                        {
                            row[f.FieldName] = Guid.NewGuid();
                        }
                        else if (f.FieldName == FIELD_CREATED_BY)
                        {
                            row[f.FieldName] = GARRERIAMain.UserInfo.UserID;
                        }
                        else if (f.FieldName == FIELD_LAST_DELETION_FLAG)
                        {
                            row[f.FieldName] = 0;
                        }
                        else if (f.FieldName == "SHEET_NO")
                        {
                            // SHEET_NO continues from the highest order GetLastOrder reports.
                            row[f.FieldName] = GetLastOrder() + 1;
                        }
                        else if (!f.AllowDbNull)
                        {
                            if (f.FieldType == DbType.String)
                            {
                                row[f.FieldName] = string.Empty;
                            }
                            else if (f.FieldType == DbType.DateTime)
                            {
                                row[f.FieldName] = GARRERIAMain.WorkingDay;
                            }
                            else
                            {
                                row[f.FieldName] = 0;
                            }
                        }
                        // A value in DefaultHashTable is applied last, so it overrides every
                        // default set above.
                        if (DefaultHashTable[(f.FieldName)] != null)
                        {
                            row[f.FieldName] = DefaultHashTable[(f.FieldName)];
                        }
                    }
                }
                // Rows.Add enforces the employee key: a row whose employee value repeats one
                // already in the pivot makes it throw.
                this.DataSet.Tables["Restore_Table"].Rows.Add(row);
                return row;
            }

        }


        public override DataRow AddNew(DataRow row)
        {
            DataRow newrow = this.DataSet.Tables["Restore_Table"].NewRow();
            // Equal column counts are taken to mean the same layout, so values are copied by
            // position; otherwise they are matched by column name, and columns missing from the
            // source keep their defaults.
            if (row.Table.Columns.Count == this.DataSet.Tables["Restore_Table"].Columns.Count)
            {
                newrow.ItemArray = (object[])row.ItemArray.Clone();
                //For specified fields
                foreach (FieldInfo f in FieldCollection)
                {
                    if (f.IsBound)
                    {
                        // The copy gets a fresh row id and, when bound, a fresh SHEET_NO; the
                        // employee is copied as is, so a source whose employee already has a pivot
                        // row makes Rows.Add throw.
                        if (f.FieldName == PRI_TRAINING_EMPLOYEE_ID)
                        {
                            newrow[f.FieldName] = Guid.NewGuid();
                        }
                        if (f.FieldName == "SHEET_NO")
                        {
                            newrow[f.FieldName] = GetLastOrder() + 1;
                        }
                    }
                }
            }
            else
            {
                foreach (DataColumn c in this.DataSet.Tables["Restore_Table"].Columns)
                {
                    if (row.Table.Columns.IndexOf(c.ColumnName) >= 0)
                    {
                        if (c.ColumnName == PRI_TRAINING_EMPLOYEE_ID)
                        {
                            newrow[c.ColumnName] = Guid.NewGuid();
                        }
                        else if (c.ColumnName == "SHEET_NO")
                        {
                            newrow[c.ColumnName] = GetLastOrder() + 1;
                        }
                        else
                        {
                            newrow[c.ColumnName] = row[c.ColumnName];
                        }
                    }
                }
            }
            this.DataSet.Tables["Restore_Table"].Rows.Add(newrow);
            return newrow;
        }

        public override DataRow CopyRecord(DataRow row)
        {
            if (row != null)
            {
                DataRow newrow = this.DataSet.Tables["Restore_Table"].NewRow();
                // The source must have the Restore_Table layout, because its ItemArray is copied
                // by position.
                newrow.ItemArray = (object[])row.ItemArray.Clone();
                // The pivot is keyed on the employee, so the copy starts without one.
                newrow[FIELD_EMPLOYEE_ID] = string.Empty;
                if (this.DataSet.Tables["Restore_Table"].Columns.IndexOf(PRI_TRAINING_EMPLOYEE_ID) >= 0)
                    newrow[PRI_TRAINING_EMPLOYEE_ID] = GARRERIA.Base.Utilities.Functions.GetNewID("Restore_Table", this.GARRERIAMain);
                if (this.DataSet.Tables["Restore_Table"].Columns.IndexOf("SHEET_NO") >= 0)
                {
                    newrow["SHEET_NO"] = GetLastOrder() + 1;
                }
                this.DataSet.Tables["Restore_Table"].Rows.Add(newrow);
                return newrow;
            }
            return null;
        }

        public override DataRow CopyRecord(int pos)
        {
            // Negative positions return null; pos must also be below the pivot's row count, since
            // Rows[pos] reads it.
            if (pos >= 0)
            {
                DataRow newrow = this.DataSet.Tables["Restore_Table"].NewRow();
                newrow.ItemArray = (object[])this.DataSet.Tables["Restore_Table"].Rows[pos].ItemArray.Clone();
                // The pivot is keyed on the employee, so the copy starts without one.
                newrow[FIELD_EMPLOYEE_ID] = string.Empty;
                if (this.DataSet.Tables["Restore_Table"].Columns.IndexOf(PRI_TRAINING_EMPLOYEE_ID) >= 0)
                    newrow[PRI_TRAINING_EMPLOYEE_ID] = GARRERIA.Base.Utilities.Functions.GetNewID("Restore_Table", this.GARRERIAMain);
                if (this.DataSet.Tables["Restore_Table"].Columns.IndexOf("SHEET_NO") >= 0)
                {
                    newrow["SHEET_NO"] = GetLastOrder() + 1;
                }
                this.DataSet.Tables["Restore_Table"].Rows.Add(newrow);
                return newrow;
            }
            return null;
        }
        /// <summary>
        /// Same copy rules as AddNew(DataRow), but nothing is regenerated: the row id, SHEET_NO and
        /// employee all come from the source.
        /// </summary>
        public override DataRow AddRow(DataRow row)
        {
            DataRow newrow = this.DataSet.Tables["Restore_Table"].NewRow();
            if (row.Table.Columns.Count == this.DataSet.Tables["Restore_Table"].Columns.Count)
            {
                newrow.ItemArray = (object[])row.ItemArray.Clone();
            }
            else
            {
                foreach (DataColumn c in this.DataSet.Tables["Restore_Table"].Columns)
                {
                    if (row.Table.Columns.IndexOf(c.ColumnName) >= 0)
                    {
                        newrow[c.ColumnName] = row[c.ColumnName];
                    }
                }
            }
            this.DataSet.Tables["Restore_Table"].Rows.Add(newrow);
            return newrow;
        }

        /// <summary>
        /// Commits pending edits only on rows that IsValidRow accepts, in the table of the current
        /// mode; other rows keep their edits open.
        /// </summary>
        public override void EndEdit()
        {
            if (this.isDetail)
            {
                foreach (DataRow row in this.DataSet.Tables[TableName].Rows)
                {
                    if (this.IsValidRow(row))
                        row.EndEdit();
                }
            }
            else
            {
                foreach (DataRow bl in this.DataSet.Tables["Restore_Table"].Rows)
                {
                    if (this.IsValidRow(bl))
                        bl.EndEdit();
                }
            }
        }
        /// <summary>
        /// Pivot mode drops only rows added since the last accept whose employee is empty; rows
        /// loaded by LoadData are Unchanged and never removed here.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            if (this.isDetail)
                base.RemoveEmptyRows();
            else
            {
                foreach (DataRow row in this.DataSet.Tables["Restore_Table"].Rows)
                {
                    //Bỏ các dòng mới để tránh lỗi insert null
                    if (row.RowState == DataRowState.Added)
                    {
                        if (row[FIELD_EMPLOYEE_ID].ToString() == string.Empty)//Khóa rỗng
                        {
                            // RejectChanges on an Added row removes it from the table, which
                            // breaks the running foreach, so the scan stops and starts over. With
                            // two blank rows this takes three passes, the last finding none.
                            row.RejectChanges();
                            RemoveEmptyRows();//Restart
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The pivot is accepted separately because it lives in its own table.
        /// </summary>
        public override void AcceptChanges()
        {
            base.AcceptChanges();
            if (!this.isDetail)
                this.DataSet.Tables["Restore_Table"].AcceptChanges();
        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_TRAINING_EMPLOYEE_WITH_CONTENT;
        }

        /// <summary>
        /// Each lookup is loaded only when its table is absent, so repeated calls do not reload it;
        /// RefreshDm reloads three of them.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
                this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());

            if (this.DataSet.Tables.IndexOf(Hr_Individual.TABLE_NAME) < 0)
            {
                DataTable de_tmp = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, Hr_Individual.TABLE_NAME, this.GetOrganizationFilter());
            }
            if (this.DataSet.Tables.IndexOf(Dm_Contract_Type.TABLE_NAME) < 0)
            {
                DataTable Ct_tmp = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, Dm_Contract_Type.TABLE_NAME, Din_Dang_Lam_Viec.DANG_LAM_VIEC);
            }
            if (this.DataSet.Tables.IndexOf("My_Hr_Individual") < 0)
            {
                string sql = string.Empty;
                DateTime dDate = DateTime.Today;
                string[] builder = new string[8];
                // Lists employees in the default working status whose history row covers today;
                // the date test sits in the inner join, and Hr_Employee_Date is left-joined for
                // today's date only, so employees without such a row still appear with its columns
                // null. Card code and full name come back as FIELD_CARD_CODE and FIELD_FULL_NAME,
                // and COMPANY_ID as FILTER_COMPANY.
                builder[0] = @"SELECT HID.CARD_CODE AS FIELD_CARD_CODE,HID.FULL_NAME AS FIELD_FULL_NAME,HED.*,HEH.EMPLOYEE_ID,HEH.CONTRACT_TYPE_ID,HEH.ORGANIZATION_STRUCTURE_ID
                    ,HEH.COMPANY_ID AS FILTER_COMPANY,HEH.LAST_DELETION_FLAG,HEH.CREATED_BY,HEH.CREATED_DATE,HEH.MODIFIED_BY,HEH.MODIFIED_DATE,HEH.WORKING_STATUS
                    FROM Hr_Employee_History HEH 
                    INNER JOIN Hr_Individual HID ON HID.EMPLOYEE_ID = HEH.EMPLOYEE_ID
                    AND HID.LAST_DELETION_FLAG = HEH.LAST_DELETION_FLAG AND HID.WORKING_STATUS = HEH.WORKING_STATUS 
                    AND HEH.FROM_DATE <= ";
                builder[1] = this.GARRERIAMain.BuildParameterName(MIN_DATE);
                builder[2] = " AND HEH.TO_DATE >= ";
                builder[3] = this.GARRERIAMain.BuildParameterName(MAX_DATE);
                builder[4] = @"
                    LEFT JOIN Hr_Employee_Date HED ON HED.EMPLOYEE_ID = HEH.EMPLOYEE_ID AND HED.DE_CREATED_DATE = ";
                builder[5] = this.GARRERIAMain.BuildParameterName("De_Created_Date");
                builder[6] = @"
                    WHERE HEH.WORKING_STATUS = ";
                builder[7] = this.GARRERIAMain.BuildParameterName(FIELD_WORKING_STATUS);

                sql = string.Concat(builder);
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);//Truyền thẳng sql vào cmd
                this.GARRERIAMain.DbMain.AddInParameter(cmd, MIN_DATE, DbType.DateTime, dDate);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, MAX_DATE, DbType.DateTime, dDate);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "De_Created_Date", DbType.DateTime, dDate);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, FIELD_WORKING_STATUS, DbType.Int32, Hr_Default_Values.EMPLOYEE_STATUS);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "My_Hr_Individual");
            }

            // Dm_Content_Training supplies the content ids that become pivot columns and fields;
            // LoadData and LoadFields read it, so it must be loaded before them.
            if (this.DataSet.Tables.IndexOf("Dm_Content_Training") < 0)
            {
                string com = "Dm_Content_Training";
                DataTable TmpTable = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Dm_Content_Training", "Content_Training_ID", "Field_Name", com);
            }
        }

        /// <summary>
        /// Reloads employees, contract types and the content catalogue, but not the organisation
        /// table or My_Hr_Individual. A content added to the catalogue gets no column in an
        /// existing Restore_Table, which keeps the columns it was built with.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable tmpEmployee = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, Hr_Individual.TABLE_NAME, this.GetOrganizationFilter());
            DataTable tmpContract_Type = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, Dm_Contract_Type.TABLE_NAME, Din_Dang_Lam_Viec.DANG_LAM_VIEC);
            DataTable dTable = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Dm_Content_Training", "Content_Training_ID", "Field_Name", "Dm_Content_Training");

        }
        #endregion
        /// <summary>
        /// Unfolds the pivot into a separate Hr_Training_Employee_With_Content object: for each
        /// pivot row not deleted and each content that has a pivot column, the (employee, content)
        /// row is found or added, its CONTENT_TRAINING is set from the cell, and that object's
        /// UpdateData runs at the end. Example: pivot row E1 with C1=1 and C2=0 gives flat rows
        /// (E1, C1, 1) and (E1, C2, 0). Only the content cells are written back; columns such as
        /// TRAINING_STATUS or TRAINING_DATE are not.
        /// </summary>
        private void addEmptyEmployee()
        {
            int sheetNo = 0;
            try
            {
                Hr_Training_Employee_With_Content employee = new Hr_Training_Employee_With_Content(this.GARRERIAMain);
                foreach (DataRow row in DataSet.Tables["Restore_Table"].Rows)
                {
                    if (row.RowState != DataRowState.Deleted)//Chưa update vào database=> RowState of RowChanged and Imported =Non
                    {
                        sheetNo += 1;
                        foreach (DataRow item in DataSet.Tables["Dm_Content_Training"].Rows)
                        {
                            // Contents added after the pivot was built have no column to read.
                            if (!row.Table.Columns.Contains(item[CONTENT_TRAINING_ID].ToString()))
                                continue;
                            DataRow oldRow = employee.DataTable.Rows.Find(new object[] { row[FIELD_EMPLOYEE_ID], item[CONTENT_TRAINING_ID] });
                            if (oldRow == null)
                            {
                                DataRow newRow = employee.AddNew();
                                newRow[FIELD_EMPLOYEE_ID] = row[FIELD_EMPLOYEE_ID];
                                newRow[CONTENT_TRAINING_ID] = item[CONTENT_TRAINING_ID];
                                newRow[CONTENT_TRAINING] = row[item[CONTENT_TRAINING_ID].ToString()];
                                newRow.EndEdit();
                            }
                            else
                            {
                                oldRow[CONTENT_TRAINING] = row[item[CONTENT_TRAINING_ID].ToString()];
                                oldRow.EndEdit();
                            }
                        }                        
                    }                    
                }
                employee.UpdateData();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                // Rethrown so UpdateData skips AcceptChanges and the pivot edits are kept.
                throw;
            }
        }        
        /// <summary>
        /// Adds the missing (employee, content) pairs for every employee in My_Hr_Individual,
        /// setting only the two keys, then calls that object's UpdateData. Example: 3 employees and
        /// 4 contents need 12 pairs; if 10 already have rows, 2 are added.
        /// </summary>
        private void checkAndAddNewContentTraining()
        {
            try
            {
                Hr_Training_Employee_With_Content employee = new Hr_Training_Employee_With_Content(this.GARRERIAMain);
                foreach (DataRow row in DataSet.Tables["My_Hr_Individual"].Rows)
                {
                    //Check for each field
                    foreach (DataRow item in DataSet.Tables["Dm_Content_Training"].Rows)
                    {
                        if (employee.DataTable.Rows.Find(new object[] { row[FIELD_EMPLOYEE_ID], item[CONTENT_TRAINING_ID] }) == null)
                        {
                            DataRow newRow = employee.AddNew();
                            newRow[FIELD_EMPLOYEE_ID] = row[FIELD_EMPLOYEE_ID];
                            newRow[CONTENT_TRAINING_ID] = item[CONTENT_TRAINING_ID];
                            newRow.EndEdit();
                        }
                    }
                }
                employee.UpdateData();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                // Rethrown so LoadData stops before running its query.
                throw;
            }
        }
        /// <summary>
        /// Looks the content up by id with Rows.Find, which needs a primary key on
        /// Dm_Content_Training; an unknown id returns an empty string.
        /// </summary>
        public string GetContent_Training_Name(string content_training_id)
        {
            DataRow r = this.DataSet.Tables["Dm_Content_Training"].Rows.Find(content_training_id);
            if (r != null)
                return r[CONTENT_TRAINING_NAME].ToString();
            else
                return string.Empty;
        }
    }
}
