/*
 * Manages the due-date rows in CONTRACT_DUE for one contract, selected by contract number. The
 * currency is not read from the table: the query adds it as a constant CURRENCY_ID column from the
 * value given. AddNew stamps that same contract number and currency on new rows. Set only replaces
 * the three keys, so LoadData must be called afterwards to show another contract's dues.
 */
#region

using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

#endregion

namespace GARRERIA.AccBusiness.Contracts
{
    public class Contract_Due : ObjectBase
    {
        private string mContractType;
        private string mCurrencyID;
        private string mContractNo;
        /// <summary>
        /// The keys are stored before LoadData, which reads ContractNo and CurrencyID for its
        /// parameters.
        /// </summary>
        public Contract_Due(GARRERIAMain ftsmain, string contracttype, string contractno, string currencyid)
            : base(ftsmain, "Contract_Due")
        {
            ContractType = contracttype;
            ContractNo = contractno;
            CurrencyID = currencyid;
            LoadData();
            LoadFields();
        }
        public void Set(string contracttype, string contractno, string currencyid)
        {
            ContractType = contracttype;
            ContractNo = contractno;
            CurrencyID = currencyid;
        }
        public Contract_Due(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Contract_Due")
        {
            if (!isempty) LoadData();
            LoadFields();
        }

        public Contract_Due(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Contract_Due")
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

        /// <summary>
        /// CURRENCY_ID is listed as a field so it can be bound. It is also named in
        /// ExcludedFieldList because its value comes from the query parameter, not from
        /// CONTRACT_DUE.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACT_NO", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DUE_DATE", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG", DbType.Currency));

            ExcludedFieldList = "CURRENCY_ID";
        }

        public override DataRow AddNew()
        {
            var fRow = base.AddNew();
            fRow["CURRENCY_ID"] = CurrencyID;
            fRow["CONTRACT_NO"] = ContractNo;
            fRow.EndEdit();
            return fRow;
        }

        public override void LoadData()
        {
            // Every returned row carries the same CURRENCY_ID, the one given to the constructor or
            // Set; a null number or currency is sent as an empty string.
            var sSql = "select CONTRACT_DUE.*,@CURRENCY_ID AS CURRENCY_ID from  CONTRACT_DUE where CONTRACT_NO=@CONTRACT_NO";
                       
            var fCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(fCmd, "@CURRENCY_ID", DbType.String, mCurrencyID ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(fCmd, "@CONTRACT_NO", DbType.String, ContractNo ?? string.Empty);
            LoadDataByCommand(fCmd);
        }

        public override void LoadEmptyData()
        {
            // The 1=0 condition returns no rows but still gives the table its schema, including an
            // empty-string CURRENCY_ID column that AddNew can fill.
            var sSql = "select CONTRACT_DUE.*,'' AS CURRENCY_ID from  CONTRACT_DUE where 1=0";
            var fCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            LoadDataByCommand(fCmd);
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            foreach (DataRow fRow in DataTable.Rows)
            {
            }
        }

    }
}
