/*
 * Loads, reshapes and creates meeting-room note rows held in the inherited DataSet under this
 * object's table name. Every load query attaches two display columns, note_type_name and
 * note_status_name, built from CASE expressions that turn stored codes into names taken from
 * OfmNote_Type and OfmNote_Status. Each load clears the previous rows, fills the table, repoints
 * DataTable and then calls LoadOtherDm to add the note-type lookup table. The general and by-frkey
 * loads also filter rows by the current user's EmployeeId according to isMyNote. AddNew stamps a
 * new row with frkey, the author, the current time and a Draft status.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data.OleDb;
using GARRERIA.HRMBusiness.Hrm_Job;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Ofm_Meeting_Room_Note : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Parent key for new rows and the filter used by LoadDataByFrkey callers; AddNew copies it
        /// only when it differs from the all-default Guid.
        /// </summary>
        public Guid frkey;
        public DateTime Start;
        public DateTime End;
        /// <summary>
        /// Written into job_tran_id of every row made by AddNew.
        /// </summary>
        public string Job_Tran_Id = Dm_Job_Tran.MEETING_ROOM_NOTE;
        /// <summary>
        /// Copied into note_type by AddNew; an empty string is stored as is.
        /// </summary>
        public string NoteType = string.Empty;
        /// <summary>
        /// Selects which filter LoadData and LoadDataByFrkey apply. Field initializers run before
        /// any constructor body, so the LoadData call inside a constructor always sees false; after
        /// setting this to true, call LoadData again.
        /// </summary>
        public bool isMyNote = false;
        /// <summary>
        /// Loads data before the field list, so the DataTable exists by the time LoadFields runs.
        /// </summary>
        public Ofm_Meeting_Room_Note(GARRERIAMain ftsmain) : base(ftsmain, "Ofm_Meeting_Room_Note")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no query runs and only the field list is built, leaving DataTable as
        /// set by the base class.
        /// </summary>
        public Ofm_Meeting_Room_Note(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Ofm_Meeting_Room_Note")
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Same as the two-argument form, with nodanhmuc passed on to the base constructor.
        /// </summary>
        public Ofm_Meeting_Room_Note(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "Ofm_Meeting_Room_Note", nodanhmuc)
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            // Rebuilds the list from scratch on each call, so repeated calls do not duplicate
            // entries.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "frkey", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_tran_id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "mdate", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "mby", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "note_type", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "note_contribute", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "start", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "end", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "note_status", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "approved_by", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "approved_reason", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "approved_date", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_type", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_tran_principle", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "object_action", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "object_assignment", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref_refno", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "spare1", DbType.String, true));
            // Names the two computed columns produced by the CASE expressions in the load queries;
            // neither is registered in FieldCollection above.
            this.ExcludedFieldList = "|note_status_name|note_type_name|";
        }

        public override void LoadOtherDm()
        {
            // The lookup table is added only when NoDanhmuc is false.
            if (!this.NoDanhmuc)
            {
                // DataTableCollection.Add throws on a duplicate table name, so the check keeps
                // repeated loads from failing on the second call.
                if (this.DataSet.Tables.IndexOf("OfmNote_Type") < 0)
                    this.DataSet.Tables.Add(OfmNote_Type.GetDataTable(this.GARRERIAMain));
            }
        }

        public override void LoadData()
        {
            // Each CASE has no ELSE, so a row whose note_type or note_status matches none of the
            // three listed codes gets NULL in the matching name column. The names are fetched
            // through GetName when the SQL string is built and are embedded as N'' literals.
            string sql = "select a.*, case when a.note_type = '" + OfmNote_Type.Contribute
                + "' then N'" + OfmNote_Type.GetName(this.GARRERIAMain, OfmNote_Type.Contribute)
                + "' when a.note_type = '" + OfmNote_Type.Question
                + "' then N'" + OfmNote_Type.GetName(this.GARRERIAMain, OfmNote_Type.Question)
                + "' when a.note_type = '" + OfmNote_Type.Note
                + "' then N'" + OfmNote_Type.GetName(this.GARRERIAMain, OfmNote_Type.Note)
                + "' end as note_type_name, case a.note_status when '" + OfmNote_Status.Draft
                + "' then N'" + OfmNote_Status.GetName(this.GARRERIAMain, OfmNote_Status.Draft)
                + "' when '" + OfmNote_Status.Submit
                + "' then N'" + OfmNote_Status.GetName(this.GARRERIAMain, OfmNote_Status.Submit)
                + "' when '" + OfmNote_Status.Finish
                + "' then N'" + OfmNote_Status.GetName(this.GARRERIAMain, OfmNote_Status.Finish)
                + "' end as note_status_name from Ofm_Meeting_Room_Note a where 1 = 1";
            // My-note view: only rows of type Note whose mby equals the current user's EmployeeId,
            // in any status.
            if (this.isMyNote)
            {
                sql = sql + " and a.note_type = '" + OfmNote_Type.Note + "' and a.mby = @mby";
            }
            else
            {
                // Shared view: Note rows are left out; other rows appear unless they are Draft and
                // authored by someone else. For example, a Question in Draft by another employee
                // is hidden, the same row by the current user is shown, and a Submit row by anyone
                // is shown.
                sql = sql + " and a.note_type <> '" + OfmNote_Type.Note
                    + "' and (a.note_status <> '" + OfmNote_Status.Draft
                    + "' or (a.mby = @mby and a.note_status = '" + OfmNote_Status.Draft + "'))";
            }
            sql = sql + " order by a.mdate";
            // Drops rows from any earlier load so the fill does not leave them mixed with the new
            // result.
            if (this.DataTable != null)
                this.DataTable.Clear();

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // A null EmployeeId is sent as an empty string, so a.mby = @mby then matches only rows
            // with an empty mby.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "mby", DbType.String, this.GARRERIAMain.UserInfo.EmployeeId ?? string.Empty);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // Reassigned after the fill because LoadDataSet may have created the table on this
            // call.
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // Uses select * with no CASE columns, so a table loaded here has no note_status_name
            // column; AddNew checks for that column before writing to it. The filter keeps only
            // rows whose job_tran_id equals the fixed literal.
            string sql = "select * from " + this.TableName + " where job_tran_id='---'";
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        public override void LoadDataByID(object idvalue)
        {
            // Same display columns as LoadData, but with no isMyNote or Draft filtering, so any
            // row with the given id is returned regardless of type, status or author.
            string sql = "select a.*, case when a.note_type = '" + OfmNote_Type.Contribute
                + "' then N'" + OfmNote_Type.GetName(this.GARRERIAMain, OfmNote_Type.Contribute)
                + "' when a.note_type = '" + OfmNote_Type.Question
                + "' then N'" + OfmNote_Type.GetName(this.GARRERIAMain, OfmNote_Type.Question)
                + "' when a.note_type = '" + OfmNote_Type.Note
                + "' then N'" + OfmNote_Type.GetName(this.GARRERIAMain, OfmNote_Type.Note)
                + "' end as note_type_name, case a.note_status when '" + OfmNote_Status.Draft
                + "' then N'" + OfmNote_Status.GetName(this.GARRERIAMain, OfmNote_Status.Draft)
                + "' when '" + OfmNote_Status.Submit
                + "' then N'" + OfmNote_Status.GetName(this.GARRERIAMain, OfmNote_Status.Submit)
                + "' when '" + OfmNote_Status.Finish
                + "' then N'" + OfmNote_Status.GetName(this.GARRERIAMain, OfmNote_Status.Finish)
                + "' end as note_status_name from Ofm_Meeting_Room_Note a where (a." + base.IdField
                + " = " + this.GARRERIAMain.BuildParameterName(base.IdField) + ")";
            if (this.DataTable != null)
                this.DataTable.Clear();
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The parameter is typed with IdFieldType, so idvalue must convert to that type.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        public override void LoadDataByIDList(string lisIdKey)
        {
            // The whole id list travels as one string parameter; the database function
            // garreriaListValueStringToTable receives it with a comma separator, and its result
            // feeds the IN. For example, "A,B" selects the rows whose id column is A or B.
            string sql = "select a.*, case when a.note_type = '" + OfmNote_Type.Contribute
                + "' then N'" + OfmNote_Type.GetName(this.GARRERIAMain, OfmNote_Type.Contribute)
                + "' when a.note_type = '" + OfmNote_Type.Question
                + "' then N'" + OfmNote_Type.GetName(this.GARRERIAMain, OfmNote_Type.Question)
                + "' when a.note_type = '" + OfmNote_Type.Note
                + "' then N'" + OfmNote_Type.GetName(this.GARRERIAMain, OfmNote_Type.Note)
                + "' end as note_type_name, case a.note_status when '" + OfmNote_Status.Draft
                + "' then N'" + OfmNote_Status.GetName(this.GARRERIAMain, OfmNote_Status.Draft)
                + "' when '" + OfmNote_Status.Submit
                + "' then N'" + OfmNote_Status.GetName(this.GARRERIAMain, OfmNote_Status.Submit)
                + "' when '" + OfmNote_Status.Finish
                + "' then N'" + OfmNote_Status.GetName(this.GARRERIAMain, OfmNote_Status.Finish)
                + "' end as note_status_name from Ofm_Meeting_Room_Note a where a." + base.IdField
                + " in (select * from garreriaListValueStringToTable(@code,','))";
            if (this.DataTable != null)
                this.DataTable.Clear();
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "code", DbType.String, lisIdKey);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        public override void LoadDataByFrkey(object idvalue)
        {
            // Combines the frkey match with the same isMyNote filter as LoadData, so the result is
            // the notes under one parent that the current user may see in the chosen view.
            string sql = "select a.*, case when a.note_type = '" + OfmNote_Type.Contribute
                + "' then N'" + OfmNote_Type.GetName(this.GARRERIAMain, OfmNote_Type.Contribute)
                + "' when a.note_type = '" + OfmNote_Type.Question
                + "' then N'" + OfmNote_Type.GetName(this.GARRERIAMain, OfmNote_Type.Question)
                + "' when a.note_type = '" + OfmNote_Type.Note
                + "' then N'" + OfmNote_Type.GetName(this.GARRERIAMain, OfmNote_Type.Note)
                + "' end as note_type_name, case a.note_status when '" + OfmNote_Status.Draft
                + "' then N'" + OfmNote_Status.GetName(this.GARRERIAMain, OfmNote_Status.Draft)
                + "' when '" + OfmNote_Status.Submit
                + "' then N'" + OfmNote_Status.GetName(this.GARRERIAMain, OfmNote_Status.Submit)
                + "' when '" + OfmNote_Status.Finish
                + "' then N'" + OfmNote_Status.GetName(this.GARRERIAMain, OfmNote_Status.Finish)
                + "' end as note_status_name from Ofm_Meeting_Room_Note a where (a.frkey = "
                + this.GARRERIAMain.BuildParameterName("frkey") + ")";
            if (isMyNote)
            {
                sql = sql + " and a.note_type = '" + OfmNote_Type.Note + "' and a.mby = @mby";
            }
            else
            {
                sql = sql + " and a.note_type <> '" + OfmNote_Type.Note
                    + "' and (a.note_status <> '" + OfmNote_Status.Draft
                    + "' or (a.mby = @mby and a.note_status = '" + OfmNote_Status.Draft + "'))";
            }
            sql = sql + " order by a.mdate";
            if (this.DataTable != null)
                this.DataTable.Clear();
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The frkey value is typed as Guid here, while the id-list and frkey-list loads pass
            // their keys as one comma-separated string.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "frkey", DbType.Guid, idvalue);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "mby", DbType.String, this.GARRERIAMain.UserInfo.EmployeeId ?? string.Empty);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        public void LoadDataByListFrkey(string listprkey)
        {
            // Matches every frkey in the comma-separated list and, unlike LoadDataByFrkey, applies
            // no note-type, status or author filter.
            string sql = "select a.*, case when a.note_type = '" + OfmNote_Type.Contribute
                + "' then N'" + OfmNote_Type.GetName(this.GARRERIAMain, OfmNote_Type.Contribute)
                + "' when a.note_type = '" + OfmNote_Type.Question
                + "' then N'" + OfmNote_Type.GetName(this.GARRERIAMain, OfmNote_Type.Question)
                + "' when a.note_type = '" + OfmNote_Type.Note
                + "' then N'" + OfmNote_Type.GetName(this.GARRERIAMain, OfmNote_Type.Note)
                + "' end as note_type_name, case a.note_status when '" + OfmNote_Status.Draft
                + "' then N'" + OfmNote_Status.GetName(this.GARRERIAMain, OfmNote_Status.Draft)
                + "' when '" + OfmNote_Status.Submit
                + "' then N'" + OfmNote_Status.GetName(this.GARRERIAMain, OfmNote_Status.Submit)
                + "' when '" + OfmNote_Status.Finish
                + "' then N'" + OfmNote_Status.GetName(this.GARRERIAMain, OfmNote_Status.Finish)
                + "' end as note_status_name from Ofm_Meeting_Room_Note a where a.frkey in (select * from garreriaListValueStringToTable(@listfrkey,','))";
            // Ordered by mdate, the creation time that AddNew sets, so notes list in the order
            // they were made.
            sql = sql + " order by a.mdate";
            if (this.DataTable != null)
                this.DataTable.Clear();
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "listfrkey", DbType.String, listprkey);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        /// <summary>
        /// Fills the row that base.AddNew returns with defaults before it is returned to the
        /// caller.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow newRow = base.AddNew();
            Guid frkey = this.frkey;
            // new Guid() is the all-default value. When frkey was never set, the frkey column
            // keeps whatever base.AddNew put there.
            Guid Empty = new Guid();
            if (frkey != Empty)
                newRow["frkey"] = this.frkey;
            newRow["job_tran_id"] = Job_Tran_Id;
            // Local machine time; the load queries sort on this column.
            newRow["mdate"] = DateTime.Now;
            // Records the current user as author; the mby filters in the load queries compare
            // against this value.
            newRow["mby"] = this.GARRERIAMain.UserInfo.EmployeeId;
            newRow["note_type"] = NoteType;
            newRow["note_contribute"] = string.Empty;
            // Every new note starts as Draft, so under the shared view it is visible only to its
            // author until its status changes.
            newRow["note_status"] = OfmNote_Status.Draft;
            // The column exists only after a load that selects the CASE columns; a table loaded by
            // LoadEmptyData lacks it, and writing to it would throw.
            if (newRow.Table.Columns.Contains("note_status_name"))
                newRow["note_status_name"] = OfmNote_Status.GetName(this.GARRERIAMain, OfmNote_Status.Draft);
            // start and end are set to DBNull, so a new note has no time range until one is
            // assigned.
            newRow["start"] = DBNull.Value;
            newRow["end"] = DBNull.Value;
            newRow["ref_id"] = string.Empty;
            newRow["ref_type"] = string.Empty;
            // Ends the edit so the default values are committed to the row before it is returned.
            newRow.EndEdit();
            return newRow;
        }
    }
}
