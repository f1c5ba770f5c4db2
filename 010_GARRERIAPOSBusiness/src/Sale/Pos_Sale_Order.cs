/*
 * Wraps the POS_SALE_ORDER table as an ObjectBase business object tied to one transaction id and
 * to a Pos_Sale_OrderManager that supplies lookup tables. AddNew stamps new rows with the
 * transaction id, a currency and the current user's organization. CheckBusinessRules walks every
 * row that is not deleted. It checks the currency and any warehouse against the manager's
 * DM_CURRENCY and DM_WAREHOUSE tables, requires ORGANIZATION_ID_ORDER, and throws a
 * GARRERIAException at the first failure.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;


namespace GARRERIA.POSBusiness.Sale
{
    [Serializable]
    public class Pos_Sale_Order : ObjectBase
    {
        /// <summary>
        /// Defaults to empty, but the constructor always overwrites it.
        /// </summary>
        private string mTranId = String.Empty;
        private Pos_Sale_OrderManager mPos_Sale_OrderManager;
        /// <summary>
        /// The manager and TranId are stored before LoadFields runs. CheckBusinessRules reads the
        /// manager later, and AddNew reads TranId later.
        /// </summary>
        public Pos_Sale_Order(GARRERIAMain ftsmain, DataSet dataset, string tran_id, Pos_Sale_OrderManager pos_Sale_OrderManager)
            : base(ftsmain, dataset, "POS_SALE_ORDER", true)
        {
            mPos_Sale_OrderManager = pos_Sale_OrderManager;
            TranId = tran_id;
            LoadFields();
        }

        #region Properties
        public string TranId
        {
            get
            {
                return mTranId;
            }
            set
            {
                mTranId = value;
            }
        }


        #endregion
        public override void LoadFields()
        {
            // A fresh list is created on every call, so repeated calls replace the fields rather
            // than adding duplicates.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", System.Data.DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID_ORDER", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_NO", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_DATE", System.Data.DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_HOUR", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_MINUTE", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTACT_PERSON", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ADDRESS", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TAX_FILE_NUMBER", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WAREHOUSE_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TAX_OFFICE_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CURRENCY_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCHANGE_RATE", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS_EMPLOYEE_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS_DATE_START", System.Data.DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS_DATE_END", System.Data.DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENTS", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", System.Data.DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", System.Data.DbType.String, false));
            // PR_KEY_PHONE and PR_KEY are the two fields here registered with the last argument
            // set to true.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY_PHONE", System.Data.DbType.Guid, true));

        }

        /// <summary>
        /// Creates a row through the base class and then overrides or fills the defaults specific
        /// to orders.
        /// </summary>
        public override System.Data.DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row["TRAN_ID"] = this.TranId;
            // With foreign currency enabled, any currency that base.AddNew left on the row is
            // kept, and only a blank one is filled. Otherwise the main currency is always forced.
            if (GARRERIAMain.UseForeignCurrency)
            {
                // DBNull.ToString() returns an empty string, so a null currency counts as blank
                // here.
                if (row["CURRENCY_ID"].ToString().Trim().Length == 0)
                    row["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
            }
            else
            {
                row["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
            }
            // The ordering organization is left for the user to fill, and CheckBusinessRules
            // rejects it if it stays blank.
            row["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
            row.EndEdit();
            return row;
        }

        public override void EndEdit()
        {
            base.EndEdit();
        }


        /// <summary>
        /// Base rules run first, so their errors surface before the order-specific ones.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            foreach (DataRow row in DataTable.Rows)
            {
                // Deleted rows are skipped, because reading the current values of a deleted
                // DataRow throws.
                if (row.RowState != DataRowState.Deleted)
                {
                    // Rows.Find matches on the lookup table's primary key. Currency has no blank
                    // exemption, so an empty value must also be found in DM_CURRENCY.
                    if (mPos_Sale_OrderManager.GetDm("DM_CURRENCY").Rows.Find(row["CURRENCY_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_CURRENCY_ID", TableName, "CURRENCY_ID", 0);
                    // Warehouse is optional and is validated only when a value is present.
                    if (row["WAREHOUSE_ID"].ToString().Trim() != String.Empty)
                        if (mPos_Sale_OrderManager.GetDm("DM_WAREHOUSE").Rows.Find(row["WAREHOUSE_ID"]) == null)
                            throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", TableName, "WAREHOUSE_ID", 0);
                    // This check passes literal message text, where the two checks above pass MSG_
                    // keys.
                    if (row["ORGANIZATION_ID_ORDER"].ToString().Trim() == String.Empty)
                        throw new GARRERIAException(null, "Kho cấp hàng không được để trống", TableName, "ORGANIZATION_ID_ORDER", 0);
               }
            }

        }


    }
}
