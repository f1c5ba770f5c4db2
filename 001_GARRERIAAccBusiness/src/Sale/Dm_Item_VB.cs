/*
 * Defines the data object for the Dm_Item_VB table, which pairs an item and a unit with a VB_ID
 * and carries ACTIVE and USER_ID columns. The constructor chosen decides whether rows are fetched.
 * The plain one calls LoadData, the isempty one calls it only when isempty is false, and the
 * DataSet one works on the caller's DataSet. Each of them then builds the field list. The item and
 * unit lookup tables are loaded on demand by LoadOtherDm or reloaded by RefreshDm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.AccBusiness.Sale
{
    public class Dm_Item_VB : ObjectBase
    {
        public Dm_Item_VB(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Item_VB")
        {
            LoadData();
            LoadFields();
        }
        public Dm_Item_VB(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Item_VB")
        {
            // With isempty true no rows are loaded, but LoadFields still runs so the field list
            // exists either way.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Item_VB(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Item_VB")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // PR_KEY is the only field passed true to GetFieldInfo; every other column is passed
            // false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VB_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
        }

        public override void LoadOtherDm()
        {
            // Each lookup is loaded only when the DataSet lacks it, so a DataSet passed in that
            // already holds DM_ITEM or DM_UNIT keeps its table. Only rows matching ACTIVE=1 are
            // requested.
            if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_UNIT") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE=1");
            }
        }
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, reloads both lookups whether or not they are already present.
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE=1");
        }

        public override DataRow AddNew()
        {
            DataRow newrow = base.AddNew();
            newrow.EndEdit();
            return newrow;
        }
        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_ITEM_VB;
        }
    }
}
