/*
 * Manages sale document header rows for the table named POS_SO in a shared DataSet, on top of
 * ObjectBase. The constructor keeps the transaction id and registers the header columns through
 * LoadFields. AddNew then creates a row stamped with that id, the user's organization, shift and
 * employee, a currency and its exchange rate. EndEdit fills an empty REC_PR_DETAIL_ID from
 * PR_DETAIL_ID on each live row. CheckBusinessRules validates each live row's codes against lookup
 * tables and throws a GARRERIAException on the first bad one.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Modm;
using GARRERIA.ShareBusiness.Dmn;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.POSBusiness.So
{
    public class Pos_So : ObjectBase
    {
        /// <summary>
        /// Transaction id that AddNew writes into each new row; it stays empty until the
        /// constructor or the setter assigns it.
        /// </summary>
        private string mTranId = string.Empty;

        /// <summary>
        /// tran_id is kept for AddNew to stamp on new rows, and LoadFields runs only after the base
        /// has been given the DataSet and the POS_SO table name.
        /// </summary>
        public Pos_So(GARRERIAMain ftsmain, DataSet dataset, string tran_id)
            : base(ftsmain, dataset, "POS_SO", true)
        {
            this.TranId = tran_id;

            //Load FieldCollection
            LoadFields();
        }

        #region Properties

        public string TranId
        {
            get { return mTranId; }
            set { mTranId = value; }
        }

        #endregion

        #region Method

        /// <summary>
        /// Replaces any earlier field list with a new one on every call, pairing each header column
        /// with its DbType through the field manager; PR_KEY is the only field registered with true
        /// as the last argument, every other one passes false.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            // HEADER
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.PR_KEY, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.ORGANIZATION_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.TRAN_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.TRAN_NO, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.TRAN_DATE, DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.TRAN_HOUR, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.TRAN_MINUTE, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.POS_SHIFT_PR_KEY, DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.VAT_TRAN_NO, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.VAT_TRAN_DATE, DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.VAT_TRAN_SERIE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.VAT_PURCHASE_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.ITEM_SOURCE_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.ITEM_OP_ID, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.WAREHOUSE_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.EMPLOYEE_ID, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.MARKET_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.CURRENCY_ID, DbType.String, false));
            // EXCHANGE_RATE is typed as Currency and holds the rate that AddNew looks up for the
            // row's currency and date.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.EXCHANGE_RATE, DbType.Currency, false));
            // PR_DETAIL_ID is the document party, and REC_PR_DETAIL_ID, registered next, is the
            // party for the return document; EndEdit copies the first into the second when the
            // second is left empty.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.PR_DETAIL_ID, DbType.String, false));
            //Return Document
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.REC_PR_DETAIL_ID, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.PR_DETAIL_NAME, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.CONTACT_PERSON, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.ADDRESS, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.TAX_FILE_NUMBER, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.PAYMENT_METHOD_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.PAYMENT_TERM_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.PAYMENT_DATE, DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.COMMENTS, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FRA_POS_SO.STATUS, DbType.String, false));
        }

        /// <summary>
        /// Builds on the base row and then fills the header defaults in a fixed order, because the
        /// exchange rate depends on the currency chosen first.
        /// </summary>
        public override DataRow AddNew()
        {
            // The row is refused with MSG_INVALID_SHIFT_KEY when the user's POS shift key is
            // Guid.Empty, before base.AddNew runs, so no row is created in that case.
            if (GARRERIAMain.UserInfo.POSShiftKey == Guid.Empty)
            {
                throw new GARRERIAException("MSG_INVALID_SHIFT_KEY");
            }
            DataRow drAdd = base.AddNew();
            drAdd[FRA_POS_SO.TRAN_ID] = this.TranId;

            // With foreign currency enabled, a currency already present on the new row is kept and
            // only a blank or space-only one falls back to the main currency; otherwise the main
            // currency is always forced.
            if (GARRERIAMain.UseForeignCurrency)
            {
                if (drAdd[FRA_POS_SO.CURRENCY_ID].ToString().Trim().Length == 0)
                {
                    drAdd[FRA_POS_SO.CURRENCY_ID] = GARRERIAMain.MainCurrency;
                }
            }
            else
            {
                drAdd[FRA_POS_SO.CURRENCY_ID] = GARRERIAMain.MainCurrency;
            }
            // The rate is looked up for the resolved currency on TRAN_DATE, so the base row must
            // already carry a DateTime there; a DBNull value would make the cast throw
            // InvalidCastException.
            drAdd[FRA_POS_SO.EXCHANGE_RATE] = Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, drAdd[FRA_POS_SO.CURRENCY_ID].ToString(), (DateTime)drAdd[FRA_POS_SO.TRAN_DATE]);

            // Organization, shift and employee always come from the current user, overwriting
            // whatever the base row held.
            drAdd[FRA_POS_SO.ORGANIZATION_ID] = GARRERIAMain.UserInfo.OrganizationID;
            drAdd[FRA_POS_SO.POS_SHIFT_PR_KEY] = GARRERIAMain.UserInfo.POSShiftKey;
            drAdd[FRA_POS_SO.EMPLOYEE_ID] = GARRERIAMain.UserInfo.EmployeeId;
            // Commits the defaults on the row before handing it back to the caller.
            drAdd.EndEdit();
            return drAdd;
        }

        /// <summary>
        /// Runs the base edit end first, then defaults the return document party on every row that
        /// is not deleted.
        /// </summary>
        public override void EndEdit()
        {
            base.EndEdit();
            foreach (DataRow row in DataTable.Rows)
            {
                // Deleted rows are skipped because their current values cannot be read. No Trim is
                // applied here, so a space-only PR_DETAIL_ID still counts as set. For example
                // PR_DETAIL_ID "C01" with an empty REC_PR_DETAIL_ID gives "C01" in both fields,
                // while an existing "C02" is left unchanged.
                if (row.RowState != DataRowState.Deleted && row[FRA_POS_SO.REC_PR_DETAIL_ID].ToString() == string.Empty && row[FRA_POS_SO.PR_DETAIL_ID].ToString() != string.Empty)
                {
                    row[FRA_POS_SO.REC_PR_DETAIL_ID] = row[FRA_POS_SO.PR_DETAIL_ID];
                    row.EndEdit();
                }
            }
        }

        /// <summary>
        /// Runs the base rules, then checks each row that is not deleted and stops at the first
        /// failure with a GARRERIAException naming the message key, table and field, so later rows
        /// are not checked. Each lookup table named below must exist in the DataSet with a primary
        /// key for Rows.Find to work.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            foreach (DataRow row in DataTable.Rows)
            {
                // CURRENCY_ID is the only code here with no blank test, so an empty currency fails
                // unless the DM_CURRENCY table has a matching key.
                if (row.RowState != DataRowState.Deleted)
                {
                    //01 Check CURRENCY_ID
                    if (DataSet.Tables["DM_CURRENCY"].Rows.Find(row[FRA_POS_SO.CURRENCY_ID]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_CURRENCY_ID", TableName, FRA_POS_SO.CURRENCY_ID, 0);
                    }
                    // Warehouse and the codes that follow are optional: a value that is empty
                    // after Trim is accepted, and only a non-blank value missing from its lookup
                    // table is rejected.
                    if (row[FRA_POS_SO.WAREHOUSE_ID].ToString().Trim() != string.Empty && DataSet.Tables["DM_WAREHOUSE"].Rows.Find(row[FRA_POS_SO.WAREHOUSE_ID]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", TableName, FRA_POS_SO.WAREHOUSE_ID, 0);
                    }

                    if (row[FRA_POS_SO.MARKET_ID].ToString().Trim() != string.Empty && DataSet.Tables["DM_MARKET"].Rows.Find(row[FRA_POS_SO.MARKET_ID]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_MARKET_ID", TableName, FRA_POS_SO.MARKET_ID, 0);
                    }

                    if (row[FRA_POS_SO.ITEM_OP_ID].ToString().Trim() != string.Empty && DataSet.Tables["DM_ITEM_OP"].Rows.Find(row[FRA_POS_SO.ITEM_OP_ID]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_OP_ID", TableName, FRA_POS_SO.ITEM_OP_ID, 0);
                    }

                    if (row[FRA_POS_SO.ITEM_SOURCE_ID].ToString().Trim() != string.Empty && DataSet.Tables["DM_ITEM_SOURCE"].Rows.Find(row[FRA_POS_SO.ITEM_SOURCE_ID]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_SOURCE_ID", TableName, FRA_POS_SO.ITEM_SOURCE_ID, 0);
                    }

                    // Both party codes are validated through TableManager.IsValidID against
                    // DM_PR_DETAIL instead of through a table held in this DataSet.
                    if (row[FRA_POS_SO.PR_DETAIL_ID].ToString().Trim() != string.Empty && GARRERIAMain.TableManager.IsValidID(null, "DM_PR_DETAIL", FRA_DM_PR_DETAIL.PR_DETAIL_ID, row[FRA_POS_SO.PR_DETAIL_ID].ToString()) == false)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_ID", TableName, FRA_POS_SO.PR_DETAIL_ID, 0);
                    }
                    if (row[FRA_POS_SO.REC_PR_DETAIL_ID].ToString().Trim() != string.Empty && GARRERIAMain.TableManager.IsValidID(null, "DM_PR_DETAIL", FRA_DM_PR_DETAIL.PR_DETAIL_ID, row[FRA_POS_SO.REC_PR_DETAIL_ID].ToString()) == false)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_REC_PR_DETAIL_ID", TableName, FRA_POS_SO.REC_PR_DETAIL_ID, 0);
                    }

                    if (row[FRA_POS_SO.VAT_PURCHASE_ID].ToString().Trim() != string.Empty && DataSet.Tables["DM_VAT_PURCHASE"].Rows.Find(row[FRA_POS_SO.VAT_PURCHASE_ID]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_VAT_PURCHASE_ID", TableName, FRA_POS_SO.VAT_PURCHASE_ID, 0);
                    }

                    if (row[FRA_POS_SO.PAYMENT_METHOD_ID].ToString().Trim() != string.Empty && DataSet.Tables["DM_PAYMENT_METHOD"].Rows.Find(row[FRA_POS_SO.PAYMENT_METHOD_ID]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_PAYMENT_METHOD_ID", TableName, FRA_POS_SO.PAYMENT_METHOD_ID, 0);
                    }

                    if (row[FRA_POS_SO.PAYMENT_TERM_ID].ToString().Trim() != string.Empty && DataSet.Tables["DM_PAYMENT_TERM"].Rows.Find(row[FRA_POS_SO.PAYMENT_TERM_ID]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_PAYMENT_TERM_ID", TableName, FRA_POS_SO.PAYMENT_TERM_ID, 0);
                    }

                    // The Find runs before the multi-organization test, so DM_ORGANIZATION must be
                    // present even in single organization mode, yet a missing organization only
                    // fails when IsMultiOrganization is true.
                    if (DataSet.Tables["DM_ORGANIZATION"].Rows.Find(row[FRA_POS_SO.ORGANIZATION_ID]) == null && GARRERIAMain.IsMultiOrganization)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", TableName, FRA_POS_SO.ORGANIZATION_ID, 0);
                    }
                }
            }
        }
        #endregion
    }
}
