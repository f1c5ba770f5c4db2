/*
 * Maintains the reward and fault form lookup table on the same ObjectBase pattern. The
 * constructors either load rows from the database or bind to a supplied DataSet, and then always
 * register the field metadata. The permission key is fixed, and validation relies entirely on the
 * base class.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;
namespace GARRERIA.HRMBusiness.HR
{
    public partial class Dm_Form_Rewards_Faults : ObjectBase
    {
        #region Init table module for: CommonInfo
        /// <summary>
        /// Loads the rows from the database before the field metadata is registered. Use the
        /// isempty overload to skip the load.
        /// </summary>
        public Dm_Form_Rewards_Faults(GARRERIAMain ftsmain) : base(ftsmain, mFormDm_Form_RewardKey)
        {
            LoadData();
            LoadFields();
        }

        public Dm_Form_Rewards_Faults(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, mFormDm_Form_RewardKey)
        {
            if (!isempty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Binds to the caller's DataSet, and the tablename overload below also picks a table
        /// within it. Neither one queries the database.
        /// </summary>
        public Dm_Form_Rewards_Faults(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, mFormDm_Form_RewardKey)
        {
            LoadFields();
        }

        public Dm_Form_Rewards_Faults(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, mFormDm_Form_RewardKey)
        {
            LoadFields();
        }

        /// <summary>
        /// Rebuilds FieldCollection with seven entries. All are strings except the order-by column,
        /// which is Int32.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Business_Hrm.DmFormReward.FieldFormReward, DbType.String, Business_Hrm.DmFormReward.FieldFormRewardAllowNull));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Business_Hrm.DmFormReward.FieldNameKey, DbType.String, Business_Hrm.DmFormReward.FieldNameAllowNull));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Business_Hrm.DmFormReward.FieldTypeKey, DbType.String, Business_Hrm.DmFormReward.FieldTypeAllowNull));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Business_Hrm.DmFormReward.FieldContentKey, DbType.String, Business_Hrm.DmFormReward.FieldContentAllowNull));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Business_Hrm.DmFormReward.FieldOrderbyKey, DbType.Int32, Business_Hrm.DmFormReward.FieldOrderbyAllowNull));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Business_Hrm.DmFormReward.FieldFormATK, DbType.String, Business_Hrm.DmFormReward.FieldFormATKAllowNull));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Business_Hrm.DmFormReward.FieldFormLE, DbType.String, Business_Hrm.DmFormReward.FieldFormLEAllowNull));
        }
        #endregion
        #region Set Role
        /// <summary>
        /// Assigns the CRUD permission key unconditionally, without checking IsCheckSecurityNew.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_FORM_REWARDS_FAULTS;
        }
        #endregion
        #region Check Rule
        /// <summary>
        /// Adds no rules of its own, so only the base class checks run.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
        #endregion

    }
}
