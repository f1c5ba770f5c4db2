/*
 * Defines the line-item rows of a sales order, held in a shared DataSet under the table name
 * "SO_Detail" and tied to a parent record through FR_KEY. LoadFields registers the column
 * metadata. Two select statements fill the table: one returns an empty schema and one returns the
 * rows for a parent key, with columns joined from DM_ITEM and DM_PR_DETAIL. CheckBusinessRules
 * checks each foreign ID against lookup tables that SOManager supplies. RemoveEmptyRows drops
 * blank unsaved lines, and the CopyRecord overloads clear the progress quantities and flags on
 * duplicated lines.
 */
using System;
using System.Collections.Generic;

namespace GARRERIA.AccBusiness.Sale
{
    [Serializable]
    public partial class SO_Detail : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Supplies the lookup tables (DM_JOB, DM_ITEM, DM_UNIT and others) through GetDm for
        /// CheckBusinessRules. It is set only in the constructor, so validation needs a non-null
        /// manager.
        /// </summary>
        private SOManager mSOManager;

        #region Constructors
        public SO_Detail(GARRERIA.Base.Systems.GARRERIAMain esoftmain, System.Data.DataSet ds, SOManager soManager)
            : base(esoftmain, ds, "SO_Detail", true)
        {
            mSOManager = soManager;

            // Field metadata is registered once per instance, right after the base constructor has
            // received the table name "SO_Detail".
            this.LoadFields();
        }
        #endregion

