/*
 * Describes an item group list by registering five field descriptors for its table. This class
 * does not override LoadData, so data loading comes from ObjectBase. Fields are registered before
 * any load, and passing true for isempty skips the load entirely.
 */
using System;
using System.Collections.Generic;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.MES
{
    public class Dm_Item_Class1 : ObjectBase
    {
        public Dm_Item_Class1(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Item_Class1")
        {
            LoadFields();
            LoadData();
        }

        public Dm_Item_Class1(GARRERIAMain ftsmain, bool isempty)
                : base(ftsmain, "Dm_Item_Class1")
        {
            LoadFields();
            // With isempty true the object holds only its field descriptors until a caller loads
            // data.
            if (!isempty)
                LoadData();
        }

        #region ILoadData members

        /// <summary>
        /// Load FieldInfo
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Group1_ID", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Group1_Code", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Group1_Name", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STT", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GroupField", DbType.Double, true));
        }        
        #endregion
    }
}
