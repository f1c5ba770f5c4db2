/*
 * Manages hotel rooms together with the per-room amenity quantities, keeping a main DM_ROOM table
 * and a child DM_ROOM_AMENITIES table in one DataSet and saving both in a single transaction.
 * Dm_Room overrides the navigation and edit hooks of its base class so that, whenever one room is
 * current, the child table is refilled with one row per active amenity, and rows left at zero
 * quantity are dropped before saving. UpdateData runs EndEdit, business rules, change logging and
 * a permission check, in that order, before any database write. In multi-site mode LogData also
 * turns each changed row into a compressed XML entry in a data log table for other sites.
 * Dm_Room_Amenities is a separate business object over the child table alone, filtered by
 * organization.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Global.Classes;

namespace GARRERIA.ShareBusiness.Hotel
{
    /// <summary>
    /// Business object for one room record plus its amenity rows; the amenity table lives in the
    /// same DataSet and must exist before most overrides run, which LoadData and LoadEmptyData
    /// ensure.
    /// </summary>
    public class Dm_Room : ObjectBase
    {
        #region Common Function

        /// <summary>
        /// Builds the object and loads room data at once, then registers the field list.
        /// </summary>
        public Dm_Room(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_ROOM")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing true for isempty skips the data load, so only the field list is set up and the
        /// caller must load data before using the amenity methods.
        /// </summary>
        public Dm_Room(GARRERIAMain ftsmain, Boolean isempty)
            : base(ftsmain, "DM_ROOM")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Binds to a DataSet the caller already filled; no data is loaded here, only the field
        /// list.
        /// </summary>
        public Dm_Room(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_ROOM")
        {
            LoadFields();
        }

        /// <summary>
        /// Declares the DM_ROOM columns with their database types; ROOM_ID is the only entry passed
        /// true, marking it as the key field.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROOM_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROOM_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROOM_CLASS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FLOOR_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PHONE_EXTENSION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_ROOM;
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Looks up a room's display name by id with a parameterized query. Returns an empty string
        /// when no row matches or when the query throws, so callers can't tell a missing room from
        /// a database error.
        /// </summary>
        public static string GetName(String Id, GARRERIAMain ftsmain)
        {
            string rt = String.Empty;

            try
            {
                string strSQL = "SELECT * FROM DM_ROOM WHERE ROOM_ID = " + ftsmain.BuildParameterName("ROOM_ID");

                DbCommand cm = ftsmain.DbMain.GetSqlStringCommand(strSQL);

                ftsmain.DbMain.AddInParameter(cm, "ROOM_ID", DbType.String, Id);

                DataTable tmpTable = ftsmain.DbMain.LoadDataTable(cm, "DM_ROOM");

                if (tmpTable.Rows.Count > 0)
                {
                    rt = tmpTable.Rows[0]["ROOM_NAME"].ToString();
                }
            }
            catch
            {
                rt = String.Empty;
            }

            return rt;
        }

        #endregion

        /// <summary>
        /// Floor that AddNew writes into a new room's FLOOR_ID; set it before calling AddNew to
        /// place the new room on a floor.
        /// </summary>
        private string mFloor_Id = String.Empty;

        public string Floor_Id
        {
            get { return mFloor_Id; }
            set { mFloor_Id = value; }
        }

        #region Data Function

        /// <summary>
        /// Loads the room class, floor and amenity lookup tables, only the columns listed and only
        /// active rows, and only if the DataSet does not already hold them, so repeated calls don't
        /// reload.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_ROOM_CLASS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM_CLASS", "ROOM_CLASS_ID,ROOM_CLASS_NAME,ROOM_CLASS_COLOR", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_FLOOR") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_FLOOR", "FLOOR_ID,FLOOR_NAME,BACK_GROUND_IMAGE", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_AMENITIES") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_AMENITIES", "AMENITIES_ID,AMENITIES_NAME", "ACTIVE=1");
            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, reloads all three lookup tables every time, picking up rows
        /// activated or deactivated since the last load.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM_CLASS", "ROOM_CLASS_ID,ROOM_CLASS_NAME,ROOM_CLASS_COLOR", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_FLOOR", "FLOOR_ID,FLOOR_NAME,BACK_GROUND_IMAGE", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_AMENITIES", "AMENITIES_ID,AMENITIES_NAME", "ACTIVE=1");
        }

        /// <summary>
        /// The "0=1" filter matches no rows, so this only brings in the DM_ROOM_AMENITIES schema as
        /// an empty table; the other overrides index that table by name and would fail if it were
        /// missing.
        /// </summary>
        public override void LoadData()
        {
            base.LoadData();
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ROOM_AMENITIES", "0=1");
        }

        /// <summary>
        /// Same empty-schema load as LoadData, so an empty room still has an amenity table to clear
        /// and fill.
        /// </summary>
        public override void LoadEmptyData()
        {
            base.LoadEmptyData();
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ROOM_AMENITIES", "0=1");
        }

        /// <summary>
        /// Clears amenity rows from the previous room first so they are not carried into the new
        /// one, then creates the room row, stamps the preset floor and builds fresh zero-quantity
        /// amenity rows for it.
        /// </summary>
        public override DataRow AddNew()
        {
            DataSet.Tables["DM_ROOM_AMENITIES"].Clear();
            
            DataRow row =  base.AddNew();

            row["FLOOR_ID"] = mFloor_Id;

            // The amenity rows get whatever ROOM_ID the new row holds now; SetRoomId can rewrite
            // it once the key is known.
            LoadAmenities();

            return row;
        }

        /// <summary>
        /// Re-adds every amenity row from a snapshot so the copies enter the table as new Added
        /// rows, then gives each a fresh PR_KEY and the current user's organization, so saving the
        /// copy inserts new amenity records instead of touching the source room's rows.
        /// </summary>
        public override DataRow CopyRecord(DataRow row)
        {
            DataTable roomAmenities = DataSet.Tables["DM_ROOM_AMENITIES"].Copy();

            DataSet.Tables["DM_ROOM_AMENITIES"].Clear();

            foreach (DataRow aRow in roomAmenities.Rows)
            {
                DataSet.Tables["DM_ROOM_AMENITIES"].Rows.Add(aRow.ItemArray);
            }

            foreach (DataRow aRow in DataSet.Tables["DM_ROOM_AMENITIES"].Rows)
            {
                if (aRow.RowState != DataRowState.Deleted)
                {
                    aRow["PR_KEY"] = Guid.NewGuid();
                    aRow["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
                }
            }

            return base.CopyRecord(row);
        }

        /// <summary>
        /// Amenity rows are passed to Functions.DeleteData before the room row itself is deleted,
        /// so a later save handles both tables.
        /// </summary>
        public override void DeleteAtPosition(Int32 position)
        {
            Functions.DeleteData(DataSet.Tables["DM_ROOM_AMENITIES"]);
            base.DeleteAtPosition(position);
        }

        /// <summary>
        /// Each navigation override lets the base class move to a record and then rebuilds the
        /// amenity rows for whichever room is now current.
        /// </summary>
        public override void LoadNextRecord()
        {
            base.LoadNextRecord();
            LoadAmenities();
        }

        public override void LoadPreviousRecord()
        {
            base.LoadPreviousRecord();
            LoadAmenities();
        }

        public override void LoadRecord(Object key)
        {
            base.LoadRecord(key);
            LoadAmenities();
        }

        public override void LoadDataByID(Object idvalue)
        {
            base.LoadDataByID(idvalue);
            LoadAmenities();
        }

        /// <summary>
        /// Runs only when exactly one room row is loaded. Loads that room's saved amenities, then
        /// adds a zero-quantity row for each active amenity not yet present. Example: three active
        /// amenities, one saved for the room, gives one loaded row plus two new ones with QUANTITY
        /// 0 and ACTIVE 1.
        /// </summary>
        private void LoadAmenities()
        {
            if (DataTable.Rows.Count == 1)
            {
                // Single quotes in the room id are doubled so the id stays inside the quoted
                // filter literal.
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ROOM_AMENITIES", "ROOM_ID='" + DataTable.Rows[0]["ROOM_ID"].ToString().Replace("'", "''") + "'");
                // The primary key is switched to AMENITIES_ID so Rows.Find can check whether an
                // amenity already has a row; PR_KEY is restored as key once the loop ends.
                DataSet.Tables["DM_ROOM_AMENITIES"].PrimaryKey = new DataColumn[] { DataSet.Tables["DM_ROOM_AMENITIES"].Columns["AMENITIES_ID"] };
                foreach (DataRow row in DataSet.Tables["DM_AMENITIES"].Rows)
                {
                    if (DataSet.Tables["DM_ROOM_AMENITIES"].Rows.Find(row["AMENITIES_ID"]) == null)
                    {
                        DataRow roomRow = DataSet.Tables["DM_ROOM_AMENITIES"].NewRow();
                        roomRow["PR_KEY"] = Guid.NewGuid();
                        roomRow["ROOM_ID"] = DataTable.Rows[0]["ROOM_ID"];
                        roomRow["AMENITIES_ID"] = row["AMENITIES_ID"];
                        roomRow["QUANTITY"] = 0;
                        roomRow["ACTIVE"] = 1;
                        roomRow["USER_ID"] = GARRERIAMain.UserInfo.UserID;
                        roomRow["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
                        // Each filler row is added as a new row; unless the user sets a quantity,
                        // EndEdit deletes it before saving, so it never reaches the database.
                        roomRow.EndEdit();
                        DataSet.Tables["DM_ROOM_AMENITIES"].Rows.Add(roomRow);
                    }
                }
                DataSet.Tables["DM_ROOM_AMENITIES"].PrimaryKey = new DataColumn[] { DataSet.Tables["DM_ROOM_AMENITIES"].Columns["PR_KEY"] };
            }
        }

        /// <summary>
        /// Writes the given room id into every amenity row that is not deleted, keeping the child
        /// rows tied to the room when its key is assigned or changed after the rows were built.
        /// </summary>
        public void SetRoomId(Object roomid)
        {
            foreach (DataRow roomRow in DataSet.Tables["DM_ROOM_AMENITIES"].Rows)
            {
                if (roomRow.RowState != DataRowState.Deleted)
                {
                    roomRow["ROOM_ID"] = roomid;
                    roomRow.EndEdit();
                }
            }
        }

        /// <summary>
        /// Undoes pending edits on the room through the base class and on the amenity rows, so both
        /// tables go back to their last accepted state together.
        /// </summary>
        public override void Restore()
        {
            base.Restore();
            DataSet.Tables["DM_ROOM_AMENITIES"].RejectChanges();
        }

        /// <summary>
        /// Accepts changes on both tables so neither reports pending edits afterward.
        /// </summary>
        public override void AcceptChanges()
        {
            base.AcceptChanges();
            DataSet.Tables["DM_ROOM_AMENITIES"].AcceptChanges();
        }

        /// <summary>
        /// Reports a change when either the room table or the amenity table has pending edits, so
        /// editing only quantities still counts as a change.
        /// </summary>
        public override Boolean HasChanged()
        {
            if (DataSet.Tables[TableName].GetChanges() != null || DataSet.Tables["DM_ROOM_AMENITIES"].GetChanges() != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Prepares both tables for saving: amenity rows with a null or zero QUANTITY are deleted,
        /// whether newly added fillers or saved rows set back to zero. Expects at least one room
        /// row, since it reads the first row of the main table.
        /// </summary>
        public override void EndEdit()
        {
            base.EndEdit();

            if (DataSet.Tables["DM_ROOM_AMENITIES"].GetChanges() != null)
            {
                // Rows to delete are collected first and deleted after the loop, because deleting
                // an Added row removes it from the collection being enumerated.
                List<DataRow> deletedRows = new List<DataRow>();
                foreach (DataRow roomRow in DataSet.Tables["DM_ROOM_AMENITIES"].Rows)
                {
                    // QUANTITY is read as Int16, the type declared for it in
                    // Dm_Room_Amenities.LoadFields.
                    if ((roomRow.RowState != DataRowState.Deleted) && (roomRow.IsNull("QUANTITY") || (Int16)roomRow["QUANTITY"] == 0))
                    {
                        deletedRows.Add(roomRow);
                    }
                }
                foreach (DataRow deletedRow in deletedRows)
                {
                    deletedRow.Delete();
                }
            }

            Boolean change = false;
            foreach (DataRow r in DataSet.Tables["DM_ROOM_AMENITIES"].Rows)
            {
                if (r.RowState == DataRowState.Modified || r.RowState == DataRowState.Added || r.RowState == DataRowState.Deleted)
                {
                    change = true;
                }
            }

            // With no amenity row added, modified or deleted, the table is accepted so it leaves
            // no pending state behind.
            if (!change)
            {
                DataSet.Tables["DM_ROOM_AMENITIES"].AcceptChanges();
            }
            else if (DataSet.Tables[TableName].Rows[0].RowState != DataRowState.Deleted)
            {
                // Assigning a column to itself marks an unchanged room row as Modified in ADO.NET,
                // so when only amenities changed the room row still goes through the update and
                // logging steps.
                DataSet.Tables[TableName].Rows[0]["PHONE_EXTENSION"] = DataSet.Tables[TableName].Rows[0]["PHONE_EXTENSION"];
            }
        }

        /// <summary>
        /// Saves the room and its amenities atomically. EndEdit must come first so filler rows are
        /// removed before rules, logging and writes see them; the room table is written before the
        /// amenity table.
        /// </summary>
        public override void UpdateData()
        {
            DbTransaction transaction = null;

            try
            {
                EndEdit();

                CheckBusinessRules();

                LogData(DataSet);

                // With DETAILED_PERMISSION on, the check follows the first room row's state: Added
                // needs add rights, Deleted needs delete rights, anything else edit rights. With
                // it off, one generic update right covers all cases.
                if ((Boolean)GARRERIAMain.SystemVars.GetSystemVar("DETAILED_PERMISSION"))
                {
                    if (GARRERIAFunction != null && IsValidRow(0))
                    {
                        if (DataTable.Rows[0].RowState == DataRowState.Added)
                        {
                            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.AddAction, String.Empty);
                        }
                        else if (DataTable.Rows[0].RowState == DataRowState.Deleted)
                        {
                            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.DeleteAction, String.Empty);
                        }
                        else
                        {
                            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.EditAction, String.Empty);
                        }
                    }
                }
                else
                {
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.UpdateAction, String.Empty);
                }

                // The two branches differ only in that multi-site mode also writes the data log
                // rows built by LogData inside the same transaction.
                if (GARRERIAMain.IsMultiSite)
                {
                    using (DbConnection conn = GARRERIAMain.DbMain.CreateConnection())
                    {
                        // FormPlus mode opens a local connection and ADO.NET transaction passed to
                        // each write; other modes use the database object's own online transaction
                        // and pass a null transaction.
                        if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.FormPlus)
                        {
                            conn.Open();
                            transaction = conn.BeginTransaction();
                        }
                        else
                        {
                            GARRERIAMain.DbMain.BeginTransactionOnline();
                        }

                        GARRERIAMain.DbMain.UpdateDataSet(DataSet, TableName,
                                        GARRERIAMain.DbMain.CreateInsertCommand(TableName, DataTable, ExcludedFieldList),
                                        GARRERIAMain.DbMain.CreateUpdateCommand(TableName, DataTable, IdField, ExcludedFieldList),
                                        GARRERIAMain.DbMain.CreateDeleteCommand(TableName, DataTable, IdField), transaction);

                        GARRERIAMain.DbMain.UpdateDataSet(DataSet, "DM_ROOM_AMENITIES",
                                            GARRERIAMain.DbMain.CreateInsertCommand("DM_ROOM_AMENITIES", DataSet.Tables["DM_ROOM_AMENITIES"], String.Empty),
                                            GARRERIAMain.DbMain.CreateUpdateCommand("DM_ROOM_AMENITIES", DataSet.Tables["DM_ROOM_AMENITIES"], "PR_KEY", String.Empty),
                                            GARRERIAMain.DbMain.CreateDeleteCommand("DM_ROOM_AMENITIES", DataSet.Tables["DM_ROOM_AMENITIES"], "PR_KEY"), transaction);

                        GARRERIAMain.DbMain.UpdateTable(mDataLog,
                                            GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"),
                                            GARRERIAMain.DbMain.CreateUpdateCommand("DATA_LOG", mDataLog, "PR_KEY", "PR_KEY"),
                                            GARRERIAMain.DbMain.CreateDeleteCommand("DATA_LOG", mDataLog, "PR_KEY"), transaction);

                        if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.FormPlus)
                        {
                            transaction.Commit();
                        }
                        else
                        {
                            GARRERIAMain.DbMain.CommitTransactionOnline();
                        }

                        // Changes are accepted only after the commit succeeds, so a failed save
                        // leaves the rows pending for a retry.
                        DataSet.Tables[TableName].AcceptChanges();
                        DataSet.Tables["DM_ROOM_AMENITIES"].AcceptChanges();
                    }
                }
                else
                {
                    using (DbConnection conn = GARRERIAMain.DbMain.CreateConnection())
                    {
                        if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.FormPlus)
                        {
                            conn.Open();
                            transaction = conn.BeginTransaction();
                        }
                        else
                        {
                            GARRERIAMain.DbMain.BeginTransactionOnline();
                        }

                        GARRERIAMain.DbMain.UpdateDataSet(DataSet, TableName,
                                        GARRERIAMain.DbMain.CreateInsertCommand(TableName, DataTable, ExcludedFieldList),
                                        GARRERIAMain.DbMain.CreateUpdateCommand(TableName, DataTable, IdField, ExcludedFieldList),
                                        GARRERIAMain.DbMain.CreateDeleteCommand(TableName, DataTable, IdField), transaction);

                        GARRERIAMain.DbMain.UpdateDataSet(DataSet, "DM_ROOM_AMENITIES",
                                            GARRERIAMain.DbMain.CreateInsertCommand("DM_ROOM_AMENITIES", DataSet.Tables["DM_ROOM_AMENITIES"], String.Empty),
                                            GARRERIAMain.DbMain.CreateUpdateCommand("DM_ROOM_AMENITIES", DataSet.Tables["DM_ROOM_AMENITIES"], "PR_KEY", String.Empty),
                                            GARRERIAMain.DbMain.CreateDeleteCommand("DM_ROOM_AMENITIES", DataSet.Tables["DM_ROOM_AMENITIES"], "PR_KEY"), transaction);

                        if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.FormPlus)
                        {
                            transaction.Commit();
                        }
                        else
                        {
                            GARRERIAMain.DbMain.CommitTransactionOnline();
                        }

                        DataSet.Tables[TableName].AcceptChanges();
                        DataSet.Tables["DM_ROOM_AMENITIES"].AcceptChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    transaction.Rollback();
                }
                catch (Exception)
                { }

                GARRERIAMain.ExceptionManager.HandlingDbException(ex, DataTable, TableNameOrig, IdField);
                throw;
            }
        }

        /// <summary>
        /// Only in multi-site mode: turns each changed row of the room table, then of the amenity
        /// table, into a log row for other sites. Each CommunicateManager check below decides, per
        /// row state, whether that kind of change is logged.
        /// </summary>
        public override void LogData(DataSet ds)
        {
            if (GARRERIAMain.IsMultiSite)
            {
                // Rejecting changes on the log table drops log rows added but not yet accepted, so
                // each save starts from the log's accepted state.
                DataLog.RejectChanges();
            }
            if (GARRERIAMain.IsMultiSite && GARRERIAMain.CommunicateManager.IsBoundField(this.TableName))
            {
                DataTable dt;

                // A null DataSet falls back to the object's own DataTable for the room rows.
                if (ds == null)
                {
                    dt = DataTable;
                }
                else
                {
                    dt = ds.Tables[TableName];
                }

                foreach (DataRow row in dt.Rows)
                {
                    // The registered class for the table gives the type to fill and the name of
                    // its id column.
                    ClassInfo ci = (ClassInfo)Registrator.Hash[this.TableName.ToUpper()];
                    Object o = Activator.CreateInstance(ci.Type);
                    Boolean isComplete = false;
                    switch (row.RowState)
                    {
                        case DataRowState.Added:
                            {
                                if (GARRERIAMain.CommunicateManager.IsVisibleField(TableName))
                                {
                                    isComplete = true;
                                    ((GARRERIA.Global.Interface.IHead)o).DataState = DataState.dsAdd;
                                    ((GARRERIA.Global.Interface.IHead)o).IdValue = row[ci.IdField];
                                    GARRERIA.Global.Utilities.Functions.CopyObjectFromDataRow(row, o);
                                }
                            }
                            break;

                        case DataRowState.Modified:
                            {
                                if (GARRERIAMain.CommunicateManager.AllowsDbNull(TableName))
                                {
                                    isComplete = true;
                                    ((GARRERIA.Global.Interface.IHead)o).DataState = DataState.dsEdit;
                                    ((GARRERIA.Global.Interface.IHead)o).IdValue = row[ci.IdField, DataRowVersion.Original];
                                    GARRERIA.Global.Utilities.Functions.CopyObjectFromDataRow(row, o);
                                }
                            }
                            break;

                        case DataRowState.Deleted:
                            {
                                if (GARRERIAMain.CommunicateManager.IsRequiredField(TableName))
                                {
                                    isComplete = true;
                                    ((GARRERIA.Global.Interface.IHead)o).DataState = DataState.dsDelete;
                                    ((GARRERIA.Global.Interface.IHead)o).IdValue = row[ci.IdField, DataRowVersion.Original];
                                    GARRERIA.Global.Utilities.Functions.CopyObjectFromDataRowDeleted(row, o);
                                }
                            }
                            break;
                    }
                    if (isComplete)
                    {
                        DataRow newLogRow = mDataLog.NewRow();
                        newLogRow["TABLE_NAME"] = TableName.ToUpper();
                        newLogRow["LOG_TIME"] = DateTime.Now;
                        // The filled object is serialized to XML and compressed before being
                        // stored in OBJECT_VALUE.
                        newLogRow["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(o));
                        newLogRow["IS_UPLOAD"] = 0;
                        newLogRow["USER_ID"] = GARRERIAMain.UserInfo.UserID.ToUpper();
                        // A child site stores an empty IS_DOWNLOAD; otherwise it holds one
                        // character per workstation, all "0" or all "1" depending on IsNameField.
                        // Example: NUMBER_WORKSTATION of 4 gives "0000" or "1111".
                        if (GARRERIAMain.IsChildSite)
                        {
                            newLogRow["IS_DOWNLOAD"] = String.Empty;
                        }
                        else
                        {
                            String tmp = String.Empty;
                            Int32 number = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (GARRERIAMain.CommunicateManager.IsNameField(TableName))
                            {
                                for (int i = 0; i < number; i++)
                                {
                                    tmp = tmp + "0";
                                }
                            }
                            else
                            {
                                for (int i = 0; i < number; i++)
                                {
                                    tmp = tmp + "1";
                                }
                            }
                            newLogRow["IS_DOWNLOAD"] = tmp;
                        }
                        newLogRow.EndEdit();
                        mDataLog.Rows.Add(newLogRow);
                    }
                }
            }

            // Same logging for the amenity rows; these are always read from the ds argument, not
            // from a fallback table.
            if (GARRERIAMain.IsMultiSite && GARRERIAMain.CommunicateManager.IsBoundField("DM_ROOM_AMENITIES"))
            {
                foreach (DataRow row in ds.Tables["DM_ROOM_AMENITIES"].Rows)
                {
                    ClassInfo ci = (ClassInfo)Registrator.Hash["DM_ROOM_AMENITIES"];
                    Object o = Activator.CreateInstance(ci.Type);
                    Boolean isComplete = false;
                    switch (row.RowState)
                    {
                        case DataRowState.Added:
                            {
                                if (GARRERIAMain.CommunicateManager.IsVisibleField("DM_ROOM_AMENITIES"))
                                {
                                    isComplete = true;
                                    ((GARRERIA.Global.Interface.IHead)o).DataState = DataState.dsAdd;
                                    ((GARRERIA.Global.Interface.IHead)o).IdValue = row[ci.IdField];
                                    GARRERIA.Global.Utilities.Functions.CopyObjectFromDataRow(row, o);
                                }
                            }
                            break;

                        case DataRowState.Modified:
                            {
                                if (GARRERIAMain.CommunicateManager.AllowsDbNull("DM_ROOM_AMENITIES"))
                                {
                                    isComplete = true;
                                    ((GARRERIA.Global.Interface.IHead)o).DataState = DataState.dsEdit;
                                    ((GARRERIA.Global.Interface.IHead)o).IdValue = row[ci.IdField, DataRowVersion.Original];
                                    GARRERIA.Global.Utilities.Functions.CopyObjectFromDataRow(row, o);
                                }
                            }
                            break;

                        case DataRowState.Deleted:
                            {
                                if (GARRERIAMain.CommunicateManager.IsRequiredField("DM_ROOM_AMENITIES"))
                                {
                                    isComplete = true;
                                    ((GARRERIA.Global.Interface.IHead)o).DataState = DataState.dsDelete;
                                    ((GARRERIA.Global.Interface.IHead)o).IdValue = row[ci.IdField, DataRowVersion.Original];
                                    GARRERIA.Global.Utilities.Functions.CopyObjectFromDataRowDeleted(row, o);
                                }
                            }
                            break;

                    }
                    if (isComplete)
                    {
                        DataRow newLogRow = mDataLog.NewRow();
                        // TABLE_NAME here is the literal child table name rather than TableName.
                        newLogRow["TABLE_NAME"] = "DM_ROOM_AMENITIES";
                        newLogRow["LOG_TIME"] = DateTime.Now;
                        newLogRow["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(o));
                        newLogRow["IS_UPLOAD"] = 0;
                        newLogRow["USER_ID"] = GARRERIAMain.UserInfo.UserID.ToUpper();
                        if (GARRERIAMain.IsChildSite)
                        {
                            newLogRow["IS_DOWNLOAD"] = String.Empty;
                        }
                        else
                        {
                            String tmp = String.Empty;
                            Int32 number = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (GARRERIAMain.CommunicateManager.IsNameField("DM_ROOM_AMENITIES"))
                            {
                                for (int i = 0; i < number; i++)
                                {
                                    tmp = tmp + "0";
                                }
                            }
                            else
                            {
                                for (int i = 0; i < number; i++)
                                {
                                    tmp = tmp + "1";
                                }
                            }
                            newLogRow["IS_DOWNLOAD"] = tmp;
                        }
                        newLogRow.EndEdit();
                        mDataLog.Rows.Add(newLogRow);
                    }
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Standalone business object over DM_ROOM_AMENITIES alone, keyed by PR_KEY, with room and
    /// amenity lookup tables for display.
    /// </summary>
    public class Dm_Room_Amenities : ObjectBase
    {
        #region Common Function

        /// <summary>
        /// Each constructor sets the organization filter before any data load, so the loaded
        /// amenity rows are limited by organization.
        /// </summary>
        public Dm_Room_Amenities(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_ROOM_AMENITIES")
        {
            this.IsOrganizationFilter = true;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing true for isempty skips the data load; only the organization filter and field
        /// list are set up.
        /// </summary>
        public Dm_Room_Amenities(GARRERIAMain ftsmain, Boolean isempty)
            : base(ftsmain, "DM_ROOM_AMENITIES")
        {
            this.IsOrganizationFilter = true;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Works on a DataSet the caller already filled; sets the filter and field list without
        /// loading.
        /// </summary>
        public Dm_Room_Amenities(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_ROOM_AMENITIES")
        {
            IsOrganizationFilter = true;
            LoadFields();
        }

        /// <summary>
        /// Declares the amenity columns; PR_KEY is the key field, and QUANTITY is Int16, the type
        /// Dm_Room.EndEdit casts it to.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROOM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMENITIES_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_ROOM_AMENITIES;
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        #endregion

        #region Data Function

        /// <summary>
        /// Loads the active rooms and amenities as lookups, with id and name columns only, and only
        /// when the DataSet lacks them.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_ROOM") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM", "ROOM_ID,ROOM_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_AMENITIES") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_AMENITIES", "AMENITIES_ID,AMENITIES_NAME", "ACTIVE=1");
            }
        }

        /// <summary>
        /// Reloads both lookup tables unconditionally so newly activated or deactivated rooms and
        /// amenities show up.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM", "ROOM_ID,ROOM_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_AMENITIES", "AMENITIES_ID,AMENITIES_NAME", "ACTIVE=1");
        }

        #endregion
    }
}
