/*
 * Defines the columns of the "asset" table, fills each new row with this object's transaction id
 * and the user's organization, and validates non-deleted rows against lookup tables held in the
 * same DataSet. The constructor stores the transaction id and builds the field list, so AddNew can
 * copy that id into each row. CheckBusinessRules stops at the first invalid row by throwing a
 * GARRERIAException that names the offending column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccBusiness.Asset
{
    /// <summary>
    /// Summary description for Asset
    /// </summary>
    public class Asset : ObjectBase
    {
        //Khai bao bien

        private string Tran_Id;
        /// <summary>
        /// Currency catalog object, built in the constructor over the same main object and DataSet
        /// as this asset.
        /// </summary>
        private ShareBusiness.Acc.Dm_Currency dm_currency;
        /// <summary>
        /// Load Asset
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="dataset"></param>
        /// <param name="tran_id"></param>
        public Asset(GARRERIAMain ftsmain, DataSet dataset, string tran_id)
            : base(ftsmain, dataset, "asset", true)
        {
            // Must be set before any AddNew call, because AddNew copies this value into the
            // tran_id column of every new row.
            Tran_Id = tran_id;
            // Runs after the base constructor has set TableName, which LoadFields passes to
            // GetFieldInfo for every column.
            LoadFields();
            // Shares GARRERIAMain and DataSet with this object, so both read the same in-memory
            // tables.
            dm_currency = new ShareBusiness.Acc.Dm_Currency(GARRERIAMain, DataSet);
        }
        /// <summary>
        ///  Load fields
        /// </summary>
        public override void LoadFields()
        {
            // A new list is assigned on every call, so calling LoadFields again rebuilds the
            // columns instead of adding duplicates.
            FieldCollection = new List<FieldInfo>();
            // PR_KEY is the only column registered with true as the last argument; all other
            // columns pass false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            //Master
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSET_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSET_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_CLASS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MANU_YEAR", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MANU_COUNTRY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_STATUS_ID", DbType.String, false));
            // QUANTITY is typed Currency, a decimal type, so it can hold fractional amounts rather
            // than only whole counts.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            // The five date columns from here through CANCEL_DATE are typed Date.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USE_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIQUID_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEP_CEASE_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CANCEL_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEP_METHOD_ID", DbType.String, false));
            // DEP_LENGTH is the only Int32 column in the list.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEP_LENGTH", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_ACCOUNT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEP_ACCOUNT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ACCOUNT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String, false));
            // REFERENCE_PR_KEY has the same Guid type as PR_KEY.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REFERENCE_PR_KEY", DbType.Guid, false));
        }

        #region Add ticket

        /// <summary>
        /// Takes the row from the base class, then stamps it with the transaction id and the
        /// logged-in user's organization.
        /// </summary>
        public override DataRow AddNew()
        {
            var dataRow = base.AddNew();
            dataRow["tran_id"] = Tran_Id;
            dataRow["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
            // Ends the row's edit so the values just assigned are committed before the row is
            // returned.
            dataRow.EndEdit();
            return dataRow;
        }
        #endregion

        /// <summary>
        /// Kiem tra rang buoc du lieu
        /// </summary>
        public override void CheckBusinessRules()
        {
            // The base rules run first, so an exception thrown there skips every check below.
            base.CheckBusinessRules();
            // Each Rows.Find call below needs a primary key on its lookup table; without one it
            // throws MissingPrimaryKeyException instead of returning null.
            foreach (DataRow row in DataTable.Rows)
            {
                // Deleted rows are skipped because reading their fields throws
                // DeletedRowInaccessibleException. For the rest, a missing class, status, account
                // or organization, or an empty PR_DETAIL_ID or DEP_METHOD_ID, throws. The
                // organization check applies only when IsMultiOrganization is true, so a
                // single-organization setup accepts any ORGANIZATION_ID.
                if (row.RowState != DataRowState.Deleted)
                {
                    //da co ma loai tai san hay chua
                    if (DataSet.Tables["dm_fa_class"].Rows.Find(row["FA_CLASS_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_FA_CLASS_ID", TableName, "FA_CLASS_ID", 0);
                    //da co trang thai tai san hay chua
                    if (DataSet.Tables["DM_FA_STATUS"].Rows.Find(row["FA_STATUS_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_FA_STATUS_ID", TableName, "FA_STATUS_ID", 0);
                    //Tai khoan tai san
                    if (DataSet.Tables["DM_ACCOUNT"].Rows.Find(row["FA_ACCOUNT_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_FA_ACCOUNT_ID", TableName, "FA_ACCOUNT_ID", 0);
                    //chung tu nghiep vu
                    if (row["PR_DETAIL_ID"].ToString() == string.Empty)
                        throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_ID", TableName, "PR_DETAIL_ID", 0);
                    //Phuong phap tinh khau hao
                    if (row["DEP_METHOD_ID"].ToString() == string.Empty)
                        throw new GARRERIAException(null, "MSG_INVALID_DEP_METHOD_ID", TableName, "DEP_METHOD_ID", 0);
                    //Don vi
                    if (DataSet.Tables["DM_ORGANIZATION"].Rows.Find(row["ORGANIZATION_ID"]) == null && GARRERIAMain.IsMultiOrganization)
                        throw new GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", TableName, "ORGANIZATION_ID", 0);
                }
            }
        }
    }
}
