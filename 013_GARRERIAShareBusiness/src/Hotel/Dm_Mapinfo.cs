/*
 * Keeps the map rows of one floor, read from DM_MAPINFO for the floor id given at construction,
 * and saves them together with edits to the DM_ROOM table held in the same DataSet. A save ends
 * pending edits, checks business rules, builds change-log rows on multi-site setups and checks
 * permission. It then writes DM_MAPINFO, DM_ROOM and, on multi-site setups, DATA_LOG within one
 * save. AcceptChanges, Restore and EndEdit are extended so DM_ROOM is accepted, rejected or closed
 * along with the main table. DM_ROOM must already be in the DataSet, usually through LoadOtherDm
 * or RefreshDm, before any of these run, because each indexes it by name.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using GARRERIA.Base.Security;
using GARRERIA.Global.Utilities;
using GARRERIA.Global.Classes;
using GARRERIA.Global.Interface;

namespace GARRERIA.ShareBusiness.Hotel
{
    public class Dm_Mapinfo: ObjectBase
    {
        /// <summary>
        /// Floor key used two ways: LoadData filters on it and AddNew stamps it on new rows. Null
        /// is accepted, and LoadData then queries with an empty string.
        /// </summary>
        private string Floor_Id=string.Empty;
        /// <summary>
        /// The organization filter flag and the floor are set before LoadData so the first query
        /// already uses both. The field list is built afterwards.
        /// </summary>
        public Dm_Mapinfo(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string floor_id)
            : base(ftsmain, "DM_MAPINFO")
        {
            this.IsOrganizationFilter = true;
            this.Floor_Id = floor_id;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no query runs. This leaves an empty table that still knows its floor,
        /// so AddNew can fill FLOOR_ID.
        /// </summary>
        public Dm_Mapinfo(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string floor_id, bool isempty)
            : base(ftsmain, "DM_MAPINFO")
        {
            this.IsOrganizationFilter = true;
            this.Floor_Id = floor_id;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// No query runs here; the rows come from the DataSet passed in, and only the floor and
        /// field list are set up.
        /// </summary>
        public Dm_Mapinfo(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string floor_id, DataSet ds)
            : base(ftsmain, ds, "DM_MAPINFO")
        {
            this.IsOrganizationFilter = true;
            this.Floor_Id = floor_id;
            LoadFields();
        }

        public override DataRow AddNew()
        {
            // The base creates the row, then FLOOR_ID is filled from the current Floor_Id and the
            // edit is ended. Changing FloorId later does not touch rows already added.
            DataRow objResult = base.AddNew();
            objResult["FLOOR_ID"] = Floor_Id;
            objResult.EndEdit();
            return objResult;
        }

        public override void UpdateData()
        {
            // Stays null in online mode, where DbMain's own online transaction is used instead,
            // and is then passed as null to each update call.
            DbTransaction trans = null;
            try
            {
                // EndEdit and the rule check run first so pending edits on both tables are final
                // before LogData reads row states and before anything is written.
                this.EndEdit();
                this.CheckBusinessRules();
                // LogData must run before AcceptChanges resets the row states. After the write
                // every row would read Unchanged and nothing would be logged.
                if (this.GARRERIAMain.IsMultiSite)
                {
                    LogData(this.DataSet);

                }
                // With DETAILED_PERMISSION on, the action checked follows the state of the first
                // row only: Added checks AddAction, Deleted checks DeleteAction, and anything else
                // checks EditAction. For example, one new row followed by edited rows checks only
                // AddAction. No check is made when GARRERIAFunction is null or row 0 is not valid.
                if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("DETAILED_PERMISSION"))
                {
                    if (GARRERIAFunction != null && this.IsValidRow(0))
                    {
                        if (this.DataTable.Rows[0].RowState == DataRowState.Added)
                        {
                            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.AddAction, string.Empty);
                        }
                        else if (this.DataTable.Rows[0].RowState == DataRowState.Deleted)
                        {
                            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.DeleteAction, string.Empty);
                        }
                        else
                        {
                            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.EditAction, string.Empty);
                        }
                    }
                }
                else
                {
                    // Without detailed permissions a single UpdateAction check covers the whole
                    // save.
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.UpdateAction, string.Empty);
                }
                using (DbConnection cnn = GARRERIAMain.DbMain.CreateConnection())
                {
                    // Offline mode opens the connection here and holds a local transaction.
                    // Otherwise DbMain runs one through BeginTransactionOnline and
                    // CommitTransactionOnline.
                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Offine)
                    {
                        cnn.Open();
                        trans = cnn.BeginTransaction();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.BeginTransactionOnline();
                    }
                    // DM_MAPINFO is written first. The insert, update and delete commands are
                    // built from the table, keyed on IdField, with ExcludedFieldList left out.
                    GARRERIAMain.DbMain.UpdateDataSet(this.DataSet, this.TableName,
                        GARRERIAMain.DbMain.CreateInsertCommand(this.TableName, this.DataTable, this.ExcludedFieldList),
                        GARRERIAMain.DbMain.CreateUpdateCommand(this.TableName, this.DataTable, this.IdField, this.ExcludedFieldList),
                        GARRERIAMain.DbMain.CreateDeleteCommand(this.TableName, this.DataTable, this.IdField), trans);


                    // DM_ROOM changes made in the same DataSet are written with the same
                    // transaction argument. They are keyed on ROOM_ID with no excluded fields.
                    GARRERIAMain.DbMain.UpdateDataSet(this.DataSet, "DM_ROOM",
                        GARRERIAMain.DbMain.CreateInsertCommand("DM_ROOM", this.DataSet.Tables["DM_ROOM"], string.Empty),
                        GARRERIAMain.DbMain.CreateUpdateCommand("DM_ROOM", this.DataSet.Tables["DM_ROOM"], "ROOM_ID", string.Empty),
                        GARRERIAMain.DbMain.CreateDeleteCommand("DM_ROOM", this.DataSet.Tables["DM_ROOM"], "ROOM_ID"), trans);
                    if (GARRERIAMain.IsMultiSite)
                    {
                        // Log rows built by LogData are written last in the same save, keyed on
                        // PR_KEY.
                        GARRERIAMain.DbMain.UpdateTable(
                            this.DataLog,
                            GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", this.DataLog, "PR_KEY"),
                            GARRERIAMain.DbMain.CreateUpdateCommand("DATA_LOG", this.DataLog, "PR_KEY", "PR_KEY"),
                            GARRERIAMain.DbMain.CreateDeleteCommand("DATA_LOG", this.DataLog, "PR_KEY"), trans);
                    }
                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Offine)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.CommitTransactionOnline();
                    }
                    // Both tables are marked unchanged only after the commit, so a failure leaves
                    // row states in place for Restore.
                    this.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                // Restore rejects in-memory changes on both tables. The rollback sits in its own
                // try so any error from it is ignored and the original exception still reaches the
                // handler.
                this.Restore();
                try
                {
                    trans.Rollback();
                }
                catch (Exception)
                {
                }



                // The error is handed over with the table, the original table name and the id
                // field, then rethrown unchanged to the caller.
                this.GARRERIAMain.ExceptionManager.HandlingDbException(ex, this.DataTable, this.TableNameOrig,this.IdField);
                throw;
            }

        }

        /// <summary>
        /// DM_ROOM is accepted together with the main table so neither shows pending changes after
        /// a save.
        /// </summary>
        public override void AcceptChanges()
        {
            base.AcceptChanges();
            this.DataSet.Tables["DM_ROOM"].AcceptChanges();
        }

        /// <summary>
        /// DM_ROOM edits are rejected along with the base restore, keeping the two tables in step
        /// after a failed save.
        /// </summary>
        public override void Restore()
        {
            base.Restore();
            this.DataSet.Tables["DM_ROOM"].RejectChanges();
        }

        public override void EndEdit()
        {
            base.EndEdit();
            // Deleted rows are skipped; every other DM_ROOM row has its pending edit closed so its
            // values and state are final before the save reads them.
            foreach (DataRow row in this.DataSet.Tables["DM_ROOM"].Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    row.EndEdit();
                }
            }
        }


        /// <summary>
        /// For each changed row of the main table and then of DM_ROOM, one DATA_LOG entry is built
        /// holding the row as a zipped XML object. Which states are logged depends on a
        /// CommunicateManager check per table: IsVisibleField for Added, AllowsDbNull for Modified
        /// and IsRequiredField for Deleted. Unchanged or detached rows never produce an entry.
        /// Nothing is added unless IsMultiSite is true and IsBoundField holds for that table.
        /// </summary>
        public override void LogData(DataSet ds)
        {
            if (this.GARRERIAMain.IsMultiSite)
            {
                // Pending log rows are rejected first, which removes rows added but not yet
                // accepted, so entries from an earlier attempt are not mixed with this call's.
                DataLog.RejectChanges();
            }
            if (this.GARRERIAMain.IsMultiSite && this.GARRERIAMain.CommunicateManager.IsBoundField(this.TableName))
            {
                DataTable dt;
                // A null ds logs the object's own DataTable; otherwise the same-named table in ds
                // is logged.
                if (ds == null)
                {
                    dt = this.DataTable;
                }
                else
                {
                    dt = ds.Tables[this.TableName];
                }
                foreach (DataRow row in dt.Rows)
                {
                    // The class registered for the table supplies the type to fill and the name of
                    // its id column.
                    ClassInfo objClass = (ClassInfo)Registrator.Hash[this.TableName.ToUpper()];
                    object data = Activator.CreateInstance(objClass.Type);
                    bool record = false;
                    switch(row.RowState)
                    {
                        // Added rows log the id from the row's current version.
                        case DataRowState.Added:

                            if (this.GARRERIAMain.CommunicateManager.IsVisibleField(this.TableName))
                            {
                                record = true;

                                ((IHead)data).DataState = GARRERIA.Global.Classes.DataState.New;
                                ((IHead)data).IdValue = row[objClass.IdField];


                                Functions.CopyObjectFromDataRow(row, data);
                            }
                            break;

                        // Modified and deleted rows take the id from the Original version. A
                        // deleted row has no current version to read, and an edit may have changed
                        // the id, so the stored record is named by its original key.
                        case DataRowState.Modified:
                            if (this.GARRERIAMain.CommunicateManager.AllowsDbNull(this.TableName))
                            {
                                record = true;
                                ((IHead)data).DataState = GARRERIA.Global.Classes.DataState.Edit;
                                ((IHead)data).IdValue = row[objClass.IdField, DataRowVersion.Original];

                                Functions.CopyObjectFromDataRow(row, data);
                            }
                            break;
                        case DataRowState.Deleted :
                            if (this.GARRERIAMain.CommunicateManager.IsRequiredField(this.TableName))
                            {
                                record = true;
                                ((IHead)data).DataState = GARRERIA.Global.Classes.DataState.Delete;
                                ((IHead)data).IdValue = row[objClass.IdField, DataRowVersion.Original];

                                // Deleted rows are copied with the deleted-row variant, since
                                // their current values cannot be read.
                                Functions.CopyObjectFromDataRowDeleted(row, data);
                            }
                            break;

                    }
                    if (record)//tao data_log
                    {
                        DataRow dr = mDataLog.NewRow();
                        dr["TABLE_NAME"] = this.TableName.ToUpper();
                        dr["LOG_TIME"] = DateTime.Now;
                        // The filled object is turned into XML and zipped before it is stored.
                        dr["OBJECT_VALUE"] = Functions.Zip(Functions.ToXml(data));
                        dr["IS_UPLOAD"] = 0;
                        dr["USER_ID"] = GARRERIAMain.UserInfo.UserID.ToUpper();
                        // Child sites store an empty IS_DOWNLOAD. Elsewhere it holds one character
                        // per workstation: all 0 when IsNameField is true, all 1 otherwise. For
                        // example, NUMBER_WORKSTATION 3 gives 000 or 111.
                        if (this.GARRERIAMain.IsChildSite)
                        {
                            dr["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string pattern = string.Empty;
                            // Convert.ToInt32 turns a null setting into 0, and a count of 0 leaves
                            // the pattern empty.
                            int w = Convert.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (this.GARRERIAMain.CommunicateManager.IsNameField(this.TableName))//bang pulic
                            {
                                for (int i = 0; i < w; i++)
                                {
                                    pattern += "0";
                                }
                            }
                            else//bang private
                            {
                                for (int i = 0; i < w; i++)
                                {
                                    pattern += "1";
                                }
                            }
                            dr["IS_DOWNLOAD"] = pattern;

                        }
                        dr.EndEdit();
                        mDataLog.Rows.Add(dr);
                    }

                }
            }
            // The same logging is repeated for DM_ROOM rows read from ds.Tables["DM_ROOM"]. This
            // part therefore needs a non-null ds that contains that table.
            if (this.GARRERIAMain.IsMultiSite && this.GARRERIAMain.CommunicateManager.IsBoundField("DM_ROOM"))
            {
                
                foreach (DataRow row in ds.Tables["DM_ROOM"].Rows)
                {
                    ClassInfo objClass = (ClassInfo)Registrator.Hash["DM_ROOM"];
                    object data = Activator.CreateInstance(objClass.Type);
                    bool record = false;
                    switch (row.RowState)
                    {
                        case DataRowState.Added:

                            if (this.GARRERIAMain.CommunicateManager.IsVisibleField("DM_ROOM"))
                            {
                                record = true;

                                ((IHead)data).DataState = GARRERIA.Global.Classes.DataState.New;
                                ((IHead)data).IdValue = row[objClass.IdField];


                                Functions.CopyObjectFromDataRow(row, data);
                            }
                            break;

                        case DataRowState.Modified:
                            if (this.GARRERIAMain.CommunicateManager.AllowsDbNull("DM_ROOM"))
                            {
                                record = true;
                                ((IHead)data).DataState = GARRERIA.Global.Classes.DataState.Edit;
                                ((IHead)data).IdValue = row[objClass.IdField, DataRowVersion.Original];

                                Functions.CopyObjectFromDataRow(row, data);
                            }
                            break;
                        case DataRowState.Deleted:
                            if (this.GARRERIAMain.CommunicateManager.IsRequiredField("DM_ROOM"))
                            {
                                record = true;
                                ((IHead)data).DataState = GARRERIA.Global.Classes.DataState.Delete;
                                ((IHead)data).IdValue = row[objClass.IdField, DataRowVersion.Original];

                                Functions.CopyObjectFromDataRowDeleted(row, data);
                            }
                            break;

                    }
                    if (record)//tao data_log
                    {
                        DataRow dr = mDataLog.NewRow();
                        // TABLE_NAME is fixed to DM_ROOM so these entries are kept apart from the
                        // map rows logged above.
                        dr["TABLE_NAME"] = "DM_ROOM";
                        dr["LOG_TIME"] = DateTime.Now;
                        dr["OBJECT_VALUE"] = Functions.Zip(Functions.ToXml(data));
                        dr["IS_UPLOAD"] = 0;
                        dr["USER_ID"] = GARRERIAMain.UserInfo.UserID.ToUpper();
                        if (this.GARRERIAMain.IsChildSite)
                        {
                            dr["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string pattern = string.Empty;
                            int w = Convert.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (this.GARRERIAMain.CommunicateManager.IsNameField("DM_ROOM"))//bang pulic
                            {
                                for (int i = 0; i < w; i++)
                                {
                                    pattern += "0";
                                }
                            }
                            else//bang private
                            {
                                for (int i = 0; i < w; i++)
                                {
                                    pattern += "1";
                                }
                            }
                            dr["IS_DOWNLOAD"] = pattern;

                        }
                        dr.EndEdit();
                        mDataLog.Rows.Add(dr);
                    }

                }
            }
        }

        /// <summary>
        /// Describes the seven DM_MAPINFO columns with their DbTypes. Only PR_KEY, a Guid, passes
        /// true as the last argument, and each call builds a new list in place of any earlier one.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FLOOR_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROOM_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PROPERTY_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PROPERTY_VALUE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String, false));
       }

        public override void LoadData()
        {
            this.Clear();

            // The query joins the organization filter with a bound FLOOR_ID parameter and orders
            // rows by ROOM_ID. A null Floor_Id is sent as an empty string, not as a database null.
            string sql = "SELECT * FROM DM_MAPINFO WHERE " + GetOrganizationFilter() + " AND FLOOR_ID=" + GARRERIAMain.BuildParameterName("FLOOR_ID") + " order by ROOM_ID";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "FLOOR_ID", DbType.String, Floor_Id ?? string.Empty);
            this.LoadDataByCommand(cmd);

        }
        public override void LoadOtherDm()
        {
                // Each lookup table loads only if the DataSet lacks it, so tables already present
                // are kept. DM_FLOOR and DM_ROOM_CLASS load only the listed columns, and all three
                // use ACTIVE=1. DM_ROOM loaded here is the table UpdateData later writes.
                if (this.DataSet.Tables.IndexOf("DM_FLOOR") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_FLOOR", "FLOOR_ID,FLOOR_NAME,BACK_GROUND_IMAGE", "ACTIVE=1");

                }
                if (this.DataSet.Tables.IndexOf("DM_ROOM") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_ROOM", "ACTIVE=1");

                }
                if (this.DataSet.Tables.IndexOf("DM_ROOM_CLASS") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ROOM_CLASS", "ROOM_CLASS_ID,ROOM_CLASS_NAME,ROOM_CLASS_COLOR", "ACTIVE=1");

                }
        }
        public override void RefreshDm()
        {
                // Unlike LoadOtherDm, all three lookup tables are reloaded every time, whether or
                // not they are already present.
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_FLOOR", "FLOOR_ID,FLOOR_NAME,BACK_GROUND_IMAGE", "ACTIVE=1");
                this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_ROOM", "ACTIVE=1");
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ROOM_CLASS", "ROOM_CLASS_ID,ROOM_CLASS_NAME,ROOM_CLASS_COLOR", "ACTIVE=1");

        }
        /// <summary>
        /// Setting the floor only changes the value used by later AddNew and LoadData calls; rows
        /// already loaded are neither reloaded nor changed.
        /// </summary>
        public string FloorId
        {
            get { return Floor_Id; }
            set { Floor_Id = value; }       
        }
        //khai bao quyen
        public override void SetRole()
        {
            // The function set here is the one UpdateData checks permissions against.
            this.GARRERIAFunction = GARRERIAFunctionCollection.DM_MAPINFO;
        }
    }
}
