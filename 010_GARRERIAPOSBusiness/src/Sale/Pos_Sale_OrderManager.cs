/*
 * Keeps one point-of-sale sale order as a header row plus detail rows in a shared DataSet, and
 * checks, recalculates and saves them. Header and detail objects sit in ObjectList at index 0 and
 * 1, and most code reads the order as header Rows[0]. Editing helpers keep home-currency fields
 * and their _ORIG twins in step. They do this by evaluating formulas from SYS_TRAN_CALCULATION, or
 * its renamed _ORIG copy, as temporary DataColumn expressions, then recursing into every field
 * that depends on the changed one. Saving runs permission and lock checks, EndEdit, empty-row
 * removal and CheckBusinessRules, then swaps a placeholder number for a temporary one, writes all
 * objects in one transaction and logs phone-linked status. Lookup tables load lazily into the same
 * DataSet by name, and private builders clear and rewrite the warehouse, VAT and print records
 * tied to the order's TRAN_ID and PR_KEY.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.AccBusiness.Prints;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.AccBusiness.Vat;
using GARRERIA.AccBusiness.Warehouse;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareBusiness.Prints;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.POSBusiness.Sale
{
    /// <summary>
    /// Serializable, but every helper field marked NonSerialized is null after deserialization.
    /// Each method that uses one of these helpers (quantity conversion, VAT, warehouse, price
    /// discount, prints) creates it on first use, so any new use must keep that lazy null check.
    /// </summary>
    [Serializable]
    public class Pos_Sale_OrderManager : ManagerBase
    {
        /// <summary>
        /// Header object, registered first in ObjectList, so ObjectList[0] and mPos_Sale_Order
        /// refer to the same table; the order itself is always its Rows[0].
        /// </summary>
        private Pos_Sale_Order mPos_Sale_Order;
        /// <summary>
        /// Detail object on the same DataSet, registered second, so ObjectList[1] and
        /// AddNewDetail(1) or InsertDetail(1, pos) address its rows.
        /// </summary>
        private Pos_Sale_Order_Detail mPos_Sale_Order_Detail;
        [NonSerialized] private QuantityConversion mQuantityConversion;
        [NonSerialized] private Vat_Transaction mVatTransaction;
        [NonSerialized] private WarehouseManager mWarehouseManager;
        [NonSerialized] private SalePriceDiscount salepricediscount;
        private bool mTouchScreen;
        public bool mCreatePrint = true;
        public bool mCreatePrintOnly;
        [NonSerialized] private PrintsManager mPrintManager;
        /// <summary>
        /// Party id that AddNewData writes into the new header's PR_DETAIL_ID; callers set it
        /// before AddNewData, and the empty default leaves the party blank.
        /// </summary>
        public string Pr_Detail_id = string.Empty;
        /// <summary>
        /// When non-empty, AddNewDetail stamps this ITEM_ID on every detail row it creates,
        /// including the first row AddNewData adds through ObjectList[1].
        /// </summary>
        public string Item_id = string.Empty;
        /// <summary>
        /// Phone record key given to the constructor. AddNewData copies it into PR_KEY_PHONE only
        /// when non-empty, and UpdateTranLogging acts only if that column then holds a Guid.
        /// </summary>
        public string pr_key_phone = string.Empty;

        /// <summary>
        /// Loads the default lookup tables, builds header and detail objects over the same DataSet
        /// and loads their defaults for TranId. It then fixes the tran date, number and id field
        /// names and registers lookup controls for header fields.
        /// </summary>
        public Pos_Sale_OrderManager(GARRERIAMain ftsmain, string tran_id, string _pr_key_phone) : base(ftsmain, tran_id)
        {
            IsOrganizationFilter = true;
            pr_key_phone = _pr_key_phone;
            LoadDm();
            mPos_Sale_Order = new Pos_Sale_Order(ftsmain, DataSet, TranId, this);
            mPos_Sale_Order.LoadDefaultValue(TranId);
            mPos_Sale_Order_Detail = new Pos_Sale_Order_Detail(ftsmain, DataSet, this);
            mPos_Sale_Order_Detail.LoadDefaultValue(TranId);

            // The add order fixes the indexes used everywhere else: AddNewData, CopyRecord and
            // GetExchangeRate treat ObjectList[0] as header and ObjectList[1] as detail.
            ObjectList.Add(mPos_Sale_Order);
            ObjectList.Add(mPos_Sale_Order_Detail);
            TranDateField = "TRAN_DATE";
            TranNoField = "TRAN_NO";
            TranIdField = "TRAN_ID";
            // Runs after the objects exist; it reads DM_ITEM_OP, DM_WAREHOUSE, DM_CURRENCY and
            // other tables through GetDm to build the lookup controls.
            RegisterDefaultValues();
            // Same column list that LoadDm uses for DM_PR_DETAIL; only this constructor sets it.
            PrDetailFieldList = "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID,ADDRESS, PHONE";
        }

        /// <summary>
        /// Variant that stores the touchscreen flag and skips the default LoadDm when emptydm is
        /// true, leaving lookup tables to be loaded on demand by name. It does not set
        /// PrDetailFieldList.
        /// </summary>
        public Pos_Sale_OrderManager(GARRERIAMain ftsmain, string tran_id, bool emptydm, bool touchscreen, string _pr_key_phone) :
            base(ftsmain, tran_id)
        {
            mTouchScreen = touchscreen;
            IsOrganizationFilter = true;
            pr_key_phone = _pr_key_phone;
            if (!emptydm)
            {
                LoadDm();
            }
            mPos_Sale_Order = new Pos_Sale_Order(ftsmain, DataSet, TranId, this);
            mPos_Sale_Order.LoadDefaultValue(TranId);
            mPos_Sale_Order_Detail = new Pos_Sale_Order_Detail(ftsmain, DataSet, this);
            mPos_Sale_Order_Detail.LoadDefaultValue(TranId);

            ObjectList.Add(mPos_Sale_Order);
            ObjectList.Add(mPos_Sale_Order_Detail);
            TranDateField = "TRAN_DATE";
            TranNoField = "TRAN_NO";
            TranIdField = "TRAN_ID";
            RegisterDefaultValues();
        }

        public Pos_Sale_Order Pos_Sale_Order
        {
            get { return mPos_Sale_Order; }
        }

        public Pos_Sale_Order_Detail Pos_Sale_Order_Detail
        {
            get { return mPos_Sale_Order_Detail; }
        }

        /// <summary>
        /// Starts a fresh order. It clears all tables, adds a header stamped with the current hour
        /// and minute, the user's organization, PENDING status and the preset party and phone key,
        /// then adds one empty detail row linked to it. EndEdit at the end copies header defaults
        /// onto that detail.
        /// </summary>
        public override void AddNewData()
        {
            ClearData();
            DataRow row = ObjectList[0].AddNew();
            // Hour and minute are taken from two separate DateTime.Now reads, so a call made
            // exactly at a minute boundary can pair the old hour with the new minute.
            row["TRAN_HOUR"] = DateTime.Now.Hour;
            row["TRAN_MINUTE"] = DateTime.Now.Minute;
            row["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
            row["STATUS_ID"] = Pos_Sale_Order_Status.PENDING;
            row["PR_DETAIL_ID"] = Pr_Detail_id;
            if (pr_key_phone != string.Empty)
            {
                row["PR_KEY_PHONE"] = pr_key_phone;
            }

            // With AUTO_TRAN_NO the number starts as the DF_EMPTY_TRANS_NO system value.
            // UpdateData(tran) looks for exactly that value to swap in a temporary number before
            // the write and to request the final number after it.
            if ((bool)GetConfigValue("AUTO_TRAN_NO"))
            {
                if (TranNoField.Length != 0)
                {
                    row[TranNoField] = GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO");
                }
            }

            // Reads pr_key from the header row just added, so the header must be created first;
            // fr_key is what ties the detail row to its order.
            ObjectList[1].AddNew()["fr_key"] = row["pr_key"];
            EndEdit();
        }

        /// <summary>
        /// For the detail table (detailID 1) only, it fills a new row from header defaults when the
        /// matching config puts ITEM_OP_ID or WAREHOUSE_ID on the header. It also fills the preset
        /// Item_id. Other detail ids get the base row unchanged.
        /// </summary>
        public override DataRow AddNewDetail(int detailID)
        {
            DataRow row = base.AddNewDetail(detailID);
            if (detailID == 1)
            {
                if ((bool)GetConfigValue("ITEM_OP_ID_ON_HEADER"))
                    row["ITEM_OP_ID"] = mPos_Sale_Order.GetValue("ITEM_OP_ID");
                if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                    row["WAREHOUSE_ID"] = mPos_Sale_Order.GetValue("WAREHOUSE_ID");
                // Unlike InsertDetail, this path also applies the preset Item_id, so rows added at
                // the end pick up the item while inserted rows do not.
                if (Item_id != string.Empty)
                {
                    row["ITEM_ID"] = Item_id;
                }

            }
            return row;
        }

        /// <summary>
        /// Re-aims the manager at a new TranId. It reloads header defaults, lookup controls and
        /// config values, then rebuilds both calculation tables, because their formulas are
        /// filtered by TRAN_ID. When the header object is not built yet it does nothing.
        /// </summary>
        public override void ChangeTranId()
        {
            if (mPos_Sale_Order != null)
            {
                mPos_Sale_Order.TranId = TranId;
                mPos_Sale_Order.LoadDefaultValue(TranId);
                RegisterDefaultValues();
                LoadConfigValue();
                // RefreshSysCalculation removes and rebuilds SYS_TRAN_CALCULATION_ORIG, so that
                // table must already be in the DataSet; LoadDm("SYS_TRAN_CALCULATION") creates it.
                RefreshSysCalculation();
            }
        }

        /// <summary>
        /// Validates the order before saving and stops at the first failed rule by throwing
        /// GARRERIAException. Rules run only when a header row exists and is not deleted, so a
        /// deletion skips every check here.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            if (mPos_Sale_Order.DataTable.Rows.Count > 0 &&
                mPos_Sale_Order.DataTable.Rows[0].RowState != DataRowState.Deleted)
            {
                //
                // Check Inventory Balance
                //
                DateTime currenttrandate = (DateTime) mPos_Sale_Order.GetValue("TRAN_DATE");
                // Runs only when both INVENTORY_BALANCE_WARNING and WAREHOUSE_BALANCE are on. For
                // each valid row, stock is computed as receipts up to TRAN_DATE plus stored
                // WAREHOUSE_BALANCE minus issues up to TRAN_DATE, leaving out this order's own
                // issues. Example: balance 10, receipts 5, other issues 12 gives 3; two lines of
                // that item with QUANTITY_WH 2 each give 4, and 3 < 4 throws.
                if ((bool) GetConfigValue("INVENTORY_BALANCE_WARNING") &&
                    (bool) GetConfigValue("WAREHOUSE_BALANCE"))
                {
                    foreach (DataRow row in mPos_Sale_Order_Detail.DataTable.Rows)
                    {
                        if (mPos_Sale_Order_Detail.IsValidRow(row))
                        {
                            string itemid = row["ITEM_ID"].ToString();
                            // The demand is the QUANTITY_WH total over every detail row with this
                            // ITEM_ID, whatever its warehouse, so several lines of one item are
                            // tested together and the same test repeats for each of those lines.
                            decimal quantity = mPos_Sale_Order_Detail.SumColumn("QUANTITY_WH",
                                "ITEM_ID='" + itemid + "'");
                            // Excluding rows that match both this TRAN_ID and the header PR_KEY
                            // keeps the order's own saved issues out of the balance when an
                            // existing order is edited; otherwise its old quantities would be
                            // counted twice.
                            string commandtext =
                                "select SUM(QUANTITY) AS QUANTITY " + "FROM WAREHOUSE " + "WHERE ISSUE_RECEIVE='" +
                                IssueReceive.ISSUE + "' AND " + "WAREHOUSE_ID=" + GARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND " +
                                "ITEM_ID=" + GARRERIAMain.BuildParameterName("ITEM_ID") + " AND NOT (TRAN_ID=" +
                                GARRERIAMain.BuildParameterName("TRAN_ID") + " AND" + " PR_KEY=" +
                                GARRERIAMain.BuildParameterName("PR_KEY") + ") " + "AND TRAN_DATE <= " +
                                Functions.ParseDate(currenttrandate);
                            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(commandtext);
                            GARRERIAMain.DbMain.AddInParameter(command, "WAREHOUSE_ID", DbType.String, row["WAREHOUSE_ID"].ToString());
                            GARRERIAMain.DbMain.AddInParameter(command, "ITEM_ID", DbType.String, itemid);
                            GARRERIAMain.DbMain.AddInParameter(command, "TRAN_ID", DbType.String, TranId);
                            GARRERIAMain.DbMain.AddInParameter(command, "PR_KEY", DbType.String,
                                Convert.ToString(mPos_Sale_Order.GetValue("PR_KEY")));
                            // Issues subtract and both kinds of receipt add. A SUM over no rows
                            // returns DBNull, which leaves that part at zero.
                            decimal balance = 0;
                            object scalar = GARRERIAMain.DbMain.ExecuteScalar(command);
                            if (scalar != null && scalar != DBNull.Value)
                                balance -= (decimal) scalar;

                            // The stored balance table is read without any date bound, while the
                            // two movement queries stop at TRAN_DATE.
                            commandtext = "select SUM(QUANTITY) AS QUANTITY " + "FROM WAREHOUSE_BALANCE " +
                                          "WHERE WAREHOUSE_ID=" + GARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND " + "ITEM_ID=" +
                                          GARRERIAMain.BuildParameterName("ITEM_ID");
                            command = GARRERIAMain.DbMain.GetSqlStringCommand(commandtext);
                            GARRERIAMain.DbMain.AddInParameter(command, "WAREHOUSE_ID", DbType.String, row["WAREHOUSE_ID"].ToString());
                            GARRERIAMain.DbMain.AddInParameter(command, "ITEM_ID", DbType.String, itemid);
                            scalar = GARRERIAMain.DbMain.ExecuteScalar(command);
                            if (scalar != null && scalar != DBNull.Value)
                                balance += (decimal) scalar;

                            commandtext = "select SUM(QUANTITY) AS QUANTITY " + "FROM WAREHOUSE " +
                                          "WHERE ISSUE_RECEIVE='" + IssueReceive.RECEIVE + "' AND " +
                                          "WAREHOUSE_ID=" + GARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND " + "ITEM_ID=" +
                                          GARRERIAMain.BuildParameterName("ITEM_ID") +
                                          " AND TRAN_DATE <= " + Functions.ParseDate(currenttrandate);
                            command = GARRERIAMain.DbMain.GetSqlStringCommand(commandtext);
                            GARRERIAMain.DbMain.AddInParameter(command, "WAREHOUSE_ID", DbType.String, row["WAREHOUSE_ID"].ToString());
                            GARRERIAMain.DbMain.AddInParameter(command, "ITEM_ID", DbType.String, itemid);
                            scalar = GARRERIAMain.DbMain.ExecuteScalar(command);
                            if (scalar != null && scalar != DBNull.Value)
                                balance += (decimal) scalar;

                            // The readable text, with item id and computed balance, goes into
                            // MessageList; the exception itself carries an empty message.
                            if (balance < quantity)
                            {
                                GARRERIAMain.MessageList.Add(GARRERIAMain.MsgManager.Localize("MSG_NEGATIVE_INVENTORY_BALANCE") +
                                                        ":" + itemid + " - " +
                                                        GARRERIAMain.MsgManager.Localize("MSG_CURRENT_INVENTORY_BALANCE") +
                                                        ": " + balance.ToString());
                                throw new GARRERIAException(string.Empty);
                            }
                        }
                    }
                }
                //
                // Check Duplicate Tran No
                //
                CheckDuplicateTranNo();
                //
                // Check Tran Date
                //
                if (!(bool) GetConfigValue("IS_OPENNING_BALANCE") &&
                    DateTime.Compare((DateTime) mPos_Sale_Order.DataTable.Rows[0]["tran_date"],
                        GARRERIAMain.DayStartOfCurrentYear) < 0)
                {
                    // Ordinary orders must be dated on or after the first day of the current year.
                    // Only opening-balance orders (IS_OPENNING_BALANCE) may fall before it.
                    throw new GARRERIAException(null, "DATE_LESS_THAN_START_OF_YEAR", mPos_Sale_Order.TableName, "TRAN_DATE",
                        0);
                }
                //
                // Check Oppening Tran Date
                //
                if ((bool) GetConfigValue("IS_OPENNING_BALANCE") &&
                    DateTime.Compare((DateTime) mPos_Sale_Order.DataTable.Rows[0]["tran_date"],
                        GARRERIAMain.DayStartOfFirstYear) >= 0)
                {
                    // Opening-balance orders are the reverse case and must be dated strictly
                    // before the start of the first year.
                    throw new GARRERIAException(null, "DATE_GREATER_THAN_START_OF_YEAR", mPos_Sale_Order.TableName,
                        "TRAN_DATE", 0);
                }
                // Applies to both kinds: no order may be dated after the last day of the current
                // year.
                if (DateTime.Compare((DateTime) mPos_Sale_Order.DataTable.Rows[0]["tran_date"],
                        GARRERIAMain.DayEndOfCurrentYear) > 0)
                {
                    throw new GARRERIAException(null, "DATE_GREATER_THAN_END_OF_YEAR", mPos_Sale_Order.TableName, "TRAN_DATE",
                        0);
                }
                //
                // Check Tran No
                //
                if (mPos_Sale_Order.DataTable.Rows[0][TranNoField].ToString() == string.Empty)
                {
                    // Header number must be non-empty; error arguments name the table, column and
                    // row index 0 so the failing cell can be located.
                    throw new GARRERIAException(null, "TRAN_NO_EMPTY", mPos_Sale_Order.TableName, "TRAN_NO", 0);
                }
                //
                // Check Warehouse
                //
                if ((bool) GetConfigValue("WAREHOUSE_BALANCE") && (bool) GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                {
                    if (mPos_Sale_Order.DataTable.Rows[0]["WAREHOUSE_ID"].ToString() == string.Empty)
                    {
                        throw new GARRERIAException(null, "WAREHOUSE_ID_EMPTY", mPos_Sale_Order.TableName, "WAREHOUSE_ID",
                            0);
                    }
                    // pos counts every row, including ones IsValidRow skips, so the index in the
                    // exception matches the row's position in DataTable.Rows.
                    int pos = 0;
                    foreach (DataRow row in mPos_Sale_Order_Detail.DataTable.Rows)
                    {
                        if (mPos_Sale_Order_Detail.IsValidRow(row) &&
                            row["WAREHOUSE_ID"].ToString() == string.Empty)
                        {
                            throw new GARRERIAException(null, "WAREHOUSE_ID_EMPTY", mPos_Sale_Order_Detail.TableName,
                                "WAREHOUSE_ID", pos);
                        }
                        pos++;
                    }
                }
                //
                // ITEM DENY WAREHOUSE_BALANCE
                //
                if ((bool) GetConfigValue("WAREHOUSE_BALANCE") && !(bool) GetConfigValue("ALLOW_NON_INVENTORY_ITEM"))
                {
                    // With ALLOW_NON_INVENTORY_ITEM off, every valid line must be an item that
                    // DM_ITEM marks as warehouse-balanced; the error points at the first offending
                    // row.
                    int pos = 0;
                    foreach (DataRow row in mPos_Sale_Order_Detail.DataTable.Rows)
                    {
                        if (mPos_Sale_Order_Detail.IsValidRow(row) &&
                            !Dm_Item.IsWarehouseBalance(GARRERIAMain, GetDm("DM_ITEM"), row["ITEM_ID"].ToString()))
                        {
                            throw new GARRERIAException(null, "MSG_ITEM_NOT_INVENTORY", mPos_Sale_Order_Detail.TableName,
                                "ITEM_ID", pos);
                        }
                        pos++;
                    }
                }
                //
                // Check OTHER Organzation
                //
                if ((bool) GetConfigValue("WAREHOUSE_BALANCE") && GARRERIAMain.IsMultiOrganization &&
                    !AllowCreateOtherOrg)
                {
                    // In multi-organization setups without AllowCreateOtherOrg, each valid row's
                    // warehouse must belong to the current organization or one of its children. A
                    // warehouse id that DM_WAREHOUSE cannot find passes this check.
                    int pos = 0;
                    foreach (DataRow row in mPos_Sale_Order_Detail.DataTable.Rows)
                    {
                        if (mPos_Sale_Order_Detail.IsValidRow(row))
                        {
                            // Rows.Find needs DM_WAREHOUSE to have a primary key on WAREHOUSE_ID.
                            DataRow warehouseorgrow =
                                GetDm("DM_WAREHOUSE").Rows.Find(row["WAREHOUSE_ID"]);
                            if (warehouseorgrow != null)
                            {
                                if (
                                    !Functions.InListAbsolute(warehouseorgrow["ORGANIZATION_ID"].ToString().Trim(),
                                        Dm_Organization.GetChildOrganizationList(GetDm("DM_ORGANIZATION"),
                                            GetOrganizationID())))
                                {
                                    // When warehouse lives on the header the error targets the
                                    // header field at row 0, because that is where the user sets
                                    // it; otherwise it targets the detail row at pos.
                                    if ((bool) GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                                    {
                                        throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID",
                                            mPos_Sale_Order.TableName,
                                            "WAREHOUSE_ID", 0);
                                    }
                                    throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID",
                                        mPos_Sale_Order_Detail.TableName,
                                        "WAREHOUSE_ID", pos);
                                }
                            }
                        }
                        pos++;
                    }
                }
            }
        }

        /// <summary>
        /// Rejects a number already used by another order. The match needs the same organization,
        /// tran id and number, a different pr_key, and a TRAN_DATE inside the current year.
        /// Excluding the order's own pr_key lets an edited order keep its number, and the year
        /// bounds let numbering restart each year.
        /// </summary>
        public override void CheckDuplicateTranNo()
        {
            if (mPos_Sale_Order.DataTable.Rows.Count > 0 &&
                mPos_Sale_Order.DataTable.Rows[0].RowState != DataRowState.Deleted &&
                !(bool) GetConfigValue("ALLOW_DUPLICATE_TRAN_NO"))
            {
                DataRow row = mPos_Sale_Order.DataTable.Rows[0];
                // Only the year bounds are placed as date literals in the SQL text; the four row
                // values travel as named parameters.
                string commandtext = "select top 1 pr_key" + " from " + mPos_Sale_Order.TableName +
                                     " where organization_id=" + GARRERIAMain.BuildParameterName("organization_id") +
                                     " and tran_id= " + GARRERIAMain.BuildParameterName("tran_id") +
                                     " and tran_no=" + GARRERIAMain.BuildParameterName("tran_no") + " and pr_key <> " +
                                     GARRERIAMain.BuildParameterName("pr_key") + " AND TRAN_DATE >= " +
                                     Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND TRAN_DATE <= " +
                                     Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);
                DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(commandtext);
                GARRERIAMain.DbMain.AddInParameter(command, "organization_id", DbType.String, row["organization_id"]);
                GARRERIAMain.DbMain.AddInParameter(command, "tran_id", DbType.String, row["tran_id"]);
                GARRERIAMain.DbMain.AddInParameter(command, "tran_no", DbType.String, row["tran_no"]);
                // pr_key is passed as a Guid, so the header PR_KEY must hold a Guid or DBNull.
                GARRERIAMain.DbMain.AddInParameter(command, "pr_key", DbType.Guid, row["pr_key"]);
                object scalar = GARRERIAMain.DbMain.ExecuteScalar(command);
                // Any returned key, even one row, means a clash; DBNull or null means the number
                // is free.
                if (scalar != null && scalar != DBNull.Value)
                {
                    throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", mPos_Sale_Order.TableName, "TRAN_NO", 0,
                        ":" + row["tran_no"].ToString().Trim());
                }
            }
        }

        /// <summary>
        /// Same duplicate test for a candidate number that is not yet in the row, letting a caller
        /// check a new number before writing it. It still uses the header's organization, tran id
        /// and pr_key.
        /// </summary>
        public override void CheckDuplicateTranNo(string tranno)
        {
            if (mPos_Sale_Order.DataTable.Rows.Count > 0 &&
                mPos_Sale_Order.DataTable.Rows[0].RowState != DataRowState.Deleted &&
                !(bool) GetConfigValue("ALLOW_DUPLICATE_TRAN_NO"))
            {
                DataRow row = mPos_Sale_Order.DataTable.Rows[0];
                string commandtext = "select top 1 pr_key" + " from " + mPos_Sale_Order.TableName +
                                     " where organization_id=" + GARRERIAMain.BuildParameterName("organization_id") +
                                     " and tran_id= " + GARRERIAMain.BuildParameterName("tran_id") +
                                     " and tran_no=" + GARRERIAMain.BuildParameterName("tran_no") + " and pr_key <> " +
                                     GARRERIAMain.BuildParameterName("pr_key") + " AND TRAN_DATE >= " +
                                     Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND TRAN_DATE <= " +
                                     Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);
                DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(commandtext);
                GARRERIAMain.DbMain.AddInParameter(command, "organization_id", DbType.String, row["organization_id"]);
                GARRERIAMain.DbMain.AddInParameter(command, "tran_id", DbType.String, row["tran_id"]);
                // Only the number comes from the argument; the error text appends that candidate,
                // not the row's value.
                GARRERIAMain.DbMain.AddInParameter(command, "tran_no", DbType.String, tranno);
                GARRERIAMain.DbMain.AddInParameter(command, "pr_key", DbType.Guid, row["pr_key"]);
                object scalar = GARRERIAMain.DbMain.ExecuteScalar(command);
                if (scalar != null && scalar != DBNull.Value)
                {
                    throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", mPos_Sale_Order.TableName, "TRAN_NO", 0,
                        ":" + tranno);
                }
            }
        }

        /// <summary>
        /// Recalculates one detail row after fieldName changed. A formula qualifies when its
        /// FORMULA text contains the field name wrapped in dots, for example .QUANTITY. inside a
        /// longer expression. Each target field it writes is then processed the same way
        /// recursively, so a change cascades down the whole dependency chain.
        /// </summary>
        public void ColumnValueChanged(DataRow row, string fieldName)
        {
            if (mPos_Sale_Order.DataTable.Rows.Count == 0)
            {
                return;
            }
            decimal exchangerate = (decimal) mPos_Sale_Order.DataTable.Rows[0]["EXCHANGE_RATE"];
            var currencyid =
                mPos_Sale_Order.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            int decimalamount = (int) GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            // In a foreign currency the user edits _ORIG fields. SetHomeValue first derives the
            // home value of the changed field, then _ORIG formulas recompute other _ORIG fields.
            // In the main currency the home formulas run, and SetHomeValue copies each home value
            // into its _ORIG twin.
            if (currencyid != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                SetHomeValue(row, fieldName);
                ArrayList fieldidlist = new ArrayList();
                // The view uses DataViewRowState.CurrentRows, so calculation rows deleted from the
                // table are ignored; it is built once per call, before the loop changes any value.
                foreach (DataRowView calculationrow in new DataView(GetDm("SYS_TRAN_CALCULATION_ORIG"),
                    "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
                {
                    // When DISCOUNT_RATE is 0 the discount amount formula is skipped. An existing
                    // discount amount then stays as it is, and nothing depending on it is queued
                    // from this formula.
                    if (calculationrow["field_id"].ToString() != "DISCOUNT_AMOUNT_ORIG" ||
                        (decimal) row["DISCOUNT_RATE"] != 0)
                    {
                        fieldidlist.Add(calculationrow["FIELD_ID"].ToString().Trim());
                        // Turns the stored formula into a DataColumn expression: all dots are
                        // removed, so .AMOUNT. becomes AMOUNT, then ':' becomes '.', so a literal
                        // written as 0:5 reaches the expression as 0.5. SYSTEM.INT32 is restored
                        // to System.Int32 for Convert calls.
                        DataColumn column = new DataColumn("CALCULATION", Type.GetType("System.Decimal"),
                            calculationrow["formula"].ToString()
                                .Replace(".", string.Empty)
                                .Replace(":", ".")
                                .Replace(":", ".")
                                .Replace("SYSTEM.INT32", "System.Int32"));
                        // The temporary CALCULATION column makes DataTable evaluate the expression
                        // against this row. It must be removed before the next formula adds a
                        // column with the same name.
                        mPos_Sale_Order_Detail.DataTable.Columns.Add(column);
                        // SetFieldValue rounds the result by field kind before storing it, so each
                        // value fed to later formulas is already rounded.
                        SetFieldValue(row, calculationrow["FIELD_ID"].ToString().Trim(), row["calculation"]);
                        row.EndEdit();
                        mPos_Sale_Order_Detail.DataTable.Columns.Remove(column);
                    }
                }
                // Recursion happens only after every formula for this field has been applied. The
                // cascade ends only when a field appears in no formula, so formulas that lead back
                // to an earlier field never finish. Example: if AMOUNT uses QUANTITY and
                // VAT_TAX_AMOUNT uses AMOUNT, a QUANTITY change sets AMOUNT, then the call for
                // AMOUNT sets VAT_TAX_AMOUNT.
                foreach (var fieldname in fieldidlist)
                {
                    ColumnValueChanged(row, fieldname.ToString());
                }
            }
            else
            {
                SetHomeValue(row, fieldName);
                ArrayList fieldidlist = new ArrayList();
                foreach (DataRowView calculationrow in new DataView(GetDm("SYS_TRAN_CALCULATION"),
                    "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
                {
                    if (calculationrow["field_id"].ToString() != "DISCOUNT_AMOUNT" ||
                        (decimal) row["DISCOUNT_RATE"] != 0)
                    {
                        fieldidlist.Add(calculationrow["FIELD_ID"].ToString().Trim());
                        DataColumn column = new DataColumn("CALCULATION", Type.GetType("System.Decimal"),
                            calculationrow["formula"].ToString()
                                .Replace(".", string.Empty)
                                .Replace(":", ".")
                                .Replace("SYSTEM.INT32", "System.Int32"));
                        mPos_Sale_Order_Detail.DataTable.Columns.Add(column);
                        SetFieldValue(row, calculationrow["FIELD_ID"].ToString().Trim(), row["calculation"]);
                        row.EndEdit();
                        mPos_Sale_Order_Detail.DataTable.Columns.Remove(column);
                    }
                }
                foreach (var fieldname in fieldidlist)
                {
                    ColumnValueChanged(row, fieldname.ToString());
                }

            }
        }

        /// <summary>
        /// Applies the same cascade to every non-deleted detail row at once. Typical use is after a
        /// header-level change that affects all lines. Here DISCOUNT_AMOUNT formulas always run,
        /// whatever each row's DISCOUNT_RATE.
        /// </summary>
        public void ColumnValueChanged(string fieldName)
        {
            if (mPos_Sale_Order.DataTable.Rows.Count == 0)
            {
                return;
            }
            decimal exchangerate = (decimal) mPos_Sale_Order.DataTable.Rows[0]["EXCHANGE_RATE"];
            var currencyid =
                mPos_Sale_Order.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            int decimalamount = (int) GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            if (currencyid != GARRERIAMain.MainCurrency)
            {
                // Home values are derived for every row before any formula runs, so all formulas
                // see consistent home and _ORIG pairs.
                foreach (DataRow row in mPos_Sale_Order_Detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        SetHomeValue(row, fieldName);
                    }
                }
                // Each formula's column is added once and evaluated row by row, then removed;
                // deleted rows are skipped because their values cannot be read or written.
                ArrayList fieldidlist = new ArrayList();
                foreach (DataRowView calculationrow in new DataView(GetDm("SYS_TRAN_CALCULATION_ORIG"),
                    "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
                {
                    fieldidlist.Add(calculationrow["FIELD_ID"].ToString().Trim());
                    DataColumn column = new DataColumn("CALCULATION", Type.GetType("System.Decimal"),
                        calculationrow["formula"].ToString()
                            .Replace(".", string.Empty)
                            .Replace(":", ".")
                            .Replace("SYSTEM.INT32", "System.Int32"));
                    mPos_Sale_Order_Detail.DataTable.Columns.Add(column);
                    foreach (DataRow row in mPos_Sale_Order_Detail.DataTable.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            SetFieldValue(row, calculationrow["FIELD_ID"].ToString().Trim(), row["calculation"]);
                            row.EndEdit();
                        }
                    }
                    mPos_Sale_Order_Detail.DataTable.Columns.Remove(column);
                }
                // Recursion is per field across all rows, not per row, so every row advances one
                // dependency level at a time.
                foreach (var fieldname in fieldidlist)
                {
                    ColumnValueChanged(fieldname.ToString());
                }
            }
            else
            {
                foreach (DataRow row in mPos_Sale_Order_Detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        SetHomeValue(row, fieldName);
                    }
                }
                ArrayList fieldidlist = new ArrayList();
                foreach (DataRowView calculationrow in new DataView(GetDm("SYS_TRAN_CALCULATION"),
                    "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
                {
                    fieldidlist.Add(calculationrow["FIELD_ID"].ToString().Trim());
                    DataColumn column = new DataColumn("CALCULATION", Type.GetType("System.Decimal"),
                        calculationrow["formula"].ToString()
                            .Replace(".", string.Empty)
                            .Replace(":", ".")
                            .Replace("SYSTEM.INT32", "System.Int32"));
                    mPos_Sale_Order_Detail.DataTable.Columns.Add(column);
                    foreach (DataRow row in mPos_Sale_Order_Detail.DataTable.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            SetFieldValue(row, calculationrow["FIELD_ID"].ToString().Trim(), row["calculation"]);
                            row.EndEdit();
                        }
                    }
                    mPos_Sale_Order_Detail.DataTable.Columns.Remove(column);
                }
                foreach (var fieldname in fieldidlist)
                {
                    ColumnValueChanged(fieldname.ToString());
                }
            }
        }

        /// <summary>
        /// Resyncs all money fields after a currency or exchange rate change. In a foreign currency
        /// every home field is rebuilt from its _ORIG value and the header EXCHANGE_RATE through
        /// Functions.GetUnitPrice or GetAmount. In the main currency each home value is copied into
        /// its _ORIG twin.
        /// </summary>
        public void ColumnValueChanged()
        {
            if (mPos_Sale_Order.DataTable.Rows.Count == 0)
            {
                return;
            }
            decimal exchangerate = (decimal) mPos_Sale_Order.DataTable.Rows[0]["EXCHANGE_RATE"];
            var currencyid =
                mPos_Sale_Order.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            int decimalamount = (int) GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            // Formulas are not re-run here; only the fixed list of ten price and amount pairs is
            // touched, and each write goes through SetFieldValue rounding.
            if (currencyid != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                foreach (DataRow row in mPos_Sale_Order_Detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        SetFieldValue(row, "UNIT_PRICE", Functions.GetUnitPrice(GARRERIAMain, row["unit_price_orig"], exchangerate));
                        SetFieldValue(row, "VAT_TAX_AMOUNT",
                            Functions.GetAmount(GARRERIAMain, row["VAT_TAX_AMOUNT_ORIG"], exchangerate));
                        SetFieldValue(row, "AMOUNT", Functions.GetAmount(GARRERIAMain, row["AMOUNT_ORIG"], exchangerate));
                        SetFieldValue(row, "VAT_INCOME_AMOUNT",
                            Functions.GetAmount(GARRERIAMain, row["VAT_INCOME_AMOUNT_ORIG"], exchangerate));
                        SetFieldValue(row, "DISCOUNT_AMOUNT",
                            Functions.GetAmount(GARRERIAMain, row["DISCOUNT_AMOUNT_ORIG"], exchangerate));
                        SetFieldValue(row, "LUX_TAX_AMOUNT",
                            Functions.GetAmount(GARRERIAMain, row["LUX_TAX_AMOUNT_ORIG"], exchangerate));
                        SetFieldValue(row, "EMPLOYEE_COMMISSION",
                            Functions.GetAmount(GARRERIAMain, row["EMPLOYEE_COMMISSION_ORIG"], exchangerate));
                        SetFieldValue(row, "EXPORT_TAX_AMOUNT",
                            Functions.GetAmount(GARRERIAMain, row["EXPORT_TAX_AMOUNT_ORIG"], exchangerate));
                        SetFieldValue(row, "SALE_COST", Functions.GetAmount(GARRERIAMain, row["SALE_COST_ORIG"], exchangerate));
                        SetFieldValue(row, "TOTAL_AMOUNT",
                            Functions.GetAmount(GARRERIAMain, row["TOTAL_AMOUNT_ORIG"], exchangerate));
                    }
                }
            }
            else
            {
                // In the main currency the exchange rate plays no part, and _ORIG fields simply
                // mirror the home values.
                foreach (DataRow row in mPos_Sale_Order_Detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        SetFieldValue(row, "UNIT_PRICE_ORIG", row["UNIT_PRICE"]);
                        SetFieldValue(row, "AMOUNT_ORIG", row["AMOUNT"]);
                        SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG", row["VAT_TAX_AMOUNT"]);
                        SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG", row["VAT_INCOME_AMOUNT"]);
                        SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG", row["DISCOUNT_AMOUNT"]);
                        SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG", row["LUX_TAX_AMOUNT"]);
                        SetFieldValue(row, "EMPLOYEE_COMMISSION_ORIG", row["EMPLOYEE_COMMISSION"]);
                        SetFieldValue(row, "EXPORT_TAX_AMOUNT_ORIG", row["EXPORT_TAX_AMOUNT"]);
                        SetFieldValue(row, "SALE_COST_ORIG", row["SALE_COST"]);
                        SetFieldValue(row, "TOTAL_AMOUNT_ORIG", row["TOTAL_AMOUNT"]);
                    }
                }
            }
        }

        /// <summary>
        /// Single-row form of the main-currency mirror: copies the ten home fields into their _ORIG
        /// twins. In a foreign currency it returns at once and leaves the row unchanged.
        /// </summary>
        public void ColumnValueChanged(DataRow row)
        {
            if (mPos_Sale_Order.DataTable.Rows.Count == 0)
            {
                return;
            }
            var exchangerate =
                (decimal) mPos_Sale_Order.DataTable.Rows[0]["EXCHANGE_RATE"];
            var currencyid =
                mPos_Sale_Order.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            int decimalamount = (int) GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            if (currencyid != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                return;
            }
            else
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    SetFieldValue(row, "UNIT_PRICE_ORIG", row["UNIT_PRICE"]);
                    SetFieldValue(row, "AMOUNT_ORIG", row["AMOUNT"]);
                    SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG", row["VAT_TAX_AMOUNT"]);
                    SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG", row["VAT_INCOME_AMOUNT"]);
                    SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG", row["DISCOUNT_AMOUNT"]);
                    SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG", row["LUX_TAX_AMOUNT"]);
                    SetFieldValue(row, "EMPLOYEE_COMMISSION_ORIG", row["EMPLOYEE_COMMISSION"]);
                    SetFieldValue(row, "EXPORT_TAX_AMOUNT_ORIG", row["EXPORT_TAX_AMOUNT"]);
                    SetFieldValue(row, "SALE_COST_ORIG", row["SALE_COST"]);
                    SetFieldValue(row, "TOTAL_AMOUNT_ORIG", row["TOTAL_AMOUNT"]);
                }
            }
        }

        /// <summary>
        /// Cascade like ColumnValueChanged(row, fieldName), but it always uses the home-currency
        /// formulas and never calls SetHomeValue. Only home fields change, and _ORIG twins lag
        /// until ColumnValueChanged1(row) or ColumnValueChanged1() copies them in a main-currency
        /// order.
        /// </summary>
        public void ColumnValueChanged1(DataRow row, string fieldName)
        {
            if (mPos_Sale_Order.DataTable.Rows.Count == 0)
            {
                return;
            }
            // The DISCOUNT_RATE rule matches the other row-level cascade: with a zero rate,
            // DISCOUNT_AMOUNT formulas are skipped.
            ArrayList fieldidlist = new ArrayList();
            foreach (DataRowView calculationrow in new DataView(GetDm("SYS_TRAN_CALCULATION"),
                "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
            {
                if (calculationrow["field_id"].ToString() != "DISCOUNT_AMOUNT" || (decimal) row["DISCOUNT_RATE"] != 0)
                {
                    fieldidlist.Add(calculationrow["FIELD_ID"].ToString().Trim());
                    DataColumn column = new DataColumn("CALCULATION", Type.GetType("System.Decimal"),
                        calculationrow["formula"].ToString()
                            .Replace(".", string.Empty)
                            .Replace(":", ".")
                            .Replace("SYSTEM.INT32", "System.Int32"));
                    mPos_Sale_Order_Detail.DataTable.Columns.Add(column);
                    SetFieldValue(row, calculationrow["FIELD_ID"].ToString().Trim(), row["calculation"]);
                    row.EndEdit();
                    mPos_Sale_Order_Detail.DataTable.Columns.Remove(column);
                }
            }
            foreach (var fieldname in fieldidlist)
            {
                ColumnValueChanged1(row, fieldname.ToString());
            }
        }

        /// <summary>
        /// All-rows form of the home-only cascade, with no DISCOUNT_RATE exception and no _ORIG
        /// handling.
        /// </summary>
        public void ColumnValueChanged1(string fieldName)
        {
            if (mPos_Sale_Order.DataTable.Rows.Count == 0)
            {
                return;
            }
            ArrayList fieldidlist = new ArrayList();
            foreach (DataRowView calculationrow in new DataView(GetDm("SYS_TRAN_CALCULATION"),
                "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
            {
                fieldidlist.Add(calculationrow["FIELD_ID"].ToString().Trim());
                DataColumn column = new DataColumn("CALCULATION", Type.GetType("System.Decimal"),
                    calculationrow["formula"].ToString()
                        .Replace(".", string.Empty)
                        .Replace(":", ".")
                        .Replace("SYSTEM.INT32", "System.Int32"));
                mPos_Sale_Order_Detail.DataTable.Columns.Add(column);
                foreach (DataRow row in mPos_Sale_Order_Detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        SetFieldValue(row, calculationrow["FIELD_ID"].ToString().Trim(), row["calculation"]);
                        row.EndEdit();
                    }
                }
                mPos_Sale_Order_Detail.DataTable.Columns.Remove(column);
            }
            foreach (var fieldname in fieldidlist)
            {
                ColumnValueChanged1(fieldname.ToString());
            }
        }

        /// <summary>
        /// Copies the ten home values into _ORIG for every non-deleted row, but only when the
        /// header currency equals MAIN_CURRENCY; otherwise nothing changes.
        /// </summary>
        public void ColumnValueChanged1()
        {
            if (mPos_Sale_Order.DataTable.Rows.Count == 0)
            {
                return;
            }
            if (mPos_Sale_Order.DataTable.Rows[0]["CURRENCY_ID"].ToString() ==
                GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                foreach (DataRow row in mPos_Sale_Order_Detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        SetFieldValue(row, "UNIT_PRICE_ORIG", row["UNIT_PRICE"]);
                        SetFieldValue(row, "AMOUNT_ORIG", row["AMOUNT"]);
                        SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG", row["VAT_TAX_AMOUNT"]);
                        SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG", row["VAT_INCOME_AMOUNT"]);
                        SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG", row["DISCOUNT_AMOUNT"]);
                        SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG", row["LUX_TAX_AMOUNT"]);
                        SetFieldValue(row, "EMPLOYEE_COMMISSION_ORIG", row["EMPLOYEE_COMMISSION"]);
                        SetFieldValue(row, "EXPORT_TAX_AMOUNT_ORIG", row["EXPORT_TAX_AMOUNT"]);
                        SetFieldValue(row, "SALE_COST_ORIG", row["SALE_COST"]);
                        SetFieldValue(row, "TOTAL_AMOUNT_ORIG", row["TOTAL_AMOUNT"]);
                    }
                }
            }
        }

        /// <summary>
        /// Single-row form of the same main-currency copy; does nothing for a foreign currency or a
        /// deleted row.
        /// </summary>
        public void ColumnValueChanged1(DataRow row)
        {
            if (mPos_Sale_Order.DataTable.Rows.Count == 0)
            {
                return;
            }
            if (mPos_Sale_Order.DataTable.Rows[0]["CURRENCY_ID"].ToString() == GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    SetFieldValue(row, "UNIT_PRICE_ORIG", row["UNIT_PRICE"]);
                    SetFieldValue(row, "AMOUNT_ORIG", row["AMOUNT"]);
                    SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG", row["VAT_TAX_AMOUNT"]);
                    SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG", row["VAT_INCOME_AMOUNT"]);
                    SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG", row["DISCOUNT_AMOUNT"]);
                    SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG", row["LUX_TAX_AMOUNT"]);
                    SetFieldValue(row, "EMPLOYEE_COMMISSION_ORIG", row["EMPLOYEE_COMMISSION"]);
                    SetFieldValue(row, "EXPORT_TAX_AMOUNT_ORIG", row["EXPORT_TAX_AMOUNT"]);
                    SetFieldValue(row, "SALE_COST_ORIG", row["SALE_COST"]);
                    SetFieldValue(row, "TOTAL_AMOUNT_ORIG", row["TOTAL_AMOUNT"]);
                }
            }
        }

        /// <summary>
        /// Duplicates the current order as a new unsaved one. Each table is snapshotted with Copy
        /// first, because ClearData empties the tables being read. The header is re-added with the
        /// current time and today's date, and the number is reset to the placeholder when
        /// AUTO_TRAN_NO is on. Detail rows are re-added through AddNewDetail(pos, row). An empty
        /// header means nothing to copy.
        /// </summary>
        public override void CopyRecord()
        {
            if (ObjectList[0].DataTable.Rows.Count == 0)
            {
                return;
            }
            // tablelist follows ObjectList order, so tablelist[pos] is always the copy of
            // ObjectList[pos].
            List<DataTable> tablelist = new List<DataTable>();
            foreach (ObjectBase obj in ObjectList)
            {
                DataTable objtable = obj.DataTable.Copy();
                tablelist.Add(objtable);
            }
            ClearData();
            for (int pos = 0; pos < ObjectList.Count; pos++)
            {
                foreach (DataRow row in tablelist[pos].Rows)
                {
                    if (pos == 0)
                    {
                        DataRow newrow = ObjectList[pos].AddNew(row);
                        newrow["TRAN_HOUR"] = DateTime.Now.Hour;
                        newrow["TRAN_MINUTE"] = DateTime.Now.Minute;
                        // Date and time are reset, so the copy validates against today in
                        // CheckBusinessRules, not against the source order's date.
                        newrow["TRAN_DATE"] = DateTime.Today;
                        if ((bool)GetConfigValue("AUTO_TRAN_NO"))
                        {
                            if (TranNoField.Length != 0) newrow[TranNoField] = GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO");
                        }
                        newrow.EndEdit();
                    }
                    else
                    {
                        // Detail rows go through AddNewDetail(pos, row), the base overload that
                        // takes a source row, rather than the single-argument override.
                        AddNewDetail(pos, row);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the VAT records for this order. The first pass makes a credit entry for every
        /// non-deleted line under VAT_SALE_TRAN_ID. The second makes a debit entry, with accounts
        /// swapped, for promotion lines under VAT_PURCHASE_TRAN_ID. It then deletes the saved
        /// records for the order and writes the new list in the given transaction. Opening-balance
        /// orders get no VAT.
        /// </summary>
        private void CreateVAT(DbTransaction tran)
        {
            if ((bool) GetConfigValue("IS_OPENNING_BALANCE"))
            {
                return;
            }
            DataRow row = mPos_Sale_Order.DataTable.Rows[0];
            if (mVatTransaction == null)
            {
                // Created once and reused; Clear below drops any entries left from an earlier
                // call, so repeated saves do not accumulate.
                mVatTransaction = new Vat_Transaction(GARRERIAMain, true, true, GetDm("DM_ORGANIZATION"),
                    GetDmNoLoad("DM_ACCOUNT"), GetDmNoLoad("DM_PR_DETAIL"), GetDm("DM_VAT_TAX"), GetDm("DM_VAT_PURCHASE"));
                mVatTransaction.IsDataLog = IsDataLog;
            }
            mVatTransaction.Clear();
            if (row.RowState != DataRowState.Deleted)
            {
                // The header fields below are read with direct casts, so each must hold a value; a
                // DBNull in any of them throws InvalidCastException.
                mVatTransaction.TranId = GARRERIAMain.SystemVars.GetSystemVar("VAT_SALE_TRAN_ID").ToString();
                foreach (DataRow detailrow in mPos_Sale_Order_Detail.DataTable.Rows)
                {
                    if (detailrow.RowState != DataRowState.Deleted)
                    {
                        VATObject obj = new VATObject();

                        obj.Pr_Key = Guid.NewGuid();
                        // Pr_Key_Orig and Pr_Key_Detail_Orig link each VAT entry back to the
                        // header and detail row; the entry's own Pr_Key is a fresh Guid every
                        // time.
                        obj.Pr_Key_Orig = (Guid) row["pr_key"];
                        obj.Pr_Key_Detail_Orig = (Guid) detailrow["pr_key"];
                        obj.Organization_ID = (string) row["Organization_ID"];
                        obj.Tran_Id_Orig = (string) row["Tran_ID"];
                        obj.Tran_Date_Orig = (DateTime) row["Tran_Date"];
                        obj.Tran_No_Orig = (string) row["Tran_No"];

                        obj.Vat_Tran_Serie = (string) row["Vat_Tran_serie"];
                        obj.Vat_Tran_Date = (DateTime) row["Vat_Tran_Date"];
                        obj.Vat_Tran_No = (string) row["Vat_Tran_No"];
                        obj.Template_Serie = (string) row["Template_Serie"];
                        obj.Vat_Purchase_Id = (string) row["Vat_Purchase_Id"];
                        obj.Tax_Office_ID = (string) row["TAX_OFFICE_ID"];

                        obj.Pr_Detail_ID = (string) row["Pr_Detail_ID"];
                        // Promotion lines (ITEM_OP_ID equal to PROMOTION_ITEM_OP_ID) carry the
                        // company's official name, address and tax number from system variables in
                        // place of the customer's details.
                        if (detailrow["ITEM_OP_ID"].ToString() ==
                            GARRERIAMain.SystemVars.GetSystemVar("PROMOTION_ITEM_OP_ID").ToString())
                        {
                            obj.Pr_Detail_ID = (string) row["Pr_Detail_ID"];
                            obj.Pr_Detail_Name = GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_COMPANY_NAME").ToString().Trim();
                            obj.Address = GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_ADDRESS").ToString();
                            obj.Tax_File_Number = GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_TAX_FILE_NUMBER").ToString().Trim();
                        }
                        else
                        {
                            obj.Pr_Detail_ID = (string) row["Pr_Detail_ID"];
                            obj.Pr_Detail_Name = (string) row["Pr_Detail_Name"];
                            obj.Address = (string) row["Address"];
                            obj.Tax_File_Number = (string) row["Tax_File_Number"];
                        }
                        obj.Vat_Tax_Id = (string) detailrow["Vat_Tax_Id"];
                        obj.Vat_Tax_Rate = (decimal) detailrow["Vat_Tax_Rate"];
                        obj.Item_ID = (string) detailrow["Item_ID"];
                        obj.Item_Name = (string) detailrow["Description"];
                        // Sign follows the operation type: an ISSUE operation keeps amounts
                        // positive, any other type negates them, and an operation missing from
                        // DM_ITEM_OP counts as positive. Example: a return line with VAT 10 is
                        // recorded as -10.
                        DataRow itemoprow = GetDm("DM_ITEM_OP").Rows.Find(detailrow["ITEM_OP_ID"]);
                        if (itemoprow != null)
                        {
                            if (itemoprow["OP_TYPE"].ToString() == IssueReceive.ISSUE)
                            {
                                obj.Amount_Item = (decimal) detailrow["vat_income_amount"];
                                obj.Amount = (decimal) detailrow["vat_tax_amount"];
                            }
                            else
                            {
                                obj.Amount_Item = (decimal) detailrow["vat_income_amount"]*-1;
                                obj.Amount = (decimal) detailrow["vat_tax_amount"]*-1;
                            }
                        }
                        else
                        {
                            obj.Amount_Item = (decimal) detailrow["vat_income_amount"];
                            obj.Amount = (decimal) detailrow["vat_tax_amount"];
                        }
                        obj.Comments = (string) row["Comments"];
                        obj.Account_ID = detailrow["ACCOUNT_ID_VAT_CREDIT"].ToString();
                        obj.Account_ID_Contra = detailrow["ACCOUNT_ID_VAT_DEBIT"].ToString();
                        obj.Debit_Credit = DebitCredit.CRD;

                        // An entry is kept only when VAT number, serie, item name, party name and
                        // VAT tax id are all non-blank. Example: VAT number filled but serie blank
                        // gives no entry, only a warning if SHOW_VAT_WARNING is on and a tax id is
                        // set.
                        if (obj.Vat_Tran_No.Trim().Length != 0 && obj.Vat_Tran_Serie.Trim().Length != 0 &&
                            obj.Item_Name.Trim().Length != 0 &&
                            obj.Pr_Detail_Name.Trim().Length != 0 && obj.Vat_Tax_Id.Trim().Length != 0)
                        {
                            mVatTransaction.Add(obj.Copy());
                        }
                        else if (obj.Vat_Tax_Id.Length != 0 && obj.Vat_Tran_No.Trim().Length != 0 && (bool) GARRERIAMain.SystemVars.GetSystemVar("SHOW_VAT_WARNING"))
                        {
                            GARRERIAMain.MessageList.Add(GARRERIAMain.MsgManager.Localize("MSG_WARNING_VAT_SALE"));
                        }
                    }
                }
                // Second pass for promotion lines only; accounts are swapped and the direction is
                // DEB, producing the matching purchase-side entry.
                mVatTransaction.TranId = GARRERIAMain.SystemVars.GetSystemVar("VAT_PURCHASE_TRAN_ID").ToString();
                foreach (DataRow detailrow in Pos_Sale_Order_Detail.DataTable.Rows)
                {
                    if (detailrow.RowState != DataRowState.Deleted &&
                        detailrow["ITEM_OP_ID"].ToString() ==
                        GARRERIAMain.SystemVars.GetSystemVar("PROMOTION_ITEM_OP_ID").ToString())
                    {
                        VATObject obj = new VATObject();

                        obj.Pr_Key = Guid.NewGuid();
                        obj.Pr_Key_Orig = (Guid) row["pr_key"];
                        obj.Pr_Key_Detail_Orig = (Guid) detailrow["pr_key"];
                        obj.Organization_ID = (string) row["Organization_ID"];
                        obj.Tran_Id_Orig = (string) row["Tran_ID"];
                        obj.Tran_Date_Orig = (DateTime) row["Tran_Date"];
                        obj.Tran_No_Orig = (string) row["Tran_No"];

                        obj.Vat_Tran_Serie = (string) row["Vat_Tran_serie"];
                        obj.Vat_Tran_Date = (DateTime) row["Vat_Tran_Date"];
                        obj.Vat_Tran_No = (string) row["Vat_Tran_No"];
                        obj.Template_Serie = (string) row["Template_Serie"];
                        obj.Vat_Purchase_Id = "1.";
                        obj.Tax_Office_ID = (string) row["TAX_OFFICE_ID"];

                        obj.Pr_Detail_ID = (string) row["Pr_Detail_ID"];
                        if (detailrow["ITEM_OP_ID"].ToString() ==
                            GARRERIAMain.SystemVars.GetSystemVar("PROMOTION_ITEM_OP_ID").ToString())
                        {
                            obj.Pr_Detail_ID = (string) row["Pr_Detail_ID"];
                            obj.Pr_Detail_Name = GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_COMPANY_NAME").ToString().Trim();
                            obj.Address = GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_ADDRESS").ToString();
                            obj.Tax_File_Number = GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_TAX_FILE_NUMBER").ToString().Trim();
                        }
                        else
                        {
                            obj.Pr_Detail_ID = (string) row["Pr_Detail_ID"];
                            obj.Pr_Detail_Name = (string) row["Pr_Detail_Name"];
                            obj.Address = (string) row["Address"];
                            obj.Tax_File_Number = (string) row["Tax_File_Number"];
                        }
                        obj.Vat_Tax_Id = (string) detailrow["Vat_Tax_Id"];
                        obj.Vat_Tax_Rate = (decimal) detailrow["Vat_Tax_Rate"];
                        obj.Item_ID = (string) detailrow["Item_ID"];
                        obj.Item_Name = (string) detailrow["Description"];
                        DataRow itemoprow = GetDm("DM_ITEM_OP").Rows.Find(detailrow["ITEM_OP_ID"]);
                        if (itemoprow != null)
                        {
                            if (itemoprow["OP_TYPE"].ToString() == IssueReceive.ISSUE)
                            {
                                obj.Amount_Item = (decimal) detailrow["vat_income_amount"];
                                obj.Amount = (decimal) detailrow["vat_tax_amount"];
                            }
                            else
                            {
                                obj.Amount_Item = (decimal) detailrow["vat_income_amount"]*-1;
                                obj.Amount = (decimal) detailrow["vat_tax_amount"]*-1;
                            }
                        }
                        else
                        {
                            obj.Amount_Item = (decimal) detailrow["vat_income_amount"];
                            obj.Amount = (decimal) detailrow["vat_tax_amount"];
                        }
                        obj.Comments = (string) row["Comments"];
                        obj.Account_ID_Contra = detailrow["ACCOUNT_ID_VAT_CREDIT"].ToString();
                        obj.Account_ID = detailrow["ACCOUNT_ID_VAT_DEBIT"].ToString();
                        obj.Debit_Credit = DebitCredit.DEB;

                        if (obj.Vat_Tran_No.Trim().Length != 0 && obj.Vat_Tran_Serie.Trim().Length != 0 &&
                            obj.Item_Name.Trim().Length != 0 &&
                            obj.Pr_Detail_Name.Trim().Length != 0 && obj.Vat_Tax_Id.Trim().Length != 0)
                        {
                            mVatTransaction.Add(obj.Copy());
                        }
                        else if (obj.Vat_Tax_Id.Length != 0 && obj.Vat_Tran_No.Trim().Length != 0 && (bool) GARRERIAMain.SystemVars.GetSystemVar("SHOW_VAT_WARNING"))
                        {
                            GARRERIAMain.MessageList.Add(GARRERIAMain.MsgManager.Localize("MSG_WARNING_VAT_SALE"));
                        }
                    }
                }                
                // Existing VAT rows for this Tran_ID and pr_key are removed before UpdateData
                // writes the new list, so a re-save replaces the records instead of adding a
                // second set.
                mVatTransaction.RemoveAll((string) row["Tran_ID"], row["pr_key"], tran);
                mVatTransaction.UpdateData(tran);
            }
            else
            {
                // A deleted DataRow's current values cannot be read, so the keys for removal come
                // from DataRowVersion.Original.
                mVatTransaction.RemoveAll((string) row["Tran_ID", DataRowVersion.Original],
                    row["pr_key", DataRowVersion.Original], tran);
            }
        }

        /// <summary>
        /// Rebuilds the stock movements for this order. Each non-deleted line whose item is
        /// warehouse-balanced becomes one movement, plus a mirrored one when the order is a
        /// transfer. Old movements for the order are then removed and the new list written in the
        /// given transaction. A deleted order only removes them, and opening-balance orders are
        /// skipped.
        /// </summary>
        private void CreateWarehouse(DbTransaction tran)
        {
            if ((bool) GetConfigValue("IS_OPENNING_BALANCE"))
            {
                return;
            }
            DataRow row = mPos_Sale_Order.DataTable.Rows[0];
            if (DataLog == null)
            {
                // WHERE 1=0 loads only the DATA_LOG column layout, giving an empty table that the
                // warehouse manager can append log rows to.
                DataLog = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
            }
            if (mWarehouseManager == null)
            {
                mWarehouseManager = new WarehouseManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), DataLog);
                mWarehouseManager.IsDataLog = IsDataLog;
            }
            mWarehouseManager.Clear();
            if (row.RowState != DataRowState.Deleted)
            {
                foreach (DataRow detailrow in mPos_Sale_Order_Detail.DataTable.Rows)
                {
                    if (detailrow.RowState != DataRowState.Deleted)
                    {
                        // Lines for items that are not warehouse-balanced produce no movement at
                        // all.
                        if (
                            Dm_Item.IsWarehouseBalance(GARRERIAMain, GetDmNoLoad("dm_item"),
                                detailrow["item_id"].ToString()))
                        {
                            WarehouseObject obj = new WarehouseObject();
                            obj.Pr_Key = (Guid) row["pr_key"];
                            obj.Pr_Key_Detail = (Guid) detailrow["pr_key"];
                            obj.Pos_Shift_Pr_Key = (Guid) row["Pos_Shift_Pr_Key"];
                            obj.Organization_ID = (string) row["Organization_ID"];
                            obj.Tran_ID = (string) row["Tran_ID"];
                            obj.Tran_Date = (DateTime) row["Tran_Date"];
                            obj.Tran_No = (string) row["Tran_No"];
                            obj.Vat_Tran_No = (string) row["Vat_Tran_No"];
                            obj.Comments = (string) row["Comments"];
                            obj.Warehouse_ID = (string) detailrow["Warehouse_ID"];
                            obj.Pr_Detail_ID = (string) row["PR_DETAIL_ID"];
                            obj.Item_Op_ID = (string) detailrow["ITEM_OP_ID"];
                            obj.Item_Status_ID = (string) detailrow["ITEM_STATUS_ID"];
                            obj.Item_Source_ID = (string) row["ITEM_SOURCE_ID"];
                            obj.Item_ID = (string) detailrow["Item_ID"];
                            obj.Unit_ID_Actual = (string) detailrow["Unit_ID"];
                            obj.Lot_No = (string) detailrow["Lot_No"];
                            obj.Receive_Date = (DateTime) detailrow["RECEIVE_DATE"];
                            obj.Manu_Date = (DateTime) detailrow["Manu_Date"];
                            obj.Expired_Term = (int) detailrow["Expired_Term"];
                            obj.Expired_Date = (DateTime) detailrow["Expired_Date"];
                            obj.Description = (string) detailrow["Description"];
                            // Quantity is the stock-unit quantity from SetQuantityWH, not the sold
                            // quantity.
                            obj.Quantity = (decimal) detailrow["Quantity_wh"];
                            // With FORCE_UNIT_EXTRA_AS_UNIT on, the extra quantity is the sold
                            // QUANTITY itself; otherwise it is the converted QUANTITY_EXTRA.
                            if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT"))
                            {
                                obj.Quantity_Extra = (decimal)detailrow["Quantity_Extra"];
                            }
                            else
                            {
                                obj.Quantity_Extra = (decimal)detailrow["Quantity"];
                            }                            
                            // Only items whose cost method is CostMethod.HT carry the line's fixed
                            // unit price and amount into the movement; others leave price and
                            // amount at the object's defaults.
                            if (Dm_Item.GetCostMethod(GARRERIAMain, GetDmNoLoad("DM_ITEM"), detailrow["ITEM_ID"].ToString()) ==
                                CostMethod.HT)
                            {
                                obj.Unit_Price = (decimal) detailrow["fixed_unit_price"];
                                obj.Amount = (decimal) detailrow["fixed_amount"];
                            }
                            // Direction follows the operation type: OP_TYPE ISSUE gives ISSUE, any
                            // other type gives RECEIVE, and an unknown operation defaults to
                            // ISSUE.
                            DataRow itemoprow = GetDm("DM_ITEM_OP").Rows.Find(detailrow["ITEM_OP_ID"]);
                            if (itemoprow != null)
                            {
                                if (itemoprow["OP_TYPE"].ToString() == IssueReceive.ISSUE)
                                {
                                    obj.Issue_Receive = IssueReceive.ISSUE;
                                }
                                else
                                {
                                    obj.Issue_Receive = IssueReceive.RECEIVE;
                                }
                            }
                            else
                            {
                                obj.Issue_Receive = IssueReceive.ISSUE;
                            }
                            mWarehouseManager.Add(obj.Copy());
                            //
                            // Check Transfer
                            //
                            if (((bool) GetConfigValue("IS_WAREHOUSE_TRANSFER")) &&
                                (row["Warehouse_ID_Receive"].ToString() != string.Empty))
                            {
                                // Transfer case: with IS_WAREHOUSE_TRANSFER on and a header
                                // receiving warehouse set, a second movement is posted into
                                // Warehouse_ID_Receive. It has the opposite direction and the
                                // operation's TRANSFER_ITEM_OP_ID. Example: an ISSUE line from
                                // warehouse A also yields a RECEIVE into the header's receiving
                                // warehouse.
                                obj = new WarehouseObject();
                                obj.Pr_Key = (Guid) row["pr_key"];
                                obj.Pr_Key_Detail = (Guid) detailrow["pr_key"];
                                obj.Pos_Shift_Pr_Key = (Guid)row["Pos_Shift_Pr_Key"];
                                obj.Organization_ID = (string) row["Organization_ID"];
                                obj.Tran_ID = (string) row["Tran_ID"];
                                obj.Tran_Date = (DateTime) row["Tran_Date"];
                                obj.Tran_No = (string) row["Tran_No"];
                                obj.Vat_Tran_No = (string) row["Vat_Tran_No"];
                                obj.Comments = (string) row["Comments"];
                                obj.Warehouse_ID = (string) row["Warehouse_ID_Receive"];
                                obj.Warehouse_ID_Issue = (string) detailrow["Warehouse_ID"];
                                obj.Item_ID = (string) detailrow["Item_ID"];
                                obj.Unit_ID_Actual = (string) detailrow["Unit_ID"];
                                obj.Pr_Detail_ID = (string) row["PR_DETAIL_ID"];
                                obj.Lot_No = (string) detailrow["Lot_No"];
                                obj.Receive_Date = (DateTime) detailrow["RECEIVE_DATE"];
                                obj.Manu_Date = (DateTime) detailrow["Manu_Date"];
                                obj.Expired_Term = (int) detailrow["Expired_Term"];
                                obj.Expired_Date = (DateTime) detailrow["Expired_Date"];
                                obj.Description = (string) detailrow["Description"];
                                obj.Quantity = (decimal) detailrow["Quantity_wh"];
                                if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT"))
                                {
                                    obj.Quantity_Extra = (decimal)detailrow["Quantity_Extra"];
                                }
                                else
                                {
                                    obj.Quantity_Extra = (decimal)detailrow["Quantity"];
                                }                              
                                if (
                                    Dm_Item.GetCostMethod(GARRERIAMain, GetDmNoLoad("DM_ITEM"),
                                        detailrow["ITEM_ID"].ToString()) ==
                                    CostMethod.HT)
                                {
                                    obj.Unit_Price = (decimal) detailrow["fixed_unit_price"];
                                    obj.Amount = (decimal) detailrow["fixed_amount"];
                                }                                
                                if (itemoprow != null)
                                {
                                    if (itemoprow["OP_TYPE"].ToString() == IssueReceive.ISSUE)
                                    {
                                        obj.Issue_Receive = IssueReceive.RECEIVE;
                                    }
                                    else
                                    {
                                        obj.Issue_Receive = IssueReceive.ISSUE;
                                    }
                                }
                                else
                                {
                                    // An unknown operation defaults to RECEIVE here, mirroring the
                                    // ISSUE default of the first movement.
                                    obj.Issue_Receive = IssueReceive.RECEIVE;
                                }
                                obj.Item_Op_ID = GetTransferItemOpID((string) detailrow["ITEM_OP_ID"]);
                                obj.Item_Source_ID = (string) row["ITEM_SOURCE_ID"];
                                obj.Item_Status_ID = (string) detailrow["ITEM_STATUS_ID"];
                                mWarehouseManager.Add(obj.Copy());
                            }
                        }
                    }
                }
                // Removal runs before Update so that re-saving an order replaces its movements
                // instead of duplicating them.
                mWarehouseManager.RemoveAll((string) row["Tran_ID"], row["pr_key"], tran);
                mWarehouseManager.Update(tran);
            }
            else
            {
                mWarehouseManager.RemoveAll((string) row["Tran_ID", DataRowVersion.Original],
                    row["pr_key", DataRowVersion.Original], tran);
            }
        }

        /// <summary>
        /// Writes one print-usage record for the whole order, keyed by the header PR_KEY for both
        /// header and detail, with a one-number range from VAT_TRAN_NO. Old records for the order
        /// are removed first. A deleted order only removes them, and opening-balance orders are
        /// skipped.
        /// </summary>
        private void CreatePrints(DbTransaction tran)
        {          
            if ((bool) GetConfigValue("IS_OPENNING_BALANCE"))
            {
                return;
            }      
            if (mPrintManager == null)
            {
                mPrintManager = new PrintsManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), null);
            }
            DataRow row = mPos_Sale_Order.DataTable.Rows[0];
            if (row.RowState != DataRowState.Deleted)
            {
                mPrintManager.PrintsObjectList.Clear();
                PrintsObject obj = new PrintsObject();
                obj.Pr_Key_Prints = Guid.NewGuid();
                obj.Pr_Key = (Guid)row["PR_KEY"];
                // There is one record per order, so the header key fills the detail key slot as
                // well.
                obj.Pr_Key_Detail = (Guid)row["PR_KEY"];
                obj.Tran_Id = (string)row["TRAN_ID"];
                obj.Tran_Date = Convert.ToDateTime(row["VAT_TRAN_DATE"]);
                obj.Tran_No = (string)row["TRAN_NO"];
                obj.Warehouse_Id = (string)row["WAREHOUSE_ID"];
                obj.Organization_Id = (string)row["ORGANIZATION_ID"];
                obj.Employee_Id = (string)row["EMPLOYEE_ID"];
                obj.Comments = (string)row["COMMENTS"];
                obj.Prints_Id = GetConfigValue("PRINTS_ID").ToString();
                // VAT_TRAN_NO must be a number text: Convert.ToInt32 throws FormatException on
                // anything else. Start and end are equal with quantity 1, covering exactly one
                // form.
                obj.Seri_Start = Convert.ToInt32(row["VAT_TRAN_NO"]);
                obj.Seri_End = Convert.ToInt32(row["VAT_TRAN_NO"]);
                obj.Seri_Quantity = 1;
                obj.Issue_Receive = IssueReceive.ISSUE;
                obj.Export_Type_Id = ExportType.SU_DUNG;
                obj.Serie_No = (string)row["VAT_TRAN_SERIE"];
                mPrintManager.Add(obj.Copy());
                // The list was cleared just above and the old rows are removed before Update, so
                // each save leaves exactly one record for this order.
                mPrintManager.RemoveAll((string) row["Tran_ID"], (Guid)row["pr_key"], tran);
                mPrintManager.Update(tran);
            }
            else
            {
                mPrintManager.RemoveAll((string) row["Tran_ID", DataRowVersion.Original],
                    (Guid)row["pr_key", DataRowVersion.Original], tran);
            }
        }

        /// <summary>
        /// Writes an audit entry when IsLogging is on. A new row logs ADD with its values. Another
        /// valid row logs EDIT showing original and current TRAN_NO and VAT_TRAN_NO. A row
        /// IsValidRow rejects logs DELETE from its Original values.
        /// </summary>
        private void DoLogging()
        {
            if (!IsLogging)
            {
                return;
            }
            if (mPos_Sale_Order.DataTable.Rows.Count > 0)
            {
                DataRow row = mPos_Sale_Order.DataTable.Rows[0];
                if (mPos_Sale_Order.IsValidRow(row))
                {
                    // An Added row has no Original version, which is why only the EDIT and DELETE
                    // branches read DataRowVersion.Original.
                    if (row.RowState == DataRowState.Added)
                    {
                        // Log
                        Logging.Log(GARRERIAMain, ActionType.ADD,
                            row["TRAN_ID"] + "," +
                            ((DateTime) row["TRAN_DATE"]).Date +
                            ",No: " + row["TRAN_NO"] +
                            ",VAT: " + row["VAT_TRAN_NO"]);
                    }
                    else
                    {
                        // Log
                        Logging.Log(GARRERIAMain, ActionType.EDIT,
                            row["TRAN_ID"] + ", Date: " +
                            ((DateTime) row["TRAN_DATE"]).Date +
                            ", No:" + row["TRAN_NO", DataRowVersion.Original] +
                            "->" + row["TRAN_NO"] +
                            ",VAT: " + row["VAT_TRAN_NO", DataRowVersion.Original] +
                            "->" + row["VAT_TRAN_NO"]);
                    }
                }
                else
                {
                    // Log
                    Logging.Log(GARRERIAMain, ActionType.DELETE,
                        row["TRAN_ID", DataRowVersion.Original] + "," +
                        ((DateTime) row["TRAN_DATE", DataRowVersion.Original]).Date + "," +
                        row["TRAN_NO", DataRowVersion.Original] + ", Vat: " +
                        row["VAT_TRAN_NO", DataRowVersion.Original]
                        );
                }
            }
        }

        /// <summary>
        /// After the base commit, the header's ITEM_OP_ID and WAREHOUSE_ID are pushed onto the
        /// detail through its SetValue when the matching config puts that field on the header.
        /// Details therefore always follow the header after any EndEdit.
        /// </summary>
        public override void EndEdit()
        {
            base.EndEdit();
            // Skipped while the header row is not valid, for example when it is deleted or
            // missing.
            if (mPos_Sale_Order.IsValidRow(0))
            {
                if ((bool)GetConfigValue("ITEM_OP_ID_ON_HEADER"))
                {
                    mPos_Sale_Order_Detail.SetValue("ITEM_OP_ID", mPos_Sale_Order.DataTable.Rows[0]["ITEM_OP_ID"]);
                }
                if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                {
                    mPos_Sale_Order_Detail.SetValue("WAREHOUSE_ID", mPos_Sale_Order.DataTable.Rows[0]["WAREHOUSE_ID"]);
                }
            }
        }

        /// <summary>
        /// Returns the header currency, or null when the header is not valid.
        /// </summary>
        public string GetCurrency()
        {
            if (mPos_Sale_Order.IsValidRow(0))
            {
                return mPos_Sale_Order.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            }
            return null;
        }

        /// <summary>
        /// Creates the discount helper on first use and asks it for the discount of this row's
        /// item. The request uses the header party, currency and TRAN_DATE; nothing happens while
        /// the header is invalid.
        /// </summary>
        public void GetDiscountRate(DataRow row)
        {
            if (mPos_Sale_Order.IsValidRow(0))
            {
                DateTime docdate = (DateTime)ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                decimal exchangerate = (decimal)ObjectList[0].DataTable.Rows[0]["EXCHANGE_RATE"];
                string page = ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString().Trim();
                if (salepricediscount == null)
                {
                    salepricediscount = new SalePriceDiscount(GARRERIAMain,
                        IssueReceive.ISSUE, true);
                }
                salepricediscount.GetSaleDiscount(page, row["ITEM_ID"].ToString(),
                    ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString().Trim(), docdate);
            }
        }

        /// <summary>
        /// Runs the per-row discount lookup for every valid detail row.
        /// </summary>
        public void GetDiscountRate()
        {
            foreach (DataRow row in mPos_Sale_Order_Detail.DataTable.Rows)
            {
                if (mPos_Sale_Order_Detail.IsValidRow(row))
                {
                    GetDiscountRate(row);
                }
            }
        }

        /// <summary>
        /// Exchange rate for the header currency on its TRAN_DATE through Dm_Exchange_Rate. The
        /// return type is object.
        /// </summary>
        public object GetExchangeRate()
        {
            if (ObjectList[0].DataTable.Rows.Count > 0 &&
                ObjectList[0].DataTable.Rows[0].RowState != DataRowState.Deleted)
            {
                var currencyid =
                    ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString();
                DateTime docdate =
                    (DateTime) ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                return Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, currencyid, docdate);
            }
            // With no header, or a deleted one, the fallback is the int 1, not a decimal.
            return 1;
        }

        /// <summary>
        /// Refreshes FIXED_UNIT_PRICE from the FIXED_PRICE_LEVEL_ID price level in the main
        /// currency and recalculates dependents when it moves. The organization is
        /// ORGANIZATION_ID_ORDER when set, otherwise ORGANIZATION_ID, and no party is passed.
        /// </summary>
        public void GetFixedPrice(DataRow row)
        {
            if (mPos_Sale_Order.IsValidRow(0))
            {
                DateTime tran_date = (DateTime)ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                string item_id = row["ITEM_ID"].ToString();
                string list_price_lv =
                    GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString();
                if (salepricediscount == null)
                {
                    salepricediscount = new SalePriceDiscount(GARRERIAMain, IssueReceive.ISSUE,
                        true);
                }

                decimal fixed_unit_price = 0;
                // ORGANIZATION_ID_ORDER takes priority, so an order placed for another
                // organization is priced with that organization's list.
                if (mPos_Sale_Order.GetValue("ORGANIZATION_ID_ORDER").ToString() != string.Empty)
                {
                    fixed_unit_price = salepricediscount.GetSalePrice(GetDm("DM_ORGANIZATION"),
                        mPos_Sale_Order.GetValue("ORGANIZATION_ID_ORDER").ToString(), string.Empty, item_id,
                        row["UNIT_ID"].ToString(), list_price_lv,
                        GARRERIAMain.MainCurrency, tran_date);
                }
                else
                {
                    fixed_unit_price = salepricediscount.GetSalePrice(GetDm("DM_ORGANIZATION"),
                        mPos_Sale_Order.GetValue("ORGANIZATION_ID").ToString(), string.Empty, item_id,
                        row["UNIT_ID"].ToString(), list_price_lv,
                        GARRERIAMain.MainCurrency, tran_date);
                }
                // A changed price is written and cascaded at once.
                if ((decimal) row["FIXED_UNIT_PRICE"] != fixed_unit_price)
                {
                    row["FIXED_UNIT_PRICE"] = fixed_unit_price;
                    ColumnValueChanged(row, "FIXED_UNIT_PRICE");
                }
                else
                {
                    // When the row already matches, the saved stock movement is still compared. If
                    // there is none, or its UNIT_PRICE differs, the price is re-set and cascaded
                    // so that dependent fields are recomputed. Example: row and new price both 100
                    // but the saved movement shows 95 leads to a recalculation.
                    if ((bool) GetConfigValue("WAREHOUSE_BALANCE"))
                    {
                        if (mWarehouseManager == null)
                        {
                            mWarehouseManager = new WarehouseManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), DataLog);
                            mWarehouseManager.IsDataLog = IsDataLog;
                        }
                        // Reads saved warehouse rows for this TranId, header key and detail key;
                        // only the first row's UNIT_PRICE is compared.
                        DataTable warehousetable = mWarehouseManager.GetWarehouseData(TranId,
                            ObjectList[0].DataTable.Rows[0]["PR_KEY"], row["PR_KEY"]);
                        if (warehousetable.Rows.Count == 0 || (decimal) warehousetable.Rows[0]["UNIT_PRICE"] != fixed_unit_price)
                        {
                            row["FIXED_UNIT_PRICE"] = fixed_unit_price;
                            ColumnValueChanged(row, "FIXED_UNIT_PRICE");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reloads DM_LOT_NO with the lot choices for one item: the distinct lot, manufacture date
        /// and expiry combinations found in stock balances and in the purchase view. Each row then
        /// gets a text key so the table can take a primary key.
        /// </summary>
        public void GetLotNo(DataRow detailrow)
        {
            if (mPos_Sale_Order.IsValidRow(0))
            {
                DataTable dm_lotno = DataSet.Tables["DM_LOT_NO"];
                if (dm_lotno != null)
                {
                    // The primary key is dropped before Clear and the reload, and set again only
                    // after KEY_COLUMN is filled. Rows arrive with an empty KEY_COLUMN, which
                    // would break a unique key.
                    DataSet.Tables["DM_LOT_NO"].PrimaryKey = null;
                    dm_lotno.Clear();
                }
                // Both halves alias the key column as an empty text and name the expiry column
                // EXPIRED_DATE, so UNION lines up columns by position.
                string commandtext =
                    "(SELECT DISTINCT '' as KEY_COLUMN,LOT_NO,MANU_DATE,EXPIRE_DATE AS EXPIRED_DATE FROM WAREHOUSE_BALANCE WHERE ITEM_ID= " +
                    GARRERIAMain.BuildParameterName("ITEM_ID") +
                    ") UNION (SELECT DISTINCT '' as KEY_COLUMN, LOT_NO,MANU_DATE ,EXPIRED_DATE FROM POS_PURCHASE_VIEW WHERE ITEM_ID= " +
                    GARRERIAMain.BuildParameterName("ITEM_ID2") + ")";
                DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(commandtext);
                // Each placeholder needs its own named parameter, so the same item id is bound
                // twice as ITEM_ID and ITEM_ID2.
                GARRERIAMain.DbMain.AddInParameter(command, "ITEM_ID", DbType.String, detailrow["ITEM_ID"].ToString());
                GARRERIAMain.DbMain.AddInParameter(command, "ITEM_ID2", DbType.String, detailrow["ITEM_ID"].ToString());
                GARRERIAMain.DbMain.LoadDataSet(command, DataSet, "DM_LOT_NO");
                foreach (DataRow row in DataSet.Tables["DM_LOT_NO"].Rows)
                {
                    // The key joins the lot number with the text of both dates. The same lot with
                    // different dates gives distinct keys.
                    row["KEY_COLUMN"] = row["LOT_NO"].ToString() + row["MANU_DATE"] + row["EXPIRED_DATE"];
                }
                // Setting the primary key throws if two rows produce the same joined key.
                DataSet.Tables["DM_LOT_NO"].PrimaryKey = new DataColumn[] { DataSet.Tables["DM_LOT_NO"].Columns["KEY_COLUMN"] };
            }
        }

        /// <summary>
        /// Maps home-field references in a formula to their _ORIG names. Only names wrapped in dots
        /// are replaced, so .AMOUNT. becomes .AMOUNT_ORIG. while .VAT_TAX_AMOUNT. is untouched,
        /// since there the text before AMOUNT. is an underscore, not a dot.
        /// </summary>
        private string GetOrigFormula(string formula)
        {
            return formula.Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.")
                .Replace(".COG_UNIT_PRICE.", ".COG_UNIT_PRICE_ORIG.")
                .Replace(".AMOUNT.", ".AMOUNT_ORIG.")
                .Replace(".VAT_INCOME_AMOUNT.", ".VAT_INCOME_AMOUNT_ORIG.")
                .Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_ORIG.")
                .Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_ORIG.").Replace(".LUX_TAX_AMOUNT.",
                    ".LUX_TAX_AMOUNT_ORIG.")
                .Replace(".EMPLOYEE_COMMISSION.", ".EMPLOYEE_COMMISSION_ORIG.")
                .Replace(".EXPORT_TAX_AMOUNT.", ".EXPORT_TAX_AMOUNT_ORIG.")
                .Replace(".COG_AMOUNT.", ".COG_AMOUNT_ORIG.")
                .Replace(".SALE_COST.", ".SALE_COST_ORIG.")
                .Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");
        }

        /// <summary>
        /// Returns the posting rules that match one detail line. A rule matches on the order date
        /// range, the operation's issue or receive type, and the party, item and warehouse classes,
        /// item, operation and item source. Each rule field is a comma-wrapped list, and ,, means
        /// the rule applies to every value.
        /// </summary>
        private DataView GetPostingRows(DataRow detailrow)
        {
            // LoadPostingView must run first, because the filter relies on the commas it wraps
            // around each list.
            LoadPostingView();
            // Row lookups use the loaded DM_ table when GetDmNoLoad returns one, otherwise a
            // single-row fetch by id; a missing row gives empty class ids.
            DataRow pr_detailrow = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID",
                Pos_Sale_Order.DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
            string pr_detail_class_id = (pr_detailrow == null)
                ? string.Empty
                : pr_detailrow["PR_DETAIL_CLASS_ID"].ToString();
            DataRow warehouserow;
            if (GetDmNoLoad("DM_WAREHOUSE") != null)
            {
                warehouserow = GetDmNoLoad("DM_WAREHOUSE").Rows.Find(detailrow["WAREHOUSE_ID"]);
            }
            else
            {
                warehouserow = ObjectBase.GetRowByID(GARRERIAMain, "DM_WAREHOUSE", "WAREHOUSE_ID", detailrow["WAREHOUSE_ID"].ToString());
            }
            string warehouse_class_id = (warehouserow == null)
                ? string.Empty
                : warehouserow["WAREHOUSE_CLASS_ID"].ToString();
            DataRow itemrow;
            if (GetDmNoLoad("DM_ITEM") != null)
            {
                itemrow = GetDmNoLoad("DM_ITEM").Rows.Find(detailrow["ITEM_ID"]);
            }
            else
            {
                itemrow = ObjectBase.GetRowByID(GARRERIAMain, "DM_ITEM", "ITEM_ID", detailrow["ITEM_ID"].ToString());
            }
            DataRow itemoprow;
            if (GetDmNoLoad("DM_ITEM_OP") != null)
            {
                itemoprow = GetDmNoLoad("DM_ITEM_OP").Rows.Find(detailrow["ITEM_OP_ID"]);
            }
            else
            {
                itemoprow = ObjectBase.GetRowByID(GARRERIAMain, "DM_ITEM_OP", "ITEM_OP_ID", detailrow["ITEM_OP_ID"].ToString());
            }
            string item_class_id = (itemrow == null) ? string.Empty : itemrow["ITEM_CLASS_ID"].ToString();
            string issuereceive = (itemoprow == null) ? string.Empty : itemoprow["OP_TYPE"].ToString();
            // DAY_START and DAY_END bound the rule's validity; both ends include the order's
            // TRAN_DATE.
            string filter = "DAY_START <= " +
                            Functions.ParseDateFilter((DateTime)
                                mPos_Sale_Order.DataTable.Rows[0]["TRAN_DATE"]) +
                            " AND DAY_END >= " +
                            Functions.ParseDateFilter((DateTime)
                                mPos_Sale_Order.DataTable.Rows[0]["TRAN_DATE"]);
            filter += " AND ISSUE_RECEIVE='" + issuereceive + "'";
            // The LIKE pattern '*,B,*' matches a whole id inside a list. Example: stored list A,B
            // becomes ,A,B, and matches class B, while class AB does not match ',A,B,'.
            filter += " AND (PR_DETAIL_CLASS_ID=',,' OR PR_DETAIL_CLASS_ID LIKE '*," + pr_detail_class_id + ",*')";
            filter += " AND (ITEM_CLASS_ID=',,' OR ITEM_CLASS_ID LIKE '*," + item_class_id + ",*')";
            // NOT_ITEM_ID turns the item list into an exclusion list: with 0 the item must be in
            // the list, with 1 it must be absent.
            filter += " AND (ITEM_ID=',,' OR (ITEM_ID LIKE '*," + detailrow["ITEM_ID"] +
                      ",*' AND NOT_ITEM_ID=0) OR (ITEM_ID NOT LIKE '*," + detailrow["ITEM_ID"] +
                      ",*' AND NOT_ITEM_ID=1))";
            filter += " AND (ITEM_OP_ID=',,' OR ITEM_OP_ID LIKE '*," + detailrow["ITEM_OP_ID"] + ",*')";
            filter += " AND (WAREHOUSE_CLASS_ID=',,' OR WAREHOUSE_CLASS_ID LIKE '*," + warehouse_class_id + ",*')";
            filter += " AND (ITEM_SOURCE_ID=',,' OR ITEM_SOURCE_ID LIKE '*," +
                      mPos_Sale_Order.DataTable.Rows[0]["ITEM_SOURCE_ID"] + ",*')";
            // CurrentRows leaves deleted rules out of the view.
            DataView dataview = new DataView(DataSet.Tables["DM_POSTING_VIEW"],
                filter, string.Empty, DataViewRowState.CurrentRows);
            return dataview;
        }

        /// <summary>
        /// Sums one sale detail row. Amount equals quantity x price x (1 - DISCOUNT_RATE/100) with the
        /// rate as a percent. Null sums from GetDecimal would throw.
        /// </summary>
        public static decimal[] GetQAByPrKeySaleDetail(GARRERIAMain ftsmain, object pr_key_sale_detail)
        {
            // The 100.0 literal makes the rate division non-integer even for an integer column.
            // Example: 4 units at 50 with DISCOUNT_RATE 10 give 4 × 50 × 0.9 = 180. PR_KEY selects
            // a single sale line, so the sums cover that line alone.
            string commandtext = "select sum(QUANTITY) as QUANTITY, " + "sum(QUANTITY*UNIT_PRICE*(1-DISCOUNT_RATE/100.0)) as AMOUNT," +
                                 "sum(VAT_TAX_AMOUNT) as VAT_TAX_AMOUNT " + "from POS_SALE_DETAIL " + "where PR_KEY = " +
                                 ftsmain.BuildParameterName("PR_KEY");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(commandtext);
            ftsmain.DbMain.AddInParameter(command, "PR_KEY", DbType.Guid, pr_key_sale_detail);
            using (IDataReader reader = ftsmain.DbMain.ExecuteReader(command))
            {
                while (reader.Read())
                {
                    // An aggregate query without GROUP BY always returns one row, so the loop
                    // returns on its first read.
                    return new decimal[] {reader.GetDecimal(0),reader.GetDecimal(1),reader.GetDecimal(2)};
                }
                return new decimal[3];
            }
        }

        /// <summary>
        /// Total quantity sold in one POS shift for an item and unit, taken from POS_SALE_VIEW. The
        /// POS_SALE_XCK transaction id is left out, and no match returns 0.
        /// </summary>
        public static decimal GetQuantity(GARRERIAMain ftsmain, Guid posshiftprkey, string itemid, string unitid)
        {            
            string commandtext = "select sum(QUANTITY) as QUANTITY " + "from POS_SALE_VIEW " + "where TRAN_ID <> 'POS_SALE_XCK' and POS_SHIFT_PR_KEY = " + ftsmain.BuildParameterName("POS_SHIFT_PR_KEY")  + " and ITEM_ID = " + ftsmain.BuildParameterName("ITEM_ID") +" and UNIT_ID = " +
                                 ftsmain.BuildParameterName("UNIT_ID");
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(commandtext);
            ftsmain.DbMain.AddInParameter(command, "POS_SHIFT_PR_KEY",DbType.Guid, posshiftprkey);
            ftsmain.DbMain.AddInParameter(command, "ITEM_ID", DbType.String, itemid);
            ftsmain.DbMain.AddInParameter(command, "UNIT_ID", DbType.String, unitid);
            object scalar = ftsmain.DbMain.ExecuteScalar(command);
            // Convert.ToDecimal accepts whatever numeric type the provider returns for the SUM.
            if (scalar != null && scalar != DBNull.Value)
            {
                return Convert.ToDecimal(scalar);
            }
            return 0;
        }

        /// <summary>
        /// Looks up the sale price of a row's item and writes it to both UNIT_PRICE and
        /// UNIT_PRICE_ORIG, then cascades. The price level is the row's PRICE_LEVEL_ID, or the
        /// party's default when the row has none. A zero price leaves the row untouched.
        /// </summary>
        public void GetSalePrice(DataRow row)
        {
            if (mPos_Sale_Order.IsValidRow(0))
            {
                DateTime tran_date = (DateTime) ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                string item_id = row["ITEM_ID"].ToString();
                string list_price_lv = row["PRICE_LEVEL_ID"].ToString();
                string pr_detail_id = ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString().Trim();
                // Falls back to the party's default price level only when the row has no level of
                // its own.
                if (list_price_lv == string.Empty)
                {
                    DataRow rowv = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", pr_detail_id);
                    if (rowv != null)
                    {
                        list_price_lv = rowv["PRICE_LEVEL_ID"].ToString();
                    }
                }
                if (salepricediscount == null)
                {
                    salepricediscount = new SalePriceDiscount(GARRERIAMain,
                        IssueReceive.ISSUE, true);
                }
                decimal sale_price = 0;
                if (mPos_Sale_Order.GetValue("ORGANIZATION_ID_ORDER").ToString() != string.Empty)
                {
                    sale_price = salepricediscount.GetSalePrice(GetDm("DM_ORGANIZATION"),
                        mPos_Sale_Order.GetValue("ORGANIZATION_ID_ORDER").ToString(), pr_detail_id, item_id,
                        row["UNIT_ID"].ToString(), list_price_lv,
                        GARRERIAMain.MainCurrency, tran_date);
                }
                else
                {
                    sale_price = salepricediscount.GetSalePrice(GetDm("DM_ORGANIZATION"),
                        mPos_Sale_Order.GetValue("ORGANIZATION_ID").ToString(), pr_detail_id, item_id,
                        row["UNIT_ID"].ToString(), list_price_lv,
                        GARRERIAMain.MainCurrency, tran_date);
                }
                // Zero means no price was found, so the current price stays.
                if (sale_price != 0)
                {
                    row["UNIT_PRICE"] = sale_price;
                    row["UNIT_PRICE_ORIG"] = sale_price;
                    // The cascade starts from the field the user edits in that currency. In a
                    // foreign currency, starting from UNIT_PRICE_ORIG makes SetHomeValue rebuild
                    // UNIT_PRICE from the exchange rate before formulas run.
                    if (mPos_Sale_Order.GetValue("CURRENCY_ID").ToString() == GARRERIAMain.MainCurrency)
                    {
                        ColumnValueChanged(row, "UNIT_PRICE");
                    }
                    else
                    {
                        ColumnValueChanged(row, "UNIT_PRICE_ORIG");
                    }
                }
            }
        }

        /// <summary>
        /// VAT tax id of an item from DM_ITEM, or an empty string when the item is not found.
        /// </summary>
        public string GetVatTaxID(string itemid)
        {
            DataRow row = GetDm("DM_ITEM").Rows.Find(itemid);
            if (row != null)
            {
                return row["VAT_TAX_ID"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Rate of a VAT tax id from DM_VAT_TAX, or 0 when the id is not found.
        /// </summary>
        public decimal GetVatTaxRate(string vattaxid)
        {
            DataRow row = GetDm("DM_VAT_TAX").Rows.Find(vattaxid);
            if (row != null)
            {
                return (decimal)row["VAT_TAX_RATE"];
            }
            return 0;
        }

        /// <summary>
        /// Registers each config key with its type and default. These defaults decide which
        /// CheckBusinessRules branches run on a fresh setup. For example, WAREHOUSE_BALANCE and
        /// WAREHOUSE_ID_ON_HEADER both true demand a header warehouse, while
        /// INVENTORY_BALANCE_WARNING false skips the stock queries.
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
            InsertConfigValue("PRINTS_ID", "STRING", string.Empty);
            InsertConfigValue("IS_SUM_WAREHOUSE_TRAN_OUTPUT", "BOOLEAN", true);
            InsertConfigValue("GET_SALE_PRICE", "BOOLEAN", true);
            InsertConfigValue("TOTAL_GAS_LINE", "INT", 6);
            InsertConfigValue("AUTO_VAT_TRAN_NO", "BOOLEAN", false);
            InsertConfigValue("TRAN_ID_INVOICE", "STRING", string.Empty);
            InsertConfigValue("PR_DETAIL_TYPE_ID_LIST", "STRING", string.Empty);
            InsertConfigValue("ITEM_TYPE_ID_LIST", "STRING", string.Empty);
            InsertConfigValue("IS_PRINT_WATERMARK", "BOOLEAN", false);
            InsertConfigValue("AUTO_TRAN_NO", "BOOLEAN", false);
            InsertConfigValue("ALLOW_DUPLICATE_TRAN_NO", "BOOLEAN", false);
        }

        /// <summary>
        /// Stores a field default for this TranId and the user's organization. It first updates any
        /// existing row, then always tries an insert with a fresh key. Null id or value are stored
        /// as empty strings.
        /// </summary>
        private void UpdateDefaultValue(string defaultvalueid, string defaultvaluevalue)
        {
            DbCommand command =
                GARRERIAMain.DbMain.GetSqlStringCommand(
                    "UPDATE SYS_TRAN_DEFAULT SET DEFAULT_VALUE=" + GARRERIAMain.BuildParameterName("DEFAULT_VALUE") + " WHERE " +
                    "ORGANIZATION_ID=" + GARRERIAMain.BuildParameterName("ORGANIZATION_ID") + " AND TRAN_ID=" +
                    GARRERIAMain.BuildParameterName("TRAN_ID") + " AND FIELD_NAME=" + GARRERIAMain.BuildParameterName("FIELD_NAME"));
            GARRERIAMain.DbMain.AddInParameter(command, "DEFAULT_VALUE", DbType.String, defaultvaluevalue ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(command, "ORGANIZATION_ID", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
            GARRERIAMain.DbMain.AddInParameter(command, "TRAN_ID", DbType.String, TranId);
            GARRERIAMain.DbMain.AddInParameter(command, "FIELD_NAME", DbType.String, defaultvalueid ?? string.Empty);
            GARRERIAMain.DbMain.ExecuteNonQuery(command);
            // The key from Functions.GetPr_key is written into the SQL text as an Int64; the other
            // values are parameters.
            command = GARRERIAMain.DbMain.GetSqlStringCommand("INSERT INTO SYS_TRAN_DEFAULT VALUES(" +
                                                         (Convert.ToInt64(Functions.GetPr_key("SYS_TRAN_DEFAULT", GARRERIAMain,
                                                             null))).ToString() + ",'POS_SALE'," +
                                                         GARRERIAMain.BuildParameterName("TRAN_ID") + "," +
                                                         GARRERIAMain.BuildParameterName("FIELD_NAME") + "," +
                                                         GARRERIAMain.BuildParameterName("DEFAULT_VALUE") + "," +
                                                         GARRERIAMain.BuildParameterName("ORGANIZATION_ID") + ")");
            GARRERIAMain.DbMain.AddInParameter(command, "TRAN_ID", DbType.String, TranId);
            GARRERIAMain.DbMain.AddInParameter(command, "FIELD_NAME", DbType.String, defaultvalueid ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(command, "DEFAULT_VALUE", DbType.String, defaultvaluevalue ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(command, "ORGANIZATION_ID", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
            // Any exception from the insert is caught and dropped, so when the insert fails the
            // update above is the only change.
            try
            {
                GARRERIAMain.DbMain.ExecuteNonQuery(command);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Like AddNewDetail it fills header ITEM_OP_ID and WAREHOUSE_ID into an inserted detail
        /// row when configured, but it does not apply Item_id.
        /// </summary>
        public override DataRow InsertDetail(int detailID, int pos)
        {
            DataRow row = base.InsertDetail(detailID, pos);
            if (detailID == 1)
            {
                if ((bool)GetConfigValue("ITEM_OP_ID_ON_HEADER"))
                    row["ITEM_OP_ID"] = mPos_Sale_Order.GetValue("ITEM_OP_ID");
                if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                    row["WAREHOUSE_ID"] = mPos_Sale_Order.GetValue("WAREHOUSE_ID");
            }
            return row;
        }

        /// <summary>
        /// True only when WAREHOUSE_BALANCE is on and DM_ITEM marks the item as warehouse-balanced.
        /// </summary>
        public bool IsWarehouse(string itemid)
        {
            return ((bool) GetConfigValue("WAREHOUSE_BALANCE") &&
                    Dm_Item.IsWarehouseBalance(GARRERIAMain, GetDm("DM_ITEM"), itemid));
        }

        /// <summary>
        /// Default set of lookups. Asking for SYS_TRAN_CALCULATION also creates
        /// SYS_TRAN_CALCULATION_ORIG, which the foreign-currency cascade reads.
        /// </summary>
        public override void LoadDm()
        {            
            LoadDm("SYS_TRAN_CALCULATION");
            LoadDm("DM_PAYMENT_METHOD");
            LoadDm("DM_PAYMENT_TERM");
            LoadDm("DM_VAT_TAX");
            LoadDm("HR_EMPLOYEE_INFO");
        }

        /// <summary>
        /// Loads one lookup table into the DataSet by name, trimmed and upper-cased. Each case
        /// loads only if the table is absent, so repeated calls cost nothing; RefreshDm is the path
        /// that reloads. Unknown names are ignored.
        /// </summary>
        public override void LoadDm(string tablename)
        {
            switch (tablename.Trim().ToUpper())
            {
                case "DM_PRINTS_BATCH":
                    if (DataSet.Tables.IndexOf("DM_PRINTS_BATCH") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS_BATCH", "*", "ACTIVE=1");
                    break;
                case "DM_ACCOUNT":
                    if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT",
                            "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE",
                            "ACTIVE=1 AND IS_PARENT=0");
                    break;
                case "DM_PR_DETAIL":
                    if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
                    {
                        // PR_DETAIL_TYPE_ID_LIST, when set, is turned into an IN list by
                        // Functions.PopulateString to narrow the party filter.
                        if (GetConfigValue("PR_DETAIL_TYPE_ID_LIST").ToString() == string.Empty)
                        {
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL",
                        "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID,ADDRESS, PHONE",
                        "0=1");
                        }
                        else
                        {
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL",
                        "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID,ADDRESS, PHONE",
                        "0=1 AND PR_DETAIL_TYPE_ID IN " + Functions.PopulateString(GetConfigValue("PR_DETAIL_TYPE_ID_LIST").ToString()));
                        }
                    }
                    break;
                case "HR_EMPLOYEE_INFO":
                    // Employee phone and email are aliased to PHONE and EMAIL, with an empty FAX,
                    // so the table exposes the same contact columns as other party lookups.
                    if (DataSet.Tables.IndexOf("HR_EMPLOYEE_INFO") < 0)
                    {
                        //
                        // Sale menas seller
                        //
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO",
                            "EMPLOYEE_ID,EMPLOYEE_NAME,POSITION_ID,WORK_PHONE,WORK_PHONE AS PHONE,'' AS FAX, WORK_EMAIL AS EMAIL",
                            "ACTIVE=1");
                    }
                    break;
                case "DM_VEHICLE":
                    if (DataSet.Tables.IndexOf("DM_VEHICLE") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE", "*", "ACTIVE=1");
                    }
                    break;
                case "DM_SHIPPING_METHOD":
                    if (DataSet.Tables.IndexOf("DM_SHIPPING_METHOD") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_SHIPPING_METHOD", "*", "SHIPPING_METHOD_ID IN ('0101','0103')");
                    }
                    break;
                case "SYS_TRAN":
                    if (DataSet.Tables.IndexOf("SYS_TRAN") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
                    }
                    break;
                case "DM_MARKET":
                    if (DataSet.Tables.IndexOf("DM_MARKET") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_MARKET", "MARKET_ID,MARKET_NAME", "ACTIVE=1");
                    }
                    break;
                case "DM_WAREHOUSE":
                    if (DataSet.Tables.IndexOf("DM_WAREHOUSE") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE",
                            "WAREHOUSE_ID,WAREHOUSE_NAME,WAREHOUSE_CLASS_ID,ORGANIZATION_ID,ROOM_ID", "ACTIVE=1");
                    }
                    break;
                case "DM_ITEM_OP":
                    if (DataSet.Tables.IndexOf("DM_ITEM_OP") < 0)
                    {
                        // LIST_ITEM_OP_ID_ORDER separates ids with ':', which become commas before
                        // PopulateString builds the IN list. When the result is empty, every
                        // operation is loaded.
                        var listopstring = GARRERIAMain.SystemVars.GetSystemVar("LIST_ITEM_OP_ID_ORDER").ToString().Replace(":", ",");
                        listopstring = Functions.PopulateString(listopstring);
                        string commandtext = string.Empty;
                        if (listopstring != string.Empty)
                        {
                            commandtext = "select * from DM_ITEM_OP where ITEM_OP_ID in " + listopstring;
                        }
                        else
                        {
                            commandtext = "select * from DM_ITEM_OP";
                        }
                        GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(commandtext), DataSet, "DM_ITEM_OP");
                        // The primary key on ITEM_OP_ID is what lets Rows.Find work in CreateVAT,
                        // CreateWarehouse, UpdateVB and GetTransferItemOpID.
                        DataSet.Tables["DM_ITEM_OP"].PrimaryKey = new[] {DataSet.Tables["DM_ITEM_OP"].Columns["ITEM_OP_ID"]};
                    }
                    break;
                case "DM_ITEM_SOURCE":
                    if (DataSet.Tables.IndexOf("DM_ITEM_SOURCE") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_SOURCE", "ITEM_SOURCE_ID,ITEM_SOURCE_NAME",
                            "ACTIVE=1");
                    }
                    break;
                case "DM_ITEM_STATUS":
                    if (DataSet.Tables.IndexOf("DM_ITEM_STATUS") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_STATUS", "ITEM_STATUS_ID,ITEM_STATUS_NAME",
                            "ACTIVE=1");
                    }
                    break;
                case "DM_CURRENCY":
                    if (DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
                    }
                    break;
                case "DM_ITEM":
                    if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
                    {
                        // Same ':'-separated list scheme as operations, using LIST_ITEM_ID_ORDER;
                        // an empty list loads every item.
                        var listitemstring = GARRERIAMain.SystemVars.GetSystemVar("LIST_ITEM_ID_ORDER").ToString().Replace(":", ",");
                        listitemstring = Functions.PopulateString(listitemstring);
                        string commandtext = string.Empty;
                        if (listitemstring != string.Empty)
                        {
                            commandtext = "select * from DM_ITEM where ITEM_ID in " + listitemstring;
                        }
                        else
                        {
                            commandtext = "select * from DM_ITEM";
                        }
                        GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(commandtext), DataSet, "DM_ITEM");
                        // The primary key on ITEM_ID backs the Rows.Find calls in ItemChanged,
                        // SetVB, GetVatTaxID and PrepareUpdateData.
                        DataSet.Tables["DM_ITEM"].PrimaryKey = new[] { DataSet.Tables["DM_ITEM"].Columns["ITEM_ID"] };
                    }
                    break;
                case "DM_UNIT":
                    if (DataSet.Tables.IndexOf("DM_UNIT") < 0)
                    {
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_UNIT", "ACTIVE=1");
                    }
                    break;
                case "DM_TAX_OFFICE":
                    if (DataSet.Tables.IndexOf("DM_TAX_OFFICE") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_TAX_OFFICE", "PR_DETAIL_ID,PR_DETAIL_NAME", "1=1");
                    }
                    break;
                case "DM_PRICE_LEVEL":
                    if (DataSet.Tables.IndexOf("DM_PRICE_LEVEL") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRICE_LEVEL", "PRICE_LEVEL_ID,PRICE_LEVEL_NAME",
                            "ACTIVE=1");
                    }
                    break;
                case "DM_VAT_TAX":
                    if (DataSet.Tables.IndexOf("DM_VAT_TAX") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE",
                            "ACTIVE=1");
                    }
                    break;
                case "DM_PAYMENT_METHOD":
                    if (DataSet.Tables.IndexOf("DM_PAYMENT_METHOD") < 0)
                    {
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_PAYMENT_METHOD", "ACTIVE=1");
                    }
                    break;
                case "DM_PAYMENT_TERM":
                    if (DataSet.Tables.IndexOf("DM_PAYMENT_TERM") < 0)
                    {
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_PAYMENT_TERM", "ACTIVE=1");
                    }
                    break;
                case "DM_POS_SHIFT_PR_KEY":
                    if (DataSet.Tables.IndexOf("DM_POS_SHIFT_PR_KEY") < 0)
                    {
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_POS_SHIFT_PR_KEY", "1=1");
                    }
                    break;
                case "DM_VAT_PURCHASE":
                    if (DataSet.Tables.IndexOf("DM_VAT_PURCHASE") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_PURCHASE", "VAT_PURCHASE_ID,VAT_PURCHASE_NAME",
                            "1=1");
                    }
                    break;
                case "DM_ORGANIZATION":
                    if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION",
                            "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS",
                            "ACTIVE=1");
                    }
                    break;
                case "DM_ORGANIZATION_MAPPING":
                    if (DataSet.Tables.IndexOf("DM_ORGANIZATION_MAPPING") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION_MAPPING", "*", "1=1");
                    }
                    break;
                case "DM_JOB":
                    if (DataSet.Tables.IndexOf("DM_JOB") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB",
                            "JOB_ID,JOB_NAME,EXPENSE_ACCOUNT_ID,REQUIRE_QUANTITY",
                            "ACTIVE=1 AND IS_PARENT=0");
                    }
                    break;
                // Either name loads both tables: the home formulas for this TranId and an _ORIG
                // copy. In the copy, target fields and dotted references are renamed to their
                // _ORIG twins, and the foreign-currency cascade uses it.
                case "SYS_TRAN_CALCULATION":
                case "SYS_TRAN_CALCULATION_ORIG":
                    if (DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA",
                            "TRAN_ID='" + TranId + "' and ACTIVE=1");
                        // Copy keeps the loaded rows and schema; the renamed table is added beside
                        // the original, so both share one DataSet.
                        DataTable tbl = DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();
                        tbl.TableName = "SYS_TRAN_CALCULATION_ORIG";
                        DataSet.Tables.Add(tbl);
                        foreach (DataRow row in DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows)
                        {
                            // Only exact matches of the ten home field ids are renamed; other
                            // targets, such as quantities, keep their names in the _ORIG table.
                            if (row["field_id"].ToString().Trim() == "UNIT_PRICE")
                            {
                                row["field_id"] = "UNIT_PRICE_ORIG";
                            }
                            if (row["field_id"].ToString().Trim() == "AMOUNT")
                            {
                                row["field_id"] = "AMOUNT_ORIG";
                            }
                            if (row["field_id"].ToString().Trim() == "VAT_INCOME_AMOUNT")
                            {
                                row["field_id"] = "VAT_INCOME_AMOUNT_ORIG";
                            }
                            if (row["field_id"].ToString().Trim() == "VAT_TAX_AMOUNT")
                            {
                                row["field_id"] = "VAT_TAX_AMOUNT_ORIG";
                            }
                            if (row["field_id"].ToString().Trim() == "DISCOUNT_AMOUNT")
                            {
                                row["field_id"] = "DISCOUNT_AMOUNT_ORIG";
                            }
                            if (row["field_id"].ToString().Trim() == "LUX_TAX_AMOUNT")
                            {
                                row["field_id"] = "LUX_TAX_AMOUNT_ORIG";
                            }
                            if (row["field_id"].ToString().Trim() == "EMPLOYEE_COMMISSION")
                            {
                                row["field_id"] = "EMPLOYEE_COMMISSION_ORIG";
                            }
                            if (row["field_id"].ToString().Trim() == "EXPORT_TAX_AMOUNT")
                            {
                                row["field_id"] = "EXPORT_TAX_AMOUNT_ORIG";
                            }
                            if (row["field_id"].ToString().Trim() == "SALE_COST")
                            {
                                row["field_id"] = "SALE_COST_ORIG";
                            }
                            if (row["field_id"].ToString().Trim() == "TOTAL_AMOUNT")
                            {
                                row["field_id"] = "TOTAL_AMOUNT_ORIG";
                            }
                            // Dotted replacements leave longer names alone. Example: .AMOUNT.
                            // becomes .AMOUNT_ORIG., but .SALE_COST_AMOUNT. would not match
                            // because of the underscore.
                            row["FORMULA"] = row["FORMULA"].ToString().Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.");
                            row["FORMULA"] = row["FORMULA"].ToString().Replace(".AMOUNT.", ".AMOUNT_ORIG.");
                            row["FORMULA"] = row["FORMULA"].ToString().Replace(".VAT_INCOME_AMOUNT.",
                                ".VAT_INCOME_AMOUNT_ORIG.");
                            row["FORMULA"] = row["FORMULA"].ToString().Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_ORIG.");
                            row["FORMULA"] = row["FORMULA"].ToString()
                                .Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_ORIG.");
                            row["FORMULA"] = row["FORMULA"].ToString()
                                .Replace(".LUX_TAX_AMOUNT.", ".LUX_TAX_AMOUNT_ORIG.");
                            row["FORMULA"] = row["FORMULA"].ToString()
                                .Replace(".EMPLOYEE_COMMISSION.", ".EMPLOYEE_COMMISSION_ORIG.");
                            row["FORMULA"] = row["FORMULA"].ToString()
                                .Replace(".EXPORT_TAX_AMOUNT.", ".EXPORT_TAX_AMOUNT_ORIG.");
                            row["FORMULA"] = row["FORMULA"].ToString().Replace(".SALE_COST.", ".SALE_COST_ORIG.");
                            row["FORMULA"] = row["FORMULA"].ToString().Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");
                            // AcceptChanges keeps these edited lookup rows out of
                            // DataSet.GetChanges, which UpdateData uses to decide whether anything
                            // needs saving.
                            row.AcceptChanges();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Loads the posting rules once and wraps six list columns in commas, so GetPostingRows can
        /// match whole ids with LIKE '*,id,*'. Example: ITEM_ID list I1,I2 becomes ,I1,I2, and an
        /// empty list becomes ,, which the filter reads as 'any'.
        /// </summary>
        private void LoadPostingView()
        {
            if (DataSet.Tables.IndexOf("DM_POSTING_VIEW") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_POSTING_VIEW",
                        "DAY_START,DAY_END,ITEM_SOURCE_ID,ITEM_OP_ID,ITEM_CLASS_ID,ITEM_ID,PR_DETAIL_CLASS_ID," +
                        "WAREHOUSE_CLASS_ID,ISSUE_RECEIVE,NOT_ITEM_ID,ACCOUNT_ID_DEBIT,ACCOUNT_ID_CREDIT," +
                        "POSTING_FORMULA,PR_DETAIL_ID,JOB_ID,EXPENSE_ID,IS_VAT,IS_WAREHOUSE", "ACTIVE=1");
                foreach (DataRow row in DataSet.Tables["DM_POSTING_VIEW"].Rows)
                {
                    row["ITEM_SOURCE_ID"] = "," + row["ITEM_SOURCE_ID"].ToString().Trim() + ",";
                    row["ITEM_OP_ID"] = "," + row["ITEM_OP_ID"].ToString().Trim() + ",";
                    row["ITEM_CLASS_ID"] = "," + row["ITEM_CLASS_ID"].ToString().Trim() + ",";
                    row["ITEM_ID"] = "," + row["ITEM_ID"].ToString().Trim() + ",";
                    row["PR_DETAIL_CLASS_ID"] = "," + row["PR_DETAIL_CLASS_ID"].ToString().Trim() + ",";
                    row["WAREHOUSE_CLASS_ID"] = "," + row["WAREHOUSE_CLASS_ID"].ToString().Trim() + ",";
                }
                // Committing the wrapped values keeps them out of DataSet.GetChanges.
                DataSet.Tables["DM_POSTING_VIEW"].AcceptChanges();
            }
        }

        /// <summary>
        /// Reloads the lookup tables unconditionally, unlike LoadDm. It then rebuilds both
        /// calculation tables through RefreshSysCalculation.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_MARKET", "MARKET_ID,MARKET_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME,TRANSFER_ITEM_OP_ID,OP_TYPE,VB_ITEM_OP_ID",
                    "ACTIVE=1 AND IS_PARENT=0");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE",
                "WAREHOUSE_ID,WAREHOUSE_NAME,WAREHOUSE_CLASS_ID,ORGANIZATION_ID,ROOM_ID", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_SOURCE", "ITEM_SOURCE_ID,ITEM_SOURCE_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_STATUS", "ITEM_STATUS_ID,ITEM_STATUS_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO",
                "EMPLOYEE_ID,EMPLOYEE_NAME,WORK_PHONE AS PHONE,'' AS FAX, WORK_EMAIL AS EMAIL", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            // ITEM_TYPE_ID_LIST, when set, limits reloaded items to those types.
            if (GetConfigValue("ITEM_TYPE_ID_LIST").ToString() == string.Empty)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM",
                "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE",
                "ACTIVE=1 AND IS_PARENT=0");
            }
            else
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM",
                "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE",
                "ACTIVE=1 AND IS_PARENT=0 AND ITEM_TYPE_ID IN " + Functions.PopulateString(GetConfigValue("ITEM_TYPE_ID_LIST").ToString()));
            }
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_UNIT", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRICE_LEVEL", "PRICE_LEVEL_ID,PRICE_LEVEL_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA",
                "TRAN_ID='" + TranId + "' and ACTIVE=1");
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_PAYMENT_METHOD", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_PAYMENT_TERM", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_POS_SHIFT_PR_KEY", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION",
                "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME,EXPENSE_ACCOUNT_ID,REQUIRE_QUANTITY",
                "ACTIVE=1 AND IS_PARENT=0");
            RefreshSysCalculation();
        }

        /// <summary>
        /// Reloads the formulas for the current TranId, rewrites .AND. as a spaced AND, and
        /// rebuilds SYS_TRAN_CALCULATION_ORIG from the result. SYS_TRAN_CALCULATION_ORIG must
        /// already exist, because it is cleared and removed before the copy is added.
        /// </summary>
        private void RefreshSysCalculation()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA",
                "TRAN_ID='" + TranId + "' and ACTIVE=1");
            foreach (DataRow row in DataSet.Tables["SYS_TRAN_CALCULATION"].Rows)
            {
                // Done before the dots are stripped at evaluation time. Example:
                // 0.AND..UNIT_PRICE.>0 becomes 0 AND .UNIT_PRICE.>0, which then evaluates as 0 AND
                // UNIT_PRICE>0.
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".AND.", " AND ");
                row.AcceptChanges();
            }
            // The old copy is removed so Tables.Add can reuse the name; a DataSet does not allow
            // two tables with the same name.
            DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Clear();
            DataSet.Tables.Remove("SYS_TRAN_CALCULATION_ORIG");
            DataTable tbl = DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();
            tbl.TableName = "SYS_TRAN_CALCULATION_ORIG";
            DataSet.Tables.Add(tbl);
            foreach (DataRow row in DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows)
            {
                // Same renaming of the ten target fields and dotted references as LoadDm, applied
                // to the freshly loaded formulas.
                if (row["field_id"].ToString().Trim() == "UNIT_PRICE")
                {
                    row["field_id"] = "UNIT_PRICE_ORIG";
                }
                if (row["field_id"].ToString().Trim() == "AMOUNT")
                {
                    row["field_id"] = "AMOUNT_ORIG";
                }
                if (row["field_id"].ToString().Trim() == "VAT_INCOME_AMOUNT")
                {
                    row["field_id"] = "VAT_INCOME_AMOUNT_ORIG";
                }
                if (row["field_id"].ToString().Trim() == "VAT_TAX_AMOUNT")
                {
                    row["field_id"] = "VAT_TAX_AMOUNT_ORIG";
                }
                if (row["field_id"].ToString().Trim() == "DISCOUNT_AMOUNT")
                {
                    row["field_id"] = "DISCOUNT_AMOUNT_ORIG";
                }
                if (row["field_id"].ToString().Trim() == "LUX_TAX_AMOUNT")
                {
                    row["field_id"] = "LUX_TAX_AMOUNT_ORIG";
                }
                if (row["field_id"].ToString().Trim() == "EMPLOYEE_COMMISSION")
                {
                    row["field_id"] = "EMPLOYEE_COMMISSION_ORIG";
                }
                if (row["field_id"].ToString().Trim() == "EXPORT_TAX_AMOUNT")
                {
                    row["field_id"] = "EXPORT_TAX_AMOUNT_ORIG";
                }
                if (row["field_id"].ToString().Trim() == "SALE_COST")
                {
                    row["field_id"] = "SALE_COST_ORIG";
                }
                if (row["field_id"].ToString().Trim() == "TOTAL_AMOUNT")
                {
                    row["field_id"] = "TOTAL_AMOUNT_ORIG";
                }
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".AMOUNT.", ".AMOUNT_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".VAT_INCOME_AMOUNT.", ".VAT_INCOME_AMOUNT_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".LUX_TAX_AMOUNT.", ".LUX_TAX_AMOUNT_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".EMPLOYEE_COMMISSION.", ".EMPLOYEE_COMMISSION_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".EXPORT_TAX_AMOUNT.", ".EXPORT_TAX_AMOUNT_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".SALE_COST.", ".SALE_COST_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");
                row.AcceptChanges();
            }
        }

        /// <summary>
        /// Rebuilds the map from header field names to lookup controls. Each control is bound to
        /// the table GetDm returns at this moment, and the two serie fields get plain text boxes.
        /// </summary>
        public override void RegisterDefaultValues()
        {
            DefaultHashTable.Clear();
            DefaultHashTable.Add("ITEM_OP_ID", new GARRERIALookUp(GetDm("DM_ITEM_OP"), "ITEM_OP_NAME", "ITEM_OP_ID"));
            DefaultHashTable.Add("WAREHOUSE_ID", new GARRERIALookUp(GetDm("DM_WAREHOUSE"), "WAREHOUSE_NAME", "WAREHOUSE_ID"));
            DefaultHashTable.Add("CURRENCY_ID", new GARRERIALookUp(GetDm("DM_CURRENCY"), "CURRENCY_NAME", "CURRENCY_ID"));
            DefaultHashTable.Add("MARKET_ID", new GARRERIALookUp(GetDm("DM_MARKET"), "MARKET_NAME", "MARKET_ID"));
            DefaultHashTable.Add("PAYMENT_METHOD_ID", new GARRERIALookUp(GetDm("DM_PAYMENT_METHOD"), "PAYMENT_METHOD_NAME", "PAYMENT_METHOD_ID"));
            DefaultHashTable.Add("PAYMENT_TERM_ID", new GARRERIALookUp(GetDm("DM_PAYMENT_TERM"), "PAYMENT_TERM_NAME", "PAYMENT_TERM_ID"));
            DefaultHashTable.Add("VAT_TRAN_SERIE", new GARRERIATextBox());
            DefaultHashTable.Add("TEMPLATE_SERIE", new GARRERIATextBox());
        }

        /// <summary>
        /// Only detail rows are pruned; the header is never removed here.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            mPos_Sale_Order_Detail.RemoveEmptyRows();
        }

        /// <summary>
        /// Stores a value with rounding by field kind. Home amounts use DECIMAL_AMOUNT, _ORIG
        /// amounts DECIMAL_AMOUNT_ORIG, home prices DECIMAL_PRICE, the _ORIG price
        /// DECIMAL_PRICE_ORIG, and quantities DECIMAL_QTY. Example: with 2 amount places, 10.456
        /// for AMOUNT is stored as 10.46. Other fields are stored unrounded.
        /// </summary>
        private void SetFieldValue(DataRow row, string fieldname, Object value)
        {
            // The switch compares upper-cased names, so callers may pass any case; the column
            // lookup itself is case-insensitive.
            switch (fieldname.ToUpper())
            {
                case "FIXED_AMOUNT":
                case "AMOUNT":
                case "SALE_COST":
                case "VAT_INCOME_AMOUNT":
                case "VAT_TAX_AMOUNT":
                case "DISCOUNT_AMOUNT":
                case "LUX_TAX_AMOUNT":
                case "EMPLOYEE_COMMISSION":
                case "EXPORT_TAX_AMOUNT":
                case "TOTAL_AMOUNT":
                    // (decimal)value throws for DBNull or non-decimal values, so only decimal
                    // results should reach these cases.
                    row[fieldname] = Functions.Round((decimal)value,
                        (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
                    break;
                case "AMOUNT_ORIG":
                case "SALE_COST_ORIG":
                case "VAT_INCOME_AMOUNT_ORIG":
                case "VAT_TAX_AMOUNT_ORIG":
                case "DISCOUNT_AMOUNT_ORIG":
                case "LUX_TAX_AMOUNT_ORIG":
                case "EMPLOYEE_COMMISSION_ORIG":
                case "EXPORT_TAX_AMOUNT_ORIG":
                case "TOTAL_AMOUNT_ORIG":
                    row[fieldname] = Functions.Round((decimal)value,
                        (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG"));
                    break;
                case "FIXED_UNIT_PRICE":
                case "UNIT_PRICE":
                case "UNIT_PRICE_WH":
                    row[fieldname] = Functions.Round((decimal)value,
                        (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
                    break;
                case "UNIT_PRICE_ORIG":
                    row[fieldname] = Functions.Round((decimal)value,
                        (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG"));
                    break;
                case "QUANTITY":
                case "QUANTITY_EXTRA":
                case "QUANTITY_WH":
                    row[fieldname] = Functions.Round((decimal)value,
                        (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY"));
                    break;
                default:
                    row[fieldname] = value;
                    break;
            }
        }

        /// <summary>
        /// Keeps one field pair in step. In a foreign currency, an edited _ORIG field sets its home
        /// twin through the header exchange rate. In the main currency, an edited home field is
        /// copied into its _ORIG twin. Fields outside the ten pairs, and calls while the header is
        /// invalid, change nothing.
        /// </summary>
        private void SetHomeValue(DataRow row, string fieldname)
        {
            if (!mPos_Sale_Order.IsValidRow(0))
            {
                return;
            }
            string currencyid = mPos_Sale_Order.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            decimal exchangerate = (decimal) mPos_Sale_Order.DataTable.Rows[0]["EXCHANGE_RATE"];            
            // Values are written straight to the row, not through SetFieldValue, so any rounding
            // here comes from Functions.GetUnitPrice or GetAmount.
            if (currencyid != GARRERIAMain.MainCurrency)
            {
                switch (fieldname)
                {
                    case "UNIT_PRICE_ORIG":
                        row["UNIT_PRICE"] = Functions.GetUnitPrice(GARRERIAMain, row[fieldname], exchangerate);
                        break;
                    case "VAT_TAX_AMOUNT_ORIG":
                        row["VAT_TAX_AMOUNT"] = Functions.GetAmount(GARRERIAMain, row[fieldname], exchangerate);
                        break;
                    case "VAT_INCOME_AMOUNT_ORIG":
                        row["VAT_INCOME_AMOUNT"] = Functions.GetAmount(GARRERIAMain, row[fieldname], exchangerate);
                        break;
                    case "AMOUNT_ORIG":
                        row["AMOUNT"] = Functions.GetAmount(GARRERIAMain, row[fieldname], exchangerate);
                        break;
                    case "DISCOUNT_AMOUNT_ORIG":
                        row["DISCOUNT_AMOUNT"] = Functions.GetAmount(GARRERIAMain, row[fieldname], exchangerate);
                        break;
                    case "EXPORT_TAX_AMOUNT_ORIG":
                        row["EXPORT_TAX_AMOUNT"] = Functions.GetAmount(GARRERIAMain, row[fieldname], exchangerate);
                        break;
                    case "LUX_TAX_AMOUNT_ORIG":
                        row["LUX_TAX_AMOUNT"] = Functions.GetAmount(GARRERIAMain, row[fieldname], exchangerate);
                        break;
                    case "EMPLOYEE_COMMISSION_ORIG":
                        row["EMPLOYEE_COMMISSION"] = Functions.GetAmount(GARRERIAMain, row[fieldname], exchangerate);
                        break;
                    case "SALE_COST_ORIG":
                        row["SALE_COST"] = Functions.GetAmount(GARRERIAMain, row[fieldname], exchangerate);
                        break;
                    case "TOTAL_AMOUNT_ORIG":
                        row["TOTAL_AMOUNT"] = Functions.GetAmount(GARRERIAMain, row[fieldname], exchangerate);
                        break;
                }
            }
            else
            {
                // In the main currency only home-field names match, so passing an _ORIG name does
                // nothing.
                switch (fieldname)
                {
                    case "UNIT_PRICE":
                        row["UNIT_PRICE_ORIG"] = row["UNIT_PRICE"];
                        break;
                    case "VAT_TAX_AMOUNT":
                        row["VAT_TAX_AMOUNT_ORIG"] = row["VAT_TAX_AMOUNT"];
                        break;
                    case "VAT_INCOME_AMOUNT":
                        row["VAT_INCOME_AMOUNT_ORIG"] = row["VAT_INCOME_AMOUNT"];
                        break;
                    case "AMOUNT":
                        row["AMOUNT_ORIG"] = row["AMOUNT"];
                        break;
                    case "DISCOUNT_AMOUNT":
                        row["DISCOUNT_AMOUNT_ORIG"] = row["DISCOUNT_AMOUNT"];
                        break;
                    case "EXPORT_TAX_AMOUNT":
                        row["EXPORT_TAX_AMOUNT_ORIG"] = row["EXPORT_TAX_AMOUNT"];
                        break;
                    case "LUX_TAX_AMOUNT":
                        row["LUX_TAX_AMOUNT_ORIG"] = row["LUX_TAX_AMOUNT"];
                        break;
                    case "EMPLOYEE_COMMISSION":
                        row["EMPLOYEE_COMMISSION_ORIG"] = row["EMPLOYEE_COMMISSION"];
                        break;
                    case "SALE_COST":
                        row["SALE_COST_ORIG"] = row["SALE_COST"];
                        break;
                    case "TOTAL_AMOUNT":
                        row["TOTAL_AMOUNT_ORIG"] = row["TOTAL_AMOUNT"];
                        break;
                }
            }
        }

        /// <summary>
        /// Sets PAYMENT_DATE from TRAN_DATE and the header payment term. Without a term,
        /// PAYMENT_DATE equals TRAN_DATE; an unknown DUE_DATE_TYPE leaves it as it was.
        /// </summary>
        public void SetPaymentDate()
        {
            if (Pos_Sale_Order.IsValidRow(0))
            {
                DataRow row = Pos_Sale_Order.DataTable.Rows[0];
                // Rows.Find needs DM_PAYMENT_TERM to have a primary key on PAYMENT_TERM_ID.
                DataRow paymenttermrow = GetDm("DM_PAYMENT_TERM").Rows.Find(row["PAYMENT_TERM_ID"]);
                if (paymenttermrow != null)
                {
                    // DAY adds DUE_DAYS as days. Example: 30 days from the 15th of a 31-day month
                    // lands on the 14th of the next month.
                    if (paymenttermrow["DUE_DATE_TYPE"].ToString() == DateType.DAY)
                    {
                        row["PAYMENT_DATE"] = ((DateTime) row["TRAN_DATE"]).AddDays((int) paymenttermrow["DUE_DAYS"]);
                    }
                    else if (paymenttermrow["DUE_DATE_TYPE"].ToString() == DateType.MONTH)
                    {
                        // MONTH adds DUE_DAYS as months; AddMonths clamps to the last day, so one
                        // month after the 31st of a month can land on the 28th or 29th of
                        // February.
                        row["PAYMENT_DATE"] = ((DateTime) row["TRAN_DATE"]).AddMonths((int) paymenttermrow["DUE_DAYS"]);
                    }
                    else if (paymenttermrow["DUE_DATE_TYPE"].ToString() == DateType.FIXED_DATE_NEXT_MONTH)
                    {
                        // FIXED_DATE_NEXT_MONTH takes day DUE_DAYS of next month, capped at that
                        // month's length. Example: DUE_DAYS 31 in a 30-day month gives the 30th.
                        DateTime date = ((DateTime)row["TRAN_DATE"]).AddMonths(1);
                        row["PAYMENT_DATE"] = new DateTime(date.Year, date.Month, Math.Min((int)paymenttermrow["DUE_DAYS"], DateTime.DaysInMonth(date.Year, date.Month)));
                    }
                    else if (paymenttermrow["DUE_DATE_TYPE"].ToString() == DateType.FIXED_DATE_THIS_MONTH)
                    {
                        DateTime date = (DateTime)row["TRAN_DATE"];
                        // FIXED_DATE_THIS_MONTH takes day DUE_DAYS of this month if that day is
                        // still ahead, otherwise of next month. Example: DUE_DAYS 20 from the 10th
                        // gives the 20th; from the 20th or 25th it gives the 20th of next month.
                        if (date.Day >= (int)paymenttermrow["DUE_DAYS"])
                        {
                            date = ((DateTime)row["TRAN_DATE"]).AddMonths(1);
                            row["PAYMENT_DATE"] = new DateTime(date.Year, date.Month, Math.Min((int)paymenttermrow["DUE_DAYS"], DateTime.DaysInMonth(date.Year, date.Month)));
                        }
                        else
                        {
                            row["PAYMENT_DATE"] = new DateTime(date.Year, date.Month, Math.Min((int)paymenttermrow["DUE_DAYS"], DateTime.DaysInMonth(date.Year, date.Month)));
                        }
                    }
                }
                else
                {
                    row["PAYMENT_DATE"] = row["TRAN_DATE"];
                }
                // Commits the date so the current edit is closed.
                row.EndEdit();
            }
        }

        /// <summary>
        /// Converts the sold quantity into the stock unit and the extra unit, and restates the unit
        /// price per stock unit. Only values that changed are written, so an unchanged row triggers
        /// no cascade.
        /// </summary>
        public void SetQuantityWH(DataRow row)
        {
            if (mQuantityConversion == null)
            {
                mQuantityConversion = new QuantityConversion(GARRERIAMain);
            }
            // The stock unit is unit_id_wh, which ItemChanged sets to the item's base unit.
            decimal wh_quantity = mQuantityConversion.ConvertQuantity((decimal) row["quantity"],
                row["unit_id"].ToString(), row["unit_id_wh"].ToString());
            decimal extra_quantity = 0;
            // With FORCE_UNIT_EXTRA_AS_UNIT the extra quantity is QUANTITY itself; otherwise it is
            // the conversion result, and a zero result leaves it at 0.
            if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT"))
            {
                decimal temp_extra_quantity = mQuantityConversion.ConvertQuantity((decimal)row["quantity"],
               row["unit_id"].ToString(), row["unit_id_extra"].ToString());
                if (temp_extra_quantity != 0)
                {
                    extra_quantity = temp_extra_quantity;
                }
            }
            else
            {
                extra_quantity = (decimal)row["QUANTITY"];
            }
            
            decimal wh_unit_price = 0;
            // The stock-unit price keeps the line value: price x quantity / stock quantity.
            // Example: 12 per box x 2 boxes / 24 pieces gives 1 per piece. It uses the stock
            // quantity just converted above.
            if (wh_quantity != 0)
            {
                wh_unit_price = Functions.Round((decimal) row["unit_price"]*(decimal) row["quantity"]/wh_quantity,
                    (int) GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
            }
            // Each comparison against the stored value prevents a cascade when nothing moved;
            // QUANTITY_WH and UNIT_PRICE_WH changes then flow through their dependent formulas.
            if (wh_quantity != (decimal) row["QUANTITY_WH"])
            {
                row["QUANTITY_WH"] = wh_quantity;
                ColumnValueChanged(row, "QUANTITY_WH");
            }
            if (wh_unit_price != (decimal) row["UNIT_PRICE_WH"])
            {
                row["UNIT_PRICE_WH"] = wh_unit_price;
                ColumnValueChanged(row, "UNIT_PRICE_WH");
            }
            // QUANTITY_EXTRA is written without a cascade, so no formula recomputes from it here.
            if (extra_quantity != (decimal)row["QUANTITY_EXTRA"])
            {
                row["QUANTITY_EXTRA"] = extra_quantity;
            }
            // Commits the row edit once, after all three fields are settled.
            row.EndEdit();
        }

        /// <summary>
        /// Recomputes UNIT_PRICE_WH from the already stored QUANTITY_WH rather than converting
        /// again. Example: price 12 per box, 2 boxes, 24 stock units gives 1. A zero stock quantity
        /// gives 0. It always cascades, even when the value did not change.
        /// </summary>
        public void SetUnitPriceWH(DataRow row)
        {
            if ((decimal) row["QUANTITY_WH"] != 0)
            {
                row["UNIT_PRICE_WH"] = Functions.Round((decimal) row["UNIT_PRICE"]*(decimal) row["QUANTITY"]/(decimal) row["QUANTITY_WH"],
                    (int) GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
            }
            else
            {
                row["UNIT_PRICE_WH"] = 0;
            }
            ColumnValueChanged(row, "UNIT_PRICE_WH");
            row.EndEdit();
        }

        /// <summary>
        /// True as soon as one valid row has a non-empty extra unit that differs from its sale
        /// unit, on a warehouse-tracked item; otherwise false.
        /// </summary>
        public bool ShowUnitExtra()
        {
            foreach (DataRow row in mPos_Sale_Order_Detail.DataTable.Rows)
            {
                if (mPos_Sale_Order_Detail.IsValidRow(row))
                {
                    if (row["UNIT_ID"].ToString() != row["UNIT_ID_EXTRA"].ToString() &&
                        row["UNIT_ID_EXTRA"].ToString() != string.Empty && IsWarehouse(row["ITEM_ID"].ToString()))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// When Pfs is present and Ready and the code is not running at Pfs, PrepareUpdateData runs
        /// here and the save goes through UpdateDataServer. Otherwise the base save runs.
        /// </summary>
        public override void UpdateData()
        {
            if (GARRERIAMain.Pfs != null && GARRERIAMain.Pfs.Ready && !GARRERIAMain.AtPfs)
            {
                PrepareUpdateData();
                // Set around UpdateDataServer because PrepareUpdateData has just run the business
                // rules; reset afterwards so later saves check again.
                mHasCheckedRules = true;
                UpdateDataServer();
                mHasCheckedRules = false;
            }
            else
            {
                base.UpdateData();
            }
        }

        /// <summary>
        /// Full save inside the given transaction. It runs permission and lock checks, commits
        /// edits, drops empty rows and runs business rules. It then swaps the placeholder number
        /// for a temporary one, writes every object and the related data, and assigns the final
        /// number. Changes are accepted only after all writes succeed.
        /// </summary>
        public virtual void UpdateData(DbTransaction tran)
        {
            string oldtranno = string.Empty;
            try
            {
                // With DETAILED_PERMISSION the right depends on the header row state: add for a
                // new row, delete for a deleted one, edit otherwise. An empty header table skips
                // the check in this mode.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("DETAILED_PERMISSION"))
                {
                    if (ObjectList[0].DataTable.Rows.Count > 0)
                    {
                        if (ObjectList[0].DataTable.Rows[0].RowState == DataRowState.Added)
                        {
                            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.AddAction,
                                GetOrganizationID());
                        }
                        else if (ObjectList[0].DataTable.Rows[0].RowState == DataRowState.Deleted)
                        {
                            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.DeleteAction,
                                GetOrganizationID());
                        }
                        else
                        {
                            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.EditAction,
                                GetOrganizationID());
                        }
                    }
                }
                else
                {
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.UpdateAction, GetOrganizationID());
                }
                // Order matters here: EndEdit and RemoveEmptyRows run before CheckBusinessRules
                // and GetChanges. Rules then see committed values, and the change set includes the
                // row removals.
                CheckLock();
                EndEdit();
                RemoveEmptyRows();
                CheckBusinessRules();
                // A null change set means nothing was edited, so nothing is written and no number
                // is assigned.
                DataSet dschanges = DataSet.GetChanges();
                if (dschanges != null)
                {
                    //
                    // Phat sinh so phieu tam
                    //
                    if ((bool)GetConfigValue("AUTO_TRAN_NO"))
                    {
                        // The temporary number is taken only for a live header still holding the
                        // placeholder. Its uniqueness is then checked, and a clash throws, which
                        // restores the placeholder in the catch blocks below.
                        if (TranNoField.Length != 0 && ObjectList[0].DataTable.Rows.Count > 0 &&
                            ObjectList[0].DataTable.Rows[0].RowState != DataRowState.Deleted)
                        {
                            oldtranno = ObjectList[0].DataTable.Rows[0][TranNoField].ToString();
                            if (oldtranno == GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                            {
                                ObjectList[0].DataTable.Rows[0][TranNoField] = GetTranNoTemp(null);
                                CheckDuplicateTranNo();
                            }
                        }
                    }
                    // Taken again because writing the temporary number changed the header.
                    dschanges = DataSet.GetChanges();
                    if (dschanges != null)
                    {
                        foreach (ObjectBase obj in ObjectList)
                        {
                            // Objects are written in ObjectList order, header before detail, all
                            // with the same transaction.
                            obj.UpdateData(dschanges, tran);
                        }
                        // UpdateOtherData also writes the phone status log in the same
                        // transaction.
                        UpdateOtherData(tran);
                        // The final number is fetched only after the order and related data are
                        // written, for orders that began with the placeholder.
                        if (oldtranno == GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                        {
                            GetTranNo(tran);
                        }
                        // Both the change set and the live DataSet are accepted, so the next
                        // GetChanges starts empty.
                        dschanges.AcceptChanges();
                        AcceptChanges();
                    }
                    else
                    {
                        //
                        // DATASET ONLY HAS CHANGE WHEN TRAN_NO CHANGE
                        // SO WE NEED  TO RETURN TRAN_NO IF THERE IS NO OTHER CHANGE
                        //
                        if (oldtranno == GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                        {
                            ObjectList[0].DataTable.Rows[0][TranNoField] = oldtranno;
                        }
                    }
                }
            }
            catch (GARRERIAException)
            {
                //
                // RETURN TRAN_NO 
                //
                if (oldtranno == GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                {
                    // On failure the placeholder is put back, so a retry takes a fresh temporary
                    // number instead of reusing one.
                    ObjectList[0].DataTable.Rows[0][TranNoField] = oldtranno;
                }
                throw;
            }
            catch (Exception ex)
            {
                //
                // RETURN TRAN_NO 
                //
                if (oldtranno == GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                {
                    ObjectList[0].DataTable.Rows[0][TranNoField] = oldtranno;
                }
                // Non-domain errors are wrapped so callers only need to catch GARRERIAException.
                // The placeholder is still restored first.
                throw new GARRERIAException(ex);
            }
        }

        /// <summary>
        /// Base related-data writes come first, then the phone status logging, all in the caller's
        /// transaction.
        /// </summary>
        protected override void UpdateOtherData(DbTransaction tran)
        {
            base.UpdateOtherData(tran);
            UpdateTranLogging(tran);
        }

        public void UpdateTranLogging(DbTransaction tran)
        {
            // Status logging needs PR_KEY_PHONE to hold a Guid. Orders not created from a phone
            // call are skipped.
            if (Pos_Sale_Order.DataTable.Rows[0].RowState != DataRowState.Deleted &&
                Pos_Sale_Order.GetValue("PR_KEY_PHONE") is Guid)
            {
                // Records the order's status against the phone record through
                // Functions.TransactionLogging, then stamps the phone log's timestamp for that
                // status.
                Functions.TransactionLogging(tran, GARRERIAMain, (Guid) Pos_Sale_Order.GetValue("PR_KEY_PHONE"),
                    (Guid) Pos_Sale_Order.GetValue("PR_KEY"), Pos_Sale_Order.GetValue("TRAN_ID").ToString(),
                    Pos_Sale_Order.GetValue("STATUS_ID").ToString());

                UpdatePrDetailPhoneLog(tran, GARRERIAMain, (Guid)Pos_Sale_Order.GetValue("PR_KEY_PHONE"),
                   Pos_Sale_Order.GetValue("STATUS_ID").ToString());
            }
        }

        /// <summary>
        /// Stamps the current time, as day/month/year - hour:minute:second text, into the phone log
        /// column for the given status: PENDING, APPROVED or CANCEL. Any other status writes
        /// nothing new but still saves the row. The log is saved only when exactly one row matches
        /// the key.
        /// </summary>
        public void UpdatePrDetailPhoneLog(DbTransaction tran, GARRERIAMain garreriaMain, Guid prKeyPhoneLog, string statusId)
        {
            Dm_Pr_Detail_Phone_Log prDetailPhone = new Dm_Pr_Detail_Phone_Log(garreriaMain, true);
            prDetailPhone.LoadDataByID(prKeyPhoneLog);
            if (prDetailPhone.DataTable.Rows.Count == 1)
            {
                string strDate = string.Format("{0:dd/MM/yyyy - HH:mm:ss}", DateTime.Now);
                if (statusId == Pos_Sale_Order_Status.PENDING)
                {
                    prDetailPhone.DataTable.Rows[0]["PSO_PENDING_DATE_TIME"] = strDate;
                }
                else if (statusId == Pos_Sale_Order_Status.APPROVED)
                {
                    prDetailPhone.DataTable.Rows[0]["PSO_APPROVED_DATE_TIME"] = strDate;
                }
                else if (statusId == Pos_Sale_Order_Status.CANCEL)
                {
                    prDetailPhone.DataTable.Rows[0]["PSO_CANCEL_DATE_TIME"] = strDate;
                }                
                // EndEdit before UpdateData so the stamped value is committed and part of the
                // change set.
                prDetailPhone.DataTable.Rows[0].EndEdit();
                prDetailPhone.UpdateData(tran);
            }
        }

        /// <summary>
        /// Only commits the row's pending edit; no quantity limits are checked here.
        /// </summary>
        public void ValidateQuantity(DataRow row)
        {
            row.EndEdit();
        }
        /// <summary>
        /// ___VB
        /// </summary>
        /// <param name="row"></param>
        public void UpdateVB(DataRow row)
        {
            // The linked item sits on the row right after the source line by LIST_ORDER. If the
            // next row is a different item, the linked line is inserted.
            int list_order = (int)row["LIST_ORDER"];
            // An empty id means the item and unit have no linked item, and nothing else happens.
            string vb_id = GetVBID(row["ITEM_ID"].ToString(),row["UNIT_ID"].ToString());
            // The linked line's operation comes from the source operation's VB_ITEM_OP_ID; if the
            // operation is not in DM_ITEM_OP, it stays empty.
            DataRow itemoprow = GetDm("DM_ITEM_OP").Rows.Find(row["ITEM_OP_ID"]);
            string op_id = string.Empty;
            if (itemoprow != null)
            {
                op_id = itemoprow["VB_ITEM_OP_ID"].ToString();
            }
            if (vb_id != string.Empty)
            {
                // Rows sorted by LIST_ORDER with a strictly greater bound, so vbview[0] is the row
                // immediately after the source line.
                DataView vbview = new DataView(mPos_Sale_Order_Detail.DataTable,"LIST_ORDER>" + list_order, "LIST_ORDER ASC",DataViewRowState.CurrentRows);
                if (vbview.Count > 0 && mPos_Sale_Order_Detail.IsValidRow(vbview[0].Row) && vbview[0].Row["ITEM_ID"].ToString() == vb_id)
                {
                    if (vbview[0].Row["ITEM_ID"].ToString() == vb_id)
                    {
                        // An existing linked row is updated in place: it takes the operation and
                        // the source quantity, then its stock quantity and dependents are
                        // recalculated.
                        vbview[0].Row["ITEM_OP_ID"] = op_id;
                        vbview[0].Row["QUANTITY"] = row["QUANTITY"];
                        SetQuantityWH(vbview[0].Row);
                        ColumnValueChanged(vbview[0].Row,"QUANTITY");
                    }
                }
                else
                {
                    // With no linked row after it, the linked line is inserted at the next
                    // position, takes its item data, and gets the source line's quantity.
                    int pos = mPos_Sale_Order_Detail.DataTable.Rows.IndexOf(row);
                    DataRow vbrow = InsertDetail(1, pos + 1);
                    vbrow["ITEM_OP_ID"] = op_id;
                    vbrow["ITEM_ID"] = vb_id;
                    vbrow["PRICE_LEVEL_ID"] = GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID");
                    // ItemChanged fills name, units, VAT and fixed price for the new line, and
                    // SetVB may override its price. The quantity is copied afterwards, so
                    // SetQuantityWH converts the final quantity. Example: a source line of 3 gives
                    // the linked line QUANTITY 3.
                    ItemChanged(vbrow);
                    SetVB(vbrow);
                    vbrow["QUANTITY"] = row["QUANTITY"];                    
                    SetQuantityWH(vbrow);
                    ColumnValueChanged(vbrow, "QUANTITY");
                }
            }
        }

        /// <summary>
        /// Returns the linked item id for an item and unit from DM_ITEM_VB, or an empty string when
        /// there is none. The table is loaded on first use, and the first match wins.
        /// </summary>
        public string GetVBID(string itemid,string unitid)
        {
            if (DataSet.Tables.IndexOf("DM_ITEM_VB") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_VB",
                        "ITEM_ID,UNIT_ID,VB_ID", "ACTIVE=1");
            }
            // Item and unit are placed inside quoted filter text, so a value containing a quote
            // character breaks the filter expression.
            DataView dv = new DataView(GetDm("DM_ITEM_VB"), "ITEM_ID='" + itemid + "' and UNIT_ID='" + unitid + "'", string.Empty,
                DataViewRowState.CurrentRows);
            if (dv.Count > 0)
            {
                return dv[0]["VB_ID"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Fills a detail row from its item: description, sale, extra and stock units, VAT tax id
        /// and rate, and the fixed price. An item not found in DM_ITEM leaves the row untouched.
        /// </summary>
        public void ItemChanged(DataRow row)
        {
            DataRow itemrow = GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
            if (itemrow != null)
            {
                row["description"] = itemrow["item_name"];
                row["unit_id"] = itemrow["unit_id"];
                row["unit_id_extra"] = itemrow["unit_id_extra"];
                // The stock unit is set to the item's base unit, so SetQuantityWH converts sold
                // quantities into that unit.
                row["unit_id_wh"] = itemrow["unit_id"];
                row["vat_tax_id"] = itemrow["vat_tax_id"];
                // If the VAT tax id is not found, the row keeps its previous VAT_TAX_RATE.
                DataRow taxrow = GetDm("DM_VAT_TAX").Rows.Find(itemrow["vat_tax_id"]);
                if (taxrow != null)
                {
                    row["VAT_TAX_RATE"] = taxrow["VAT_TAX_RATE"];
                }
                // Lay gia ban quy dinh
                GetFixedPrice(row);
                row.EndEdit();
            }
        }

        /// <summary>
        /// Returns the transfer operation configured for an operation, or an empty string when the
        /// operation is not in DM_ITEM_OP.
        /// </summary>
        private string GetTransferItemOpID(string itemopid)
        {
            DataRow row = GetDm("DM_ITEM_OP").Rows.Find(itemopid);
            if (row == null)
            {
                return string.Empty;
            }
            return row["TRANSFER_ITEM_OP_ID"].ToString();
        }
        /// <summary>
        /// VB
        /// </summary>
        /// <param name="row"></param>
        public void SetVB(DataRow row)
        {
            DataRow itemrow = GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
            if (itemrow != null)
            {
                if (itemrow["ITEM_CLASS_ID"].ToString() ==
                    GARRERIAMain.SystemVars.GetSystemVar("VB_ITEM_CLASS").ToString())
                {
                    if ((bool) GetConfigValue("GET_SALE_PRICE"))
                    {
                        row["PRICE_LEVEL_ID"] = GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID");
                        GetSalePrice(row);
                    }
                }
            }
        }

        /// <summary>
        /// Re-runs GetFixedPrice for every valid detail row, for example after the header date or
        /// organization changed.
        /// </summary>
        public void RefreshFixedPrice()
        {
            foreach(DataRow row in Pos_Sale_Order_Detail.DataTable.Rows)
            {
                if(Pos_Sale_Order_Detail.IsValidRow(row))
                {
                    GetFixedPrice(row);
                }
            }
        }

        /// <summary>
        /// Replaces all detail rows with the parts of the party's sale lines not yet invoiced. Each
        /// line gets the remaining quantity, amount and VAT, plus a unit price with the discount
        /// already applied.
        /// </summary>
        public void LoadInvoiceDetail(object pr_detail_id)
        {
            int decimalprice = (int) GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int decimalamount = (int) GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            // Every existing detail row is deleted first, so the result holds only the loaded
            // invoice lines.
            Pos_Sale_Order_Detail.DeleteAll();
            // A sale line qualifies if it has no invoice at all, or if its AMOUNT is greater than
            // the sum already invoiced against it.
            string commandtext = "select PR_KEY,ITEM_ID,DESCRIPTION,UNIT_ID,QUANTITY,VAT_TAX_RATE,UNIT_PRICE,VAT_TAX_AMOUNT,DISCOUNT_RATE " +
                                 "from POS_SALE_VIEW " +
                                 "where PR_DETAIL_ID = " + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + " " +
                                 "and ((AMOUNT > (select sum(AMOUNT) from POS_SALE_INVOICE_VIEW where POS_SALE_INVOICE_VIEW.PR_KEY_SALE_DETAIL = POS_SALE_VIEW.PR_KEY)) " +
                                 "or not exists (select 'true' from POS_SALE_INVOICE_VIEW where POS_SALE_INVOICE_VIEW.PR_KEY_SALE_DETAIL = POS_SALE_VIEW.PR_KEY))";
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(commandtext);
            GARRERIAMain.DbMain.AddInParameter(command, "PR_DETAIL_ID", DbType.String, pr_detail_id);
            using (IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(command))
            {
                while (reader.Read())
                {
                    //
                    // Updated method get real quantity and amount of detai
                    // Tra ve so luong, so renbevan, renbevan thue thuc cua item
                    //
                    decimal[] qamt = GetQAByPrKeySaleDetail(reader["PR_KEY"]);
                    DataRow detailrow = AddNewDetail(1);
                    detailrow["PR_KEY_SALE_DETAIL"] = reader["PR_KEY"];
                    detailrow["ITEM_ID"] = reader["ITEM_ID"];
                    detailrow["DESCRIPTION"] = reader["DESCRIPTION"];
                    detailrow["UNIT_ID"] = reader["UNIT_ID"];
                    // Remaining quantity is sold minus invoiced. Example: 5 sold and 2 invoiced
                    // leave 3.
                    detailrow["QUANTITY"] = Convert.ToDecimal(reader["QUANTITY"]) - qamt[0];
                    // Remaining amount is the discounted sale value minus the invoiced amount.
                    // Example: price 100, quantity 5, discount 10 give 450, and with 200 invoiced
                    // the line gets 250.
                    detailrow["AMOUNT"] = Functions.Round(
                        Convert.ToDecimal(reader["UNIT_PRICE"])*Convert.ToDecimal(reader["QUANTITY"])*(1 - Convert.ToDecimal(reader["DISCOUNT_RATE"])/100) - qamt[1],
                        decimalamount);
                    detailrow["VAT_TAX_RATE"] = reader["VAT_TAX_RATE"];
                    detailrow["VAT_TAX_AMOUNT"] = Convert.ToDecimal(reader["VAT_TAX_AMOUNT"]) - qamt[2];
                    // The unit price is stored net of discount, so the example's price 100 with
                    // discount 10 becomes 90, rounded to DECIMAL_PRICE.
                    detailrow["UNIT_PRICE"] = Functions.Round(Convert.ToDecimal(reader["UNIT_PRICE"])*(1 - Convert.ToDecimal(reader["DISCOUNT_RATE"])/100), decimalprice);
                    detailrow.EndEdit();
                }
            }
        }

        /// <summary>
        /// Instance overload that sums quantity, amount and VAT already invoiced against one sale
        /// line. This is the one-argument overload LoadInvoiceDetail calls. DBNull sums, when
        /// nothing is invoiced, become 0.
        /// </summary>
        private decimal[] GetQAByPrKeySaleDetail(object pr_key_sale_detail)
        {
            string commandtext = "select sum(QUANTITY) as QUANTITY, " +
                                 "sum(AMOUNT) as AMOUNT, " +
                                 "sum(VAT_TAX_AMOUNT) as VAT_TAX_AMOUNT " +
                                 "from POS_SALE_INVOICE_DETAIL " +
                                 "where PR_KEY_SALE_DETAIL = " + GARRERIAMain.BuildParameterName("PR_KEY_SALE_DETAIL");
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(commandtext);
            GARRERIAMain.DbMain.AddInParameter(command, "PR_KEY_SALE_DETAIL", DbType.Guid, pr_key_sale_detail);
            using (IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(command))
            {
                // The aggregate returns one row, so the first read returns.
                while (reader.Read())
                {
                    return new decimal[] { 
                        reader[0] == DBNull.Value ? 0 : reader.GetDecimal(0),
                        reader[1] == DBNull.Value ? 0 : reader.GetDecimal(1),
                        reader[2] == DBNull.Value ? 0 : reader.GetDecimal(2)
                    };
                }
                return new decimal[3];
            }
        }

        /// <summary>
        /// Pre-save checks used before a server save: the same permission rules as
        /// UpdateData(tran), then lock check and EndEdit. It can fill missing job ids, and it ends
        /// with the business rules. Empty rows are not removed here.
        /// </summary>
        public override void PrepareUpdateData()
        {
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("DETAILED_PERMISSION"))
            {
                if (ObjectList[0].DataTable.Rows.Count > 0)
                {
                    if (ObjectList[0].DataTable.Rows[0].RowState == DataRowState.Added)
                    {
                        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.AddAction, GetOrganizationID());
                    }
                    else if (ObjectList[0].DataTable.Rows[0].RowState == DataRowState.Deleted)
                    {
                        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.DeleteAction, GetOrganizationID());
                    }
                    else
                    {
                        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.EditAction, GetOrganizationID());
                    }
                }
            }
            else
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.UpdateAction, GetOrganizationID());
            }
            CheckLock();
            EndEdit();
            // With USE_JOB_MAPPING, each valid line with a blank JOB_ID gets one from
            // Dm_Job_Mapping, looked up by organization, operation, item class and item. Lines
            // that already have a job keep it.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("USE_JOB_MAPPING"))
            {
                foreach (DataRow drow in mPos_Sale_Order_Detail.DataTable.Rows)
                {
                    if (mPos_Sale_Order_Detail.IsValidRow(drow) && drow["JOB_ID"].ToString().Trim() == string.Empty)
                    {
                        DataRow itemrow = GetDm("DM_ITEM").Rows.Find(drow["ITEM_ID"]);
                        string itemclassid = string.Empty;
                        if (itemrow != null)
                        {
                            itemclassid = itemrow["ITEM_CLASS_ID"].ToString();
                        }
                        // An item missing from DM_ITEM is looked up with an empty item class.
                        drow["JOB_ID"] = Dm_Job_Mapping.GetJob(GARRERIAMain, GetOrganizationID(),
                            drow["ITEM_OP_ID"].ToString(), itemclassid, drow["ITEM_ID"].ToString(),
                            string.Empty);
                    }
                }
            }
            // Rules run last, so they see the mapped job ids and the committed edits.
            CheckBusinessRules();          
        }

        /// <summary>
        /// Party name looked up by id through TableManager.QueryValue.
        /// </summary>
        private string Get_Detail_Name(string pr_detail_id)
        {
            return GARRERIAMain.TableManager.QueryValue("DM_PR_DETAIL", "PR_DETAIL_NAME", "PR_DETAIL_ID", pr_detail_id);
        }
        /// <summary>
        /// ktra dinh khoan sell order
        /// </summary>
        public object[] GetCorrespondingVoucherTransaction()
        {
            // Finds the first VOUCHER row whose REFERENCE_PR_KEY equals this order's PR_KEY,
            // returning its TRAN_ID and PR_KEY, or null when none exists.
            string commandtext = "select TOP 1 TRAN_ID, PR_KEY " +
                                 "from VOUCHER " +
                                 "WHERE REFERENCE_PR_KEY=" +
                                 GARRERIAMain.BuildParameterName("REFERENCE_PR_KEY");
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(commandtext);
            // The Guid key is sent as its string form, so REFERENCE_PR_KEY is compared as text.
            GARRERIAMain.DbMain.AddInParameter(command, "REFERENCE_PR_KEY", DbType.String,
                Convert.ToString(mPos_Sale_Order.GetValue("PR_KEY")));
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(command, "dt");
            if (dt.Rows.Count > 0)
            {
                return new object[] { dt.Rows[0]["TRAN_ID"], dt.Rows[0]["PR_KEY"] };
            }
            return null;
        }

        /// <summary>
        /// Looks for an order already created from a phone record, returning its TRAN_ID and
        /// PR_KEY, or null. TOP 1 limits the result to one row, and a null key is sent as an empty
        /// string.
        /// </summary>
        public static object[] CheckPosSaleOrder(GARRERIAMain mGARRERIAMain, string pr_key_order)
        {
            string commandtext = "select TOP 1 TRAN_ID, PR_KEY " +
                                 "from POS_SALE_ORDER " +
                                 "WHERE PR_KEY_PHONE =" + mGARRERIAMain.BuildParameterName("PR_KEY_PHONE");
            DbCommand command = mGARRERIAMain.DbMain.GetSqlStringCommand(commandtext);
            mGARRERIAMain.DbMain.AddInParameter(command, "PR_KEY_PHONE", DbType.String, pr_key_order ?? string.Empty);
            DataTable dt = mGARRERIAMain.DbMain.LoadDataTable(command, "dt");
            // TOP 1 returns at most one row, so this test means 'found'.
            if (dt.Rows.Count == 1)
            {
                return new object[] { dt.Rows[0]["TRAN_ID"], dt.Rows[0]["PR_KEY"] };
            }
            return null;
        }

        /// <summary>
        /// Same lookup as CheckPosSaleOrder, but against the POS_SALE table.
        /// </summary>
        public static object[] CheckPosSalePhone(GARRERIAMain mGARRERIAMain, string pr_key_phone)
        {            
            string commandtext = "select TOP 1 TRAN_ID, PR_KEY " +
                                 "from POS_SALE " +
                                 "WHERE PR_KEY_PHONE =" + mGARRERIAMain.BuildParameterName("PR_KEY_PHONE");
            DbCommand command = mGARRERIAMain.DbMain.GetSqlStringCommand(commandtext);
            mGARRERIAMain.DbMain.AddInParameter(command, "PR_KEY_PHONE", DbType.String, pr_key_phone ?? string.Empty);
            DataTable dt = mGARRERIAMain.DbMain.LoadDataTable(command, "dt");
            if (dt.Rows.Count == 1)
            {
                return new object[] { dt.Rows[0]["TRAN_ID"], dt.Rows[0]["PR_KEY"] };
            }
            return null;
        }

        /// <summary>
        /// Returns the PR_KEY of the most recently received service record for a phone record,
        /// ordered by RECEIVED_DATE, or null when there is none.
        /// </summary>
        public static object CheckPos_Sale_Service(GARRERIAMain frmMain, string pr_key_phone)
        {
            // ORDER BY RECEIVED_DATE DESC with TOP 1 picks the latest record; equal dates leave
            // the choice to the database.
            string commandtext = "select top 1 PR_KEY from Pos_Sale_Service where pr_key_phone =" + frmMain.BuildParameterName("PR_KEY_PHONE") + " order by RECEIVED_DATE desc";
            DbCommand command = frmMain.DbMain.GetSqlStringCommand(commandtext);
            frmMain.DbMain.AddInParameter(command, "PR_KEY_PHONE", DbType.String, pr_key_phone ?? string.Empty);
            object scalar = frmMain.DbMain.ExecuteScalar(command);
            if (scalar != null && scalar != DBNull.Value)
            {
                return scalar;
            }
            return null;
        }
    }
}
