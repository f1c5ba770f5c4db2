/*
 * Holds the detail lines of a POS sale order in a DataTable and loads, validates and totals them.
 * Each load query joins DM_ITEM to add the item's unit, extra unit and warranty period, plus two
 * empty account columns. CheckBusinessRules and SumColumn check codes against lookup tables from
 * the Pos_Sale_OrderManager given to the constructor, so that manager must be set before either
 * runs. Pos_Sale_Order_Status supplies the order status codes and their localized labels for combo
 * boxes and display.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices;
using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Collections.Generic;

using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.POSBusiness.Sale
{
    [Serializable]
    public partial class Pos_Sale_Order_Detail : ObjectBase
    {
        /// <summary>
        /// Owning manager. Its GetDm and GetDmNoLoad lookup tables are the only source of valid
        /// codes in CheckBusinessRules and of item operation types in SumColumn.
        /// </summary>
        private Pos_Sale_OrderManager mPos_Sale_OrderManager;
        
        /// <summary>
        /// The manager is stored before LoadFields runs. The base receives the table name
        /// "POS_SALE_ORDER_DETAIL" and the flag true.
        /// </summary>
        public Pos_Sale_Order_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, Pos_Sale_OrderManager pos_Sale_OrderManager)
            : base(ftsmain, ds, "POS_SALE_ORDER_DETAIL", true)
        {
            mPos_Sale_OrderManager = pos_Sale_OrderManager;
            LoadFields();
            
        }

        /// <summary>
        /// Replaces FieldCollection on each call rather than appending to it. PR_KEY is the only
        /// field registered with true as the last argument; FR_KEY links each line to its parent
        /// order and is matched by LoadDataByFrkey.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_ORDER", DbType.Int32, false));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOT_NO", DbType.String, false));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MANU_DATE", DbType.Date, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECEIVE_DATE", DbType.Date, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPIRED_TERM", DbType.Int32, false));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPIRED_DATE", DbType.Date, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID_EXTRA", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID_WH", DbType.String, false));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WARRANTY_PERIOD", DbType.Int32, false));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_EXTRA", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_WH", DbType.Currency, false));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE_ORIG", DbType.Decimal, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE_WH", DbType.Currency, false));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency, false));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_INCOME_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_INCOME_AMOUNT", DbType.Currency, false));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_ID", DbType.String, false));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_RATE", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_AMOUNT", DbType.Currency, false));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPORT_TAX_RATE", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPORT_TAX_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPORT_TAX_AMOUNT_ORIG", DbType.Currency, false));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LUX_TAX_RATE", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LUX_TAX_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LUX_TAX_AMOUNT", DbType.Currency, false));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_COMMISSION_RATE", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_COMMISSION_ORIG", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_COMMISSION", DbType.Currency, false));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALE_COST", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALE_COST_ORIG", DbType.Currency, false));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_RATE", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_AMOUNT", DbType.Currency, false));
           
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT", DbType.Currency, false));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_OP_ID", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_STATUS_ID", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAREHOUSE_ID", DbType.String, false));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRICE_LEVEL_ID", DbType.String, false));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String, false));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIXED_UNIT_PRICE", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIXED_AMOUNT", DbType.Currency, false));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_GIFT", DbType.Int16, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_POINT", DbType.Currency, false));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NUMBER", DbType.Int16, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID_VAT_DEBIT", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID_VAT_CREDIT", DbType.String, false));

            // These five names are exactly the columns the load queries add from DM_ITEM or as
            // empty string literals, rather than reading them from the detail table itself.
            ExcludedFieldList = "UNIT_ID_WH,UNIT_ID_EXTRA,WARRANTY_PERIOD,ACCOUNT_ID_VAT_DEBIT,ACCOUNT_ID_VAT_CREDIT";

        }

        /// <summary>
        /// Loads every detail row with no filter. The LEFT JOIN keeps lines whose ITEM_ID has no
        /// DM_ITEM match; their joined columns come back null.
        /// </summary>
        public override void LoadData()
        {
            string query = @"SELECT " + TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.WARRANTY_PERIOD,'' AS ACCOUNT_ID_VAT_DEBIT, '' AS ACCOUNT_ID_VAT_CREDIT " +
                "  FROM " + TableNameOrig + " LEFT JOIN DM_ITEM ON " + TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID";
          
            // TableNameOrig is concatenated into the SQL text. Only the id values in the filtered
            // loads are passed as parameters.
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);

            LoadDataByCommand(dbCommand);
        }

        /// <summary>
        /// WHERE 1=0 returns no rows but the same column set as the other loads. The table
        /// therefore gets the joined columns in its schema and starts empty, ready for AddNew.
        /// </summary>
        public override void LoadEmptyData()
        {
            string query = @"SELECT " + TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.WARRANTY_PERIOD,'' AS ACCOUNT_ID_VAT_DEBIT, '' AS ACCOUNT_ID_VAT_CREDIT " +
                "  FROM " + TableNameOrig + " LEFT JOIN DM_ITEM ON " + TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID WHERE 1=0";

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);

            LoadDataByCommand(dbCommand);
        }

        /// <summary>
        /// The id value travels as a parameter named after IdField and typed by IdFieldType,
        /// through BuildParameterName and AddInParameter, not as SQL text.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string query = @"SELECT " + TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.WARRANTY_PERIOD,'' AS ACCOUNT_ID_VAT_DEBIT, '' AS ACCOUNT_ID_VAT_CREDIT " +
                "  FROM " + TableNameOrig + " LEFT JOIN DM_ITEM ON " + TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID WHERE "+IdField+"="+GARRERIAMain.BuildParameterName(IdField);

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, IdField, IdFieldType, idvalue);

            LoadDataByCommand(dbCommand);
        }

        /// <summary>
        /// Loads all lines of one parent order by matching FR_KEY, bound as a Guid parameter.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            string query = @"SELECT " + TableNameOrig + ".*, DM_ITEM.UNIT_ID AS UNIT_ID_WH, DM_ITEM.UNIT_ID_EXTRA, DM_ITEM.WARRANTY_PERIOD,'' AS ACCOUNT_ID_VAT_DEBIT, '' AS ACCOUNT_ID_VAT_CREDIT " +
                "  FROM " + TableNameOrig + " LEFT JOIN DM_ITEM ON " + TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID WHERE FR_KEY =" + GARRERIAMain.BuildParameterName("FR_KEY");

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);

            GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_KEY", DbType.Guid, fr_key);

            LoadDataByCommand(dbCommand);

        }

        /// <summary>
        /// Runs the base checks first, then checks each row in table order. It stops at the first
        /// invalid value by throwing GARRERIAException with a message key, the table name, the
        /// offending field and the row index. A code that is empty or only whitespace skips its
        /// lookup check.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules ();

            int rowIdx = 0;
            foreach (DataRow dr in DataTable.Rows)
            {
                // Deleted rows are skipped, so codes on lines being removed are never checked.
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Kiểm tra hợp lệ của ITEM_STATUS_ID
                    if (dr["ITEM_STATUS_ID"].ToString().Trim() != string.Empty && 
                        mPos_Sale_OrderManager.GetDm("dm_ITEM_STATUS").Rows.Find(dr["ITEM_STATUS_ID"]) == null)
                    {
                        // Rows.Find needs a primary key on the lookup table, so dm_ITEM_STATUS
                        // must be keyed on the status id.
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_STATUS_ID", TableName, "ITEM_STATUS_ID", rowIdx);
                    }
                    // Kiểm tra hợp lệ của ITEM_ID
                    if (dr["ITEM_ID"].ToString().Trim() != string.Empty && 
                        !GARRERIAMain.TableManager.IsValidID(mPos_Sale_OrderManager.GetDmNoLoad("DM_ITEM"),"DM_ITEM","1=1",dr["ITEM_ID"].ToString()))
                    {
                        // ITEM_ID is the only code validated through TableManager.IsValidID, with
                        // the DM_ITEM table from GetDmNoLoad and the filter "1=1", instead of
                        // Rows.Find on a loaded table.
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_ID", TableName, "ITEM_ID", rowIdx);
                    }
                    
                    // Kiểm tra hợp lệ của VAT_TAX_ID
                    if (dr["VAT_TAX_ID"].ToString().Trim() != string.Empty && 
                        mPos_Sale_OrderManager.GetDm("DM_VAT_TAX").Rows.Find(dr["VAT_TAX_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_VAT_TAX_ID", TableName, "VAT_TAX_ID", rowIdx);
                    }
                    // Kiểm tra hợp lệ của UNIT_ID
                    if (dr["UNIT_ID"].ToString().Trim() != string.Empty &&
                        mPos_Sale_OrderManager.GetDm("DM_UNIT").Rows.Find(dr["UNIT_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_UNIT_ID", TableName, "UNIT_ID", rowIdx);
                    }
                    // Kiểm tra hợp lệ của WAREHOUSE_ID
                    if (dr["WAREHOUSE_ID"].ToString().Trim() != string.Empty &&
                        mPos_Sale_OrderManager.GetDm("DM_WAREHOUSE").Rows.Find(dr["WAREHOUSE_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", TableName, "WAREHOUSE_ID", rowIdx);
                    }
                    // Kiểm tra hợp lệ của UNIT_ID_EXTRA
                    if (dr["UNIT_ID_EXTRA"].ToString().Trim() != string.Empty &&
                        mPos_Sale_OrderManager.GetDm("DM_UNIT").Rows.Find(dr["UNIT_ID_EXTRA"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_UNIT_ID_EXTRA", TableName, "UNIT_ID_EXTRA", rowIdx);
                    }

                    // Kiểm tra hợp lệ của UNIT_ID_WH
                    if (dr["UNIT_ID_WH"].ToString().Trim() != string.Empty &&
                        mPos_Sale_OrderManager.GetDm("DM_UNIT").Rows.Find(dr["UNIT_ID_WH"]) == null)
                    {
                        // UNIT_ID_WH and UNIT_ID_EXTRA are filled from the DM_ITEM join when
                        // loaded. Unless changed later, these two checks test the item's own units
                        // against DM_UNIT.
                        throw new GARRERIAException(null, "MSG_INVALID_UNIT_ID_WH", TableName, "UNIT_ID_WH", rowIdx);
                    }
                    // Kiểm tra QUANTITY_WH
                    if ((decimal)dr["QUANTITY"] != 0 && (decimal)dr["QUANTITY_WH"] == 0)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_QUANTITY_WH", TableName, "QUANTITY_WH", rowIdx);
                    }
                    else if ((decimal)dr["QUANTITY"] == 0 && (decimal)dr["QUANTITY_WH"] != 0)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_QUANTITY_WH", TableName, "QUANTITY_WH", rowIdx);
                    }
                   
                }
                // The index grows outside the non-deleted branch. The row index in an exception is
                // therefore the position in DataTable.Rows, counting deleted rows.
                rowIdx ++;
            }
        }

        /// <summary>
        /// Drops lines that were added but never filled in, meaning both DESCRIPTION and ITEM_ID
        /// are empty. A DBNull value also prints as empty, but whitespace does not count as empty.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Added && dr["DESCRIPTION"].ToString()==string.Empty && dr["ITEM_ID"].ToString()==string.Empty)
                {
                    // RejectChanges on an Added row takes it out of the table. This changes the
                    // collection being enumerated, so the loop must not continue after it.
                    dr.RejectChanges();
                    // Restarts the scan on the changed collection and returns at once. Each call
                    // removes one row, so three empty lines mean three nested calls.
                    RemoveEmptyRows();
                    return;
                }
            }
        }

     

        /// <summary>
        /// Totals one decimal column over rows accepted by IsValidRow. A row with an ITEM_OP_ID
        /// whose DM_ITEM_OP entry has OP_TYPE equal to IssueReceive.ISSUE adds its value. An entry
        /// with any other OP_TYPE subtracts it. A row with no operation id, or an id not found in
        /// DM_ITEM_OP, adds its value. For example, 100 with no op, 30 with an issue op and 20 with
        /// another op type gives 100 + 30 − 20 = 110.
        /// </summary>
        public override decimal SumColumn(string field)
        {
            decimal result = 0;

            foreach (DataRow dr in DataTable.Rows)
            {
                if (IsValidRow(dr))
                {
                    if (dr["ITEM_OP_ID"].ToString() != string.Empty)
                    {
                        // DM_ITEM_OP must be keyed on the operation id for Rows.Find to work.
                        DataRow dr_ITEM_OP = mPos_Sale_OrderManager.GetDm("DM_ITEM_OP").Rows.Find(dr["ITEM_OP_ID"]);
                        if (dr_ITEM_OP != null)
                        {
                            if (dr_ITEM_OP["OP_TYPE"].ToString() == IssueReceive.ISSUE)
                            {
                                result += (decimal)dr[field];// cộng
                                
                            }
                            else
                            {
                                result -= (decimal)dr[field];// trừ
                            }
                        }
                        else
                        {
                            result += (decimal)dr[field];// cộng
                        }
                    }
                    else
                    {
                        result += (decimal)dr[field];// cộng
                    }
                }
            }
            // With no valid rows the sum stays 0.
            return result;
        }
        /// <summary>
        /// Thêm mới dòng vào table
        /// </summary>
        /// <returns></returns>
        public override DataRow AddNew()
        {
            // The row comes from the base AddNew; this override adds only the EndEdit call.
            DataRow dr = base.AddNew();

            // Ends any edit left open on the new row, so it is returned committed rather than
            // still being edited.
            dr.EndEdit();

            return dr;
        }
    }

    /// <summary>
    /// Order status codes and their display labels. The codes are the values compared and stored;
    /// the labels come from the resource manager.
    /// </summary>
    public static class Pos_Sale_Order_Status
    {
        /// <summary>
        /// GetPos_Sale_Order_StatusName compares against the literal strings in its case labels,
        /// not these fields. Changing a value here also requires changing the matching case.
        /// </summary>
        public static string APPROVED = "APPROVED";
        public static string PENDING = "PENDING";
        public static string CANCEL = "CANCEL";

        /// <summary>
        /// Builds the combo list in the fixed order ALL (only when is_all), APPROVED, PENDING,
        /// CANCEL. Each label is looked up under the key "POS_SALE_ORDER_" plus the code, with the
        /// Vietnamese text as fallback.
        /// </summary>
        public static List<ItemCombobox> GetPos_Sale_Order_StatusList(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool is_all = false)
        {
            List<ItemCombobox> ret = new List<ItemCombobox>();
            // "ALL" is a filter choice only. It is not a status a row can hold, and
            // GetPos_Sale_Order_StatusName has no case for it.
            if (is_all)
            {
                ret.Add(new ItemCombobox("ALL", ftsmain.ResourceManager.GetLocalizedText("POS_SALE_ORDER_ALL", "Tất cả")));
            }

            ret.Add(new ItemCombobox(APPROVED, ftsmain.ResourceManager.GetLocalizedText("POS_SALE_ORDER_" + APPROVED, "Đã hoàn thành và lập chứng từ")));
            ret.Add(new ItemCombobox(PENDING, ftsmain.ResourceManager.GetLocalizedText("POS_SALE_ORDER_" + PENDING, "Đã tạo lệnh và chờ thực hiện")));

            ret.Add(new ItemCombobox(CANCEL, ftsmain.ResourceManager.GetLocalizedText("POS_SALE_ORDER_" + CANCEL, "Huỷ bỏ")));

            return ret;
        }

        /// <summary>
        /// Returns the same localized label that the list uses for a code, so the list and
        /// single-value display agree. Any other value, including "ALL" or null, falls to default
        /// and yields an empty string.
        /// </summary>
        public static string GetPos_Sale_Order_StatusName(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string construction_id)
        {
            switch (construction_id)
            {
                case "APPROVED":
                    return ftsmain.ResourceManager.GetLocalizedText("POS_SALE_ORDER_" + APPROVED, "Đã hoàn thành và lập chứng từ");
                case "PENDING":
                    return ftsmain.ResourceManager.GetLocalizedText("POS_SALE_ORDER_" + PENDING, "Đã tạo lệnh và chờ thực hiện");


                case "CANCEL":
                    return ftsmain.ResourceManager.GetLocalizedText("POS_SALE_ORDER_" + CANCEL, "Huỷ bỏ");

                // Callers get an empty string rather than an exception for an unknown code.
                default: return string.Empty;
            }
        }
    }
}
