/*
 * Builds the data manager for one purchase transaction type: it fills a shared DataSet with lookup
 * tables, creates the purchase header and detail objects on that DataSet, and records which
 * transaction fields the base class should use. Each constructor runs the same order: the initial
 * lookups are loaded first, then header and detail are created and given their defaults, then both
 * are registered in ObjectList, and only then are default values registered. The sub-class of the
 * transaction comes from the SYS_TRAN lookup and is looked up again whenever the transaction id
 * changes. Other lookup tables are loaded on demand through LoadDm(string), which loads each table
 * at most once per DataSet.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using GARRERIA.AccBusiness.Contracts;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.AccBusiness.Vat;
using GARRERIA.AccBusiness.Warehouse;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
 
namespace GARRERIA.AccBusiness.Purchase
{
    [Serializable]
    public partial class PurchaseManager : ManagerBase
    {
        /// <summary>
        /// Every helper declared with NonSerialized is skipped by serialization and is null on a
        /// deserialized copy; of the fields declared here, only purchase, purchase_detail and
        /// SubTranId are carried across.
        /// </summary>
        [NonSerialized ]
        HesovcfManager mHesovcfManager;
       
        [NonSerialized ]
        LedgerManager mLedgerManager;
        /// <summary>
        /// Only the constructor that receives a LedgerManager sets this field, so after the other
        /// constructor it stays null.
        /// </summary>
        [NonSerialized ]
        LedgerManager mLedgerManager1;
        [NonSerialized]
        Vat_Transaction mVatTransaction;
        [NonSerialized ]
        WarehouseManager mWarehouseManager;



        /// <summary>
        /// Header and detail objects both work on the manager's DataSet and hold a reference back
        /// to this manager.
        /// </summary>
        public Purchase purchase;
        public Purchase_Detail purchase_detail;
       
        [NonSerialized ]
        public QuantityConversion quantityconversion;
        [NonSerialized ]
        SalePriceDiscount salepricediscount;
        [NonSerialized ]
        SalePriceDiscount purchasepricediscount;
        
      
        /// <summary>
        /// Holds the TRAN_SUB_CLASS of the current transaction id, and stays empty when SYS_TRAN
        /// has no row for that id. The constructors and ChangeTranId refresh it.
        /// </summary>
        public string SubTranId = string.Empty;

        /// <summary>
        /// The transaction id given here is passed to the base class, and the SYS_TRAN lookup
        /// further down searches for it.
        /// </summary>
        public PurchaseManager(GARRERIAMain esoftmain,  string tran_id)
            : base(esoftmain, tran_id)
        {
            IsOrganizationFilter = true;
            
            // The four initial lookup tables, including the formulas filtered by TranId, must
            // already be in the DataSet before the header and detail objects are built on it.
            LoadDm();
            purchase = new Purchase(esoftmain, DataSet, TranId, this);
            purchase.LoadDefaultValue(TranId);

            purchase_detail = new Purchase_Detail(esoftmain, DataSet, this);
            purchase_detail.LoadDefaultValue(TranId);
            
           
            // The header is added before the detail, so anything that walks ObjectList sees them
            // in that order.
            ObjectList.Add(purchase);
            
            ObjectList.Add(purchase_detail);
            
            // These names tell the base class which columns hold the transaction date, number and
            // id.
            TranDateField = "tran_date";
            TranNoField = "tran_no";
            TranIdField = "tran_id";
            
            // Default values are registered only after both objects are in ObjectList.
            RegisterDefaultValues();

            //Tim nhom giao dich phu
            DataRow dr = GetDm(LedgerTable.SYS_TRAN).Rows.Find(tran_id);  
            // If the id is not in the active SYS_TRAN rows, SubTranId keeps its empty initial
            // value.
            if (dr != null)
            {
                SubTranId = dr[LedgerColumn.TRAN_SUB_CLASS].ToString();
            }

            //Detail table fieldlist
            PrDetailFieldList = "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID";

        }
        /// <summary>
        /// Goes through the same setup steps as the first constructor, and also keeps the supplied
        /// ledger manager in mLedgerManager1.
        /// </summary>
        public PurchaseManager(GARRERIAMain esoftmain, string tran_id, LedgerManager ledgerManager)
            : base(esoftmain, tran_id)
        {
            IsOrganizationFilter = true;
            
            LoadDm();
            purchase = new Purchase(esoftmain, DataSet, TranId, this);
            purchase.LoadDefaultValue(TranId);

            purchase_detail = new Purchase_Detail(esoftmain, DataSet, this);
            purchase_detail.LoadDefaultValue(TranId);

            ObjectList.Add(purchase);

            
            ObjectList.Add(purchase_detail);
            
            TranDateField = "tran_date";
            TranNoField = "tran_no";
            TranIdField = "tran_id";
            
            RegisterDefaultValues();

            //Tim nhom giao dich phu
            DataRow dr = GetDm(LedgerTable.SYS_TRAN).Rows.Find(tran_id);  
            if (dr != null)
            {
                SubTranId = dr[LedgerColumn.TRAN_SUB_CLASS].ToString();
            }
           
             mLedgerManager1=ledgerManager;
        }

        /// <summary>
        /// True when TranId is in the list held by the TRAN_ID_RETURN system variable.
        /// LoadDm(string) uses it to choose between sale and purchase contracts.
        /// </summary>
        public bool IsReturn
        {
            get
            {
                return Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(TranId, GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_RETURN").ToString());
            }
        }

        /// <summary>
        /// Unlike the cached SubTranId, this looks the current TranId up each time it is read, and
        /// returns an empty string when no row is found.
        /// </summary>
        public string TranSubClass
        {
            get
            {
                DataRow dr = GetDm(LedgerTable.SYS_TRAN).Rows.Find(TranId);
                if (dr != null)
                {
                    return dr[LedgerColumn.TRAN_SUB_CLASS].ToString();
                }
                return string.Empty;
            }
        }
       

        /// <summary>
        /// Chuyen sang tran khac
        /// </summary>
        public override void ChangeTranId()
        {
            // Nothing happens until the header object exists. The header's id is updated first, so
            // the defaults, configs and calculations that follow are loaded for the new
            // transaction.
            if (this.purchase != null)
            {
                purchase.TranId = TranId;
                
                //Tim loai nghiep vu phu
                DataRow dr = GetDm(LedgerTable.SYS_TRAN).Rows.Find(TranId);   
                if (dr != null)
                {
                    SubTranId = dr[LedgerColumn.TRAN_SUB_CLASS].ToString();
                }

                // Defaults are reloaded for the new id, then the base config values are loaded.
                // After that, missing default configs are inserted, defaults are registered again
                // and system calculations are refreshed, in that order.
                purchase.LoadDefaultValue(TranId);
                base.LoadConfigValue();
                InsertDefaultConfigs();
                RegisterDefaultValues();
                RefreshSysCalculation();
            }

        }
        /// <summary>
        /// Loads only the lookups needed from the start. Every other lookup waits until
        /// LoadDm(string) is called with its name.
        /// </summary>
        public override void LoadDm()
        {
            LoadDm(DmTable.DM_VAT_PURCHASE);
            LoadDm(LedgerTable.SYS_TRAN_CALCULATION);
            LoadDm(DmTable.DM_PAYMENT_METHOD);
            LoadDm(DmTable.DM_PAYMENT_TERM);
        }

        /// <summary>
        /// Tu dong lay ra cac bang theo yeu cau tuong ung
        /// </summary>
        /// <param name="tablename"></param>
        public override void LoadDm(string tablename)
        {
            // The name is upper-cased and trimmed before matching, so " dm_item " picks the
            // DM_ITEM case. A name with no case loads nothing. Each case first checks that the
            // table is not already in the DataSet, so calling again with the same name never
            // reloads it.
            switch (tablename.ToUpper().Trim())
            {

                case DmTable.DM_PR_DETAIL:
                    {
                        if (DataSet.Tables.IndexOf(DmTable.DM_PR_DETAIL) < 0)
                        {
                            // The filter begins with 0=1, which no row satisfies, so either branch
                            // puts the table's columns into the DataSet with no rows. When
                            // PR_DETAIL_TYPE_ID_LIST is set, an IN condition on the detail type is
                            // also added.
                            if (GetConfigValue(Constant.PR_DETAIL_TYPE_ID_LIST).ToString() == string.Empty)
                                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID",
                                                        "0=1");
                            else
                                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID",
                                                        "0=1" + " AND " + PrDetailColumn.PR_DETAIL_TYPE_ID + " IN " + GetConfigValue(Constant.PR_DETAIL_TYPE_ID_LIST).ToString().PopulateString());
                              
                        }
                          
                        break;
                    }
               
                case LedgerTable.SYS_TRAN:
                    {
                        // Only active transactions are loaded, which is why a Find on an inactive
                        // id returns null in the constructors and in ChangeTranId.
                        if (DataSet.Tables.IndexOf(LedgerTable.SYS_TRAN) < 0)
                             GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, LedgerTable.SYS_TRAN, "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
                        break;
                    }
                case HrTable.HR_EMPLOYEE_INFO:
                    {
                        // Column aliases give the result PHONE and EMAIL columns, plus a FAX
                        // column that is always an empty string.
                        if (DataSet.Tables.IndexOf(HrTable.HR_EMPLOYEE_INFO) < 0)
                             GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, HrTable.HR_EMPLOYEE_INFO, "EMPLOYEE_ID,EMPLOYEE_NAME,WORK_PHONE AS PHONE,'' AS FAX, WORK_EMAIL AS EMAIL", "1=1");
                         break;
                   
                    }
                case DmTable.DM_EXPENSE: 
                    {
                        if (DataSet.Tables.IndexOf(DmTable.DM_EXPENSE) < 0)
                             GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTable.DM_EXPENSE, "EXPENSE_ID,EXPENSE_NAME", "ACTIVE=1 and IS_PARENT=0");
                        break;
                    }

                case DmTable.DM_MARKET: 
                    {
                        if (DataSet.Tables.IndexOf(DmTable.DM_MARKET) < 0)
                             GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTable.DM_MARKET, "MARKET_ID,MARKET_NAME", "ACTIVE=1");
                        break;
                    }
                case DmTable.DM_ITEM_OP:
                    {
                        // Only active, non-parent operations whose OP_TYPE is the receive value
                        // are loaded, since purchases only receive goods.
                        if (DataSet.Tables.IndexOf(DmTable.DM_ITEM_OP) < 0)
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTable.DM_ITEM_OP, "ITEM_OP_ID,ITEM_OP_NAME,VB_ITEM_OP_ID,OP_TYPE", "ACTIVE=1 AND OP_TYPE='" + IssueReceive.RECEIVE + "' and IS_PARENT=0");
                        break;
                    }
                case DmTable.DM_WAREHOUSE: 
                    {
                        if (DataSet.Tables.IndexOf(DmTable.DM_WAREHOUSE) < 0)
                             GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTable.DM_WAREHOUSE, "WAREHOUSE_ID,WAREHOUSE_CLASS_ID,WAREHOUSE_NAME,ORGANIZATION_ID,ROOM_ID,COST_ACCOUNT_ID", "ACTIVE=1 AND IS_PARENT=0");
                        break;
                    }
                case DmTable.DM_ITEM_SOURCE: 
                    {
                        if (DataSet.Tables.IndexOf(DmTable.DM_ITEM_SOURCE) < 0)
                             GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTable.DM_ITEM_SOURCE, "ITEM_SOURCE_ID,ITEM_SOURCE_NAME", "ACTIVE=1");
                        break;
                    }
                case DmTable.DM_ITEM_STATUS: 
                    {
                        if (DataSet.Tables.IndexOf(DmTable.DM_ITEM_STATUS) < 0)
                             GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTable.DM_ITEM_STATUS, "ITEM_STATUS_ID,ITEM_STATUS_NAME", "ACTIVE=1");
                        break;
                    }
                case DmTable.DM_VEHICLE: 
                    {
                        if (DataSet.Tables.IndexOf(DmTable.DM_VEHICLE) < 0)
                             GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTable.DM_VEHICLE, "VEHICLE_ID,VEHICLE_TYPE_ID", "ACTIVE=1");
                        break;
                    }
                case DmTable.DM_VAT_PURCHASE:
                    {
                        // No ACTIVE filter is used, so every VAT purchase row is loaded.
                        if (DataSet.Tables.IndexOf(DmTable.DM_VAT_PURCHASE) < 0)
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTable.DM_VAT_PURCHASE, "VAT_PURCHASE_ID,VAT_PURCHASE_NAME", "1=1");
                        break;
                    }
                case DmTable.DM_JOB:
                    {
                        if (DataSet.Tables.IndexOf(DmTable.DM_JOB) < 0)
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTable.DM_JOB, "JOB_ID,JOB_NAME,EXPENSE_ACCOUNT_ID,REQUIRE_QUANTITY", "ACTIVE=1 and IS_PARENT=0");
                        break;
                    }
                case DmTable.DM_CURRENCY:
                    {
                        if (DataSet.Tables.IndexOf(DmTable.DM_CURRENCY) < 0)
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTable.DM_CURRENCY, "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
                        break;
                    }
                case DmTable.DM_ITEM:
                    {
                        // With an empty ITEM_TYPE_ID_LIST config, all active non-parent items are
                        // loaded. Otherwise an IN condition on ITEM_TYPE_ID keeps only the listed
                        // types. The column list is the same in both branches.
                        if (DataSet.Tables.IndexOf(DmTable.DM_ITEM) < 0)
                            if (GetConfigValue(Constant.ITEM_TYPE_ID_LIST).ToString() == string.Empty)
                                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTable.DM_ITEM, "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE,IMPORT_TAX_RATE",
                                                      "ACTIVE=1 AND IS_PARENT=0");
                            else
                                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTable.DM_ITEM, "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE,IMPORT_TAX_RATE",
                                                    "ACTIVE=1 AND IS_PARENT=0" + " AND " + ItemColumn.ITEM_TYPE_ID + " IN " + GetConfigValue(Constant.ITEM_TYPE_ID_LIST).ToString().PopulateString());
                        break;
                    }
                case DmTable.DM_UNIT:
                    {
                        // The whole table is loaded by filter rather than through the localized
                        // column list used by most other cases.
                        if (DataSet.Tables.IndexOf(DmTable.DM_UNIT) < 0)
                            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, DmTable.DM_UNIT, "ACTIVE=1");
                        break;
                    }
                case DmTable.DM_PRICE_LEVEL:
                    {
                        if (DataSet.Tables.IndexOf(DmTable.DM_PRICE_LEVEL) < 0)
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTable.DM_PRICE_LEVEL, "PRICE_LEVEL_ID,PRICE_LEVEL_NAME", "ACTIVE=1");
                        break;
                    }
                case DmTable.DM_ACCOUNT:
                    {
                        // When SHOW_ACCOUNT_ID_NAME_ULS is true, ACCOUNT_NAME becomes the name, a
                        // dash, the ULS id, a colon and the ULS name, for example "Cash-111:Cash".
                        // All other columns and the filter are the same in both branches.
                        if (DataSet.Tables.IndexOf(DmTable.DM_ACCOUNT) < 0)
                            if ((bool)GARRERIAMain.SystemVars.GetSystemVar(Variables.SHOW_ACCOUNT_ID_NAME_ULS))
                                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTable.DM_ACCOUNT, "ACCOUNT_ID,ACCOUNT_NAME + '-' +  ACCOUNT_ID_ULS + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE",
                                                     "ACTIVE=1 AND IS_PARENT=0 AND IS_OOB=0");
                            else
                                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTable.DM_ACCOUNT, "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE",
                                                     "ACTIVE=1 AND IS_PARENT=0 AND IS_OOB=0");
                        break;
                    }
                case DmTable.DM_JOB_ITEM:
                    {
                        if (DataSet.Tables.IndexOf(DmTable.DM_JOB_ITEM) < 0)
                            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, DmTable.DM_JOB_ITEM, "1=1");
                        break;
                    }
                case DmTable.DM_VAT_TAX:
                    {
                        if (DataSet.Tables.IndexOf(DmTable.DM_VAT_TAX) < 0)
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTable.DM_VAT_TAX, "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE", "ACTIVE=1");
                        break;
                    }
                case DmTable.DM_ORGANIZATION:
                    {
                        if (DataSet.Tables.IndexOf(DmTable.DM_ORGANIZATION) < 0)
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTable.DM_ORGANIZATION, "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS", "ACTIVE=1");
                        break;
                    }
                case DmTable.DM_PAYMENT_METHOD:
                    {
                        if (DataSet.Tables.IndexOf(DmTable.DM_PAYMENT_METHOD) < 0)
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTable.DM_PAYMENT_METHOD, "PAYMENT_METHOD_ID,PAYMENT_METHOD_NAME", "ACTIVE=1");
                        break;
                    }
                case DmTable.DM_PAYMENT_TERM:
                    {
                        if (DataSet.Tables.IndexOf(DmTable.DM_PAYMENT_TERM) < 0)
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTable.DM_PAYMENT_TERM, "PAYMENT_TERM_ID,PAYMENT_TERM_NAME,DUE_DATE_TYPE,DUE_DAYS", "ACTIVE=1");
                        break;
                    }
                case ContractTable.CONTRACT:
                    {
                        if (DataSet.Tables.IndexOf(ContractTable.CONTRACT) < 0)
                            if (IsReturn)
                                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, ContractTable.CONTRACT,
                                    "CONTRACT_NO,CONTRACT_NAME,CONTRACT_TYPE,CONTRACT_DATE,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID,PAYMENT_TERM_ID",
                                    "Contract_Type='" + ContractType.SALE + "' AND " + GetOrganizationFilter());
                            else
                                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, ContractTable.CONTRACT,
                                    "CONTRACT_NO,CONTRACT_NAME,CONTRACT_TYPE,CONTRACT_DATE,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID,PAYMENT_TERM_ID",
                                    "CONTRACT_TYPE='" + ContractType.PURCHASE + "' AND " + GetOrganizationFilter());
                        break;
                    }
                case DmTable.DM_SHIPPING_METHOD:
                    {
                        if (DataSet.Tables.IndexOf(DmTable.DM_SHIPPING_METHOD) < 0)
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DmTable.DM_SHIPPING_METHOD, "SHIPPING_METHOD_ID,SHIPPING_METHOD_NAME", "ACTIVE=1");
                        break;
                    }
                case LedgerTable.SYS_TRAN_CALCULATION:
                    {
                        if (DataSet.Tables.IndexOf(LedgerTable.SYS_TRAN_CALCULATION) < 0)
                        { 
                            // Only the active formulas of the current TranId are loaded. Because
                            // the table is loaded once, a later change of TranId does not change
                            // which rows are held here.
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, LedgerTable.SYS_TRAN_CALCULATION, "FIELD_ID,FORMULA", "TRAN_ID='" +TranId+ "' and ACTIVE=1");
                            foreach ( DataRow drSYS_TRAN_CALCULATION in DataSet.Tables[LedgerTable.SYS_TRAN_CALCULATION].Rows)
                            {
                                // Each ".AND." in a formula becomes " AND ", so "A.AND.B" turns
                                // into "A AND B". AcceptChanges then marks the row unchanged, so
                                // the rewrite is not treated as a pending edit.
                                drSYS_TRAN_CALCULATION[SysTranCalculationColumn.FORMULA] = drSYS_TRAN_CALCULATION[SysTranCalculationColumn.FORMULA].ToString().Replace(".AND.", " AND ");
                                drSYS_TRAN_CALCULATION.AcceptChanges();
                            }
                        }
                        break;
                    }
            }
        }

      
    }
}
