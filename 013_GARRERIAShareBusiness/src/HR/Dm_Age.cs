/*
 * Describes the Dm_Age table to the shared object base. Each constructor picks a data source, and
 * LoadFields then records the column layout. The one-argument constructor reads rows through
 * LoadData. The isempty constructor can skip that read. The DataSet constructors reuse rows the
 * caller already holds. SetRole picks the permission that guards the object.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Age : GARRERIA.Base.Classes.ObjectBase
    {
        #region Constructor
        public Dm_Age(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Dm_Age")
        {
            this.LoadData();
            this.LoadFields();
        }
        public Dm_Age(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Age")
        {
            // With isempty true, only the field layout is built and no rows are read. False
            // behaves like the one-argument constructor.
            if (isempty == false) this.LoadData();
            this.LoadFields();
        }
        public Dm_Age(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Age")
        { this.LoadFields(); }
        public Dm_Age(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Dm_Age")
        { this.LoadFields(); }
        #endregion

        #region
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so a second LoadFields call still leaves six
            // entries, not twelve.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AGE_ID", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME_VI", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME_EN", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME_KOR", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPD_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REG_DATE", DbType.DateTime, true));
        }
        public override void SetRole()
        {
            // Only one of the two function fields is set, chosen by the IsCheckSecurityNew flag on
            // the shared main object.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_AGE;
            }
            else
            {
                this.GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.DM_AGE;
            }
        }
        #endregion

    }
}
