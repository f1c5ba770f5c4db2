/*
 * Defines the business object for the Dm_Benefit_Item table. Its constructors either load rows
 * through the inherited LoadData or take a DataSet the caller passes in, and every constructor
 * then registers the table's seven string columns with the field manager. SetRole ties the object
 * to the DM_BENEFIT_ITEM function. Rule checks go straight to the base class, and the lookup and
 * refresh hooks are left empty.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Design;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public class Dm_Benefit_Item:ObjectBase
    {
        public Dm_Benefit_Item(GARRERIAMain ftsmain):base(ftsmain,"Dm_Benefit_Item")
        {
            LoadData();
            LoadFields();
        }
        public Dm_Benefit_Item(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Benefit_Item")
        {
            // Passing true builds an object with its field list but no rows. LoadData is not
            // overridden in this class, so the ObjectBase version is the one that runs.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Dm_Benefit_Item(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Benefit_Item")
        {
            // With a caller's DataSet, no load query runs here; only the field list is built.
            LoadFields();
        }

        public Dm_Benefit_Item(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Benefit_Item")
        {
            LoadFields();
        }
        public override void LoadFields()
        {
            fieldCollection = new List<FieldInfo>();
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BENEFIT_ITEM_ID", DbType.String, true));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BENEFIT_ITEM_NAME", DbType.String, true));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STYLENAME", DbType.String, true));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, true));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARKS", DbType.String, true));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.String, true));
            fieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATED_BY", DbType.String, true));
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_BENEFIT_ITEM;
        }

      

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
        public override void LoadOtherDm()
        {
            
        }


        public override void RefreshDm()
        {
        }
    }
}
