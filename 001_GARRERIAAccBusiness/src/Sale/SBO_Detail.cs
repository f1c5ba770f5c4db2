/*
 * Wraps the detail lines of a sales order as a DataTable named SBO_Detail inside a shared DataSet.
 * The constructor keeps the manager and registers the field list. The load methods then fill the
 * table from the stored table joined to DM_ITEM, which adds each item's warehouse unit and extra
 * unit as columns. CheckBusinessRules validates each non-deleted line against lookup tables
 * fetched from the manager and against the warehouse quantity rule. RemoveEmptyRows drops blank
 * lines the user has added.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System.Data.Common;
using GARRERIA.AccBusiness.Contracts;
using SystemVars = GARRERIA.Base.Systems.SystemVars;
namespace GARRERIA.AccBusiness.Sale
{
    [Serializable]
    public partial class SBO_Detail : ObjectBase
    {
        /// <summary>
        /// Source of the lookup tables (items, item sources, warehouses, VAT taxes, units) that
        /// CheckBusinessRules searches; set once by the constructor.
        /// </summary>
        private SBOManager mSBOManager;
        /// <summary>
        /// Passes the DataSet and table name to the base, then stores the manager and registers the
        /// fields.
        /// </summary>
        public SBO_Detail(GARRERIAMain esoftmain, DataSet ds, SBOManager sboManager)
            : base(esoftmain, ds, "SBO_Detail", true)
        {
            mSBOManager = sboManager;
            LoadFields();
        }

        /// <summary>
        /// Rebuilds FieldCollection from scratch, so calling it again replaces the list rather than
        /// appending to it. Each entry is looked up by table name and field with its database type;
        /// only Pr_Key is registered with the last argument true.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Pr_Key, DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Fr_Key, DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.List_Order, DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Item_Source_Id, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Warehouse_Id, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Job_Id, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Item_Id, DbType.String, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Item_Class1_Id, DbType.String, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Description, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Description_Uls, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Unit_Id, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Unit_Id_Wh, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Unit_Id_Extra, DbType.String, false));
            // Quantities and most amounts are typed as Currency, while Unit_Price_Orig alone is
            // registered as Decimal and List_Order as Int32.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Quantity, DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Quantity_Extra, DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Quantity_Wh, DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Unit_Price_Orig, DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Unit_Price, DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Unit_Price_Wh, DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Amount_Orig, DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Amount, DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Amount_Extra, DbType.Currency, false));
          
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Vat_Income_Amount_Orig, DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Vat_Income_Amount, DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Vat_Income_Amount_Extra, DbType.Currency, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Vat_Tax_Id, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Vat_Tax_Rate, DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Vat_Tax_Amount_Orig, DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Vat_Tax_Amount, DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Vat_Tax_Amount_Extra, DbType.Currency, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Export_Tax_Rate, DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Export_Tax_Amount, DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Export_Tax_Amount_Orig, DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Export_Tax_Amount_Extra, DbType.Currency, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Discount_Rate, DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Discount_Amount_Orig, DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Discount_Amount, DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Discount_Amount_Extra, DbType.Currency, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Lux_Tax_Rate, DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Lux_Tax_Amount_Orig, DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Lux_Tax_Amount, DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Lux_Tax_Amount_Extra, DbType.Currency, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Total_Amount_Orig, DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Total_Amount, DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Total_Amount_Extra, DbType.Currency, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Payment_Term_Id, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Credit_Limit, DbType.Currency, false));
            // Unit_Id_Wh and Unit_Id_Extra are the two columns the load queries take from DM_ITEM,
            // and they are named here as a comma-separated exclusion list.
            this.ExcludedFieldList = Fields.Unit_Id_Wh + "," + Fields.Unit_Id_Extra;
        }

        /// <summary>
        /// Loads no rows but gives the table the same columns a real load would have, including the
        /// ones taken from DM_ITEM.
        /// </summary>
        public override void LoadEmptyData()
        {
            // The condition 1=0 is never true, so the query returns only the schema. The LEFT JOIN
            // keeps lines whose item is blank or absent from DM_ITEM, leaving their unit columns
            // null.
            string sqlString = "select " + TableNameOrig + ".*, " + Tables.DM_ITEM + "." + Fields.Unit_Id + " AS " + Fields.Unit_Id_Wh + ", " + Tables.DM_ITEM + "." + Fields.Unit_Id_Extra + "  from " + TableNameOrig + " LEFT JOIN " + Tables.DM_ITEM + " ON " + TableNameOrig + "." + Fields.Item_Id + "=" + Tables.DM_ITEM + "." + Fields.Item_Id + " where 1=0";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            LoadDataByCommand(cmd);
        }

        /// <summary>
        /// Loads every detail line whose fr_key equals the given parent key.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            // Uses the same select and join as LoadEmptyData; the key goes in as a named parameter
            // rather than being concatenated into the SQL.
            string sqlString = "select " + TableNameOrig + ".*, " + Tables.DM_ITEM + "." + Fields.Unit_Id + " AS " + Fields.Unit_Id_Wh + ", " + Tables.DM_ITEM + "." + Fields.Unit_Id_Extra + "  from " + TableNameOrig + " LEFT JOIN " + Tables.DM_ITEM + " ON " + TableNameOrig + "." + Fields.Item_Id + "=" + Tables.DM_ITEM + "." + Fields.Item_Id + " where fr_key=" + GARRERIAMain.BuildParameterName("fr_key");

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            // The key is bound as a Guid, so the caller passes the parent's Guid key.
            GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", DbType.Guid, fr_key);

            LoadDataByCommand(cmd);
        }

        /// <summary>
        /// Base rules run first. The first failing line then stops the check with a
        /// GARRERIAException carrying the message key, table, field and line index.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Counts every row, deleted ones included, so index matches the row's position in
            // DataTable.Rows.
            int index = 0;
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // A blank or whitespace-only ID is allowed; a non-blank one must be found by
                    // primary key in the matching lookup table. The same pattern repeats for item
                    // source, warehouse, VAT tax and unit, in that order, so a line with both a
                    // bad item and a bad unit reports only the item.
                    if (row[Fields.Item_Id].ToString().Trim() != string.Empty && mSBOManager.GetDm(Tables.DM_ITEM).Rows.Find(row[Fields.Item_Id]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_ID", TableName, Fields.Item_Id, index);
                    }

                    if (row[Fields.Item_Source_Id].ToString().Trim() != string.Empty && mSBOManager.GetDm(Tables.DM_ITEM_SOURCE).Rows.Find(row[Fields.Item_Source_Id]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_SOURCE_ID", TableName, Fields.Item_Source_Id, index);
                    }

                    if (row[Fields.Warehouse_Id].ToString().Trim() != string.Empty && mSBOManager.GetDm(Tables.DM_WAREHOUSE).Rows.Find(row[Fields.Warehouse_Id]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", TableName, Fields.Warehouse_Id, index);
                    }

                    if (row[Fields.Vat_Tax_Id].ToString().Trim() != string.Empty && mSBOManager.GetDm(Tables.DM_VAT_TAX).Rows.Find(row[Fields.Vat_Tax_Id]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_VAT_TAX_ID", TableName, Fields.Vat_Tax_Id, index);
                    }

                    if (row[Fields.Unit_Id].ToString().Trim() != string.Empty && mSBOManager.GetDm(Tables.DM_UNIT).Rows.Find(row[Fields.Unit_Id]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_UNIT_ID", TableName, Fields.Unit_Id, index);
                    }

                    // Only when this system variable is true must Quantity and Quantity_Wh agree
                    // on being zero.
                    if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(SystemVars.FORCE_WH_UNIT_CONVERSION))
                    {
                        // For example, Quantity 5 with Quantity_Wh 0 fails here. Quantity 5 with
                        // Quantity_Wh 10 passes, since only zero versus non-zero is compared, not
                        // the conversion itself.
                        if ((decimal)row[Fields.Quantity] != 0 && (decimal)row[Fields.Quantity_Wh] == 0)
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_QUANTITY_WH", TableName, Fields.Quantity_Wh, index);
                        }
                        // The mirror case: Quantity 0 with Quantity_Wh 3 also fails, with the same
                        // message.
                        if ((decimal)row[Fields.Quantity] == 0 && (decimal)row[Fields.Quantity_Wh] != 0)
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_QUANTITY_WH", TableName, Fields.Quantity_Wh, index);
                        }
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// Discards added lines that have neither a description nor an item ID. Lines loaded from
        /// the database are never touched, even when blank.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            foreach (DataRow row in this.DataTable.Rows)
            {
                // A null description or item counts as empty because DBNull converts to an empty
                // string, but whitespace does not, since there is no Trim here.
                if (row.RowState == DataRowState.Added && row[Fields.Description].ToString() == string.Empty && row[Fields.Item_Id].ToString() == string.Empty)
                {
                    // RejectChanges on an Added row removes it from the table, which changes Rows
                    // while the foreach is still running over it.
                    row.RejectChanges();
                    // The scan therefore restarts from the top and the current loop is left at
                    // once. Each call removes one row, so three blank added lines take four calls,
                    // the last finding none.
                    RemoveEmptyRows();
                    break;
                }
            }
        }

    }
}
