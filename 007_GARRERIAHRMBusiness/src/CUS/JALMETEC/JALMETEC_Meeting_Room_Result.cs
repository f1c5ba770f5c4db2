/*
 * Maps a meeting-room-result table to a business object. The constructor optionally loads data,
 * then declares the column list. LoadOtherDm attaches lookup tables to the shared DataSet, and
 * SetRole names the permission for create, read, update and delete. The lookups are the
 * meeting-room table, loaded localized along with the department table, and a status-result table
 * built in memory from JALMETEC_Static.GetStatusResult. Each lookup is added only when the DataSet
 * has no table of that name, so repeated calls leave one copy of each.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.CUS.JALMETEC
{
    public class JALMETEC_Meeting_Room_Result : ObjectBase
    {
        public string Pr_Key = string.Empty,
                      Employee_Id = string.Empty;
        public System.DateTime Day_Start,
                               Day_End;
        /// <summary>
        /// When isEmpty is true, LoadData is skipped and the object starts blank. LoadFields runs
        /// in both cases, after any load, so the field list exists once construction ends.
        /// nodanhmuc goes to the base constructor along with the table name.
        /// </summary>
        public JALMETEC_Meeting_Room_Result(GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc) : base(garreriaMain, Table_Names.NAME_TABLE_JALMETEC_MEETING_ROOM_RESULT, nodanhmuc)
        {
            if(!isEmpty)
                LoadData();
            LoadFields();
        }
        /// <summary>
        /// Each call replaces FieldCollection with a fresh list of twelve columns in a fixed order,
        /// so calling it again adds no duplicates. start_process and uodated_process are the only
        /// DateTime columns; the rest are strings.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.JALMETEC.MEETING_ROOM_RESULT.pr_key, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.JALMETEC.MEETING_ROOM_RESULT.title, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.JALMETEC.MEETING_ROOM_RESULT.author, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.JALMETEC.MEETING_ROOM_RESULT.department_id, DbType.String));
            // Width 1 holds a single character, while the GetTypeManager codes in JALMETEC_Static are
            // two characters ("01" to "03").
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.JALMETEC.MEETING_ROOM_RESULT.type_manager, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.JALMETEC.MEETING_ROOM_RESULT.file, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.JALMETEC.MEETING_ROOM_RESULT.html_value, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.JALMETEC.MEETING_ROOM_RESULT.status, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.JALMETEC.MEETING_ROOM_RESULT.time_emergency, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.JALMETEC.MEETING_ROOM_RESULT.start_process, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.JALMETEC.MEETING_ROOM_RESULT.uodated_process, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.JALMETEC.MEETING_ROOM_RESULT.result, DbType.String));
        }
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, no lookup tables are attached at all.
            if(!NoDanhmuc)
            {
                // The name check matters because DataSet.Tables.Add throws on a duplicate table
                // name. LoadLocalizedTable receives this.DataSet, the department table name and an
                // empty string.
                if(DataSet.Tables.IndexOf(Table_Names.NAME_TABLE_JALMETEC_MEETING_ROOM) < 0)
                {
                    DataTable table = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Table_Names.NAME_TABLE_JALMETEC_MEETING_ROOM, Table_Names.NAME_TABLE_HRM_DEPARTMENT, string.Empty);
                }
                if(DataSet.Tables.IndexOf(Table_Names.NAME_TABLE_STATUS_RESULT) < 0)
                {
                    //===load status result====
                    List<ItemCombobox> listStatusResult = JALMETEC_Static.GetStatusResult(GARRERIAMain);
                    // Built in memory from JALMETEC_Static instead of read from the database; labels
                    // come from the resource manager, so they follow the current language.
                    DataTable tableStatusResult = new DataTable(Table_Names.NAME_TABLE_STATUS_RESULT);
                    // The two columns hold each item's code, such as "01", under ValueMember and
                    // its localized label under DisplayMember.
                    DataColumn colStatusResultValue = tableStatusResult.Columns.Add(ColumnName.ValueMember);
                    DataColumn colStatusResultName = tableStatusResult.Columns.Add(ColumnName.DisplayMember);
                    // Adds one row per item, in list order, which gives three rows with codes
                    // "01", "02" and "03".
                    foreach(ItemCombobox status in listStatusResult)
                    {
                        DataRow dr = tableStatusResult.NewRow();
                        dr[ColumnName.ValueMember] = status.Id;
                        dr[ColumnName.DisplayMember] = status.Name;
                        tableStatusResult.Rows.Add(dr);
                    }
                    DataSet.Tables.Add(tableStatusResult);
                }


            }

        }
        public override void SetRole()
        {
            // Selects the CRUD permission entry for meeting room results; nothing else is set up
            // here.
            mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_JALMETEC_MEETING_ROOM_RESULT;

        }
    }
}
