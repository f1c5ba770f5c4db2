/*
 * Represents rows of the journal table through the ObjectBase pipeline. The constructor stores a
 * transaction id and builds the field list. AddNew stamps each new row with that id, the user's
 * organization and a status chosen by a system variable. CheckBusinessRules rejects live rows
 * whose organization is missing from DM_ORGANIZATION in multi-organization mode.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Classes;

namespace GARRERIA.AccBusiness.Journal
{
    public class Journal:ObjectBase
    {
        #region Variables
        private string Tran_Id;
        #endregion

        #region Contructors
        public Journal(GARRERIAMain ftsmain, DataSet dataset, string tran_id)
            :base(ftsmain, dataset, "journal", true)
        {
            Tran_Id = tran_id;
            LoadFields();
        }

        /// <summary>
        /// Affects only rows created by later AddNew calls; existing rows keep their tran_id.
        /// </summary>
        public void SetTranId(string tranid)
        {
            Tran_Id = tranid;
        }
        #endregion

        #region Methods
        public override void LoadFields()
        {
            // A fresh list on each call, so calling LoadFields again does not duplicate fields.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REFERENCE_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String, false));
        }

        public override DataRow AddNew()
        {
            DataRow _nrow = base.AddNew();

            _nrow["tran_id"] = Tran_Id;
            _nrow["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;

            // The system variable must hold a boolean or the cast throws; true gives DRAFT, false
            // gives POSTED.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("DRAFT_STATUS_ON_NEW"))
                _nrow["status"] = "DRAFT";
            else
                _nrow["status"] = "POSTED";

            _nrow.EndEdit();

            return _nrow;
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            foreach (DataRow row in DataTable.Rows)
            {
                // Deleted rows are skipped because reading their current field values throws.
                if (row.RowState != DataRowState.Deleted)
                {
                    // Find runs before the mode test, so DM_ORGANIZATION must exist with a primary
                    // key even when the check is not enforced.
                    if (DataSet.Tables["DM_ORGANIZATION"].Rows.Find(row["ORGANIZATION_ID"]) == null && GARRERIAMain.IsMultiOrganization)
                        throw new GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", TableName, "ORGANIZATION_ID", 0);
                }
            }
        }
        #endregion
    }
}
