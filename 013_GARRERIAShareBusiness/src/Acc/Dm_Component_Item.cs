/*
 * Describes the dm_component_item table to the shared ObjectBase machinery. Each constructor binds
 * the table name, optionally fills data through LoadData, and then registers column metadata with
 * LoadFields. LoadOtherDm and RefreshDm ask the table manager to load the localized table into the
 * object's DataSet, and LoadOtherDm does so only when that table is absent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Business;

namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_Component_Item : ObjectBase
    {

        public Dm_Component_Item(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_component_item")
        {
            // Data is loaded before the field list is built, and this constructor always does
            // both.
            LoadData();
            LoadFields();
        }

        public Dm_Component_Item(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_component_item")
        {
            // LoadData runs only when isempty is true; when it is false the object gets its field
            // metadata and no rows are loaded here.
            if (isempty == true)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet supplied by the caller, so LoadData is not called and only the field
        /// list is set up.
        /// </summary>
        public Dm_Component_Item(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_component_item")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is rebuilt from scratch on every call, so a second call still leaves one
            // entry per column, in this order: id, code, name, cost, description, dflag, muid,
            // mdate.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "component_item_code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "component_item_name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "cost", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "dflag", DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "muid", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "mdate", DbType.DateTime, false));
        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when no table of that name exists, so an existing
            // dm_component_item table is kept rather than reloaded.
            if (DataSet.Tables.IndexOf("dm_component_item") < 0)
            {
                DataTable table_name = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_component_item", "component_item_code", "PKey");
            }
        }

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this reloads whether or not the table is already in the DataSet,
            // and the returned table is not used.
            DataTable Table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_component_item", "component_item_code", "PKey");
        }
    }
}
