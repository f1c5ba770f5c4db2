/*
 * Describes the AVN_Package table, whose rows hold a version id, a description, an active flag and
 * an updater. The constructors load rows through the base LoadData unless told to stay empty or
 * given a DataSet. AddNew stamps every new row with a VERSION_ID.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Classes;

namespace GARRERIA.IIBusiness.AVN
{
    public  class AVN_Package : ObjectBase
    {
        public AVN_Package(GARRERIAMain ftsmain): base(ftsmain,"AVN_Package")
        {
            this.LoadData();
            this.LoadFields();
        }
        public AVN_Package(GARRERIAMain ftsmain, Boolean isempty): base(ftsmain, "AVN_Package")
        {
            if (isempty==false)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        public AVN_Package(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "AVN_Package")
        {
            this.LoadFields();
        }
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // VERSION_ID is the only field passed true as the last argument.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VERSION_ID", DbType.Currency, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PACKAGE_DESC", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_ACTIVE", DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_BY", DbType.String, false));
        }
        public override DataRow AddNew()
        {
            // The base class creates the row first. VERSION_ID is then set from what MaximumNumber
            // returns for this table, so callers get a row with that column already filled.
            DataRow dr = base.AddNew();
            dr["VERSION_ID"] = App.Helpers.ConditionalSelector.MaximumNumber(this.TableName, this.GARRERIAMain);
            return dr;
        }
    }
}
