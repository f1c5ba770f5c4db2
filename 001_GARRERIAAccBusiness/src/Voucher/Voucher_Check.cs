/*
 * Manages the cheque rows attached to a voucher, derives their converted amounts, and links or
 * unlinks them to a clearing record. LoadFields sets up the column list that the base class works
 * with. LoadData returns an empty set unless clearing mode is on and a detail ID is given. In that
 * mode it first reads cheques already linked to Fr_key, and if there are none it reads uncleared
 * cheques that match the detail ID and the debit or credit account. Callers must set Fr_key, the
 * rates, Is_Clear, Debit_Credit, AccountID and PrDetailId before LoadData, AddNew, DataChanged or
 * EndEdit, since those methods read them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Voucher
{
    [Serializable]
    public class Voucher_Check : ObjectBase
    {
        /// <summary>
        /// Parent key: AddNew writes it to FR_KEY, LoadData looks it up in FR_KEY_CLEARING, and
        /// EndEdit stamps it into FR_KEY_CLEARING on ticked rows.
        /// </summary>
        private Guid mFr_key = Guid.Empty;
        /// <summary>
        /// Rate that DataChanged passes to Functions.GetAmount to turn AMOUNT_ORIG into AMOUNT; it
        /// defaults to 1.
        /// </summary>
        private decimal mExchangeRate = 1;
        /// <summary>
        /// Rate that DataChanged passes to Functions.GetAmountExtra to derive AMOUNT_EXTRA; it
        /// defaults to 1.
        /// </summary>
        private decimal mExchangeRateExtra = 1;
        /// <summary>
        /// Clearing mode: when false, LoadData loads an empty set and EndEdit leaves
        /// FR_KEY_CLEARING as it is.
        /// </summary>
        private bool mIs_Clear = false;
        /// <summary>
        /// If this equals DebitCredit.DEB, the fallback query in LoadData matches against the
        /// detail's debit account; any other value uses the credit account.
        /// </summary>
        private string mDebit_Credit = DebitCredit.DEB;
        private string mAccountID = string.Empty;
        /// <summary>
        /// Matched against either PR_DETAIL_ID_DEBIT or PR_DETAIL_ID_CREDIT of a voucher detail; an
        /// empty value makes LoadData load an empty set.
        /// </summary>
        private string mPrDetailID = String.Empty;

        /// <summary>
        /// Khởi tạo
        /// </summary>
        public Voucher_Check(GARRERIAMain ftsmain)
            : base(ftsmain, "Voucher_Check")
        {
            // Builds the column list at construction, so it is ready before any load, add or save.
            this.LoadFields();
        }

        public Guid Fr_key
        {
            get { return mFr_key; }
            set { mFr_key = value; }
        }

        public decimal ExchangeRate
        {
            get { return mExchangeRate; }
            set { mExchangeRate = value; }
        }

        public decimal ExchangeRateExtra
        {
            get { return mExchangeRateExtra; }
            set { mExchangeRateExtra = value; }
        }

        public bool Is_Clear
        {
            get { return mIs_Clear; }
            set { mIs_Clear = value; }
        }

        public string Debit_Credit
        {
            get { return mDebit_Credit; }
            set { mDebit_Credit = value; }
        }

        public string AccountID
        {
            get { return mAccountID; }
            set { mAccountID = value; }
        }

        public string PrDetailId
        {
            get { return mPrDetailID; }
            set { mPrDetailID = value; }
        }

        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", DbType.Guid, false));
            // FR_KEY is matched against VOUCHER_DETAIL.PR_KEY in LoadData, while FR_KEY_CLEARING
            // links the cheque to a clearing record; Guid.Empty here means the cheque is unlinked.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY_CLEARING", DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CHECK_NO", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CHECK_DATE", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BANK_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BANK_BRANCH", DbType.String, false));
            // AMOUNT_ORIG is the entered amount; DataChanged derives AMOUNT and AMOUNT_EXTRA from
            // it.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_EXTRA", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENTS", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_CLEAR", DbType.Boolean, false));
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // Counts only rows that are not deleted, so the index in the exception is the row's
            // position among live rows; if row 0 is deleted and row 1 has a blank CHECK_NO, index
            // 0 is reported.
            int rowError = 0;
            
            foreach (DataRow iRow in this.DataTable.Rows)
            {
                if (iRow.RowState != DataRowState.Deleted)
                {
                    // DBNull gives an empty string and Trim catches whitespace, so both fail the
                    // check. The first failure throws, so later fields and rows are not checked.
                    if (iRow["CHECK_NO"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_CHECK_NO", this.TableName, "CHECK_NO", rowError);
                    }

                    if (iRow["BANK_NAME"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_BANK_NAME", this.TableName, "BANK_NAME", rowError);
                    }

                    if (iRow["BANK_BRANCH"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_BANK_BRANCH", this.TableName, "BANK_BRANCH", rowError);
                    }

                    rowError++;
                }
            }
        }

        public void DataChanged(DataRow row)
        {
            // Rows that fail IsValidRow are left untouched.
            if (this.IsValidRow(row))
            {
                // Commits pending edits before the amounts are derived; the second EndEdit commits
                // the derived values.
                row.EndEdit();

                // AMOUNT must be set first, because AMOUNT_EXTRA is computed from it together with
                // AMOUNT_ORIG and the main currency.
                row["AMOUNT"] = Functions.GetAmount(GARRERIAMain, row["AMOUNT_ORIG"], this.ExchangeRate);                
                row["AMOUNT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, GARRERIAMain.MainCurrency, row["AMOUNT_ORIG"], row["AMOUNT"], this.ExchangeRateExtra);

                row.EndEdit();
            }
        }

        public override void LoadData()
        {
            // Outside clearing mode no existing cheques are offered.
            if (!Is_Clear)
            {
                this.LoadEmptyData();

                return;
            }

            if (PrDetailId == string.Empty)
            {
                this.LoadEmptyData();

                return;
            }

            string sql;
            DbCommand cmd;

            // First pass: reads cheques already linked to this clearing record, for example when a
            // saved clearing is opened again.
            sql = "SELECT * FROM VOUCHER_CHECK WHERE FR_KEY_CLEARING=" + GARRERIAMain.BuildParameterName("FR_KEY_CLEARING");
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY_CLEARING", DbType.Guid, this.Fr_key);

            this.LoadDataByCommand(cmd);

            // Runs only if the first pass found nothing. It loads uncleared cheques (IS_CLEAR=0)
            // whose owning voucher detail has PrDetailId as its debit or credit detail ID and
            // whose ACCOUNT_ID equals that detail's debit account.
            if (this.DataTable.Rows.Count == 0)
            {
                if (mDebit_Credit == DebitCredit.DEB)
                {
                    sql = "SELECT * FROM VOUCHER_CHECK" +
                          " WHERE IS_CLEAR=0 AND EXISTS(SELECT 'TREU' FROM VOUCHER,VOUCHER_DETAIL WHERE VOUCHER.PR_KEY=VOUCHER_DETAIL.FR_KEY"+
                          " AND VOUCHER_DETAIL.PR_KEY=VOUCHER_CHECK.FR_KEY AND (VOUCHER_DETAIL.PR_DETAIL_ID_DEBIT=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID_DEBIT") + " OR VOUCHER_DETAIL.PR_DETAIL_ID_CREDIT=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID_CREDIT") + ")"+
                          " AND VOUCHER_CHECK.ACCOUNT_ID=VOUCHER_DETAIL.ACCOUNT_ID_DEBIT)";

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                    // The SQL names each parameter once, so the same detail ID is bound twice.
                    GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID_DEBIT", DbType.String, mPrDetailID);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID_CREDIT", DbType.String, mPrDetailID);

                    this.LoadDataByCommand(cmd);
                }
                else
                {
                    // Same lookup as the debit branch, but ACCOUNT_ID is matched against the
                    // detail's credit account.
                    sql = "SELECT * FROM VOUCHER_CHECK" +
                          " WHERE IS_CLEAR=0 AND EXISTS(SELECT 'TREU' FROM VOUCHER,VOUCHER_DETAIL WHERE VOUCHER.PR_KEY=VOUCHER_DETAIL.FR_KEY" +
                          " AND VOUCHER_DETAIL.PR_KEY=VOUCHER_CHECK.FR_KEY AND (VOUCHER_DETAIL.PR_DETAIL_ID_DEBIT=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID_DEBIT") + " OR VOUCHER_DETAIL.PR_DETAIL_ID_CREDIT=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID_CREDIT") + ")" +
                          " AND VOUCHER_CHECK.ACCOUNT_ID=VOUCHER_DETAIL.ACCOUNT_ID_CREDIT)";

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                    GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID_DEBIT", DbType.String, mPrDetailID);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID_CREDIT", DbType.String, mPrDetailID);

                    this.LoadDataByCommand(cmd);
                }
            }
        }

        public override DataRow AddNew()
        {
            DataRow iRow = base.AddNew();

            // New rows take the parent key and account and start unlinked, with FR_KEY_CLEARING
            // set to Guid.Empty.
            iRow["FR_KEY"] = mFr_key;
            iRow["FR_KEY_CLEARING"] = Guid.Empty;
            iRow["ACCOUNT_ID"] = mAccountID;

            iRow.EndEdit();

            return iRow;
        }

        public override void EndEdit()
        {
            // Base edits are committed first; the clearing links are then brought in line with
            // each row's IS_CLEAR flag.
            base.EndEdit();

            if (Is_Clear)
            {
                foreach (DataRow row in this.DataTable.Rows)
                {
                    if (this.IsValidRow(row))
                    {
                        // A ticked row whose FR_KEY_CLEARING is not yet Fr_key gets linked. A
                        // ticked row that is already linked matches neither branch and is not
                        // written.
                        if (((short)row["IS_CLEAR"] == 1) && ((Guid)row["FR_KEY_CLEARING"] != Fr_key))
                        {
                            row["FR_KEY_CLEARING"] = Fr_key;

                            row.EndEdit();
                        }
                        else if ((short)row["IS_CLEAR"] != 1)
                        {
                            // Unticked rows are reset to Guid.Empty only when a link exists, so
                            // rows that are already unlinked are not written.
                            if ((Guid)row["FR_KEY_CLEARING"] != Guid.Empty)
                            {
                                row["FR_KEY_CLEARING"] = Guid.Empty;

                                row.EndEdit();
                            }
                        }
                    }
                }
            }
        }
    }
}
