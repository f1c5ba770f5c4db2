/*
 * Holds the detail lines of a purchase order as a data table bound to po_detail: it registers the
 * columns, loads rows and checks them before they are kept. The constructor stores the
 * purchase-order manager before registering the field list, so the manager is in place before any
 * validation runs. Every load query reads all po_detail columns and, through a left join, adds the
 * item's unit, extra unit and warranty period from DM_ITEM, then hands the command to the base
 * loader. CheckBusinessRules compares each live row's codes against lookup tables the manager
 * serves. RemoveEmptyRows drops new lines that have neither an item nor a description.
 */
namespace GARRERIA.AccBusiness.Purchase
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using System.Data.Common;
    using System.Data;

    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Classes;

    using GARRERIA.Global;



    [Serializable]
    public partial class PO_Detail : ObjectBase
    {

        /// <summary>
        /// Source of the lookup tables (ITEM_OP, jobs, items, warehouses, VAT taxes and units) that
        /// CheckBusinessRules searches by key.
        /// </summary>
        private POManager mPOManager;
        public PO_Detail(GARRERIAMain esoftmain, DataSet ds, POManager poManager)
            : base(esoftmain, ds, "po_detail", true)
        {
            mPOManager = poManager;
            LoadFields();
        }

        /// <summary>
        /// Builds a fresh list on every call, so running it again replaces the registered fields
        /// rather than adding duplicates. PR_KEY is the only field passed true as the last
        /// argument. FR_KEY, also a Guid, is the column LoadDataByFrkey filters on to fetch the
        /// lines of one order.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
            
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_ORDER", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_OP_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAREHOUSE_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION_ULS", DbType.String, false));

            //Don vi tinh
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", DbType.String, false));
      
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID_EXTRA", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID_WH", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WARRANTY_PERIOD", DbType.Int32, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_ORDER", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_EXTRA", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_WH", DbType.Currency, false));

            //don gia
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE_ORIG", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE_WH", DbType.Currency, false));

            // Most money figures come in sets that share a stem, such as AMOUNT_ORIG, AMOUNT and
            // AMOUNT_EXTRA, and each member of a set is registered as its own field.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG", DbType.Currency, false)); //thanh renbevan
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency, false)); //thanh renbevan
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_EXTRA", DbType.Currency, false)); //thanh renbevan

            //Vat
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_INCOME_AMOUNT_ORIG", DbType.Currency, false)); //thanh renbevan
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_INCOME_AMOUNT", DbType.Currency, false)); //thanh renbevan
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_INCOME_AMOUNT_EXTRA", DbType.Currency, false)); //thanh renbevan

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_RATE", DbType.Currency, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_AMOUNT_ORIG", DbType.Currency, false)); //thue gtgt 
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_AMOUNT", DbType.Currency, false)); //thue gtgt 
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_AMOUNT_EXTRA", DbType.Currency, false)); //thue gtgt 

            //Dai loi

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_RATE", DbType.Currency, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_AMOUNT_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_AMOUNT_EXTRA", DbType.Currency, false));

            //the dac biet
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LUX_TAX_RATE", DbType.Currency, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LUX_TAX_AMOUNT_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LUX_TAX_AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LUX_TAX_AMOUNT_EXTRA", DbType.Currency, false));

            //Thue nhap khau
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IMPORT_TAX_RATE", DbType.Currency, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IMPORT_TAX_AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IMPORT_TAX_AMOUNT_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IMPORT_TAX_AMOUNT_EXTRA", DbType.Currency, false));

            //Chi phi mua hang

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_COST", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_COST_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_COST_EXTRA", DbType.Currency, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT_ORIG", DbType.Currency, false)); //thanh renbevan
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT", DbType.Currency, false)); //thanh renbevan
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT_EXTRA", DbType.Currency, false)); //thanh renbevan

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));

            // QUANTITY_RECEIVE and QUANTITY_INVOICE are registered here and also appear in the
            // excluded list below.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_RECEIVE", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_INVOICE", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_PRI", DbType.Currency, false));

            // The first three names match the columns the load queries pull from DM_ITEM instead
            // of from po_detail. The list is one comma-separated string with no spaces.
            this.ExcludedFieldList = "UNIT_ID_WH,UNIT_ID_EXTRA,WARRANTY_PERIOD,QUANTITY_RECEIVE,QUANTITY_INVOICE";

        }
        /// <summary>
        /// Reads every row of the table with no filter. Because the join is a LEFT JOIN, a line
        /// whose ITEM_ID is null or has no match in DM_ITEM still loads, with UNIT_ID_WH,
        /// UNIT_ID_EXTRA and WARRANTY_PERIOD left null.
        /// </summary>
        public override void LoadData()
        {
            //Load lan dau can lay data they
            string sql = "select " + this.TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.WARRANTY_PERIOD  from " + this.TableNameOrig + " LEFT JOIN DM_ITEM ON " + this.TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID";
            DbCommand comm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            this.LoadDataByCommand(comm);

        }

        /// <summary>
        /// The condition 1=0 is never true, so the query returns no rows but the same columns as
        /// the other loads. This gives an empty table with the full schema for entering a new
        /// order.
        /// </summary>
        public override void LoadEmptyData()
        {
            //Load lan dau can lay data they
            string sql = "select " + this.TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.WARRANTY_PERIOD  from " + this.TableNameOrig + " LEFT JOIN DM_ITEM ON " + this.TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID where 1=0";
            DbCommand comm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            this.LoadDataByCommand(comm);

        }

        /// <summary>
        /// Loads by the key column named in IdField. The value goes in as a typed parameter, built
        /// with BuildParameterName and IdFieldType, instead of being placed in the SQL text.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string sql = "select " + this.TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.WARRANTY_PERIOD  from " + this.TableNameOrig + " LEFT JOIN DM_ITEM ON " + this.TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID where " + this.IdField + "=" + GARRERIAMain.BuildParameterName(this.IdField);
            DbCommand comm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(comm, this.IdField, this.IdFieldType, idvalue);

            this.LoadDataByCommand(comm);

        }

        /// <summary>
        /// Loads all lines belonging to one order header, passing fr_key as a Guid parameter. A key
        /// with no lines makes the query return no rows.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            string sql = "select " + this.TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.WARRANTY_PERIOD  from " + this.TableNameOrig + " LEFT JOIN DM_ITEM ON " + this.TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID where fr_key=" + GARRERIAMain.BuildParameterName("fr_key");
            DbCommand comm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(comm, "fr_key", DbType.Guid, fr_key);

            this.LoadDataByCommand(comm);

        }

        //Kiem tra du lieu chi tiet thuoc da mat hang phai hop le
        public override void CheckBusinessRules()
        {

            // Runs the base checks first; any exception they throw stops this method before the
            // per-row checks.
            base.CheckBusinessRules();

            // Position of the current row in DataTable.Rows, reported in every exception so the
            // offending line can be located. It counts deleted rows too, so the third row stays
            // index 2 even when the first is deleted.
            int i = 0;
            foreach (DataRow row in this.DataTable.Rows)
            {
                // A deleted row's current values cannot be read, so the row is skipped, but i
                // still advances to keep the index aligned with the row's position.
                if (row.RowState == DataRowState.Deleted)
                {
                    i += 1;
                    continue;
                }
                //Kiem tra doi tuong du lieu danh muc hop le
                if (row["ITEM_OP_ID"].ToString().Trim() != String.Empty && mPOManager.GetDm("dm_ITEM_OP").Rows.Find(row["ITEM_OP_ID"]) == null)
                {
                    // Reached when ITEM_OP_ID is non-blank after trimming and has no match in the
                    // manager's dm_ITEM_OP table. A null value converts to an empty string, so
                    // blank codes are never checked. Rows.Find searches the lookup table's primary
                    // key, and this throw, like each one below, stops the loop at the first bad
                    // row.
                    throw new GARRERIAException(null, "MSG_INVALID_ITEM_OP_ID", this.TableName, "ITEM_OP_ID", i);
                }


                //Kiem tra doi tuong du lieu danh muc hop le
                if (row["JOB_ID"].ToString().Trim() != String.Empty && mPOManager.GetDm("DM_JOB").Rows.Find(row["JOB_ID"]) == null)
                {
                    throw new GARRERIAException(null, "MSG_INVALID_JOB_ID", this.TableName, "JOB_ID", i);
                }


                //Kiem tra doi tuong du lieu danh muc hop le
                if (row["PR_DETAIL_ID"].ToString().Trim() != String.Empty && !this.GARRERIAMain.TableManager.IsValidID(null, "DM_PR_DETAIL", "1=1", row["PR_DETAIL_ID"].ToString()))
                {
                    // PR_DETAIL_ID is checked through TableManager.IsValidID against DM_PR_DETAIL
                    // with the condition 1=1, instead of against a table held by the manager.
                    throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_ID", this.TableName, "PR_DETAIL_ID", i);
                }

                //Kiem tra doi tuong du lieu danh muc hop le
                if (row["ITEM_ID"].ToString().Trim() != String.Empty && mPOManager.GetDm("dm_ITEM").Rows.Find(row["ITEM_ID"]) == null)
                {
                    // ITEM_ID and WAREHOUSE_ID follow the same rule against dm_ITEM and
                    // dm_WAREHOUSE. Each error carries the table name, the field name and the row
                    // index i.
                    throw new GARRERIAException(null, "MSG_INVALID_ITEM_ID", this.TableName, "ITEM_ID", i);
                }
                //Kiem tra doi tuong du lieu danh muc hop le
                if (row["WAREHOUSE_ID"].ToString().Trim() != String.Empty && mPOManager.GetDm("dm_WAREHOUSE").Rows.Find(row["WAREHOUSE_ID"]) == null)
                {
                    throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", this.TableName, "WAREHOUSE_ID", i);
                }


                //Kiem tra doi tuong du lieu danh muc hop le
                if (row["VAT_TAX_ID"].ToString().Trim() != String.Empty && mPOManager.GetDm("dm_VAT_TAX").Rows.Find(row["VAT_TAX_ID"]) == null)
                {
                    // VAT_TAX_ID must exist in dm_VAT_TAX; VAT_TAX_RATE itself is not compared
                    // with the tax record here.
                    throw new GARRERIAException(null, "MSG_INVALID_VAT_TAX_ID", this.TableName, "VAT_TAX_ID", i);
                }


                //Kiem tra doi tuong du lieu danh muc hop le
                if (row["UNIT_ID"].ToString().Trim() != String.Empty && mPOManager.GetDm("dm_UNIT").Rows.Find(row["UNIT_ID"]) == null)
                {
                    throw new GARRERIAException(null, "MSG_INVALID_UNIT_ID", this.TableName, "UNIT_ID", i);
                }

                //Kiem tra doi tuong du lieu danh muc hop le
                if (row["UNIT_ID_EXTRA"].ToString().Trim() != String.Empty && mPOManager.GetDm("dm_UNIT").Rows.Find(row["UNIT_ID_EXTRA"]) == null)
                {
                    // UNIT_ID, UNIT_ID_EXTRA and UNIT_ID_WH are all checked against the same
                    // dm_UNIT table. For rows that came from the load queries, the last two hold
                    // the item's values from DM_ITEM.
                    throw new GARRERIAException(null, "MSG_INVALID_UNIT_ID_EXTRA", this.TableName, "UNIT_ID_EXTRA", i);
                }

                //Kiem tra doi tuong du lieu danh muc hop le
                if (row["UNIT_ID_WH"].ToString().Trim() != String.Empty && mPOManager.GetDm("dm_UNIT").Rows.Find(row["UNIT_ID_WH"]) == null)
                {
                    throw new GARRERIAException(null, "MSG_INVALID_UNIT_ID_WH", this.TableName, "UNIT_ID_WH", i);
                }


                //Kiem tra du lieu danh muc hop le
                if ((Boolean)this.GARRERIAMain.SystemVars.GetSystemVar("FORCE_WH_UNIT_CONVERSION"))
                {
                    // When the FORCE_WH_UNIT_CONVERSION system flag is on, QUANTITY and
                    // QUANTITY_WH must be both zero or both non-zero. QUANTITY 5 with QUANTITY_WH
                    // 0 fails here, QUANTITY 0 with QUANTITY_WH 3 fails in the next check, and 5
                    // with 10 passes.
                    if ((decimal)row["QUANTITY"] != 0 && (decimal)row["QUANTITY_WH"] == 0)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_QUANTITY_WH", this.TableName, "QUANTITY_WH", i);
                    }

                    if ((decimal)row["QUANTITY"] == 0 && (decimal)row["QUANTITY_WH"] != 0)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_QUANTITY_WH", this.TableName, "QUANTITY_WH", i);
                    }

                }


                // Reached only by rows that passed every check, since a failing row throws before
                // this point.
                i += 1;

            }
        }

        /// <summary>
        /// Drops lines added since the last accept whose DESCRIPTION and ITEM_ID both read as empty
        /// strings; null reads as empty too. Rows in any other state are left in place.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added && row["DESCRIPTION"].ToString() == String.Empty && row["ITEM_ID"].ToString() == String.Empty)
                {
                    // RejectChanges on an Added row takes it out of the table, which invalidates
                    // the foreach enumerator. The method therefore restarts the scan by calling
                    // itself and returns at once. Each call removes one row, so n empty lines take
                    // n+1 passes.
                    row.RejectChanges();
                    RemoveEmptyRows();
                    return;
                }
            }
        }

    }

}
