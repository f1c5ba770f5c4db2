/*
 * Maps the PRINTS_REG register table onto ObjectBase for one transaction id given at construction.
 * AddNew stamps that id on each new row and chooses its initial STATUS from the user's
 * sub-organization flag and the SUB_ORG_APPROVE_ON_CREATED setting read through the manager.
 * CheckBusinessRules requires every live row's ORGANIZATION_ID to exist in the DM_ORGANIZATION
 * table of the same DataSet when the program runs in multi-organization mode.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
namespace GARRERIA.AccBusiness.Prints
{
    #region Print_Reg
    [Serializable]
    public class Prints_Reg : ObjectBase
    {
        #region Private declarations
        /// <summary>
        /// Source of configuration values; AddNew reads it only for sub-organization users.
        /// </summary>
        private Prints_RegManager mPrints_RegManager;
        /// <summary>
        /// Written into TRAN_ID of every row AddNew creates.
        /// </summary>
        private string mTranId = string.Empty;
        #endregion
        #region Constructors
        public Prints_Reg(GARRERIAMain ftsmain, DataSet dataset,string tran_id, Prints_RegManager printsRegManager)
            : base(ftsmain, dataset, "PRINTS_REG", true)
        {
            mPrints_RegManager = printsRegManager;
            // Set before LoadFields, and both happen in the constructor, so AddNew always sees the
            // id.
            TranId = tran_id;
            LoadFields();
        }
        #endregion
        #region Properties
        public string TranId
        {
            get { return mTranId; }
            set { mTranId = value; }
        }
        #endregion
        #region Public methods
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", System.Data.DbType.Guid, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", System.Data.DbType.Date));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTACT_PERSON", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FILE_PATH", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", System.Data.DbType.String));
        }
        public override DataRow AddNew()
        {
            DataRow drNew = base.AddNew();
            // DataRow looks names up case-insensitively when there is no exact match, so "tran_ID"
            // reaches the TRAN_ID column.
            drNew["tran_ID"] = TranId;
            // The && short-circuits, so the setting is read only for sub-organization users. Only
            // a sub-organization user with the setting false gets DRAFT.
            if (GARRERIAMain.UserInfo.IsSubOrg && (bool)mPrints_RegManager.GetConfigValue("SUB_ORG_APPROVE_ON_CREATED") == false)
            {
                drNew["STATUS"] = "DRAFT";
            }
            else
            {
                // Reached by non-sub-organization users, and by sub-organization users when the
                // setting is true.
                drNew["STATUS"] = "POSTED";
            }
            // Commits the values set above on the row before it is returned.
            drNew.EndEdit();
            
            return drNew;
        }
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Every non-deleted row is checked, and the first invalid one stops the loop with an
            // exception.
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Find searches DM_ORGANIZATION by its primary key, so that table must be in
                    // the DataSet with a key set. The row fails only in multi-organization mode.
                    if (DataSet.Tables["DM_ORGANIZATION"].Rows.Find(dr["ORGANIZATION_ID"]) == null && GARRERIAMain.IsMultiOrganization)
                        throw (new GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", this.TableName, "ORGANIZATION_ID", 0));
                }
            }
        }
        #endregion
    }
    #endregion
}