        public override void LoadFields()
        {
            //  Information fields
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            // PR_KEY is the only field registered with the extra true argument.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", System.Data.DbType.Guid, true));
            // FR_KEY links a line to its parent, and LoadDataByFrkey filters on it.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", System.Data.DbType.Guid));
            // LoadDataByFrkey sorts rows by LIST_ORDER, so this value fixes the order of the
            // lines.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_ORDER", System.Data.DbType.Int32));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_SOURCE_ID", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_OP_ID", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRICE_LEVEL_ID", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAREHOUSE_ID", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_NAME", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION_ULS", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID_WH", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID_EXTRA", System.Data.DbType.String));

            // Quantities and amounts are registered as DbType.Currency, and CheckBusinessRules
            // reads QUANTITY and QUANTITY_WH by casting them straight to decimal.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", System.Data.DbType.Currency));

            //Amount quantity by delivery
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_DELIVERY", System.Data.DbType.Currency));
            //Amount quantity by SII + Delivery
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_SII", System.Data.DbType.Currency));
            //Amount quantity by Invoice + SII + Delivery
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_INVOICE", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_EXTRA", System.Data.DbType.Currency));
            // QUANTITY_WH is checked against QUANTITY in CheckBusinessRules when the
            // FORCE_WH_UNIT_CONVERSION system variable is on.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_WH", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE_ORIG", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE_WH", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_EXTRA", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_INCOME_AMOUNT_ORIG", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_INCOME_AMOUNT", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_INCOME_AMOUNT_EXTRA", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_ID", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_RATE", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_AMOUNT_ORIG", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_AMOUNT", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_AMOUNT_EXTRA", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPORT_TAX_RATE", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPORT_TAX_AMOUNT", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPORT_TAX_AMOUNT_ORIG", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPORT_TAX_AMOUNT_EXTRA", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_RATE", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_AMOUNT_ORIG", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_AMOUNT", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_AMOUNT_EXTRA", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LUX_TAX_RATE", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LUX_TAX_AMOUNT_ORIG", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LUX_TAX_AMOUNT", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LUX_TAX_AMOUNT_EXTRA", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT_ORIG", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT_EXTRA", System.Data.DbType.Currency));
            // TOTAL_AMOUNT_INVOICE is not read from the table. Both select statements compute it
            // as 0*TOTAL_AMOUNT, so it loads as zero with a numeric type.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT_INVOICE", System.Data.DbType.Currency));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DELIVERY_TIME", System.Data.DbType.String));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_SII", System.Data.DbType.Boolean));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_DELIVERED", System.Data.DbType.Boolean));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_INVOICED", System.Data.DbType.Boolean));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_HEIGHT", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_WIDTH", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_DEPTH", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_SIZE", System.Data.DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_LOCATION", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_SERI_NO", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_SERI_NO1", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_SERI_NO2", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_GRADE_ID", System.Data.DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_STATUS_ID", System.Data.DbType.String));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_GRADE1_ID", System.Data.DbType.String));
            
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECEIVE_DATE", System.Data.DbType.Date));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPARTMENT_NO", System.Data.DbType.Int32));

            // These four names are exactly the columns that the select statements add beyond
            // TableNameOrig.*, either from joins (UNIT_ID_WH, UNIT_ID_EXTRA, PR_DETAIL_NAME) or as
            // an expression (TOTAL_AMOUNT_INVOICE). If another computed column is added to the
            // queries, it has to be added here too.
            ExcludedFieldList = "UNIT_ID_WH,UNIT_ID_EXTRA,TOTAL_AMOUNT_INVOICE,PR_DETAIL_NAME";
        }

        public override void LoadEmptyData()
        {
            // The condition 1=0 returns no rows but gives a schema matching the one
            // LoadDataByFrkey builds. PR_DETAIL_NAME is supplied as '' because there is no
            // DM_PR_DETAIL join here, so both loads must keep the same column list.
            string sql = "select " + TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, DM_ITEM.UNIT_ID_EXTRA, 0*" +
                "TOTAL_AMOUNT as TOTAL_AMOUNT_INVOICE,'' AS PR_DETAIL_NAME  from " + TableNameOrig + " LEFT JOIN DM_ITEM ON " 
                + TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID where 1=0";
            System.Data.Common.DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.LoadDataByCommand(dbCommand);
        }

        public override void LoadDataByFrkey(object fr_key)
        {
			// The LEFT JOINs keep detail rows whose ITEM_ID or PR_DETAIL_ID has no match, leaving
			// the joined columns null. The parent key is bound as a Guid parameter rather than
			// written into the SQL text.
			string sql = "select " + TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, DM_ITEM.UNIT_ID_EXTRA, 0*" +
				"TOTAL_AMOUNT as TOTAL_AMOUNT_INVOICE,DM_PR_DETAIL.PR_DETAIL_NAME  from " + TableNameOrig + " LEFT JOIN DM_ITEM ON " 
                + TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID LEFT JOIN DM_PR_DETAIL ON " + TableNameOrig + ".PR_DETAIL_ID=DM_PR_DETAIL.PR_DETAIL_ID where fr_key="
                + GARRERIAMain.BuildParameterName("fr_key") + " order by LIST_ORDER";
            System.Data.Common.DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "fr_key", System.Data.DbType.Guid, fr_key);
            this.LoadDataByCommand(dbCommand);
        }

        /// <summary>
        /// Validation stops at the first bad value by throwing a GARRERIAException. The exception
        /// carries a message key, the column name and the row index. Rows marked Deleted are
        /// skipped.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // The row index counts every row in DataTable.Rows, deleted ones included, so the
            // reported index is the row's position in the table.
            int row = 0;
            foreach (System.Data.DataRow drDetail in DataTable.Rows)
            {
                if (drDetail.RowState != System.Data.DataRowState.Deleted)
                {
                    // Blank or whitespace-only IDs are not checked. PR_DETAIL_ID is checked
                    // through TableManager.IsValidID, while the later IDs are looked up in
                    // SOManager's cached tables.
                    if (drDetail["PR_DETAIL_ID"].ToString().Trim() != string.Empty && 
                        !GARRERIAMain.TableManager.IsValidID(null, "DM_PR_DETAIL", "1=1", drDetail["PR_DETAIL_ID"].ToString()))
                    {
                        GARRERIA.Base.Systems.GARRERIAException ex = new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_INVALID_PR_DETAIL_ID", TableName, "PR_DETAIL_ID", row);
                        throw ex;
                    }

                    // Rows.Find searches by primary key, so each table returned by GetDm must have
                    // a primary key set. Without one, ADO.NET throws MissingPrimaryKeyException
                    // instead of reporting an invalid ID.
                    if (drDetail["JOB_ID"].ToString().Trim() != string.Empty && mSOManager.GetDm("DM_JOB").Rows.Find(drDetail["JOB_ID"]) == null)
                    {
                        GARRERIA.Base.Systems.GARRERIAException ex = new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_INVALID_JOB_ID", TableName, "JOB_ID", row);
                        throw ex;
                    }

                    if (drDetail["ITEM_SOURCE_ID"].ToString().Trim() != string.Empty && mSOManager.GetDm("DM_ITEM_SOURCE").Rows.Find(drDetail["ITEM_SOURCE_ID"]) == null)
                    {
                        GARRERIA.Base.Systems.GARRERIAException ex = new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_INVALID_ITEM_SOURCE_ID", TableName, "ITEM_SOURCE_ID", row);
                        throw ex;
                    }

                    if (drDetail["ITEM_OP_ID"].ToString().Trim() != string.Empty && mSOManager.GetDm("DM_ITEM_OP").Rows.Find(drDetail["ITEM_OP_ID"]) == null)
                    {
                        GARRERIA.Base.Systems.GARRERIAException ex = new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_INVALID_ITEM_OP_ID", TableName, "ITEM_OP_ID", row);
                        throw ex;
                    }

                    if (drDetail["WAREHOUSE_ID"].ToString().Trim() != string.Empty && mSOManager.GetDm("DM_WAREHOUSE").Rows.Find(drDetail["WAREHOUSE_ID"]) == null)
                    {
                        GARRERIA.Base.Systems.GARRERIAException ex = new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", TableName, "WAREHOUSE_ID", row);
                        throw ex;
                    }

                    if (drDetail["ITEM_ID"].ToString().Trim() != string.Empty && mSOManager.GetDm("DM_ITEM").Rows.Find(drDetail["ITEM_ID"]) == null)
                    {
                        GARRERIA.Base.Systems.GARRERIAException ex = new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_INVALID_ITEM_ID", TableName, "ITEM_ID", row);
                        throw ex;
                    }

                    if (drDetail["PRICE_LEVEL_ID"].ToString().Trim() != string.Empty && mSOManager.GetDm("DM_PRICE_LEVEL").Rows.Find(drDetail["PRICE_LEVEL_ID"]) == null)
                    {
                        GARRERIA.Base.Systems.GARRERIAException ex = new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_INVALID_PRICE_LEVEL", TableName, "PRICE_LEVEL_ID", row);
                        throw ex;
                    }

                    if (drDetail["VAT_TAX_ID"].ToString().Trim() != string.Empty && mSOManager.GetDm("DM_VAT_TAX").Rows.Find(drDetail["VAT_TAX_ID"]) == null)
                    {
                        GARRERIA.Base.Systems.GARRERIAException ex = new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_INVALID_VAT_TAX_ID", TableName, "VAT_TAX_ID", row);
                        throw ex;
                    }

                    if (drDetail["UNIT_ID"].ToString().Trim() != string.Empty && mSOManager.GetDm("DM_UNIT").Rows.Find(drDetail["UNIT_ID"]) == null)
                    {
                        GARRERIA.Base.Systems.GARRERIAException ex = new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_INVALID_UNIT_ID", TableName, "UNIT_ID", row);
                        throw ex;
                    }

                    // When this system variable is on, QUANTITY and QUANTITY_WH must be both zero
                    // or both non-zero. For example, 5 and 0 fails, 0 and 2 fails, and 5 and 2 or
                    // 0 and 0 pass.
                    if ((bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_WH_UNIT_CONVERSION"))
                    {
                        // The direct decimal casts throw InvalidCastException if either quantity
                        // is DBNull.
                        if ((decimal)drDetail["QUANTITY"] != 0 && (decimal)drDetail["QUANTITY_WH"] == 0)
                        {
                            GARRERIA.Base.Systems.GARRERIAException ex = new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_INVALID_QUANTITY_WH", TableName, "QUANTITY_WH", row);
                            throw ex;
                        }

                        if ((decimal)drDetail["QUANTITY"] == 0 && (decimal)drDetail["QUANTITY_WH"] != 0)
                        {
                            GARRERIA.Base.Systems.GARRERIAException ex = new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_INVALID_QUANTITY_WH", TableName, "QUANTITY_WH", row);
                            throw ex;
                        }
                    }
                }

                // The counter advances for deleted rows too, which keeps it in step with the row
                // positions.
                row++;
            }
        }

        /// <summary>
        /// RejectChanges on an Added row removes that row from the table, which invalidates the
        /// running foreach. The method therefore restarts itself by recursion on the changed table
        /// and breaks out of the stale loop. It ends when a full pass finds no qualifying row.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            foreach (System.Data.DataRow drDetail in DataTable.Rows)
            {
                // Only new, unsaved rows are dropped, and only when both DESCRIPTION and ITEM_ID
                // are empty. DBNull.ToString() gives an empty string, so null counts as empty. The
                // values are not trimmed, so whitespace does not count as empty.
                if (drDetail.RowState == System.Data.DataRowState.Added && drDetail["DESCRIPTION"].ToString() == string.Empty && drDetail["ITEM_ID"].ToString() == string.Empty)
                {
                    drDetail.RejectChanges();

                    this.RemoveEmptyRows();                    

                    break;
                }
            }
        }

        /// <summary>
        /// A duplicated line keeps its item, price and amounts, but its progress counters and the
        /// IS_SII, IS_DELIVERED and IS_INVOICED flags are cleared with 0. This way the copy starts
        /// as not yet delivered or invoiced.
        /// </summary>
        public override System.Data.DataRow CopyRecord(int pos)
        {
            System.Data.DataRow drNew = base.CopyRecord(pos);

            //Reset amount by Delivery to 0
            drNew["QUANTITY_DELIVERY"] = 0;
            drNew["QUANTITY_SII"] = 0;
            drNew["QUANTITY_INVOICE"] = 0;
            drNew["IS_SII"] = 0;
            drNew["IS_DELIVERED"] = 0;
            drNew["IS_INVOICED"] = 0;

            return drNew;

        }
        /// <summary>
        /// Same reset as the position-based overload, for a copy made from a DataRow. The two
        /// overloads must clear the same columns.
        /// </summary>
        public override System.Data.DataRow CopyRecord(System.Data.DataRow row)
        {
            System.Data.DataRow drNew = base.CopyRecord(row);

            //Reset amount by Delivery to 0
            drNew["QUANTITY_DELIVERY"] = 0;
            drNew["QUANTITY_SII"] = 0;
            drNew["QUANTITY_INVOICE"] = 0;
            drNew["IS_SII"] = 0;
            drNew["IS_DELIVERED"] = 0;
            drNew["IS_INVOICED"] = 0;

            return drNew;

        }

    }
}
