/*
 * Registers five field descriptors for an item style list and, unless built empty, loads its data
 * through the inherited LoadData. The NoDanhMuc flag is passed to the base constructor rather than
 * kept here.
 */
using System;
using System.Collections.Generic;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.MES
{
    public class Dm_Item_Style : ObjectBase
    {
        /// <summary>
        /// Both bounds start at the moment of construction, so a caller that never sets them gets a
        /// range that begins and ends at the same instant.
        /// </summary>
        public DateTime DayStart = DateTime.Now;
        public DateTime DayEnd = DateTime.Now;
        public Dm_Item_Style(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc)
            : base(garreriaMain, "Dm_Item_Style", NoDanhMuc)
        {
            // Unlike the other constructors in this group, data is loaded before this class's
            // LoadFields builds FieldCollection.
            if (!isEmpty)
                LoadData();

            LoadFields();
        }

        #region ILoadData members

        /// <summary>
        /// Load FieldInfo
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item_Total_Group_ID", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item_Total_Group_Code", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Group1_ID", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item_ID", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item_Code", DbType.Double, true));
            
        }
        #endregion
    }
}
