/*
 * Defines the material business object, which declares material columns and fills the shared
 * DataSet with the lookup tables that material records refer to. The constructors build the field
 * list first and then optionally load data. Both LoadOtherDm and RefreshDm fill lookups through
 * TableManager.LoadLocalizedTable. LoadOtherDm adds each lookup only when the DataSet lacks it,
 * while RefreshDm reloads the three item lookups without checking. The isempty constructor sets
 * IsCheckId before LoadFields, so the six ID fields are built with that flag set to true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.MES
{
    public class Dm_Material : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Material(GARRERIAMain ftsmain) : base(ftsmain, ObjectName.DM_MATERIAL)
        {
            LoadFields();
            LoadData();
        }

        public Dm_Material(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, ObjectName.DM_MATERIAL)
        {
            // This must precede LoadFields, because LoadFields reads IsCheckId when it creates
            // each FieldInfo. Setting it afterwards would leave the built list unchanged. The
            // single-argument constructor leaves it at whatever value the base holds.
            IsCheckId = true;
            LoadFields();
            if (!isempty)
            {
                LoadData();
            }
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MATERIAL_ID", DbType.Int32, IsCheckId));
            // MKT_ID is a string, yet it is flagged with IsCheckId like the Int32 ID columns.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MKT_ID", DbType.String, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MATERIAL_CODE", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MATERIAL_NAME", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BRAND_NAME", DbType.String, IsCheckName));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.Int32, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STOCK_UNIT_ID", DbType.Int32, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COLOR_ID", DbType.Int32, IsCheckId));
            // Columns without a fourth argument, such as SIZE_TYPE, use the GetFieldInfo overload
            // that takes no check or log flag.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SIZE_TYPE", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SIZE_ID", DbType.Int32, IsCheckId));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INPUT_LEAD_TIME", DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGID_OWER", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE_FLAG", DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_ID", DbType.String, IsLog));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_DATE", DbType.DateTime, IsLog));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATE_ID", DbType.String, IsLog));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATE_DATE", DbType.DateTime, IsLog));
        }

        public override void LoadOtherDm()
        {
            // DataTableCollection.IndexOf returns -1 when no table has that name, which passes the
            // < 1 test and triggers the load.
            if (DataSet.Tables.IndexOf(ObjectName.Dm_Material_Item_Group) < 1)
            {
                // The three item lookups pair object names with keys DM_MATERIAL_1, _2 and _3.
                // RefreshDm repeats the same pairs, so a change here must be mirrored there.
                System.Data.DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, ObjectName.Dm_Material_Item_Group, "DM_MATERIAL_1", "CORE");
            }

            if (DataSet.Tables.IndexOf(ObjectName.Dm_Material_Item_Dgs) < 1)
            {
                System.Data.DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, ObjectName.Dm_Material_Item_Dgs, "DM_MATERIAL_2", "CORE");
            }

            if (DataSet.Tables.IndexOf(ObjectName.Dm_Material_Item_Lines) < 1)
            {
                System.Data.DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, ObjectName.Dm_Material_Item_Lines, "DM_MATERIAL_3", "CORE");
            }

            // This table is built by Mes_Size_Range.DM_SIZE_RANGE and added with Tables.Add, which
            // throws if a table of the same name already exists. The guard therefore protects
            // against a second add only if the returned table carries the name
            // ObjectName.DM_SIZE_RANGE_AND.
            if (DataSet.Tables.IndexOf(ObjectName.DM_SIZE_RANGE_AND) < 1)
            {
                DataSet.Tables.Add(Mes_Size_Range.DM_SIZE_RANGE(GARRERIAMain));
            }

            if (DataSet.Tables.IndexOf(ObjectName.Dm_Brand) < 1)
            {
                System.Data.DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, ObjectName.Dm_Brand, "DM_BRAND", "CORE");
            }
        }

        /// <summary>
        /// Reloads only the lines, Dgs and group lookups, in the reverse order of LoadOtherDm and
        /// without the IndexOf guard. The size range and brand tables stay as first loaded.
        /// </summary>
        public override void RefreshDm()
        {
            System.Data.DataTable tbl1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, ObjectName.Dm_Material_Item_Lines, "DM_MATERIAL_3", "CORE");
            System.Data.DataTable tbl2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, ObjectName.Dm_Material_Item_Dgs, "DM_MATERIAL_2", "CORE");
            System.Data.DataTable tbl3 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, ObjectName.Dm_Material_Item_Group, "DM_MATERIAL_1", "CORE");

        }
    }
}
