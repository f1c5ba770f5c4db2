/*
 * Manages one point-of-sale sale held as a header table and a detail table, plus an invoice table
 * and sale-adjustment info in the first constructor, all sharing the base DataSet and registered
 * in ObjectList. The registration order matters: ObjectList[0] is the header and ObjectList[1] is
 * the detail, and AddNewData depends on that. Before a save, CheckBusinessRules validates the
 * single header row and its valid detail rows, covering dates, transaction number, warehouses,
 * stock on hand and e-invoice data. It throws GARRERIAException with a message key, table, field
 * and row index at the first failure. ColumnValueChanged recomputes detail fields from formula
 * catalogs and recurses on each field it sets, so dependent formulas cascade. Callers can preset
 * public string fields such as Pr_Detail_id and Item_id, which are copied into newly added rows.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System.Data.Common;
using GARRERIA.Base.Business;
using System.Collections;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.Base;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Global.Classes;
using GARRERIA.AccBusiness.Vat;
using GARRERIA.AccBusiness.Warehouse;
using GARRERIA.Tools;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.AccBusiness.Prints;
using log4net;

namespace GARRERIA.POSBusiness.Sale
{
    /// <summary>
    /// POS Sale transaction manager
    /// </summary>
    [Serializable]
    public partial class Pos_SaleManager : ManagerBase
    {
        /// <summary>
        /// Fields marked NonSerialized are left out when the manager is serialized, so after
        /// deserialization they are null until assigned again.
        /// </summary>
        [NonSerialized]
        private LedgerManager mLedgerManager;
        private Pos_Sale mPos_Sale;
        private Pos_Sale_Detail mPos_Sale_Detail;
        public Pos_Sale_Invoice mPos_Sale_Invoice;
        public bool mCreatePrint = true;
        [NonSerialized]
        private QuantityConversion mQuantityConversion;
        [NonSerialized]
        private Vat_Transaction mVatTransaction;
        [NonSerialized]
        private WarehouseManager mWarehouseManager;
        [NonSerialized]
        private SalePriceDiscount salepricediscount;
        [NonSerialized]
        private PrintsManager mPrintsManager;

        /// <summary>
        /// Set only by the second constructor, so managers built with the first constructor keep
        /// false. AddNewData reads it to choose its branch.
        /// </summary>
        private bool mTouchScreen;
        public bool mCreatePrintOnly = false;
        [NonSerialized]
        private PrintsManager mPrintManager;
        public bool IsTaxInsert;
        public short seri_start;
        public short seri_end;
        public bool is_cap_so;
        public GARRERIA.AccBusiness.Sale.Sale_Adjust_Info sale_adjust_info;
        /// <summary>
        /// When true, CheckBusinessRules skips the check that VAT_TRAN_DATE equals TRAN_DATE, even
        /// if CHECK_VAT_TRAN_DATE_EQUAL_TRAN_DATE is on.
        /// </summary>
        public bool allow_date_diff;

        /// <summary>
        /// When not empty, AddNewData in non-touch mode writes this value to PR_DETAIL_ID of the
        /// new header and fills PR_DETAIL_NAME through Get_Detail_Name.
        /// </summary>
        public String Pr_Detail_id = String.Empty;
        /// <summary>
        /// When not empty, AddNewDetail copies it into ITEM_ID of every row it adds with detailID
        /// 1.
        /// </summary>
        public String Item_id = String.Empty;
        public String pr_key_phone = String.Empty;
        public String pr_key_order = String.Empty;
        public String Prints_Id = String.Empty;
        public String adjust_type = String.Empty;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="tran_id"></param>
        public Pos_SaleManager(GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, tran_id)
        {
            // Header and detail objects are created after organization filtering is switched on
            // and LoadDm has run, and each loads defaults for the current TranId right after
            // construction.
            this.IsOrganizationFilter = true;
            this.LoadDm();
            this.mPos_Sale = new Pos_Sale(ftsmain, base.DataSet, base.TranId, this);
            mPos_Sale.LoadDefaultValue(base.TranId);
            this.mPos_Sale_Detail = new Pos_Sale_Detail(ftsmain, base.DataSet, this);
            mPos_Sale_Detail.LoadDefaultValue(base.TranId);
            this.mPos_Sale_Invoice = new Pos_Sale_Invoice(base.GARRERIAMain, base.DataSet);
            // The header must be added first and the detail second, because AddNewData addresses
            // them as ObjectList[0] and ObjectList[1]. The invoice and adjustment objects follow
            // at indexes 2 and 3.
            base.ObjectList.Add(this.mPos_Sale);
            base.ObjectList.Add(this.mPos_Sale_Detail);
            base.ObjectList.Add(this.mPos_Sale_Invoice);
            sale_adjust_info = new GARRERIA.AccBusiness.Sale.Sale_Adjust_Info(ftsmain, base.DataSet, this);
            sale_adjust_info.LoadDefaultValue(base.TranId);
            base.ObjectList.Add(sale_adjust_info);
            // These names tell the base manager which header columns hold the date, number and
            // transaction type. TranNoField is also read by AddNewData and CheckBusinessRules.
            base.TranDateField = "TRAN_DATE";
            base.TranNoField = "TRAN_NO";
            base.TranIdField = "TRAN_ID";

            this.RegisterDefaultValues();
            this.PrDetailFieldList = "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID,ADDRESS";
        }
        /// <summary>
        /// Touch-screen variant: emptydm true skips LoadDm. It creates neither mPos_Sale_Invoice
        /// nor sale_adjust_info, so those public fields stay null here, ObjectList holds only
        /// header and detail, and PrDetailFieldList is not set.
        /// </summary>
        public Pos_SaleManager(GARRERIAMain ftsmain, string tran_id, bool emptydm, bool touchscreen)
            : base(ftsmain, tran_id)
        {
            mTouchScreen = touchscreen;
            this.IsOrganizationFilter = true;
            if (!emptydm) this.LoadDm();
            this.mPos_Sale = new Pos_Sale(ftsmain, base.DataSet, base.TranId, this);
            mPos_Sale.LoadDefaultValue(base.TranId);
            this.mPos_Sale_Detail = new Pos_Sale_Detail(ftsmain, base.DataSet, this);
            mPos_Sale_Detail.LoadDefaultValue(base.TranId);
            base.ObjectList.Add(this.mPos_Sale);
            base.ObjectList.Add(this.mPos_Sale_Detail);
            base.TranDateField = "TRAN_DATE";
            base.TranNoField = "TRAN_NO";
            base.TranIdField = "TRAN_ID";

            this.RegisterDefaultValues();
        }
        
        /// <summary>
        /// Hàm trả về particular hạch toán
        /// </summary>
        public Pos_Sale Pos_Sale
        {
            // Exposes the header object so callers and CheckBusinessRules can read header values
            // through GetValue.
            get
            {
                return this.mPos_Sale;
            }
        }
        /// <summary>
        /// Exposes the detail object, whose DataTable rows are iterated by the validation loops.
        /// </summary>
        public Pos_Sale_Detail Pos_Sale_Detail
        {
            get
            {
                return this.mPos_Sale_Detail;
            }
        }
        /// <summary>
        /// Thêm mới một bảng ghi rỗng có cấu trúc tương ứng bảng ghi sẽ sửa
        /// </summary>
        /// <returns>Tạo 2 row mới trong datatable</returns>
        public override void AddNewData()
        {
            // Both branches clear the data, add one header row and one linked detail row. Only the
            // non-touch branch then presets the customer from Pr_Detail_id.
            if (mTouchScreen)
            {
                // ClearData runs first so the row added next is the only header row, which is what
                // the Rows[0] lookups elsewhere expect.
                this.ClearData();
                DataRow row = this.ObjectList[0].AddNew();
                // Hour and minute come from the local clock at the moment the record is created,
                // not from TRAN_DATE.
                row["TRAN_HOUR"] = DateTime.Now.Hour;
                row["TRAN_MINUTE"] = DateTime.Now.Minute;
                // With AUTO_TRAN_NO on, the number column gets the DF_EMPTY_TRANS_NO system value.
                // If the config value is not a boolean, the cast throws.
                if ((bool)this.GetConfigValue("AUTO_TRAN_NO"))
                    if (this.TranNoField.Length > 0)
                        row[this.TranNoField] = this.GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO"); ;

                if ((bool)this.GetConfigValue("AUTO_VAT_TRAN_NO"))
                    row["VAT_TRAN_NO"] = this.GetNextVatTranNo();
                // The first detail row's fr_key is set to the header's pr_key, which ties the
                // detail to its header.
                this.ObjectList[1].AddNew()["fr_key"] = row["pr_key"];
            }
            else
            {
                this.ClearData();
                DataRow row = this.ObjectList[0].AddNew();
                row["TRAN_HOUR"] = DateTime.Now.Hour;
                row["TRAN_MINUTE"] = DateTime.Now.Minute;
                if ((bool)this.GetConfigValue("AUTO_TRAN_NO"))
                    if (this.TranNoField.Length > 0)
                        row[this.TranNoField] = this.GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO"); ;

                if ((bool)this.GetConfigValue("AUTO_VAT_TRAN_NO"))
                    row["VAT_TRAN_NO"] = this.GetNextVatTranNo();
                this.ObjectList[1].AddNew()["fr_key"] = row["pr_key"];
                if (Pr_Detail_id != String.Empty)
                {
                    row["PR_DETAIL_ID"] = Pr_Detail_id;
                    row["PR_DETAIL_NAME"] = this.Get_Detail_Name(Pr_Detail_id);
                }
            }
            // EndEdit commits the pending edits on the new rows.
            this.EndEdit();
        }

        /// <summary>
        /// The base method creates the row, and this override then copies header-level choices into
        /// it. That only happens for detailID 1.
        /// </summary>
        public override DataRow AddNewDetail(int detailID)
        {
            DataRow row = base.AddNewDetail(detailID);

            // Copy from particular
            if (detailID == 1)
            {
                // With ITEM_OP_ID_ON_HEADER or WAREHOUSE_ID_ON_HEADER on, the new line inherits
                // the header's current value at creation time. Later header changes are not pushed
                // here.
                if ((bool)this.GetConfigValue("ITEM_OP_ID_ON_HEADER"))
                    row["ITEM_OP_ID"] = this.mPos_Sale.GetValue("ITEM_OP_ID");
                if ((bool)this.GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                    row["WAREHOUSE_ID"] = this.mPos_Sale.GetValue("WAREHOUSE_ID");
                if (Item_id != String.Empty)
                    row["ITEM_ID"] = Item_id;
            }
            return row;
        }
        /// <summary>
        /// Rebinds the header to the new transaction type, then reloads defaults, registered
        /// defaults, config values and system calculations. Later GetConfigValue calls therefore
        /// reflect the new TranId.
        /// </summary>
        public override void ChangeTranId()
        {
            // Skips everything while the header object is still null.
            if (this.mPos_Sale != null)
            {
                this.mPos_Sale.TranId = this.TranId;
                this.mPos_Sale.LoadDefaultValue(this.TranId);
                this.RegisterDefaultValues();

                this.LoadConfigValue();
                this.RefreshSysCalculation();
            }
        }
        /// <summary>
        /// Kiem tra rang buoc.
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Base rules run first. The local checks run only while a header row exists and is not
            // deleted, so deleting a transaction skips all of them.
            base.CheckBusinessRules();
            if (mPos_Sale.DataTable.Rows.Count > 0 && mPos_Sale.DataTable.Rows[0].RowState != DataRowState.Deleted)
            {
                // Check vattran_date = tran_date

                if ((bool)this.GetConfigValue("CHECK_VAT_TRAN_DATE_EQUAL_TRAN_DATE") && !allow_date_diff)
                {
                    // The VAT date must equal the transaction date only when REPLACE_PR_KEY's text
                    // equals Guid.Empty's text. Other values of that column bypass the check.
                    string replace_pr_key = mPos_Sale.DataTable.Rows[0]["REPLACE_PR_KEY"].ToString();
                    if (replace_pr_key == Guid.Empty.ToString() && System.DateTime.Compare(
                               (DateTime)mPos_Sale.GetValue("TRAN_DATE"),
                               (DateTime)mPos_Sale.GetValue("VAT_TRAN_DATE")) != 0)
                        throw new GARRERIAException(null, "MSG_VAT_TRAN_DATE_NOT_EQUAL_TRAN_DATE", this.mPos_Sale.TableName, "VAT_TRAN_DATE", 0);
                }
                #region Check Inventory Balance
                // Inventory check: for every valid line, available = WAREHOUSE_BALANCE total +
                // receipts up to tran_date − issues up to tran_date, excluding this document's own
                // issues, for the line's warehouse and item. Example: balance 10, receipts 5,
                // other issues 8 gives 7. If the document needs 9 of that item, the check fails.
                DateTime tran_date = (DateTime)mPos_Sale.GetValue("TRAN_DATE");
                if ((bool)this.GetConfigValue("INVENTORY_BALANCE_WARNING"))
                {
                    if ((bool)this.GetConfigValue("WAREHOUSE_BALANCE"))
                    {
                        foreach (DataRow row in mPos_Sale_Detail.DataTable.Rows)
                            if (this.mPos_Sale_Detail.IsValidRow(row))
                            {
                                string item_id = row["ITEM_ID"].ToString();
                                // The required quantity is the sum of QUANTITY_WH over every
                                // detail row with the same ITEM_ID, regardless of warehouse or row
                                // validity, so repeated lines of one item are checked together.
                                // Single quotes are doubled for the RowFilter expression.
                                decimal quantity = this.mPos_Sale_Detail.SumColumn("QUANTITY_WH", "ITEM_ID='" + item_id.Replace("'", "''") + "'");
                                string sql = "select SUM(QUANTITY) AS QUANTITY FROM WAREHOUSE WHERE ISSUE_RECEIVE='" +
                                    IssueReceive.ISSUE + "' AND WAREHOUSE_ID=" + this.GARRERIAMain.BuildParameterName("warehouse_id") +
                                    " AND ITEM_ID=" + this.GARRERIAMain.BuildParameterName("item_id") +
                                    " AND NOT (TRAN_ID=" + this.GARRERIAMain.BuildParameterName("tran_id") +
                                    " AND PR_KEY=" + this.GARRERIAMain.BuildParameterName("pr_key") +
                                    ") AND TRAN_DATE <= " + Functions.ParseDate(tran_date);
                                // Issues recorded by this same transaction (TRAN_ID and PR_KEY)
                                // are excluded, so re-validating a saved sale does not count its
                                // own quantities against itself.
                                decimal current_quantity = 0;
                                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "warehouse_id", DbType.String, row["WAREHOUSE_ID"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "item_id", DbType.String, item_id);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "tran_id", DbType.String, TranId);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "pr_key", DbType.Guid, mPos_Sale.GetValue("PR_KEY"));
                                object objref = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                                if (objref != null && objref != DBNull.Value)
                                    current_quantity -= (decimal)objref;

                                sql = "select SUM(QUANTITY) AS QUANTITY FROM WAREHOUSE_BALANCE WHERE WAREHOUSE_ID=" +
                                       this.GARRERIAMain.BuildParameterName("warehouse_id") +
                                       " AND ITEM_ID=" + this.GARRERIAMain.BuildParameterName("item_id");
                                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "warehouse_id", DbType.String, row["WAREHOUSE_ID"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "item_id", DbType.String, item_id);
                                objref = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                                if (objref != null && objref != DBNull.Value)
                                    current_quantity += (decimal)objref;

                                sql = "select SUM(QUANTITY) AS QUANTITY FROM WAREHOUSE WHERE ISSUE_RECEIVE='" +
                                        IssueReceive.RECEIVE +
                                            "' AND WAREHOUSE_ID=" + this.GARRERIAMain.BuildParameterName("warehouse_id") +
                                            " AND ITEM_ID=" + this.GARRERIAMain.BuildParameterName("item_id") +
                                            " AND TRAN_DATE <= " + Functions.ParseDate(tran_date);
                                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "warehouse_id", DbType.String, row["WAREHOUSE_ID"].ToString());
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, "item_id", DbType.String, item_id);
                                objref = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                                if (objref != null && objref != DBNull.Value)
                                    current_quantity += (decimal)objref;
                                // On shortage, the localized text with item and available quantity
                                // goes into MessageList. The thrown exception itself carries an
                                // empty message.
                                if (current_quantity < quantity)
                                {
                                    this.GARRERIAMain.MessageList.Add(this.GARRERIAMain.MsgManager.Localize("MSG_NEGATIVE_INVENTORY_BALANCE")
                                        + ":" + item_id + " - " + this.GARRERIAMain.MsgManager.Localize("MSG_CURRENT_INVENTORY_BALANCE") + ": " + current_quantity.ToString());

                                    throw new GARRERIAException("");
                                }
                            }
                    }
                }
                #endregion

                // Numbering is checked before the date and warehouse rules, so a duplicate number
                // is reported first.
                this.CheckDuplicateTranNo();

                // Date bounds: normal entries must not fall before DayStartOfCurrentYear,
                // opening-balance entries must fall before DayStartOfFirstYear, and every entry
                // must not be later than DayEndOfCurrentYear.
                if (!(bool)this.GetConfigValue("IS_OPENNING_BALANCE"))
                {
                    if (DateTime.Compare((DateTime)this.mPos_Sale.DataTable.Rows[0]["tran_date"],
                                                this.GARRERIAMain.DayStartOfCurrentYear) < 0)
                    {
                         throw new GARRERIAException(null, "DATE_LESS_THAN_START_OF_YEAR", this.mPos_Sale.TableName, "TRAN_DATE", 0);
                    }
                }
                if ((bool)this.GetConfigValue("IS_OPENNING_BALANCE"))
                {
                    if (DateTime.Compare((DateTime)this.mPos_Sale.DataTable.Rows[0]["tran_date"],
                                                this.GARRERIAMain.DayStartOfFirstYear) >= 0)
                    {
                        throw new GARRERIAException(null, "DATE_GREATER_THAN_START_OF_YEAR", this.mPos_Sale.TableName, "TRAN_DATE", 0);
                    }
                }

                if (DateTime.Compare((DateTime)this.mPos_Sale.DataTable.Rows[0]["tran_date"],
                                            this.GARRERIAMain.DayEndOfCurrentYear) > 0)
                {
                    throw new GARRERIAException(null, "DATE_GREATER_THAN_END_OF_YEAR", this.mPos_Sale.TableName, "TRAN_DATE", 0);
                }

                // An empty transaction number is rejected even when CheckDuplicateTranNo found no
                // clash.
                if (this.mPos_Sale.DataTable.Rows[0][this.TranNoField].ToString() == string.Empty)
                {
                    throw new GARRERIAException(null, "TRAN_NO_EMPTY", this.mPos_Sale.TableName, "TRAN_NO", 0);
                }

                // With warehouse tracking and the warehouse on the header, both the header and
                // every valid detail row must have WAREHOUSE_ID.
                if ((bool)this.GetConfigValue("WAREHOUSE_BALANCE"))
                {
                    if ((bool)this.GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                    {
                        if (mPos_Sale.DataTable.Rows[0]["WAREHOUSE_ID"].ToString() == string.Empty)
                        {
                            throw new GARRERIAException(null, "WAREHOUSE_ID_EMPTY", this.mPos_Sale.TableName, "WAREHOUSE_ID", 0);
                        }
                        // i counts every row, valid or not, so the reported index matches the
                        // row's position in the DataTable.
                        int i = 0;
                        foreach (DataRow row in this.mPos_Sale_Detail.DataTable.Rows)
                        {
                            if (this.mPos_Sale_Detail.IsValidRow(row) && row["WAREHOUSE_ID"].ToString() == string.Empty)
                            {
                                throw new GARRERIAException(null, "WAREHOUSE_ID_EMPTY", this.mPos_Sale_Detail.TableName, "WAREHOUSE_ID", i);
                            }
                            i++;
                        }
                    }
                }
                // With warehouse tracking on and ALLOW_NON_INVENTORY_ITEM off, every valid line's
                // item must pass Dm_Item.IsWarehouseBalance against the DM_ITEM catalog.
                if ((bool)this.GetConfigValue("WAREHOUSE_BALANCE") && !(bool)this.GetConfigValue("ALLOW_NON_INVENTORY_ITEM"))
                {
                    int i = 0;
                    foreach (DataRow row in this.mPos_Sale_Detail.DataTable.Rows)
                    {
                        if (this.mPos_Sale_Detail.IsValidRow(row) && !Dm_Item.IsWarehouseBalance(GARRERIAMain, this.GetDm("DM_ITEM"), row["ITEM_ID"].ToString()))
                        {
                            throw new GARRERIAException(null, "MSG_ITEM_NOT_INVENTORY", this.mPos_Sale_Detail.TableName, "ITEM_ID", i);
                        }
                        i++;
                    }
                }

                {
                    // In multi-organization setups without AllowCreateOtherOrg, each line's
                    // warehouse must belong to the current organization or one of its children.
                    // Warehouses missing from DM_WAREHOUSE pass this check.
                    if ((bool)this.GetConfigValue("WAREHOUSE_BALANCE"))
                        if (this.GARRERIAMain.IsMultiOrganization && !this.AllowCreateOtherOrg)
                        {
                            int i = 0;
                            foreach (DataRow row in this.mPos_Sale_Detail.DataTable.Rows)
                            {
                                if (this.mPos_Sale_Detail.IsValidRow(row))
                                {
                                    DataRow row1 = this.GetDm("DM_WAREHOUSE").Rows.Find(row["WAREHOUSE_ID"]);
                                    if (row1 != null)
                                        if (!Functions.InListAbsolute(row1["ORGANIZATION_ID"].ToString().Trim(),
                                            Dm_Organization.GetChildOrganizationList(this.GetDm("DM_ORGANIZATION"),
                                            this.GetOrganizationID())))
                                        {
                                            // The error points at the header field when the
                                            // warehouse is chosen on the header, otherwise at the
                                            // offending detail row.
                                            if ((bool)this.GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                                                throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", this.mPos_Sale.TableName, "WAREHOUSE_ID", 0);
                                            else
                                                throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", this.mPos_Sale_Detail.TableName, "WAREHOUSE_ID", i);
                                        }
                                }
                                i++;
                            }
                        }
                }
                // XML_TYPE of the selected print template decides the next block. It stays empty
                // when PRINTS_ID has no DM_PRINTS row, so that block is skipped.
                DataRow drow = ObjectBase.GetRowByID(base.GARRERIAMain, "DM_PRINTS", "PRINTS_ID", this.Pos_Sale.GetValue("PRINTS_ID").ToString());
                String XmlType = String.Empty;
                if(drow !=null)
                    XmlType = drow["XML_TYPE"].ToString();
                // For e-invoices whose template type is the literal XMLTT78: unless IS_ADJUST is
                // on, a negative TOTAL_AMOUNT or AMOUNT is rejected except on lines with
                // ITEM_OP_ID "11180101". Lines whose ITEM_OP_ID is not in the ITEM_OP_ID_VB list
                // must have VAT_TAX_ID.
                if (Convert.ToBoolean(this.GetConfigValue("USE_EINVOICE")) && XmlType == "XMLTT78")
                {
                    foreach (DataRow row in this.Pos_Sale_Detail.DataTable.Rows)
                    {
                        if (!this.Pos_Sale_Detail.IsValidRow(row)) continue;
                        if (!Convert.ToBoolean(GetConfigValue("IS_ADJUST")))
                            if (Convert.ToDecimal(row["TOTAL_AMOUNT"]) < 0 || Convert.ToDecimal(row["AMOUNT"]) < 0)
                            {
                                if (row["ITEM_OP_ID"].ToString() != "11180101")
                                    throw new GARRERIAException(null, "MSG_NOT_ALLOW_NEGATIVE", this.Pos_Sale_Detail.TableName, "TOTAL_AMOUT", 0);
                            }
                        if (!Functions.InListAbsolute(row["ITEM_OP_ID"].ToString(), GetConfigValue("ITEM_OP_ID_VB").ToString()))
                            if(row["VAT_TAX_ID"].ToString() == string.Empty)
                                throw new GARRERIAException(null, "MSG_NOT_EMPTY_VAT_TAX_ID", this.Pos_Sale_Detail.TableName, "VAT_TAX_ID", 0);

                    }
                }

                //Kiem tra hóa đơn tự in có tồn tại trên DM_PRINT hay ko
                if ((bool)this.GetConfigValue("USE_EINVOICE"))
                {
                    // A non-empty tax file number must pass Functions.CheckTaxCode. An empty one
                    // is allowed.
                    String TaxFileNumber = this.Pos_Sale.GetValue("TAX_FILE_NUMBER").ToString();
                    if (TaxFileNumber != String.Empty)
                    {
                        if (!Functions.CheckTaxCode(TaxFileNumber))
                            throw new GARRERIAException(null, "TAX_FILE_NUMBER_INVALID", this.Pos_Sale.TableName, "TAX_FILE_NUMBER", 0);
                    }

                    // The print template must exist in the database for an ORGANIZATION_ID
                    // containing the header's organization. LIKE with % on both sides makes this a
                    // substring match, not an exact one.
                    String prnsql = "SELECT 'TRUE' FROM DM_PRINTS WHERE PRINTS_ID = " + this.GARRERIAMain.BuildParameterName("prints_id") +
                        " AND oRGANIZATION_ID like " + this.GARRERIAMain.BuildParameterName("organization_id");
                    DbCommand prnCommand = GARRERIAMain.DbMain.GetSqlStringCommand(prnsql);
                    GARRERIAMain.DbMain.AddInParameter(prnCommand, "prints_id", DbType.String, this.Pos_Sale.GetValue("PRINTS_ID").ToString());
                    GARRERIAMain.DbMain.AddInParameter(prnCommand, "organization_id", DbType.String, "%" + this.Pos_Sale.GetValue("ORGANIZATION_ID")?.ToString() + "%");
                    object objref = GARRERIAMain.DbMain.ExecuteScalar(prnCommand);
                    if (objref == null || objref == DBNull.Value)
                        throw new GARRERIAException(null, "MSG_INVALID_INVOICE_ID", this.Pos_Sale.TableName, "PRINTS_ID", 0);

                    // Any valid line whose item has ITEM_TYPE_ID "06" makes VEHICLE_ID on the
                    // header mandatory. Items not found in DM_ITEM are ignored.
                    foreach (DataRow item_row in this.Pos_Sale_Detail.DataTable.Rows)
                    {
                        if (!this.Pos_Sale_Detail.IsValidRow(item_row)) continue;
                        DataRow itemRow = ObjectBase.GetRowByID(base.GARRERIAMain, "DM_ITEM", "ITEM_ID", item_row["ITEM_ID"].ToString());
                        if (itemRow != null)
                            if (itemRow["ITEM_TYPE_ID"].ToString() == "06")
                                if (this.Pos_Sale.GetValue("VEHICLE_ID").ToString() == string.Empty)
                                    throw new GARRERIAException(null, "MSG_NOT_EMPTY_VEHICLE_ID", this.Pos_Sale.TableName, "VEHICLE_ID", 0);
                    }
                }
            }

        }

        /// <summary>
        /// Looks for another record of the same organization, transaction type and number dated
        /// within the current year. Excluding the header's own pr_key lets an existing record be
        /// saved again, and the same number in another year is not reported.
        /// </summary>
        public override void CheckDuplicateTranNo()
        {

            if (this.mPos_Sale.DataTable.Rows.Count > 0 && this.mPos_Sale.DataTable.Rows[0].RowState != DataRowState.Deleted)
                if (!(bool)this.GetConfigValue("ALLOW_DUPLICATE_TRAN_NO"))
                {
                    DataRow row = this.mPos_Sale.DataTable.Rows[0];
                    // Table name and year bounds are concatenated into the SQL text, while
                    // organization, type, number and key go in as parameters.
                    string sql = "select top 1 pr_key from " + this.mPos_Sale.TableName +
                        " where organization_id=" + this.GARRERIAMain.BuildParameterName("organization_id") +
                        " and tran_id= " + this.GARRERIAMain.BuildParameterName("tran_id") +
                        " and tran_no=" + this.GARRERIAMain.BuildParameterName("tran_no") +
                        " and pr_key <> " + this.GARRERIAMain.BuildParameterName("pr_key") +
                        " AND TRAN_DATE >= " + Functions.ParseDate(this.GARRERIAMain.DayStartOfCurrentYear) +
                        " AND TRAN_DATE <= " + Functions.ParseDate(this.GARRERIAMain.DayEndOfCurrentYear); ;
                    DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "organization_id", DbType.String, row["organization_id"]);

                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "tran_id", DbType.String, row["tran_id"]);

                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "tran_no", DbType.String, row["tran_no"]);

                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "pr_key", DbType.Guid, row["pr_key"]);

                    object objref = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                    if (objref != null && objref != DBNull.Value)
                        throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO",
                            this.mPos_Sale.TableName, "TRAN_NO", 0, ":" + row["tran_no"].ToString().Trim());
                }
        }

        /// <summary>
        /// Same search for a proposed number supplied by the caller instead of the header's
        /// TRAN_NO. Organization, type and pr_key still come from the header row.
        /// </summary>
        public override void CheckDuplicateTranNo(string tranno)
        {
            if (this.mPos_Sale.DataTable.Rows.Count > 0 && this.mPos_Sale.DataTable.Rows[0].RowState != DataRowState.Deleted)
                if (!(bool)this.GetConfigValue("ALLOW_DUPLICATE_TRAN_NO"))
                {
                    DataRow row = this.mPos_Sale.DataTable.Rows[0];
                    string sql = "select top 1 pr_key from " + this.mPos_Sale.TableName +
                        " where organization_id=" + this.GARRERIAMain.BuildParameterName("organization_id") +
                        " and tran_id= " + this.GARRERIAMain.BuildParameterName("tran_id") +
                        " and tran_no=" + this.GARRERIAMain.BuildParameterName("tran_no") +
                        " and pr_key <> " + this.GARRERIAMain.BuildParameterName("pr_key") +
                        " AND TRAN_DATE >= " + Functions.ParseDate(this.GARRERIAMain.DayStartOfCurrentYear) +
                        " AND TRAN_DATE <= " + Functions.ParseDate(this.GARRERIAMain.DayEndOfCurrentYear);
                    DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "organization_id", DbType.String, row["organization_id"]);

                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "tran_id", DbType.String, row["tran_id"]);

                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "tran_no", DbType.String, tranno);

                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "pr_key", DbType.Guid, row["pr_key"]);

                    object objref = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                    if (objref != null && objref != DBNull.Value)
                        throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO",
                            this.mPos_Sale.TableName, "TRAN_NO", 0, ":" + tranno);
                }
        }



        /// <summary>
        /// Recomputes the detail fields whose formulas reference fieldName, then recurses on each
        /// recomputed field. Example: if B's formula references A and C's references B, changing A
        /// sets B, and the recursive call on B sets C.
        /// </summary>
        public void ColumnValueChanged(DataRow row, String fieldName)
        {
            // Without a header row there is no currency to choose a formula set, so nothing is
            // recomputed.
            if (mPos_Sale.DataTable.Rows.Count == 0) return;
            decimal exchangeRate = (decimal)mPos_Sale.DataTable.Rows[0]["EXCHANGE_RATE"];
            String currency_id = mPos_Sale.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            int DecimalAmount = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            // A currency other than MAIN_CURRENCY uses the SYS_TRAN_CALCULATION_ORIG formulas,
            // otherwise SYS_TRAN_CALCULATION. SetHomeValue runs before the formulas in both cases.
            if (currency_id != this.GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                SetHomeValue(row, fieldName);
                // Formulas write field names between dots, so the pattern '*.FIELD.*' selects only
                // formulas containing that exact dotted name.
                DataView dm = new DataView(this.GetDm("SYS_TRAN_CALCULATION_ORIG"),
                    "FORMULA LIKE '*" + "." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows);

                ArrayList calculatedFields = new ArrayList();
                foreach (DataRowView field_calc in dm)
                {
                    // With DISCOUNT_RATE zero, the discount amount formula is skipped, so an
                    // amount already in the row is left unchanged and no cascade starts from it.
                    if (field_calc["field_id"].ToString() == "DISCOUNT_AMOUNT_ORIG" && (decimal)row["DISCOUNT_RATE"] == decimal.Zero)
                        continue;
                    calculatedFields.Add(field_calc["FIELD_ID"].ToString().Trim());

                    // The stored formula becomes a DataColumn expression: dots are removed, colons
                    // become decimal points and SYSTEM.INT32 is restored to System.Int32. Example:
                    // ".QUANTITY.*.PRICE." becomes QUANTITY*PRICE, and 0:1 becomes 0.1.
                    DataColumn calcColumn = new DataColumn("CALCULATION",
                        Type.GetType("System.Decimal"),
                        field_calc["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));

                    // A temporary expression column named CALCULATION evaluates the formula on
                    // this row. It is removed right after use, because adding a second column with
                    // the same name in the next iteration would throw.
                    mPos_Sale_Detail.DataTable.Columns.Add(calcColumn);
                    SetFieldValue(row, field_calc["FIELD_ID"].ToString().Trim(), row["calculation"]);
                    row.EndEdit();
                    mPos_Sale_Detail.DataTable.Columns.Remove(calcColumn);
                }
                // Recursion starts only after all direct dependents are set, so each cascade sees
                // every first-level result.
                foreach (object fieldName1 in calculatedFields)
                {
                    ColumnValueChanged(row, (string)fieldName1);
                }
            }
            else
            {
                SetHomeValue(row, fieldName);
                // Main-currency path: same steps as above on the SYS_TRAN_CALCULATION catalog,
                // with DISCOUNT_AMOUNT as the field skipped when the rate is zero.
                DataView dm = new DataView(this.GetDm("SYS_TRAN_CALCULATION"),
                    "FORMULA LIKE '*" + "." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows);

                ArrayList calculatedFields = new ArrayList();
                foreach (DataRowView field_calc in dm)
                {
                    if (field_calc["field_id"].ToString() == "DISCOUNT_AMOUNT" && (decimal)row["DISCOUNT_RATE"] == decimal.Zero)
                        continue;
                    calculatedFields.Add(field_calc["FIELD_ID"].ToString().Trim());
                    // Same translation as the foreign-currency path: dots removed, colons turned
                    // into decimal points and the Int32 type name fixed, giving an expression over
                    // this row's columns.
                    DataColumn calcColumn = new DataColumn("CALCULATION",
                        Type.GetType("System.Decimal"),
                        field_calc["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                    mPos_Sale_Detail.DataTable.Columns.Add(calcColumn);
                    SetFieldValue(row, field_calc["FIELD_ID"].ToString().Trim(), row["calculation"]);
                    row.EndEdit();
                    mPos_Sale_Detail.DataTable.Columns.Remove(calcColumn);
                }
                // Each recomputed field is fed back in, so formulas depending on it are
                // recalculated in turn.
                foreach (object fieldName1 in calculatedFields)
                {
                    ColumnValueChanged(row, (string)fieldName1);
                }
            }
        }
    }
}
