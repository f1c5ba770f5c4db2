/*
 * Handles the asset group catalog table "Dm_class_assets". The constructor can load its rows, then
 * adds the localized "Dm_assets_group" lookup table to the same DataSet, then registers five field
 * descriptors. The order is data first, lookups second and fields last. LoadOtherDm reads only
 * base.DataSet and the NoDanhmuc flag, so it runs whether or not rows were loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.ASSET_V2
{
    public class DmClassAssets : ObjectBase
    {
        /// <summary>
        /// With isempty true the row load is skipped, but lookups and fields are still built, which
        /// gives an empty form with working dropdowns. nodanhmuc goes to the base and is read back
        /// as NoDanhmuc to skip every lookup.
        /// </summary>
        public DmClassAssets(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) :
               base(ftsmain, "Dm_class_assets", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadOtherDm();
            LoadFields();
        }

        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(
                base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Assets_Group", DbType.String,
                                                          true));
            base.FieldCollection.Add(
                base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Assets_Group_Name", DbType.String,
                                                          true));
            base.FieldCollection.Add(
                base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "dm_Assets_type", DbType.String,
                                                          true));
            base.FieldCollection.Add(
                base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "dm_assets_type_name", DbType.String,
                                                          true));
            base.FieldCollection.Add(
                base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "num_order", DbType.Int32,
                                                          true));
        }

        public override void LoadOtherDm()
        {
            if (!base.NoDanhmuc)
            {                
                #region Load Dm_assets_group
                // IndexOf returns -1 when the table is absent. A second call, or a DataSet that
                // already holds the group table, therefore does not load it again.
                if (base.DataSet.Tables.IndexOf("Dm_assets_group") < 0)
                {
                    var dt = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Dm_assets_group", "Assets_Group", "Assets_Group_Name");
                }
                #endregion
            }
        }
    }
}
