/*
 * Keeps one housekeeping status row per room in HT_ROOM_STATUS and adds front-office and
 * reservation status to each row when it loads. LoadData reads the table and adds a row for every
 * room in DM_ROOM that has none. It then corrects each stored status against today's out-of-order
 * records and fills FO_STATUS and RSV_STATUS from the folio's current room info. Finally it calls
 * UpdateData and loads the lookup tables. UpdateRoomStatus and UpdateRoomStatusGroup write a
 * status for one room, or for each room of a group check-in, inside the caller's transaction,
 * inserting when no row exists. GetRoomStatus reads one room's status back as an enum.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using GARRERIA.Global;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.Base.Dar.Object;

namespace GARRERIA.HotelBusiness.Hotel
{
    public class Ht_Room_Status : ObjectBase
    {
        /// <summary>
        /// Builds the field list and loads data at once, so the object is ready to use as soon as
        /// it is constructed.
        /// </summary>
        public Ht_Room_Status(GARRERIAMain ftsmain)
            : base(ftsmain, "HT_ROOM_STATUS")
        {
            IsOrganizationFilter = true;
            // These three columns are the ones LoadData's default query makes up as literals
            // instead of reading them from the table.
            ExcludedFieldList = "FO_STATUS,RSV_STATUS,CHECK_TEMP";
            LoadFields();
            LoadData();
        }

        public Ht_Room_Status(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HT_ROOM_STATUS")
        {
            IsOrganizationFilter = true;
            ExcludedFieldList = "FO_STATUS,RSV_STATUS,CHECK_TEMP";
            LoadFields();
            // With isempty true the field list is built but no query runs, and DataTable stays as
            // the base class left it.
            if (!isempty) LoadData();
        }

        /// <summary>
        /// Binds to a DataSet supplied by the caller and loads no data, so the caller decides when
        /// LoadData runs.
        /// </summary>
        public Ht_Room_Status(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "HT_ROOM_STATUS", true)
        {
            IsOrganizationFilter = true;
            ExcludedFieldList = "FO_STATUS,RSV_STATUS,CHECK_TEMP";
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROOM_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROOM_STATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROOM_CLASS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FO_STATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RSV_STATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FLOOR_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHECK_TEMP", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));

        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.HT_ROOM_STATUS;
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        public override void LoadOtherDm()
        {
            // Each lookup loads only when the DataSet lacks it, so a DataSet shared with other
            // objects keeps the table it already holds; RefreshDm reloads all three whether or not
            // they exist.
            if (DataSet.Tables.IndexOf("DM_ROOM") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM", "ROOM_ID,ROOM_NAME,ROOM_CLASS_ID,FLOOR_ID", "ACTIVE=1");

            if (DataSet.Tables.IndexOf("DM_ROOM_CLASS") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM_CLASS", "ROOM_CLASS_ID,ROOM_CLASS_NAME", "ACTIVE=1");

            if (DataSet.Tables.IndexOf("DM_FLOOR") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_FLOOR", "FLOOR_ID,FLOOR_NAME", "ACTIVE=1");
        }

        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM", "ROOM_ID,ROOM_NAME,ROOM_CLASS_ID,FLOOR_ID", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM_CLASS", "ROOM_CLASS_ID,ROOM_CLASS_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_FLOOR", "FLOOR_ID,FLOOR_NAME", "ACTIVE=1");
        }

        public override void LoadData()
        {
            // The default query reads only ROOM_ID, ROOM_STATUS and ORGANIZATION_ID and adds
            // FO_STATUS and RSV_STATUS as empty strings and CHECK_TEMP as 0, so ROOM_CLASS_ID and
            // FLOOR_ID are not selected here.
            String _sql = "select ROOM_ID,ROOM_STATUS,ORGANIZATION_ID, '' as FO_STATUS, '' as RSV_STATUS, 0 as CHECK_TEMP" +
                            " from " + TableNameOrig;

            // A non-empty FieldList replaces the whole select list, so the literal columns are
            // absent unless FieldList names them.
            if (FieldList.Length > 0)
                _sql = "select " + FieldList + " from " + TableNameOrig;

            // With a condition, the organization filter is ANDed only when IsOrganizationFilter is
            // set; without one, the filter is appended either way. For example, a condition of
            // FLOOR_ID='F1' gives "where FLOOR_ID='F1' and " followed by the organization filter.
            if (Condittion.Length > 0)
            {
                if (IsOrganizationFilter)
                    _sql = _sql + " where " + Condittion + " and " + GetOrganizationFilter();
                else
                    _sql = _sql + " where " + Condittion;
            }
            else
                _sql += " where " + GetOrganizationFilter();

            if (IdField.Length > 0)
                _sql = _sql + " order by " + IdField;

            // Clears rows from an earlier load so they are not kept next to the rows loaded now.
            if (DataTable != null)
                DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(_sql), DataSet, TableName);
            // The key on IdField lets Rows.Find below look up a status row by room id.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[IdField] };
            // Reads the DM_ROOM lookup, which must already be in DataSet. Each active room without
            // a status row gets a new row with its id and the current user's organization. Its
            // ROOM_STATUS stays empty, which the next loop turns into Clean.
            foreach (DataRow _orow in DataSet.Tables["DM_ROOM"].Rows)
            {
                if (DataTable.Rows.Find(_orow["ROOM_ID"]) == null)
                {
                    DataRow _nrow = AddNew();
                    _nrow["ROOM_ID"] = _orow["ROOM_ID"];
                    _nrow["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
                    _nrow.EndEdit();
                }
            }
            foreach (DataRow _row in DataTable.Rows)
            {
                // Order of precedence: an out-of-order record for today forces OutOfOrder. A
                // stored OutOfOrder with no record today falls back to Dirty. An empty or DBNull
                // status becomes Clean, and any other stored value is kept.
                if (Ht_Room_Out_Of_Order.GetOutOfOrder(GARRERIAMain, _row["ROOM_ID"], DateTime.Today))
                    _row["ROOM_STATUS"] = RoomStatus.OutOfOrder.ToString();
                else
                {
                    if (_row["ROOM_STATUS"].ToString().Trim() == RoomStatus.OutOfOrder.ToString())
                        _row["ROOM_STATUS"] = RoomStatus.Dirty.ToString();
                    else if (_row["ROOM_STATUS"].ToString().Trim() == string.Empty)
                        _row["ROOM_STATUS"] = RoomStatus.Clean.ToString();
                }

                // Both day-use states show as Occupied at the front desk and differ only in
                // RSV_STATUS. A status not listed here leaves FO_STATUS and RSV_STATUS as loaded,
                // which is empty under the default query.
                switch (Ht_Folio.GetCurrentRoomInfo(_row["ROOM_ID"],GARRERIAMain).Status)
                {
                    case RoomStatus.Reserved:
                        _row["FO_STATUS"] = RoomStatus.Reserved.ToString();
                        _row["RSV_STATUS"] = HotelEnum.RevervationStatus.Expected.ToString();
                        break;
                    case RoomStatus.DayUseRserved:
                        _row["FO_STATUS"] = RoomStatus.Occupied.ToString();
                        _row["RSV_STATUS"] = HotelEnum.RevervationStatus.DayUseReserved.ToString();
                        break;
                    case RoomStatus.DayUse:
                        _row["FO_STATUS"] = RoomStatus.Occupied.ToString();
                        _row["RSV_STATUS"] = HotelEnum.RevervationStatus.DayUse.ToString();
                        break;

                    case RoomStatus.Occupied:
                        _row["FO_STATUS"] = RoomStatus.Occupied.ToString();
                        _row["RSV_STATUS"] = HotelEnum.RevervationStatus.OccupiedRoom.ToString();
                        break;
                }
            }
            // UpdateData runs after the rows added and statuses rewritten above, and the lookups
            // load only after that.
            UpdateData();
            LoadOtherDm();
        }

        /// <summary>
        /// Upserts one room's status inside the caller's transaction. It first checks whether a row
        /// exists, then updates or inserts it, and in multi-site mode it logs the command through
        /// Data_Log before running it.
        /// </summary>
        public static void UpdateRoomStatus(GARRERIAMain ftsmain, object room_id, string room_status, DbTransaction tran)
        {
            // A Dirty status is dropped silently unless the CHANGE_ROOM_STATUS_TO_DIRTY system
            // variable is true. The variable must hold a boxed bool, or the cast throws.
            if (room_status == RoomStatus.Dirty.ToString() &&
                !(bool)ftsmain.SystemVars.GetSystemVar("CHANGE_ROOM_STATUS_TO_DIRTY"))
                return;

            //update Housekeeping status
            string _sql = "select ROOM_ID from HT_ROOM_STATUS where ROOM_ID = " + ftsmain.BuildParameterName("ROOM_ID");
            DbCommand _cmd = ftsmain.DbMain.GetSqlStringCommand(_sql);
            ftsmain.DbMain.AddInParameter(_cmd, "ROOM_ID", DbType.String, room_id);
            // ExecuteScalar yields the first column of the first row, so a null or DBNull result
            // means the room has no status row yet.
            object _objres = ftsmain.DbMain.ExecuteScalar(_cmd, tran);

            if (_objres != null && (_objres != DBNull.Value))
            {
                _sql = "update HT_ROOM_STATUS set ROOM_STATUS = " + ftsmain.BuildParameterName("ROOM_STATUS") + " where ROOM_ID = " + ftsmain.BuildParameterName("ROOM_ID"); ;
                _cmd = ftsmain.DbMain.GetSqlStringCommand(_sql);
                ftsmain.DbMain.AddInParameter(_cmd, "ROOM_STATUS", DbType.String, room_status);
                ftsmain.DbMain.AddInParameter(_cmd, "ROOM_ID", DbType.String, room_id);
                if (ftsmain.IsMultiSite)
                {
                    // Copies the command text, timeout, type and each parameter's metadata and
                    // value, so the log entry carries the same SQL and values as the command
                    // executed right after it in the same transaction.
                    Command _ocmd = new Command(_cmd.CommandText, _cmd.CommandTimeout, _cmd.CommandType, null, UpdateRowSource.None);
                    foreach (DbParameter _par in _cmd.Parameters)
                    {
                        _ocmd.Parameters.Add(new Parameter(_par.DbType, _par.Direction, _par.ParameterName, _par.Size,
                                                        _par.SourceColumn, _par.SourceColumnNullMapping, _par.SourceVersion, _par.Value));
                    }
                    Data_Log.InsertDataLog(ftsmain, "COMMAND", _ocmd, tran);
                }
                ftsmain.DbMain.ExecuteNonQuery(_cmd, tran);
            }
            else
            {
                _sql = "insert into HT_ROOM_STATUS(ROOM_ID,ROOM_STATUS,ORGANIZATION_ID) values(" +
                       ftsmain.BuildParameterName("ROOM_ID") + "," +
                       ftsmain.BuildParameterName("ROOM_STATUS") + "," +
                       ftsmain.BuildParameterName("ORGANIZATION_ID") + ")";
                _cmd = ftsmain.DbMain.GetSqlStringCommand(_sql);
                ftsmain.DbMain.AddInParameter(_cmd, "ROOM_ID", DbType.String, room_id);
                ftsmain.DbMain.AddInParameter(_cmd, "ROOM_STATUS", DbType.String, room_status);
                // An inserted row takes the current user's organization.
                ftsmain.DbMain.AddInParameter(_cmd, "ORGANIZATION_ID", DbType.String, ftsmain.UserInfo.OrganizationID);
                if (ftsmain.IsMultiSite)
                {
                    Command _ocmd = new Command(_cmd.CommandText, _cmd.CommandTimeout, _cmd.CommandType, null, UpdateRowSource.None);
                    foreach (DbParameter _par in _cmd.Parameters)
                    {
                        _ocmd.Parameters.Add(new Parameter(_par.DbType, _par.Direction, _par.ParameterName, _par.Size,
                                                        _par.SourceColumn, _par.SourceColumnNullMapping, _par.SourceVersion, _par.Value));
                    }
                    Data_Log.InsertDataLog(ftsmain, "COMMAND", _ocmd, tran);
                }
                ftsmain.DbMain.ExecuteNonQuery(_cmd, tran);
            }
        }

        /// <summary>
        /// Applies the same Dirty check and per-room upsert as UpdateRoomStatus to every room of a
        /// group booking's check-in.
        /// </summary>
        public static void UpdateRoomStatusGroup(GARRERIAMain ftsmain, object pr_key_booking, string room_status, DbTransaction tran)
        {
            if (room_status == RoomStatus.Dirty.ToString() &&
                               !(bool)ftsmain.SystemVars.GetSystemVar("CHANGE_ROOM_STATUS_TO_DIRTY"))
                return;

            // The room ids arrive as one comma-separated string. For example, "101,102," splits
            // into "101", "102" and "", and only the first two are written.
            String[] _arooms = Ht_Folio.GetRoomsIdGroupCheckIn(ftsmain, pr_key_booking,tran).Split(',');
            foreach (String _room in _arooms)
            {
                if (_room.Trim() != string.Empty)
                {
                    //update Housekeeping status
                    string _sql = "select ROOM_ID from HT_ROOM_STATUS where ROOM_ID = " + ftsmain.BuildParameterName("ROOM_ID"); ;
                    DbCommand _cmd = ftsmain.DbMain.GetSqlStringCommand(_sql);
                    ftsmain.DbMain.AddInParameter(_cmd, "ROOM_ID", DbType.String, _room);
                    object _objres = ftsmain.DbMain.ExecuteScalar(_cmd, tran);

                    if (_objres != null && (_objres != DBNull.Value))
                    {
                        _sql = "update HT_ROOM_STATUS set ROOM_STATUS = " + ftsmain.BuildParameterName("ROOM_STATUS") + " where ROOM_ID = " + ftsmain.BuildParameterName("ROOM_ID"); ;
                        _cmd = ftsmain.DbMain.GetSqlStringCommand(_sql);
                        ftsmain.DbMain.AddInParameter(_cmd, "ROOM_STATUS", DbType.String, room_status);
                        ftsmain.DbMain.AddInParameter(_cmd, "ROOM_ID", DbType.String, _room);
                        if (ftsmain.IsMultiSite)
                        {
                            Command _ocmd = new Command(_cmd.CommandText, _cmd.CommandTimeout, _cmd.CommandType, null, UpdateRowSource.None);
                            foreach (DbParameter _par in _cmd.Parameters)
                            {
                                _ocmd.Parameters.Add(new Parameter(_par.DbType, _par.Direction, _par.ParameterName, _par.Size,
                                                                _par.SourceColumn, _par.SourceColumnNullMapping, _par.SourceVersion, _par.Value));
                            }
                            Data_Log.InsertDataLog(ftsmain, "COMMAND", _ocmd, tran);
                        }
                        ftsmain.DbMain.ExecuteNonQuery(_cmd, tran);
                    }
                    else
                    {
                        _sql = "insert into HT_ROOM_STATUS(ROOM_ID,ROOM_STATUS,ORGANIZATION_ID) values(" +
                               ftsmain.BuildParameterName("ROOM_ID") + "," +
                               ftsmain.BuildParameterName("ROOM_STATUS") + "," +
                               ftsmain.BuildParameterName("ORGANIZATION_ID") + ")";
                        _cmd = ftsmain.DbMain.GetSqlStringCommand(_sql);
                        ftsmain.DbMain.AddInParameter(_cmd, "ROOM_ID", DbType.String, _room);
                        ftsmain.DbMain.AddInParameter(_cmd, "ROOM_STATUS", DbType.String, room_status);
                        ftsmain.DbMain.AddInParameter(_cmd, "ORGANIZATION_ID", DbType.String, ftsmain.UserInfo.OrganizationID);
                        if (ftsmain.IsMultiSite)
                        {
                            Command _ocmd = new Command(_cmd.CommandText, _cmd.CommandTimeout, _cmd.CommandType, null, UpdateRowSource.None);
                            foreach (DbParameter _par in _cmd.Parameters)
                            {
                                _ocmd.Parameters.Add(new Parameter(_par.DbType, _par.Direction, _par.ParameterName, _par.Size,
                                                                _par.SourceColumn, _par.SourceColumnNullMapping, _par.SourceVersion, _par.Value));
                            }
                            Data_Log.InsertDataLog(ftsmain, "COMMAND", _ocmd, tran);
                        }
                        ftsmain.DbMain.ExecuteNonQuery(_cmd, tran);
                    }
                }
            }
        }

        /// <summary>
        /// Defaults to Clean when the room has no row, the value is NULL, or the trimmed text
        /// matches none of the five enum names compared below. It runs without a transaction
        /// argument.
        /// </summary>
        public static RoomStatus GetRoomStatus(GARRERIAMain ftsmain, object room_id)
        {
            RoomStatus result = RoomStatus.Clean;

            String _sql = "select ROOM_STATUS from HT_ROOM_STATUS where ROOM_ID = " + ftsmain.BuildParameterName("ROOM_ID");
            DbCommand _cmd = ftsmain.DbMain.GetSqlStringCommand(_sql);
            ftsmain.DbMain.AddInParameter(_cmd, "ROOM_ID", DbType.String, room_id);
            object _objres = ftsmain.DbMain.ExecuteScalar(_cmd);

            if (_objres != null && (_objres != DBNull.Value))
            {
                if (_objres.ToString().Trim() == RoomStatus.Clean.ToString())
                    result = RoomStatus.Clean;
                else if (_objres.ToString().Trim() == RoomStatus.Dirty.ToString())
                    result = RoomStatus.Dirty;
                else if (_objres.ToString().Trim() == RoomStatus.OutOfService.ToString())
                    result = RoomStatus.OutOfService;
                else if (_objres.ToString().Trim() == RoomStatus.OutOfOrder.ToString())
                    result = RoomStatus.OutOfOrder;
                else if (_objres.ToString().Trim() == RoomStatus.Occupied.ToString())
                    result = RoomStatus.Occupied;
            }
            return result;
        }
    }
}
