/*
 * Manages the VAT invoice lines in VAT_TRANSACTION that hang off a parent voucher: each row holds
 * one original transaction's invoice number, date, partner, accounts, tax code and amounts. Rows
 * are loaded either for a report period (SetDataPeriod, then LoadData) or for one parent voucher
 * (LoadDataWithParentTran). The parent-voucher path also keeps the voucher's manager, so AddNew
 * can prefill new rows from its header and from its amount and VAT rows. CheckBusinessRules checks
 * organization rights, lookup ids and a six-month invoice-date window before saving. Lookup tables
 * are either copied in by a constructor or loaded into the shared DataSet by LoadOtherDm, and the
 * RemoveAll overloads delete by parent key, logging each deletion to DATA_LOG under multi-site
 * logging.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.AccBusiness.Voucher;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Global.Classes;
using GARRERIA.Global.Interface;
using GARRERIA.ShareBusiness.Acc;
using ClassInfo = GARRERIA.Global.Classes.ClassInfo;
using DataState = GARRERIA.Global.Classes.DataState;
using FieldInfo = GARRERIA.Base.Systems.FieldInfo;
using IHead = GARRERIA.Global.Interface.IHead;
using Registrator = GARRERIA.Global.Classes.Registrator;

#endregion



namespace GARRERIA.AccBusiness.Vat
{
    /// <summary>
    /// Business object over the VAT_TRANSACTION table. TranId and Debit_Credit should be set before
    /// LoadData, AddNew or SetRole, since each of them reads those values.
    /// </summary>
    public sealed class Vat_Transaction : ObjectBase
    {
        /// <summary>
        /// Parent voucher manager, null until LoadDataWithParentTran sets it. While it is null,
        /// AddNew fills only tran_id, organization and debit/credit. Its first object supplies the
        /// parent's key, number, date and partner.
        /// </summary>
        private GARRERIA.Base.Classes.ManagerBase mManagerBase;
        /// <summary>
        /// Period whose DayStart and DayEnd bound TRAN_DATE_ORIG in LoadData. LoadData dereferences
        /// it, so SetDataPeriod must run first.
        /// </summary>
        private ReportPeriod mDataPeriod;
        /// <summary>
        /// Side given to new rows; AddNew copies it into DEBIT_CREDIT. When it is DEB, AddNew takes
        /// ACCOUNT_ID from the VAT row's debit account and the contra account from its credit
        /// account; otherwise the two are swapped.
        /// </summary>
        private string mDebitCredit = DebitCredit.DEB;
        #region Instance Attributes

        /// <summary>
        /// Voucher type id. It filters tran_id in LoadData and LoadDataWithParentTran, is copied
        /// into new rows by AddNew, and forms the role key in SetRole.
        /// </summary>
        private string mTranId = string.Empty;
        #endregion


        /// <summary>
        /// Sets up only the field list; data and lookup tables come from later LoadData or
        /// LoadDataWithParentTran calls.
        /// </summary>
        public Vat_Transaction(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "VAT_TRANSACTION")
        {
            LoadFields();
        }

        /// <summary>
        /// Variant for callers that already hold the lookup tables. When nodanhmuc is true, each
        /// non-null table is copied into this object's DataSet, and LoadOtherDm and RefreshDm skip
        /// loading while NoDanhmuc is set. A table passed as null is therefore simply absent.
        /// </summary>
        public Vat_Transaction(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc, DataTable dmorganzation, DataTable dmaccount, DataTable dmprdetail, DataTable dmvattax, DataTable dmvatpurchase)
            : base(ftsmain, "VAT_TRANSACTION", nodanhmuc)
        {
            LoadFields();
            if (nodanhmuc)
            {
                if (dmorganzation != null)
                {
                    // Copy leaves the caller's table untouched and can join this DataSet, since a
                    // DataTable belongs to at most one DataSet. The copy keeps its TableName, and
                    // lookups such as DataSet.Tables["DM_ACCOUNT"] find it by that name.
                    DataSet.Tables.Add(dmorganzation.Copy());
                }
                if (dmaccount != null)
                {
                    DataSet.Tables.Add(dmaccount.Copy());
                }
                if (dmprdetail != null)
                {
                    DataSet.Tables.Add(dmprdetail.Copy());
                }
                if (dmvatpurchase != null)
                {
                    DataSet.Tables.Add(dmvatpurchase.Copy());
                }
                if (dmvattax != null)
                {
                    DataSet.Tables.Add(dmvattax.Copy());
                }
            }
        }

        /// <summary>
        /// Variant that works inside an existing DataSet ds1. Here LoadEmptyData runs before
        /// LoadFields, unlike the other constructors.
        /// </summary>
        public Vat_Transaction(GARRERIAMain ftsmain, DataSet ds1, bool isempty)
            : base(ftsmain, ds1, "VAT_TRANSACTION")
        {
            LoadEmptyData();
            LoadFields();
        }

        /// <summary>
        /// Stores the period by reference; nothing is read from it until LoadData builds its query.
        /// </summary>
        public void SetDataPeriod(ReportPeriod dataperiod)
        {
            mDataPeriod = dataperiod;
        }
        #region Properties
        public string Debit_Credit
        {
            get
            {
                return mDebitCredit;
            }
            set
            {
                mDebitCredit = value;
            }
        }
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

        #region Methods

        /// <summary>
        ///     Hàm định nghĩa lại danh sách đối tượng
        /// </summary>
        public override void LoadFields()
        {
            // A new list is built on each call, so calling LoadFields again replaces the 30 field
            // definitions below rather than appending to them.
            FieldCollection = new List<FieldInfo>();

            // PR_KEY is the only field registered with the extra true argument. The Guid and Date
            // types matter: CheckBusinessRules casts TRAN_DATE_ORIG and VAT_TRAN_DATE to DateTime.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_ORIG", DbType.Guid));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_DETAIL_ORIG", DbType.Guid));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID_ORIG", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO_ORIG", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE_ORIG", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEMPLATE_SERIE", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_NO", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_SERIE", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_DATE", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_PURCHASE_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEBIT_CREDIT", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID_CONTRA", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAX_OFFICE_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_NAME", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESS", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAX_FILE_NUMBER", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_NAME", DbType.String));
            // AMOUNT_ITEM and AMOUNT are Currency because AddNew and VatTaxRateChanged cast them
            // straight to decimal. VAT_TAX_RATE is Int32 and is passed through Convert.ToDecimal
            // instead.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ITEM", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_RATE", DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRACKING_URL", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRACKING_CODE", DbType.String));
        }

        #region [ CheckBusinessRules ]
        ///<summary>
        /// Kiểm tra tính đúng đắn của dữ liệu
        ///</summary>
        public override void CheckBusinessRules()
        {
            // Base rules run first; an exception there stops the VAT checks below.
            base.CheckBusinessRules();

            // Row index reported in each GARRERIAException. It counts only Added and Modified
            // rows, so if the first row is unchanged and the second was added, the second is
            // reported as index 0.
            int i = 0;

            foreach (DataRow row in DataTable.Rows)
            {
                //Kiem tra don vi co thuoc phan cap quan ly cua don vi nguoi dung dang nhap hay khong
                if (GARRERIAMain.UserInfo.OrganizationID != string.Empty && GARRERIAMain.IsMultiOrganization)
                {
                    // A new row's current ORGANIZATION_ID must equal the user's organization or be
                    // a dependent child of it in DM_ORGANIZATION.
                    if (row.RowState == DataRowState.Added)
                    {
                        string organizationid = row["ORGANIZATION_ID"].ToString();
                        if (organizationid != GARRERIAMain.UserInfo.OrganizationID && !Dm_Organization.IsDependentChild(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"], organizationid, GARRERIAMain.UserInfo.OrganizationID))
                        {
                            throw new GARRERIAException("MSG_NOT_ALLOW_UPDATE_OTHER_ORGANIZATION");
                        }
                    }
                    // An edit must be allowed for both the new and the original organization, so a
                    // row cannot be moved into or out of a unit outside the user's scope.
                    if (row.RowState == DataRowState.Modified)
                    {
                        string newroganizationid = row["ORGANIZATION_ID"].ToString();
                        string oldroganizationid = row["ORGANIZATION_ID", DataRowVersion.Original].ToString();
                        if ((newroganizationid != GARRERIAMain.UserInfo.OrganizationID && !Dm_Organization.IsDependentChild(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"], newroganizationid, GARRERIAMain.UserInfo.OrganizationID)) || (oldroganizationid != GARRERIAMain.UserInfo.OrganizationID && !Dm_Organization.IsDependentChild(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"], oldroganizationid, GARRERIAMain.UserInfo.OrganizationID)))
                        {
                            throw new GARRERIAException("MSG_NOT_ALLOW_UPDATE_OTHER_ORGANIZATION");
                        }
                    }
                    // Deleted rows expose only their Original version, so that version is read
                    // here; reading the current version of a deleted row throws.
                    if (row.RowState == DataRowState.Deleted)
                    {
                        string oldroganizationid = row["ORGANIZATION_ID", DataRowVersion.Original].ToString();
                        if (oldroganizationid != GARRERIAMain.UserInfo.OrganizationID && !Dm_Organization.IsDependentChild(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"], oldroganizationid, GARRERIAMain.UserInfo.OrganizationID))
                        {
                            throw new GARRERIAException("MSG_NOT_ALLOW_UPDATE_OTHER_ORGANIZATION");
                        }
                    }
                }

                //Kiem tra nhanh cho cac dong du lieu
                if (row.RowState == DataRowState.Modified || row.RowState == DataRowState.Added)
                {
                    // A blank or whitespace-only side is rejected. The purchase-type check below
                    // relies on this value.
                    if (row["debit_credit"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_VAT_DEBIT_CREDIT", TableName, "DEBIT_CREDIT", i);
                    }
                    string accountid = row["account_id"].ToString();
                    // An empty account is allowed. A non-empty one must pass IsValidAccount
                    // against DM_ACCOUNT, which LoadOtherDm fills with active accounts that have
                    // IS_PARENT=0.
                    if (accountid != string.Empty && !Dm_Account.IsValidAccount(GARRERIAMain, DataSet.Tables["DM_ACCOUNT"], accountid))
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_VAT_ACCOUNT_ID", TableName, "ACCOUNT_ID", i);
                    }
                    // Partner id is optional. This check passes null instead of a local table,
                    // while the DM_PR_DETAIL table in the DataSet is loaded with the filter 0=1
                    // and holds no rows.
                    if (row["pr_detail_id"].ToString().Length != 0 && !GARRERIAMain.TableManager.IsValidID(null, "dm_pr_detail", string.Empty, row["pr_detail_id"].ToString()))
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_ID", TableName, "PR_DETAIL_ID", i);
                    }
                    // No code in this class loads dm_tax_office, so the table argument is null
                    // unless a caller added that table.
                    if (row["tax_office_id"].ToString().Length != 0 && !GARRERIAMain.TableManager.IsValidID(DataSet.Tables["dm_tax_office"], "dm_tax_office", string.Empty, row["tax_office_id"].ToString()))
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_TAX_OFFICE_ID", TableName, "tax_office_id", i);
                    }
                    // A partner name is required even when PR_DETAIL_ID is empty.
                    if (row["pr_detail_name"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_NAME", TableName, "PR_DETAIL_NAME", i);
                    }
                    // Only debit-side rows need a valid purchase type from DM_VAT_PURCHASE. Other
                    // sides skip this check even when VAT_PURCHASE_ID is blank.
                    if (row["DEBIT_CREDIT"].ToString() == DebitCredit.DEB && !GARRERIAMain.TableManager.IsValidID(DataSet.Tables["DM_VAT_PURCHASE"], "DM_VAT_PURCHASE", string.Empty, row["VAT_PURCHASE_ID"].ToString()))
                    {
                        throw new GARRERIAException(null, "VAT_PURCHASE_ID", TableName, "VAT_PURCHASE_ID", i);
                    }
                    if (row["VAT_TRAN_NO"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_VAT_TRAN_NO", TableName, "VAT_TRAN_NO", i);
                    }
                    // Unlike the account and partner ids, VAT_TAX_ID has no emptiness guard, so an
                    // empty id goes to IsValidID as it is, for every side.
                    if (!GARRERIAMain.TableManager.IsValidID(DataSet.Tables["DM_VAT_TAX"], "DM_VAT_TAX", string.Empty, row["VAT_TAX_ID"].ToString()))
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_VAT_TAX_ID", TableName, "VAT_TAX_ID", i);
                    }

                    //Ngay chung tu hoa don khong qua 6 thang
                    if ((DateTime)row["VAT_TRAN_DATE"] <= ((DateTime)row["TRAN_DATE_ORIG"]).AddMonths(-6))
                    {
                        // Rejects an invoice dated on or before the day exactly six months before
                        // TRAN_DATE_ORIG. If the original is dated the 15th, an invoice on the
                        // 16th six months earlier passes but the 15th fails. Later dates have no
                        // upper bound, and either cast throws on DBNull.
                        throw new GARRERIAException(null, "MSG_INVALID_VAT_TRAN_DATE_OVER_6_MONTHS", TableName, "VAT_TRAN_DATE", i);
                    }
                    // Advanced only after a row passes every check above.
                    i += 1;
                }
            }
        }
        #endregion [ CheckBusinessRules ]

        /// <summary>
        /// Meant for when a row's tax rate changes. It recomputes only AMOUNT, leaving VAT_TAX_ID
        /// and AMOUNT_ITEM as they are.
        /// </summary>
        public void VatTaxRateChanged(DataRow row)
        {
            // VAT amount = item amount * rate / 100, rounded to whole units. Example: 1,234,567 at
            // rate 10 gives 123,456.7, stored as 123,457. The item amount must hold a non-null
            // decimal and the rate a non-null number; DBNull throws.
            row["amount"] = Functions.Round((decimal)row["amount_item"] * Convert.ToDecimal(row["vat_tax_rate"]) / 100, 0);
        }


        #region [ LoadOtherDm ]
        /// <summary>
        /// Loads each lookup only when the DataSet has no table of that name. Tables copied in by
        /// the constructor or loaded earlier are kept, and nothing loads while NoDanhmuc is set.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
                {
                    // The filter 0=1 brings the columns but no rows, giving the table its shape
                    // without partner data.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,CONTACT_PERSON,ADDRESS,TAX_FILE_NUMBER", "0=1");
                }
                if (DataSet.Tables.IndexOf("DM_VAT_PURCHASE") < 0)
                {
                    // 1=1 loads every purchase type, active or not, while the other lookups keep
                    // only ACTIVE=1 rows.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_PURCHASE", "VAT_PURCHASE_ID,VAT_PURCHASE_NAME", "1=1");
                }
                if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
                {
                    // DM_ITEM is loaded with all its columns through LoadTableByFilter, not with a
                    // localized column list.
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ITEM", "ACTIVE=1");
                }
                if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
                {
                    // Only active accounts with IS_PARENT=0 are loaded; IsValidAccount in
                    // CheckBusinessRules receives this table.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID", "ACTIVE=1 AND IS_PARENT=0");
                }
                if (DataSet.Tables.IndexOf("DM_VAT_TAX") < 0)
                {
                    // The VAT_TAX_RATE values here are what GetVatTaxID matches derived rates
                    // against, and what AddNew copies into new rows.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE", "ACTIVE=1");
                }
                if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                {
                    // Gives CheckBusinessRules the table it passes to
                    // Dm_Organization.IsDependentChild.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
                }
            }
        }
        #endregion

        #region [ RefreshDm ]
        /// <summary>
        /// Reloads five lookups unconditionally, whether or not they already exist, unless
        /// NoDanhmuc is set.
        /// </summary>
        public override void RefreshDm()
        {
            if (!NoDanhmuc)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_PURCHASE", "VAT_PURCHASE_ID,VAT_PURCHASE_NAME", "1=1");
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ITEM", "ACTIVE=1");
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID", "ACTIVE=1 AND IS_PARENT=0");
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE", "ACTIVE=1");
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }
        }
        #endregion

        #region [ AddNew ]
        public override DataRow AddNew()
        {
            // The base creates the row, and later assignments win: the user's organization set
            // next is overwritten by the parent's when a manager is present.
            DataRow newrow = base.AddNew();

            newrow["tran_id"] = TranId;
            newrow["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;

            newrow["debit_credit"] = Debit_Credit;
            // mManagerBase is set only by LoadDataWithParentTran. ObjectList[0] is the parent
            // header, and its first row supplies the original id, number, date, key and partner.
            if (mManagerBase != null)
            {
                newrow["tran_id_orig"] = mManagerBase.ObjectList[0].GetFirstRowValue("tran_id");
                newrow["tran_no_orig"] = mManagerBase.ObjectList[0].GetFirstRowValue("tran_no");
                newrow["tran_date_orig"] = mManagerBase.ObjectList[0].GetFirstRowValue("tran_date");

                newrow["pr_key_orig"] = mManagerBase.ObjectList[0].GetFirstRowValue("pr_key");
                newrow["organization_id"] = mManagerBase.ObjectList[0].GetFirstRowValue("organization_id");

                newrow["PR_DETAIL_ID"] = mManagerBase.ObjectList[0].GetFirstRowValue("PR_DETAIL_ID");
                // Copies name, address and tax number from the partner catalogue. When the partner
                // is not found, these columns keep their defaults.
                DataRow row = GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", newrow["PR_DETAIL_ID"].ToString());
                if (row != null)
                {
                    newrow["PR_DETAIL_NAME"] = row["PR_DETAIL_NAME"];
                    newrow["ADDRESS"] = row["ADDRESS"];
                    newrow["TAX_FILE_NUMBER"] = row["TAX_FILE_NUMBER"];
                }

                // Amount and VAT rows come only from a VoucherManager. Any other manager type
                // leaves the amounts, accounts and tax code unset.
                VoucherManager vouchermanager = mManagerBase as VoucherManager;
                if (vouchermanager != null)
                {
                    DataRow amountRow = vouchermanager.GetAmountRow();
                    DataRow vatRow = vouchermanager.GetVatRow();
                    if (amountRow != null)
                    {
                        // The net item amount comes from the voucher's amount row, the VAT amount
                        // from its VAT row.
                        newrow["AMOUNT_ITEM"] = amountRow["AMOUNT"];
                    }
                    if (vatRow != null)
                    {
                        newrow["AMOUNT"] = vatRow["AMOUNT"];

                        // A debit row records the VAT line's debit account as its own and the
                        // credit account as contra; a credit row swaps them.
                        if (Debit_Credit == DebitCredit.DEB)
                        {
                            newrow["ACCOUNT_ID"] = vatRow["ACCOUNT_ID_DEBIT"];
                            newrow["ACCOUNT_ID_CONTRA"] = vatRow["ACCOUNT_ID_CREDIT"];
                        }
                        else
                        {
                            newrow["ACCOUNT_ID"] = vatRow["ACCOUNT_ID_CREDIT"];
                            newrow["ACCOUNT_ID_CONTRA"] = vatRow["ACCOUNT_ID_DEBIT"];
                        }
                        // The tax office is copied only when a VAT row exists.
                        newrow["TAX_OFFICE_ID"] = vatRow["TAX_OFFICE_ID"];
                    }

                    // The cast needs AMOUNT to hold a decimal and throws on DBNull. A zero VAT
                    // amount selects the catalogue code whose rate is zero.
                    if ((decimal)newrow["AMOUNT"] == decimal.Zero)
                    {
                        DataRow taxrow = GetVatTaxID(decimal.Zero);
                        if (taxrow != null)
                        {
                            newrow["VAT_TAX_ID"] = taxrow["VAT_TAX_ID"];
                            newrow["VAT_TAX_RATE"] = taxrow["VAT_TAX_RATE"];
                        }
                    }
                    else if ((decimal)newrow["AMOUNT_ITEM"] != decimal.Zero)
                    {
                        // The rate is inferred as VAT times 100 divided by the item amount,
                        // rounded to a whole percent. For example, 10,000 on 100,000 gives 10, and
                        // 4,950 on 99,000 gives 5. If no DM_VAT_TAX row has that rate, the tax
                        // code stays unset; the item-amount guard above avoids division by zero.
                        DataRow taxrow = GetVatTaxID(Functions.Round((decimal)newrow["AMOUNT"] * 100 / (decimal)newrow["AMOUNT_ITEM"], 0));
                        if (taxrow != null)
                        {
                            newrow["VAT_TAX_ID"] = taxrow["VAT_TAX_ID"];
                            newrow["VAT_TAX_RATE"] = taxrow["VAT_TAX_RATE"];
                        }
                    }
                }
            }
            // Ends the edit so the prefilled values are committed before callers change the row.
            newrow.EndEdit();
            return newrow;
        }
        #endregion



        /// <summary>
        /// Scans DM_VAT_TAX in table order and returns the first row whose rate equals vattaxrate
        /// as a decimal, or null. If two codes share a rate, the first wins. A missing table is
        /// first loaded with all columns of its active rows.
        /// </summary>
        private DataRow GetVatTaxID(decimal vattaxrate)
        {
            if (DataSet.Tables["DM_VAT_TAX"] == null)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_VAT_TAX", "ACTIVE=1");
            }
            foreach (DataRow row in DataSet.Tables["DM_VAT_TAX"].Rows)
            {
                if (Convert.ToDecimal(row["VAT_TAX_RATE"]) == vattaxrate)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// Stores mb for AddNew, then replaces this table's rows with one parent voucher's: rows
        /// matching this TranId, the parent's TranId and the parent header's pr_key. mb.ObjectList
        /// must hold at least one object.
        /// </summary>
        public void LoadDataWithParentTran(ManagerBase mb)
        {
            mManagerBase = mb;
            string strsql = "select * from " + TableNameOrig + " where tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and tran_id_orig=" + GARRERIAMain.BuildParameterName("tran_id_orig") + " and pr_key_orig=" + GARRERIAMain.BuildParameterName("pr_key_orig");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, TranId);
            GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id_orig", DbType.String, mb.TranId);
            GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key_orig", IdFieldType, mManagerBase.ObjectList[0].GetFirstRowValue("pr_key"));
            if (DataTable != null)
            {
                // Clearing first keeps rows from an earlier parent from mixing with the new ones.
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // Lookups are loaded after the data, and only the missing ones.
            LoadOtherDm();
        }

        /// <summary>
        /// AddNew runs first to prefill defaults, then each listed column is overwritten from
        /// vatobject, including Pr_Key and Debit_Credit. Columns not listed here, such as tran_id,
        /// ORGANIZATION_ID and TAX_OFFICE_ID, keep the values AddNew gave them.
        /// </summary>
        public void Add(VATObject vatobject)
        {
            DataRow newrow = AddNew();
            newrow["Pr_Key"] = vatobject.Pr_Key;
            newrow["Pr_Key_Orig"] = vatobject.Pr_Key_Orig;
            newrow["Pr_Key_Detail_Orig"] = vatobject.Pr_Key_Detail_Orig;
            newrow["Tran_Id_Orig"] = vatobject.Tran_Id_Orig;
            newrow["Tran_Date_Orig"] = vatobject.Tran_Date_Orig;
            newrow["Tran_No_Orig"] = vatobject.Tran_No_Orig;
            newrow["Vat_Tran_Serie"] = vatobject.Vat_Tran_Serie;
            newrow["Vat_Tran_Date"] = vatobject.Vat_Tran_Date;
            newrow["Vat_Tran_No"] = vatobject.Vat_Tran_No;
            newrow["Vat_Tracking_Url"] = vatobject.Vat_Tracking_Url;
            newrow["Vat_Tracking_Code"] = vatobject.Vat_Tracking_Code;
            newrow["Template_Serie"] = vatobject.Template_Serie;
            newrow["Vat_Purchase_Id"] = vatobject.Vat_Purchase_Id;
            newrow["Account_ID"] = vatobject.Account_ID;
            newrow["Account_ID_Contra"] = vatobject.Account_ID_Contra;
            newrow["Pr_Detail_ID"] = vatobject.Pr_Detail_ID;
            newrow["Pr_Detail_Name"] = vatobject.Pr_Detail_Name;
            newrow["Address"] = vatobject.Address;
            newrow["Tax_File_Number"] = vatobject.Tax_File_Number;
            newrow["Vat_Tax_Id"] = vatobject.Vat_Tax_Id;
            newrow["Vat_Tax_Rate"] = vatobject.Vat_Tax_Rate;
            newrow["Item_ID"] = vatobject.Item_ID;
            newrow["Item_Name"] = vatobject.Item_Name;
            newrow["Amount_Item"] = vatobject.Amount_Item;
            newrow["Amount"] = vatobject.Amount;
            newrow["Comments"] = vatobject.Comments;
            newrow["Debit_Credit"] = vatobject.Debit_Credit;
            // A second EndEdit commits the overwritten values.
            newrow.EndEdit();
        }
        /// <summary>
        ///  Xoa du lieu vat_transaction theo tran_id_orig va pr_key_orig
        /// </summary>
        public void RemoveAll(string tran_id, object pr_key, DbTransaction tran)
        {
            // Deletes every VAT row whose tran_id_orig and pr_key_orig match, inside tran. With
            // data logging on, multi-site mode and a bound VAT_TRANSACTION, it first prepares one
            // delete record per affected row for DATA_LOG.
            string strsql;
            DbCommand cmd;
            if (IsDataLog)
            {
                if (GARRERIAMain.IsMultiSite)
                {
                    // The log needs the keys of the rows about to go, so this select has to run
                    // before the delete below.
                    if (GARRERIAMain.CommunicateManager.IsBoundField("VAT_TRANSACTION"))
                    {
                        //Truong hop xoa het
                        strsql = "select PR_KEY from vat_transaction where tran_id_orig=" + GARRERIAMain.BuildParameterName("tran_id_orig") + " and pr_key_orig=" + GARRERIAMain.BuildParameterName("pr_key_orig");
                        DbCommand cmdobjectvalue = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                        GARRERIAMain.DbMain.AddInParameter(cmdobjectvalue, "tran_id_orig", DbType.String, tran_id);
                        GARRERIAMain.DbMain.AddInParameter(cmdobjectvalue, "pr_key_orig", DbType.Guid, pr_key);

                        //Tao cac dong du lieu cua DATA_LOG
                        DataTable objecttablevalue;
                        // With a transaction, the select runs inside it and so also sees rows that
                        // transaction has written but not committed.
                        if (tran != null)
                        {
                            objecttablevalue = GARRERIAMain.DbMain.LoadDataTable(cmdobjectvalue, "VAT_TRANSACTION", tran);
                        }
                        else
                        {
                            objecttablevalue = GARRERIAMain.DbMain.LoadDataTable(cmdobjectvalue, "VAT_TRANSACTION");
                        }
                        // Entries from an earlier call are discarded, so only this deletion's rows
                        // are inserted.
                        mDataLog.Clear();
                        foreach (DataRow row in objecttablevalue.Rows)
                        {
                            // A fresh instance of the class registered for VAT_TRANSACTION carries
                            // only the delete state and the key. ToXml and then Zip turn it into
                            // the OBJECT_VALUE payload.
                            object valueobject = Activator.CreateInstance(((ClassInfo)Registrator.Hash["VAT_TRANSACTION"]).Type);
                            bool isupdate = false;
                            // Without IsRequiredField, no log row is written for that key.
                            if (GARRERIAMain.CommunicateManager.IsRequiredField("VAT_TRANSACTION"))
                            {
                                isupdate = true;
                                ((IHead)valueobject).DataState = DataState.Delete;
                                ((IHead)valueobject).IdValue = row["PR_KEY"];
                            }
                            if (isupdate)
                            {
                                DataRow newrowlog = mDataLog.NewRow();
                                newrowlog["TABLE_NAME"] = "VAT_TRANSACTION";
                                newrowlog["LOG_TIME"] = DateTime.Now;
                                newrowlog["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(valueobject));
                                newrowlog["IS_UPLOAD"] = 0;
                                newrowlog["USER_ID"] = GARRERIAMain.UserInfo.UserID.ToUpper();
                                // Child sites leave IS_DOWNLOAD empty. Otherwise one character per
                                // workstation is written, 0 under IsNameField and 1 otherwise, so
                                // NUMBER_WORKSTATION of 3 gives 000 or 111.
                                if (GARRERIAMain.IsChildSite)
                                {
                                    newrowlog["IS_DOWNLOAD"] = string.Empty;
                                }
                                else
                                {
                                    string downloadstatus = string.Empty;
                                    // Convert.ToInt32 throws if the system variable is not
                                    // numeric; zero or a negative count gives an empty status.
                                    int workstationcount = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                                    if (GARRERIAMain.CommunicateManager.IsNameField("VAT_TRANSACTION"))
                                    {
                                        for (int i = 0; i < workstationcount; i++)
                                        {
                                            downloadstatus = downloadstatus + 0;
                                        }
                                    }
                                    else
                                    {
                                        for (int i = 0; i < workstationcount; i++)
                                        {
                                            downloadstatus = downloadstatus + 1;
                                        }
                                    }
                                    newrowlog["IS_DOWNLOAD"] = downloadstatus;
                                }
                                newrowlog.EndEdit();
                                mDataLog.Rows.Add(newrowlog);
                            }
                        }
                    }
                }
            }

            strsql = "delete from vat_transaction where tran_id_orig=" + GARRERIAMain.BuildParameterName("tran_id_orig") + " and pr_key_orig=" + GARRERIAMain.BuildParameterName("pr_key_orig");
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id_orig", DbType.String, tran_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key_orig", DbType.Guid, pr_key);
            // The delete runs in tran, so it and the DATA_LOG insert below commit or roll back
            // together.
            GARRERIAMain.DbMain.ExecuteNonQuery(cmd, tran);
            if (mDataLog != null)
            {
                // Inserts the collected rows as new DATA_LOG records in the same transaction; an
                // empty log inserts nothing.
                GARRERIAMain.DbMain.UpdateTable(mDataLog, GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
            }
        }
        /// <summary>
        ///  Xoa du lieu vat_transaction theo COMMENTS, tran_id_orig va pr_key_orig
        /// </summary>
        public void RemoveAll(string tran_id, object pr_key, string comment,DbTransaction tran)
        {
            // Same flow as the two-key delete, but the logged select and the delete both also
            // require COMMENTS to equal comment. Other VAT rows of the same parent are kept.
            string strsql;
            DbCommand cmd;
            if (IsDataLog)
            {
                if (GARRERIAMain.IsMultiSite)
                {
                    if (GARRERIAMain.CommunicateManager.IsBoundField("VAT_TRANSACTION"))
                    {
                        //Truong hop xoa het
                        strsql = "select PR_KEY from vat_transaction where COMMENTS = " + GARRERIAMain.BuildParameterName("comments") + " AND tran_id_orig=" + GARRERIAMain.BuildParameterName("tran_id_orig") + " and pr_key_orig=" + GARRERIAMain.BuildParameterName("pr_key_orig");
                        DbCommand cmdobjectvalue = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                        GARRERIAMain.DbMain.AddInParameter(cmdobjectvalue, "comments", DbType.String, comment);
                        GARRERIAMain.DbMain.AddInParameter(cmdobjectvalue, "tran_id_orig", DbType.String, tran_id);
                        GARRERIAMain.DbMain.AddInParameter(cmdobjectvalue, "pr_key_orig", DbType.Guid, pr_key);

                        //Tao cac dong du lieu cua DATA_LOG
                        DataTable objecttablevalue;
                        // With a transaction, the select runs inside it, as in the two-key delete.
                        if (tran != null)
                        {
                            objecttablevalue = GARRERIAMain.DbMain.LoadDataTable(cmdobjectvalue, "VAT_TRANSACTION", tran);
                        }
                        else
                        {
                            objecttablevalue = GARRERIAMain.DbMain.LoadDataTable(cmdobjectvalue, "VAT_TRANSACTION");
                        }
                        // Cleared per call so earlier entries are not inserted again.
                        mDataLog.Clear();
                        foreach (DataRow row in objecttablevalue.Rows)
                        {
                            object valueobject = Activator.CreateInstance(((ClassInfo)Registrator.Hash["VAT_TRANSACTION"]).Type);
                            bool isupdate = false;
                            // Only under IsRequiredField is a delete record logged for the key.
                            if (GARRERIAMain.CommunicateManager.IsRequiredField("VAT_TRANSACTION"))
                            {
                                isupdate = true;
                                ((IHead)valueobject).DataState = DataState.Delete;
                                ((IHead)valueobject).IdValue = row["PR_KEY"];
                            }
                            if (isupdate)
                            {
                                DataRow newrowlog = mDataLog.NewRow();
                                newrowlog["TABLE_NAME"] = "VAT_TRANSACTION";
                                newrowlog["LOG_TIME"] = DateTime.Now;
                                newrowlog["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(valueobject));
                                newrowlog["IS_UPLOAD"] = 0;
                                newrowlog["USER_ID"] = GARRERIAMain.UserInfo.UserID.ToUpper();
                                if (GARRERIAMain.IsChildSite)
                                {
                                    newrowlog["IS_DOWNLOAD"] = string.Empty;
                                }
                                else
                                {
                                    string downloadstatus = string.Empty;
                                    // The status string has one character per workstation, all 0
                                    // or all 1, as in the two-key delete.
                                    int workstationcount = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                                    if (GARRERIAMain.CommunicateManager.IsNameField("VAT_TRANSACTION"))
                                    {
                                        for (int i = 0; i < workstationcount; i++)
                                        {
                                            downloadstatus = downloadstatus + 0;
                                        }
                                    }
                                    else
                                    {
                                        for (int i = 0; i < workstationcount; i++)
                                        {
                                            downloadstatus = downloadstatus + 1;
                                        }
                                    }
                                    newrowlog["IS_DOWNLOAD"] = downloadstatus;
                                }
                                newrowlog.EndEdit();
                                mDataLog.Rows.Add(newrowlog);
                            }
                        }
                    }
                }
            }

            // Only rows with exactly this COMMENTS value and the two parent keys are removed.
            strsql = "delete from vat_transaction where COMMENTS = " + GARRERIAMain.BuildParameterName("comments") + " AND tran_id_orig=" + GARRERIAMain.BuildParameterName("tran_id_orig") + " and pr_key_orig=" + GARRERIAMain.BuildParameterName("pr_key_orig");
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "comments", DbType.String, comment);
            GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id_orig", DbType.String, tran_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key_orig", DbType.Guid, pr_key);
            // The delete and the DATA_LOG insert share tran.
            GARRERIAMain.DbMain.ExecuteNonQuery(cmd, tran);
            if (mDataLog != null)
            {
                GARRERIAMain.DbMain.UpdateTable(mDataLog, GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
            }
        }
        /// <summary>
        ///  Xoa du lieu vat_transaction theo tran_id_orig va pr_key_orig
        /// </summary>
        public void RemoveAll(string tran_id, object pr_key)
        {
            // Variant without a transaction: the select, the delete and the DATA_LOG insert are
            // separate database calls.
            string strsql;
            DbCommand cmd;
            if (IsDataLog)
            {
                if (GARRERIAMain.IsMultiSite)
                {
                    if (GARRERIAMain.CommunicateManager.IsBoundField("VAT_TRANSACTION"))
                    {
                        //Truong hop xoa het
                        strsql = "select PR_KEY from vat_transaction where tran_id_orig=" + GARRERIAMain.BuildParameterName("tran_id_orig") + " and pr_key_orig=" + GARRERIAMain.BuildParameterName("pr_key_orig");
                        DbCommand cmdobjectvalue = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                        GARRERIAMain.DbMain.AddInParameter(cmdobjectvalue, "tran_id_orig", DbType.String, tran_id);
                        GARRERIAMain.DbMain.AddInParameter(cmdobjectvalue, "pr_key_orig", DbType.Guid, pr_key);

                        //Tao cac dong du lieu cua DATA_LOG
                        DataTable objecttablevalue = GARRERIAMain.DbMain.LoadDataTable(cmdobjectvalue, "VAT_TRANSACTION");
                        // Earlier log entries are dropped before this deletion's rows are
                        // collected.
                        mDataLog.Clear();
                        foreach (DataRow row in objecttablevalue.Rows)
                        {
                            object valueobject = Activator.CreateInstance(((ClassInfo)Registrator.Hash["VAT_TRANSACTION"]).Type);
                            bool isupdate = false;
                            if (GARRERIAMain.CommunicateManager.IsRequiredField("VAT_TRANSACTION"))
                            {
                                isupdate = true;
                                ((IHead)valueobject).DataState = DataState.Delete;
                                ((IHead)valueobject).IdValue = row["PR_KEY"];
                            }
                            if (isupdate)
                            {
                                DataRow newrowlog = mDataLog.NewRow();
                                newrowlog["TABLE_NAME"] = "VAT_TRANSACTION";
                                newrowlog["LOG_TIME"] = DateTime.Now;
                                newrowlog["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(valueobject));
                                newrowlog["IS_UPLOAD"] = 0;
                                newrowlog["USER_ID"] = GARRERIAMain.UserInfo.UserID.ToUpper();
                                if (GARRERIAMain.IsChildSite)
                                {
                                    newrowlog["IS_DOWNLOAD"] = string.Empty;
                                }
                                else
                                {
                                    string downloadstatus = string.Empty;
                                    // One character per workstation; a count of zero leaves the
                                    // status empty.
                                    int workstationcount = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                                    if (GARRERIAMain.CommunicateManager.IsNameField("VAT_TRANSACTION"))
                                    {
                                        for (int i = 0; i < workstationcount; i++)
                                        {
                                            downloadstatus = downloadstatus + 0;
                                        }
                                    }
                                    else
                                    {
                                        for (int i = 0; i < workstationcount; i++)
                                        {
                                            downloadstatus = downloadstatus + 1;
                                        }
                                    }
                                    newrowlog["IS_DOWNLOAD"] = downloadstatus;
                                }
                                newrowlog.EndEdit();
                                mDataLog.Rows.Add(newrowlog);
                            }
                        }
                    }
                }
            }

            strsql = "delete from vat_transaction where tran_id_orig=" + GARRERIAMain.BuildParameterName("tran_id_orig") + " and pr_key_orig=" + GARRERIAMain.BuildParameterName("pr_key_orig");
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id_orig", DbType.String, tran_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key_orig", DbType.Guid, pr_key);
            // Runs the delete outside any transaction.
            GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
            if (mDataLog != null)
            {
                // Passes UpdateBehavior.Standard where the other overloads pass tran.
                GARRERIAMain.DbMain.UpdateTable(mDataLog, GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, UpdateBehavior.Standard);
            }
        }

        /// <summary>
        /// Loads the rows of this TranId whose original date lies in the period, both ends
        /// inclusive; SetDataPeriod must have run first.
        /// </summary>
        public override void LoadData()
        {
            // Period bounds are written into the SQL as literals by Functions.ParseDate, while
            // tran_id is a bound parameter.
            string strsqlcommands = "select * from " + TableNameOrig + " where tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and tran_date_orig >= " + Functions.ParseDate(mDataPeriod.DayStart) + " and tran_date_orig <= " + Functions.ParseDate(mDataPeriod.DayEnd);
            if (GARRERIAMain.UserInfo.OrganizationID != string.Empty && GARRERIAMain.IsMultiOrganization)
            {
                // Users tied to an organization in multi-organization mode see only the rows
                // GetOrganizationFilter admits.
                strsqlcommands = strsqlcommands + " AND " + GetOrganizationFilter();
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsqlcommands);
            GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, TranId);
            LoadDataByCommand(cmd);
        }

        /// <summary>
        /// With an empty TranId, the existing GARRERIAFunction is left unchanged.
        /// </summary>
        public override void SetRole()
        {
            if (mTranId != string.Empty)
            {
                // Rights are keyed by TRAN_ followed by the voucher type id, under ACC.
                GARRERIAFunction = new GARRERIAFunction("TRAN_" + mTranId, "ACC", true, true, true, true, false);
            }
        }

        /// <summary>
        /// Returns the FILE_NAME of the SYS_TRAN_UPLOAD row whose FR_KEY equals pr_key, or an empty
        /// string when there is no row or the value is NULL. If several rows match, ExecuteScalar
        /// returns the first column of the first row.
        /// </summary>
        public string GetFile(Guid pr_key)
        {
            string strcm = "select FILE_NAME from SYS_TRAN_UPLOAD WHERE FR_KEY='" + pr_key + "' ";
            DbCommand cm = GARRERIAMain.DbMain.GetSqlStringCommand(strcm);
            object objreturn = GARRERIAMain.DbMain.ExecuteScalar(cm);
            if (objreturn != null && objreturn != DBNull.Value)
            {
                return objreturn.ToString();
            }
            return string.Empty;
        }
        #endregion
    }
}
