/*
 * Describes the Dm_Bonus_Type table to the shared object base. Each constructor chooses where rows
 * come from: a LoadData read, no read when isempty is true, or a DataSet the caller passes in.
 * Each then ends in LoadFields, which records nine columns. SetRole picks the permission under one
 * of two security schemes, depending on a flag on the shared main object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Web;


namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Bonus_Type : GARRERIA.Base.Classes.ObjectBase
    {
        #region Constructor
        public Dm_Bonus_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Dm_Bonus_Type")
        {
            this.LoadData();
            this.LoadFields();
        }
        public Dm_Bonus_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Bonus_Type")
        {
            // Passing true builds only the field layout. False reads rows first, the same as the
            // one-argument constructor.
            if (isempty == false) this.LoadData();
            this.LoadFields();
        }
        public Dm_Bonus_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Bonus_Type")
        { this.LoadFields(); }
        /// <summary>
        /// This overload names the table inside ds. The other DataSet overload passes only the
        /// object name to the base.
        /// </summary>
        public Dm_Bonus_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Dm_Bonus_Type")
        { this.LoadFields(); }
        #endregion

        #region
        public override void LoadFields()
        {
            // The list is replaced on each call. The user columns are typed Int32, and the
            // creation and update times are DateTime.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BONUS_ID", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BONUS_NAME", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTIONS", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATE_USER", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATE_TIME", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_USER", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_TIME", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REG_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPD_DATE", DbType.DateTime, true));
        }
        public override void SetRole()
        {
            // Only one of the two function fields is assigned, chosen by IsCheckSecurityNew.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_BONUS_TYPE;
            }
            else
            {
                this.GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.DM_BONUS_TYPE;
            }
        }
        #endregion

    }
}
