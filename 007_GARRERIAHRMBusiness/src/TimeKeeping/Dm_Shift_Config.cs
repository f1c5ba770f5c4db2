/*
 * Describes the dm_shift_config table to the shared ObjectBase machinery. The constructor binds to
 * a DataSet the caller already holds, stores a transaction id and registers the column metadata.
 * AddNew then stamps that id on each row it creates, so every row added through one instance
 * carries the same id value.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Dm_Shift_Config : ObjectBase
    {
        /// <summary>
        /// The constructor stores tran_id before LoadFields and never changes it. Later AddNew
        /// calls reuse that value unless TranId is reassigned.
        /// </summary>
        public Dm_Shift_Config(GARRERIAMain ftsmain, DataSet dataset, string tran_id)
            : base(ftsmain, dataset, "dm_shift_config", true)
        {
            TranId = tran_id;
            LoadFields();
        }
        string tran_id;
        public string TranId
        {
            get { return tran_id; }
            set { tran_id = value; }
        }


        public override void LoadFields()
        {
            // The list is rebuilt from scratch, so a repeated call replaces the metadata instead
            // of appending to it. Entry order matters because the inline markers count positions,
            // for example dmcong is at index 3.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, fields_ID, DbType.AnsiStringFixedLength)); //0 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, fields_tran_days, DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, fields_dmnsnv, DbType.AnsiStringFixedLength));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, fields_dmcong, DbType.AnsiStringFixedLength)); //3
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, fields_state, DbType.Int16));
            // Columns from here on are named by string literals rather than field constants, so
            // these strings must match the table's column names exactly.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "dmca", DbType.AnsiStringFixedLength));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "numwork", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_in", DbType.AnsiStringFixedLength));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_out", DbType.AnsiStringFixedLength));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "late", DbType.AnsiStringFixedLength));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "soon", DbType.AnsiStringFixedLength));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, fields_trigia, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, fields_note, DbType.AnsiStringFixedLength));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, fields_creator, DbType.AnsiStringFixedLength));


        }

        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            // The transaction id string is written into the id column; the caller must set
            // TranId before adding rows.
            dr[fields_ID] = TranId;
            // The row's edit is ended after the id is assigned, so the row goes back to the caller
            // with its id already committed.
            dr.EndEdit();
            return dr;
        }

    }
}
