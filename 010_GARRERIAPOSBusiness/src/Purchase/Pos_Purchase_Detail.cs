/*
 * Holds the detail lines of a purchase as a table-backed business object for the
 * pos_purchase_detail table. It registers each column with its database type, then loads rows
 * through SQL that LEFT JOINs DM_ITEM so each line also carries the item's unit, extra unit and
 * warranty period. Every load method builds its command text and passes it to LoadDataByCommand.
 * CheckBusinessRules tests each line that is not deleted against lookup tables supplied by the
 * Pos_PurchaseManager given to the constructor. RemoveEmptyRows drops newly added lines that have
 * neither a description nor an item.
 */
namespace GARRERIA.POSBusiness.Purchase
{
    using GARRERIA.Base.Systems;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using GARRERIA.Base.Classes;

    [Serializable]
    public class Pos_Purchase_Detail : ObjectBase
    {
        /// <summary>
        /// Set once in the constructor and read only by CheckBusinessRules, which uses it to get
        /// the lookup tables for code validation.
        /// </summary>
        private Pos_PurchaseManager mPos_PurchaseManager;

        /// <summary>
        /// The base receives the table name and a true flag, then the manager is stored and the
        /// field list built, so both are ready once construction returns.
        /// </summary>
        public Pos_Purchase_Detail(GARRERIAMain esoftmain, DataSet ds, Pos_PurchaseManager pos_PurchaseManager) : base(esoftmain, ds, "pos_purchase_detail", true)
        {
            mPos_PurchaseManager = pos_PurchaseManager;
            LoadFields();
        }
        public override void LoadFields()
        {
            // A new list replaces any existing one, so calling LoadFields again rebuilds the
            // registration instead of appending duplicates.
            base.FieldCollection = new List<FieldInfo>();
            // PR_KEY is the only field registered with the fourth argument set to true; every
            // other field passes false.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_KEY", DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "AMOUNT", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "AMOUNT_ORIG", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "COG_AMOUNT", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "COG_AMOUNT_ORIG", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "COG_UNIT_PRICE", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "COG_UNIT_PRICE_ORIG", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DESCRIPTION", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DISCOUNT_AMOUNT", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DISCOUNT_AMOUNT_ORIG", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DISCOUNT_RATE", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EXPIRED_DATE", DbType.Date, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EXPIRED_TERM", DbType.Int32, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "WAREHOUSE_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PRICE_LEVEL_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ITEM_OP_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ITEM_STATUS_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ITEM_GRADE_ID", DbType.String, false));
            // LoadDataByFrkey filters on this column and binds its parameter as DbType.Guid.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "FR_KEY", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ITEM_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LIST_ORDER", DbType.Int32, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LOT_NO", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LUX_TAX_AMOUNT", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LUX_TAX_AMOUNT_ORIG", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LUX_TAX_RATE", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "MANU_DATE", DbType.Date, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PURCHASE_COST", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PURCHASE_COST_ORIG", DbType.Currency, false));
            // Quantities are registered as Currency, a decimal type, so fractional amounts are
            // kept; CheckBusinessRules reads them with Convert.ToDecimal.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "QUANTITY", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "QUANTITY_EXTRA", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "QUANTITY_WH", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "TOTAL_AMOUNT", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "TOTAL_AMOUNT_ORIG", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UNIT_ID", DbType.String, false));
            // UNIT_ID_WH, UNIT_ID_EXTRA and WARRANTY_PERIOD are filled by the DM_ITEM join in the
            // load queries, not taken from the detail table's own columns by name.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UNIT_ID_WH", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UNIT_ID_EXTRA", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UNIT_PRICE", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "FIXED_UNIT_PRICE", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "FIXED_AMOUNT", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UNIT_PRICE_ORIG", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UNIT_PRICE_WH", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "VAT_INCOME_AMOUNT", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "VAT_INCOME_AMOUNT_ORIG", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "VAT_TAX_AMOUNT", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "VAT_TAX_AMOUNT_ORIG", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "VAT_TAX_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "VAT_TAX_RATE", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "WARRANTY_PERIOD", DbType.Int32, false));
            // Names, comma separated with no spaces, the same three columns the load queries take
            // from DM_ITEM.
            base.ExcludedFieldList = "UNIT_ID_WH,UNIT_ID_EXTRA,WARRANTY_PERIOD";
        }

