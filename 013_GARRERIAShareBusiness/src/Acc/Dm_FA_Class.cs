/*
 * Describes the fixed-asset class table to the shared data-object base and loads a filtered
 * account list into the same DataSet. Each constructor builds the eight-column field list; rows
 * are loaded first unless isempty is true or a filled DataSet is supplied. LoadOtherDm adds the
 * DM_ACCOUNT table only when it is missing, while RefreshDm fetches it again on every call.
 * SetRole binds the object to the DM_FA_CLASS function.
 */
using System;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_FA_Class : ObjectBase
    {
        /// <summary>
        /// Loads the rows before building the field list, so a finished object has both.
        /// </summary>
        public Dm_FA_Class(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_fa_class")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true, LoadData is skipped and only the field list is built; with false it
        /// behaves like the one-argument constructor.
        /// </summary>
        public Dm_FA_Class(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_fa_class")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// The supplied DataSet goes to the base and LoadData is not called, so the rows are
        /// whatever the caller already put there.
        /// </summary>
        public Dm_FA_Class(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_fa_class")
        {
            this.LoadFields();
        }

        #region Dm_FA_Class Members

        public override void LoadFields()
        {
            // A fresh list is created on each call, so calling LoadFields again replaces the field
            // set instead of appending duplicates.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // FA_CLASS_ID is the only column passed true as the last argument; the other seven
            // pass false.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_CLASS_ID", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_CLASS_NAME", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", System.Data.DbType.Boolean, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_PARENT", System.Data.DbType.Boolean, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ACCOUNT_ID", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEP_ACCOUNT_ID", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_ACCOUNT_ID", System.Data.DbType.String, false));
        }

        public override void LoadOtherDm()
        {
            // Tables.IndexOf returns -1 when no table of that name exists, so the account list is
            // fetched only once and later calls keep the copy already loaded.
            if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_ITEM,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");

        }

        public override void RefreshDm()
        {
            // There is no existence check here, so each call reloads DM_ACCOUNT with the same
            // ACTIVE=1 AND IS_PARENT=0 filter and sees accounts changed since the first load.
            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_FA_CLASS;
        }
        #endregion

    }
}
