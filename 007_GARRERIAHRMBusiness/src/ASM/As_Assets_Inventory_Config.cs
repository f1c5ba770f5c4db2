/*
 * Data object for AS_ASSETS_INVENTORY_CONFIG that overrides only its column list, lookup tables
 * and permission constant, and relies on ObjectBase for LoadData. The constructor passes NoDanhMuc
 * to the base. When NoDanhmuc is false, LoadOtherDm adds AS_ASSETS_DETAILS and AS_ASSETS_LOCATION
 * to the shared DataSet, each only if absent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.ASM
{
    public class As_Assets_Inventory_Config : ObjectBase
    {
        /// <summary>
        /// With isEmpty true no rows are read; LoadFields runs either way.
        /// </summary>
        public As_Assets_Inventory_Config(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc) : base(garreriaMain, "AS_ASSETS_INVENTORY_CONFIG", NoDanhMuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Unlike As_Assets_Details, no ExcludedFieldList is assigned here.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSETS_DETAIL_ID", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MANAGE_BY", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATE_ASSETS_LOCATION_ID", DbType.Double, false));
        }

        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, neither lookup table is loaded.
            if (!NoDanhmuc)
            {
                // Each IndexOf check keeps a lookup table from being added twice to the same
                // DataSet.
                if (this.DataSet.Tables.IndexOf("AS_ASSETS_DETAILS") < 0)
                {
                    DataTable o_AsDtDm = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "AS_ASSETS_DETAILS", "ASSETS_DETAIL_ID", "ASSETS_DETAIL_ID");
                }

                if (this.DataSet.Tables.IndexOf("AS_ASSETS_LOCATION") < 0)
                {
                    DataTable o_AsLocaDm = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "AS_ASSETS_LOCATION", "id", "Id");
                }
            }
        }

        public override void SetRole()
        {
            // Ties this object to the CRUD_AS_ASSET_INVENTORY_CONFIG permission constant.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSET_INVENTORY_CONFIG;
        }
    }
}
