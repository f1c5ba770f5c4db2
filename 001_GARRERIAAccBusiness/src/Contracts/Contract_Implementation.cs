/*
 * Loads, edits and validates contract implementation records of one contract type, each joined to
 * its CONTRACT row to pick up ACCOUNT_ID and PR_DETAIL_ID. The constructors fill the shared
 * DataSet with rows and field definitions, then give a copy of its currency table to a separate
 * Dm_Currency object. The editing methods work on the first row of DataTable. Changing the
 * original unit price, the original amount or the exchange rate recomputes the dependent local and
 * extra amounts in a fixed order. Saving and deleting are limited to records dated before
 * DayStartOfFirstYear, and new rows are dated one day before it so they pass that check.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness.Acc;
namespace GARRERIA.AccBusiness.Contracts
{
    public class Contract_Implementation : ObjectBase
    {
        /// <summary>
        /// Holds the contract type that filters the loaded rows, the CONTRACT lookup and the role
        /// name. It stays null when a constructor without a contracttype argument is used.
        /// </summary>
        private string mContractType;
        public Dm_Currency dm_currency;
        /// <summary>
        /// ContractType is assigned before LoadData because its setter loads the CONTRACT lookup
        /// and LoadData passes the type as the query parameter.
        /// </summary>
        public Contract_Implementation(GARRERIAMain ftsmain, string contracttype)
            : base(ftsmain, "Contract_Implementation")
        {
            IsOrganizationFilter = true;
            this.ContractType = contracttype;
            LoadData();
            LoadFields();

            DataSet ds1 = new DataSet();
            // Copy is needed because a DataTable already in one DataSet cannot be added to
            // another, and it gives Dm_Currency rows separate from this DataSet. The table must
            // already be present here. The constructors taking nodanhmuc or a DataSet check for it
            // and fall back to Dm_Currency(GARRERIAMain).
            DataTable dt = DataSet.Tables["dm_currency"].Copy();
            ds1.Tables.Add(dt);
            dm_currency = new Dm_Currency(GARRERIAMain, ds1);
        }
        /// <summary>
        /// With isempty true no rows are read and ContractType stays null. A later LoadData call
        /// would then query with a null type unless ContractType is assigned first.
        /// </summary>
        public Contract_Implementation(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Contract_Implementation")
        {
            IsOrganizationFilter = true;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();

            DataSet ds1 = new DataSet();
            DataTable dt = DataSet.Tables["dm_currency"].Copy();
            ds1.Tables.Add(dt);

            dm_currency = new Dm_Currency(GARRERIAMain, ds1);
        }
        /// <summary>
        /// nodanhmuc goes to the base class. When NoDanhmuc ends up true, LoadOtherDm loads no
        /// lookups and CheckBusinessRules skips its row checks, so the currency table may be absent
        /// here.
        /// </summary>
        public Contract_Implementation(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Contract_Implementation", nodanhmuc)
        {
            IsOrganizationFilter = true;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();

            if (DataSet.Tables["dm_currency"] != null)
            {
                DataSet ds1 = new DataSet();
                DataTable dt = DataSet.Tables["dm_currency"].Copy();
                ds1.Tables.Add(dt);
                dm_currency = new Dm_Currency(GARRERIAMain, ds1);
            }
            else dm_currency = new Dm_Currency(GARRERIAMain);
        }
        /// <summary>
        /// This constructor wraps a caller-supplied DataSet and calls neither LoadData nor the
        /// ContractType setter. It only sets up field definitions and the currency helper.
        /// </summary>
        public Contract_Implementation(GARRERIAMain ftsmain, DataSet ds1)
            : base(ftsmain, ds1, "Contract_Implementation")
        {
            IsOrganizationFilter = true;
            LoadFields();
            if (DataSet.Tables["dm_currency"] != null)
            {
                DataSet ds = new DataSet();
                DataTable dt = DataSet.Tables["dm_currency"].Copy();
                ds.Tables.Add(dt);
                dm_currency = new Dm_Currency(GARRERIAMain, ds);
            }
            else dm_currency = new Dm_Currency(GARRERIAMain);
        }
        public string ContractType
        {
            get { return mContractType; }
            // Each assignment reloads the CONTRACT lookup with the new type filter, so the
            // contract choices match the current type. Implementation rows that are already loaded
            // are not reloaded.
            set { mContractType = value; GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "CONTRACT", "CONTRACT_NO,CONTRACT_NAME,ACCOUNT_ID,PR_DETAIL_ID", ContractTypeFilter()); }
        }
        private string ContractTypeFilter()
        {
            // The filter is built as text, so single quotes are doubled to keep the value a
            // literal. For example, type A'B gives CONTRACT_TYPE='A''B', and a null type is
            // treated as empty.
            return "CONTRACT_TYPE='" + (mContractType ?? string.Empty).Replace("'", "''") + "'";
        }
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_NO", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID_CONTRA", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE_EXTRA", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE_ORIG", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_EXTRA", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String));
            // ACCOUNT_ID and PR_DETAIL_ID are read from the joined CONTRACT row by LoadData, so
            // they are listed as fields but also marked in ExcludedFieldList.
            ExcludedFieldList = "ACCOUNT_ID,PR_DETAIL_ID";
        }
        public override void LoadOtherDm()
        {
            // Each lookup is loaded only when it is missing, so tables already present in a shared
            // DataSet are kept as they are.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1 AND IS_PARENT=0 AND IS_OOB=0");
                if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "0=1");
                if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
                if (DataSet.Tables.IndexOf("DM_UNIT") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE=1");
                if (DataSet.Tables.IndexOf("SYS_TRAN") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_NAME", "ACTIVE=1 AND TRAN_CLASS <> 'SYSTEM'");
                if (DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
                if (DataSet.Tables.IndexOf("CONTRACT") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "CONTRACT", "CONTRACT_NO,CONTRACT_NAME,ACCOUNT_ID,PR_DETAIL_ID", ContractTypeFilter());
                if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            }

        }
        /// <summary>
        /// Unlike LoadOtherDm, this reloads every listed lookup regardless of NoDanhmuc or what is
        /// already loaded. DM_PR_DETAIL is not among them.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1 AND IS_PARENT=0 AND IS_OOB=0");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_NAME", "ACTIVE=1 AND TRAN_CLASS <> 'SYSTEM'");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "CONTRACT", "CONTRACT_NO,CONTRACT_NAME,ACCOUNT_ID,PR_DETAIL_ID", ContractTypeFilter());
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
        }
        public override void SetRole()
        {
            // Without a contract type no function is created. With one, the name joins the
            // upper-cased table name and the type: table Contract_Implementation with type S gives
            // CONTRACT_IMPLEMENTATION_S.
            if (mContractType != null && mContractType != string.Empty)
            {
                GARRERIAFunction = new GARRERIAFunction(TableName.ToUpper() + "_" + mContractType, "ACC", true, true, true, true, false);
            }
        }
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            // When foreign currency is in use, a currency already on the new row is kept and only
            // a blank one gets MainCurrency. Otherwise MainCurrency is set unconditionally.
            if (GARRERIAMain.UseForeignCurrency)
            {
                if (dr["CURRENCY_ID"].ToString().Trim().Length == 0)
                    dr["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
            }
            else
                dr["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
            // The date is one day before DayStartOfFirstYear, the latest date CheckBusinessRules
            // accepts. It is set before the two rate lookups because both read TRAN_DATE.
            dr["TRAN_DATE"] = GARRERIAMain.DayStartOfFirstYear.AddDays(-1);
            dr["exchange_rate"] = Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, dr["currency_ID"].ToString(), (DateTime)dr["TRAN_DATE"]);
            dr["EXCHANGE_RATE_EXTRA"] = Dm_Exchange_Rate_Extra.GetExchangeRateExtra(GARRERIAMain, (DateTime)dr["TRAN_DATE"]);

            dr["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
            dr.EndEdit();
            return dr;
        }
        public override void LoadData()
        {
            string sql;
            // The inner join drops implementation rows whose CONTRACT_NO has no CONTRACT row or
            // belongs to another contract type. Rows come back ordered by date, then number.
            sql = "select CONTRACT_IMPLEMENTATION.*,ACCOUNT_ID,PR_DETAIL_ID from  CONTRACT_IMPLEMENTATION, CONTRACT where CONTRACT.CONTRACT_NO=CONTRACT_IMPLEMENTATION.CONTRACT_NO AND CONTRACT.CONTRACT_TYPE=" + GARRERIAMain.BuildParameterName("CONTRACT_TYPE") + " order by TRAN_DATE,TRAN_NO";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "CONTRACT_TYPE", DbType.String, this.ContractType);
            LoadDataByCommand(cmd);
        }
        public override void LoadEmptyData()
        {
            string sql;
            // The 1=0 condition returns the joined column layout with no rows.
            sql = "select CONTRACT_IMPLEMENTATION.*,ACCOUNT_ID,PR_DETAIL_ID from  CONTRACT_IMPLEMENTATION, CONTRACT where CONTRACT.CONTRACT_NO=CONTRACT_IMPLEMENTATION.CONTRACT_NO AND 1=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(cmd);
        }
        public object GetExchangeRate()
        {
            // Returns the rate for the first row's currency and date. With no rows, or a deleted
            // first row, it falls back to 1.
            if (DataTable.Rows.Count > 0 && DataTable.Rows[0].RowState != DataRowState.Deleted)
            {
                string currencyid = DataTable.Rows[0]["CURRENCY_ID"].ToString();
                DateTime date = (DateTime)DataTable.Rows[0]["TRAN_DATE"];
                return Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, currencyid, date);
            }
            return 1;

        }
        public void UnitPriceOrigChanged()
        {
            // Works only on row 0 and does nothing unless IsValidRow(0) is true.
            if (IsValidRow(0))
            {
                DataRow dr = DataTable.Rows[0];
                dr["UNIT_PRICE"] = Functions.GetAmount(GARRERIAMain, dr["UNIT_PRICE_ORIG"], Convert.ToDecimal(dr["EXCHANGE_RATE"]));
                // The original amount is rounded to the DECIMAL_AMOUNT_ORIG setting. Example:
                // 3 × 12.345 gives 37.035 before rounding and 37.04 with 2 decimals.
                dr["AMOUNT_ORIG"] = Functions.Round((decimal)dr["QUANTITY"] * (decimal)dr["UNIT_PRICE_ORIG"], (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG"));
                // AMOUNT is derived after AMOUNT_ORIG is rounded, and AMOUNT_EXTRA comes last
                // because it needs both amounts. Reordering these lines would compute from stale
                // values.
                dr["AMOUNT"] = Functions.GetAmount(GARRERIAMain, dr["AMOUNT_ORIG"], Convert.ToDecimal(dr["EXCHANGE_RATE"]));
                dr["AMOUNT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, dr["CURRENCY_ID"].ToString(), dr["AMOUNT_ORIG"], dr["AMOUNT"], (decimal)dr["EXCHANGE_RATE_EXTRA"]);
            }
        }
        public void AmountOrigChanged()
        {
            if (IsValidRow(0))
            {
                DataRow dr = DataTable.Rows[0];
                // UNIT_PRICE and QUANTITY are left unchanged. Only the local and extra amounts
                // follow the edited original amount.
                dr["AMOUNT"] = Functions.GetAmount(GARRERIAMain, dr["AMOUNT_ORIG"], Convert.ToDecimal(dr["EXCHANGE_RATE"]));
                dr["AMOUNT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, dr["CURRENCY_ID"].ToString(), dr["AMOUNT_ORIG"], dr["AMOUNT"], (decimal)dr["EXCHANGE_RATE_EXTRA"]);
            }
        }
        public void ExchangeRateChanged()
        {
            if (IsValidRow(0))
            {
                DataRow dr = DataTable.Rows[0];
                // Original-currency values stay fixed and the local values are recomputed with the
                // new EXCHANGE_RATE. AMOUNT_EXTRA still uses the stored EXCHANGE_RATE_EXTRA.
                dr["UNIT_PRICE"] = Functions.GetAmount(GARRERIAMain, dr["UNIT_PRICE_ORIG"], Convert.ToDecimal(dr["EXCHANGE_RATE"]));
                dr["AMOUNT"] = Functions.GetAmount(GARRERIAMain, dr["AMOUNT_ORIG"], Convert.ToDecimal(dr["EXCHANGE_RATE"]));
                dr["AMOUNT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, dr["CURRENCY_ID"].ToString(), dr["AMOUNT_ORIG"], dr["AMOUNT"], (decimal)dr["EXCHANGE_RATE_EXTRA"]);
            }
        }
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            if (!NoDanhmuc)
            {
                IsValidRow(0);
            }
            if (!NoDanhmuc)
            {
                // Only rows that pass IsValidRow and are added or modified get checked, and only
                // when NoDanhmuc is false.
                foreach (DataRow dr in DataTable.Rows)
                {
                    if (IsValidRow(dr))
                    {
                        if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                        {
                            if (dr["CURRENCY_ID"].ToString() == GARRERIAMain.MainCurrency)
                            {
                                // For main-currency rows the original amount is overwritten with
                                // AMOUNT, so the two match on save.
                                dr["AMOUNT_ORIG"] = dr["AMOUNT"];
                                dr.EndEdit();
                            }
                            // Rows.Find needs DM_ORGANIZATION to have a primary key. The
                            // organization check applies only in multi-organization mode.
                            if (DataSet.Tables["DM_ORGANIZATION"].Rows.Find(dr["ORGANIZATION_ID"]) == null && GARRERIAMain.IsMultiOrganization)
                                throw new GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", TableName, "ORGANIZATION_ID", 0);
                            // Compare returning 0 or less means TRAN_DATE is on or after
                            // DayStartOfFirstYear, which is rejected. The day before the start
                            // passes; the start day itself fails.
                            if (DateTime.Compare(GARRERIAMain.DayStartOfFirstYear, (DateTime)dr["TRAN_DATE"]) <= 0)
                                throw new GARRERIAException("MSG_CONTRACT_IMPL_BEFORE_START_YEAR", "TRAN_DATE", 0);
                        }
                    }
                }
            }
        }
        public override void LoadDataByID(object idvalue)
        {
            // Uses the same join and type filter as LoadData, plus the id condition. The
            // parameters are added in the order their placeholders appear.
            string sql = "select CONTRACT_IMPLEMENTATION.*,ACCOUNT_ID,PR_DETAIL_ID from  CONTRACT_IMPLEMENTATION, CONTRACT where CONTRACT.CONTRACT_NO=CONTRACT_IMPLEMENTATION.CONTRACT_NO AND CONTRACT.CONTRACT_TYPE=" + GARRERIAMain.BuildParameterName("CONTRACT_TYPE") + " and " +
                IdField + " = " + GARRERIAMain.BuildParameterName(IdField) + " order by TRAN_DATE,TRAN_NO";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "CONTRACT_TYPE", DbType.String, this.ContractType);
            GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);
            LoadDataByCommand(cmd);
        }
        public override void DeleteInData(object id)
        {
            // The primary key on PR_KEY is set only so Rows.Find can locate the row. It is cleared
            // on both the throwing path and the normal path.
            this.DataTable.PrimaryKey = new DataColumn[1] { this.DataTable.Columns["PR_KEY"] };
            DataRow dr = DataTable.Rows.Find(id);
            // Rows dated on or after DayStartOfFirstYear cannot be deleted. When no row matches
            // the id, deletion goes straight to the base class.
            if (dr != null && DateTime.Compare(GARRERIAMain.DayStartOfFirstYear, (DateTime)dr["TRAN_DATE"]) <= 0)
            {
                DataTable.PrimaryKey = null;
                throw new GARRERIAException("MSG_NOT_DELETE_CONTRACT_IMPL_AF_START_YEAR");
            }
            DataTable.PrimaryKey = null;
            base.DeleteInData(id);
        }
    }
}
