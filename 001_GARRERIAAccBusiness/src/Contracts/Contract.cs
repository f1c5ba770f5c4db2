/*
 * Defines contract type and status codes and builds localized combobox lists for them. Also
 * defines a Contract business object over the CONTRACT table that works with one contract type at
 * a time. The type given at construction filters LoadData, fills CONTRACT_TYPE in AddNew and picks
 * the function key in SetRole. LoadOtherDm and RefreshDm put DM_ lookup tables into the shared
 * DataSet. CheckBusinessRules then uses those tables to validate account, currency and
 * organization ids, and copies AMOUNT_ORIG into AMOUNT for rows in the main currency.
 */
#region

using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

#endregion

namespace GARRERIA.AccBusiness.Contracts
{
    /// <summary>
    /// Contract type codes; AddNew writes the constructor's type into CONTRACT_TYPE and LoadData
    /// filters on it.
    /// </summary>
    public static class ContractType
    {
        public static string LOAN = "LOAN";
        public static string LEND = "LEND";
        public static string SALE = "SALE";
        public static string PURCHASE = "PURCHASE";
        /// <summary>
        /// Builds combobox items in a fixed order, each pairing a code with the text localized
        /// under "CONTRACT_TYPE_" plus that code, e.g. LOAN is shown with the text for
        /// CONTRACT_TYPE_LOAN.
        /// </summary>
        public static List<ItemCombobox> GetContractTypeList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(LOAN, ftsmain.MsgManager.Localize("CONTRACT_TYPE_" + LOAN)),
                new ItemCombobox(LEND, ftsmain.MsgManager.Localize("CONTRACT_TYPE_" + LEND)),
                new ItemCombobox(SALE, ftsmain.MsgManager.Localize("CONTRACT_TYPE_" + SALE)),
                new ItemCombobox(PURCHASE, ftsmain.MsgManager.Localize("CONTRACT_TYPE_" + PURCHASE)),
            };
        }        
    }

    /// <summary>
    /// Contract status codes; AddNew starts every new contract at OPEN.
    /// </summary>
    public static class ContractStatus
    {
        public static string OPEN = "OPEN";
        public static string COMPLETED = "COMPLETED";
        public static string EXPIRED = "EXPIRED";
        public static string INACTIVE = "INACTIVE";
        /// <summary>
        /// Follows the same pattern as the type list, with localization keys prefixed
        /// "CONTRACT_STATUS_".
        /// </summary>
        public static List<ItemCombobox> GetContractStatusList(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(OPEN, ftsmain.MsgManager.Localize("CONTRACT_STATUS_" + OPEN)),
                new ItemCombobox(COMPLETED, ftsmain.MsgManager.Localize("CONTRACT_STATUS_" + COMPLETED)),
                new ItemCombobox(EXPIRED, ftsmain.MsgManager.Localize("CONTRACT_STATUS_" + EXPIRED)),
                new ItemCombobox(INACTIVE, ftsmain.MsgManager.Localize("CONTRACT_STATUS_" + INACTIVE))
            };
        }        
    }
    
    public class Contract : ObjectBase
    {
        private string mContractType;

        /// <summary>
        /// The type is set before LoadData because the query filters on it; LoadFields runs after
        /// the rows are loaded.
        /// </summary>
        public Contract(GARRERIAMain ftsmain, string contracttype) : base(ftsmain, "Contract")
        {
            IsOrganizationFilter = true;
            ContractType = contracttype;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Leaves ContractType null, so a non-empty load queries for CONTRACT_TYPE equal to an
        /// empty string and SetRole assigns no function; isempty true skips loading rows entirely.
        /// </summary>
        public Contract(GARRERIAMain ftsmain,bool isempty) : base(ftsmain, "Contract")
        {
            IsOrganizationFilter = true;
            if (!isempty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet that already holds the data, so no query runs here.
        /// </summary>
        public Contract(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Contract")
        {
            IsOrganizationFilter = true;            
            LoadFields();
        }


        public string ContractType
        {
            get { return mContractType; }
            set { mContractType = value; }
        }

        /// <summary>
        /// CONTRACT_NO is the only field passed the extra true argument; the amount columns and
        /// OVERDUE_RATE are typed as DbType.Currency.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_NO", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_NAME", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_DATE", DbType.Date),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALID_DATE", DbType.Date),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPIRE_DATE", DbType.Date),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_TYPE", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_TERM_ID", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG", DbType.Currency),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_EXTRA", DbType.Currency),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVERDUE_RATE", DbType.Currency),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String)
            };
        }

        /// <summary>
        /// Each lookup table is added only if the DataSet lacks it, so a DataSet shared with other
        /// objects is not reloaded. DM_PR_DETAIL uses filter 0=1, which gives its columns but no
        /// rows. Accounts are limited to active, non-parent entries with IS_OOB=0.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME",
                    "ACTIVE=1 AND IS_PARENT=0 AND IS_OOB=0");
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "0=1");
            if (DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION",
                    "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            if (DataSet.Tables.IndexOf("DM_PAYMENT_TERM") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PAYMENT_TERM",
                    "PAYMENT_TERM_ID,PAYMENT_TERM_NAME", "ACTIVE=1");

        }

        /// <summary>
        /// Reloads four lookups unconditionally with the same filters as LoadOtherDm; DM_PR_DETAIL
        /// is not among them.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME",
                    "ACTIVE=1 AND IS_PARENT=0 AND IS_OOB=0");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PAYMENT_TERM", "PAYMENT_TERM_ID,PAYMENT_TERM_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
        }

        /// <summary>
        /// Builds the function key from the upper-cased table name and the type, e.g. TableName
        /// Contract with type SALE gives CONTRACT_SALE; with no type GARRERIAFunction is left as it
        /// was.
        /// </summary>
        public override void SetRole()
        {
            if (mContractType != null && mContractType != string.Empty)
                GARRERIAFunction = new GARRERIAFunction(TableName.ToUpper() + "_" + mContractType, "ACC", true, true, true, true, false);
        }

        /// <summary>
        /// Defaults are applied after the base row exists: currency, the constructor's type, OPEN
        /// status and the user's organization.
        /// </summary>
        public override DataRow AddNew()
        {
            var fRow = base.AddNew();
            // With foreign currency enabled, a currency already on the row is kept and only a
            // blank one gets the main currency; otherwise the main currency is always forced.
            if (GARRERIAMain.UseForeignCurrency)
            {
                if (fRow["CURRENCY_ID"].ToString().Trim().Length == 0)
                    fRow["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
            }
            else
                fRow["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
            fRow["CONTRACT_TYPE"] = mContractType;
            fRow["STATUS"] = ContractStatus.OPEN;
            fRow["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
            // Commits the edits on the row before it is returned.
            fRow.EndEdit();
            return fRow;
        }

        public override void LoadData()
        {
            var sSql = "select * from  CONTRACT where CONTRACT_TYPE=@CONTRACT_TYPE order by CONTRACT_NO";
            var fCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            // A null type is sent as an empty string, so only rows with exactly that type are
            // returned, ordered by CONTRACT_NO.
            GARRERIAMain.DbMain.AddInParameter(fCmd, "@CONTRACT_TYPE", DbType.String, mContractType ?? string.Empty);
            LoadDataByCommand(fCmd);
        }

        /// <summary>
        /// Validates every non-deleted row and throws on the first failure, so later rows go
        /// unchecked. The Rows.Find lookups need DM_ACCOUNT, DM_CURRENCY and DM_ORGANIZATION to be
        /// in the DataSet with primary keys, as LoadOtherDm adds them; a missing table is returned
        /// as null and the lookup fails.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            foreach (DataRow fRow in DataTable.Rows)
            {
                if (fRow.RowState != DataRowState.Deleted)
                {

                    // PR_DETAIL_ID is checked only for being non-empty, since DM_PR_DETAIL is
                    // loaded without rows.
                    if (fRow["PR_DETAIL_ID"].ToString() == string.Empty)
                        throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_ID", TableName, "PR_DETAIL_ID", 0);

                    if (DataSet.Tables["DM_ACCOUNT"].Rows.Find(fRow["ACCOUNT_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_ACCOUNT_ID", TableName, "ACCOUNT_ID", 0);

                    if (DataSet.Tables["DM_CURRENCY"].Rows.Find(fRow["CURRENCY_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_CURRENCY_ID", TableName, "CURRENCY_ID", 0);

                    if (fRow["CONTRACT_NO"].ToString() == string.Empty)
                        throw new GARRERIAException(null, "MSG_CONTRACT_NO", TableName, "CONTRACT_NO", 0);

                    // An unknown organization is an error only when multi-organization is on.
                    if (DataSet.Tables["DM_ORGANIZATION"].Rows.Find(fRow["ORGANIZATION_ID"]) == null && GARRERIAMain.IsMultiOrganization)
                        throw new GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", TableName, "ORGANIZATION_ID", 0);

                    // For added or modified rows in the main currency, AMOUNT is overwritten with
                    // AMOUNT_ORIG; e.g. AMOUNT_ORIG 1500 in the main currency saves AMOUNT 1500,
                    // while foreign-currency rows keep their own AMOUNT.
                    if (fRow.RowState == DataRowState.Added || fRow.RowState == DataRowState.Modified)
                    {
                        if (fRow["CURRENCY_ID"].ToString() == GARRERIAMain.MainCurrency)
                        {
                            fRow["AMOUNT"] = fRow["AMOUNT_ORIG"];
                            fRow.EndEdit();
                        }
                    }
                }
            }
        }
        public void DataChanged(string fieldname)
        {

        }

    }
}
