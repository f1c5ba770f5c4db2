/*
 * Loads and edits the item lines of one contract, identified by a contract number and shown in a
 * given currency. The contract number and currency are held as state and read by LoadData and
 * AddNew, so they are set through the constructor or Set before rows are loaded or added.
 * DataChanged derives each row's AMOUNT_ORIG from QUANTITY and UNIT_PRICE_ORIG. CheckBusinessRules
 * requires every non-deleted row to name an item found in DM_ITEM.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
namespace GARRERIA.AccBusiness.Contracts
{
    public class Contract_Item : ObjectBase
    {
        private string mContractType;
        private string mCurrencyID;
        private string mContractNo;

        /// <summary>
        /// The properties are set before LoadData because its query reads ContractNo and
        /// CurrencyID.
        /// </summary>
        public Contract_Item(GARRERIAMain ftsmain, string contracttype, string contractno, string currencyid)
            : base(ftsmain, "Contract_Item")
        {
            this.ContractType = contracttype;
            this.ContractNo = contractno;
            this.CurrencyID = currencyid;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Only stores the new context. Loaded rows stay as they are until LoadData runs again,
        /// while later AddNew calls use the new values at once.
        /// </summary>
        public void  Set(string contracttype, string contractno, string currencyid)
        {
            this.ContractType = contracttype;
            this.ContractNo = contractno;
            this.CurrencyID = currencyid;
        }
        public Contract_Item(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Contract_Item")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Contract_Item(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Contract_Item")
        {

            LoadFields();
        }
        public string ContractType
        {
            get { return mContractType; }
            set { mContractType = value; }
        }
        public string CurrencyID
        {
            get { return mCurrencyID; }
            set { mCurrencyID = value; }
        }
        public string ContractNo
        {
            get { return mContractNo; }
            set { mContractNo = value; }
        }
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_NO", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_NAME", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE_ORIG", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency));
            // ITEM_NAME and UNIT_ID come from the DM_ITEM join and CURRENCY_ID from a query
            // parameter. They are listed as fields but also marked in ExcludedFieldList.
            ExcludedFieldList = "ITEM_NAME,UNIT_ID,CURRENCY_ID";
        }
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,UNIT_ID", "ACTIVE=1");
        }
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,UNIT_ID", "ACTIVE=1");
        }
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();

            // New rows take the currency and contract number held by this object, not values typed
            // by the user.
            dr["CURRENCY_ID"] = this.CurrencyID;
            dr["CONTRACT_NO"] = this.ContractNo;

            dr.EndEdit();
            return dr;
        }

        public override void LoadData()
        {
            string sql;

            // The currency is selected as a constant column, so every loaded row gets the same
            // CURRENCY_ID. The left join keeps items missing from DM_ITEM, with an empty name and
            // unit.
            sql = "select CONTRACT_ITEM.*,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID," + GARRERIAMain.BuildParameterName("CURRENCY_ID") + " AS CURRENCY_ID from  CONTRACT_ITEM LEFT JOIN DM_ITEM ON CONTRACT_ITEM.ITEM_ID=DM_ITEM.ITEM_ID where CONTRACT_NO=" + GARRERIAMain.BuildParameterName("CONTRACT_NO");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // A null currency or contract number is sent as an empty string rather than as a null
            // parameter.
            GARRERIAMain.DbMain.AddInParameter(cmd, "CURRENCY_ID", DbType.String, this.mCurrencyID ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "CONTRACT_NO", DbType.String, this.ContractNo ?? string.Empty);
            LoadDataByCommand(cmd);
        }
        public override void LoadEmptyData()
        {
            string sql;

            // The 1=0 condition returns the same column layout, including the CURRENCY_ID column,
            // with no rows.
            sql = "select CONTRACT_ITEM.*,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,'' AS CURRENCY_ID from  CONTRACT_ITEM LEFT JOIN DM_ITEM ON CONTRACT_ITEM.ITEM_ID=DM_ITEM.ITEM_ID where 1=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(cmd);
        }
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            foreach (DataRow dr in DataTable.Rows)
            {
                // Every non-deleted row must name an item found in the loaded DM_ITEM table, and
                // Rows.Find needs that table to have a primary key. The error always reports row
                // 0, whichever row failed.
                if (dr.RowState != DataRowState.Deleted)
                    if (DataSet.Tables["DM_ITEM"].Rows.Find(dr["ITEM_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_ID", TableName, "ITEM_ID", 0);

            }
        }
        public void DataChanged(DataRow row)
        {
            // A missing price or quantity becomes 0 so the decimal casts below work. For example,
            // quantity 4 with no price gives AMOUNT_ORIG 0.
            if (row["UNIT_PRICE_ORIG"] == DBNull.Value)
                row["UNIT_PRICE_ORIG"] = 0;
            if (row["QUANTITY"] == DBNull.Value)
                row["QUANTITY"] = 0;
            // The amount is rounded to DECIMAL_AMOUNT_ORIG decimals. For example, 2.5 × 1.333
            // gives 3.3325, stored as 3.33 with 2 decimals.
            row["AMOUNT_ORIG"] = Functions.Round((decimal)row["QUANTITY"] * (decimal)row["UNIT_PRICE_ORIG"], (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG"));
            row.EndEdit();
        }

    }
}
