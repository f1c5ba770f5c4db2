/*
 * Wraps the Warehouse_Mapping table as an ObjectBase record with four fields, and keeps the
 * Location lookup in its DataSet twice, both keyed by LocationID. One copy is filtered and named
 * Location; the other is localized and named Location1. The one-argument constructor loads rows,
 * the Boolean one skips loading when passed true, and the DataSet one works on the supplied set;
 * each then registers the fields. LoadOtherDm adds each lookup only when it is missing, while
 * RefreshDm reloads both every time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Global.Utilities;
namespace GARRERIA.ShareBusiness.Acc
{
    public class Warehouse_Mapping : ObjectBase
    {
        #region ==================== Contructors ==================
        public Warehouse_Mapping(GARRERIAMain ftsmain)
                : base(ftsmain, "Warehouse_Mapping")
        {
            LoadData();
            LoadFields();
        }

        public Warehouse_Mapping(GARRERIAMain ftsmain, Boolean isempty)
               : base(ftsmain, "Warehouse_Mapping")
        {
            // With isempty true, the object has its fields registered but no rows loaded.
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        public Warehouse_Mapping(GARRERIAMain ftsmain, DataSet ds)
                : base(ftsmain, ds, "Warehouse_Mapping")
        {
            LoadFields();
        }
        #endregion ==============Contructors ==================
        #region =========================== Override Functions ===========================
        // This part implement all abstract functions
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Three fields are fixed-length ANSI strings passed false as the last flag;
            // TRANDATETIME alone is a DateTime passed true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LocationID", DbType.AnsiStringFixedLength, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.AnsiStringFixedLength, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.AnsiStringFixedLength, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRANDATETIME", DbType.DateTime, true));
        }

        public override void LoadOtherDm()
        {
            // Each lookup is checked separately, so a DataSet holding only one of them gets just
            // the other added.
            if (DataSet.Tables.IndexOf("Location") < 0)
            {
                var LocationTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Location", "LocationID");
            }
            if (DataSet.Tables.IndexOf("Location1") < 0)
            {
                var LocationTable1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Location1", "LocationID", "LocationID");
            }
        }

        /// <summary>
        /// refresh all DM cua doi tuong
        /// </summary>
        public override void RefreshDm()
        {
            // There is no presence check here: unlike LoadOtherDm, this requests both lookups on
            // every call.
            DataTable WAREHOUSE = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Location", "LocationID");
            DataTable Location1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Location1", "LocationID", "LocationID");
        }

        public override void SetRole()
        {
            // The flag picks the permission scheme: new security uses the CRUD constant, and
            // otherwise the older function constant is used.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_WAREHOUSE_MAPPING;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.WAREHOUSE_MAPPING;
            }
        }

        #endregion ================ End Override Functions =================
        #region ======================== constant ========================
        #endregion ==================== End constant ========================
        #region ==================== Properties ===================
        #endregion ================ End Properties ===================
        #region ========================== Detail functions ========================
        #endregion ================== End Detail functions ========================
    }
}
