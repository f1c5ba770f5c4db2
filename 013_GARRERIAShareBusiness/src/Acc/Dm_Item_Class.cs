/*
 * Manages item-class rows of the DM_ITEM_CLASS table, including their conversion settings, cost
 * method, item type and accounts. Unlike the barcode manager, the one-argument constructor loads
 * rows straight away. AddNew gives every new class the default cost method BQ and the item type
 * GOODS, and CheckBusinessRules later refuses to save a row whose cost method is blank.
 * LoadOtherDm adds the unit-of-measure and price-book-detail lookup tables only when the DataSet
 * lacks them. RefreshDm reloads the unit-of-measure table every time it is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using FieldInfo = GARRERIA.Base.Systems.FieldInfo;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;

namespace GARRERIA.ShareBusiness.Acc
{
    /// <summary>
    /// Summary description for Dm_Item_Class.
    /// </summary>
    public class Dm_Item_Class : ObjectBase
    {
        /// <summary>
        /// Constructor Dm_Item_Class
        /// </summary>
        /// <param name="ftsmain"></param>
        public Dm_Item_Class(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_ITEM_CLASS")
        {
            // Loads rows before field metadata is built; the bool overload can skip this step.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Constructor Dm_Item_Class
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isempty"></param>
        public Dm_Item_Class(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_ITEM_CLASS")
        {
            // Passing true leaves the table unloaded, so the caller decides when to call LoadData.
            if (isempty != true)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Constructor Dm_Item_Class
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        public Dm_Item_Class(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_ITEM_CLASS")
        {
            // Rows come from the given DataSet, so nothing is loaded here.
            LoadFields();
        }

        /// <summary>
        ///  Set Properties for fields
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_CLASS_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_CLASS_NAME", System.Data.DbType.String, false));
            // This field and the three conversion fields below omit the trailing false argument
            // used elsewhere, so they go through the three-argument GetFieldInfo overload.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_CLASS_OTHER_NAME", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONVERSION_METHOD", System.Data.DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONVERSION_FACTOR", System.Data.DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONVERSION_PRECISION", System.Data.DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GARRERIA_INDEX", System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_UPDATED_USER", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_UPDATED_TIME", System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COST_METHOD", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_TYPE", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INVENTORY_COA", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_VAT_COA", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALE_VAT_COA", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_DEFEND_COA", System.Data.DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_NOT_VAT", System.Data.DbType.Int16));
        }

        /// <summary>
        /// Load other DataManager that is used in this DM. 
        /// </summary>
        public override void LoadOtherDm()
        {
            // Lookup tables are added only when missing, so tables already in a shared DataSet are
            // kept as they are.
            if (DataSet.Tables.IndexOf("DM_UNIT_OF_MEASURE") < 0)
            {
                DataTable dtTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT_OF_MEASURE", "UOM", "DM_UNIT_OF_MEASURE");
            }

            if (DataSet.Tables.IndexOf("DM_SL_PRICE_BOOK_DTL") < 0)
            {
                DataTable dtTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_SL_PRICE_BOOK_DTL", "ITEM_CLASS_ID", "DM_SL_PRICE_BOOK_DTL");
            }
        }

        /// <summary>
        /// When new item class is created, ItemType and CostMethod get their default values
        /// </summary>
        public override DataRow AddNew()
        {
            // The defaults below overwrite whatever base.AddNew put in these two columns.
            DataRow newRow = base.AddNew();
            //Init COST_METHOD
            newRow["COST_METHOD"] = CostMethod.BQ;
            //Init ITEM_TYPE
            newRow["ITEM_TYPE"] = ItemType.GOODS;
            // Ends the row's edit so the defaults are committed before the row is handed back.
            newRow.EndEdit();
            return newRow;
        }

        /// <summary>
        /// Unlike LoadOtherDm, this reloads unit-of-measure data without checking whether it is
        /// present, and leaves the price-book table alone.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dtTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT_OF_MEASURE", "UOM", "DM_UNIT_OF_MEASURE");
        }

        /// <summary>
        /// Set the function for this particular DM
        /// This value will affect to value of LocationGroup and UserGroup 
        /// </summary>
        public override void SetRole()
        {
            // The function id depends on which security mode is active, and sets the rights this
            // manager runs under.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_ITEM_CLASS;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_ITEM_CLASS;
            } 
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // i is the reported row position, offset by SaveChange_Br.
            int i = GARRERIAErrors.SaveChange_Br;

            foreach (DataRow row in DataTable.Rows)
            {
                // Only rows that IsValidRow accepts are checked and counted.
                if (IsValidRow(row))
                {
                    // Trim makes a cost method of only spaces count as blank.
                    if (row["COST_METHOD"].ToString().Trim() == string.Empty)
                    {
                        // Reports TableNameOrig, where the barcode manager reports TableName.
                        throw new GARRERIAException(null, GARRERIAErrors.ValueNotNull, TableNameOrig, "COST_METHOD", i);
                    }
                    // Because i only advances for checked rows, the second such row reports
                    // SaveChange_Br + 1.
                    i = i + 1;
                }
            }
        }
    }
}
