/*
 * Holds the line items of a purchase document as a business object over the "purchase_detail"
 * table, kept inside a shared DataSet. The constructor stores the purchase manager and then builds
 * the field list, so every load method runs with fields already declared. Each load query joins
 * DM_ITEM to add the item's warehouse unit, extra unit and warranty period to every line, and
 * differs only in its filter. CheckBusinessRules checks each non-blank code on the live rows
 * against lookup tables fetched from the purchase manager, and RemoveEmptyRows drops new lines
 * that have neither a description nor an item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.AccBusiness.Purchase
{
    [Serializable]
    public partial class Purchase_Detail : ObjectBase
    {
        /// <summary>
        /// Source of the lookup tables that CheckBusinessRules searches with Rows.Find; nothing
        /// else in this class reads it.
        /// </summary>
        private PurchaseManager mPurchaseManager;
        /// <summary>
        /// The base call fixes the table name to "purchase_detail"; the field list is built only
        /// after the manager is stored.
        /// </summary>
        public Purchase_Detail(GARRERIAMain esoftmain, DataSet ds, PurchaseManager purchaseManager)
            : base(esoftmain, ds, "purchase_detail", true)
        {
            // Must be set before any validation runs, because CheckBusinessRules calls GetDm on it
            // for every non-blank code.
            mPurchaseManager = purchaseManager;
            // Builds the field list at construction time, so the load methods below never run
            // before the fields exist.
            LoadFields();
        }

        /// <summary>
        /// Declares every column of a detail line with its DbType; PR_KEY is the only field
        /// registered with true as the last argument.
        /// </summary>
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling this method again rebuilds the
            // fields instead of appending duplicates.
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            // FR_KEY is the Guid that LoadDataByFrkey filters on, tying each line to its parent
            // document.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", DbType.Guid, false));
            // LIST_ORDER is the sort key of LoadDataByFrkey, so lines come back in this stored
            // order.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LIST_ORDER", DbType.Int32, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LOT_NO", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPIRED_DATE", DbType.Date, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPIRED_TERM", DbType.Int32, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MANU_DATE", DbType.Date, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_OP_ID", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_STATUS_ID", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_SOURCE_ID", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WAREHOUSE_ID", DbType.String, false));            
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRICE_LEVEL_ID", DbType.String, false));            
            // ITEM_ID is the join column to DM_ITEM in every load query and is one of the two
            // columns RemoveEmptyRows tests.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_ID", DbType.String, false));
            // DESCRIPTION is the other column RemoveEmptyRows tests; a new line with an item but
            // no description is kept.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION_ULS", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_ID", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_ID_EXTRA", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_ID_WH", DbType.String, false));            
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WARRANTY_PERIOD", DbType.Int32, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY_EXPECTED", DbType.Currency, false));            
            // QUANTITY and QUANTITY_WH are compared in CheckBusinessRules when
            // FORCE_WH_UNIT_CONVERSION is on, so both must hold decimal values then.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY_BILL", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY_MEASURE", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY_EXTRA", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY_WH", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE_ORIG", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE_WH", DbType.Currency, false));
            // Money columns come in groups with _ORIG, plain and _EXTRA suffixes; this class only
            // declares them and does no arithmetic between them.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_ORIG", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_EXTRA", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_INCOME_AMOUNT_ORIG", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_INCOME_AMOUNT", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_INCOME_AMOUNT_EXTRA", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_ID", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_RATE", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_AMOUNT_ORIG", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_AMOUNT", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_AMOUNT_EXTRA", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_RATE", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_AMOUNT_ORIG", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_AMOUNT", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_AMOUNT_EXTRA", DbType.Currency, false));
            //Tax
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LUX_TAX_RATE", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LUX_TAX_AMOUNT_ORIG", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LUX_TAX_AMOUNT", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LUX_TAX_AMOUNT_EXTRA", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IMPORT_TAX_RATE", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IMPORT_TAX_AMOUNT", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IMPORT_TAX_AMOUNT_ORIG", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IMPORT_TAX_AMOUNT_EXTRA", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COG_UNIT_PRICE", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COG_UNIT_PRICE_ORIG", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COG_AMOUNT", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COG_AMOUNT_ORIG", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COG_AMOUNT_EXTRA", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PURCHASE_COST", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PURCHASE_COST_ORIG", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PURCHASE_COST_EXTRA", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_AMOUNT_ORIG", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_AMOUNT", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_AMOUNT_EXTRA", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_ID_ITEM", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPENSE_ID", DbType.String, false));            
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_ID", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_ID_COST", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_ID", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_ID_RETURN", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_ID_COGS", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_COMMISSION_RATE", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_COMMISSION_ORIG", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_COMMISSION", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_COMMISSION_EXTRA", DbType.Currency, false));
            //Converter
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FIXED_UNIT_PRICE", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FIXED_AMOUNT", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TAX_EXCHANGE_RATE", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TAX_UNIT_PRICE_ORIG", DbType.Currency, false));
            //Insurance & Transport Fee
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INSURANCE_RATE", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INSURANCE_AMOUNT", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INSURANCE_AMOUNT_EXTRA", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRANSPORT_FEE_RATE", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRANSPORT_FEE_AMOUNT", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRANSPORT_FEE_AMOUNT_EXTRA", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEMPERATURE", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DENSITY", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VCF", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WCF", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_HEIGHT", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_WIDTH", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_DEPTH", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_SIZE", DbType.Currency, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_LOCATION", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_SERI_NO", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_SERI_NO1", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_SERI_NO2", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_GRADE_ID", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_GRADE1_ID", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECEIVE_DATE", DbType.Date, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SELECTED", DbType.Boolean, false));
            // Names exactly the three columns that the load queries pull from DM_ITEM through the
            // join, rather than from purchase_detail itself.
            base.ExcludedFieldList = "UNIT_ID_WH,UNIT_ID_EXTRA,WARRANTY_PERIOD";
        }

        /// <summary>
        /// Loads every row of the table with no filter; the LEFT JOIN keeps lines whose ITEM_ID has
        /// no match in DM_ITEM, leaving their three joined columns null.
        /// </summary>
        public override void LoadData()
        {
            string sqlSelect;
            // The select list must stay the same in all four queries so the DataTable gets the
            // same columns whichever load is used.
            sqlSelect = "select " + this.TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.WARRANTY_PERIOD " +
                    " from " + this.TableNameOrig + " " +
                    " LEFT JOIN DM_ITEM ON " + this.TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID";
           
            // The statement holds no parameters, since it has no WHERE clause.
            var q = GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect);
            LoadDataByCommand(q);
        }

        /// <summary>
        /// Runs the same joined query with a filter that is never true, so no rows come back but
        /// the DataTable still gets the full column layout for entering new lines.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sqlSelect;
            // The "where 1=0" clause matches no row, while the select list still shapes the table
            // schema.
            sqlSelect = "select " + this.TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.WARRANTY_PERIOD " +
                    " from " + this.TableNameOrig + " " +
                    " LEFT JOIN DM_ITEM ON " + this.TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID where 1=0";
            DbCommand q = GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect);
            LoadDataByCommand(q);
        }

        /// <summary>
        /// Loads the single line whose id equals idValue; IdField and IdFieldType come from the
        /// base class.
        /// </summary>
        public override void LoadDataByID(object idValue)
        {
            // The id is passed as a parameter named by BuildParameterName, not pasted into the SQL
            // text.
            string sqlSelect = "select " + this.TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.WARRANTY_PERIOD " +
                    " from " + this.TableNameOrig + " " +
                    " LEFT JOIN DM_ITEM ON " + this.TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID" +
                    " where " + IdField + "=" + this.GARRERIAMain.BuildParameterName(IdField);
            DbCommand q = GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect);
            // The parameter name and type must match the placeholder built above, or the value
            // will not bind.
            GARRERIAMain.DbMain.AddInParameter(q, IdField, IdFieldType, idValue);
            LoadDataByCommand(q);
        }
        /// <summary>
        /// Loads all lines belonging to one parent document, sorted by LIST_ORDER so they show in
        /// entry order.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            // The fr_key column is filtered through a parameter; only the table name is joined
            // into the text.
            string sqlSelect = "select " + this.TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.WARRANTY_PERIOD " +
                    " from " + this.TableNameOrig + " " +
                    " LEFT JOIN DM_ITEM ON " + this.TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID" +
                    " where fr_key=" + this.GARRERIAMain.BuildParameterName("fr_key") + " ORDER BY LIST_ORDER";
            DbCommand q = GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect);
            // Bound as a Guid to match the FR_KEY field type declared in LoadFields.
            GARRERIAMain.DbMain.AddInParameter(q, "fr_key", DbType.Guid, fr_key);
            LoadDataByCommand(q);
        }

        /// <summary>
        /// Runs the base checks first, then validates each row that is not deleted and throws on
        /// the first bad value, so later rows are not checked.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Counts every row, deleted ones included, so the index in an exception is the
            // position in DataTable.Rows; with rows A, deleted B, C, a failure on C reports 2.
            int i = 0;
            foreach (DataRow dr in this.DataTable.Rows)
            {
                // Deleted rows are skipped because reading their current values from a DataRow
                // throws.
                if (dr.RowState != DataRowState.Deleted)
                {
                    // A blank or whitespace-only code passes; any other value must be found by
                    // Rows.Find in the named lookup table, which needs that table to have a
                    // primary key.
                    if (dr["ITEM_OP_ID"].ToString().Trim() != string.Empty && mPurchaseManager.GetDm("dm_ITEM_OP").Rows.Find(dr["ITEM_OP_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_OP_ID", this.TableName, "ITEM_OP_ID", i);
                    // Same pattern for the job code against DM_JOB.
                    if (dr["JOB_ID"].ToString().Trim() != string.Empty && mPurchaseManager.GetDm("DM_JOB").Rows.Find(dr["JOB_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_JOB_ID", this.TableName, "JOB_ID", i);
                    // The item source code is checked against dm_ITEM_SOURCE.
                    if (dr["ITEM_SOURCE_ID"].ToString().Trim() != string.Empty && mPurchaseManager.GetDm("dm_ITEM_SOURCE").Rows.Find(dr["ITEM_SOURCE_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_SOURCE_ID", this.TableName, "ITEM_SOURCE_ID", i);
                    // The item status code is checked against dm_ITEM_STATUS.
                    if (dr["ITEM_STATUS_ID"].ToString().Trim() != string.Empty && mPurchaseManager.GetDm("dm_ITEM_STATUS").Rows.Find(dr["ITEM_STATUS_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_STATUS_ID", this.TableName, "ITEM_STATUS_ID", i);
                   
                    if (dr["ITEM_STATUS_ID"].ToString().Trim() != string.Empty && mPurchaseManager.GetDm("dm_ITEM_STATUS").Rows.Find(dr["ITEM_STATUS_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_STATUS_ID", this.TableName, "ITEM_STATUS_ID", i);
                   
                    // The item code is checked against dm_ITEM; this is the table that supplied
                    // the unit and warranty columns through the join.
                    if (dr["ITEM_ID"].ToString().Trim() != string.Empty && mPurchaseManager.GetDm("dm_ITEM").Rows.Find(dr["ITEM_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_ID", this.TableName, "ITEM_ID", i);
                   
                    // The price level code is checked against DM_PRICE_LEVEL.
                    if (dr["PRICE_LEVEL_ID"].ToString().Trim() != string.Empty && mPurchaseManager.GetDm("DM_PRICE_LEVEL").Rows.Find(dr["PRICE_LEVEL_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_PRICE_LEVEL_ID", this.TableName, "PRICE_LEVEL_ID", i);
                    // The warehouse code is checked against dm_WAREHOUSE.
                    if (dr["WAREHOUSE_ID"].ToString().Trim() != string.Empty && mPurchaseManager.GetDm("dm_WAREHOUSE").Rows.Find(dr["WAREHOUSE_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", this.TableName, "WAREHOUSE_ID", i);
                    // The VAT tax code is checked against dm_VAT_TAX.
                    if (dr["VAT_TAX_ID"].ToString().Trim() != string.Empty && mPurchaseManager.GetDm("dm_VAT_TAX").Rows.Find(dr["VAT_TAX_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_VAT_TAX_ID", this.TableName, "VAT_TAX_ID", i);

                    // UNIT_ID, UNIT_ID_EXTRA and UNIT_ID_WH are all checked against the same
                    // dm_UNIT table.
                    if (dr["UNIT_ID"].ToString().Trim() != string.Empty && mPurchaseManager.GetDm("dm_UNIT").Rows.Find(dr["UNIT_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_UNIT_ID", this.TableName, "UNIT_ID", i);
                    // UNIT_ID_EXTRA comes from the DM_ITEM join, so it is null, and passes, when
                    // the item has no match.
                    if (dr["UNIT_ID_EXTRA"].ToString().Trim() != string.Empty && mPurchaseManager.GetDm("dm_UNIT").Rows.Find(dr["UNIT_ID_EXTRA"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_UNIT_ID_EXTRA", this.TableName, "UNIT_ID_EXTRA", i);
                    // UNIT_ID_WH is the item's own unit read through the join, checked like the
                    // other unit codes.
                    if (dr["UNIT_ID_WH"].ToString().Trim() != string.Empty && mPurchaseManager.GetDm("dm_UNIT").Rows.Find(dr["UNIT_ID_WH"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_UNIT_ID_WH", this.TableName, "UNIT_ID_WH", i);
                    // A system variable switches on the warehouse quantity rule; it is cast
                    // straight to bool, so it must hold a boolean.
                    if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("FORCE_WH_UNIT_CONVERSION"))
                    {
                        // When the rule is on, QUANTITY and QUANTITY_WH must be both zero or both
                        // nonzero: quantity 5 with warehouse quantity 0 fails here.
                        if ((decimal)dr["QUANTITY"] != 0 && (decimal)dr["QUANTITY_WH"] == 0)
                            throw new GARRERIAException(null, "MSG_INVALID_QUANTITY_WH", this.TableName, "QUANTITY_WH", i);
                        // The opposite case, warehouse quantity 3 with quantity 0, fails with the
                        // same message; both casts need non-null decimal values.
                        if ((decimal)dr["QUANTITY"] == 0 && (decimal)dr["QUANTITY_WH"] != 0)
                            throw new GARRERIAException(null, "MSG_INVALID_QUANTITY_WH", this.TableName, "QUANTITY_WH", i);
                    }
                }
                // Incremented outside the deleted-row test so the index stays aligned with
                // DataTable.Rows.
                i++;
            }
        }

        /// <summary>
        /// Removes newly added lines whose description and item are both empty, such as the blank
        /// row a grid leaves behind; DBNull.ToString() gives an empty string, so null values count
        /// as empty.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            // Only rows in the Added state are candidates; loaded or changed rows stay even if
            // both fields are empty.
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState==DataRowState.Added && dr["DESCRIPTION"].ToString() == string.Empty && dr["ITEM_ID"].ToString() == string.Empty)
                {
                    // RejectChanges on an Added row takes it out of the table, which breaks the
                    // running foreach enumeration.
                    dr.RejectChanges();
                    // The scan therefore restarts from the top after each removal; with three
                    // empty new rows the method runs four scans.
                    RemoveEmptyRows();
                    // Return at once so the broken enumerator is never advanced.
                    return;
                }
            }
        }
        /// <summary>
        /// Creates a new line through the base class and fills RECEIVE_DATE with a fixed date of
        /// 1900-01-01 so the date column is not null.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr["RECEIVE_DATE"] = new DateTime(1900, 1, 1);
            // Ends any pending edit so the default date is committed on the row before the caller
            // gets it.
            dr.EndEdit();
            return dr;
        }
    }
    
}
