/*
 * Supports editing of one point-of-sale document, whose header is row 0 of mPos_Sale and whose
 * lines are the rows of mPos_Sale_Detail. On save it keeps a print-register record in step with
 * the header's VAT number, and it writes an add, edit or delete log entry. It also copies header
 * fields into the lines and looks up sale prices, fixed prices, discounts, exchange rates, lot
 * numbers, VAT data and the posting rules that match a line. The helpers mPrintManager,
 * salepricediscount and mWarehouseManager are created on first use and then reused by later calls.
 * Most lookups do nothing, or return a fallback, unless header row 0 is valid.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.AccBusiness.Prints;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.AccBusiness.Warehouse;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.Tools;

namespace GARRERIA.POSBusiness.Sale
{
    public partial class Pos_SaleManager : ManagerBase
    {
        /// <summary>
        /// Runs inside the caller's DbTransaction and only when IS_OPENNING_BALANCE is false. A
        /// live header with a VAT number gets one print record, which is queued and then written by
        /// Update in the same transaction. A deleted header has its records removed by the keys it
        /// had before deletion.
        /// </summary>
        private void CreatePrints(DbTransaction tran)
        {
            if ((bool)(GetConfigValue("IS_OPENNING_BALANCE"))) return;

            if (mPrintManager == null)
            {
                mPrintManager = new PrintsManager(this.GARRERIAMain, this.GetDm("DM_ORGANIZATION"), null);
            }

            // Assumes the header row exists; an empty table throws here.
            DataRow row = mPos_Sale.DataTable.Rows[0];
            // isAdd is true for Added, Modified and Unchanged rows, so edits take the same path as
            // new documents.
            bool isAdd = row.RowState != DataRowState.Deleted;
            if (isAdd)
            {
                // A header without a VAT number gets no print record, and existing records for it
                // are left as they are on this path.
                if (row["VAT_TRAN_NO"].ToString() != string.Empty)
                {
                    // The list is cleared first so that only the current document's record is
                    // written.
                    mPrintManager.PrintsObjectList.Clear();
                    PrintsObject nob = new PrintsObject();
                    nob.Pr_Key_Prints = Guid.NewGuid();
                    nob.Pr_Key = (Guid)row["PR_KEY"];
                    nob.Pr_Key_Detail = (Guid)row["PR_KEY"];
                    nob.Tran_Id = (string)row["TRAN_ID"];
                    nob.Tran_Date = Convert.ToDateTime(row["VAT_TRAN_DATE"]);
                    nob.Tran_No = (string)row["TRAN_NO"];
                    nob.Warehouse_Id = (string)row["WAREHOUSE_ID"];
                    nob.Organization_Id = (string)row["ORGANIZATION_ID"];
                    nob.Employee_Id = (string)row["EMPLOYEE_ID"];
                    nob.Comments = (string)row["COMMENTS"];
                    nob.Prints_Id = GetConfigValue("PRINTS_ID").ToString();
                    // The single VAT number is both the start and the end of the range, so the
                    // quantity is 1. For example, "0000123" gives 123 for both Seri_Start and
                    // Seri_End. A non-numeric VAT number throws here.
                    nob.Seri_Start = Convert.ToInt32(row["VAT_TRAN_NO"]);
                    nob.Seri_End = Convert.ToInt32(row["VAT_TRAN_NO"]);
                    nob.Seri_Quantity = 1;
                    nob.Issue_Receive = IssueReceive.ISSUE;
                    nob.Export_Type_Id = ExportType.SU_DUNG;
                    nob.Serie_No = (string)row["VAT_TRAN_SERIE"];
                    nob.Prints_Serie = (string)row["VAT_TRAN_SERIE"];

                    mPrintManager.Add(nob.Copy());
                    // RemoveAll takes the transaction's id and key in the same transaction, before
                    // Update writes the queued copy.
                    mPrintManager.RemoveAll((string)row["Tran_ID"], (Guid)row["pr_key"], tran);
                    mPrintManager.Update(tran);
                }
            }
            else
            {
                // A Deleted row throws when its current values are read, so both keys come from
                // DataRowVersion.Original.
                mPrintManager.RemoveAll((string)row["Tran_ID", DataRowVersion.Original], (Guid)row["pr_key", DataRowVersion.Original], tran);
            }
        }

        /// <summary>
        /// Does nothing when IsLogging is off or there is no header row. A valid Added row is
        /// logged as ADD, any other valid row as EDIT, and a row that isn't valid as DELETE.
        /// </summary>
        private void DoLogging()
        {
            if (!IsLogging) return;

            if (mPos_Sale.DataTable.Rows.Count > 0)
            {
                DataRow row = mPos_Sale.DataTable.Rows[0];
                if (mPos_Sale.IsValidRow(row))
                {
                    // An Added row has no Original version, so only its current values can go into
                    // the ADD entry.
                    if (row.RowState == DataRowState.Added)                                                
                    {
                        // The Date property drops the time part of TRAN_DATE, so the entry shows
                        // the day only.
                        Logging.Log(GARRERIAMain, ActionType.ADD, row["TRAN_ID"] + "," + ((DateTime)row["TRAN_DATE"]).Date + ",No: " + row["TRAN_NO"] + ",VAT: " + row["VAT_TRAN_NO"]);
                    }
                    else
                    {
                        // The EDIT entry shows TRAN_NO and VAT_TRAN_NO as original->current. For
                        // example, "No:15->16" when the number changed, or "No:15->15" when it
                        // stayed the same.
                        Logging.Log(GARRERIAMain, ActionType.EDIT,
                            row["TRAN_ID"] + ", Date: " + ((DateTime)row["TRAN_DATE"]).Date + ", No:" + row["TRAN_NO", DataRowVersion.Original] + "->" + row["TRAN_NO"]
                            + ",VAT: " + row["VAT_TRAN_NO", DataRowVersion.Original] + "->" + row["VAT_TRAN_NO"]
                            );
                    }
                }
                else
                {
                    // Every field in the DELETE entry comes from the Original version, because
                    // current values can't be read from a deleted row.
                    Logging.Log(GARRERIAMain, ActionType.DELETE, row["TRAN_ID", DataRowVersion.Original] + "," + ((DateTime)row["TRAN_DATE", DataRowVersion.Original]).Date + ","
                    + row["TRAN_NO", DataRowVersion.Original] + ", Vat: " + row["VAT_TRAN_NO", DataRowVersion.Original]);
                }
            }
        }

        /// <summary>
        /// Runs after the base commit of pending edits, so the header values copied to the lines
        /// are the ones just committed. The copy only happens when the header row is valid and the
        /// matching *_ON_HEADER option is set.
        /// </summary>
        public override void EndEdit()
        {
            base.EndEdit();

            if (mPos_Sale.IsValidRow(0))
            {
                if ((bool)(GetConfigValue("ITEM_OP_ID_ON_HEADER")))
                    this.mPos_Sale_Detail.SetValue("ITEM_OP_ID", this.mPos_Sale.DataTable.Rows[0]["ITEM_OP_ID"]);
                if ((bool)(GetConfigValue("WAREHOUSE_ID_ON_HEADER")))
                    this.mPos_Sale_Detail.SetValue("WAREHOUSE_ID", this.mPos_Sale.DataTable.Rows[0]["WAREHOUSE_ID"]);
            }
        }

        /// <summary>
        /// Returns null when there is no valid header, so callers must tell that apart from an
        /// empty currency id.
        /// </summary>
        public string GetCurrency()
        {
            if (mPos_Sale.IsValidRow(0))
            {                
                return mPos_Sale.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            }
            return null;
        }

        /// <summary>
        /// Takes the document, currency and date from header row 0 of ObjectList[0], and the item
        /// from the given line, and passes them to the shared SalePriceDiscount.
        /// </summary>
        public void GetDiscountRate(DataRow row)
        {
            if (mPos_Sale.IsValidRow(0))
            {
                DateTime tranDate = (DateTime)base.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                decimal exchangeRate = (decimal)base.ObjectList[0].DataTable.Rows[0]["EXCHANGE_RATE"];
                string pr_detail_id = base.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString().Trim();
                // Created once and reused by GetFixedPrice and GetSalePrice, which create it with
                // the same arguments.
                if (salepricediscount == null)
                {
                    salepricediscount = new SalePriceDiscount(base.GARRERIAMain, IssueReceive.ISSUE, true);
                }
                salepricediscount.GetSaleDiscount(pr_detail_id, row["ITEM_ID"].ToString(), base.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString().Trim(), tranDate);
            }
        }

        /// <summary>
        /// Applies the single-row overload to every line that IsValidRow accepts and skips the
        /// others.
        /// </summary>
        public void GetDiscountRate()
        {
            foreach (DataRow row in mPos_Sale_Detail.DataTable.Rows)
            {
                if (mPos_Sale_Detail.IsValidRow(row))
                    GetDiscountRate(row);
            }
        }

        /// <summary>
        /// Uses the header's currency and transaction date. When there is no header, or it is
        /// deleted, the result falls back to a boxed int 1, so callers should convert the result
        /// rather than cast it to a specific numeric type.
        /// </summary>
        public object GetExchangeRate()
        {
            if (this.ObjectList[0].DataTable.Rows.Count > 0 && this.ObjectList[0].DataTable.Rows[0].RowState != DataRowState.Deleted)
            {
                string curr = this.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString();
                DateTime tran_date = (DateTime)this.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                return Dm_Exchange_Rate.GetExchangeRate(this.GARRERIAMain, curr, tran_date);
            }
            return 1;
        }

        /// <summary>
        /// Gets the fixed price in the main currency at the level named by the FIXED_PRICE_LEVEL_ID
        /// system variable, for the header's organization and date. The line is rewritten, and
        /// ColumnValueChanged fires, when the price differs from the line. When WAREHOUSE_BALANCE
        /// is on, this also happens when the price differs from the warehouse record.
        /// </summary>
        public void GetFixedPrice(DataRow row)
        {
            if (mPos_Sale.IsValidRow(0))
            {
                DateTime tranDate = (DateTime)base.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                string item_id = row["ITEM_ID"].ToString();
                string fixed_price_level_id = GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString();
                if (salepricediscount == null)
                {
                    salepricediscount = new SalePriceDiscount(base.GARRERIAMain, IssueReceive.ISSUE, true);
                }

                decimal fixedprice = salepricediscount.GetSalePrice(GetDm("DM_ORGANIZATION"), mPos_Sale.GetValue("ORGANIZATION_ID").ToString(), string.Empty, item_id, row["UNIT_ID"].ToString(), fixed_price_level_id, GARRERIAMain.MainCurrency, tranDate);
                // The column is unboxed as decimal, so a DBNull value in FIXED_UNIT_PRICE throws
                // here.
                if ((decimal)row["FIXED_UNIT_PRICE"] != fixedprice)
                {
                    row["FIXED_UNIT_PRICE"] = fixedprice;
                    this.ColumnValueChanged(row, "FIXED_UNIT_PRICE");
                }
                else if ((bool)GetConfigValue("WAREHOUSE_BALANCE"))
                {
                    if (this.mWarehouseManager == null)
                    {
                        // Created once with this manager's data log and then reused. It inherits
                        // IsDataLog only at creation.
                        mWarehouseManager = new WarehouseManager(base.GARRERIAMain, this.GetDm("DM_ORGANIZATION"), this.DataLog);
                        this.mWarehouseManager.IsDataLog = this.IsDataLog;
                    }
                    DataTable dt = mWarehouseManager.GetWarehouseData(this.TranId, base.ObjectList[0].DataTable.Rows[0]["PR_KEY"], row["PR_KEY"]);
                    if (dt.Rows.Count == 0 || (decimal)dt.Rows[0]["UNIT_PRICE"] != fixedprice)
                    {
                        row["FIXED_UNIT_PRICE"] = fixedprice;
                        this.ColumnValueChanged(row, "FIXED_UNIT_PRICE");
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the DM_LOT_NO table with the distinct lot, manufacture date and expiry date
        /// combinations of the line's item, taken from both warehouse balances and purchases. The
        /// list is only built when the header row is valid.
        /// </summary>
        public void GetLotNo(DataRow detailrow)
        {
            if (mPos_Sale.IsValidRow(0))
            {
                DataTable dt = DataSet.Tables["DM_LOT_NO"];
                if (dt != null)
                {
                    // The primary key must be dropped before loading, because every loaded row
                    // arrives with KEY_COLUMN = '' and a unique key would reject the second row.
                    DataSet.Tables["DM_LOT_NO"].PrimaryKey = null;
                    dt.Clear();
                }

                // UNION removes combinations that are identical in both sources. EXPIRE_DATE is
                // aliased to EXPIRED_DATE so that the two column lists line up. Each placeholder
                // needs its own parameter name, so the item id is bound twice.
                string sql = "(SELECT DISTINCT '' as KEY_COLUMN,LOT_NO,MANU_DATE,EXPIRE_DATE AS EXPIRED_DATE FROM WAREHOUSE_BALANCE WHERE ITEM_ID= " + GARRERIAMain.BuildParameterName("ITEM_ID1") + ") UNION (SELECT DISTINCT '' as KEY_COLUMN, LOT_NO,MANU_DATE ,EXPIRED_DATE FROM POS_PURCHASE_VIEW WHERE ITEM_ID= " + GARRERIAMain.BuildParameterName("ITEM_ID2") + ")";

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ITEM_ID1", DbType.String, detailrow["ITEM_ID"].ToString());
                GARRERIAMain.DbMain.AddInParameter(cmd, "ITEM_ID2", DbType.String, detailrow["ITEM_ID"].ToString());
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "DM_LOT_NO");
                foreach (DataRow dr in DataSet.Tables["DM_LOT_NO"].Rows)
                {
                    // The key is built from the lot, manufacture date and expiry date as strings.
                    // For example, lot "L1" with both dates null gives "L1".
                    dr["KEY_COLUMN"] = dr["LOT_NO"].ToString() + dr["MANU_DATE"].ToString() + dr["EXPIRED_DATE"].ToString();
                }
                // The key is restored only after every row has its composite value. Setting it
                // throws if two rows end up with the same string.
                DataSet.Tables["DM_LOT_NO"].PrimaryKey = new DataColumn[] { DataSet.Tables["DM_LOT_NO"].Columns["KEY_COLUMN"] };
            }    
        }

        /// <summary>
        /// Points a formula at the _ORIG columns. For example, "X.AMOUNT.Y" becomes
        /// "X.AMOUNT_ORIG.Y". Each pattern includes both dots, so ".AMOUNT." does not touch
        /// ".TOTAL_AMOUNT.", and a replaced token ends in "_ORIG." so later steps don't match it
        /// again.
        /// </summary>
        private string GetOrigFormula(string formula)
        {
            return formula.Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.")
                .Replace(".COG_UNIT_PRICE.", ".COG_UNIT_PRICE_ORIG.")
                .Replace(".AMOUNT.", ".AMOUNT_ORIG.")
                .Replace(".VAT_INCOME_AMOUNT.", ".VAT_INCOME_AMOUNT_ORIG.")
                .Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_ORIG.")
                .Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_ORIG.")
                .Replace(".LUX_TAX_AMOUNT.", ".LUX_TAX_AMOUNT_ORIG.")
                .Replace(".EMPLOYEE_COMMISSION.", ".EMPLOYEE_COMMISSION_ORIG.")
                .Replace(".EXPORT_TAX_AMOUNT.", ".EXPORT_TAX_AMOUNT_ORIG.")
                .Replace(".COG_AMOUNT.", ".COG_AMOUNT_ORIG.")
                .Replace(".SALE_COST.", ".SALE_COST_ORIG.")
                .Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");
        }

        /// <summary>
        /// Selects the DM_POSTING_VIEW rules that apply to one line, using the header's date,
        /// PR_DETAIL_ID and ITEM_SOURCE_ID. Class ids come from the cached lookup tables when these
        /// are loaded, or else from a single-row database read. Any lookup that fails becomes an
        /// empty string.
        /// </summary>
        private DataView GetPostingRows(DataRow detailrow)
        {
            LoadPostingView();
            DataRow row = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", this.Pos_Sale.DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
            // A missing PR_DETAIL row gives an empty class, so only rules whose list is ',,' or
            // holds an empty element match.
            string fr_pr_detail_class_id = row == null ? string.Empty : row["PR_DETAIL_CLASS_ID"].ToString();

            DataRow wrow;
            if (this.GetDmNoLoad("DM_WAREHOUSE") != null)
            {
                wrow = this.GetDmNoLoad("DM_WAREHOUSE").Rows.Find(detailrow["WAREHOUSE_ID"]);
            }
            else
            {
                wrow = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_WAREHOUSE", "WAREHOUSE_ID", detailrow["WAREHOUSE_ID"].ToString());
            }
            string warehouse_class_id = wrow == null ? string.Empty : wrow["WAREHOUSE_CLASS_ID"].ToString();
            DataRow irow;
            if (this.GetDmNoLoad("DM_ITEM") != null)
            {
                irow = this.GetDmNoLoad("DM_ITEM").Rows.Find(detailrow["ITEM_ID"]);
            }
            else
            {
                irow = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_ITEM", "ITEM_ID", detailrow["ITEM_ID"].ToString());
            }

            DataRow orow;
            if (this.GetDmNoLoad("DM_ITEM_OP") != null)
            {
                orow = this.GetDmNoLoad("DM_ITEM_OP").Rows.Find(detailrow["ITEM_OP_ID"]);
            }
            else
            {
                orow = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_ITEM_OP", "ITEM_OP_ID", detailrow["ITEM_OP_ID"].ToString());
            }
            string item_class_id = irow == null ? string.Empty : irow["ITEM_CLASS_ID"].ToString();
            // The OP_TYPE of the line's operation selects issue rules or receive rules.
            string issue_receive = orow == null ? string.Empty : orow["OP_TYPE"].ToString();
            // A rule applies when the transaction date falls within DAY_START..DAY_END, both ends
            // included.
            string filter = "DAY_START <= " + Functions.ParseDateFilter((DateTime)mPos_Sale.DataTable.Rows[0]["TRAN_DATE"])
                + " AND DAY_END >= " + Functions.ParseDateFilter((DateTime)mPos_Sale.DataTable.Rows[0]["TRAN_DATE"]);
            filter += " AND ISSUE_RECEIVE='" + issue_receive + "'";
            // The list columns hold comma-wrapped ids such as ",A,B,", and ',,' stands for any
            // value. The pattern '*,B,*' matches B only as a whole element, so ",AB," does not
            // match B.
            filter += " AND (PR_DETAIL_CLASS_ID=',,' OR PR_DETAIL_CLASS_ID LIKE '*," + fr_pr_detail_class_id + ",*')";
            filter += " AND (ITEM_CLASS_ID=',,' OR ITEM_CLASS_ID LIKE '*," + item_class_id + ",*')";
            // NOT_ITEM_ID turns the item list into an exclusion. A rule with ITEM_ID ",X," and
            // NOT_ITEM_ID=1 applies to every item except X, while NOT_ITEM_ID=0 applies to X
            // alone.
            filter += " AND (ITEM_ID=',,' OR (ITEM_ID LIKE '*," + detailrow["ITEM_ID"].ToString() + ",*' AND NOT_ITEM_ID=0) OR (ITEM_ID NOT LIKE '*," + detailrow["ITEM_ID"].ToString() + ",*' AND NOT_ITEM_ID=1))";
            filter += " AND (ITEM_OP_ID=',,' OR ITEM_OP_ID LIKE '*," + detailrow["ITEM_OP_ID"].ToString() + ",*')";
            filter += " AND (WAREHOUSE_CLASS_ID=',,' OR WAREHOUSE_CLASS_ID LIKE '*," + warehouse_class_id + ",*')";
            filter += " AND (ITEM_SOURCE_ID=',,' OR ITEM_SOURCE_ID LIKE '*," + mPos_Sale.DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString() + ",*')";
            // Only CurrentRows are included, so rules deleted in memory are left out. The view is
            // unsorted.
            return new DataView(this.DataSet.Tables["DM_POSTING_VIEW"], filter, string.Empty, DataViewRowState.CurrentRows);
        }

        /// <summary>
        /// Same matching as GetPostingRows, except that the date, PR_DETAIL_ID and ITEM_SOURCE_ID
        /// come from the given header row instead of mPos_Sale. Note that detailRow (the
        /// DM_PR_DETAIL lookup) and detailrow (the line parameter) differ only in case.
        /// </summary>
        private DataView GetPostingRowsReplace(DataRow detailrow, DataRow row)
        {
            LoadPostingView();
            DataRow detailRow = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", row["PR_DETAIL_ID"].ToString());
            string fr_pr_detail_class_id = detailRow == null ? string.Empty : detailRow["PR_DETAIL_CLASS_ID"].ToString();

            DataRow wrow;
            if (this.GetDmNoLoad("DM_WAREHOUSE") != null)
            {
                wrow = this.GetDmNoLoad("DM_WAREHOUSE").Rows.Find(detailrow["WAREHOUSE_ID"]);
            }
            else
            {
                wrow = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_WAREHOUSE", "WAREHOUSE_ID", detailrow["WAREHOUSE_ID"].ToString());
            }
            string warehouse_class_id = wrow == null ? string.Empty : wrow["WAREHOUSE_CLASS_ID"].ToString();

            DataRow irow;
            if (this.GetDmNoLoad("DM_ITEM") != null)
            {
                irow = this.GetDmNoLoad("DM_ITEM").Rows.Find(detailrow["ITEM_ID"]);
            }
            else
            {
                irow = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_ITEM", "ITEM_ID", detailrow["ITEM_ID"].ToString());
            }

            DataRow orow;
            if (this.GetDmNoLoad("DM_ITEM_OP") != null)
            {
                orow = this.GetDmNoLoad("DM_ITEM_OP").Rows.Find(detailrow["ITEM_OP_ID"]);
            }
            else
            {
                orow = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_ITEM_OP", "ITEM_OP_ID", detailrow["ITEM_OP_ID"].ToString());
            }
            string item_class_id = irow == null ? string.Empty : irow["ITEM_CLASS_ID"].ToString();
            string issue_receive = orow == null ? string.Empty : orow["OP_TYPE"].ToString();

            string filter = "DAY_START <= " + Functions.ParseDateFilter((DateTime)row["TRAN_DATE"])
                + " AND DAY_END >= " + Functions.ParseDateFilter((DateTime)row["TRAN_DATE"]);
            filter += " AND ISSUE_RECEIVE='" + issue_receive + "'";
            filter += " AND (PR_DETAIL_CLASS_ID=',,' OR PR_DETAIL_CLASS_ID LIKE '*," + fr_pr_detail_class_id + ",*')";
            filter += " AND (ITEM_CLASS_ID=',,' OR ITEM_CLASS_ID LIKE '*," + item_class_id + ",*')";
            filter += " AND (ITEM_ID=',,' OR (ITEM_ID LIKE '*," + detailrow["ITEM_ID"].ToString() + ",*' AND NOT_ITEM_ID=0) OR (ITEM_ID NOT LIKE '*," + detailrow["ITEM_ID"].ToString() + ",*' AND NOT_ITEM_ID=1))";
            filter += " AND (ITEM_OP_ID=',,' OR ITEM_OP_ID LIKE '*," + detailrow["ITEM_OP_ID"].ToString() + ",*')";
            filter += " AND (WAREHOUSE_CLASS_ID=',,' OR WAREHOUSE_CLASS_ID LIKE '*," + warehouse_class_id + ",*')";
            filter += " AND (ITEM_SOURCE_ID=',,' OR ITEM_SOURCE_ID LIKE '*," + row["ITEM_SOURCE_ID"].ToString() + ",*')";
            return new DataView(this.DataSet.Tables["DM_POSTING_VIEW"], filter, string.Empty, DataViewRowState.CurrentRows);
        }

        public static decimal[] GetQAByPrKeySaleDetail(GARRERIAMain ftsmain, object pr_key_sale_detail)
        {
            // Sums one sale-detail row by PR_KEY and returns {quantity, amount, VAT}. The amount
            // is quantity × unit price × (1 − discount rate / 100), e.g. 4 × 25 × (1 − 10 / 100) = 90.
            string sql = "select sum(QUANTITY) as QUANTITY, sum(QUANTITY*UNIT_PRICE*(1-DISCOUNT_RATE/100.0)) as AMOUNT,sum(VAT_TAX_AMOUNT) as VAT_TAX_AMOUNT from POS_SALE_DETAIL where PR_KEY = " + ftsmain.BuildParameterName("PR_KEY");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, pr_key_sale_detail);
            using (IDataReader dr = ftsmain.DbMain.ExecuteReader(cmd))
            {
                while (dr.Read())
                {
                    // Only the first row is read. An aggregate with no matching detail yields SUM
                    // as NULL, and a NULL column is returned as zero.
                    return new decimal[] { dr.IsDBNull(0) ? 0 : dr.GetDecimal(0), dr.IsDBNull(1) ? 0 : dr.GetDecimal(1), dr.IsDBNull(2) ? 0 : dr.GetDecimal(2) };
                }
            }
            // Reached only when the reader returns no row at all. It gives zeros for quantity,
            // amount and VAT.
            return new decimal[3];
        }

        /// <summary>
        /// Totals the quantity of one item in one unit sold in a shift, leaving out rows whose
        /// TRAN_ID is 'POS_SALE_XCK'.
        /// </summary>
        public static decimal GetQuantity(GARRERIAMain ftsmain, Guid posshiftprkey, string itemid, string unitid)
        {
            string sql = "select sum(QUANTITY) as QUANTITY from POS_SALE_VIEW where TRAN_ID <> 'POS_SALE_XCK' and POS_SHIFT_PR_KEY = " + ftsmain.BuildParameterName("POS_SHIFT_PR_KEY") + " and ITEM_ID = " + ftsmain.BuildParameterName("ITEM_ID") + " and UNIT_ID = " + ftsmain.BuildParameterName("UNIT_ID");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "POS_SHIFT_PR_KEY", DbType.Guid, posshiftprkey);
            ftsmain.DbMain.AddInParameter(cmd, "ITEM_ID", DbType.String, itemid);
            ftsmain.DbMain.AddInParameter(cmd, "UNIT_ID", DbType.String, unitid);
            object soldQuantity = ftsmain.DbMain.ExecuteScalar(cmd);
            // SUM over no matching rows returns NULL, which arrives as DBNull, so an unsold item
            // gives 0.
            if (soldQuantity != null && soldQuantity != DBNull.Value)
            {
                return Convert.ToDecimal(soldQuantity);
            }
            return 0;
        }

        /// <summary>
        /// Uses the line's PRICE_LEVEL_ID, or the level set on the header's PR_DETAIL record when
        /// the line has none. The price is looked up in the header currency at the transaction
        /// date.
        /// </summary>
        public void GetSalePrice(DataRow row)
        {
            if (mPos_Sale.IsValidRow(0))
            {
                DateTime tranDate = (DateTime)base.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                string item_id = row["ITEM_ID"].ToString();
                string price_level_id = row["PRICE_LEVEL_ID"].ToString();
                string pr_detail_id = base.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString().Trim();
                decimal salePrice;
                if (price_level_id == string.Empty)
                {
                    DataRow dr = GARRERIA.Base.Classes.ObjectBase.GetRowByID(base.GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", pr_detail_id);
                    if (dr != null)
                    {
                        price_level_id = dr["PRICE_LEVEL_ID"].ToString();
                    }
                }
                if (salepricediscount == null)
                {
                    salepricediscount = new SalePriceDiscount(base.GARRERIAMain, IssueReceive.ISSUE, true);
                }

                salePrice = salepricediscount.GetSalePrice(GetDm("DM_ORGANIZATION"), pr_detail_id, item_id, row["UNIT_ID"].ToString(), price_level_id, base.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString().Trim(), tranDate);
                // A price of zero is treated as not found, so the line keeps its current prices.
                if (salePrice != 0)
                {
                    row["UNIT_PRICE"] = salePrice;
                    // Both columns get the same figure, because the price is already in the
                    // document currency.
                    row["UNIT_PRICE_ORIG"] = salePrice;

                    // In the main currency the change fires for UNIT_PRICE, otherwise for
                    // UNIT_PRICE_ORIG.
                    if (Pos_Sale.GetValue("CURRENCY_ID").ToString() == GARRERIAMain.MainCurrency)
                        this.ColumnValueChanged(row, "UNIT_PRICE");
                    else
                        this.ColumnValueChanged(row, "UNIT_PRICE_ORIG");
                }
            }
        }

        /// <summary>
        /// Rows.Find needs DM_ITEM to have a primary key. An unknown item gives an empty string.
        /// </summary>
        public string GetVatTaxID(string itemid)
        {
            DataRow irow = this.GetDm("DM_ITEM").Rows.Find(itemid);
            if (irow != null)
            {
                return irow["VAT_TAX_ID"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// An unknown tax id gives a rate of 0. The VAT_TAX_RATE column is unboxed directly, so it
        /// must hold a decimal.
        /// </summary>
        public decimal GetVatTaxRate(string vattaxid)
        {
            DataRow irow = this.GetDm("DM_VAT_TAX").Rows.Find(vattaxid);
            if (irow != null)
            {
                return (decimal)irow["VAT_TAX_RATE"];
            }
            return 0;
        }

        /// <summary>
        /// Registers every option with its type and default. Options cast to bool by GetConfigValue
        /// callers, such as IS_OPENNING_BALANCE, WAREHOUSE_BALANCE and the *_ON_HEADER flags, must
        /// be BOOLEAN, or the cast throws.
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            InsertConfigValue("IS_OPENNING_BALANCE", "BOOLEAN", false);
            InsertConfigValue("TRAN_NO_BY_ORGANIZATION", "BOOLEAN", true);

            InsertConfigValue("IS_WAREHOUSE_TRANSFER", "BOOLEAN", false);
            InsertConfigValue("WAREHOUSE_ID_ON_HEADER", "BOOLEAN", true);
            InsertConfigValue("ITEM_OP_ID_ON_HEADER", "BOOLEAN", false);
            InsertConfigValue("AUTO_POSTING", "BOOLEAN", true);
            InsertConfigValue("WAREHOUSE_BALANCE", "BOOLEAN", true);
            InsertConfigValue("INVENTORY_BALANCE_WARNING", "BOOLEAN", false);

            InsertConfigValue("ALLOW_DUPLICATE_TRAN_NO", "BOOLEAN", false);
            InsertConfigValue("ALLOW_NON_INVENTORY_ITEM", "BOOLEAN", true);
            // Read by CreatePrints as the Prints_Id of each print record. The default is empty.
            InsertConfigValue("PRINTS_ID", "STRING", string.Empty);

            InsertConfigValue("IS_SUM_WAREHOUSE_TRAN_OUTPUT", "BOOLEAN", true);
            InsertConfigValue("GET_SALE_PRICE", "BOOLEAN", true);
            InsertConfigValue("TOTAL_GAS_LINE", "INT", 6);
            InsertConfigValue("AUTO_VAT_TRAN_NO","BOOLEAN",false);
            InsertConfigValue("TRAN_ID_INVOICE", "STRING", string.Empty);

            InsertConfigValue("PR_DETAIL_TYPE_ID_LIST", "STRING", string.Empty);
            InsertConfigValue("ITEM_TYPE_ID_LIST", "STRING", string.Empty);

            InsertConfigValue("IS_PRINT_WATERMARK", "BOOLEAN", false);
            InsertConfigValue("AUTO_TRAN_NO", "BOOLEAN", false);

            InsertConfigValue("USE_EINVOICE", "BOOLEAN", false);
            InsertConfigValue("COLUMNS_EDIT_EINVOICE", "STRING", "");

            //CAP NHAT DIEU CHINH DON HANG BAN
            InsertConfigValue("SALE_ADJUST_TRAN_ID", "STRING", "");
            InsertConfigValue("IS_ADJUST", "BOOLEAN", false);

            //CAP NHAT DRAFT STATUS MAC DINH
            InsertConfigValue("DRAFT_STATUS_ON_NEW", "BOOLEAN", false);

            InsertConfigValue("ITEM_SOURCE_ID_ON_HEADER", "BOOLEAN", true);

            //CHON THONG TIN HANG HOA XUAT BAN VE PHIEU
            InsertConfigValue("ITEM_OP_ID_XUATBAN","STRING", ""); //KY HIEU PHIEU XUAT BAN

            //CAP NHAT THAY THE HOA DON
            InsertConfigValue("EINV_REPLACE_TRAN_ID", "STRING", "");

            //KHOI TAO KIEM TRA NGAY CUA HOA DON VA NGAY CUA HOA DON THUE
            InsertConfigValue("CHECK_VAT_TRAN_DATE_EQUAL_TRAN_DATE", "BOOLEAN", false);
            //VIET BILL
            InsertConfigValue("ITEM_OP_ID_VB", "STRING", "");

            //Cảnh báo nếu chưa chọn hình thức xuất hóa đơn:
            InsertConfigValue("WRN_PR_DETAIL_EINV", "BOOLEAN", false);
            //Cho phép chọn bắt buộc hình thức xuất hóa đơn từ từ hình thức xuất có sẵn
            InsertConfigValue("IS_MATCHING_PR_DETAIL_ID", "BOOLEAN", false);
        }

        /// <summary>
        /// Stores one default field value for the current organization and TranId. It first updates
        /// any existing row and then tries to insert a new one.
        /// </summary>
        private void UpdateDefaultValue(string defaultvalueid, string defaultvaluevalue)
        {
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("UPDATE SYS_TRAN_DEFAULT SET DEFAULT_VALUE=" + GARRERIAMain.BuildParameterName("DEFAULT_VALUE")
                + " WHERE ORGANIZATION_ID=" + GARRERIAMain.BuildParameterName("ORGANIZATION_ID")
                + " AND TRAN_ID=" + GARRERIAMain.BuildParameterName("TRAN_ID")
                + " AND FIELD_NAME=" + GARRERIAMain.BuildParameterName("FIELD_NAME"));
            GARRERIAMain.DbMain.AddInParameter(cmd, "DEFAULT_VALUE", DbType.String, defaultvaluevalue);
            GARRERIAMain.DbMain.AddInParameter(cmd, "ORGANIZATION_ID", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, TranId);
            GARRERIAMain.DbMain.AddInParameter(cmd, "FIELD_NAME", DbType.String, defaultvalueid);
            GARRERIAMain.DbMain.ExecuteNonQuery(cmd);

            // The values are positional, so SYS_TRAN_DEFAULT's columns must be in the order: key,
            // 'POS_SALE', tran id, field, value, organization. The key comes from GetPr_key and is
            // embedded as a number.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand("INSERT INTO SYS_TRAN_DEFAULT VALUES("
                + (Convert.ToInt64(Functions.GetPr_key("SYS_TRAN_DEFAULT", GARRERIAMain))).ToString() + ",'POS_SALE',"
                + GARRERIAMain.BuildParameterName("TRAN_ID") + ","
                + GARRERIAMain.BuildParameterName("FIELD_NAME") + ","
                + GARRERIAMain.BuildParameterName("DEFAULT_VALUE") + ","
                + GARRERIAMain.BuildParameterName("ORGANIZATION_ID") + ")");
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, TranId);
            GARRERIAMain.DbMain.AddInParameter(cmd, "FIELD_NAME", DbType.String, defaultvalueid);
            GARRERIAMain.DbMain.AddInParameter(cmd, "DEFAULT_VALUE", DbType.String, defaultvaluevalue);
            GARRERIAMain.DbMain.AddInParameter(cmd, "ORGANIZATION_ID", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
            // Any exception from the insert is swallowed, so the update's result stands whenever
            // the insert is rejected.
            try
            {
                GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only detail table 1 receives the header's ITEM_OP_ID and WAREHOUSE_ID, and only when the
        /// matching *_ON_HEADER option is set. EndEdit keeps the lines in step with later header
        /// changes.
        /// </summary>
        public override DataRow InsertDetail(int detailID, int pos)
        {
            DataRow row = base.InsertDetail(detailID, pos);

            if (detailID == 1)
            {
                if ((bool)(GetConfigValue("ITEM_OP_ID_ON_HEADER")))
                    row["ITEM_OP_ID"] = this.mPos_Sale.GetValue("ITEM_OP_ID");
                if ((bool)(GetConfigValue("WAREHOUSE_ID_ON_HEADER")))
                    row["WAREHOUSE_ID"] = this.mPos_Sale.GetValue("WAREHOUSE_ID");
            }
            return row;
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so DM_ITEM is not touched while WAREHOUSE_BALANCE is off.
        /// An item counts only when that option is on and the item is warehouse-tracked.
        /// </summary>
        public bool IsWarehouse(string itemid)
        {
            return (bool)GetConfigValue("WAREHOUSE_BALANCE") && Dm_Item.IsWarehouseBalance(GARRERIAMain, GetDm("DM_ITEM"), itemid);
        }
    }
}
