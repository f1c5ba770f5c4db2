/*
 * Defines the business object for material main groups, working against the same object name that
 * Dm_Material uses for its group lookup. Its columns pair a main group with an item type ID.
 * Construction follows the same order as the other objects: fields are built first, then data is
 * loaded unless isempty is true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.MES
{
    public class Dm_Material_Group : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// ObjectName.Dm_Material_Item_Group is the same name that Dm_Material.LoadOtherDm checks
        /// in its DataSet before loading the group lookup.
        /// </summary>
        public Dm_Material_Group(GARRERIAMain ftsmain) : base(ftsmain, ObjectName.Dm_Material_Item_Group)
        {
            LoadFields();
            LoadData();
        }

        public Dm_Material_Group(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, ObjectName.Dm_Material_Item_Group)
        {
            LoadFields();
            if (!isempty)
            {
                LoadData();
            }
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // ITEM_TYPE_ID shares its name and Int32 type with the key column declared in
            // Dm_Item_Type.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_TYPE_ID", DbType.Int32, IsCheckId));
            // Unlike the Int32 item type ID, the main group ID is declared as a string while still
            // carrying the IsCheckId flag.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_MAIN_GROUP_ID", DbType.String, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_MAIN_GROUP_CODE", DbType.String, IsCheckCode));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_MAIN_GROUP_NAME", DbType.String, IsCheckName));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_ID", DbType.String, IsLog));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_DATE", DbType.DateTime, IsLog));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATE_ID", DbType.String, IsLog));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATE_DATE", DbType.DateTime, IsLog));
        }

    }
}
