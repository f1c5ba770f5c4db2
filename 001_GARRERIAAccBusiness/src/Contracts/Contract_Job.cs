/*
 * Holds the job and expense lines of one contract in a single table, CONTRACT_JOB, keyed by the
 * contract number and currency given to the constructor or to Set. The main constructor stores
 * those keys before LoadData, because the query reads them as parameters. LoadData and
 * LoadEmptyData join in job and expense names. LoadOtherDm or RefreshDm fill the DM_JOB and
 * DM_EXPENSE lookup tables, which CheckBusinessRules uses to validate JOB_ID. AddNew stamps each
 * new row with the current keys, and DataChanged recomputes a row's amount from quantity and unit
 * price.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Collections.Generic;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Contracts
{
    public class Contract_Job : ObjectBase
    {
        private string mContractType;
        private string mCurrencyID;
        private string mContractNo;

        public Contract_Job(GARRERIAMain ftsmain, string contracttype, string contractno, string currencyid)
            : base(ftsmain, "Contract_Job")
        {
            // The keys must be set before LoadData, since LoadData binds ContractNo and CurrencyID
            // as query parameters.
            ContractType = contracttype;
            ContractNo = contractno;
            CurrencyID = currencyid;
            LoadData();
            LoadFields();

        }

        /// <summary>
        /// Only replaces the keys; rows already loaded stay as they are until LoadData runs again.
        /// </summary>
        public void Set(string contracttype, string contractno, string currencyid)
        {

            ContractType = contracttype;
            ContractNo = contractno;
            CurrencyID = currencyid;

        }

        /// <summary>
        /// With isempty true no query runs here, so the table is filled only by a later load call.
        /// </summary>
        public Contract_Job(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Contract_Job")
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();

        }

        public Contract_Job(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Contract_Job")
        {

            LoadFields();
        }
        public string ContractType { get { return mContractType; } set { mContractType = value; } }
        public string CurrencyID { get { return mCurrencyID; } set { mCurrencyID = value; } }
        public string ContractNo { get { return mContractNo; } set { mContractNo = value; } }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency, false));

            // These three columns come from joins or from a parameter, not from CONTRACT_JOB
            // itself.
            ExcludedFieldList = "JOB_NAME,CURRENCY_ID,EXPENSE_NAME";
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when the DataSet lacks it, so a DataSet passed in
            // with these tables keeps them; RefreshDm reloads them regardless.
            if (DataSet.Tables.IndexOf("DM_JOB") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_EXPENSE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_EXPENSE", "EXPENSE_ID,EXPENSE_NAME", "ACTIVE=1");
            }
        }

        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_EXPENSE", "EXPENSE_ID,EXPENSE_NAME", "ACTIVE=1");
        }
        public override void SetRole()
        {

        }

        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();


            // New rows inherit the keys the object was built or Set with; if these are null, the
            // cells are given null.
            row["CURRENCY_ID"] = CurrencyID;
            row["CONTRACT_NO"] = ContractNo;
            row.EndEdit();
            return row;
        }

        public override void LoadData()
        {
            // The currency is not a CONTRACT_JOB column, so the caller's CurrencyID is selected as
            // a constant under the alias CURRENCY_ID and each loaded row carries it. LEFT JOINs
            // keep lines whose job or expense is missing from the lookups, with a null name.
            string sql = "select CONTRACT_JOB.*,DM_JOB.JOB_NAME,DM_EXPENSE.EXPENSE_NAME," + GARRERIAMain.BuildParameterName("CURRENCY_ID") + " AS CURRENCY_ID from " +
                " CONTRACT_JOB LEFT JOIN DM_JOB ON CONTRACT_JOB.JOB_ID=DM_JOB.JOB_ID " +
                " LEFT JOIN DM_EXPENSE ON CONTRACT_JOB.EXPENSE_ID=DM_EXPENSE.EXPENSE_ID where CONTRACT_JOB.CONTRACT_NO=" + GARRERIAMain.BuildParameterName("CONTRACT_NO");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Null keys are bound as empty strings, so a missing contract number matches no rows
            // rather than failing.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "CURRENCY_ID", DbType.String, mCurrencyID ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "CONTRACT_NO", DbType.String, ContractNo ?? string.Empty);
            LoadDataByCommand(dbCommand);
        }

        public override void LoadEmptyData()
        {
            // The where 1=0 clause returns no rows but the same columns as LoadData; the '' alias
            // keeps a CURRENCY_ID column in the schema.
            string sql = "select CONTRACT_JOB.*,DM_JOB.JOB_NAME,DM_EXPENSE.EXPENSE_NAME,'' AS CURRENCY_ID from " +
                    " CONTRACT_JOB LEFT JOIN DM_JOB ON CONTRACT_JOB.JOB_ID=DM_JOB.JOB_ID " +
                " LEFT JOIN DM_EXPENSE ON CONTRACT_JOB.EXPENSE_ID=DM_EXPENSE.EXPENSE_ID where 1=0";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(dbCommand);
        }


        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            foreach (DataRow r in DataTable.Rows)
            {
                // Deleted rows are skipped. Each remaining row's JOB_ID must exist among the
                // active jobs in DM_JOB, and the first row that fails stops the check with
                // MSG_INVALID_JOB_ID.
                if (r.RowState != DataRowState.Deleted)
                {
                    if (DataSet.Tables["DM_JOB"].Rows.Find(r["JOB_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_JOB_ID", TableName, "JOB_ID", 0);
                    }

                }
            }

        }
        /// <summary>
        /// Rounds to the DECIMAL_AMOUNT_ORIG system setting. For example, 3 × 12.345 with 2
        /// decimals gives 37.04. An empty quantity or price is set to 0 first.
        /// </summary>
        public void DataChanged(DataRow row)
        {
            if (row["UNIT_PRICE_ORIG"] == DBNull.Value)
                row["UNIT_PRICE_ORIG"] = 0;
            if (row["QUANTITY"] == DBNull.Value)
                row["QUANTITY"] = 0;
            row["AMOUNT_ORIG"] = Functions.Round((decimal)row["QUANTITY"] * (decimal)row["UNIT_PRICE_ORIG"], (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG"));

            // Commits the edit so the computed amount is visible to the caller and to later
            // checks.
            row.EndEdit();
        }
    }
}
