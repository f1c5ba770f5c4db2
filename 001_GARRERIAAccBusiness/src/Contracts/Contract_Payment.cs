/*
 * Manages payment records of contracts of one contract type, stored in CONTRACT_PAYMENT and read
 * together with each contract's ACCOUNT_ID and PR_DETAIL_ID. Setting ContractType reloads the
 * CONTRACT lookup for that type, and the type also filters the data queries and names the
 * permission function in SetRole. Every constructor then builds a separate Dm_Currency from a copy
 * of the currency lookup. AddNew fills currency, a date just before the first year, exchange rates
 * and organization. AmountOrigChanged and ExchangeRateChanged derive local and extra amounts for
 * the first row. CheckBusinessRules and DeleteInData keep every payment dated before
 * DayStartOfFirstYear.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Contracts
{
    public class Contract_Payment : ObjectBase
    {
        string mContractType;
        /// <summary>
        /// Currency helper object built by the constructors. It is backed either by a private copy
        /// of this DataSet's currency table or, when that table is absent, by its own instance.
        /// </summary>
        public Dm_Currency dm_currency;

        #region constructor and properties
        public Contract_Payment(GARRERIAMain ftsmain,string contracttype) : base(ftsmain, "Contract_Payment")
        {
            // The type is assigned before LoadData because the setter loads the CONTRACT lookup
            // and LoadData binds ContractType as its filter.
            IsOrganizationFilter = true;
            ContractType = contracttype;
            
            LoadData();
            LoadFields();
            // A DataTable can belong to only one DataSet, so the table is copied before being
            // added to ds3. The name lookup is case-insensitive when only one table matches, so it
            // also finds the DM_CURRENCY table loaded by LoadOtherDm.
            if (DataSet.Tables["dm_currency"] != null)
            {
                DataSet ds3 = new DataSet();
                DataTable dt3 = DataSet.Tables["dm_currency"].Copy();
                ds3.Tables.Add(dt3);
                dm_currency = new Dm_Currency(GARRERIAMain, ds3);
            }
            else
            {
                dm_currency = new Dm_Currency(GARRERIAMain);
            }

        }

        public Contract_Payment(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Contract_Payment")
        {
            IsOrganizationFilter = true;
            if (!isempty)
            {
                LoadData();
            }
            
            LoadFields();
            if (DataSet.Tables["dm_currency"] != null)
            {
                DataSet ds3 = new DataSet();
                DataTable dt3 = DataSet.Tables["dm_currency"].Copy();
                ds3.Tables.Add(dt3);
                dm_currency = new Dm_Currency(GARRERIAMain, ds3);
            }
            else
            {
                dm_currency = new Dm_Currency(GARRERIAMain);
            }

        }

        /// <summary>
        /// The extra flag is passed to the base class; when NoDanhmuc is set, LoadOtherDm loads no
        /// lookups and CheckBusinessRules skips all its row checks.
        /// </summary>
        public Contract_Payment(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Contract_Payment", nodanhmuc)
        {
            IsOrganizationFilter = true;
            if (!isempty)
            {
                LoadData();
            }
            
            LoadFields();
            if (DataSet.Tables["dm_currency"] != null)
            {
                DataSet ds3 = new DataSet();
                DataTable dt3 = DataSet.Tables["dm_currency"].Copy();
                ds3.Tables.Add(dt3);
                dm_currency = new Dm_Currency(GARRERIAMain, ds3);
            }
            else
            {
                dm_currency = new Dm_Currency(GARRERIAMain);
            }

        }

        public Contract_Payment(GARRERIAMain ftsmain, DataSet ds1)
            : base(ftsmain, ds1, "Contract_Payment")
        {
            IsOrganizationFilter = true;
            LoadFields();
            if (DataSet.Tables["dm_currency"] != null)
            {
                DataSet ds3 = new DataSet();
                DataTable dt3 = DataSet.Tables["dm_currency"].Copy();
                ds3.Tables.Add(dt3);
                dm_currency = new Dm_Currency(GARRERIAMain, ds3);
            }
            else
            {
                dm_currency = new Dm_Currency(GARRERIAMain);
            }
        }
        public string ContractType
        {
            get { return mContractType; }
            // Each assignment reloads the CONTRACT lookup right away, limited to contracts of the
            // new type, so the lookup and later queries use the same type.
            set
            {
                mContractType = value;
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "CONTRACT", "CONTRACT_NO,CONTRACT_NAME,ACCOUNT_ID,PR_DETAIL_ID", "CONTRACT_TYPE='" +
                    mContractType + "'");

            }
        }


        #endregion

        #region methods
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID_CONTRA", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE_EXTRA", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_EXTRA", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
            // These two columns come from the joined CONTRACT table, not from CONTRACT_PAYMENT.
            ExcludedFieldList = "ACCOUNT_ID,PR_DETAIL_ID";

        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1 AND IS_PARENT=0 AND IS_OOB=0");
                }
                if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
                {
                    // The 0=1 filter loads the DM_PR_DETAIL columns with no rows.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "0=1");
                }
                if (DataSet.Tables.IndexOf("SYS_TRAN") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_NAME", "ACTIVE=1 AND TRAN_CLASS <> 'SYSTEM'");
                }
                if (DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
                }

                // Loaded only if absent; the ContractType setter normally loads this table
                // already.
                if (DataSet.Tables.IndexOf("CONTRACT") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "CONTRACT", "CONTRACT_NO,CONTRACT_NAME,ACCOUNT_ID,PR_DETAIL_ID", "CONTRACT_TYPE='" +
                        mContractType + "'");
                }
                if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                {
                    // DM_ORGANIZATION must be present for CheckBusinessRules, which calls
                    // Rows.Find on it in multi-organization mode.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "1=1");
                }
            }

        }

        /// <summary>
        /// Unlike LoadOtherDm, reloads every lookup regardless of NoDanhmuc or whether it is
        /// already loaded, except DM_PR_DETAIL.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1 AND IS_PARENT=0 AND IS_OOB=0");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_NAME", "ACTIVE=1 AND TRAN_CLASS <> 'SYSTEM'");

            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "CONTRACT", "CONTRACT_NO,CONTRACT_NAME,ACCOUNT_ID,PR_DETAIL_ID", "CONTRACT_TYPE='" +
                        mContractType + "'");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");

        }

        public override void SetRole()
        {
            // With no contract type, no function is assigned, so any GARRERIAFunction set
            // elsewhere is kept. Otherwise the name is the upper-cased table name, an underscore
            // and the type.
            if (mContractType != null && mContractType != string.Empty)
            {
                GARRERIAFunction = new GARRERIAFunction(TableName.ToUpper() + "_" + mContractType, "ACC",
                    true, true, true, true, false);
            }
        }

        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            // With foreign currency on, a currency already present on the new row is kept and only
            // a blank one defaults to MainCurrency; with it off, MainCurrency is always forced.
            if (GARRERIAMain.UseForeignCurrency)
            {
                if (row["CURRENCY_ID"].ToString().Trim().Length == 0)
                {
                    row["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
                }
            }
            else
            {
                row["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
            }
            // The date is set to one day before the first year's start; for example, a start of
            // the 1st of a month gives the last day of the previous month. That date passes the
            // rule in CheckBusinessRules, which rejects dates on or after the start.
            row["TRAN_DATE"] = GARRERIAMain.DayStartOfFirstYear.AddDays(-1);
            // Currency and date are set first because both rate lookups read them from the row.
            row["exchange_rate"] = Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, row["currency_ID"].ToString(), (DateTime)row["tran_date"]);
            row["EXCHANGE_RATE_EXTRA"] = Dm_Exchange_Rate_Extra.GetExchangeRateExtra(GARRERIAMain, (DateTime)row["tran_date"]);
            row["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
            row.EndEdit();
            return row;
        }

        public override void LoadData()
        {
            string sql = "select CONTRACT_PAYMENT.*,ACCOUNT_ID,PR_DETAIL_ID from " +
                " CONTRACT_PAYMENT, CONTRACT where CONTRACT.CONTRACT_NO=CONTRACT_PAYMENT.CONTRACT_NO AND CONTRACT.CONTRACT_TYPE=" +
                GARRERIAMain.BuildParameterName("CONTRACT_TYPE") + " order by TRAN_DATE,TRAN_NO";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "CONTRACT_TYPE", DbType.String, this.ContractType ?? string.Empty);
            LoadDataByCommand(dbCommand);
        }

        public override void LoadEmptyData()
        {
            string sql = "select CONTRACT_PAYMENT.*,ACCOUNT_ID,PR_DETAIL_ID from " +
                " CONTRACT_PAYMENT, CONTRACT where CONTRACT.CONTRACT_NO=CONTRACT_PAYMENT.CONTRACT_NO AND 1=0";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(dbCommand);
        }

        #endregion


        #region ExchangeRate
        public object GetExchangeRate()
        {

            // Reads only the first row; when the table is empty or that row is deleted, the rate
            // defaults to 1.
            if ((DataTable.Rows.Count > 0) && (DataTable.Rows[0].RowState != DataRowState.Deleted))
            {
                string currencyid = DataTable.Rows[0]["CURRENCY_ID"].ToString();
                DateTime trandate = (DateTime)DataTable.Rows[0]["TRAN_DATE"];

                return Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, currencyid, trandate);
            }
            else
            {
                return 1;
            }
        }


        /// <summary>
        /// Acts only on row 0. AMOUNT is computed first from AMOUNT_ORIG and EXCHANGE_RATE because
        /// AMOUNT_EXTRA is then derived from that new AMOUNT together with the currency and
        /// EXCHANGE_RATE_EXTRA.
        /// </summary>
        public void AmountOrigChanged()
        {
            if (IsValidRow(0))
            {
                DataRow row = DataTable.Rows[0];
                row["AMOUNT"] = Functions.GetAmount(GARRERIAMain, row["AMOUNT_ORIG"], Convert.ToDecimal(row["EXCHANGE_RATE"]));
                row["AMOUNT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, row["CURRENCY_ID"].ToString(), row["AMOUNT_ORIG"], row["AMOUNT"], (decimal)row["EXCHANGE_RATE_EXTRA"]);
            }
        }
        /// <summary>
        /// Performs the same recalculation as AmountOrigChanged, since a new rate changes AMOUNT
        /// and, through it, AMOUNT_EXTRA.
        /// </summary>
        public void ExchangeRateChanged()
        {
            if (IsValidRow(0))
            {
                DataRow row = DataTable.Rows[0];
                row["AMOUNT"] = Functions.GetAmount(GARRERIAMain, row["AMOUNT_ORIG"], Convert.ToDecimal(row["EXCHANGE_RATE"]));
                row["AMOUNT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, row["CURRENCY_ID"].ToString(), row["AMOUNT_ORIG"], row["AMOUNT"], (decimal)row["EXCHANGE_RATE_EXTRA"]);
            }
        }

        #endregion

        #region BusinessRules

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            if (!NoDanhmuc)
            {
                foreach (DataRow r in DataTable.Rows)
                {
                    if (IsValidRow(r))
                    {
                        // Only added and modified rows are checked; unchanged rows pass without
                        // validation.
                        if ((r.RowState == DataRowState.Added) || (r.RowState == DataRowState.Modified))
                        {
                            // For the main currency the original amount is overwritten with the
                            // local AMOUNT, so AMOUNT is the figure that counts for such rows.
                            if (r["CURRENCY_ID"].ToString() == GARRERIAMain.MainCurrency)
                            {
                                r["AMOUNT_ORIG"] = r["AMOUNT"];
                                r.EndEdit();
                            }
                            // The organization check runs only in multi-organization mode and uses
                            // the DM_ORGANIZATION lookup.
                            if ((DataSet.Tables["DM_ORGANIZATION"].Rows.Find(r["ORGANIZATION_ID"]) == null) && GARRERIAMain.IsMultiOrganization)
                            {
                                throw new GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", TableName, "ORGANIZATION_ID", 0);
                            }
                            // Throws when TRAN_DATE falls on or after DayStartOfFirstYear. With a
                            // start day D, a payment dated D minus one day passes and one dated D
                            // fails.
                            if (DateTime.Compare(GARRERIAMain.DayStartOfFirstYear, (DateTime)r["TRAN_DATE"]) <= 0)
                            {
                                throw new GARRERIAException("MSG_CONTRACT_PAYMENT_BEFORE_START_YEAR", "TRAN_DATE", 0);
                            }
                        }
                    }
                }
            }

        }
        #endregion

        #region Custom Functions

        public override void LoadDataByID(object idvalue)
        {
            // Same query as LoadData with an extra filter on the id column. IdField is used both
            // as the column name in the SQL and as the parameter name.
            string sql = "select CONTRACT_PAYMENT.*,ACCOUNT_ID,PR_DETAIL_ID from " +
                " CONTRACT_PAYMENT, CONTRACT where CONTRACT.CONTRACT_NO=CONTRACT_PAYMENT.CONTRACT_NO AND CONTRACT.CONTRACT_TYPE=" +
                GARRERIAMain.BuildParameterName("CONTRACT_TYPE") + " and " + IdField + " = " + GARRERIAMain.BuildParameterName(IdField) + " order by TRAN_DATE,TRAN_NO";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "CONTRACT_TYPE", DbType.String, this.ContractType ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, IdField, IdFieldType, idvalue);
            LoadDataByCommand(dbCommand);
        }

        public override void DeleteInData(object id)
        {
            // Rows.Find needs a primary key, so PR_KEY is set as the key only for this lookup.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["PR_KEY"] };
            DataRow foundrw = DataTable.Rows.Find(id);
            if (foundrw != null)
            {
                // A row dated on or after DayStartOfFirstYear cannot be deleted. An id not found
                // locally skips this check and goes straight to the base delete.
                if (DateTime.Compare(GARRERIAMain.DayStartOfFirstYear, (DateTime)foundrw["TRAN_DATE"]) <= 0)
                {
                    // The key is cleared on the throwing path as well as the normal one, so the
                    // table never keeps the temporary primary key.
                    DataTable.PrimaryKey = null;
                    throw new GARRERIAException("MSG_NOT_DELETE_CONTRACT_PAYMENT_AF_START_YEAR");
                }
            }
            DataTable.PrimaryKey = null;
            base.DeleteInData(id);

        }

        #endregion
    }
}
