/*
 * Describes the Dm_Vat_Tax table to the ObjectBase framework. Each constructor passes the table
 * name to the base class, may load the rows, and then builds the field list. SetRole picks the
 * security function that guards the table, based on which security mode GARRERIAMain reports.
 */
using GARRERIA.Base.Classes;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_Vat_Tax : ObjectBase
    {
        public Dm_Vat_Tax(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Vat_Tax")
        {
            this.LoadData();
            this.LoadFields();
        }

        public Dm_Vat_Tax(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Vat_Tax")
        {

            // LoadData runs only when isempty is true. LoadFields on the next statement runs in
            // both cases despite its indentation.
            if (isempty == true)
                this.LoadData();
            
                this.LoadFields();
        }

        /// <summary>
        /// Works on the DataSet supplied by the caller, so no LoadData call is made here and only
        /// the field list is built.
        /// </summary>
        public Dm_Vat_Tax(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, "Dm_Vat_Tax")
        {
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not duplicate
            // entries.
            this.FieldCollection = new List<Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tax_Code", DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tax_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_Tax_Account", DbType.String, true));
            // Tax_Value is the only Decimal column; the other four are strings.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tax_Value", DbType.Decimal, true));
        }

        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_DM_VAT_TAX;
            }
            else
            {
                GARRERIAFunction = Base.Security.GARRERIAFunctionCollection.DM_VAT_TAX;
            }
        }
    }
}
