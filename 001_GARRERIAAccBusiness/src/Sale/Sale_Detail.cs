/*
 * Describes one line of a sale document, backed by the "sale_detail" table. It builds the column
 * metadata and loads rows by running one shared select against DM_ITEM, which adds a few lookup
 * and computed columns. Before saving, each line's codes are checked against lookup tables held by
 * the SaleManager passed to the constructor. The same manager supplies the item operation types,
 * so column totals can add or subtract each line by the direction of its operation. The
 * SaleManager must be set at construction; the rule checks and totals both read from it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness.Acc;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccBusiness.Sale
{
    [Serializable]
    public partial class Sale_Detail : ObjectBase
    {
        #region private vars
        /// <summary>
        /// Supplies lookup tables through GetDm and settings through GetConfigValue;
        /// CheckBusinessRules and SumColumn both dereference it, so a null manager fails there with
        /// NullReferenceException rather than at construction.
        /// </summary>
        private SaleManager mSaleManager;
        #endregion

        #region constructors

        /// <summary>
        /// Passes the fixed table name "sale_detail" to the base, keeps the manager, and then fills
        /// the field list so the column metadata exists as soon as construction returns.
        /// </summary>
        public Sale_Detail(GARRERIAMain esoftmain, DataSet ds, SaleManager salemanager)
            : base(esoftmain, ds, "sale_detail", true)
        {
            mSaleManager = salemanager;
            LoadFields();       
        }
        #endregion
        #region methods

        /// <summary>
        /// Replaces FieldCollection with a new list on every call, so calling it again rebuilds the
        /// metadata rather than appending duplicate entries.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();

            // PR_KEY is the only field registered with true as the last argument; every other
            // field passes false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));               
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", DbType.Guid,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LIST_ORDER", DbType.Int32,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BILL_NO", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BILL_AMOUNT", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BILL_VAT_TAX_AMOUNT", DbType.Currency,false));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LOT_NO", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPIRED_DATE", DbType.Date,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPIRED_TERM", DbType.Int32,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MANU_DATE", DbType.Date,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECEIVE_DATE", DbType.Date,false));
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WAREHOUSE_ID", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_OP_ID", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_STATUS_ID", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TO_ITEM_STATUS_ID", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_SOURCE_ID", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_ID", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRICE_LEVEL_ID", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION_ULS", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_ID", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_ID_EXTRA", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_ID_WH", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WARRANTY_PERIOD", DbType.Int32,false));
			// Quantities, rates and money amounts are all registered as DbType.Currency, so code
			// reading them from rows casts them to Decimal, as CheckBusinessRules and SumColumn
			// do.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OPENNING_QUANTITY", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CLOSING_QUANTITY", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY_EXPECTED", DbType.Currency,false));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY_EXTRA", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY_WH", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY_BILL", DbType.Currency,false));
			// UNIT_PRICE_ORIG is registered as Decimal, unlike the other prices, which use
			// Currency.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE_ORIG", DbType.Decimal,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE_WH", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_QTY", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_ORIG", DbType.Currency,false));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_EXTRA", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_INCOME_AMOUNT_ORIG", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_INCOME_AMOUNT", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_INCOME_AMOUNT_EXTRA", DbType.Currency,false));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_ID", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_RATE", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_AMOUNT_ORIG", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_AMOUNT", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_AMOUNT_EXTRA", DbType.Currency,false));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_RATE", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_AMOUNT_ORIG", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_AMOUNT", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_AMOUNT_EXTRA", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LUX_TAX_RATE", DbType.Currency,false));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LUX_TAX_AMOUNT_ORIG", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LUX_TAX_AMOUNT", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LUX_TAX_AMOUNT_EXTRA", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPORT_TAX_RATE", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPORT_TAX_AMOUNT", DbType.Currency,false));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPORT_TAX_AMOUNT_ORIG", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPORT_TAX_AMOUNT_EXTRA", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COG_UNIT_PRICE", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COG_UNIT_PRICE_ORIG", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COG_AMOUNT", DbType.Currency,false));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COG_AMOUNT_ORIG", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COG_AMOUNT_EXTRA", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALE_COST", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALE_COST_ORIG", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALE_COST_EXTRA", DbType.Currency,false));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_AMOUNT_ORIG", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_AMOUNT", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_AMOUNT_EXTRA", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_ID_ITEM", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPENSE_ID", DbType.String,false));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_ID", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_ID_COST", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_ID", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_ID_INCOME", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_COMMISSION_RATE", DbType.Currency,false));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_COMMISSION_ORIG", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_COMMISSION", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_COMMISSION_EXTRA", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String,false));
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FIXED_UNIT_PRICE", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FIXED_AMOUNT", DbType.Currency,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROOM_ID", DbType.String, false));
            // PR_KEY_HT_FOLIO is the only Guid field apart from PR_KEY and FR_KEY.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY_HT_FOLIO", DbType.Guid, false));
            
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEMPERATURE", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DENSITY", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VCF", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WCF", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_HEIGHT", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_WIDTH", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_DEPTH", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_SIZE", DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_LOCATION", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_SERI_NO", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_SERI_NO1", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_SERI_NO2", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_GRADE_ID", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_GRADE1_ID", DbType.String,false));
			// CURRENT_BALANCE does not come from a stored value; every load query builds it as
			// QUANTITY*0, so it is zero when loaded, or null where QUANTITY is null.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CURRENT_BALANCE", DbType.Decimal,false));
			
			// The load queries return both VAT account columns as the literal '' for every row, so
			// they start empty whatever is stored elsewhere.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_ID_VAT_DEBIT", DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_ID_VAT_CREDIT", DbType.String,false));
			
            // The six names match the columns that the load queries add beyond sale_detail.*:
            // three joined from DM_ITEM and three computed in the select list. If a column is
            // added to or removed from those select lists, this comma-separated list must be
            // changed to match.
            ExcludedFieldList = "UNIT_ID_WH,UNIT_ID_EXTRA,WARRANTY_PERIOD,CURRENT_BALANCE,ACCOUNT_ID_VAT_DEBIT,ACCOUNT_ID_VAT_CREDIT";
		}

        /// <summary>
        /// Loads every sale_detail row with no filter. The LEFT JOIN keeps lines whose ITEM_ID has
        /// no match in DM_ITEM; their joined columns come back null.
        /// </summary>
        public override void LoadData()
        {
            // This select list appears again in the other three load methods. Keep all four
            // identical so the DataTable has the same columns however it was filled.
            String sql = "select " + TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.WARRANTY_PERIOD,QUANTITY*0 AS CURRENT_BALANCE,'' AS ACCOUNT_ID_VAT_DEBIT, '' AS ACCOUNT_ID_VAT_CREDIT " + 
                         " from " + TableNameOrig +
                " LEFT JOIN DM_ITEM ON " + TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.LoadDataByCommand(cmd);

        }

        /// <summary>
        /// The where 1=0 condition returns no rows but still the full column set, including the
        /// joined and computed columns, so new lines can be added to a correctly shaped table.
        /// </summary>
        public override void LoadEmptyData()
        {
            String sql = "select " + TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.WARRANTY_PERIOD,QUANTITY*0 AS CURRENT_BALANCE,'' AS ACCOUNT_ID_VAT_DEBIT, '' AS ACCOUNT_ID_VAT_CREDIT " + 
                         " from " + TableNameOrig +
                " LEFT JOIN DM_ITEM ON " + TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID where 1=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.LoadDataByCommand(cmd);
        }

        /// <summary>
        /// Filters on the base's IdField. The value is bound as a parameter typed by IdFieldType
        /// instead of being spliced into the SQL, and the parameter name comes from
        /// BuildParameterName to suit the database's placeholder style.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            String sql = "select " + TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.WARRANTY_PERIOD,QUANTITY*0 AS CURRENT_BALANCE,'' AS ACCOUNT_ID_VAT_DEBIT, '' AS ACCOUNT_ID_VAT_CREDIT " + 
                         " from " + TableNameOrig +
                " LEFT JOIN DM_ITEM ON " + TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID" +
                " where " + IdField + "=" + GARRERIAMain.BuildParameterName(IdField);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);
            this.LoadDataByCommand(cmd);
        }
        
        /// <summary>
        /// Loads the lines that belong to one parent key. FR_KEY is bound as a Guid, and ORDER BY
        /// LIST_ORDER returns the lines in their stored sequence, for example LIST_ORDER 1, 2, 3,
        /// whatever order they were inserted in.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            String sql = "select " + TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.WARRANTY_PERIOD,QUANTITY*0 AS CURRENT_BALANCE,'' AS ACCOUNT_ID_VAT_DEBIT, '' AS ACCOUNT_ID_VAT_CREDIT " + 
                         " from " + TableNameOrig + " LEFT JOIN DM_ITEM ON " + TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID" +
                         " where fr_key="+GARRERIAMain.BuildParameterName("fr_key")+
                         " ORDER BY LIST_ORDER";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", DbType.Guid, fr_key);
            this.LoadDataByCommand(cmd);
        }
                

        /// <summary>
        /// Runs the base checks first, then walks every row and stops at the first failing rule.
        /// Each rule throws GARRERIAException with a message key, the table name, the column and
        /// the row index.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            
            // Counts every row, deleted ones included, so the index reported in an exception is
            // the row's position in DataTable.Rows. For rows [deleted, valid, invalid], the error
            // reports index 2.
            Int32 i = 0;

            foreach (DataRow dr in DataTable.Rows)
            {
                // Deleted rows are skipped because reading their current values would throw; they
                // still advance the index.
                if (dr.RowState!=DataRowState.Deleted)
                {
                    // A code is checked only when it is non-blank after Trim; DBNull's ToString is
                    // empty, so null codes also pass. Rows.Find looks the code up by the lookup
                    // table's primary key and throws if that table has none. It receives the
                    // untrimmed value, so "A1 " is searched as written.
                    if ((dr["ITEM_OP_ID"].ToString().Trim()!=String.Empty) && (mSaleManager.GetDm("dm_ITEM_OP").Rows.Find(dr["ITEM_OP_ID"])==null))
                    {
                        throw new GARRERIAException(null,"MSG_INVALID_ITEM_OP_ID",TableName,"ITEM_OP_ID",i);
                    }

					if ((dr["JOB_ID"].ToString().Trim()!=String.Empty) && (mSaleManager.GetDm("DM_JOB").Rows.Find(dr["JOB_ID"])==null))
                    {
                        throw new GARRERIAException(null,"MSG_INVALID_JOB_ID",TableName,"JOB_ID",i);
                    }

					if ((dr["ITEM_SOURCE_ID"].ToString().Trim()!=String.Empty) && (mSaleManager.GetDm("dm_ITEM_SOURCE").Rows.Find(dr["ITEM_SOURCE_ID"])==null))
                    {
                        throw new GARRERIAException(null,"MSG_INVALID_ITEM_SOURCE_ID",TableName,"ITEM_SOURCE_ID",i);
                    }

					if ((dr["ITEM_STATUS_ID"].ToString().Trim()!=String.Empty) && (mSaleManager.GetDm("dm_ITEM_STATUS").Rows.Find(dr["ITEM_STATUS_ID"])==null))
                    {
                        throw new GARRERIAException(null,"MSG_INVALID_ITEM_STATUS_ID",TableName,"ITEM_STATUS_ID",i);
                    }

					// The target status is validated against the same dm_ITEM_STATUS table as
					// ITEM_STATUS_ID.
					if ((dr["TO_ITEM_STATUS_ID"].ToString().Trim()!=String.Empty) && (mSaleManager.GetDm("dm_ITEM_STATUS").Rows.Find(dr["TO_ITEM_STATUS_ID"])==null))
                    {
                        throw new GARRERIAException(null,"MSG_INVALID_TO_ITEM_STATUS_ID",TableName,"TO_ITEM_STATUS_ID",i);
                    }

					if ((dr["WAREHOUSE_ID"].ToString().Trim()!=String.Empty) && (mSaleManager.GetDm("dm_WAREHOUSE").Rows.Find(dr["WAREHOUSE_ID"])==null))
                    {
                        throw new GARRERIAException(null,"MSG_INVALID_WAREHOUSE_ID",TableName,"WAREHOUSE_ID",i);
                    }

					if ((dr["PRICE_LEVEL_ID"].ToString().Trim()!=String.Empty) && (mSaleManager.GetDm("DM_PRICE_LEVEL").Rows.Find(dr["PRICE_LEVEL_ID"])==null))
                    {
                        throw new GARRERIAException(null,"MSG_INVALID_PRICE_LEVEL_ID",TableName,"PRICE_LEVEL_ID",i);
                    }

					if ((dr["VAT_TAX_ID"].ToString().Trim()!=String.Empty) && (mSaleManager.GetDm("dm_VAT_TAX").Rows.Find(dr["VAT_TAX_ID"])==null))
                    {
                        throw new GARRERIAException(null,"MSG_INVALID_VAT_TAX_ID",TableName,"VAT_TAX_ID",i);
                    }

					// UNIT_ID, UNIT_ID_EXTRA and UNIT_ID_WH are all checked against dm_UNIT.
					// UNIT_ID_WH is filled from DM_ITEM by the load queries, so on loaded rows it
					// reflects the item's unit.
					if ((dr["UNIT_ID"].ToString().Trim()!=String.Empty) && (mSaleManager.GetDm("dm_UNIT").Rows.Find(dr["UNIT_ID"])==null))
                    {
                        throw new GARRERIAException(null,"MSG_INVALID_UNIT_ID",TableName,"UNIT_ID",i);
                    }

					if ((dr["UNIT_ID_EXTRA"].ToString().Trim()!=String.Empty) && (mSaleManager.GetDm("dm_UNIT").Rows.Find(dr["UNIT_ID_EXTRA"])==null))
                    {
                        throw new GARRERIAException(null,"MSG_INVALID_UNIT_ID_EXTRA",TableName,"UNIT_ID_EXTRA",i);
                    }

					if ((dr["UNIT_ID_WH"].ToString().Trim()!=String.Empty) && (mSaleManager.GetDm("dm_UNIT").Rows.Find(dr["UNIT_ID_WH"])==null))
                    {
                        throw new GARRERIAException(null,"MSG_INVALID_UNIT_ID_WH",TableName,"UNIT_ID_WH",i);
                    }

                    // This runs only when both the manager's WAREHOUSE_BALANCE setting and the
                    // FORCE_WH_UNIT_CONVERSION system variable are true. Both are hard-cast to
                    // Boolean, so a null or non-Boolean value throws InvalidCastException. Both
                    // settings are read again for each row.
                    if (((Boolean)mSaleManager.GetConfigValue("WAREHOUSE_BALANCE")) && ((Boolean)GARRERIAMain.SystemVars.GetSystemVar("FORCE_WH_UNIT_CONVERSION")))
                    {
                        // QUANTITY and QUANTITY_WH must be both zero or both non-zero. QUANTITY 5
                        // with QUANTITY_WH 0 fails here, QUANTITY 0 with QUANTITY_WH 3 fails
                        // below, and 0 with 0 passes. A DBNull in either column makes the Decimal
                        // cast throw.
                        if ((((Decimal)dr["QUANTITY"] != 0) && ((Decimal)dr["QUANTITY_WH"] == 0)))
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_QUANTITY_WH", TableName, "QUANTITY_WH", i);
                        }
                        if ((((Decimal)dr["QUANTITY"] == 0) && ((Decimal)dr["QUANTITY_WH"] != 0)))
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_QUANTITY_WH", TableName, "QUANTITY_WH", i);
                        }
                    }
                }
                // The index advances outside the deleted-row check, keeping it aligned with row
                // positions.
                i++;
            }
        }

        /// <summary>
        /// Drops newly added rows whose DESCRIPTION and ITEM_ID are both empty. DBNull counts as
        /// empty, but unlike the rule checks there is no Trim, so a description of spaces keeps the
        /// row.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            foreach (DataRow dr in DataTable.Rows)
            {
                if ((dr.RowState == DataRowState.Added) && (dr["DESCRIPTION"].ToString() == String.Empty) && (dr["ITEM_ID"].ToString() == String.Empty))
                {
                    // RejectChanges on an Added row removes it from the table, which changes the
                    // collection being enumerated. The loop therefore breaks at once and restarts
                    // through a recursive call.
                    dr.RejectChanges();
                    // Each call removes at most one row, so n empty rows take n+1 nested calls,
                    // each rescanning from the start.
                    RemoveEmptyRows();
                    break;
                }
            }
        }

        /// <summary>
        /// Returns a signed total of one column over rows that pass IsValidRow. Issue lines add,
        /// other operation types subtract, and lines with no operation code or an unknown one add.
        /// For example, 100 on an issue line, 30 on another type and 20 with no code give 100 - 30
        /// + 20 = 90. The column must hold non-null Decimal values, or the cast throws.
        /// </summary>
        public override Decimal SumColumn(String field)
        {
            Decimal sumvalue=0;
            foreach (DataRow dr in DataTable.Rows)
            {
                if (IsValidRow(dr))
                {
                    // Only an exactly empty code skips the lookup; a code of spaces goes to Find,
                    // is not found, and is added.
                    if ((dr["ITEM_OP_ID"].ToString() != String.Empty))
                    {
                        // This looks up "DM_ITEM_OP", while CheckBusinessRules asks GetDm for
                        // "dm_ITEM_OP".
                        DataRow drc = mSaleManager.GetDm("DM_ITEM_OP").Rows.Find(dr["ITEM_OP_ID"]);
                        if (drc != null)
                        {
                            // Only an OP_TYPE equal to IssueReceive.ISSUE adds. Any other value,
                            // including an empty OP_TYPE, subtracts.
                            if (drc["OP_TYPE"].ToString() == IssueReceive.ISSUE)
                            {
                                sumvalue = sumvalue + (System.Decimal)dr[field];
                            }
                            else
                            {
                                sumvalue = sumvalue - (System.Decimal)dr[field];
                            }
                        }else
                        {
                            // An operation code that is missing from the lookup table is treated
                            // like a line with no operation and added.
                            sumvalue = sumvalue + (System.Decimal)dr[field];    
                        }
                    }
                    else
                    {
                        sumvalue = sumvalue + (System.Decimal)dr[field];
                    }
                }                
            }
            return sumvalue;
        }
        /// <summary>
        /// Lets the base create the row, then commits its pending edit before returning it, so
        /// callers get a row that is no longer being edited.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr.EndEdit(); //Required for grid not showing any cell when add new record

            return dr;
        }

        #endregion
    }
}
