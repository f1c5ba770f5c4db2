/*
 * Describes the asm_mt_dm_ticket_status table to the shared ObjectBase base class, which receives
 * the table name. Each constructor sets IsCheckId to false, builds the field list, and loads the
 * rows unless asked to stay empty.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_Mt_Dm_Ticket_Status : ObjectBase
    {
        public Asm_Mt_Dm_Ticket_Status(GARRERIAMain ftsmain)
            : base(ftsmain, "asm_mt_dm_ticket_status")
        {
            // Here the field list is built before the rows are loaded. The other two constructors
            // load the rows first and build the fields after.
            IsCheckId = false;
            LoadFields();
            LoadData();
        }
        public Asm_Mt_Dm_Ticket_Status(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "asm_mt_dm_ticket_status")
        {
            IsCheckId = false;
            // The records are loaded only when isEmpty is false. With true, only the field list is
            // built.
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Behaves like the two-argument form, but also hands NoDanhmuc to the base constructor.
        /// </summary>
        public Asm_Mt_Dm_Ticket_Status(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
           : base(ftsmain, "asm_mt_dm_ticket_status", NoDanhmuc)
        {
            IsCheckId = false;
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling this again gives exactly these seven
            // columns in this order. Each column is looked up by table name, column name and
            // DbType.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "asm_mt_dm_ticket_status_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "asm_mt_dm_ticket_status_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "guid", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_user", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status", DbType.String, false));
        }
    }
}
