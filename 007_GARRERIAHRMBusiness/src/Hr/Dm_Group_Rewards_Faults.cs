/*
 * Represents reward and fault groups. The object binds to TB_DM_GROUP_REWARDS_FAULTS and gets its
 * rows from the inherited LoadData or from a supplied DataSet. LoadFields describes six columns to
 * the field manager: the value column is numeric, while group, reason, type and both descriptions
 * are strings. SetRole always assigns the CRUD function from MIRORIAFunctionCollection, without
 * the IsCheckSecurityNew branch that the salary-group class uses.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Dinh nghia cac phuong thuc cho Nhom Dm_Group_Rewards_Faults
    /// </summary>
    public class Dm_Group_Rewards_Faults : GARRERIA.Base.Classes.ObjectBase
    {
        #region CTOR
        /// <summary>
        /// Loads data before building fields, the same order every loading constructor in these
        /// classes follows.
        /// </summary>
        public Dm_Group_Rewards_Faults(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, GlobalsBusiness.TB_DM_GROUP_REWARDS_FAULTS)
        {
            this.LoadData();
            this.LoadFields();
        }

        public Dm_Group_Rewards_Faults(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, GlobalsBusiness.TB_DM_GROUP_REWARDS_FAULTS)
        {
            // When isempty is true, the object gets its field list but LoadData is not called.
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// The DataSet constructors skip LoadData and pass ds to the base. The next overload also
        /// passes its tablename along with the fixed table constant.
        /// </summary>
        public Dm_Group_Rewards_Faults(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, GlobalsBusiness.TB_DM_GROUP_REWARDS_FAULTS)
        {
            this.LoadFields();
        }

        public Dm_Group_Rewards_Faults(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, GlobalsBusiness.TB_DM_GROUP_REWARDS_FAULTS)
        {
            this.LoadFields();
        }
        #endregion CTOR
        #region ABSTRACT FUNCTION IMPLEMENTATION
        /// <summary>
        /// Rebuilds the list from scratch on each call, so it always holds six entries.
        /// </summary>
        public override void LoadFields()
        {
            //Khoi tao cac Field Value
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            //Load field name
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(
                 this.TableName,
                 GlobalsBusiness.FIELD_GROUP,
                 DbType.String,
                 false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(
                 this.TableName,
                 GlobalsBusiness.FIELD_REASON,
                 DbType.String,
                 false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(
                 this.TableName,
                 GlobalsBusiness.FIELD_TYPE,
                 DbType.String,
                 false));

            // Registered as DbType.Double, so the value column can hold a fractional amount such
            // as 1.5, unlike the string columns around it.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(
                 this.TableName,
                 GlobalsBusiness.FIELD_VALUE,
                 DbType.Double,
                 false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(
                 this.TableName,
                 GlobalsBusiness.FIELD_DESCRIPTION,
                 DbType.String,
                 false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(
                 this.TableName,
                 GlobalsBusiness.FIELD_DESCRIPTION_2,
                 DbType.String,
                 false));
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Sets only mMIRORIAFunction and leaves GARRERIAFunction as the base has it, whatever the
        /// IsCheckSecurityNew setting.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_GROUP_REWARDS_FAULTS;
        }
        #endregion ABSTRACT FUNCTION IMPLEMENTATION
    }
}
