/*
 * Defines the Dm_Shipping_Method table for the object framework. The constructors decide whether
 * rows are loaded, LoadFields registers five columns, and SetRole binds the object to its function
 * entry. No lookup tables are loaded and no rule checks of its own are added.
 */
namespace GARRERIA.ShareBusiness.Acc
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Security;
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class Dm_Shipping_Method : ObjectBase
    {
        public Dm_Shipping_Method(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Shipping_Method")
        {
            // Loads rows, then registers the fields.
            this.LoadData();
            this.LoadFields();
        }

        public Dm_Shipping_Method(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Shipping_Method")
        {
            // isempty true skips the load but still registers the fields.
            if(!isempty)
                this.LoadData();
            this.LoadFields();
        }

        public Dm_Shipping_Method(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Shipping_Method")
        {
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier one. SHIPPING_METHOD_ID alone is passed true in the
            // last argument, and ACTIVE is the only Boolean column.
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SHIPPING_METHOD_ID", DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SHIPPING_METHOD_NAME", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SHIPPING_METHOD_TYPE", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
        }

        public override void SetRole()
        {
            // Ties the object to the DM_SHIPPING_METHOD function entry.
            base.GARRERIAFunction = GARRERIAFunctionCollection.DM_SHIPPING_METHOD;
        }

    }
}
