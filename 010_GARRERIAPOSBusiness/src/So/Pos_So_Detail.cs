/*
 * Describes the columns of the detail table named by SoTableNames.POS_SO_DETAIL to the ObjectBase
 * machinery and loads its rows joined with DM_ITEM, which adds each item's unit, extra unit and
 * warranty period. The four Load methods build the same SELECT and differ only in their WHERE
 * clause, and each passes its command to LoadDataByCommand. CheckBusinessRules checks that every
 * code on a live row exists in a lookup table held in the same DataSet. RemoveEmptyRows discards
 * newly added rows that name neither an item nor a description.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.POSBusiness.So
{
    public class Pos_So_Detail : ObjectBase
    {
        public Pos_So_Detail(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, SoTableNames.POS_SO_DETAIL, true)
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Only PR_KEY is registered with the last argument true; every other field passes
            // false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.PR_KEY, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.FR_KEY, DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.LIST_ORDER, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.LOT_NO, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.MANU_DATE, DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.RECEIVE_DATE, DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.EXPIRED_TERM, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.EXPIRED_DATE, DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.ITEM_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.DESCRIPTION, DbType.String, false));
            // WARRANTY_PERIOD, UNIT_ID_WH and UNIT_ID_EXTRA are the columns the Load queries take
            // from DM_ITEM rather than from this table.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.WARRANTY_PERIOD, DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.UNIT_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.UNIT_ID_WH, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.UNIT_ID_EXTRA, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.QUANTITY, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.QUANTITY_EXTRA, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.QUANTITY_WH, DbType.Currency, false));
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.UNIT_PRICE_ORIG, DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.UNIT_PRICE, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.UNIT_PRICE_WH, DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.AMOUNT_ORIG, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.AMOUNT, DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.VAT_INCOME_AMOUNT_ORIG, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.VAT_INCOME_AMOUNT, DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.VAT_TAX_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.VAT_TAX_RATE, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.VAT_TAX_AMOUNT_ORIG, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.VAT_TAX_AMOUNT, DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.EXPORT_TAX_RATE, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.EXPORT_TAX_AMOUNT, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.EXPORT_TAX_AMOUNT_ORIG, DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.LUX_TAX_RATE, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.LUX_TAX_AMOUNT_ORIG, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.LUX_TAX_AMOUNT, DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.EMPLOYEE_COMMISSION_RATE, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.EMPLOYEE_COMMISSION_ORIG, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.EMPLOYEE_COMMISSION, DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.SALE_COST, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.SALE_COST_ORIG, DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.DISCOUNT_RATE, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.DISCOUNT_AMOUNT_ORIG, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.DISCOUNT_AMOUNT, DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.TOTAL_AMOUNT_ORIG, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.TOTAL_AMOUNT, DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.ITEM_OP_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.WAREHOUSE_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.PRICE_LEVEL_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.FIXED_UNIT_PRICE, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldNames.FIXED_AMOUNT, DbType.Currency, false));



            // ExcludedFieldList names those same three DM_ITEM columns as one comma-separated
            // string with no spaces.
            ExcludedFieldList = "UNIT_ID_WH,UNIT_ID_EXTRA,WARRANTY_PERIOD";
        }

        public override void LoadData()
        {
            // UNIT_ID is renamed UNIT_ID_WH because the detail table's own columns, pulled in by
            // .*, already include UNIT_ID. The LEFT JOIN keeps detail rows whose ITEM_ID matches
            // no DM_ITEM row, and leaves the three joined columns NULL for them. With no WHERE
            // clause, every row of the table is selected.
            string sql = "SELECT " + TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, "
                + " DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.WARRANTY_PERIOD " +
                " FROM " + TableNameOrig + " LEFT JOIN DM_ITEM ON " +
                TableNameOrig + "." + FieldNames.ITEM_ID + "=DM_ITEM.ITEM_ID";

            // LoadDataByCommand is the shared step that all four Load methods hand their finished
            // command to.
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(cmd);
        }

        public override void LoadEmptyData()
        {
            // WHERE 1=0 matches no row, so the query yields the same joined columns as LoadData
            // but no data.
            string sql = "SELECT " + TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, " +
                " DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.WARRANTY_PERIOD " +
                " FROM " + TableNameOrig + " LEFT JOIN DM_ITEM ON " +
                TableNameOrig + "." + FieldNames.ITEM_ID + "=DM_ITEM.ITEM_ID" + " WHERE 1=0";

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(cmd);
        }

        public override void LoadDataByID(object idvalue)
        {
            // IdField and IdFieldType come from the base class, and the id goes into the query as
            // a named parameter from BuildParameterName, not as literal text.
            string sql = "SELECT " + TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, " +
                " DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.WARRANTY_PERIOD  FROM " + TableNameOrig + " LEFT JOIN DM_ITEM ON " +
                TableNameOrig + "." + FieldNames.ITEM_ID + "=DM_ITEM.ITEM_ID" +
                " WHERE " + IdField + "=" + GARRERIAMain.BuildParameterName(IdField);
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The parameter bound here and the name in the WHERE clause both come from IdField,
            // which keeps them matched.
            GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);
            LoadDataByCommand(cmd);
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            // Selects the detail rows whose FR_KEY equals the given value, with the same joined
            // item columns as the other loads.
            string sql = "SELECT " + TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, " +
                " DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.WARRANTY_PERIOD  FROM " + TableNameOrig + " LEFT JOIN DM_ITEM ON " +
                TableNameOrig + "." + FieldNames.ITEM_ID + "=DM_ITEM.ITEM_ID" +
            " WHERE " + FieldNames.FR_KEY + " =" + GARRERIAMain.BuildParameterName(FieldNames.FR_KEY);
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // FR_KEY is bound as DbType.Guid, the type it is registered with in LoadFields.
            GARRERIAMain.DbMain.AddInParameter(cmd, FieldNames.FR_KEY, DbType.Guid, fr_key);
            LoadDataByCommand(cmd);
        }



        /// <summary>
        /// Runs the base checks first, then walks the rows and throws on the first bad value, so a
        /// call reports at most one problem.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // rowIdx counts every row, deleted ones included, so the index in each exception is
            // the row's position in DataTable.Rows.
            int rowIdx = 0;
            foreach (DataRow row in DataTable.Rows)
            {
                // Deleted rows are skipped because reading a field of a deleted DataRow throws.
                if (row.RowState != DataRowState.Deleted)
                {
                    // Every code check follows one pattern. A blank or whitespace-only code
                    // passes, and DBNull counts as blank because it prints as empty. Any other
                    // code must be found by Rows.Find in the lookup table of this same DataSet, so
                    // each lookup table must be loaded there with a primary key set. For example,
                    // row 2 with ITEM_OP_ID "A1" and no matching DM_ITEM_OP row throws
                    // MSG_INVALID_ITEM_OP_ID with index 2.
                    if (row[FieldNames.ITEM_OP_ID].ToString().Trim() != string.Empty && DataSet.Tables[TableNames.DM_ITEM_OP].Rows.Find(row[FieldNames.ITEM_OP_ID]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_OP_ID", TableName, FieldNames.ITEM_OP_ID, rowIdx);

                    if (row[FieldNames.ITEM_ID].ToString().Trim() != string.Empty && DataSet.Tables[TableNames.DM_ITEM].Rows.Find(row[FieldNames.ITEM_ID]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_ID", TableName, FieldNames.ITEM_ID, rowIdx);

                    if (row[FieldNames.VAT_TAX_ID].ToString().Trim() != string.Empty && DataSet.Tables[TableNames.DM_VAT_TAX].Rows.Find(row[FieldNames.VAT_TAX_ID]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_VAT_TAX_ID", TableName, FieldNames.VAT_TAX_ID, rowIdx);

                    // UNIT_ID, UNIT_ID_EXTRA and UNIT_ID_WH are all checked against the same
                    // DM_UNIT table.
                    if (row[FieldNames.UNIT_ID].ToString().Trim() != string.Empty && DataSet.Tables[TableNames.DM_UNIT].Rows.Find(row[FieldNames.UNIT_ID]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_UNIT_ID", TableName, FieldNames.UNIT_ID, rowIdx);

                    if (row[FieldNames.WAREHOUSE_ID].ToString().Trim() != string.Empty && DataSet.Tables[TableNames.DM_WAREHOUSE].Rows.Find(row[FieldNames.WAREHOUSE_ID]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", TableName, FieldNames.WAREHOUSE_ID, rowIdx);

                    if (row[FieldNames.UNIT_ID_EXTRA].ToString().Trim() != string.Empty && DataSet.Tables[TableNames.DM_UNIT].Rows.Find(row[FieldNames.UNIT_ID_EXTRA]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_UNIT_ID_EXTRA", TableName, FieldNames.UNIT_ID_EXTRA, rowIdx);

                    // UNIT_ID_WH holds DM_ITEM.UNIT_ID as the join loaded it, so this check tests
                    // the item's own unit.
                    if (row[FieldNames.UNIT_ID_WH].ToString().Trim() != string.Empty && DataSet.Tables[TableNames.DM_UNIT].Rows.Find(row[FieldNames.UNIT_ID_WH]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_UNIT_ID_WH", TableName, FieldNames.UNIT_ID_WH, rowIdx);

                    // A warehouse quantity is allowed only when QUANTITY is non-zero. QUANTITY 0
                    // with QUANTITY_WH 5 throws, QUANTITY 0 with QUANTITY_WH 0 passes, and
                    // QUANTITY 3 passes with any QUANTITY_WH. The casts expect both columns to
                    // hold decimals, not DBNull.
                    if (((decimal)row[FieldNames.QUANTITY]) == 0 && ((decimal)row[FieldNames.QUANTITY_WH]) != 0)
                        throw new GARRERIAException(null, "MSG_INVALID_QUANTITY_WH", TableName, FieldNames.QUANTITY_WH, rowIdx);
                }
                rowIdx = rowIdx + 1;
            }
        }

        /// <summary>
        /// A row qualifies when both DESCRIPTION and ITEM_ID print as empty, and DBNull counts as
        /// empty. Unlike CheckBusinessRules there is no Trim, so a description of a single space
        /// keeps the row.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            // Remove empty Add Row
            foreach (DataRow row in DataTable.Rows)
            {
                // Only rows in the Added state are candidates; loaded or modified rows stay even
                // when blank.
                if (row.RowState == DataRowState.Added && row[FieldNames.DESCRIPTION].ToString() == string.Empty && row[FieldNames.ITEM_ID].ToString() == string.Empty)
                {
                    // RejectChanges on an Added row removes it from the table. That changes the
                    // Rows collection the foreach is walking, so the loop cannot go on. The method
                    // starts over by calling itself and then returns. Each pass removes one row,
                    // so three empty rows take four passes, and the last pass finds nothing.
                    row.RejectChanges();
                    RemoveEmptyRows();
                    return;
                }
            }
        }
    }
}
