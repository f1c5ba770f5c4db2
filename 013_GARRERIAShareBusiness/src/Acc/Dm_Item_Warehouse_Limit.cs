/*
 * Describes a record of per-warehouse stock limits to the shared object base and loads its
 * warehouse, item and LMF_Potrafics lookup tables. Each constructor passes the table name
 * "Dm_Item_Warehouse_Limit" to the base, which LoadFields reads back as TableName. Data is loaded
 * first, when wanted, and the field list is built after it. LoadOtherDm only fills lookups that
 * are missing from the DataSet, while RefreshDm reloads all three.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace GARRERIA.ShareBusiness.Acc
{
    /// <summary>
    /// Stock limits of items per warehouse
    /// </summary>
    public partial class Dm_Item_Warehouse_Limit : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Constructor of Dm_Item_Warehouse_Limit class
        /// </summary>
        public Dm_Item_Warehouse_Limit(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain,"Dm_Item_Warehouse_Limit")
        {
            // LoadData runs before LoadFields, so the record's data is in place before its field
            // list exists.
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Constructor of Dm_Item_Warehouse_Limit class with isEmpty
        /// </summary>
        /// <param name="isempty"></param>
        public Dm_Item_Warehouse_Limit(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Item_Warehouse_Limit")
        {
            // Passing isempty as true skips LoadData and leaves an object with fields but no
            // loaded rows, while LoadFields still runs either way.
            if (isempty == false)
                LoadData();
            LoadFields();
        }
        /// <summary>
        /// Constructor Dm_Item_Warehouse_Limit with DataSet
        /// </summary>
        /// <param name="ds"></param>
        public Dm_Item_Warehouse_Limit(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Item_Warehouse_Limit")
        {
            // The DataSet is handed to the base instead, so LoadData is not called and only the
            // field list is built.
            LoadFields();
        }
        /// <summary>
        /// Method for Fields of Dm_Item_Warehouse_Limit
        /// </summary>
        public override void LoadFields()
        {
            // A new list is made on each call, so calling LoadFields again replaces the fields
            // rather than adding duplicates.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STT", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ma_Kho", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ma_Vt", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ma_Sonb", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NgayAD", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NgayHHAD", DbType.DateTime, false));
            // The minimum and maximum stock quantities are doubles, so they may hold fractional
            // amounts.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SL_Ton_Min", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SL_Ton_Max", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dm_LoaiHangID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tk_VatId", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dm_KhoID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dm_VTID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dm_SoNoibId", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dm_NhanHieuID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dm_ViTriID", DbType.Int32, false));
            // Ten of the fifteen fields are listed here. Dm_KhoID, Dm_VTID, Dm_SoNoibId,
            // Dm_NhanHieuID and Dm_ViTriID are left out, and any field added above needs the same
            // choice made here.
            ExcludedFieldList = "STT,Ma_Kho,Ma_Vt,Ma_Sonb,NgayAD,NgayHHAD,SL_Ton_Min,SL_Ton_Max,Dm_LoaiHangID,Tk_VatId";
        }
        /// <summary>
        /// Method for next action on flow
        /// </summary>
        public override void SetRole()
        {
        }
        /// <summary>
        /// Load DataSet
        /// </summary>
        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when no table has that name, so each lookup is loaded only once,
            // and a table already in the DataSet is left untouched.
            if (DataSet.Tables.IndexOf("Dm_Kho") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Kho", "Warehouse", "Lookup");
            if (DataSet.Tables.IndexOf("Dm_Vt") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Vt", "Items", "Lookup");
            if (DataSet.Tables.IndexOf("LMF_Potrafics") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "LMF_Potrafics", "LMF_Potrafics", "Lookup");
        }
        /// <summary>
        /// Method Refresh DataSet after transaction proccess
        /// </summary>
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, these calls run whether or not the tables already exist. The
            // returned tables in t, c and z are never used, so only the effect on DataSet matters.
            DataTable t = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Kho", "Warehouse", "Lookup");
            DataTable c = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Vt", "Items", "Lookup");
            DataTable z = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "LMF_Potrafics", "LMF_Potrafics", "Lookup");
        }
    }
}
