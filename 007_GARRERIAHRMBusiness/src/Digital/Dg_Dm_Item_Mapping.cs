/*
 * Maps the Dg_Dm_Item_Mapping table through ObjectBase. LoadFields declares its twelve columns,
 * and LoadOtherDm adds the lookup tables to the shared DataSet. The constructors decide whether
 * rows are loaded. Only the first constructor always loads data. The other two load rows only when
 * isEmpty is true and load fields after that. So with isEmpty false, the object holds field
 * definitions but no data from LoadData.
 */
namespace GARRERIA.HRMBusiness.Digital
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class Dg_Dm_Item_Mapping : ObjectBase
    {
        public Dg_Dm_Item_Mapping(GARRERIAMain ftsmain) : base(ftsmain, "Dg_Dm_Item_Mapping")
        {
            this.LoadFields();
            this.LoadData();
        }

        /// <summary>
        /// Loads data only when isEmpty is true, and LoadData runs before LoadFields here. This is
        /// the reverse of the first constructor, so any change to either method must allow for both
        /// orders.
        /// </summary>
        public Dg_Dm_Item_Mapping(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "Dg_Dm_Item_Mapping")
        {
            if (isEmpty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Same as the two-flag form, except nodanhmuc also goes to the base constructor.
        /// </summary>
        public Dg_Dm_Item_Mapping(GARRERIAMain ftsmain, bool nodanhmuc, bool isEmpty) : base(ftsmain, "Dg_Dm_Item_Mapping", nodanhmuc)
        {
            if (isEmpty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Replaces FieldCollection with a new list instead of adding to the old one, so calling
        /// this again does not duplicate fields. Each entry comes from FieldManager with the table
        /// name, the column name, its DbType and a true flag. The two key columns are Guid, the
        /// type codes and VendorRegion are Int32, and IsActive is Boolean.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo("Dg_Dm_Item_Mapping", "ID", DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo("Dg_Dm_Item_Mapping", "Dg_Dm_Export_ID", DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo("Dg_Dm_Item_Mapping", "OrderItemtype", DbType.Int32, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo("Dg_Dm_Item_Mapping", "ItemNumber", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo("Dg_Dm_Item_Mapping", "PoInvoiceType", DbType.Int32, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo("Dg_Dm_Item_Mapping", "VendorGroup", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo("Dg_Dm_Item_Mapping", "OrgType", DbType.Int32, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo("Dg_Dm_Item_Mapping", "Description", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo("Dg_Dm_Item_Mapping", "IsActive", DbType.Boolean, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo("Dg_Dm_Item_Mapping", "OrderType", DbType.Int32, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo("Dg_Dm_Item_Mapping", "InvoiceType", DbType.Int32, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo("Dg_Dm_Item_Mapping", "VendorRegion", DbType.Int32, true));
        }

        /// <summary>
        /// Skipped completely when NoDanhmuc is set. Otherwise it adds each lookup table by name to
        /// the shared DataSet. Each one is loaded only if IndexOf returns -1, meaning no table of
        /// that name is there yet. This guard matters because the DataSet may already hold these
        /// tables, and DataTableCollection does not allow two tables with the same name.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!base.NoDanhmuc)
            {
                if (base.DataSet.Tables.IndexOf("Dg_Dm_Export") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Dg_Dm_Export", "ID", "ID,Name");
                }
                if (base.DataSet.Tables.IndexOf("Dg_Dm_Item_Type") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Dg_Dm_Item_Type", "ID", "ID,Name");
                }
                if (base.DataSet.Tables.IndexOf("Dg_Dm_Po_Invoice") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Dg_Dm_Po_Invoice", "ID", "ID,Name");
                }
                if (base.DataSet.Tables.IndexOf("Dg_Dm_Vendor_Group") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Dg_Dm_Vendor_Group", "ID", "ID,Name");
                }
                if (base.DataSet.Tables.IndexOf("Dg_Dm_Org") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Dg_Dm_Org", "ID", "ID,Name");
                }
                if (base.DataSet.Tables.IndexOf("Dg_Dm_Order") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Dg_Dm_Order", "ID", "ID,Name");
                }
                if (base.DataSet.Tables.IndexOf("Dg_Dm_Invoice") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Dg_Dm_Invoice", "ID", "ID,Name");
                }
                // The two region tables are keyed by Code and load Code,Name. The lookups above
                // are keyed by ID.
                if (base.DataSet.Tables.IndexOf("Dg_Dm_Region_Ica") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Dg_Dm_Region_Ica", "Code", "Code,Name");
                }
                if (base.DataSet.Tables.IndexOf("Dg_Dm_Region_Japan") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Dg_Dm_Region_Japan", "Code", "Code,Name");
                }
                // This table is not loaded through TableManager. It is added from the DataTable
                // that Dg_Export_Type.Dg_Dm_Export builds, and the guard checks for it under the
                // name Dg_Dm_Digital_Source_Region.
                if (base.DataSet.Tables.IndexOf("Dg_Dm_Digital_Source_Region") < 0)
                {
                    base.DataSet.Tables.Add(Dg_Export_Type.Dg_Dm_Export(base.GARRERIAMain));
                }
            }
        }
    }
}
