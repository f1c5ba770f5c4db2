/*
 * Describes the Dm_Allowance table to the shared object base. Each constructor reads rows through
 * LoadData, or skips that read when isempty is true, or takes a DataSet from the caller. Every
 * constructor ends in LoadFields. SetRole picks the permission under one of two security schemes.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Allowance : GARRERIA.Base.Classes.ObjectBase
    {
        #region Constructor
        public Dm_Allowance(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Dm_Allowance")
        {
            this.LoadData();
            this.LoadFields();
        }
        public Dm_Allowance(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Allowance")
        {
            if (isempty == false) this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// Neither DataSet constructor reads rows itself. The second one also names the table
        /// inside ds.
        /// </summary>
        public Dm_Allowance(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Allowance")
        { this.LoadFields(); }
        public Dm_Allowance(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Dm_Allowance")
        { this.LoadFields(); }
        #endregion

        #region
        public override void LoadFields()
        {
            // The list is rebuilt on each call, and its four entries are registered in this order
            // against TableName.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_ID", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOWANCE_NAME", DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPD_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REG_DATE", DbType.DateTime, true));
        }
        public override void SetRole()
        {
            // When IsCheckSecurityNew is false, only the older GARRERIAFunction field is assigned.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_ALLOWANCE;
            }
            else
            {
                this.GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.DM_ALLOWANCE;
            }
        }
        #endregion

    }
}