        public override void LoadData()
        {
            // DM_ITEM.UNIT_ID is aliased to UNIT_ID_WH because the detail table's own columns
            // already include UNIT_ID. With the LEFT JOIN, a line whose ITEM_ID has no DM_ITEM
            // match is still returned, with the three joined columns set to DBNull. No filter is
            // applied, so every detail row is loaded.
            string cmdText = "select " + base.TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.WARRANTY_PERIOD "
										+ " from " + base.TableNameOrig + " LEFT JOIN DM_ITEM ON " + base.TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID";
            var sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);            
            this.LoadDataByCommand(sqlStringCommand);
        }
        public override void LoadEmptyData()
        {
            // The where 1=0 condition returns no rows but yields the same column layout as the
            // other queries, joined columns included, so new lines can be added to a correctly
            // shaped table.
            string cmdText = "select " + base.TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.WARRANTY_PERIOD "
										+ " from " + base.TableNameOrig + " LEFT JOIN DM_ITEM ON " + base.TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID"
										+ " where 1=0";
            var sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            this.LoadDataByCommand(sqlStringCommand);
        }
        public override void LoadDataByID(object idvalue)
        {
            // The id value is bound as a parameter, named through BuildParameterName, instead of
            // being concatenated into the SQL text.
            string cmdText = "select " + base.TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.WARRANTY_PERIOD "
								+ " from " + base.TableNameOrig + " LEFT JOIN DM_ITEM ON " + base.TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID"
								+ " where " + base.IdField + "=" + base.GARRERIAMain.BuildParameterName(base.IdField);
            var sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, base.IdField, base.IdFieldType, idvalue);
            this.LoadDataByCommand(sqlStringCommand);
        }
        public override void LoadDataByFrkey(object fr_key)
        {
            // Unlike LoadDataByID, the column name and the Guid parameter type are fixed here
            // rather than taken from IdField and IdFieldType.
            string cmdText = "select " + base.TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.WARRANTY_PERIOD "
							+ " from " + base.TableNameOrig + " LEFT JOIN DM_ITEM ON " + base.TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID"
							+ " where fr_key=" + base.GARRERIAMain.BuildParameterName("fr_key");
            var sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "fr_key", DbType.Guid, fr_key);
            this.LoadDataByCommand(sqlStringCommand);
        }

        public override void CheckBusinessRules()
        {
            // The base rules run first, so an exception thrown there stops the loop before any
            // line is checked.
            base.CheckBusinessRules();
            // The counter advances for every row, deleted ones included, so the index in an error
            // matches the row's position in DataTable.Rows; with rows [deleted, invalid] the error
            // reports index 1.
            int rowIndex = 0;
            foreach (System.Data.DataRow detailRow in this.DataTable.Rows)
            {
                // Reading fields of a deleted DataRow throws DeletedRowInaccessibleException, so
                // deleted lines are skipped entirely.
                if (detailRow.RowState != System.Data.DataRowState.Deleted)
                {
                    // Each code is checked only when it is non-blank after trimming. Rows.Find
                    // searches the lookup table by its primary key and throws
                    // MissingPrimaryKeyException if none is set. The first failing check throws,
                    // so the order of these checks decides which error is reported.
                    if (detailRow["ITEM_OP_ID"].ToString().Trim() != string.Empty && this.mPos_PurchaseManager.GetDm("dm_ITEM_OP").Rows.Find(detailRow["ITEM_OP_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_OP_ID", this.TableName, "ITEM_OP_ID", rowIndex);
                    }
                    if (detailRow["ITEM_STATUS_ID"].ToString().Trim() != string.Empty && this.mPos_PurchaseManager.GetDm("dm_ITEM_STATUS").Rows.Find(detailRow["ITEM_STATUS_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_STATUS_ID", this.TableName, "ITEM_STATUS_ID", rowIndex);
                    }
                    // Items are checked through TableManager.IsValidID on the table from
                    // GetDmNoLoad with a 1=1 condition, rather than through Find on a table from
                    // GetDm.
                    if (detailRow["ITEM_ID"].ToString().Trim() != string.Empty && !base.GARRERIAMain.TableManager.IsValidID(this.mPos_PurchaseManager.GetDmNoLoad("DM_ITEM"), "DM_ITEM", "1=1", detailRow["ITEM_ID"].ToString()))
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_ID", this.TableName, "ITEM_ID", rowIndex);
                    }
                    if (detailRow["PRICE_LEVEL_ID"].ToString().Trim() != string.Empty && this.mPos_PurchaseManager.GetDm("DM_PRICE_LEVEL").Rows.Find(detailRow["PRICE_LEVEL_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_PRICE_LEVEL_ID", this.TableName, "PRICE_LEVEL_ID", rowIndex);
                    }
                    if (detailRow["WAREHOUSE_ID"].ToString().Trim() != string.Empty && this.mPos_PurchaseManager.GetDm("dm_WAREHOUSE").Rows.Find(detailRow["WAREHOUSE_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", this.TableName, "WAREHOUSE_ID", rowIndex);
                    }
                    if (detailRow["VAT_TAX_ID"].ToString().Trim() != string.Empty && this.mPos_PurchaseManager.GetDm("dm_VAT_TAX").Rows.Find(detailRow["VAT_TAX_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_VAT_TAX_ID", this.TableName, "VAT_TAX_ID", rowIndex);
                    }
                    if (detailRow["UNIT_ID"].ToString().Trim() != string.Empty && this.mPos_PurchaseManager.GetDm("dm_UNIT").Rows.Find(detailRow["UNIT_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_UNIT_ID", this.TableName, "UNIT_ID", rowIndex);
                    }
                    // Both unit columns taken from DM_ITEM are checked against the same dm_UNIT
                    // table as the line's own UNIT_ID.
                    if (detailRow["UNIT_ID_EXTRA"].ToString().Trim() != string.Empty && this.mPos_PurchaseManager.GetDm("dm_UNIT").Rows.Find(detailRow["UNIT_ID_EXTRA"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_UNIT_ID_EXTRA", this.TableName, "UNIT_ID_EXTRA", rowIndex);
                    }
                    if (detailRow["UNIT_ID_WH"].ToString().Trim() != string.Empty && this.mPos_PurchaseManager.GetDm("dm_UNIT").Rows.Find(detailRow["UNIT_ID_WH"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_UNIT_ID_WH", this.TableName, "UNIT_ID_WH", rowIndex);
                    }
                    // QUANTITY and QUANTITY_WH must both be zero or both be non-zero. For example,
                    // 5 and 0 throws here, 0 and 3 throws in the next check, and 0 and 0 passes.
                    // Convert.ToDecimal throws InvalidCastException if either value is DBNull.
                    if (Convert.ToDecimal(detailRow["QUANTITY"]) != decimal.Zero && Convert.ToDecimal(detailRow["QUANTITY_WH"]) == decimal.Zero)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_QUANTITY_WH", this.TableName, "QUANTITY_WH", rowIndex);
                    }
                    // This mirror case reports the same message key and column as the previous
                    // check.
                    if (Convert.ToDecimal(detailRow["QUANTITY"]) == decimal.Zero && Convert.ToDecimal(detailRow["QUANTITY_WH"]) != decimal.Zero)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_QUANTITY_WH", this.TableName, "QUANTITY_WH", rowIndex);
                    }
                }
                rowIndex++;
            }
        }
        /// <summary>
        /// Only rows in the Added state are candidates. A DBNull DESCRIPTION or ITEM_ID converts to
        /// an empty string and counts as empty, but whitespace is not trimmed, so a description of
        /// a single space keeps the row.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            foreach (System.Data.DataRow detailRow in this.DataTable.Rows)
            {
                if (detailRow.RowState == System.Data.DataRowState.Added && detailRow["DESCRIPTION"].ToString() == string.Empty && detailRow["ITEM_ID"].ToString() == string.Empty)
                {
                    // RejectChanges on an Added row removes it from the table. That changes the
                    // Rows collection being enumerated, so the loop cannot simply continue.
                    detailRow.RejectChanges();
                    // The scan restarts from the top after each removal, so each call removes at
                    // most one row. For example, three empty added rows take four calls, the last
                    // finding nothing to remove.
                    this.RemoveEmptyRows();
                    return;
                }
            }
        }
        public override DataRow AddNew()
        {
            // The base creates the new row; this override only adds the EndEdit step below.
            var newRow = base.AddNew();
            // Ends any edit left open on the new row before it is returned, so the caller gets the
            // row with its edit already closed.
            newRow.EndEdit();
            return newRow;
        }
    }
}
