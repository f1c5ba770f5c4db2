/*
 * Loads and edits interest rate rows for contracts of one contract type. The type filters the
 * loaded rows and the CONTRACT lookup, is written into new rows, and decides which permission
 * function SetRole builds. LoadOtherDm or RefreshDm fill the account and currency lookups that
 * CheckBusinessRules later searches, so one of them must run before validation. AddNew fills in
 * currency, type and rate defaults for each new row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccBusiness.Contracts
{  
    public class Contract_Rate : ObjectBase
    {
        /// <summary>
        /// A null type is treated as an empty string in every SQL filter, and SetRole treats it as
        /// no type.
        /// </summary>
        private string mContractType;

        public Contract_Rate(GARRERIAMain ftsmain, string contracttype)
            : base(ftsmain, "Contract_Rate")
        {
            // Set before LoadData and SetRole, since both read it.
            ContractType = contracttype;

            LoadData();
            LoadFields();
            SetRole();
        }

        /// <summary>
        /// ContractType is never set here, so LoadData filters on an empty CONTRACT_TYPE, and
        /// SetRole is not called.
        /// </summary>
        public Contract_Rate(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Contract_Rate")
        {
            if (!isempty)
            {
                LoadData();
            }
            else
            {
                LoadEmptyData();
            }
            LoadFields();
        }

        #region Contructors

        /// <summary>
        /// Wraps an existing DataSet and only builds the field list.
        /// </summary>
        public Contract_Rate(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Contract_Rate")
        {
            LoadFields();
        }

        #endregion

        #region Properties

        public String ContractType
        {
            get { return mContractType; }
            set { mContractType = value; }
        }

        #endregion

        #region Load methods

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_NO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RATE_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INTEREST_RATE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVER_INTEREST_RATE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALID_DATE", DbType.Date, false));

            // PR_DETAIL_NAME is not a CONTRACT_RATE column: LoadData gets it from the DM_PR_DETAIL
            // join and LoadEmptyData adds it as a blank.
            ExcludedFieldList = "PR_DETAIL_NAME";
        }

        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1 AND IS_PARENT=0 AND IS_OOB=0");

            // The filter 0=1 loads the detail lookup with its columns but no rows.
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "0=1");

            if (DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            // CONTRACT is cleared and reloaded on every call, unlike the other lookups, so it
            // always matches the current ContractType. Single quotes in the type are doubled to
            // keep the SQL literal intact.
            if (DataSet.Tables["CONTRACT"] != null)
            {
                DataSet.Tables["CONTRACT"].Clear();
            }
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "CONTRACT", "CONTRACT_NO,CONTRACT_NAME,CONTRACT_TYPE,CONTRACT_DATE,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID", "CONTRACT_TYPE = '" + (ContractType ?? string.Empty).Replace("'", "''") + "'");
        }

        public override void RefreshDm()
        {
            // Reloads the account, currency and contract lookups without checking whether they
            // exist. DM_PR_DETAIL is not refreshed.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1 AND IS_PARENT=0 AND IS_OOB=0");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "CONTRACT", "CONTRACT_NO,CONTRACT_NAME,CONTRACT_TYPE,CONTRACT_DATE,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID", "CONTRACT_TYPE = '" + (ContractType ?? string.Empty).Replace("'", "''") + "'");
        }

        public override void SetRole()
        {
            // With a type, the function name is the upper-cased table name, an underscore and the
            // type; if TableName is Contract_Rate and the type is LOAN, that gives
            // CONTRACT_RATE_LOAN.
            if (mContractType != null && mContractType != string.Empty)
                GARRERIAFunction = new GARRERIAFunction(TableName.ToUpper() + "_" + mContractType, "ACC", true, true, true, true, false);
            else
                GARRERIAFunction = GARRERIAFunctionCollection.CONTRACT_RATE;
        }

        public override void LoadData()
        {
            // The left outer join keeps rate rows whose detail ID has no match, with
            // PR_DETAIL_NAME null.
            String sql = "select CONTRACT_RATE.*, DM_PR_DETAIL.PR_DETAIL_NAME from " +
                " CONTRACT_RATE left outer join DM_PR_DETAIL on DM_PR_DETAIL.PR_DETAIL_ID = CONTRACT_RATE.PR_DETAIL_ID" +
                " where CONTRACT_TYPE = '" + (mContractType ?? string.Empty).Replace("'", "''") + "'" +
                " order by CONTRACT_NO";

            DbCommand queryCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(queryCmd);
        }

        public override void LoadEmptyData()
        {
            String sql = "select *, '' as PR_DETAIL_NAME from " +
                " CONTRACT_RATE" +
                " where 1 = 0";

            DbCommand queryCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(queryCmd);
        }

        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            // With foreign currency in use, a currency that base.AddNew already set is kept and
            // only a blank one becomes the main currency. Without it, the main currency is always
            // used.
            if (GARRERIAMain.UseForeignCurrency)
            {
                if (dr["CURRENCY_ID"].ToString().Trim().Length == 0)
                    dr["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
            }
            else
                dr["CURRENCY_ID"] = GARRERIAMain.MainCurrency;

            dr["CONTRACT_TYPE"] = mContractType;
            // New rates default to a yearly rate type.
            dr["RATE_TYPE"] = RateType.YEAR;
            dr.EndEdit();
            return dr;
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Stops at the first invalid row that is not deleted, checking detail ID, then
            // account, then currency. Rows.Find searches by primary key, so DM_ACCOUNT and
            // DM_CURRENCY must already be loaded with keys.
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (dr["PR_DETAIL_ID"].ToString() == string.Empty)
                        throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_ID", TableName, "PR_DETAIL_ID", 0);

                    if (DataSet.Tables["DM_ACCOUNT"].Rows.Find(dr["ACCOUNT_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_ACCOUNT_ID", TableName, "ACCOUNT_ID", 0);

                    if (DataSet.Tables["DM_CURRENCY"].Rows.Find(dr["CURRENCY_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_CURRENCY_ID", TableName, "CURRENCY_ID", 0);
                }
            }
        }

        #endregion

    }
}
