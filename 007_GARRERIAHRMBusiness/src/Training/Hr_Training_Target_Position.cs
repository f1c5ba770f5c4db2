/*
 * Edits the required score each position must reach for each training content, either as raw rows
 * of HR_TRAINING_TARGET_POSITION (detail mode) or as a pivoted grid,
 * HR_TRAINING_TARGET_POSITION_LIST, with one row per position and one integer column per content.
 * In grid mode LoadData folds the raw rows into that grid in the same DataSet, and UpdateData
 * unfolds it back through UpdateMasterData before the base update runs. AddNew, EndEdit, Restore,
 * RemoveEmptyRows and AcceptChanges pick their table by mode, while the row-copying AddNew,
 * CopyRecord and AddRow overloads always target the grid. In grid mode both the field list and the
 * grid columns come from the HR_CONTENT_TRAINING rows, so that table, which LoadOtherDm loads,
 * must already be in the DataSet when LoadFields or LoadData run. A static helper separately
 * queries the database for a position's zero-score contents.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Global;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.Training
{
    public partial class Hr_Training_Target_Position : GARRERIA.Base.Classes.ObjectBase
    {
        #region Variables
        /// <summary>
        /// True edits the raw table directly; false, the value every constructor but the first
        /// leaves, works through the pivoted grid. LoadFields, LoadData and most overrides branch
        /// on it.
        /// </summary>
        private bool isDetail;
        private DataTable tbl_Salary_Type;
        private string salary_Type_ID = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// Only constructor that sets the mode; it loads data before building fields, so in grid
        /// mode both steps read the content rows already in the DataSet.
        /// </summary>
        public Hr_Training_Target_Position(GARRERIAMain ftsmain, bool isDetail, bool allowday)
            : base(ftsmain, MIRORIATableCollection.HR_TRAINING_TARGET_POSITION)
        {
            this.isDetail = isDetail;
            this.LoadData();
            this.LoadFields();
        }

        public Hr_Training_Target_Position(GARRERIAMain garreriaMain)
            : base(garreriaMain, MIRORIATableCollection.HR_TRAINING_TARGET_POSITION)
        {
            this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// With isempty true LoadData is skipped, so no rows are read and no grid is built; only
        /// the field list is prepared.
        /// </summary>
        public Hr_Training_Target_Position(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, MIRORIATableCollection.HR_TRAINING_TARGET_POSITION)
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Builds the field list only; no rows are loaded here.
        /// </summary>
        public Hr_Training_Target_Position(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, MIRORIATableCollection.HR_TRAINING_TARGET_POSITION)
        {
            this.LoadFields();
        }
        #endregion

        #region Properties
        public string Salary_Type_ID
        {
            get { return salary_Type_ID; }
            set { salary_Type_ID = value; }
        }
        #endregion

        #region Functions
        /// <summary>
        /// Rebuilt from scratch on each call. Grid mode lists ID, POSITION_ID and one String field
        /// per content row, named by its CONTENT_TRAINING_ID to match the grid's per-content
        /// columns; detail mode lists the six raw columns with their own types, the score as Int32.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            if (!this.isDetail)
            {
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNameCollection.ID, DbType.String, true));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNameCollection.POSITION_ID, DbType.String, true));
                // Deleted content rows are skipped because reading values from a deleted DataRow
                // throws.
                foreach (DataRow row in this.DataSet.Tables[MIRORIATableCollection.HR_CONTENT_TRAINING].Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, row[FieldNameCollection.CONTENT_TRAINING_ID].ToString(), DbType.String, false));
                    }
                }
            }
            else
            {
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNameCollection.ID, DbType.String, true));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNameCollection.POSITION_ID, DbType.String, true));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNameCollection.CONTENT_TRAINING_ID, DbType.String, true));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNameCollection.REQUIRE_SCORE, DbType.Int32, true));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNameCollection.USER_ENTERED, DbType.String, true));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldNameCollection.DATE_ENTERED, DbType.DateTime, true));
            }
        }

        /// <summary>
        /// Discards unsaved edits in the table the current mode edits; in grid mode the raw table
        /// is left untouched.
        /// </summary>
        public override void Restore()
        {
            if (this.isDetail)
                this.DataSet.Tables[this.TableName].RejectChanges();
            else
                this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].RejectChanges();
        }

        public override void LoadData()
        {
            string sql = string.Empty;
            sql = GetSQLStringLoadData(); ;
            DbCommand dbcomm = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // On a reload both the raw table and the grid are emptied first, so rows from the
            // previous load do not survive into the rebuilt grid.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
                if (this.DataSet.Tables.IndexOf(MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST) > -1)
                    this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(dbcomm, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // The two-column key on (POSITION_ID, CONTENT_TRAINING_ID) is what lets
            // UpdateMasterData find the raw row for a position and content pair with Rows.Find;
            // without it Find throws.
            if (!this.isDetail)
            {
                //chuyển sang bảng mỏng
                this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns[FieldNameCollection.POSITION_ID], this.DataTable.Columns[FieldNameCollection.CONTENT_TRAINING_ID] };
                // The grid is created only once per DataSet: an ID Guid column, a POSITION_ID
                // string key and one integer column per content row defaulting to 0. Later reloads
                // reuse these columns, so a content added after creation gets no column.
                if (this.DataSet.Tables.IndexOf(MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST) < 0)
                {
                    DataTable dtm = new DataTable(MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST);
                    DataColumn col = dtm.Columns.Add(FieldNameCollection.ID, System.Type.GetType(FieldTypeCollection.GuidType));
                    DataColumn col1 = dtm.Columns.Add(FieldNameCollection.POSITION_ID, System.Type.GetType(FieldTypeCollection.StringType));
                    foreach (DataRow row in this.DataSet.Tables[MIRORIATableCollection.HR_CONTENT_TRAINING].Rows)
                    {
                        // The column name is the content's CONTENT_TRAINING_ID, which is how
                        // LoadData, LoadFields and UpdateMasterData match a grid cell to its
                        // content.
                        DataColumn colYear = new DataColumn(row[FieldNameCollection.CONTENT_TRAINING_ID].ToString(), System.Type.GetType(FieldTypeCollection.IntType));
                        colYear.DefaultValue = 0;
                        dtm.Columns.Add(colYear);
                    }
                    dtm.PrimaryKey = new DataColumn[] { dtm.Columns[FieldNameCollection.POSITION_ID] };
                    this.DataSet.Tables.Add(dtm);
                    this.tbl_Salary_Type = this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST];
                }
                // Each raw row fills one cell. For example raw rows (P1, C1, 5), (P1, C2, 7) and
                // (P2, C1, 3) give grid row P1 with C1=5 and C2=7, and grid row P2 with C1=3 and
                // C2 left at 0.
                foreach (DataRow row in this.DataTable.Rows)
                {
                    DataRow dm_row = this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].Rows.Find(new object[] { row[FieldNameCollection.POSITION_ID] });
                    if (dm_row != null)
                    {
                        dm_row[row[FieldNameCollection.CONTENT_TRAINING_ID].ToString()] = row[FieldNameCollection.REQUIRE_SCORE];
                        dm_row.EndEdit();
                    }
                    else
                    {
                        // The first raw row seen for a position creates its grid row; every column
                        // is set explicitly by type, a fresh Guid for ID and 0 for each content
                        // cell, before the position and this row's score are filled in.
                        DataRow newrow = this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].NewRow();
                        foreach (DataColumn column in this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].Columns)
                        {
                            if (column.DataType == System.Type.GetType(FieldTypeCollection.StringType))
                            {
                                newrow[column.ColumnName] = string.Empty;
                            }
                            else if (column.DataType == System.Type.GetType(FieldTypeCollection.GuidType))
                            {
                                newrow[column.ColumnName] = Guid.NewGuid();
                            }
                            else
                            {
                                newrow[column.ColumnName] = 0;
                            }
                        }
                        newrow[FieldNameCollection.POSITION_ID] = row[FieldNameCollection.POSITION_ID];
                        newrow[row[FieldNameCollection.CONTENT_TRAINING_ID].ToString()] = row[FieldNameCollection.REQUIRE_SCORE];
                        this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].Rows.Add(newrow);
                    }
                }
                // Marks the loaded raw rows and the freshly folded grid rows as unchanged, so only
                // later user edits count as changes.
                this.AcceptChanges();
            }
        }

        /// <summary>
        /// In grid mode the grid is written back into raw rows first so base.UpdateData sees the
        /// edits on the raw table. Any exception is handed to the exception manager and not
        /// rethrown; AcceptChanges then does not run, so pending changes stay marked.
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                if (!this.isDetail)
                {//chuyển ngược sang bảng dk
                    UpdateMasterData();
                }
                base.UpdateData();
                this.AcceptChanges();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }
        #endregion

        #region AddNew Function
        /// <summary>
        /// Detail mode adds a raw row through the base with empty key strings, a 0 score and the
        /// current user and working day. Grid mode builds the row in the grid from FieldCollection,
        /// which in that mode holds ID, POSITION_ID and the content fields.
        /// </summary>
        public override DataRow AddNew()
        {
            if (this.isDetail)
            {
                DataRow row = base.AddNew();
                row[FieldNameCollection.POSITION_ID] = string.Empty;
                row[FieldNameCollection.CONTENT_TRAINING_ID] = string.Empty;
                row[FieldNameCollection.REQUIRE_SCORE] = 0;
                row[FieldNameCollection.USER_ENTERED] = this.GARRERIAMain.UserInfo.UserID;
                row[FieldNameCollection.DATE_ENTERED] = this.GARRERIAMain.WorkingDay;
                return row;
            }
            else
            {
                DataRow newrow = this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].NewRow();
                foreach (FieldInfo field in FieldCollection)
                {
                    if (field.IsBound)
                    {
                        // Named cases get a new Guid, the current user, the working day or the
                        // next order; any other field that disallows null gets an empty string,
                        // the working day or 0 by its type.
                        if (field.FieldName == FieldNameCollection.ID)
                            newrow[field.FieldName] = Guid.NewGuid();
                        else if (field.FieldName == FieldNameCollection.USER_ENTERED)
                            newrow[field.FieldName] = this.GARRERIAMain.UserInfo.UserID;
                        else if (field.FieldName == FieldNameCollection.DATE_ENTERED)
                            newrow[field.FieldName] = this.GARRERIAMain.WorkingDay;
                        else if (field.FieldName == FieldNameCollection.IS_DEFAULT)
                            newrow[field.FieldName] = GetLastOrder() + 1;
                        else
                        {
                            if (!field.AllowDbNull)
                            {
                                if (field.FieldType == DbType.String)
                                {
                                    newrow[field.FieldName] = string.Empty;
                                }
                                else if (field.FieldType == DbType.DateTime)
                                {
                                    newrow[field.FieldName] = GARRERIAMain.WorkingDay;
                                }
                                else
                                {
                                    newrow[field.FieldName] = 0;
                                }
                            }
                        }
                        // A value stored for the field in DefaultHashTable replaces whatever was
                        // set above.
                        if (this.DefaultHashTable[field.FieldName] != null)
                            newrow[field.FieldName] = this.DefaultHashTable[field.FieldName];
                    }
                }

                // The row joins the grid at once with whatever position it got; RemoveEmptyRows
                // later drops added rows whose position is still empty. Because POSITION_ID is the
                // grid key, Rows.Add refuses a row whose position is already present.
                this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].Rows.Add(newrow);
                return newrow;
            }


        }
        #endregion

        #region AddNew with defaultvalue
        /// <summary>
        /// Equal column counts copy values by index, so the source is taken to share the grid's
        /// column order; otherwise only same-named columns are copied. ID gets a new Guid when it
        /// is a bound field in the first path or a shared column in the second.
        /// </summary>
        public override DataRow AddNew(DataRow row)
        {
            DataRow newrow = this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].NewRow();
            if (row.Table.Columns.Count == this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].Columns.Count)
            {
                newrow.ItemArray = (object[]) row.ItemArray.Clone();
                foreach (FieldInfo field in FieldCollection)
                {
                    if (field.IsBound)
                    {
                        if (field.FieldName == FieldNameCollection.ID)
                            newrow[field.FieldName] = Guid.NewGuid();
                        if (field.FieldName == FieldNameCollection.IS_DEFAULT)
                            newrow[field.FieldName] = GetLastOrder() + 1;
                    }
                }
            }
            else
            {
                foreach (DataColumn column in this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].Columns)
                {
                    if (row.Table.Columns.IndexOf(column.ColumnName) >= 0)
                    {
                        if (column.ColumnName == FieldNameCollection.ID)
                            newrow[column.ColumnName] = Guid.NewGuid();
                        else if (column.ColumnName == FieldNameCollection.IS_DEFAULT)
                            newrow[column.ColumnName] = GetLastOrder() + 1;
                        else
                            newrow[column.ColumnName] = row[column.ColumnName];
                    }
                }
            }
            this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].Rows.Add(newrow);
            return newrow;
        }
        #endregion

        #region CopyRecord
        /// <summary>
        /// Clones a grid row keeping its content scores, with a new ID from Functions.GetNewID and,
        /// where the column exists, the next order; a null row returns null. Since the blank
        /// position is the grid key, only one such copy can be pending at a time.
        /// </summary>
        public override DataRow CopyRecord(DataRow row)
        {
            if (row != null)
            {
                DataRow newrow = this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].NewRow();
                newrow.ItemArray = (object[]) row.ItemArray.Clone();
                // The grid is keyed on the position, so the copy starts without one.
                newrow[FieldNameCollection.POSITION_ID] = string.Empty;
                if (this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].Columns.IndexOf(FieldNameCollection.ID) >= 0)
                    newrow[FieldNameCollection.ID] = GARRERIA.Base.Utilities.Functions.GetNewID(MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST, this.GARRERIAMain);
                if (this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].Columns.IndexOf(FieldNameCollection.IS_DEFAULT) >= 0)
                    newrow[FieldNameCollection.IS_DEFAULT] = GetLastOrder() + 1;
                this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].Rows.Add(newrow);
                return newrow;
            }
            return null;
        }

        /// <summary>
        /// Same as the row overload but takes the grid row index; a negative index returns null.
        /// </summary>
        public override DataRow CopyRecord(int pos)
        {
            if (pos >= 0)
            {
                DataRow newrow = this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].NewRow();
                newrow.ItemArray = (object[]) this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].Rows[pos].ItemArray.Clone();
                // The grid is keyed on the position, so the copy starts without one.
                newrow[FieldNameCollection.POSITION_ID] = string.Empty;
                if (this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].Columns.IndexOf(FieldNameCollection.ID) >= 0)
                    newrow[FieldNameCollection.ID] = GARRERIA.Base.Utilities.Functions.GetNewID(MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST, this.GARRERIAMain);
                if (this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].Columns.IndexOf(FieldNameCollection.IS_DEFAULT) >= 0)
                    newrow[FieldNameCollection.IS_DEFAULT] = GetLastOrder() + 1;
                this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].Rows.Add(newrow);
                return newrow;
            }
            return null;
        }

        /// <summary>
        /// Like AddNew(DataRow) but keeps every copied value, ID and position included, so the
        /// source position must not already be in the grid.
        /// </summary>
        public override DataRow AddRow(DataRow row)
        {
            DataRow newrow = this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].NewRow();
            if (row.Table.Columns.Count == this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].Columns.Count)
            {
                newrow.ItemArray = (object[]) row.ItemArray.Clone();
            }
            else
            {
                foreach (DataColumn column in this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].Columns)
                {
                    if (row.Table.Columns.IndexOf(column.ColumnName) >= 0)
                    {
                        newrow[column.ColumnName] = row[column.ColumnName];
                    }
                }
            }
            this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].Rows.Add(newrow);
            return newrow;
        }
        #endregion

        #region EndEdit -- AcceptChanges
        /// <summary>
        /// Commits pending edits only on rows IsValidRow accepts, in the raw table or the grid by
        /// mode; other rows stay in edit.
        /// </summary>
        public override void EndEdit()
        {
            if (isDetail)
            {
                foreach (DataRow row in this.DataSet.Tables[this.TableName].Rows)
                {
                    if (this.IsValidRow(row))
                        row.EndEdit();
                }
            }
            else
            {
                foreach (DataRow row in this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].Rows)
                {
                    if (this.IsValidRow(row))
                        row.EndEdit();
                }
            }
        }

        /// <summary>
        /// In grid mode RejectChanges on an added row removes it from the table, which breaks the
        /// running foreach, so the method returns and starts over. Each pass removes one added row
        /// with an empty position, so it recurses once per such row and stops when none remain.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            if (isDetail)
            {
                base.RemoveEmptyRows();
            }
            else
            {
                foreach (DataRow row in this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].Rows)
                {
                    if (row.RowState == DataRowState.Added)
                    {
                        if (row[FieldNameCollection.POSITION_ID].ToString() == string.Empty)// rác
                        {
                            row.RejectChanges();
                            RemoveEmptyRows();
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Grid mode accepts the grid as well, so its rows lose their Added or Modified state
        /// together with the raw table.
        /// </summary>
        public override void AcceptChanges()
        {
            base.AcceptChanges();
            if (!isDetail)
                this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].AcceptChanges();
        }
        #endregion

        #region SetRole
        /// <summary>
        /// Sets the function code this object uses for its role.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_TRAINING_TARGET_POSITION;
        }
        #endregion

        /// <summary>
        /// Loads each lookup table only when missing: positions under the organization filter, and
        /// content rows that are shown and not deleted. The content table is what LoadFields and
        /// LoadData read to build the content fields and grid columns.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf(MIRORIATableCollection.HR_DM_POSITION) < 0)
            {
                DataTable tbl_Position = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, MIRORIATableCollection.HR_DM_POSITION, this.GetOrganizationFilter());
            }
            if (this.DataSet.Tables.IndexOf(MIRORIATableCollection.HR_CONTENT_TRAINING) < 0)
            {
                string filter_tt = @"(" + FieldNameCollection.IS_SHOW + @"='1' AND " + FieldNameCollection.IS_DELETED + @"='0')";
                DataTable tbl_month = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, MIRORIATableCollection.HR_CONTENT_TRAINING, FieldNameCollection.NAME, FieldNameCollection.ID, filter_tt);
            }
        }

        /// <summary>
        /// Reloads both lookup tables unconditionally with the same filters; the existing grid
        /// columns are not rebuilt by this.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable tbl_Position = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, MIRORIATableCollection.HR_DM_POSITION, this.GetOrganizationFilter());
            DataTable tbl_month = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, MIRORIATableCollection.HR_CONTENT_TRAINING, FieldNameCollection.NAME, FieldNameCollection.ID, @"(" + FieldNameCollection.IS_SHOW + @"='1' AND " + FieldNameCollection.IS_DELETED + @"='0')");
        }

        #region Private Method

        /// <summary>
        /// DeleteAll runs first, then for every non-deleted grid row and every content row the raw
        /// row keyed by that position and content is updated with the cell's score or created. Each
        /// grid row thus yields one raw row per content, zeros included: grid row P2 with C1=3 and
        /// C2=0 gives (P2, C1, 3) and (P2, C2, 0). Errors are reported and rethrown so UpdateData
        /// skips the base update.
        /// </summary>
        private void UpdateMasterData()
        {
            this.DeleteAll();
            int pos = 0;
            try
            {
                foreach (DataRow row in this.DataSet.Tables[MIRORIATableCollection.HR_TRAINING_TARGET_POSITION_LIST].Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    pos++;
                    foreach (DataRow trainingrow in this.DataSet.Tables[MIRORIATableCollection.HR_CONTENT_TRAINING].Rows)
                    {
                        DataRow mayrow = this.DataTable.Rows.Find(new object[] { row[FieldNameCollection.POSITION_ID], trainingrow[FieldNameCollection.CONTENT_TRAINING_ID] });
                        if (mayrow == null)
                        {
                            DataRow newrow = this.DataTable.NewRow();
                            newrow[FieldNameCollection.ID] = Guid.NewGuid();
                            newrow[FieldNameCollection.POSITION_ID] = row[FieldNameCollection.POSITION_ID];
                            newrow[FieldNameCollection.CONTENT_TRAINING_ID] = trainingrow[FieldNameCollection.CONTENT_TRAINING_ID];
                            // The score is read from the grid column named by the topic ID; a
                            // topic with no column in the grid gets the 0 default.
                            newrow[FieldNameCollection.REQUIRE_SCORE] = row.Table.Columns.IndexOf(trainingrow[FieldNameCollection.CONTENT_TRAINING_ID].ToString()) >= 0 ? row[trainingrow[FieldNameCollection.CONTENT_TRAINING_ID].ToString()] : 0;
                            newrow[FieldNameCollection.USER_ENTERED] = this.GARRERIAMain.UserInfo.UserID;
                            // New raw rows are stamped with the clock time, not the working day
                            // that detail-mode AddNew uses.
                            newrow[FieldNameCollection.DATE_ENTERED] = DateTime.Now;
                            newrow.EndEdit();
                            this.DataTable.Rows.Add(newrow);
                        }
                        else
                        {
                            mayrow[FieldNameCollection.REQUIRE_SCORE] = row[trainingrow[FieldNameCollection.CONTENT_TRAINING_ID].ToString()];
                            mayrow.EndEdit();
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                throw;
            }
        }
        #endregion

        #region Function

        /// <summary>
        /// Looks the content up by primary key in the loaded content table and returns its NAME_VN,
        /// or an empty string when it is not found.
        /// </summary>
        public string GetContent_Training_Name(string content_training_id)
        {
            DataRow foundRows = this.DataSet.Tables[MIRORIATableCollection.HR_CONTENT_TRAINING].Rows.Find(content_training_id);
            if (foundRows != null)
                return foundRows[FieldNameCollection.NAME_VN].ToString();
            return string.Empty;
        }




        /// <summary>
        /// Reads the position's CONTENT_REQUIRE_ID from the database, splits it on ';' and, if an
        /// entry trimmed equals position_id, returns the CONTENT_TRAINING_ID of each raw row for
        /// that position whose REQUIRE_SCORE is 0. For example a list "A; B" with position_id "B"
        /// matches the second entry. Returns an empty array when no row scores 0, and null when the
        /// position row is missing or no entry matches.
        /// </summary>
        public static string[] GetList_Content_Require(GARRERIAMain ftsmain, string position_id)
        {
            string sql = @"select " + FieldNameCollection.CONTENT_REQUIRE_ID + @" FROM " + MIRORIATableCollection.HR_DM_POSITION + " WHERE " + FieldNameCollection.ID + "=@ID";
            DbCommand dbcomm = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(dbcomm, FieldNameCollection.ID, System.Data.DbType.String, position_id);
            foreach (DataRow row in ftsmain.DbMain.LoadDataTable(dbcomm, MIRORIATableCollection.HR_TRAINING_TARGET_POSITION).Rows)
            {
                string contentid = row[FieldNameCollection.CONTENT_REQUIRE_ID].ToString();
                string[] key = contentid.Split(new char[] { ';' });
                for (int i = 0; i < key.Length; i++)
                {
                    // string.Compare here is case-sensitive, and only the first matching entry is
                    // used because the method returns inside the loop.
                    if (string.Compare(key[i].Trim(), position_id) == 0)
                    {
                        sql = @"select " + FieldNameCollection.CONTENT_TRAINING_ID + @" from " + MIRORIATableCollection.HR_TRAINING_TARGET_POSITION + @" where " + FieldNameCollection.POSITION_ID + "=" + ftsmain.BuildParameterName(FieldNameCollection.ID) + " AND " + FieldNameCollection.REQUIRE_SCORE + @"=" + ftsmain.BuildParameterName(FieldNameCollection.REQUIRE_SCORE);
                        dbcomm = ftsmain.DbMain.GetSqlStringCommand(sql);
                        // The one entry that matched is bound here.
                        ftsmain.DbMain.AddInParameter(dbcomm, FieldNameCollection.ID, System.Data.DbType.String, key[i].Trim());
                        ftsmain.DbMain.AddInParameter(dbcomm, FieldNameCollection.REQUIRE_SCORE, System.Data.DbType.Int32, 0);
                        DataTable tbl = ftsmain.DbMain.LoadDataTable(dbcomm, MIRORIATableCollection.HR_TRAINING_TARGET_POSITION);
                        if (tbl.Rows.Count > 0)
                        {
                            string[] conten_key = new string[tbl.Rows.Count];
                            for (int j = 0; j < tbl.Rows.Count; j++)
                            {
                                conten_key[j] = tbl.Rows[j][FieldNameCollection.CONTENT_TRAINING_ID].ToString();
                            }
                            return conten_key;
                        }
                        return new string[0];
                    }
                }
            }
            return null;
        }

        #endregion

    }
}
