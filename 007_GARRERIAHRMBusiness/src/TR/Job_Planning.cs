/*
 * Shows job-planning detail rows, one per work-plan node and level item, as a pivot table with one
 * row per node and five columns per level item, and writes edits back to the detail rows. LoadData
 * reads the detail rows into DataTable and lets LoadOtherDm add any missing lookup tables. It then
 * rebuilds the pivot table PROJECT_WORK_PLAN_NODE with per-node totals and marks it unchanged.
 * LoadFields builds the field list from the same level items, so it must run after the TR_BOQ_ITEM
 * table exists, and both constructors keep that order. Edits to pivot rows, whether made through
 * AddNewTemp and DeleteRow or directly, are copied into the detail rows by CapnhatKetqua, which
 * UpdateData runs before the base save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using System.Data;

namespace GARRERIA.HRMBusiness.TR
{
    /// <summary>
    /// Holds the detail rows in DataTable and the per-node pivot in
    /// DataSet.Tables[Tables.PROJECT_WORK_PLAN_NODE]. Callers edit the pivot, and the detail rows
    /// are derived from it on save.
    /// </summary>
    public class Job_Planning : ObjectBase
    {
        /// <summary>
        /// Narrows the Dms.TR_BOQ_ITEM lookup in LoadOtherDm, but only when that table is first
        /// loaded. It is also written into, and used to select, detail rows in CapnhatKetqua.
        /// </summary>
        public string mProject_Id = String.Empty;
        public string mProject_Type_Id = String.Empty;
        /// <summary>
        /// Read only by the first PROJECT_WORK_PLAN filter in AddNewTemp.
        /// </summary>
        public string mService_Line_Id = String.Empty;
        /// <summary>
        /// Written into new and modified detail rows and used in the Select filters that find a
        /// node's detail rows.
        /// </summary>
        public string mPhase_Id = String.Empty;
        /// <summary>
        /// Fed through Functions.ParseDateFilter into both PROJECT_WORK_PLAN filters in AddNewTemp.
        /// </summary>
        public DateTime mProject_Start_Date;
        /// <summary>
        /// Grows by 2 for each TR_BOQ_ITEM row in LoadFields and is exposed as LevelCount.
        /// </summary>
        int _Level_Count = 0;
        /// <summary>
        /// Read only by HasChanged, where null counts as no change.
        /// </summary>
        Dm_Tr_Project _Tr_Project;

        #region Constructors
        /// <summary>
        /// LoadData must run before LoadFields, because LoadFields enumerates the TR_BOQ_ITEM rows
        /// that LoadData loads through LoadOtherDm.
        /// </summary>
        public Job_Planning(GARRERIAMain ftsmain)
            : base(ftsmain, Dms.JOB_PLANNING)
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isempty true, the detail query and the pivot build in LoadData are skipped. Only
        /// the lookup tables are loaded, which is still enough for LoadFields.
        /// </summary>
        public Job_Planning(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Dms.JOB_PLANNING)
        {
            if (!isempty)
            {
                LoadData();
            }
            else
            {
                LoadOtherDm();
            }
            LoadFields();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Makes the node ID the key of the pivot table, so Rows.Find can locate nodes. ADO.NET
        /// then rejects a second row with the same node ID. Setting the key also throws if existing
        /// rows already share a node ID.
        /// </summary>
        protected void SetPrimaryKey()
        {
            DataTable tbl = DataSet.Tables[Tables.PROJECT_WORK_PLAN_NODE];
            tbl.PrimaryKey = new DataColumn[] { DataSet.Tables[Tables.PROJECT_WORK_PLAN_NODE].Columns[Fields.PROJECT_WORK_PLAN_NODE_ID] }.ToArray<DataColumn>();
        }

        /// <summary>
        /// Lays out the fields in the same shape as the pivot table: key and text fields, then five
        /// decimal fields per level item, then TOTAL and ACTUAL_TOTAL. For a level item named L2,
        /// the fields are L2 followed by each of the five suffixes.
        /// </summary>
        public override void LoadFields()
        {
            // A fresh list is built on every call, so fields for level items that are no longer
            // present do not linger.
            FieldCollection = new List<FieldInfo>();
            ExcludedFieldList = GARRERIA.HRMBusiness.TR.Fields.JOB_PLANNING_EXCLUDED_FIELDS;
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.HRMBusiness.TR.Fields.PR_KEY, System.Data.DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.HRMBusiness.TR.Fields.PROJECT_WORK_PLAN_NODE_ID, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.HRMBusiness.TR.Fields.NODE_CODE, System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.HRMBusiness.TR.Fields.CODE, System.Data.DbType.String, true));
            foreach (DataRow row in DataSet.Tables[Tables.TR_BOQ_ITEM].Rows)
            {
                // Counts two per level item, so three TR_BOQ_ITEM rows raise LevelCount by 6 in
                // one call.
                _Level_Count += 2;
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, row[Fields.NAME].ToString() + GARRERIA.HRMBusiness.TR.Fields.START, System.Data.DbType.Decimal));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, row[Fields.NAME].ToString() + GARRERIA.HRMBusiness.TR.Fields.END, System.Data.DbType.Decimal));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, row[Fields.NAME].ToString() + GARRERIA.HRMBusiness.TR.Fields.START_ACTUAL, System.Data.DbType.Decimal));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, row[Fields.NAME].ToString() + GARRERIA.HRMBusiness.TR.Fields.END_DELAY, System.Data.DbType.Decimal));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, row[Fields.NAME].ToString() + GARRERIA.HRMBusiness.TR.Fields.END_ACTUAL, System.Data.DbType.Decimal));
                // Each per-level name is appended, separator-joined, to the excluded list that
                // starts from JOB_PLANNING_EXCLUDED_FIELDS.
                ExcludedFieldList = ExcludedFieldList + FieldNames.SEPARATOR + row[Fields.NAME].ToString() + GARRERIA.HRMBusiness.TR.Fields.START;
                ExcludedFieldList = ExcludedFieldList + FieldNames.SEPARATOR + row[Fields.NAME].ToString() + GARRERIA.HRMBusiness.TR.Fields.END;
                ExcludedFieldList = ExcludedFieldList + FieldNames.SEPARATOR + row[Fields.NAME].ToString() + GARRERIA.HRMBusiness.TR.Fields.START_ACTUAL;
                ExcludedFieldList = ExcludedFieldList + FieldNames.SEPARATOR + row[Fields.NAME].ToString() + GARRERIA.HRMBusiness.TR.Fields.END_DELAY;
                ExcludedFieldList = ExcludedFieldList + FieldNames.SEPARATOR + row[Fields.NAME].ToString() + GARRERIA.HRMBusiness.TR.Fields.END_ACTUAL;
            }
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.HRMBusiness.TR.Fields.TOTAL, System.Data.DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.HRMBusiness.TR.Fields.ACTUAL_TOTAL, System.Data.DbType.Decimal));
        }

        /// <summary>
        /// Reloads the detail rows and rebuilds the pivot from them. The pivot's prior rows and any
        /// pending changes are discarded.
        /// </summary>
        public override void LoadData()
        {
            // Clearing first keeps the reload from stacking duplicate rows on those already
            // loaded.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            string strSQL = DataSql.GetJob_Planning;
            // When Condittion is set, it is spliced between the base query and the ORDER BY, so it
            // must be SQL text that fits there.
            if (StringUtils.IsNotNull(Condittion, string.Empty)) strSQL += Condittion;
            strSQL += DataSql.GetWork_Plan_Node_OrderBy;

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Must come before the pivot build, because the pivot's columns are named after the
            // TR_BOQ_ITEM rows this loads.
            LoadOtherDm();

            // The pivot's columns are created only the first time. Later reloads keep that column
            // layout and only replace the rows.
            if (DataSet.Tables.IndexOf(Tables.PROJECT_WORK_PLAN_NODE) < 0)
            {
                DataTable _tbl_Work_Plan_Node = new DataTable(Tables.PROJECT_WORK_PLAN_NODE);
                DataColumn _Col_Key = _tbl_Work_Plan_Node.Columns.Add(Fields.PR_KEY, typeof(Guid));
                DataColumn _Col_Project_Work_Plan_Node_ID = _tbl_Work_Plan_Node.Columns.Add(Fields.PROJECT_WORK_PLAN_NODE_ID, Type.GetType("System.String"));
                DataColumn _Col_Node_Code = _tbl_Work_Plan_Node.Columns.Add(Fields.NODE_CODE, Type.GetType("System.String"));

                // The loop variable here is a DataRow, separate from the _Level_Count field,
                // despite the shared name.
                foreach (DataRow _Level_Count in DataSet.Tables[Tables.TR_BOQ_ITEM].Rows)
                {
                    // The START column is typed String while the other four are Decimal, so the
                    // seeding loop below gives it an empty string instead of 0.
                    DataColumn _Col_Level_Start = _tbl_Work_Plan_Node.Columns.Add(_Level_Count[Fields.NAME].ToString() + GARRERIA.HRMBusiness.TR.Fields.START, Type.GetType("System.String"));
                    DataColumn _Col_Level_End = _tbl_Work_Plan_Node.Columns.Add(_Level_Count[Fields.NAME].ToString() + GARRERIA.HRMBusiness.TR.Fields.END, Type.GetType("System.Decimal"));
                    DataColumn _Col_Actual_Start = _tbl_Work_Plan_Node.Columns.Add(_Level_Count[Fields.NAME].ToString() + GARRERIA.HRMBusiness.TR.Fields.START_ACTUAL, Type.GetType("System.Decimal"));
                    DataColumn _Col_Delay = _tbl_Work_Plan_Node.Columns.Add(_Level_Count[Fields.NAME].ToString() + GARRERIA.HRMBusiness.TR.Fields.END_DELAY, Type.GetType("System.Decimal"));
                    DataColumn _Col_Actual_End = _tbl_Work_Plan_Node.Columns.Add(_Level_Count[Fields.NAME].ToString() + GARRERIA.HRMBusiness.TR.Fields.END_ACTUAL, Type.GetType("System.Decimal"));
                }

                DataColumn _Col_Level_Total = _tbl_Work_Plan_Node.Columns.Add(GARRERIA.HRMBusiness.TR.Fields.TOTAL, Type.GetType("System.Decimal"));
                DataColumn _Col_Actual_Total = _tbl_Work_Plan_Node.Columns.Add(GARRERIA.HRMBusiness.TR.Fields.ACTUAL_TOTAL, Type.GetType("System.Decimal"));
                DataColumn _Col_Code = _tbl_Work_Plan_Node.Columns.Add(Fields.CODE, Type.GetType("System.String"));

                DataSet.Tables.Add(_tbl_Work_Plan_Node);
            }
            // Emptied on every load, because the rows are rebuilt below from the current
            // DataTable.
            DataSet.Tables[Tables.PROJECT_WORK_PLAN_NODE].Clear();

            // Collects distinct node IDs in first-seen order, so pivot rows follow the detail
            // query's ORDER BY. For example, detail nodes A, A, B, A give pivot rows A, B.
            List<string> _lstNode = new List<string>();
            foreach (DataRow dtRow in DataTable.Rows)
            {
                if (_lstNode.IndexOf(dtRow[Fields.PROJECT_WORK_PLAN_NODE_ID].ToString()) < 0)
                {
                    _lstNode.Add(dtRow[Fields.PROJECT_WORK_PLAN_NODE_ID].ToString());
                }
            }

            DataRow dr;
            string _Node_ID;
            decimal _Level_Total = 0, _Actual_Total = 0;
            for (int i = 0; i < _lstNode.Count; i++)
            {
                _Node_ID = _lstNode[i];
                dr = DataSet.Tables[Tables.PROJECT_WORK_PLAN_NODE].NewRow();
                // Seeds every cell by column type: a default Guid, an empty string or 0. This way
                // no pivot cell stays DBNull for levels that have no detail row.
                foreach (DataColumn dc in DataSet.Tables[Tables.PROJECT_WORK_PLAN_NODE].Columns)
                {
                    if (dc.DataType == typeof(Guid))
                    {
                        dr[dc.ColumnName] = new Guid();
                    }
                    else if (dc.DataType == Type.GetType("System.String"))
                    {
                        dr[dc.ColumnName] = string.Empty;
                    }
                    else
                    {
                        dr[dc.ColumnName] = 0;
                    }
                }
                // The row is added before it is filled. The AcceptChanges call further down makes
                // it Unchanged regardless.
                DataSet.Tables[Tables.PROJECT_WORK_PLAN_NODE].Rows.Add(dr);

                _Level_Total = 0;
                _Actual_Total = 0;

                // Deleted detail rows are skipped because their current values cannot be read.
                // Each matching row fills the five columns named after its own NAME, while CODE
                // and NODE_CODE take the last match's values.
                foreach (DataRow dtRow in DataTable.Rows)
                {
                    if (dtRow.RowState != DataRowState.Deleted)
                    {
                        if (_Node_ID.Equals(dtRow[Fields.PROJECT_WORK_PLAN_NODE_ID].ToString()))
                        {
                            dr[Fields.CODE] = dtRow[Fields.CODE];
                            dr[Fields.PROJECT_WORK_PLAN_NODE_ID] = dtRow[Fields.PROJECT_WORK_PLAN_NODE_ID];
                            dr[Fields.NODE_CODE] = dtRow[Fields.NODE_CODE];
                            // The detail row's NAME must equal a TR_BOQ_ITEM name, because DataRow
                            // throws when asked for a column that does not exist.
                            dr[dtRow[Fields.NAME].ToString() + GARRERIA.HRMBusiness.TR.Fields.START] = dtRow[Fields.START_DAY];
                            dr[dtRow[Fields.NAME].ToString() + GARRERIA.HRMBusiness.TR.Fields.END] = dtRow[Fields.END_DAY];
                            dr[dtRow[Fields.NAME].ToString() + GARRERIA.HRMBusiness.TR.Fields.START_ACTUAL] = dtRow[Fields.ACTUAL_START];
                            dr[dtRow[Fields.NAME].ToString() + GARRERIA.HRMBusiness.TR.Fields.END_DELAY] = dtRow[Fields.DELAY_DAY];
                            dr[dtRow[Fields.NAME].ToString() + GARRERIA.HRMBusiness.TR.Fields.END_ACTUAL] = dtRow[Fields.ACTUAL_END];
                            // Only the END_DAY and ACTUAL_END values are summed, not the start
                            // days. For example, END_DAY values of 3 and 5 give TOTAL 8.
                            // A column that holds DBNull counts as 0.
                            _Level_Total = _Level_Total + (dtRow[Fields.END_DAY] == DBNull.Value ? 0 : decimal.Parse(dtRow[Fields.END_DAY].ToString()));
                            // Like END_DAY, the value is parsed from its string form, so it
                            // follows the current culture's number format.
                            _Actual_Total = _Actual_Total + (dtRow[Fields.ACTUAL_END] == DBNull.Value ? 0 : decimal.Parse(dtRow[Fields.ACTUAL_END].ToString()));
                            dr.EndEdit();
                        }
                    }
                }

                // Written once all of the node's detail rows have been summed.
                dr[GARRERIA.HRMBusiness.TR.Fields.TOTAL] = _Level_Total;
                dr[GARRERIA.HRMBusiness.TR.Fields.ACTUAL_TOTAL] = _Actual_Total;
            }

            // Marks the rebuilt rows Unchanged, so only edits made after loading show up in
            // HasChanged and CapnhatKetqua.
            DataSet.Tables[Tables.PROJECT_WORK_PLAN_NODE].AcceptChanges();
            // On this second call, every table that is already present is skipped by its IndexOf
            // guard.
            LoadOtherDm();
        }
        /// <summary>
        /// Each lookup table is loaded only if it is missing, so repeated calls do not refresh data
        /// that is already loaded.
        /// </summary>
        public override void LoadOtherDm()
        {

            if (DataSet.Tables.IndexOf(Dms.PROJECT) < 0)
            {
                DataTable tbl_Project = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dms.PROJECT, DataSql.Project_Fields, DataSql.Active_Condition);
            }

            // The filter is built from mProject_Id at the time of this first load. Changing
            // mProject_Id later does not reload this table.
            if (DataSet.Tables.IndexOf(Dms.TR_BOQ_ITEM) < 0)
            {
                DataTable tbl_Category = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dms.TR_BOQ_ITEM, GARRERIA.HRMBusiness.TR.Fields.TR_BOQ_ITEM_ID, GARRERIA.HRMBusiness.TR.Fields.PROJECT_ID + " = '" + mProject_Id + "'");
            }

            if (DataSet.Tables.IndexOf(Dms.PROJECT_WORK_PHASE) < 0)
            {
                DataTable tbl_Phase = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dms.PROJECT_WORK_PHASE, GARRERIA.HRMBusiness.TR.Fields.PROJECT_WORK_PHASE_ID, DataSql.Active_Condition);
            }

            // This is the TR_BOQ_ITEM table that every pivot column, field list and unpivot loop
            // is driven from. It is loaded with Default_Condition rather than the project filter
            // above.
            if (DataSet.Tables.IndexOf(Tables.TR_BOQ_ITEM) < 0)
            {
                DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.TR_BOQ_ITEM, DataSql.Level_Item_Fields, DataSql.Default_Condition);
            }

            if (DataSet.Tables.IndexOf(Tables.PROJECT_WORK_PLAN) < 0)
            {
                DataTable tbl_Work_Plan = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.PROJECT_WORK_PLAN, DataSql.Work_Plan_Fields, DataSql.Default_Condition);
            }

            #region Level
            // Built in memory with IDs 0, 2, 4 … 20 (eleven rows), each named LEVEL_PREFIX
            // followed by its ID.
            if (DataSet.Tables.IndexOf(Tables.PROJECT_HIERARCHY_LEVEL) < 0)
            {
                short i = 0;
                DataTable tbl = new DataTable(Tables.PROJECT_HIERARCHY_LEVEL);
                DataColumn dc = tbl.Columns.Add(Fields.ID, typeof(short));
                DataColumn dc1 = tbl.Columns.Add(FieldNames.NAME, typeof(string));

                for (; i <= 20; i += 2)
                {
                    tbl.Rows.Add(new object[] { i, GARRERIA.HRMBusiness.TR.Fields.LEVEL_PREFIX + i.ToString() });
                }

                DataSet.Tables.Add(tbl);
            }
            #endregion
        }

        /// <summary>
        /// Returns a row made with NewRow that is not added to the pivot table here, so the caller
        /// must add it. The key is set first, so adding it later enforces unique node IDs.
        /// </summary>
        public DataRow AddNewTemp()
        {
            SetPrimaryKey();

            DataRow dr = DataSet.Tables[Tables.PROJECT_WORK_PLAN_NODE].NewRow();

            // Only bound fields are defaulted. Fields in the first case group, including the
            // detail-row columns, are left as NewRow made them.
            foreach (FieldInfo fieldInfo in FieldCollection)
            {
                if (fieldInfo.IsBound)
                {
                    switch (fieldInfo.FieldName)
                    {
                        case GARRERIA.HRMBusiness.TR.Fields.PROJECT_ID:
                        case GARRERIA.HRMBusiness.TR.Fields.PHASE_ID:
                        case GARRERIA.HRMBusiness.TR.Fields.NAME:
                        case GARRERIA.HRMBusiness.TR.Fields.START_DAY:
                        case GARRERIA.HRMBusiness.TR.Fields.END_DAY:
                        case GARRERIA.HRMBusiness.TR.Fields.ACTUAL_START:
                        case GARRERIA.HRMBusiness.TR.Fields.ACTUAL_END:
                        case GARRERIA.HRMBusiness.TR.Fields.DELAY_DAY:
                        case GARRERIA.HRMBusiness.TR.Fields.ORGANIZATION_ID:
                        case FieldNames.OWNER_ID:
                            break;
                        case GARRERIA.HRMBusiness.TR.Fields.PR_KEY:
                            dr[fieldInfo.FieldName] = Guid.NewGuid();
                            break;
                        case FieldNames.ACTIVE:
                            dr[fieldInfo.FieldName] = 1;
                            break;
                        // The per-level decimal fields from LoadFields land here and start at 0,
                        // and string fields start empty.
                        default:
                            if (fieldInfo.FieldType == DbType.String)
                            {
                                dr[fieldInfo.FieldName] = String.Empty;
                            }
                            else if (fieldInfo.FieldType == DbType.Date || fieldInfo.FieldType == DbType.DateTime)
                            {
                                dr[fieldInfo.FieldName] = System.DateTime.Today;
                            }
                            else
                            {
                                dr[fieldInfo.FieldName] = 0;
                            }
                            break;
                    }
                }
            }

            // For each level item, START and START_ACTUAL are prefilled from the first
            // PROJECT_WORK_PLAN row in Work_Plan_OrderBy order. That row must match the level
            // name, the service line and the project start date filter.
            foreach (DataRow dtRow in DataSet.Tables[Tables.TR_BOQ_ITEM].Rows)
            {
                DataTable dtLevel = DataSet.Tables[GARRERIA.HRMBusiness.TR.Tables.PROJECT_WORK_PLAN];
                string[] str = new string[] { DataSql.Work_Plan_Level_Filter,
                                     dtRow[Fields.NAME]?.ToString(),
                                     DataSql.Work_Plan_Service_Line_Filter,
                                     mService_Line_Id,
                                     DataSql.Work_Plan_Start_Date_Filter,
                                     Functions.ParseDateFilter(mProject_Start_Date) };
                DataView dv = new DataView(dtLevel, string.Concat(str), DataSql.Work_Plan_OrderBy, DataViewRowState.CurrentRows);
                if (dv.Count > 0)
                {
                    dr[dtRow[Fields.NAME]?.ToString() + GARRERIA.HRMBusiness.TR.Fields.START] = dv[0][GARRERIA.HRMBusiness.TR.Fields.START_DAY];
                    dr[dtRow[Fields.NAME]?.ToString() + GARRERIA.HRMBusiness.TR.Fields.START_ACTUAL] = dv[0][GARRERIA.HRMBusiness.TR.Fields.ACTUAL_START];
                }
                else
                {
                    // Fallback when no row matches the service line: it filters only on level name
                    // and the default date filter.
                    dv = new DataView(DataSet.Tables[Tables.PROJECT_WORK_PLAN], DataSql.Work_Plan_Level_Filter + dtRow[Fields.NAME]?.ToString() +
                                        DataSql.Work_Plan_Default_Date_Filter + Functions.ParseDateFilter(mProject_Start_Date), DataSql.Work_Plan_OrderBy, DataViewRowState.CurrentRows);
                    // If neither filter matches, START and START_ACTUAL keep the defaults assigned
                    // above.
                    if (dv.Count > 0)
                    {
                        dr[dtRow[Fields.NAME]?.ToString() + GARRERIA.HRMBusiness.TR.Fields.START] = dv[0][GARRERIA.HRMBusiness.TR.Fields.START_DAY];
                        dr[dtRow[Fields.NAME]?.ToString() + GARRERIA.HRMBusiness.TR.Fields.START_ACTUAL] = dv[0][GARRERIA.HRMBusiness.TR.Fields.ACTUAL_START];
                    }
                }
            }

            dr.EndEdit();
            return dr;
        }

        /// <summary>
        /// Marks the pivot row with the given key as deleted. A key that matches no row does
        /// nothing.
        /// </summary>
        public void DeleteRow(object rowKeyValue)
        {
            // Rows.Find needs a primary key, so IdField becomes the key only when none is set. If
            // SetPrimaryKey ran earlier, the node ID column stays the key.
            if (DataSet.Tables[GARRERIA.HRMBusiness.TR.Tables.PROJECT_WORK_PLAN_NODE].PrimaryKey.Length == 0)
            {
                DataSet.Tables[GARRERIA.HRMBusiness.TR.Tables.PROJECT_WORK_PLAN_NODE].PrimaryKey = new DataColumn[] { DataSet.Tables[GARRERIA.HRMBusiness.TR.Tables.PROJECT_WORK_PLAN_NODE].Columns[IdField] };
            }

            DataRow dr = DataSet.Tables[Tables.PROJECT_WORK_PLAN_NODE].Rows.Find(rowKeyValue);
            if (dr != null)
            {
                // Deleting an Added row removes it outright, so it has no detail rows to remove.
                // Deleting a loaded row leaves it Deleted for CapnhatKetqua.
                if (dr.RowState != DataRowState.Deleted)
                {
                    dr.Delete();
                }
            }
        }

        public override bool HasChanged()
        {
            // Changes in the pivot table alone count as a change. _Tr_Project is consulted only
            // when there are none, and only if it is set.
            return DataSet.Tables[Tables.PROJECT_WORK_PLAN_NODE].GetChanges() == null ? (_Tr_Project != null && _Tr_Project.HasChanged()) : true;
        }

        /// <summary>
        /// Commits pending edits on pivot rows whose state is not Unchanged.
        /// </summary>
        public override void EndEdit()
        {
            foreach (DataRow dr in DataSet.Tables[Tables.PROJECT_WORK_PLAN_NODE].Rows)
            {
                if (dr.RowState != DataRowState.Unchanged)
                {
                    dr.EndEdit();
                }
            }
        }

        /// <summary>
        /// Copies pivot changes back into DataTable. It turns each changed node row into its
        /// per-level detail rows, based on the row's state.
        /// </summary>
        private void CapnhatKetqua()
        {
            foreach (DataRow dr in DataSet.Tables[Tables.PROJECT_WORK_PLAN_NODE].Rows)
            {
                if ((dr.RowState != DataRowState.Unchanged))
                {
                    switch (dr.RowState)
                    {
                        // Creates one detail row per level item, copying the five values from the
                        // columns named after it. Project and phase come from the fields, and
                        // organization and owner come from the current user.
                        case DataRowState.Added:
                            foreach (DataRow tblRow in DataSet.Tables[Tables.TR_BOQ_ITEM].Rows)
                            {
                                DataRow newRow = DataTable.NewRow();
                                newRow[Fields.PR_KEY] = Guid.NewGuid();
                                newRow[Fields.PROJECT_ID] = mProject_Id;
                                newRow[Fields.PROJECT_WORK_PLAN_NODE_ID] = dr[Fields.PROJECT_WORK_PLAN_NODE_ID];
                                newRow[Fields.NODE_CODE] = dr[Fields.NODE_CODE];
                                newRow[Fields.PHASE_ID] = mPhase_Id;
                                newRow[Fields.NAME] = tblRow[Fields.NAME];
                                newRow[Fields.START_DAY] = dr[tblRow[Fields.NAME].ToString() + Fields.START];
                                newRow[Fields.END_DAY] = dr[tblRow[Fields.NAME].ToString() + Fields.END];
                                newRow[Fields.ACTUAL_START] = dr[tblRow[Fields.NAME].ToString() + Fields.START_ACTUAL];
                                newRow[Fields.DELAY_DAY] = dr[tblRow[Fields.NAME].ToString() + Fields.END_DELAY];
                                newRow[Fields.ACTUAL_END] = dr[tblRow[Fields.NAME].ToString() + Fields.END_ACTUAL];
                                newRow[Fields.ORGANIZATION_ID] = GARRERIAMain.UserInfo.OrganizationID;
                                newRow[FieldNames.OWNER_ID] = GARRERIAMain.UserInfo.UserID;
                                newRow[Fields.CODE] = dr[Fields.CODE];
                                newRow.EndEdit();
                                DataTable.Rows.Add(newRow);
                            }
                            break;
                        case DataRowState.Modified:
                            foreach (DataRow tblRow in DataSet.Tables[Tables.TR_BOQ_ITEM].Rows)
                            {
                                DataTable tbl = DataTable;
                                // Finds the node's existing detail rows for this level by
                                // combining the project, node, phase and level filter parts.
                                DataRow[] arrRows = tbl.Select(string.Concat(new string[] { DataSql.Job_Planning_Project_Filter, mProject_Id,
                                                   DataSql.Job_Planning_Node_Filter, dr[Fields.PROJECT_WORK_PLAN_NODE_ID].ToString(),
                                                DataSql.Job_Planning_Phase_Filter, mPhase_Id,
                                                DataSql.Job_Planning_Level_Filter, tblRow[Fields.NAME].ToString(),
                                                DataSql.Job_Planning_Filter_End }));
                                // If Select finds no rows, nothing is written for that level,
                                // unlike the Added branch, which always creates rows.
                                for (int i = 0; i < arrRows.Length; i++)
                                {
                                    DataRow row = arrRows[i];
                                    row[Fields.PROJECT_ID] = mProject_Id;
                                    row[Fields.PROJECT_WORK_PLAN_NODE_ID] = dr[Fields.PROJECT_WORK_PLAN_NODE_ID];
                                    row[Fields.NODE_CODE] = dr[Fields.NODE_CODE];
                                    row[Fields.PHASE_ID] = mPhase_Id;
                                    row[Fields.NAME] = tblRow[Fields.NAME];
                                    row[Fields.START_DAY] = dr[tblRow[Fields.NAME].ToString() + Fields.START];
                                    row[Fields.END_DAY] = dr[tblRow[Fields.NAME].ToString() + Fields.END];
                                    row[Fields.ACTUAL_START] = dr[tblRow[Fields.NAME].ToString() + Fields.START_ACTUAL];
                                    row[Fields.DELAY_DAY] = dr[tblRow[Fields.NAME].ToString() + Fields.END_DELAY];
                                    row[Fields.ACTUAL_END] = dr[tblRow[Fields.NAME].ToString() + Fields.END_ACTUAL];
                                    row[Fields.ORGANIZATION_ID] = GARRERIAMain.UserInfo.OrganizationID;
                                    row[FieldNames.OWNER_ID] = GARRERIAMain.UserInfo.UserID;
                                    row[Fields.CODE] = dr[Fields.CODE];
                                    row.EndEdit();
                                }
                            }
                            break;
                        case DataRowState.Deleted:
                            foreach (DataRow tblRow in DataSet.Tables[Tables.TR_BOQ_ITEM].Rows)
                            {
                                DataTable tbl1 = DataTable;
                                // The Original version is read because the current values of a
                                // Deleted row are inaccessible and would throw.
                                DataRow[] arrRows = tbl1.Select(string.Concat(new string[] { DataSql.Job_Planning_Project_Filter, mProject_Id,
                                                   DataSql.Job_Planning_Node_Filter, dr[Fields.PROJECT_WORK_PLAN_NODE_ID, DataRowVersion.Original].ToString(),
                                                DataSql.Job_Planning_Phase_Filter, mPhase_Id,
                                                DataSql.Job_Planning_Level_Filter, tblRow[Fields.NAME, DataRowVersion.Original].ToString(),
                                                DataSql.Job_Planning_Filter_End }));
                                for (int i = 0; i < arrRows.Length; i++)
                                {
                                    DataRow row = arrRows[i];
                                    // Marks the matching detail rows deleted, so the base save can
                                    // remove them along with the node.
                                    row.Delete();
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the unpivot first, so the detail rows hold the edits when CheckBusinessRules and
        /// base.UpdateData run.
        /// </summary>
        public override void UpdateData()
        {
            CapnhatKetqua();
            try
            {
                CheckBusinessRules();
                base.UpdateData();
            }
            catch (GARRERIAException x)
            {
                throw x;
            }
        }

        /// <summary>
        /// Has no checks, so nothing here blocks a save.
        /// </summary>
        public override void CheckBusinessRules()
        {

        }

        /// <summary>
        /// Actual Total
        /// </summary>
        public decimal Total
        {
            // Sums every pivot column whose name ends with END_ACTUAL over the rows that
            // IsValidRow accepts. Two levels with 2 and 3 on one node and 4 and 0 on another give
            // 9. Unlike the ACTUAL_TOTAL column set at load, this includes unsaved edits.
            get
            {
                decimal _Total = 0;

                foreach (DataRow dRow in DataSet.Tables[Tables.PROJECT_WORK_PLAN_NODE].Rows)
                {
                    if (IsValidRow(dRow))
                    {
                        foreach (DataColumn dColumn in DataSet.Tables[Tables.PROJECT_WORK_PLAN_NODE].Columns)
                        {
                            if (dColumn.ColumnName.EndsWith(GARRERIA.HRMBusiness.TR.Fields.END_ACTUAL))
                            {
                                _Total = _Total + dRow[dColumn.ColumnName].ToDecimal();
                            }
                        }
                    }
                }

                return _Total;
            }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Counts two per level item rather than one, so five TR_BOQ_ITEM rows give 10. It is set
        /// by LoadFields.
        /// </summary>
        public int LevelCount
        {
            get { return _Level_Count; }
        }
        #endregion
    }
}
