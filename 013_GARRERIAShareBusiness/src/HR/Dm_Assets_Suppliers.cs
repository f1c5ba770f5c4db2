/*
 * Describes the Dm_Assets_Suppliers table and adds two narrower ways to fill it. One constructor
 * runs a parameterised select for a single supplier ID, then calls LoadOtherDm and LoadFields.
 * Another takes a DataSet and a condition, and reads through LoadData only when that condition is
 * non-empty. The other constructors read all rows, skip the read when isempty is true, or use the
 * caller's DataSet, and each ends in LoadFields.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Assets_Suppliers : GARRERIA.Base.Classes.ObjectBase
    {
        private string mSuppliers_ID = string.Empty;
        private string mPhone = string.Empty;
        #region Constructor
        public Dm_Assets_Suppliers(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Dm_Assets_Suppliers")
        {
            this.LoadData();
            this.LoadFields();
        }
        public Dm_Assets_Suppliers(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Assets_Suppliers")
        {
            if (isempty == false) this.LoadData();
            this.LoadFields();
        }
        public Dm_Assets_Suppliers(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Assets_Suppliers")
        { this.LoadFields(); }
        /// <summary>
        /// The ID is stored and passed as a parameter of the load, so only that supplier is loaded.
        /// </summary>
        public Dm_Assets_Suppliers(GARRERIA.Base.Systems.GARRERIAMain ftsmain,string suppliers_ID) : base(ftsmain, "Dm_Assets_Suppliers")
        {
            this.mSuppliers_ID = suppliers_ID;
            // The ID is bound as a parameter, not pasted into the SQL text. The placeholder name
            // comes from BuildParameterName, and AddInParameter binds under the same name,
            // SUPPLIERS_ID, so the two names must stay equal.
            System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand("select * from Dm_Assets_Suppliers where SUPPLIERS_ID = " + ftsmain.BuildParameterName("SUPPLIERS_ID"));
            ftsmain.DbMain.AddInParameter(cmd, "SUPPLIERS_ID", DbType.String, suppliers_ID);
            // Rows are read by the command first, LoadOtherDm runs next, and the field layout is
            // registered last.
            this.LoadDataByCommand(cmd); this.LoadOtherDm(); this.LoadFields();
        }
        public Dm_Assets_Suppliers(GARRERIA.Base.Systems.GARRERIAMain ftsmain,DataSet ds,string condition) : base(ftsmain, ds, "Dm_Assets_Suppliers")
        { this.Condittion = condition; if (this.Condittion != string.Empty) this.LoadData(); this.LoadFields(); }
        #endregion

        #region
        public override void LoadFields()
        {
            // Seven columns are registered on a new list, so calling this twice gives no
            // duplicates.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SUPPLIERS_ID", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SUPPLIERS_NAME", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ADDRESS", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PHONE", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMAIL", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPD_DATE", DbType.DateTime, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REG_DATE", DbType.DateTime, true));
        }
        public override void SetRole()
        {
        }
        #endregion

    }
}
