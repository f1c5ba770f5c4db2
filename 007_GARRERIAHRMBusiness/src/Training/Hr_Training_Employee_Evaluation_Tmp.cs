/*
 * Keeps training evaluation scores in two shapes. The first is a detail table loaded from the
 * database, keyed by employee, training number and evaluation criterion. The second, used only
 * outside detail mode, is an in-memory pivot table named Hr_Training_Employee_Evaluation_Tmp with
 * one row per employee and training number and one integer column per criterion. LoadData fills
 * the detail table, builds the pivot and copies each point into its cell, and the add, copy, edit
 * and restore overrides act on whichever table the mode selects. Saving runs back the other way:
 * Update turns each changed pivot cell into a detail row on a separate
 * Hr_Training_Employee_Evaluation object. The lookup tables, including the evaluation content list
 * that defines the criterion columns, come from LoadOtherDm and must be loaded before LoadFields
 * runs.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness;
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Training
{
    /// <summary>
    /// Extends ObjectBase and overrides its load, add, copy, edit and save hooks so that they work
    /// on either the detail table or the pivot table.
    /// </summary>
    public class Hr_Training_Employee_Evaluation_Tmp : ObjectBase
    {
        /// <summary>
        /// Selects the working table for nearly every override. True means the detail rows named by
        /// TableName; false means the pivot table. Only the first constructor can set it, so every
        /// other constructor works in pivot mode.
        /// </summary>
        bool mIsDetail = false;
        string mSalary_Type_ID = string.Empty;
        /// <summary>
        /// Receives a reference to the pivot table when LoadData creates it.
        /// </summary>
        DataTable mTraining_Employee_Evaluation_Tmp;

        /// <summary>
        /// Training number used as a query parameter by LoadData and LoadAllowAllBranch. It starts
        /// empty and no constructor sets it, so the caller must assign it and then call LoadData
        /// again to load a particular training.
        /// </summary>
        public string mTraining_No = string.Empty;

        #region constructor
        /// <summary>
        /// The mode is stored before LoadData runs because both LoadData and LoadFields branch on
        /// it. LoadData comes before LoadFields because, in pivot mode, LoadFields reads the
        /// content rows that LoadData brings in through LoadOtherDm.
        /// </summary>
        public Hr_Training_Employee_Evaluation_Tmp(GARRERIAMain ftsmain, bool isDetail, bool allowday)
            : base(ftsmain, GARRERIASysTable.HrTrainingEmployeeEval.Value)
        {
            mIsDetail = isDetail;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Always works in pivot mode and loads data before building the field list.
        /// </summary>
        public Hr_Training_Employee_Evaluation_Tmp(GARRERIAMain garreriaMain)
            : base(garreriaMain, GARRERIASysTable.HrTrainingEmployeeEval.Value)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true, no data is loaded, but LoadFields still runs in pivot mode. This
        /// requires the Hr_Training_Evaluation_Content table to already exist in DataSet.
        /// </summary>
        public Hr_Training_Employee_Evaluation_Tmp(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, GARRERIASysTable.HrTrainingEmployeeEval.Value)
        {
            if (!(isempty)) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Builds only the field list. The supplied DataSet is not read here, so the content table
        /// must already be in this object's DataSet.
        /// </summary>
        public Hr_Training_Employee_Evaluation_Tmp(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, GARRERIASysTable.HrTrainingEmployeeEval.Value)
        {
            LoadFields();
        }
        #endregion //constructor

        #region properties
        public string Salary_Type_ID
        {
            get { return mSalary_Type_ID; }
            set { mSalary_Type_ID = value; }
        }
        #endregion //properties

        #region public methods
        /// <summary>
        /// Rebuilds the field list each time it is called. The common fields come first. In pivot
        /// mode, one Int32 field follows for each criterion and then the average field. In detail
        /// mode, the point and user fields follow instead.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIASysTable.HrTrainingEmployeeEval.AutoId, DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIASysTable.HrTrainingEmployeeEval.EmployeeID, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIASysTable.HrTrainingEmployeeEval.EmployeeName, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIASysTable.HrTrainingEmployeeEval.TrainingDate, DbType.Date, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIASysTable.HrTrainingEmployeeEval.TrainingDateTo, DbType.Date, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIASysTable.HrTrainingEmployeeEval.OrganizationID, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIASysTable.HrTrainingEmployeeEval.Note, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIASysTable.HrTrainingEmployeeEval.OrganizationIDParent, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIASysTable.HrTrainingEmployeeEval.PositionID, DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIASysTable.HrTrainingEmployeeEval.TrainingNo, DbType.String, true));
            // Pivot fields are named after criterion IDs, so they exist only for content rows that
            // are present at the time of the call. Deleted rows are skipped because reading a
            // field of a deleted DataRow throws.
            if (!mIsDetail)
            {
                foreach (DataRow row in DataSet.Tables["Hr_Training_Evaluation_Content"].Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, row["Evaluation_ID"].ToString(), DbType.Int32, true));
                    }
                }
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIASysTable.HrTrainingEmployeeEval.TrainResultAvg, DbType.Int32, true));
            }
            else //detail
            {
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIASysTable.HrTrainingEmployeeEval.Evaluation_ID, DbType.Int32, true));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIASysTable.HrTrainingEmployeeEval.TrainingEmployeeResisterID, DbType.Int32, true));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIASysTable.HrTrainingEmployeeEval.Evaluation_Point, DbType.Int32, true));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIASysTable.HrTrainingEmployeeEval.UserID, DbType.String, true));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIASysTable.HrTrainingEmployeeEval.UD1_Code, DbType.Int32, true));
            }
            // The key and ID columns listed in ExcludedFieldList are removed from whatever
            // ObjectBase does with that list, in both modes.
            ExcludedFieldList = "AutoId,Evaluation_ID,Training_Employee_Resister_ID";
        }

        /// <summary>
        /// Throws away uncommitted edits on the table the current mode works with. The pivot table
        /// has its own RejectChanges call because the base table is not the one users edit in that
        /// mode.
        /// </summary>
        public override void Restore()
        {
            if (mIsDetail)
            {
                this.DataSet.Tables[this.TableName].RejectChanges();
            }
            else
            {
                this.DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].RejectChanges();
            }
        }

        /// <summary>
        /// Loads detail rows for mTraining_No within a date window. In pivot mode, it then copies
        /// them into the pivot table and marks everything as unchanged.
        /// </summary>
        public override void LoadData()
        {
            // Runs first, so that any missing detail rows for the current training are inserted
            // before the select below reads them back. On the first load mTraining_No is still
            // empty, so this step does nothing.
            LoadAllowAllBranch();
            // FromDate and ToDate both receive today's date, so the window the SQL fragments apply
            // is fixed to the current day whatever training is loaded.
            DateTime fromDate = DateTime.Today;
            string sql = string.Empty;
            string[] args = new string[]
                {
                    GARRERIASysSQL.SqlLoadHrTrainingEmployeeEval_1,
                    GARRERIAMain.BuildParameterName(GARRERIASysTable.HrTrainingEmployeeEval.FromDate),
                    GARRERIASysSQL.SqlLoadHrTrainingEmployeeEval_2,
                    GARRERIAMain.BuildParameterName(GARRERIASysTable.HrTrainingEmployeeEval.ToDate),
                    GARRERIASysSQL.SqlLoadHrTrainingEmployeeEval_3,
                    GARRERIAMain.BuildParameterName(GARRERIASysTable.HrTrainingEmployeeEval.TrainingNo),
                    GARRERIASysSQL.SqlLoadHrTrainingEmployeeEval_4
                };
            // The SQL is the four fixed fragments joined with three parameter names between them.
            // Only the parameter values vary between calls.
            sql = string.Concat(args);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIASysTable.HrTrainingEmployeeEval.FromDate, DbType.DateTime, fromDate);
            GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIASysTable.HrTrainingEmployeeEval.ToDate, DbType.DateTime, fromDate);
            GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIASysTable.HrTrainingEmployeeEval.TrainingNo, DbType.String, mTraining_No);

            // Both tables are cleared before reloading so that rows from a previous training
            // number do not stay mixed with the new result set.
            if (DataTable != null)
            {
                DataTable.Clear();
                //remove all child 
                if (DataSet.Tables.IndexOf("Hr_Training_Employee_Evaluation_Tmp") > -1) DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // The three-part key allows one row per employee, training and criterion, which
            // matches how the pivot loop below reads one point per row.
            DataTable.PrimaryKey = new DataColumn[]
                                        {
                                            DataTable.Columns["Employee_ID"],
                                            DataTable.Columns["Training_No"],
                                            DataTable.Columns["Evaluation_ID"]
                                        };
            // LoadOtherDm must run before the pivot is built because the criterion columns come
            // from the Hr_Training_Evaluation_Content rows it loads.
            LoadOtherDm();
            if (!mIsDetail)
            {
                // The pivot table is created only once. Its criterion columns are fixed at
                // creation, so a criterion added later gets no column until the table is removed
                // from DataSet.
                if (DataSet.Tables.IndexOf("Hr_Training_Employee_Evaluation_Tmp") < 0)
                {
                    DataTable tbl = new DataTable("Hr_Training_Employee_Evaluation_Tmp");
                    tbl.Columns.Add(GARRERIASysTable.HrTrainingEmployeeEval.AutoId, System.Type.GetType("System.Guid"));
                    tbl.Columns.Add(GARRERIASysTable.HrTrainingEmployeeEval.EmployeeID, System.Type.GetType("System.String"));
                    tbl.Columns.Add(GARRERIASysTable.HrTrainingEmployeeEval.EmployeeName, System.Type.GetType("System.String"));
                    tbl.Columns.Add(GARRERIASysTable.HrTrainingEmployeeEval.TrainingNo, System.Type.GetType("System.String"));
                    // The training dates are stored as strings here, even though LoadFields
                    // declares them as Date.
                    tbl.Columns.Add(GARRERIASysTable.HrTrainingEmployeeEval.TrainingDate, System.Type.GetType("System.String"));
                    tbl.Columns.Add(GARRERIASysTable.HrTrainingEmployeeEval.TrainingDateTo, System.Type.GetType("System.String"));
                    tbl.Columns.Add(GARRERIASysTable.HrTrainingEmployeeEval.OrganizationID, System.Type.GetType("System.String"));
                    tbl.Columns.Add(GARRERIASysTable.HrTrainingEmployeeEval.Note, System.Type.GetType("System.String"));
                    tbl.Columns.Add(GARRERIASysTable.HrTrainingEmployeeEval.OrganizationIDParent, System.Type.GetType("System.String"));
                    tbl.Columns.Add(GARRERIASysTable.HrTrainingEmployeeEval.PositionID, System.Type.GetType("System.String"));
                    string evalIDs = string.Empty;
                    foreach (DataRow row in DataSet.Tables["Hr_Training_Evaluation_Content"].Rows)
                    {
                        // Each criterion becomes an Int32 column named by its Evaluation_ID, with
                        // a default of 0. For example, content IDs 3 and 5 give columns "3" and
                        // "5".
                        DataColumn col = tbl.Columns.Add(row["Evaluation_ID"].ToString(), System.Type.GetType("System.Int32"));
                        col.DefaultValue = 0;
                    }
                    tbl.Columns.Add(GARRERIASysTable.HrTrainingEmployeeEval.TrainResultAvg, System.Type.GetType("System.Int32"));
                    // Keyed on employee and training number, so Rows.Find below maps many detail
                    // rows onto one pivot row.
                    tbl.PrimaryKey = new DataColumn[]
                                        {
                                            tbl.Columns[GARRERIASysTable.HrTrainingEmployeeEval.EmployeeID],
                                            tbl.Columns[GARRERIASysTable.HrTrainingEmployeeEval.TrainingNo]
                                        };

                    DataSet.Tables.Add(tbl);
                    mTraining_Employee_Evaluation_Tmp = DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"];
                }

                // Spreads the detail rows across the pivot. For example, detail rows (E1, T1, 3,
                // 8) and (E1, T1, 5, 6) become one E1/T1 row with "3"=8 and "5"=6. Detail rows
                // whose criterion has no column are skipped.
                foreach (DataRow row in this.DataTable.Rows)
                {
                    if (DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].Columns.Contains(row["Evaluation_ID"].ToString()))
                    {
                        DataRow r = DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].Rows.Find(new object[] { row["Employee_ID"], row["Training_No"] });
                        if (r != null)
                        {
                            r[row["Evaluation_ID"].ToString()] = row["Evaluation_Point"];
                            r.EndEdit();
                        }
                        else
                        {
                            // A new pivot row is pre-filled by column type: empty strings, a fresh
                            // Guid, and 0 for everything else. This way, criteria an employee has
                            // no detail row for read as 0 instead of DBNull.
                            DataRow nrow = DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].NewRow();
                            foreach (DataColumn col in DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].Columns)
                            {
                                if (col.DataType == System.Type.GetType("System.String"))
                                {
                                    nrow[col.ColumnName] = string.Empty;
                                }
                                else if (col.DataType == System.Type.GetType("System.Guid"))
                                {
                                    nrow[col.ColumnName] = System.Guid.NewGuid();
                                }
                                else
                                {
                                    nrow[col.ColumnName] = 0;
                                }
                            }
                            nrow["Employee_ID"] = row["Employee_ID"];
                            nrow["Employee_Name"] = row["Employee_Name"];
                            nrow[row["Evaluation_ID"].ToString()] = row["Evaluation_Point"];
                            nrow["Organization_ID"] = row["Organization_ID"];
                            nrow["Training_Date"] = row["Training_Date"];
                            nrow["Training_Date_To"] = row["Training_Date_To"];
                            nrow["OrgaizationID_Parent"] = row["OrgaizationID_Parent"];
                            nrow[GARRERIASysTable.HrTrainingEmployeeEval.PositionID] = row[GARRERIASysTable.HrTrainingEmployeeEval.PositionID];
                            nrow["Note"] = row["Note"];
                            nrow["Training_No"] = row["Training_No"];
                            nrow["Training_Result_Avg"] = 0;
                            DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].Rows.Add(nrow);
                        }
                    }
                }

                // Marks the loaded pivot as unchanged. Update only writes rows whose RowState is
                // not Unchanged, so after this only the user's edits are saved.
                AcceptChanges();
            }
        }

        /// <summary>
        /// Loads the table structure with the fixed empty-format query instead of real rows, then
        /// loads the lookup tables. The pivot table is not built here.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = GARRERIASysSQL.SqlLoadFormatEmpty;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            //foreign key
            LoadOtherDm();
        }


        /// <summary>
        /// In pivot mode, the pivot is first written back as detail rows. In detail mode, nothing
        /// is sent to the database here; pending changes are only accepted.
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                if (!(mIsDetail))
                {
                    Update();
                }
                // AcceptChanges runs only if the save did not throw, so failed edits stay pending.
                AcceptChanges();
            }
            catch (Exception ex)
            {
                // Errors are reported to the exception manager and not rethrown, so callers see no
                // failure from this method.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// In detail mode, the base row is created and then given empty IDs, a zero average, the
        /// current user and a zero UD1_Code. In pivot mode, a pivot row is built from the field
        /// list.
        /// </summary>
        public override DataRow AddNew()
        {
            if (mIsDetail)
            {
                DataRow row = base.AddNew();
                row["Employee_ID"] = string.Empty;
                row["Evaluation_ID"] = string.Empty;
                row["Training_Result_Avg"] = 0;
                row["UserID"] = GARRERIAMain.UserInfo.UserID;
                row["UD1_Code"] = 0;
                return row;
            }
            DataRow newRow;
            newRow = DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].NewRow();
            // Fills bound fields in a fixed order. AutoId gets a new Guid, UserID gets the current
            // user, UD1_Code gets 0, and OrderNo gets the last order plus one. Nullable fields are
            // left as they are. Required strings get an empty string, dates get
            // GARRERIAMain.WorkingDay, and anything else gets 0.
            foreach (var item in FieldCollection)
            {
                if (!item.IsBound) continue;
                if (item.FieldName == GARRERIASysTable.HrTrainingEmployeeEval.AutoId)
                {
                    newRow[item.FieldName] = System.Guid.NewGuid();
                    continue;
                }
                if (item.FieldName == GARRERIASysTable.HrTrainingEmployeeEval.UserID)
                {
                    newRow[item.FieldName] = GARRERIAMain.UserInfo.UserID;
                    continue;
                }
                if (item.FieldName == GARRERIASysTable.HrTrainingEmployeeEval.UD1_Code)
                {
                    newRow[item.FieldName] = 0;
                    continue;
                }
                if (item.FieldName == GARRERIASysTable.HrCompanyPolicyRegister.OrderNo)
                {
                    newRow[item.FieldName] = GetLastOrder() + 1;
                    continue;
                }
                if (item.AllowDbNull) continue;
                if (item.FieldType == DbType.String)
                {
                    newRow[item.FieldName] = string.Empty;
                    continue;
                }
                if (item.FieldType == DbType.Date)
                {
                    newRow[item.FieldName] = GARRERIAMain.WorkingDay;
                    continue;
                }
                newRow[item.FieldName] = 0;
            }
            //try to get default value
            foreach (var item in FieldCollection)
            {
                if (!item.IsBound) continue;
                if (DefaultHashTable[item.FieldName] != null)
                {
                    newRow[item.FieldName] = DefaultHashTable[item.FieldName];
                }
            }
            DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].Rows.Add(newRow);
            return newRow;
        }

        /// <summary>
        /// Adds a pivot row based on an existing row. Equal column counts are treated as the same
        /// column layout, so the values are copied by position. Otherwise the values are copied by
        /// matching column name, and columns missing from the source stay at their defaults.
        /// </summary>
        public override DataRow AddNew(DataRow row)
        {
            DataRow newRow;
            newRow = DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].NewRow();
            if (row.Table.Columns.Count == DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].Columns.Count)
            {
                newRow.ItemArray = (object[])row.ItemArray.Clone();
                foreach (var item in FieldCollection)
                {
                    if (!item.IsBound) continue;
                    // The copied AutoId is replaced so the new row does not repeat the source's
                    // identifier.
                    if (item.FieldName == GARRERIASysTable.HrTrainingEmployeeEval.AutoId)
                    {
                        newRow[item.FieldName] = System.Guid.NewGuid();
                    }
                    if (item.FieldName == GARRERIASysTable.HrCompanyPolicyRegister.OrderNo)
                    {
                        newRow[item.FieldName] = GetLastOrder() + 1;
                    }
                }
            }
            else
            {
                foreach (DataColumn col in DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].Columns)
                {
                    if (row.Table.Columns.IndexOf(col.ColumnName) >= 0)
                    {
                        if (col.ColumnName == GARRERIASysTable.HrTrainingEmployeeEval.AutoId)
                        {
                            newRow[col.ColumnName] = System.Guid.NewGuid();
                            continue;
                        }
                        // OrderNo, if present, is renumbered to follow the last order instead of
                        // keeping the source's number.
                        if (col.ColumnName == GARRERIASysTable.HrCompanyPolicyRegister.OrderNo)
                        {
                            newRow[col.ColumnName] = GetLastOrder() + 1;
                            continue;
                        }
                        newRow[col.ColumnName] = row[col.ColumnName];
                    }
                }
            }
            DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].Rows.Add(newRow);
            return newRow;
        }


        /// <summary>
        /// Returns null for a null row. Otherwise it clones all values, assigns a new ID from
        /// Functions.GetNewID when an AutoId column exists, renumbers OrderNo when present, and
        /// appends the copy to the pivot table.
        /// </summary>
        public override DataRow CopyRecord(DataRow row)
        {
            if (row == null) return null;
            DataRow newRow;
            newRow = DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].NewRow();
            newRow.ItemArray = (object[])row.ItemArray.Clone();
            if (DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].Columns.IndexOf("AutoId") >= 0)
            {
                newRow["AutoId"] = GARRERIA.Base.Utilities.Functions.GetNewID("Hr_Training_Employee_Evaluation_Tmp", GARRERIAMain);
            }
            if (DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].Columns.IndexOf(GARRERIASysTable.HrCompanyPolicyRegister.OrderNo) >= 0)
            {
                newRow[GARRERIASysTable.HrCompanyPolicyRegister.OrderNo] = GetLastOrder() + 1;
            }
            DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].Rows.Add(newRow);
            return newRow;
        }


        /// <summary>
        /// Copies the pivot row at the given position. A negative position returns null; a position
        /// past the last row throws from the Rows indexer.
        /// </summary>
        public override DataRow CopyRecord(int pos)
        {
            if (pos < 0) return null;
            DataRow newRow;
            newRow = DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].NewRow();
            newRow.ItemArray = (object[])DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].Rows[pos].ItemArray.Clone();
            if (DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].Columns.IndexOf("AutoId") >= 0)
            {
                newRow["Training_Employee_Evaluation_ID"] = GARRERIA.Base.Utilities.Functions.GetNewID("Hr_Training_Employee_Evaluation_Tmp", GARRERIAMain);
            }
            if (DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].Columns.IndexOf(GARRERIASysTable.HrCompanyPolicyRegister.OrderNo) >= 0)
            {
                newRow[GARRERIASysTable.HrCompanyPolicyRegister.OrderNo] = GetLastOrder() + 1;
            }
            DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].Rows.Add(newRow);
            return newRow;
        }


        /// <summary>
        /// Appends a copy of the given row to the pivot table and keeps every value unchanged,
        /// including AutoId. The column-count rule is the same as in AddNew(DataRow).
        /// </summary>
        public override DataRow AddRow(DataRow row)
        {
            DataRow newRow;
            newRow = DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].NewRow();
            if (row.Table.Columns.Count == DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].Columns.Count)
            {
                newRow.ItemArray = (object[])row.ItemArray.Clone();
            }
            else
            {
                foreach (DataColumn col in DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].Columns)
                {
                    if (row.Table.Columns.IndexOf(col.ColumnName) >= 0)
                    {
                        newRow[col.ColumnName] = row[col.ColumnName];
                    }
                }
            }
            DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].Rows.Add(newRow);
            return newRow;
        }


        /// <summary>
        /// Ends pending edits only on rows that pass IsValidRow, walking the table that the mode
        /// selects.
        /// </summary>
        public override void EndEdit()
        {
            if (mIsDetail)
            {
                foreach (DataRow row in DataSet.Tables[this.TableName].Rows)
                {
                    if (this.IsValidRow(row))
                        row.EndEdit();
                }
            }
            else
            {
                foreach (DataRow row in DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].Rows)
                {
                    if (this.IsValidRow(row))
                        row.EndEdit();
                }
            }
        }


        /// <summary>
        /// In pivot mode, this removes added rows that have no employee ID.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            if (this.mIsDetail)
            {
                base.RemoveEmptyRows();
                return;
            }
            foreach (DataRow row in DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].Rows)
            {
                if (row.RowState == DataRowState.Added && row[GARRERIASysTable.HrTrainingEmployeeEval.EmployeeID].ToString() == string.Empty)
                {
                    // RejectChanges on an Added row removes it from the table. That changes the
                    // collection being enumerated, so the loop stops and the method calls itself
                    // again, once for each removed row.
                    row.RejectChanges();
                    this.RemoveEmptyRows();
                    return;
                }
            }
        }

        /// <summary>
        /// The pivot table is not the base table, so its changes have to be accepted separately in
        /// pivot mode. This keeps both tables in the Unchanged state that Update relies on.
        /// </summary>
        public override void AcceptChanges()
        {
            base.AcceptChanges();
            if (!mIsDetail)
                DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].AcceptChanges();
        }

        /// <summary>
        /// Sets the CRUD function value for training employee evaluation for this object.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_TRAINING_EMPLOYEE_EVALUATION;
        }

        /// <summary>
        /// Each lookup table is loaded only if DataSet does not already hold it, so repeated
        /// LoadData calls reuse the first copy.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("Pr_Organization") < 0)
            {
                // A copy of the shared organization table is added, so changes made inside this
                // DataSet do not reach GARRERIAMain's table.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            //company
            if (DataSet.Tables.IndexOf(GARRERIASysTable.SHrOrganization.TableName) < 0)
            {
                DataTable tbl = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, GARRERIASysTable.SHrOrganization.TableName, this.GetOrganizationFilter());
            }
            //position
            if (DataSet.Tables.IndexOf(GARRERIASysTable.HrPosition.TableName) < 0)
            {
                DataTable tbl = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, GARRERIASysTable.HrPosition.TableName, "*");
            }

            if (DataSet.Tables.IndexOf(GARRERIASysTable.HrTrainingEvaluationContent.TableName) < 0)
            {
                string tableName = GARRERIASysTable.HrTrainingEvaluationContent.TableName;
                DataTable tbl = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, GARRERIASysTable.HrTrainingEvaluationContent.TableName, "*", "*", tableName);
                // Evaluation_ID becomes the primary key so the content-name getters can find a
                // criterion with Rows.Find.
                DataSet.Tables[GARRERIASysTable.HrTrainingEvaluationContent.TableName].PrimaryKey = new DataColumn[]
                                            {
                                                DataSet.Tables[GARRERIASysTable.HrTrainingEvaluationContent.TableName].Columns[GARRERIASysTable.HrTrainingEvaluationContent.Evaluation_ID]
                                            };
            }
            if (DataSet.Tables.IndexOf(GARRERIASysTable.HrTrainingSubject.TableName) < 0)
            {
                string tableName = GARRERIASysTable.HrTrainingSubject.TableName;
                DataTable tbl = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, GARRERIASysTable.HrTrainingSubject.TableName, "*", "*", tableName);
            }
        }

        /// <summary>
        /// Reloads the organization, position and evaluation content tables without the existence
        /// checks that LoadOtherDm uses.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable tbl1 = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, GARRERIASysTable.SHrOrganization.TableName, this.GetOrganizationFilter());
            DataTable tbl2 = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, GARRERIASysTable.HrPosition.TableName, "*");
            DataTable tbl3 = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, GARRERIASysTable.HrTrainingEvaluationContent.TableName, "*", "*", GARRERIASysTable.HrTrainingEvaluationContent.TableAlias);
        }
        #endregion //public method

        #region private method
        /// <summary>
        /// Writes the pivot back as detail rows through a fresh Hr_Training_Employee_Evaluation
        /// object. Every criterion of every changed pivot row is either inserted or updated, and
        /// then one UpdateData call saves them together.
        /// </summary>
        private void Update()
        {
            int counter = GARRERIASysTable.SysNumberDefaultRows.HundredThousand;
            try
            {
                Hr_Training_Employee_Evaluation employee_eval = new Hr_Training_Employee_Evaluation(GARRERIAMain);
                foreach (DataRow row in this.DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].Rows)
                {
                    if (row.RowState != DataRowState.Unchanged)
                    {
                        counter += 2;
                        // For example, if a changed E1/T1 row has "3"=9, it finds the detail row
                        // for (E1, T1, 3). If none exists, a new row is added with the employee,
                        // criterion and point. Otherwise that row's Evaluation_Point is set to 9.
                        foreach (DataRow evalRow in DataSet.Tables[GARRERIASysTable.HrTrainingEvaluationContent.TableName].Rows)
                        {
                            string FieldName = evalRow[GARRERIASysTable.HrTrainingEvaluationContent.Evaluation_ID].ToString();
                            DataRow eval = employee_eval.DataTable.Rows.Find(
                                                new object[] {
                                                row[GARRERIASysTable.HrTrainingEmployeeEval.EmployeeID],
                                                row[GARRERIASysTable.HrTrainingEmployeeEval.TrainingNo],
                                                evalRow[GARRERIASysTable.HrTrainingEvaluationContent.Evaluation_ID]
                                                });
                            if (eval == null)
                            {
                                DataRow newDetailRow = employee_eval.AddNew();
                                newDetailRow[GARRERIASysTable.HrTrainingEmployeeEval.EmployeeID] = row[GARRERIASysTable.HrTrainingEmployeeEval.EmployeeID];
                                newDetailRow[GARRERIASysTable.HrTrainingEmployeeEval.Evaluation_ID] = evalRow[GARRERIASysTable.HrTrainingEvaluationContent.Evaluation_ID];
                                // The pivot cell is read by the criterion's ID text, so every
                                // content row must have a column in the pivot table.
                                newDetailRow[GARRERIASysTable.HrTrainingEmployeeEval.Evaluation_Point] = row[evalRow[GARRERIASysTable.HrTrainingEvaluationContent.Evaluation_ID].ToString()];

                                newDetailRow.EndEdit();
                            }
                            else
                            {
                                eval[GARRERIASysTable.HrTrainingEmployeeEval.Evaluation_Point] = row[evalRow[GARRERIASysTable.HrTrainingEvaluationContent.Evaluation_ID].ToString()];
                                eval.EndEdit();
                            }
                        }
                    }
                }
                employee_eval.UpdateData();
            }
            catch (Exception ex)
            {
                // The error is reported and then rethrown, so UpdateData's catch skips
                // AcceptChanges.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                throw;
            }
        }

        /// <summary>
        /// Makes sure that each employee already evaluated in mTraining_No has a detail row for
        /// every criterion, and saves any new rows before LoadData runs its select. When
        /// mTraining_No is empty, nothing is done.
        /// </summary>
        private void LoadAllowAllBranch()
        {
            try
            {
                Hr_Training_Employee_Evaluation enh = new Hr_Training_Employee_Evaluation(GARRERIAMain);

                if (mTraining_No != string.Empty)
                {
                    // The table is cleared first so the loop below only sees rows for this
                    // training number.
                    if (DataSet.Tables.IndexOf(GARRERIASysTable.HrTrainingEmployeeEval.TableName) > -1) DataSet.Tables[GARRERIASysTable.HrTrainingEmployeeEval.TableName].Clear();
                    string sql = string.Empty;
                    DateTime fromDate = DateTime.Today;
                    sql = string.Concat(GARRERIASysSQL.SqlLoadHrTrainingEmployeeEvalByTrainingNo, GARRERIAMain.BuildParameterName(GARRERIASysTable.HrTrainingEmployeeEval.TrainingNo));
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIASysTable.HrTrainingEmployeeEval.TrainingNo, DbType.String, mTraining_No);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, GARRERIASysTable.HrTrainingEmployeeEval.TableName);
                    foreach (DataRow nrow in DataSet.Tables[GARRERIASysTable.HrTrainingEmployeeEval.TableName].Rows)
                    {

                        // This covers every pair of an employee row and a criterion. A detail row
                        // is added only when none exists yet for that employee, training and
                        // criterion, so repeated loads do not create duplicates.
                        foreach (DataRow row in DataSet.Tables[GARRERIASysTable.HrTrainingEvaluationContent.TableName].Rows)
                        {
                            DataRow r = enh.DataTable.Rows.Find(
                                        new object[] {
                                        nrow[GARRERIASysTable.HrTrainingEmployeeEval.EmployeeID],
                                        nrow[GARRERIASysTable.HrTrainingEmployeeEval.TrainingNo],row[GARRERIASysTable.HrTrainingEvaluationContent.Evaluation_ID]
                                        });
                            if (r == null)
                            {
                                DataRow newrow = enh.AddNew();
                                newrow[GARRERIASysTable.HrTrainingEmployeeEval.EmployeeID] = nrow[GARRERIASysTable.HrTrainingEmployeeEval.EmployeeID];
                                newrow[GARRERIASysTable.HrTrainingEmployeeEval.TrainingNo] = nrow[GARRERIASysTable.HrTrainingEmployeeEval.TrainingNo];
                                newrow[GARRERIASysTable.HrTrainingEmployeeEval.Evaluation_ID] = row[GARRERIASysTable.HrTrainingEvaluationContent.Evaluation_ID];
                                newrow.EndEdit();
                            }
                        }

                    }
                    // Saves the placeholder rows through enh's own UpdateData, which reports
                    // failures without rethrowing them.
                    enh.UpdateData();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                throw;
            }
        }

        /// <summary>
        /// Looks up the full name of a criterion by its ID through Rows.Find, which needs a primary
        /// key on the content table. Returns an empty string if the ID is not found.
        /// </summary>
        public string GetEvaluation_Content_Training_Name(string content_evaluation_training_id)
        {
            DataRow row = DataSet.Tables["Hr_Training_Evaluation_Content"].Rows.Find(content_evaluation_training_id);
            if (row != null)
            {
                return row["Evaluation_Name"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Same lookup as above, but returns the short name of the criterion.
        /// </summary>
        public string GetEvaluation_Content_Training_Short_Name(string content_evaluation_training_id)
        {
            DataRow row = DataSet.Tables["Hr_Training_Evaluation_Content"].Rows.Find(content_evaluation_training_id);
            if (row != null)
            {
                return row["EvaluationShort_Name"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Sets Training_Result_Avg on every pivot row to the mean of its criterion cells. Nothing
        /// is done when either table is missing or empty. Returns true, or throws if a cell is
        /// missing or not numeric.
        /// </summary>
        public bool Cal_Point_Average()
        {
            try
            {
                if (DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"] != null)
                {
                    if (DataSet.Tables["Hr_Training_Evaluation_Content"] != null)
                    {
                        if (DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].Rows.Count > 0)
                        {
                            if (DataSet.Tables["Hr_Training_Evaluation_Content"].Rows.Count > 0)
                            {
                                foreach (DataRow nrow in DataSet.Tables["Hr_Training_Employee_Evaluation_Tmp"].Rows)
                                {
                                    decimal point = 0;
                                    foreach (DataRow row in DataSet.Tables["Hr_Training_Evaluation_Content"].Rows)
                                    {
                                        // Every content row must have a matching pivot column,
                                        // otherwise the indexer throws. A DBNull cell makes
                                        // Convert.ToDecimal throw as well.
                                        point = point + Convert.ToDecimal(nrow[row["Evaluation_ID"].ToString()]);
                                    }
                                    // The divisor is the total number of criteria. For example,
                                    // cells of 8 and 6 across two criteria give (8 + 6) / 2 = 7.
                                    point = point / DataSet.Tables["Hr_Training_Evaluation_Content"].Rows.Count;
                                    nrow["Training_Result_Avg"] = point;
                                    nrow.EndEdit();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Computes the same mean for a single pivot row, parsing each cell's text as a decimal.
        /// With no content rows, the decimal division by a zero count throws DivideByZeroException.
        /// </summary>
        public bool Cal_Point_Average(DataRow row)
        {
            try
            {
                decimal point = 0;
                foreach (DataRow evalrow in DataSet.Tables["Hr_Training_Evaluation_Content"].Rows)
                {
                    point = point + decimal.Parse(row[evalrow["Evaluation_ID"].ToString()].ToString());
                }
                point = point / int.Parse(DataSet.Tables["Hr_Training_Evaluation_Content"].Rows.Count.ToString());
                row["Training_Result_Avg"] = point;
                row.EndEdit();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }
        #endregion // private method
    }
}
