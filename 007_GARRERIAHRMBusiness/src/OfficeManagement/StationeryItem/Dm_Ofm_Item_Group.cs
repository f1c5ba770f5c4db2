/*
 * Maps the Dm_Ofm_Item_Group table, with seven columns including OOG_CodeParent, to an
 * ObjectBase-derived object. Each constructor registers the columns through LoadFields. Unless
 * isEmpty is true, it also reads data through the LoadData inherited from ObjectBase, because this
 * class overrides neither LoadData nor LoadOtherDm.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.OfficeManagement.StationeryItem
{
	public class Dm_Ofm_Item_Group : ObjectBase
	{

		#region - DataSetManager (BEGIN)
        public Dm_Ofm_Item_Group(GARRERIAMain ftsmain):base(ftsmain,"Dm_Ofm_Item_Group")
		{
			LoadFields();
			LoadData();
		}
		public Dm_Ofm_Item_Group(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "Dm_Ofm_Item_Group")
		{
			if (!isEmpty) LoadData();
		    LoadFields();
		}
        /// <summary>
        /// nodanhmuc is only passed on to the base class, since this class has no LoadOtherDm of
        /// its own; with isEmpty true no rows are read.
        /// </summary>
        public Dm_Ofm_Item_Group(GARRERIAMain ftsmain, bool nodanhmuc, bool isEmpty) : base(ftsmain, "Dm_Ofm_Item_Group", nodanhmuc)
        {
            if (!isEmpty) LoadData();
            LoadFields();
        }
		#endregion
		#region - DataManager (BEGIN)
		public override void LoadFields() {
            // Unlike the item and package classes, this class sets no ExcludedFieldList, so the
            // value held by the base stays in effect.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"OOG_Code", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"OOG_CodeParent", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CPY_Code", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"OOG_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"OOG_Description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"OOG_Include_Item", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"OOG_Show", DbType.Int32, false));
        }
		#endregion
	}
}
