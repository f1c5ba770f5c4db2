/*
 * Dm_Item_Color is an ObjectBase data object for item colors. Each constructor passes the table
 * name to the base, optionally loads rows, and then builds a list of four string columns. SetRole
 * picks which permission member to fill, based on GARRERIAMain.IsCheckSecurityNew.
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
    
    public class Dm_Item_Color : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Item_Color(GARRERIAMain ftsmain) :
        base (ftsmain, "Dm_Item_Color")
        {
            // Rows are loaded before the field list is built, so LoadFields always runs last in
            // every constructor.
            LoadData();
            LoadFields();
        }
        public Dm_Item_Color(GARRERIAMain ftsmain, 
        bool  isempty)
        :
        base(ftsmain, "Dm_Item_Color")
        {
            // With isempty true no rows are fetched, but the column list is still built, so the
            // object can describe its fields without reading data.
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }
        public Dm_Item_Color(GARRERIAMain ftsmain, 
        DataSet ds)
        :
        base(ftsmain, ds, "Dm_Item_Color")
        {
            // The caller's DataSet goes to the base and no load runs here; only the column list is
            // built.
            LoadFields();
        }
        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again replaces the columns
            // instead of appending to them.
            FieldCollection = new List<FieldInfo>();
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "item_color_id", DbType.String, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "item_color_name", DbType.String, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "branch_id", DbType.String, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description", DbType.String, false));
        }
        
        public override void SetRole()
        {
            // Only one of the two permission members is set: mMIRORIAFunction when the new
            // security check is on, GARRERIAFunction otherwise.
            if (GARRERIAMain.IsCheckSecurityNew == true )
            {
                 this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_ITEM_COLOR;
            }
            else
            {
this.GARRERIAFunction = GARRERIAFunctionCollection.DM_ITEM_COLOR;
            }
            
        }
    }
}
