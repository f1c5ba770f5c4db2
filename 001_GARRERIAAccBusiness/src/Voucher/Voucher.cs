/*
 * Maps a voucher header table onto the ObjectBase framework and prepares and validates its rows.
 * The constructor binds the shared DataSet, keeps the transaction id and the VoucherManager, then
 * registers the column list. AddNew fills a new row with the transaction id, a currency, exchange
 * rates for the row's TRAN_DATE, a starting status from the manager's configuration, and the
 * user's organization and POS shift key. CheckBusinessRules runs the base checks, then tests every
 * non-deleted row against lookup tables fetched through the manager and throws on the first bad
 * value.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccBusiness.Voucher
{
    [Serializable]
    public class Voucher : ObjectBase
    {
        /// <summary>
        /// Copied into TRAN_ID of each row created by AddNew; set by the constructor or SetTranId.
        /// </summary>
        private string Tran_Id;
        /// <summary>
        /// Supplies the DRAFT_STATUS_ON_NEW setting and the dm_currency, DM_ORGANIZATION and
        /// dm_bank tables, so it must be set before AddNew or CheckBusinessRules runs.
        /// </summary>
        private VoucherManager mVoucherManager;

        public Voucher(GARRERIAMain ftsmain, DataSet dataset, string tran_id, VoucherManager voucherManager)
            : base(ftsmain, dataset, "voucher", true)
        {
            mVoucherManager = voucherManager;
            Tran_Id = tran_id;
            LoadFields();
        }

        /// <summary>
        /// Only rows added after this call get the new id; rows already created keep their TRAN_ID.
        /// </summary>
        public void SetTranId(string tranid)
        {
            Tran_Id = tranid;
        }

        public override void LoadFields()
        {
            // A new list is built on each call, so calling LoadFields again does not duplicate
            // entries.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", System.Data.DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", System.Data.DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REFERENCE_NO", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_NO", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_DATE", System.Data.DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID_CONTRA", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_ID_CONTRA", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID", System.Data.DbType.String, false));
            // Both rates are registered as Currency; CheckBusinessRules unboxes them as decimal
            // and rejects zero.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE", System.Data.DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE_EXTRA", System.Data.DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTACT_PERSON", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESS", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_METHOD_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_TERM_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_DATE", System.Data.DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATTACHED_DOCUMENTS", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POS_SHIFT_PR_KEY", System.Data.DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REFERENCE_PR_KEY", System.Data.DbType.Guid, false));
        }

        public override DataRow AddNew()
        {
            // TRAN_DATE must already hold a date when the base call returns, because the rate
            // lookups below cast it to DateTime and would throw on DBNull.
            var row = base.AddNew();
            row["tran_id"] = Tran_Id;

            // With foreign currency enabled, a blank CURRENCY_ID (for example "  ", which trims to
            // length 0) becomes the main currency and any other value is kept; otherwise the main
            // currency is always forced.
            if (GARRERIAMain.UseForeignCurrency)
            {
                if (row["CURRENCY_ID"].ToString().Trim().Length == 0)
                    row["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
            }
            else
                row["CURRENCY_ID"] = GARRERIAMain.MainCurrency;

            // The rates are looked up after the currency is settled so that they match the final
            // CURRENCY_ID; a later change to TRAN_DATE does not refresh them here.
            row["exchange_rate"] = Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, row["currency_ID"].ToString(), (DateTime)row["TRAN_DATE"]);
            row["EXCHANGE_RATE_EXTRA"] = Dm_Exchange_Rate_Extra.GetExchangeRateExtra(GARRERIAMain, (DateTime)row["TRAN_DATE"]);

            // The config value is cast to bool, so the setting must be stored as a boolean; true
            // starts the row as DRAFT, false as POSTED.
            if ((bool)mVoucherManager.GetConfigValue("DRAFT_STATUS_ON_NEW"))
                row["status"] = "DRAFT";
            else
                row["status"] = "POSTED";

            row["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
            row["POS_SHIFT_PR_KEY"] = GARRERIAMain.UserInfo.POSShiftKey;

            row.EndEdit();
            return row;
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Deleted rows are skipped because reading their current values throws
            // DeletedRowInaccessibleException.
            foreach (var r in DataTable.Rows)
            {
                var row = (DataRow)r;

                if (row.RowState == DataRowState.Deleted) continue;

                // Rows.Find searches by primary key, so the lookup table needs one.
                if (mVoucherManager.GetDm("dm_currency").Rows.Find(row["currency_id"]) == null)
                    throw new GARRERIAException(null, "MSG_INVALID_CURRENCY_ID", TableName, "CURRENCY_ID", 0);

                // A zero rate is rejected. The unboxing cast also throws if the cell holds DBNull
                // or a non-decimal.
                if ((decimal)row["EXCHANGE_RATE"] == 0)
                    throw new GARRERIAException(null, "MSG_INVALID_EXCHANGE_RATE", TableName, "EXCHANGE_RATE", 0);

                if ((decimal)row["EXCHANGE_RATE_EXTRA"] == 0)
                    throw new GARRERIAException(null, "MSG_INVALID_EXCHANGE_RATE_EXTRA", TableName, "EXCHANGE_RATE_EXTRA", 0);

                // The lookup always runs, but a missing organization is only an error in
                // multi-organization mode.
                if (mVoucherManager.GetDm("DM_ORGANIZATION").Rows.Find(row["ORGANIZATION_ID"]) == null && GARRERIAMain.IsMultiOrganization)
                    throw new GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", TableName, "ORGANIZATION_ID", 0);

                // The bank fields are optional: a blank value skips the check, and any other value
                // must exist in dm_bank.
                if (row["BANK_ID"].ToString().Trim() != string.Empty)
                    if (mVoucherManager.GetDm("dm_bank").Rows.Find(row["bank_id"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_BANK_ID", TableName, "BANK_ID", 0);

                if (row["BANK_ID_CONTRA"].ToString().Trim() != string.Empty)
                    if (mVoucherManager.GetDm("dm_bank").Rows.Find(row["BANK_ID_CONTRA"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_BANK_ID_CONTRA", TableName, "BANK_ID_CONTRA", 0);
            }
        }
    }
}
