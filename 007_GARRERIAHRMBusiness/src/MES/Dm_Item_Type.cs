/*
 * Defines the business object for item types, which declares the type, code and name columns plus
 * the audit columns and hands them to ObjectBase. Both constructors call LoadFields before
 * anything else, and only the single-argument one and the isempty-false path go on to call
 * LoadData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.MES
{
    public class Dm_Item_Type : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Item_Type(GARRERIAMain ftsmain) : base(ftsmain, ObjectName.DM_ITEM_TYPE)
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Passing isempty as true skips LoadData and leaves the object holding only its field
        /// definitions.
        /// </summary>
        public Dm_Item_Type(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, ObjectName.DM_ITEM_TYPE)
        {
            LoadFields();
            if (!isempty)
            {
                LoadData();
            }
        }

        public override void LoadFields()
        {
            // The list is replaced rather than appended to, so calling LoadFields again rebuilds
            // it from scratch using the flag values current at that moment.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_TYPE_ID", DbType.Int32, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_TYPE_CODE", DbType.String, IsCheckCode));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_TYPE_NAME", DbType.String, IsCheckName));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_ID", DbType.String, IsLog));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_DATE", DbType.DateTime, IsLog));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATE_ID", DbType.String, IsLog));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATE_DATE", DbType.DateTime, IsLog));
        }
    }
}
