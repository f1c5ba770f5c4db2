/*
 * Maps the asm_mt_dm_ticket_type table onto ObjectBase with the same seven columns as the ticket
 * status table: a code string, a name string, guid, description, creator, creation date and
 * status.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_Mt_Dm_Ticket_Type : ObjectBase
    {
        public Asm_Mt_Dm_Ticket_Type(GARRERIAMain ftsmain)
            : base(ftsmain, "asm_mt_dm_ticket_type")
        {
            // The one-argument constructor builds the field list first and then loads rows, so it
            // always comes back populated.
            IsCheckId = false;
            LoadFields();
            LoadData();
        }
        public Asm_Mt_Dm_Ticket_Type(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "asm_mt_dm_ticket_type")
        {
            IsCheckId = false;
            // The records are loaded only when isEmpty is false. With true, the object has fields
            // but no rows.
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Adds the NoDanhmuc flag, which is forwarded unchanged to the base constructor; row
        /// loading still follows isEmpty.
        /// </summary>
        public Asm_Mt_Dm_Ticket_Type(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
           : base(ftsmain, "asm_mt_dm_ticket_type", NoDanhmuc)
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
            // The list is rebuilt from scratch on every call. The order of the Add calls fixes the
            // column order, and guid is the only column typed as DbType.Guid.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "asm_mt_dm_ticket_type_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "asm_mt_dm_ticket_type_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "guid", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_user", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status", DbType.String, false));
        }
    }
}
