/*
 * Dm_Item_Combo is an ObjectBase data object that links items to combos, with a branch, a decimal
 * quantity and a natural-combo flag. Its constructors follow a fixed order: the base receives the
 * table name or an existing DataSet, rows are loaded unless the caller asks for an empty object,
 * and LoadFields then builds the column list and sets ExcludedFieldList. LoadOtherDm adds the
 * Dm_Item and Dm_Item_Group lookup tables to the shared DataSet only when they are absent.
 * RefreshDm reloads both tables unconditionally. SetRole chooses the permission member from the
 * IsCheckSecurityNew flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base;
namespace GARRERIA.ShareBusiness.Acc
{
    
    public class Dm_Item_Combo : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Item_Combo(GARRERIAMain ftsmain) :
        base (ftsmain, "Dm_Item_Combo")
        {
            LoadData();
            LoadFields();
        }
        public Dm_Item_Combo(GARRERIAMain ftsmain, 
        bool  isempty)
        :
        base(ftsmain, "Dm_Item_Combo")
        {
            // When isempty is false the rows are loaded first; the column list is built in both
            // cases.
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }
        public Dm_Item_Combo(GARRERIAMain ftsmain, 
        DataSet ds)
        :
        base(ftsmain, ds, "Dm_Item_Combo")
        {
            // Wrapping an existing DataSet skips any load and only builds the columns.
            LoadFields();
        }
        public override void LoadFields()
        {
            // The list is rebuilt from scratch, so each call yields the same column set and does
            // not accumulate entries.
            FieldCollection = new List<FieldInfo>();
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "code", DbType.String, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "item_id", DbType.String, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "combo_id", DbType.String, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "branch_id", DbType.String, false));
// combo_qty is the only column declared as DbType.Decimal; every other column here is declared as
// DbType.String.
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "combo_qty", DbType.Decimal, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_natural_combo", DbType.String, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_natural_combo", DbType.String, false));
// ExcludedFieldList is assigned after the list is built and names a single column that also
// appears in FieldCollection.
ExcludedFieldList="is_natural_combo";
        }
        
        public override void SetRole()
        {
            // The flag chooses between mMIRORIAFunction (new security) and GARRERIAFunction
            // (legacy); only one of them is assigned.
            if (GARRERIAMain.IsCheckSecurityNew == true )
            {
                 this.mMIRORIAFunction =MIRORIAFunctionCollection.CRUD_DM_ITEM_COMBO;
            }
            else
            {
 this.GARRERIAFunction = GARRERIAFunctionCollection.DM_ITEM_COMBO;
            }
           
        }
        
        public override void LoadOtherDm()
        {
            // IndexOf returns -1 for a missing table, so each lookup table is loaded only once
            // into the shared DataSet; later calls leave existing copies untouched.
            if (DataSet.Tables.IndexOf("Dm_Item")<0)
			{
				DataTable dOITEM = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Item", "Dm_Item", GARRERIAMain.TableManager.GetKeyColumn("Dm_Item"));
			}
			if (DataSet.Tables.IndexOf("Dm_Item_Group")<0)
			{
				DataTable dOITEM_GROUP = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Item_Group", "Dm_Item", GARRERIAMain.TableManager.GetKeyColumn("Dm_Item"));
			}
        }
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this step does not check for existing tables and calls the
            // loader for both of them on every refresh.
            DataTable dOITEM = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Item", "Dm_Item", GARRERIAMain.TableManager.GetKeyColumn("Dm_Item"));
			DataTable dOITEM_GROUP = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Item_Group", "Dm_Item", GARRERIAMain.TableManager.GetKeyColumn("Dm_Item"));
        }
    }
}
