/*
 * Keeps one header row and its detail rows in a shared DataSet, with each detail amount held
 * twice: a home-currency column and a matching _ORIG column in the header's currency. Edits flow
 * through the ColumnValueChanged overloads. Each one mirrors or converts between the two column
 * sets with SetHomeValue, then evaluates the stored SYS_TRAN_CALCULATION formulas as temporary
 * DataColumn expressions. It then recurses into every field those formulas produced. Lookup tables
 * are loaded once by LoadDm, and prices come from a lazily created SalePriceDiscount. A saved
 * record can be copied into a new Pos_SaleManager, or paired with a Pos_Payment. Any pending
 * payment or sale manager is written inside the same transaction as this record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.POSBusiness.Sale;
using GARRERIA.POSBusiness.Payment;
using GARRERIA.ShareBusiness.POS;

namespace GARRERIA.POSBusiness.So
{
    /// <summary>
    /// Transaction manager whose ObjectList holds exactly two objects in a fixed order: index 0 is
    /// the header (mPos_So) and index 1 is the detail lines (mPos_So_Detail). Code throughout, such
    /// as CopyRecord, AddNewDetail(1) and GetExchangeRate, relies on that order.
    /// </summary>
    public class Pos_SoManager : ManagerBase
    {
        private Dm_Currency mDm_Currency;
        private Dm_Item mDm_Item;
        /// <summary>
        /// Pending payment set by CreatePayment. UpdateOtherData saves it inside the record's
        /// transaction, and UpdateData then drops it.
        /// </summary>
        private Pos_Payment mPos_Payment;
        /// <summary>
        /// Pending sale manager set by DeletePosSale. It is saved in the next UpdateOtherData and
        /// dropped after UpdateData finishes.
        /// </summary>
        private Pos_SaleManager mPos_SaleManager;
        private Pos_So mPos_So;
        private Pos_So_Detail mPos_So_Detail;
        private QuantityConversion mQuantityConversion;
        /// <summary>
        /// Created on first use by GetSalePrice, GetFixedPrice or GetDiscountRate, then shared by
        /// all three for the life of this manager.
        /// </summary>
        private GARRERIA.AccBusiness.Sale.SalePriceDiscount salepricediscount;

        /// <summary>
        /// The order of these steps matters. LoadDm runs first, so DM_WAREHOUSE, DM_CURRENCY,
        /// DM_MARKET and the payment tables already exist when RegisterDefaultValues builds lookups
        /// over them. It also means SYS_TRAN_CALCULATION_ORIG exists before anything calls
        /// RefreshSysCalculation.
        /// </summary>
        public Pos_SoManager(GARRERIAMain ftsmain, string tran_id) : base(ftsmain, tran_id)
        {
            base.IsOrganizationFilter = true;
            this.LoadDm();
            this.mPos_So = new Pos_So(ftsmain, base.DataSet, base.TranId);
            this.mPos_So.LoadDefaultValue(base.TranId);
            this.mPos_So_Detail = new Pos_So_Detail(ftsmain, base.DataSet);
            this.mPos_So_Detail.LoadDefaultValue(base.TranId);
            // The header is added before the detail, which fixes ObjectList[0] as the header and
            // ObjectList[1] as the detail.
            base.ObjectList.Add(this.mPos_So);
            base.ObjectList.Add(this.mPos_So_Detail);
            base.TranDateField = "TRAN_DATE";
            base.TranNoField = "TRAN_NO";
            base.TranIdField = "TRAN_ID";
            this.mDm_Currency = new Dm_Currency(base.GARRERIAMain, base.DataSet);
            this.mDm_Item = new Dm_Item(base.GARRERIAMain, base.DataSet);
            this.mQuantityConversion = new QuantityConversion(base.GARRERIAMain);
            this.RegisterDefaultValues();
            // Column list of the DM_PR_DETAIL partner table. It matches the columns requested when
            // LoadDm creates that table.
            base.PrDetailFieldList = "PR_DETAIL_ID,REC_PR_DETAIL_ID,PR_DETAIL_NAME,PR_DETAIL_CLASS_ID,CONTACT_PERSON,ADDRESS,TAX_FILE_NUMBER," +
                                     "PHONE,FAX,EMAIL,PR_ACCOUNT_ID,PRICE_LEVEL_ID";
        }

        /// <summary>
        /// Header object: ObjectList[0]. Most methods here read its first row for CURRENCY_ID,
        /// EXCHANGE_RATE, TRAN_DATE and PR_DETAIL_ID.
        /// </summary>
        public Pos_So Pos_So
        {
            get { return this.mPos_So; }
        }

        /// <summary>
        /// Detail object: ObjectList[1]. The formula evaluation adds and removes its temporary
        /// CALCULATION column on this table.
        /// </summary>
        public Pos_So_Detail Pos_So_Detail
        {
            get { return this.mPos_So_Detail; }
        }

        public Dm_Item Dm_Item
        {
            get { return this.mDm_Item; }
        }

        public Dm_Currency Dm_Currency
        {
            get { return this.mDm_Currency; }
        }

        public QuantityConversion QuantityConversion
        {
            get { return this.mQuantityConversion; }
        }

        /// <summary>
        /// Does nothing until the header object exists. Otherwise it re-points the header at the
        /// new TranId and reloads its defaults, the lookups and the config. It also reloads the
        /// formula rows for the new transaction id. Only the header's defaults are reloaded here,
        /// not the detail's.
        /// </summary>
        public override void ChangeTranId()
        {
            if (mPos_So != null)
            {
                mPos_So.TranId = base.TranId;
                mPos_So.LoadDefaultValue(base.TranId);
                RegisterDefaultValues();
                base.LoadConfigValue();
                // Formulas are stored per transaction id, so a new id needs a new formula set. The
                // next call then rebuilds the _ORIG copy from these rows.
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + base.TranId + "' and ACTIVE=1");
                this.RefreshSysCalculation();
            }
        }

        /// <summary>
        /// Rebuilds SYS_TRAN_CALCULATION_ORIG from the current SYS_TRAN_CALCULATION. Each target
        /// field and each dotted field reference in the formulas is renamed to its _ORIG twin, so
        /// the same rules can run on the original-currency columns. It requires that the _ORIG
        /// table already exists: LoadDm creates it, and the Clear on the missing table would throw
        /// otherwise.
        /// </summary>
        private void RefreshSysCalculation()
        {
            // The old copy is cleared and removed before a fresh Copy is added under the same
            // name. DataTableCollection.Add rejects a second table with the same name.
            base.DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Clear();
            base.DataSet.Tables.Remove("SYS_TRAN_CALCULATION_ORIG");
            DataTable temp = base.DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();
            temp.TableName = "SYS_TRAN_CALCULATION_ORIG";
            base.DataSet.Tables.Add(temp);
            foreach (DataRow r in base.DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows)
            {
                // The field_id tests run one after another on the same row. A value already
                // renamed, such as UNIT_PRICE_ORIG, cannot match a later test, so each row is
                // renamed at most once.
                if (r["field_id"].ToString().Trim() == "UNIT_PRICE")
                {
                    r["field_id"] = "UNIT_PRICE_ORIG";
                }
                if (r["field_id"].ToString().Trim() == "AMOUNT")
                {
                    r["field_id"] = "AMOUNT_ORIG";
                }
                if (r["field_id"].ToString().Trim() == "VAT_INCOME_AMOUNT")
                {
                    r["field_id"] = "VAT_INCOME_AMOUNT_ORIG";
                }
                if (r["field_id"].ToString().Trim() == "VAT_TAX_AMOUNT")
                {
                    r["field_id"] = "VAT_TAX_AMOUNT_ORIG";
                }
                if (r["field_id"].ToString().Trim() == "DISCOUNT_AMOUNT")
                {
                    r["field_id"] = "DISCOUNT_AMOUNT_ORIG";
                }
                if (r["field_id"].ToString().Trim() == "LUX_TAX_AMOUNT")
                {
                    r["field_id"] = "LUX_TAX_AMOUNT_ORIG";
                }
                if (r["field_id"].ToString().Trim() == "EMPLOYEE_COMMISSION")
                {
                    r["field_id"] = "EMPLOYEE_COMMISSION_ORIG";
                }
                if (r["field_id"].ToString().Trim() == "EXPORT_TAX_AMOUNT")
                {
                    r["field_id"] = "EXPORT_TAX_AMOUNT_ORIG";
                }
                if (r["field_id"].ToString().Trim() == "SALE_COST")
                {
                    r["field_id"] = "SALE_COST_ORIG";
                }
                if (r["field_id"].ToString().Trim() == "TOTAL_AMOUNT")
                {
                    r["field_id"] = "TOTAL_AMOUNT_ORIG";
                }

                // References are matched with both dots around the name, so shorter names do not
                // hit inside longer ones. For example, ".VAT_TAX_AMOUNT." contains "AMOUNT." but
                // not ".AMOUNT.", so the AMOUNT replacement leaves it alone, and ".TOTAL_AMOUNT."
                // stays for its own rule.
                r["FORMULA"] = r["FORMULA"].ToString().Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.");
                r["FORMULA"] = r["FORMULA"].ToString().Replace(".AMOUNT.", ".AMOUNT_ORIG.");
                r["FORMULA"] = r["FORMULA"].ToString().Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_ORIG.");
                r["FORMULA"] = r["FORMULA"].ToString().Replace(".VAT_INCOME_AMOUNT.", ".VAT_INCOME_AMOUNT_ORIG.");
                r["FORMULA"] = r["FORMULA"].ToString().Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_ORIG.");
                r["FORMULA"] = r["FORMULA"].ToString().Replace(".LUX_TAX_AMOUNT.", ".LUX_TAX_AMOUNT_ORIG.");
                r["FORMULA"] = r["FORMULA"].ToString().Replace(".EMPLOYEE_COMMISSION.", ".EMPLOYEE_COMMISSION_ORIG.");
                r["FORMULA"] = r["FORMULA"].ToString().Replace(".EXPORT_TAX_AMOUNT.", ".EXPORT_TAX_AMOUNT_ORIG.");
                r["FORMULA"] = r["FORMULA"].ToString().Replace(".SALE_COST.", ".SALE_COST_ORIG.");
                r["FORMULA"] = r["FORMULA"].ToString().Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");
                // Leaves each edited row in the Unchanged state, so the rebuilt table carries no
                // pending changes.
                r.AcceptChanges();
            }
        }

        /// <summary>
        /// Loads each lookup table only when the shared DataSet does not already have it, so other
        /// managers on the same DataSet do not cause reloads. Most tables keep only ACTIVE=1 rows.
        /// Lookups elsewhere that use Rows.Find on DM_ITEM, DM_WAREHOUSE or DM_VAT_TAX therefore
        /// return null for inactive ids.
        /// </summary>
        public override void LoadDm()
        {
            if (base.DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                // The "0=1" filter matches no rows, so only the column layout of DM_PR_DETAIL is
                // created here.
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,REC_PR_DETAIL_ID,PR_DETAIL_NAME,PR_DETAIL_CLASS_ID,CONTACT_PERSON,ADDRESS,TAX_FILE_NUMBER," +
                                     "PHONE,FAX,EMAIL,PR_ACCOUNT_ID,PRICE_LEVEL_ID ", "0=1");
            }
            if (base.DataSet.Tables.IndexOf("HR_EMPLOYEE_INFO") < 0)
            {
                // Columns are aliased to PHONE, FAX (always empty) and EMAIL, so these rows use
                // the same column names as DM_PR_DETAIL.
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME,WORK_PHONE AS PHONE,'' AS FAX, WORK_EMAIL AS EMAIL", "1=1");
            }
            if (base.DataSet.Tables.IndexOf("SYS_TRAN") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_MARKET") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_MARKET", "MARKET_ID,MARKET_NAME","ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_WAREHOUSE") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME,WAREHOUSE_CLASS_ID,ORGANIZATION_ID,ROOM_ID","ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_ITEM_OP") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME","ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_ITEM_SOURCE") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ITEM_SOURCE", "ITEM_SOURCE_ID,ITEM_SOURCE_NAME","ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME","ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_ITEM") < 0)
            {
                base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "DM_ITEM", "ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_UNIT") < 0)
            {
                base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "DM_UNIT", "ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_VAT_TAX") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE", "ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_PAYMENT_METHOD") < 0)
            {
                base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "DM_PAYMENT_METHOD", "ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_PAYMENT_TERM") < 0)
            {
                base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "DM_PAYMENT_TERM", "ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_POS_SHIFT_PR_KEY") < 0)
            {
                base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "DM_POS_SHIFT_PR_KEY", "1=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS", "ACTIVE=1");
            }
            // The _ORIG copy is built only on the first load of SYS_TRAN_CALCULATION. Later
            // reloads go through ChangeTranId or RefreshDm, which call RefreshSysCalculation to
            // rebuild it.
            if (base.DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + base.TranId + "' and ACTIVE=1");
                // Same renaming as RefreshSysCalculation: every target field and every ".FIELD."
                // reference among the ten amount and price names gets the _ORIG suffix.
                DataTable temp = base.DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();
                temp.TableName = "SYS_TRAN_CALCULATION_ORIG";
                base.DataSet.Tables.Add(temp);
                foreach (DataRow r in base.DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows)
                {
                    if (r["field_id"].ToString().Trim() == "UNIT_PRICE")
                    {
                        r["field_id"] = "UNIT_PRICE_ORIG";
                    }
                    if (r["field_id"].ToString().Trim() == "AMOUNT")
                    {
                        r["field_id"] = "AMOUNT_ORIG";
                    }
                    if (r["field_id"].ToString().Trim() == "VAT_INCOME_AMOUNT")
                    {
                        r["field_id"] = "VAT_INCOME_AMOUNT_ORIG";
                    }
                    if (r["field_id"].ToString().Trim() == "VAT_TAX_AMOUNT")
                    {
                        r["field_id"] = "VAT_TAX_AMOUNT_ORIG";
                    }
                    if (r["field_id"].ToString().Trim() == "DISCOUNT_AMOUNT")
                    {
                        r["field_id"] = "DISCOUNT_AMOUNT_ORIG";
                    }
                    if (r["field_id"].ToString().Trim() == "LUX_TAX_AMOUNT")
                    {
                        r["field_id"] = "LUX_TAX_AMOUNT_ORIG";
                    }
                    if (r["field_id"].ToString().Trim() == "EMPLOYEE_COMMISSION")
                    {
                        r["field_id"] = "EMPLOYEE_COMMISSION_ORIG";
                    }
                    if (r["field_id"].ToString().Trim() == "EXPORT_TAX_AMOUNT")
                    {
                        r["field_id"] = "EXPORT_TAX_AMOUNT_ORIG";
                    }
                    if (r["field_id"].ToString().Trim() == "SALE_COST")
                    {
                        r["field_id"] = "SALE_COST_ORIG";
                    }
                    if (r["field_id"].ToString().Trim() == "TOTAL_AMOUNT")
                    {
                        r["field_id"] = "TOTAL_AMOUNT_ORIG";
                    }

                    r["FORMULA"] = r["FORMULA"].ToString().Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.");
                    r["FORMULA"] = r["FORMULA"].ToString().Replace(".AMOUNT.", ".AMOUNT_ORIG.");
                    r["FORMULA"] = r["FORMULA"].ToString().Replace(".VAT_INCOME_AMOUNT.", ".VAT_INCOME_AMOUNT_ORIG.");
                    r["FORMULA"] = r["FORMULA"].ToString().Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_ORIG.");
                    r["FORMULA"] = r["FORMULA"].ToString().Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_ORIG.");
                    r["FORMULA"] = r["FORMULA"].ToString().Replace(".LUX_TAX_AMOUNT.", ".LUX_TAX_AMOUNT_ORIG.");
                    r["FORMULA"] = r["FORMULA"].ToString().Replace(".EMPLOYEE_COMMISSION.", ".EMPLOYEE_COMMISSION_ORIG.");
                    r["FORMULA"] = r["FORMULA"].ToString().Replace(".EXPORT_TAX_AMOUNT.", ".EXPORT_TAX_AMOUNT_ORIG.");
                    r["FORMULA"] = r["FORMULA"].ToString().Replace(".SALE_COST.", ".SALE_COST_ORIG.");
                    r["FORMULA"] = r["FORMULA"].ToString().Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");
                    r.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Unlike LoadDm, this reloads every listed table, except DM_PR_DETAIL, without checking
        /// whether it is already present. The _ORIG formula copy is rebuilt last so it matches the
        /// reloaded SYS_TRAN_CALCULATION.
        /// </summary>
        public override void RefreshDm()
        {
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_MARKET", "MARKET_ID,MARKET_NAME","ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME","ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME,WAREHOUSE_CLASS_ID,ORGANIZATION_ID,ROOM_ID", "ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ITEM_SOURCE", "ITEM_SOURCE_ID,ITEM_SOURCE_NAME","ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME,WORK_PHONE AS PHONE,'' AS FAX, WORK_EMAIL AS EMAIL", "1=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME","ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "DM_ITEM", "ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "DM_UNIT", "ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE","ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + base.TranId + "' and ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "DM_PAYMENT_METHOD","ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "DM_PAYMENT_TERM","ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "DM_POS_SHIFT_PR_KEY", "1=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS", "ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            this.RefreshSysCalculation();
        }

        /// <summary>
        /// Starts a new record: it clears the data, adds one header row and one empty detail row
        /// linked to it, and then runs EndEdit so the header's warehouse and item-op values reach
        /// the detail.
        /// </summary>
        public override void AddNewData()
        {
            this.ClearData();
            DataRow r = this.ObjectList[0].AddNew();

            // PROCESS_OPTION is used as a bit mask. STATUS becomes the first status in list order
            // whose Tag shares a bit with it. For example, with PROCESS_OPTION 6 (binary 110) and
            // tags 1, 2, 4 in that order, the tag 2 entry is chosen. If no tag matches, STATUS
            // keeps the row's default.
            int po_so_status_list = Convert.ToInt32(GetConfigValue("PROCESS_OPTION"));
            foreach (ItemCombobox ic in PosEnum.PosSoStatusToBind.GetPosSoStatusList(this.GARRERIAMain))
            {
                if ((Convert.ToInt32(ic.Tag) & po_so_status_list) != 0)
                {
                    r["STATUS"] = ic.Id;
                    break;
                }
            }
            r["TRAN_HOUR"] = DateTime.Now.Hour;
            r["TRAN_MINUTE"] = DateTime.Now.Minute;
            // With automatic numbering, TRAN_NO is set to the DF_EMPTY_TRANS_NO system value
            // instead of a real number.
            if ((bool)GetConfigValue("AUTO_TRAN_NO") && (this.TranNoField.Length != 0))
            {
                r[this.TranNoField] = base.GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO");
            }

            DataRow r1 = this.ObjectList[1].AddNew();
            // fr_key on the detail row is set to the header's pr_key, linking the line to its
            // header.
            r1["fr_key"] = r["pr_key"];
            this.EndEdit();
        }

        /// <summary>
        /// Wraps the base detail creation. For the detail object (id 1), it copies the header's
        /// ITEM_OP_ID and WAREHOUSE_ID into the new line when the matching *_ON_HEADER config is
        /// on. Any other id gets the base row unchanged.
        /// </summary>
        public override DataRow AddNewDetail(int detailID)
        {
            DataRow r = base.AddNewDetail(detailID);
            if (detailID == 1)
            {
                if ((bool)GetConfigValue("ITEM_OP_ID_ON_HEADER"))
                {
                    r["ITEM_OP_ID"] = this.mPos_So.GetValue("ITEM_OP_ID");
                }
                if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                {
                    r["WAREHOUSE_ID"] = this.mPos_So.GetValue("WAREHOUSE_ID");
                }
            }
            return r;
        }

        /// <summary>
        /// Duplicates the current record as a new one. With no header row it returns and changes
        /// nothing.
        /// </summary>
        public override void CopyRecord()
        {
            if (base.ObjectList[0].DataTable.Rows.Count == 0)
            {
                return;
            }
            // Every table is snapshotted with Copy before ClearData, because ClearData empties the
            // live tables that the copies are read from.
            List<DataTable> tables = new List<DataTable>();
            foreach (ObjectBase objBase in base.ObjectList)
            {
                DataTable table = objBase.DataTable.Copy();
                tables.Add(table);
            }
            this.ClearData();
            for (int index = 0; index < base.ObjectList.Count; index++)
            {
                foreach (DataRow r in tables[index].Rows)
                {
                    if (index == 0)
                    {
                        // The copied header gets the same fresh STATUS, current hour and minute,
                        // and placeholder TRAN_NO that AddNewData assigns, so the copy does not
                        // keep the source's values for these fields.
                        DataRow n = base.ObjectList[index].AddNew(r);
                        
                        int po_so_status_list = Convert.ToInt32(GetConfigValue("PROCESS_OPTION"));
                        foreach (ItemCombobox ic in PosEnum.PosSoStatusToBind.GetPosSoStatusList(this.GARRERIAMain))
                        {
                            if ((Convert.ToInt32(ic.Tag) & po_so_status_list) != 0)
                            {
                                n["STATUS"] = ic.Id;
                                break;
                            }
                        }
                        n["TRAN_HOUR"] = DateTime.Now.Hour;
                        n["TRAN_MINUTE"] = DateTime.Now.Minute;
                        if ((bool)GetConfigValue("AUTO_TRAN_NO") && (this.TranNoField.Length != 0))
                        {
                            n[this.TranNoField] = base.GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO");
                        }
                    }
                    else
                    {
                        // Detail rows go through the two-argument AddNewDetail overload from the
                        // base class, not the one-argument override in this class.
                        this.AddNewDetail(index, r);
                    }
                }
            }
        }

        /// <summary>
        /// After the base commits pending edits, the header's ITEM_OP_ID and WAREHOUSE_ID are
        /// pushed to the detail through SetValue when the matching *_ON_HEADER config is on. The
        /// push is skipped when the header row is not valid.
        /// </summary>
        public override void EndEdit()
        {
            base.EndEdit();
            if (this.mPos_So.IsValidRow(0))
            {
                if ((bool)GetConfigValue("ITEM_OP_ID_ON_HEADER"))
                {
                    this.mPos_So_Detail.SetValue("ITEM_OP_ID", this.mPos_So.DataTable.Rows[0]["ITEM_OP_ID"]);
                }
                if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                {
                    this.mPos_So_Detail.SetValue("WAREHOUSE_ID", this.mPos_So.DataTable.Rows[0]["WAREHOUSE_ID"]);
                }
            }
        }

        /// <summary>
        /// Adds two checks on top of the base rules: a duplicate TRAN_NO check, and a check that
        /// every detail warehouse belongs to the current organization or one of its children. Both
        /// are skipped when there is no header row or it is marked deleted.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            if ((this.mPos_So.DataTable.Rows.Count > 0) && (this.mPos_So.DataTable.Rows[0].RowState != DataRowState.Deleted))
            {
                this.CheckDuplicateTranNo();
                if ((bool)GetConfigValue("WAREHOUSE_BALANCE"))
                {
                    // i counts every detail row, including invalid ones, so it stays equal to the
                    // row's position in the table. That is the index the exception reports.
                    int i = 0;
                    foreach (DataRow r in this.mPos_So_Detail.DataTable.Rows)
                    {
                        if (mPos_So_Detail.IsValidRow(r))
                        {
                            // A warehouse id not found in DM_WAREHOUSE, such as an inactive one,
                            // gives null here, and that row is not checked.
                            DataRow r1 = base.DataSet.Tables["DM_WAREHOUSE"].Rows.Find(r["WAREHOUSE_ID"]);
                            if (r1 != null)
                            {
                                if (!Functions.InListAbsolute(r1["ORGANIZATION_ID"].ToString().Trim(),
                                                              Dm_Organization.GetChildOrganizationList(
                                                                  base.DataSet.Tables["DM_ORGANIZATION"],
                                                                  this.GetOrganizationID())))
                                {
                                    // When the warehouse is chosen on the header, the error is
                                    // raised on the header's WAREHOUSE_ID (row 0) instead of the
                                    // detail line that carries the copied value.
                                    if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                                    {
                                        throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", this.mPos_So.TableName,
                                                               "WAREHOUSE_ID", 0);
                                    }
                                    throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", this.mPos_So_Detail.TableName,
                                                           "WAREHOUSE_ID", i);
                                }
                            }
                        }
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Unless ALLOW_DUPLICATE_TRAN_NO is on, it looks for another record with the same
        /// organization, tran id and TRAN_NO dated inside the current year, and throws
        /// NOT_ALLOW_DUPLICATE_TRAN_NO if one is found. The "pr_key &lt;&gt;" condition excludes
        /// the record itself, so re-saving an existing record does not count as a duplicate.
        /// </summary>
        public override void CheckDuplicateTranNo()
        {
            if ((this.mPos_So.DataTable.Rows.Count > 0) && (this.mPos_So.DataTable.Rows[0].RowState != DataRowState.Deleted))
            {
                if (!(bool)GetConfigValue("ALLOW_DUPLICATE_TRAN_NO"))
                {
                    DataRow r = this.mPos_So.DataTable.Rows[0];
                    // Organization, tran id, number and key are passed as parameters. The year
                    // bounds are written into the SQL text through Functions.ParseDate.
                    string strsql = "select top 1 pr_key from " + this.mPos_So.TableName + " where organization_id=" +
                                    base.GARRERIAMain.BuildParameterName("organization_id")
                                    + " and tran_id= " + base.GARRERIAMain.BuildParameterName("tran_id") +
                                    " and tran_no=" + base.GARRERIAMain.BuildParameterName("tran_no") + " and pr_key <> " +
                                    base.GARRERIAMain.BuildParameterName("pr_key") + " AND TRAN_DATE >= " +
                                    Functions.ParseDate(this.GARRERIAMain.DayStartOfCurrentYear)
                                    + " AND TRAN_DATE <= " + Functions.ParseDate(this.GARRERIAMain.DayEndOfCurrentYear);
                    DbCommand cmm = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                    this.GARRERIAMain.DbMain.AddInParameter(cmm, "organization_id", DbType.String, r["organization_id"]);
                    this.GARRERIAMain.DbMain.AddInParameter(cmm, "tran_id", DbType.String, r["tran_id"]);
                    this.GARRERIAMain.DbMain.AddInParameter(cmm, "tran_no", DbType.String, r["tran_no"]);
                    this.GARRERIAMain.DbMain.AddInParameter(cmm, "pr_key", DbType.Guid, r["pr_key"]);
                    object o = this.GARRERIAMain.DbMain.ExecuteScalar(cmm);
                    // ExecuteScalar returns null when no row matches, or DBNull for a null column.
                    // Either result means the number is free.
                    if ((o != null) && (o != DBNull.Value))
                    {
                        throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", this.mPos_So.TableName, "TRAN_NO", 0,
                                               ":" + r["tran_no"].ToString().Trim());
                    }
                }
            }
        }

        /// <summary>
        /// Same check as the parameterless overload, but it tests the given number instead of the
        /// header's TRAN_NO. The organization, tran id and own key still come from the header row.
        /// </summary>
        public override void CheckDuplicateTranNo(string tranno)
        {
            if ((this.mPos_So.DataTable.Rows.Count > 0) && (this.mPos_So.DataTable.Rows[0].RowState != DataRowState.Deleted))
            {
                if (!(bool)GetConfigValue("ALLOW_DUPLICATE_TRAN_NO"))
                {
                    DataRow r = this.mPos_So.DataTable.Rows[0];
                    string strsql = "select top 1 pr_key from " + this.mPos_So.TableName + " where organization_id=" +
                                    base.GARRERIAMain.BuildParameterName("organization_id")
                                    + " and tran_id= " + base.GARRERIAMain.BuildParameterName("tran_id") +
                                    " and tran_no=" + base.GARRERIAMain.BuildParameterName("tran_no") + " and pr_key <> " +
                                    base.GARRERIAMain.BuildParameterName("pr_key") + " AND TRAN_DATE >= " +
                                    Functions.ParseDate(this.GARRERIAMain.DayStartOfCurrentYear)
                                    + " AND TRAN_DATE <= " + Functions.ParseDate(this.GARRERIAMain.DayEndOfCurrentYear);
                    DbCommand cmm = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                    this.GARRERIAMain.DbMain.AddInParameter(cmm, "organization_id", DbType.String, r["organization_id"]);
                    this.GARRERIAMain.DbMain.AddInParameter(cmm, "tran_id", DbType.String, r["tran_id"]);
                    this.GARRERIAMain.DbMain.AddInParameter(cmm, "tran_no", DbType.String, tranno);
                    this.GARRERIAMain.DbMain.AddInParameter(cmm, "pr_key", DbType.Guid, r["pr_key"]);
                    object o = this.GARRERIAMain.DbMain.ExecuteScalar(cmm);
                    if ((o != null) && (o != DBNull.Value))
                    {
                        throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", this.mPos_So.TableName, "TRAN_NO", 0,
                                               ":" + tranno);
                    }
                }
            }
        }

        /// <summary>
        /// Clears and rebuilds the default lookups for WAREHOUSE_ID, CURRENCY_ID, MARKET_ID,
        /// PAYMENT_METHOD_ID and PAYMENT_TERM_ID. Each lookup wraps the DM table present in the
        /// DataSet at this moment, so the method must run after LoadDm, and again after
        /// ChangeTranId.
        /// </summary>
        public override void RegisterDefaultValues()
        {
            base.DefaultHashTable.Clear();
            base.DefaultHashTable.Add("WAREHOUSE_ID",
                                      new GARRERIA.Base.Forms.GARRERIALookUp(base.DataSet.Tables["DM_WAREHOUSE"],
                "WAREHOUSE_NAME", "WAREHOUSE_ID"));
            base.DefaultHashTable.Add("CURRENCY_ID",
                                      new GARRERIA.Base.Forms.GARRERIALookUp(base.DataSet.Tables["DM_CURRENCY"],
                "CURRENCY_NAME", "CURRENCY_ID"));
            base.DefaultHashTable.Add("MARKET_ID",
                                      new GARRERIA.Base.Forms.GARRERIALookUp(base.DataSet.Tables["DM_MARKET"],
                "MARKET_NAME", "MARKET_ID"));
            base.DefaultHashTable.Add("PAYMENT_METHOD_ID",
                                      new GARRERIA.Base.Forms.GARRERIALookUp(base.DataSet.Tables["DM_PAYMENT_METHOD"],
                "PAYMENT_METHOD_NAME", "PAYMENT_METHOD_ID"));
            base.DefaultHashTable.Add("PAYMENT_TERM_ID",
                                      new GARRERIA.Base.Forms.GARRERIALookUp(base.DataSet.Tables["DM_PAYMENT_TERM"],
                "PAYMENT_TERM_NAME", "PAYMENT_TERM_ID"));
        }

        /// <summary>
        /// Writes a value and rounds it to the precision set for the field's kind. Home amounts use
        /// DECIMAL_AMOUNT, original-currency amounts DECIMAL_AMOUNT_ORIG, home and warehouse prices
        /// DECIMAL_PRICE, original prices DECIMAL_PRICE_ORIG, and quantities DECIMAL_QTY. For the
        /// rounded fields the value must be a boxed decimal, or the cast throws. Any other field
        /// name is stored as given.
        /// </summary>
        private void SetFieldValue(DataRow row, string fieldname, object value)
        {
            // Names are upper-cased before matching, so lower-case names such as "amount" passed
            // by callers still get rounded.
            switch (fieldname.ToUpper())
            {
                case "AMOUNT":
                case "SALE_COST":
                case "VAT_INCOME_AMOUNT":
                case "VAT_TAX_AMOUNT":
                case "DISCOUNT_AMOUNT":
                case "LUX_TAX_AMOUNT":
                case "EMPLOYEE_COMMISSION":
                case "EXPORT_TAX_AMOUNT":
                case "TOTAL_AMOUNT":
                    row[fieldname] = Functions.Round((decimal) value, (int) base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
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
                    row[fieldname] = Functions.Round((decimal) value,
                                                     (int) base.GARRERIAMain.SystemVars.GetSystemVar(
                                                         "DECIMAL_AMOUNT_ORIG"));
                    break;
                case "UNIT_PRICE":
                case "UNIT_PRICE_WH":
                    row[fieldname] = Functions.Round((decimal) value, (int) base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
                    break;

                case "UNIT_PRICE_ORIG":
                    row[fieldname] = Functions.Round((decimal) value,
                                                     (int) base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG"));
                    break;
                case "QUANTITY":
                case "QUANTITY_EXTRA":
                case "QUANTITY_WH":
                    row[fieldname] = Functions.Round((decimal) value, (int) base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY"));
                    break;
                default:
                    row[fieldname] = value;
                    break;
            }
        }

        /// <summary>
        /// Keeps one pair of columns in step after a field changes. In a foreign currency, a
        /// changed _ORIG field is converted into its home column through Functions.GetAmount or
        /// GetUnitPrice with the header's exchange rate. In the main currency, a changed home field
        /// is copied unrounded into its _ORIG column. Fields outside the ten pairs, such as
        /// QUANTITY or UNIT_PRICE_WH, leave the row unchanged, and nothing happens without a valid
        /// header.
        /// </summary>
        private void SetHomeValue(DataRow row, string fieldname)
        {
            if (!this.mPos_So.IsValidRow(0))
            {
                return;
            }
            string currency_id = this.mPos_So.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            decimal exchange_rate = (decimal) this.mPos_So.DataTable.Rows[0]["EXCHANGE_RATE"];
            // Compares against MainCurrency, while the ColumnValueChanged overloads compare
            // against the MAIN_CURRENCY system variable.
            if (currency_id != base.GARRERIAMain.MainCurrency)
            {
                switch (fieldname)
                {
                    case "AMOUNT_ORIG":
                        row["AMOUNT"] = Functions.GetAmount(base.GARRERIAMain, row[fieldname], exchange_rate);
                        return;

                    case "UNIT_PRICE_ORIG":
                        row["UNIT_PRICE"] = Functions.GetUnitPrice(base.GARRERIAMain, row[fieldname], exchange_rate);
                        return;

                    case "VAT_TAX_AMOUNT_ORIG":
                        row["VAT_TAX_AMOUNT"] = Functions.GetAmount(base.GARRERIAMain, row[fieldname], exchange_rate);
                        return;

                    case "VAT_INCOME_AMOUNT_ORIG":
                        row["VAT_INCOME_AMOUNT"] = Functions.GetAmount(base.GARRERIAMain, row[fieldname], exchange_rate);
                        return;

                    case "DISCOUNT_AMOUNT_ORIG":
                        row["DISCOUNT_AMOUNT"] = Functions.GetAmount(base.GARRERIAMain, row[fieldname], exchange_rate);
                        return;

                    case "EXPORT_TAX_AMOUNT_ORIG":
                        row["EXPORT_TAX_AMOUNT"] = Functions.GetAmount(base.GARRERIAMain, row[fieldname], exchange_rate);
                        return;

                    case "LUX_TAX_AMOUNT_ORIG":
                        row["LUX_TAX_AMOUNT"] = Functions.GetAmount(base.GARRERIAMain, row[fieldname], exchange_rate);
                        return;

                    case "EMPLOYEE_COMMISSION_ORIG":
                        row["EMPLOYEE_COMMISSION"] = Functions.GetAmount(base.GARRERIAMain, row[fieldname], exchange_rate);
                        return;

                    case "SALE_COST_ORIG":
                        row["SALE_COST"] = Functions.GetAmount(base.GARRERIAMain, row[fieldname], exchange_rate);
                        return;

                    case "TOTAL_AMOUNT_ORIG":
                        row["TOTAL_AMOUNT"] = Functions.GetAmount(base.GARRERIAMain, row[fieldname], exchange_rate);
                        return;
                }
                // In a foreign currency, a change to a home column never flows back into its _ORIG
                // column.
                return;
            }
            switch (fieldname)
            {
                case "AMOUNT":
                    row["AMOUNT_ORIG"] = row["AMOUNT"];
                    return;

                case "UNIT_PRICE":
                    row["UNIT_PRICE_ORIG"] = row["UNIT_PRICE"];
                    return;

                case "VAT_TAX_AMOUNT":
                    row["VAT_TAX_AMOUNT_ORIG"] = row["VAT_TAX_AMOUNT"];
                    return;

                case "VAT_INCOME_AMOUNT":
                    row["VAT_INCOME_AMOUNT_ORIG"] = row["VAT_INCOME_AMOUNT"];
                    return;

                case "DISCOUNT_AMOUNT":
                    row["DISCOUNT_AMOUNT_ORIG"] = row["DISCOUNT_AMOUNT"];
                    return;

                case "EXPORT_TAX_AMOUNT":
                    row["EXPORT_TAX_AMOUNT_ORIG"] = row["EXPORT_TAX_AMOUNT"];
                    return;

                case "LUX_TAX_AMOUNT":
                    row["LUX_TAX_AMOUNT_ORIG"] = row["LUX_TAX_AMOUNT"];
                    return;
                case "EMPLOYEE_COMMISSION":
                    row["EMPLOYEE_COMMISSION_ORIG"] = row["EMPLOYEE_COMMISSION"];
                    return;
                case "SALE_COST":
                    row["SALE_COST_ORIG"] = row["SALE_COST"];
                    return;
                case "TOTAL_AMOUNT":
                    row["TOTAL_AMOUNT_ORIG"] = row["TOTAL_AMOUNT"];
                    return;
            }
        }

        /// <summary>
        /// Propagates an edit on one detail row. It first syncs the changed field with
        /// SetHomeValue, then finds every formula whose text contains ".FIELD." and evaluates each
        /// one on this row. After that, it recurses on each field just computed, so chains of
        /// formulas settle. Foreign-currency headers use the _ORIG formula table, and main-currency
        /// headers use the plain table.
        /// </summary>
        public void ColumnValueChanged(DataRow row, string fieldName)
        {
            if (this.mPos_So.DataTable.Rows.Count == 0)
            {
                return;
            }
            decimal exchange_rate = (decimal) this.mPos_So.DataTable.Rows[0]["EXCHANGE_RATE"];
            string currency_id = this.mPos_So.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            int amount_decimal = (int) base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            if (currency_id != base.GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                this.SetHomeValue(row, fieldName);
                ArrayList args = new ArrayList();
                // The LIKE pattern keeps the surrounding dots, so editing AMOUNT does not pick
                // formulas that only mention TOTAL_AMOUNT.
                DataView dv = new DataView(base.DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"],
                                           "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty,
                                           DataViewRowState.CurrentRows);
                foreach (DataRowView drv in dv)
                {
                    // When DISCOUNT_RATE is zero, the discount-amount formula is skipped, so an
                    // amount already in the row is kept instead of being recomputed. Because the
                    // field is skipped, it is also not added to args, and its dependents do not
                    // run from this rule.
                    if (!(((drv["field_id"].ToString() == "DISCOUNT_AMOUNT_ORIG") && (((decimal) row["DISCOUNT_RATE"]) == decimal.Zero))))
                    {
                        args.Add(drv["FIELD_ID"].ToString().Trim());
                        // Formula text becomes a DataColumn expression: dots are removed, colons
                        // become dots, and "SYSTEM.INT32" is restored to the .NET type name. For
                        // example, ".QUANTITY.*.UNIT_PRICE_ORIG." becomes
                        // QUANTITY*UNIT_PRICE_ORIG, which for a row with 3 and 10 gives
                        // CALCULATION = 30.
                        DataColumn calcolumn = new DataColumn("CALCULATION", Type.GetType("System.Decimal"),
                                                              drv["formula"].ToString().Replace(".",
                                                                                                string.Empty).Replace(":",
                                                                                                                      ".")
                                                                  .Replace(":", ".").Replace("SYSTEM.INT32",
                                                                                             "System.Int32"));
                        // The expression column exists only long enough to read this row's result.
                        // It is removed before the next formula, because each formula reuses the
                        // name CALCULATION.
                        this.mPos_So_Detail.DataTable.Columns.Add(calcolumn);
                        // The result goes through SetFieldValue, so it is rounded to the target
                        // field's precision. The target is also not passed to SetHomeValue here.
                        // Its home twin is set when the recursive call below handles that field.
                        this.SetFieldValue(row, drv["FIELD_ID"].ToString().Trim(), row["calculation"]);
                        row.EndEdit();
                        this.mPos_So_Detail.DataTable.Columns.Remove(calcolumn);
                    }
                }
                // Recursion runs only after all formulas for the current field have been written,
                // so each dependent sees every value computed at this level.
                foreach (object o_fieldName in args)
                {
                    this.ColumnValueChanged(row, o_fieldName.ToString());
                }
            }
            else
            {
                this.SetHomeValue(row, fieldName);
                ArrayList args = new ArrayList();
                // In the main currency, the plain formula table is used. SetHomeValue has already
                // copied the edited field into its _ORIG twin, and each recursive call copies the
                // next computed field the same way.
                DataView dv = new DataView(base.DataSet.Tables["SYS_TRAN_CALCULATION"],
                                           "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty,
                                           DataViewRowState.CurrentRows);
                foreach (DataRowView drv in dv)
                {
                    if (!(((drv["field_id"].ToString() == "DISCOUNT_AMOUNT") && (((decimal)row["DISCOUNT_RATE"]) == decimal.Zero))))
                    {
                        args.Add(drv["FIELD_ID"].ToString().Trim());
                        DataColumn calcolumn = new DataColumn("CALCULATION", Type.GetType("System.Decimal"),
                                                              drv["formula"].ToString().Replace(".",
                                                                                                string.Empty).Replace(":",
                                                                                                                      ".")
                                                                  .Replace(":", ".").Replace("SYSTEM.INT32",
                                                                                             "System.Int32"));
                        this.mPos_So_Detail.DataTable.Columns.Add(calcolumn);
                        this.SetFieldValue(row, drv["FIELD_ID"].ToString().Trim(), row["calculation"]);
                        row.EndEdit();
                        this.mPos_So_Detail.DataTable.Columns.Remove(calcolumn);
                    }
                }
                foreach (object o_fieldName in args)
                {
                    this.ColumnValueChanged(row, o_fieldName.ToString());
                }
            }
        }

        /// <summary>
        /// Same propagation as the row version, applied to every non-deleted detail row at once, as
        /// needed after a header-level change. Here the DISCOUNT_RATE exception is not applied, so
        /// the discount formula runs on every row.
        /// </summary>
        public void ColumnValueChanged(string fieldName)
        {
            if (this.mPos_So.DataTable.Rows.Count == 0)
            {
                return;
            }
            decimal exchange_rate = (decimal) this.mPos_So.DataTable.Rows[0]["EXCHANGE_RATE"];
            string currency_id = this.mPos_So.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            int amount_decimal = (int) base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            if (currency_id != base.GARRERIAMain.MainCurrency)
            {
                foreach (DataRow r in this.mPos_So_Detail.DataTable.Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        this.SetHomeValue(r, fieldName);
                    }
                }
                ArrayList args = new ArrayList();
                DataView dv = new DataView(base.DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"],
                                           "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty,
                                           DataViewRowState.CurrentRows);
                foreach (DataRowView drv in dv)
                {
                    
                    args.Add(drv["FIELD_ID"].ToString().Trim());
                    // The expression column is evaluated for all rows while it exists. Deleted
                    // rows are skipped when results are written back.
                    DataColumn calcolumn = new DataColumn("CALCULATION", Type.GetType("System.Decimal"),
                                                          drv["formula"].ToString().Replace(".", string.Empty).Replace(
                                                              ":", ".").Replace(":", ".").Replace("SYSTEM.INT32",
                                                                                                  "System.Int32"));
                    this.mPos_So_Detail.DataTable.Columns.Add(calcolumn);
                    foreach (DataRow r in this.mPos_So_Detail.DataTable.Rows)
                    {
                        if (r.RowState != DataRowState.Deleted)
                        {
                            this.SetFieldValue(r, drv["FIELD_ID"].ToString().Trim(), r["calculation"]);
                            r.EndEdit();
                        }
                    }
                    this.mPos_So_Detail.DataTable.Columns.Remove(calcolumn);
                }
                // The recursion is again table-wide, so each dependent field is recomputed on
                // every non-deleted line.
                foreach (object o_fieldName in args)
                {
                    this.ColumnValueChanged(o_fieldName.ToString());
                }
            }
            else
            {
                foreach (DataRow r in this.mPos_So_Detail.DataTable.Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        this.SetHomeValue(r, fieldName);
                    }
                }
                ArrayList args = new ArrayList();
                DataView dv = new DataView(base.DataSet.Tables["SYS_TRAN_CALCULATION"],
                                           "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty,
                                           DataViewRowState.CurrentRows);
                foreach (DataRowView drv in dv)
                {
                    args.Add(drv["FIELD_ID"].ToString().Trim());
                    DataColumn calcolumn = new DataColumn("CALCULATION", Type.GetType("System.Decimal"),
                                                          drv["formula"].ToString().Replace(".", string.Empty).Replace(
                                                              ":", ".").Replace(":", ".").Replace("SYSTEM.INT32",
                                                                                                  "System.Int32"));
                    this.mPos_So_Detail.DataTable.Columns.Add(calcolumn);
                    foreach (DataRow r in this.mPos_So_Detail.DataTable.Rows)
                    {
                        if (r.RowState != DataRowState.Deleted)
                        {
                            this.SetFieldValue(r, drv["FIELD_ID"].ToString().Trim(), r["calculation"]);
                            r.EndEdit();
                        }
                    }
                    this.mPos_So_Detail.DataTable.Columns.Remove(calcolumn);
                }
                foreach (object o_fieldName in args)
                {
                    this.ColumnValueChanged(o_fieldName.ToString());
                }
            }
        }

        /// <summary>
        /// Re-syncs all ten column pairs on every non-deleted detail row without running any
        /// formulas. In a foreign currency, each home column is recomputed from its _ORIG value at
        /// the header's exchange rate. In the main currency, each _ORIG column is set from its home
        /// value. This suits a change of currency or exchange rate on the header.
        /// </summary>
        public void ColumnValueChanged()
        {
            if (this.mPos_So.DataTable.Rows.Count == 0)
            {
                return;
            }
            decimal exchange_rate = (decimal) this.mPos_So.DataTable.Rows[0]["EXCHANGE_RATE"];
            string currency_id = this.mPos_So.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            int amount_decimal = (int) base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            if (currency_id != base.GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                foreach (DataRow r in this.mPos_So_Detail.DataTable.Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        // Prices use GetUnitPrice and the other nine fields use GetAmount. Every
                        // result passes through SetFieldValue, so it is rounded to the home
                        // precision.
                        this.SetFieldValue(r, "UNIT_PRICE", Functions.GetUnitPrice(base.GARRERIAMain,
                                                                                   r["unit_price_orig"], exchange_rate));
                        this.SetFieldValue(r, "VAT_TAX_AMOUNT",
                                           Functions.GetAmount(base.GARRERIAMain, r["VAT_TAX_AMOUNT_ORIG"], exchange_rate));
                        this.SetFieldValue(r, "AMOUNT", Functions.GetAmount(base.GARRERIAMain, r["AMOUNT_ORIG"], exchange_rate));
                        this.SetFieldValue(r, "VAT_INCOME_AMOUNT",
                                           Functions.GetAmount(base.GARRERIAMain, r["VAT_INCOME_AMOUNT_ORIG"],
                                                               exchange_rate));
                        this.SetFieldValue(r, "DISCOUNT_AMOUNT",
                                           Functions.GetAmount(base.GARRERIAMain, r["DISCOUNT_AMOUNT_ORIG"], exchange_rate));
                        this.SetFieldValue(r, "LUX_TAX_AMOUNT",
                                           Functions.GetAmount(base.GARRERIAMain, r["LUX_TAX_AMOUNT_ORIG"], exchange_rate));
                        this.SetFieldValue(r, "EMPLOYEE_COMMISSION",
                                           Functions.GetAmount(base.GARRERIAMain, r["EMPLOYEE_COMMISSION_ORIG"],
                                                               exchange_rate));
                        this.SetFieldValue(r, "EXPORT_TAX_AMOUNT",
                                           Functions.GetAmount(base.GARRERIAMain, r["EXPORT_TAX_AMOUNT_ORIG"], exchange_rate));
                        this.SetFieldValue(r, "SALE_COST", Functions.GetAmount(base.GARRERIAMain, r["SALE_COST_ORIG"], exchange_rate));
                        this.SetFieldValue(r, "TOTAL_AMOUNT",
                                           Functions.GetAmount(base.GARRERIAMain, r["TOTAL_AMOUNT_ORIG"], exchange_rate));
                    }
                }
            }
            else
            {
                foreach (DataRow r in this.mPos_So_Detail.DataTable.Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        this.SetFieldValue(r, "UNIT_PRICE_ORIG", r["UNIT_PRICE"]);
                        this.SetFieldValue(r, "AMOUNT_ORIG", r["AMOUNT"]);
                        this.SetFieldValue(r, "VAT_TAX_AMOUNT_ORIG", r["VAT_TAX_AMOUNT"]);
                        this.SetFieldValue(r, "VAT_INCOME_AMOUNT_ORIG", r["VAT_INCOME_AMOUNT"]);
                        this.SetFieldValue(r, "DISCOUNT_AMOUNT_ORIG", r["DISCOUNT_AMOUNT"]);
                        this.SetFieldValue(r, "LUX_TAX_AMOUNT_ORIG", r["LUX_TAX_AMOUNT"]);
                        this.SetFieldValue(r, "EMPLOYEE_COMMISSION_ORIG", r["EMPLOYEE_COMMISSION"]);
                        this.SetFieldValue(r, "EXPORT_TAX_AMOUNT_ORIG", r["EXPORT_TAX_AMOUNT"]);
                        this.SetFieldValue(r, "SALE_COST_ORIG", r["SALE_COST"]);
                        this.SetFieldValue(r, "TOTAL_AMOUNT_ORIG", r["TOTAL_AMOUNT"]);
                    }
                }
            }
        }

        /// <summary>
        /// Single-row form of the pair re-sync, but only in the main currency, where each home
        /// value is copied into its _ORIG column. In a foreign currency the row is left unchanged.
        /// </summary>
        public void ColumnValueChanged(DataRow row)
        {
            if (this.mPos_So.DataTable.Rows.Count == 0)
            {
                return;
            }
            decimal exchange_rate = (decimal) this.mPos_So.DataTable.Rows[0]["EXCHANGE_RATE"];
            string currency_id = this.mPos_So.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            int amount_decimal = (int) base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            if (currency_id != base.GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                DataRowState state = row.RowState;
            }
            else
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    this.SetFieldValue(row, "UNIT_PRICE_ORIG", row["UNIT_PRICE"]);
                    this.SetFieldValue(row, "AMOUNT_ORIG", row["AMOUNT"]);
                    this.SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG", row["VAT_TAX_AMOUNT"]);
                    this.SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG", row["VAT_INCOME_AMOUNT"]);
                    this.SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG", row["DISCOUNT_AMOUNT"]);
                    this.SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG", row["LUX_TAX_AMOUNT"]);
                    this.SetFieldValue(row, "EMPLOYEE_COMMISSION_ORIG", row["EMPLOYEE_COMMISSION"]);
                    this.SetFieldValue(row, "EXPORT_TAX_AMOUNT_ORIG", row["EXPORT_TAX_AMOUNT"]);
                    this.SetFieldValue(row, "SALE_COST_ORIG", row["SALE_COST"]);
                    this.SetFieldValue(row, "TOTAL_AMOUNT_ORIG", row["TOTAL_AMOUNT"]);
                }
            }
        }

        /// <summary>
        /// Formula propagation on one row using only the plain formula table, with no SetHomeValue
        /// step before the formulas. The _ORIG columns are therefore not touched, whatever the
        /// header currency is.
        /// </summary>
        public void ColumnValueChanged1(DataRow row, string fieldName)
        {
            if (this.mPos_So.DataTable.Rows.Count == 0)
            {
                return;
            }
            ArrayList args = new ArrayList();
            DataView dv = new DataView(base.DataSet.Tables["SYS_TRAN_CALCULATION"],
                                       "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty,
                                       DataViewRowState.CurrentRows);
            foreach (DataRowView drv in dv)
            {
                // Same zero-DISCOUNT_RATE exception as in ColumnValueChanged: the discount-amount
                // formula is skipped, and its field is not pushed for recursion.
                if (!(((drv["field_id"].ToString() == "DISCOUNT_AMOUNT") && (((decimal) row["DISCOUNT_RATE"]) == decimal.Zero))))
                {
                    args.Add(drv["FIELD_ID"].ToString().Trim());
                    DataColumn calcolumn = new DataColumn("CALCULATION", Type.GetType("System.Decimal"),
                                                          drv["formula"].ToString().Replace(".",
                                                                                            string.Empty).Replace(":",
                                                                                                                  ".")
                                                              .Replace(":", ".").Replace("SYSTEM.INT32",
                                                                                         "System.Int32"));
                    this.mPos_So_Detail.DataTable.Columns.Add(calcolumn);
                    this.SetFieldValue(row, drv["FIELD_ID"].ToString().Trim(), row["calculation"]);
                    row.EndEdit();
                    this.mPos_So_Detail.DataTable.Columns.Remove(calcolumn);
                }
            }
            foreach (object o_fieldName in args)
            {
                this.ColumnValueChanged1(row, o_fieldName.ToString());
            }
        }

        /// <summary>
        /// Table-wide version of ColumnValueChanged1 over all non-deleted detail rows, using the
        /// plain formula table and no currency sync.
        /// </summary>
        public void ColumnValueChanged1(string fieldName)
        {
            if (this.mPos_So.DataTable.Rows.Count == 0)
            {
                return;
            }
            ArrayList args = new ArrayList();
            DataView dv = new DataView(base.DataSet.Tables["SYS_TRAN_CALCULATION"],
                                       "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty,
                                       DataViewRowState.CurrentRows);
            foreach (DataRowView drv in dv)
            {   
                args.Add(drv["FIELD_ID"].ToString().Trim());
                DataColumn calcolumn = new DataColumn("CALCULATION", Type.GetType("System.Decimal"),
                                                      drv["formula"].ToString().Replace(".", string.Empty).Replace(":",
                                                                                                                   ".").
                                                          Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                this.mPos_So_Detail.DataTable.Columns.Add(calcolumn);
                foreach (DataRow r in this.mPos_So_Detail.DataTable.Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        this.SetFieldValue(r, drv["FIELD_ID"].ToString().Trim(), r["calculation"]);
                        r.EndEdit();
                    }
                }
                this.mPos_So_Detail.DataTable.Columns.Remove(calcolumn);
            }
            foreach (object o_fieldName in args)
            {
                this.ColumnValueChanged1(o_fieldName.ToString());
            }
        }

        /// <summary>
        /// Copies home values into the _ORIG columns on every non-deleted detail row, only when the
        /// header is in the main currency. In any other currency it does nothing.
        /// </summary>
        public void ColumnValueChanged1()
        {
            if (this.mPos_So.DataTable.Rows.Count == 0)
            {
                return;
            }
            if (this.mPos_So.DataTable.Rows[0]["CURRENCY_ID"].ToString() ==
                base.GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                foreach (DataRow r in this.mPos_So_Detail.DataTable.Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        this.SetFieldValue(r, "UNIT_PRICE_ORIG", r["UNIT_PRICE"]);
                        this.SetFieldValue(r, "AMOUNT_ORIG", r["AMOUNT"]);
                        this.SetFieldValue(r, "VAT_TAX_AMOUNT_ORIG", r["VAT_TAX_AMOUNT"]);
                        this.SetFieldValue(r, "VAT_INCOME_AMOUNT_ORIG", r["VAT_INCOME_AMOUNT"]);
                        this.SetFieldValue(r, "DISCOUNT_AMOUNT_ORIG", r["DISCOUNT_AMOUNT"]);
                        this.SetFieldValue(r, "LUX_TAX_AMOUNT_ORIG", r["LUX_TAX_AMOUNT"]);
                        this.SetFieldValue(r, "EMPLOYEE_COMMISSION_ORIG", r["EMPLOYEE_COMMISSION"]);
                        this.SetFieldValue(r, "EXPORT_TAX_AMOUNT_ORIG", r["EXPORT_TAX_AMOUNT"]);
                        this.SetFieldValue(r, "SALE_COST_ORIG", r["SALE_COST"]);
                        this.SetFieldValue(r, "TOTAL_AMOUNT_ORIG", r["TOTAL_AMOUNT"]);
                    }
                }
            }
        }

        /// <summary>
        /// Single-row version of the copy above. It does nothing for a deleted row or a foreign
        /// currency.
        /// </summary>
        public void ColumnValueChanged1(DataRow row)
        {
            if (this.mPos_So.DataTable.Rows.Count == 0)
            {
                return;
            }
            if ((this.mPos_So.DataTable.Rows[0]["CURRENCY_ID"].ToString() ==
                base.GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString()) &&
                (row.RowState != DataRowState.Deleted))
            {
                this.SetFieldValue(row, "UNIT_PRICE_ORIG", row["UNIT_PRICE"]);
                this.SetFieldValue(row, "AMOUNT_ORIG", row["AMOUNT"]);
                this.SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG", row["VAT_TAX_AMOUNT"]);
                this.SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG", row["VAT_INCOME_AMOUNT"]);
                this.SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG", row["DISCOUNT_AMOUNT"]);
                this.SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG", row["LUX_TAX_AMOUNT"]);
                this.SetFieldValue(row, "EMPLOYEE_COMMISSION_ORIG", row["EMPLOYEE_COMMISSION"]);
                this.SetFieldValue(row, "EXPORT_TAX_AMOUNT_ORIG", row["EXPORT_TAX_AMOUNT"]);
                this.SetFieldValue(row, "SALE_COST_ORIG", row["SALE_COST"]);
                this.SetFieldValue(row, "TOTAL_AMOUNT_ORIG", row["TOTAL_AMOUNT"]);
            }
        }

        /// <summary>
        /// Looks up the rate for the header's currency on its TRAN_DATE. With no header row, or a
        /// deleted one, it returns a boxed int 1, not a decimal.
        /// </summary>
        public object GetExchangeRate()
        {
            if ((base.ObjectList[0].DataTable.Rows.Count > 0) &&
                (base.ObjectList[0].DataTable.Rows[0].RowState != DataRowState.Deleted))
            {
                string currency_id = base.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString();
                DateTime tran_date = (DateTime) base.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                return Dm_Exchange_Rate.GetExchangeRate(base.GARRERIAMain, currency_id, tran_date);
            }
            return 1;
        }

        /// <summary>
        /// Prices one detail line. The price level comes from the line, or from the partner's
        /// PRICE_LEVEL_ID in DM_PR_DETAIL when the line has none. The price is then requested for
        /// that partner, item, unit, level, currency and date.
        /// </summary>
        public void GetSalePrice(DataRow row)
        {
            if (this.mPos_So.IsValidRow(0))
            {
                DateTime tran_date = (DateTime) base.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                string item_id = row["ITEM_ID"].ToString();
                string price_level_id = row["PRICE_LEVEL_ID"].ToString();
                string pr_detail_id = base.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString().Trim();
                if (price_level_id == string.Empty)
                {
                    DataRow r = ObjectBase.GetRowByID(base.GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", pr_detail_id);
                    if (r != null)
                    {
                        price_level_id = r["PRICE_LEVEL_ID"].ToString();
                    }
                }
                if (salepricediscount == null)
                {
                    salepricediscount = new GARRERIA.AccBusiness.Sale.SalePriceDiscount(base.GARRERIAMain,
	                                                                               IssueReceive.ISSUE, true);
                }
                decimal sale_price = salepricediscount.GetSalePrice(base.DataSet.Tables["DM_ORGANIZATION"],
                                                                    pr_detail_id, item_id, row["UNIT_ID"].ToString(),
                                                                    price_level_id,
                                                                    base.ObjectList[0].DataTable.Rows[0][
                                                                        "CURRENCY_ID"].ToString().Trim(), tran_date);
                // A zero price is treated as no price found, and the line keeps its current price.
                if (sale_price != decimal.Zero)
                {
                    // Both price columns get the same value. The cascade then starts from the
                    // column that matches the header currency, so SetHomeValue derives the other
                    // column from it.
                    row["UNIT_PRICE"] = sale_price;
                    row["UNIT_PRICE_ORIG"] = sale_price;
                    if (this.mPos_So.GetValue("CURRENCY_ID").ToString() == base.GARRERIAMain.MainCurrency)
                    {
                        this.ColumnValueChanged(row, "UNIT_PRICE");
                    }
                    else
                    {
                        this.ColumnValueChanged(row, "UNIT_PRICE_ORIG");
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the price at the FIXED_PRICE_LEVEL_ID system level, with an empty partner id.
        /// Unlike GetSalePrice, it stores the result even when it is zero, and then runs the
        /// formulas that reference FIXED_UNIT_PRICE.
        /// </summary>
        public void GetFixedPrice(DataRow row)
        {
            if (this.mPos_So.IsValidRow(0))
            {
                DateTime tran_date = (DateTime) base.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                string item_id = row["ITEM_ID"].ToString();
                string price_level_id = base.GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString();
                if (salepricediscount == null)
                {
                    salepricediscount = new GARRERIA.AccBusiness.Sale.SalePriceDiscount(base.GARRERIAMain,
                                                                                   IssueReceive.ISSUE, true);
                }
                decimal sale_price = salepricediscount.GetSalePrice(base.DataSet.Tables["DM_ORGANIZATION"],
                                                                    string.Empty, item_id, row["UNIT_ID"].ToString(),
                                                                    price_level_id,
                                                                    base.ObjectList[0].DataTable.Rows[0][
                                                                        "CURRENCY_ID"].ToString().Trim(), tran_date);
                row["FIXED_UNIT_PRICE"] = sale_price;
                this.ColumnValueChanged(row, "FIXED_UNIT_PRICE");
            }
        }

        /// <summary>
        /// Queries salepricediscount for the line's item with the header's partner, currency and
        /// date. It does nothing without a valid header.
        /// </summary>
        public void GetDiscountRate(DataRow row)
        {
            if (this.mPos_So.IsValidRow(0))
            {
                DateTime tran_date = (DateTime) base.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                decimal exchange_rate = (decimal) base.ObjectList[0].DataTable.Rows[0]["EXCHANGE_RATE"];
                string pr_detail_id = base.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString().Trim();
                if (salepricediscount == null)
                {
                    salepricediscount = new GARRERIA.AccBusiness.Sale.SalePriceDiscount(base.GARRERIAMain,
                                                                                   IssueReceive.ISSUE, true);
                }
                salepricediscount.GetSaleDiscount(pr_detail_id, row["ITEM_ID"].ToString(),
                                                  base.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString().Trim(),
                                                  tran_date);
            }
        }

        /// <summary>
        /// Runs the per-line discount query for every valid detail row.
        /// </summary>
        public void GetDiscountRate()
        {
            foreach (DataRow drow in this.mPos_So_Detail.DataTable.Rows)
            {
                if (mPos_So_Detail.IsValidRow(drow))
                {
                    this.GetDiscountRate(drow);
                }
            }
        }

        /// <summary>
        /// Returns the item's VAT_TAX_ID from DM_ITEM, or an empty string when the item is not
        /// found, for example when it is inactive and was not loaded.
        /// </summary>
        public string GetVatTaxID(string itemid)
        {
            DataRow iRow = base.DataSet.Tables["DM_ITEM"].Rows.Find(itemid);
            if (iRow != null)
            {
                return iRow["VAT_TAX_ID"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Only commits the row's pending edit.
        /// </summary>
        public void ValidateQuantity(DataRow row)
        {
            row.EndEdit();
        }

        /// <summary>
        /// Derives the warehouse-unit and extra-unit quantities from QUANTITY, then a warehouse
        /// unit price that keeps the line value the same. For example, UNIT_PRICE 5 × QUANTITY 12 /
        /// QUANTITY_WH 1 gives UNIT_PRICE_WH 60, rounded to DECIMAL_PRICE. Formulas that reference
        /// either derived field then run.
        /// </summary>
        public void SetQuantityWH(DataRow row)
        {
            row["QUANTITY_WH"] = this.mQuantityConversion.ConvertQuantity((decimal) row["QUANTITY"],
                                                                          row["UNIT_ID"].ToString(),
                                                                          row["UNIT_ID_WH"].ToString());
            // With FORCE_UNIT_EXTRA_AS_UNIT set, the extra quantity is a plain copy of QUANTITY,
            // with no conversion through UNIT_ID_EXTRA.
            if (!(bool)base.GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT"))
            {
                row["QUANTITY_EXTRA"] = this.mQuantityConversion.ConvertQuantity((decimal) row["QUANTITY"],
                                                                                 row["UNIT_ID"].ToString(),
                                                                                 row["UNIT_ID_EXTRA"].ToString());
            }
            else
            {
                row["QUANTITY_EXTRA"] = row["QUANTITY"];
            }
            // A zero warehouse quantity sets the price to 0 instead of dividing by zero.
            if ((decimal) row["QUANTITY_WH"] != decimal.Zero)
            {
                row["UNIT_PRICE_WH"] = Functions.Round(((((decimal) row["UNIT_PRICE"]) * ((decimal) row["QUANTITY"])) / ((decimal) row["QUANTITY_WH"])), (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
            }
            else
            {
                row["UNIT_PRICE_WH"] = 0;
            }
            this.ColumnValueChanged(row, "QUANTITY_WH");
            this.ColumnValueChanged(row, "UNIT_PRICE_WH");
            row.EndEdit();
        }

        /// <summary>
        /// Recomputes only the warehouse price, from the current UNIT_PRICE, QUANTITY and
        /// QUANTITY_WH, with the same zero guard. It suits a price change where the quantities stay
        /// as they are.
        /// </summary>
        public void SetUnitPriceWH(DataRow row)
        {
            if ((decimal) row["QUANTITY_WH"] != decimal.Zero)
            {
                row["UNIT_PRICE_WH"] = Functions.Round(((((decimal) row["UNIT_PRICE"]) * ((decimal) row["QUANTITY"])) / ((decimal) row["QUANTITY_WH"])), (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
            }
            else
            {
                row["UNIT_PRICE_WH"] = 0;
            }
            this.ColumnValueChanged(row, "UNIT_PRICE_WH");
            row.EndEdit();
        }

        /// <summary>
        /// Returns null, not an empty string, when there is no valid header row.
        /// </summary>
        public string GetCurrency()
        {
            if (this.mPos_So.IsValidRow(0))
            {
                return this.mPos_So.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            }
            return null;
        }

        /// <summary>
        /// Refills DM_LOT_NO with the distinct lot number, manufacture date and expiry date
        /// combinations for the line's item. They come from WAREHOUSE_BALANCE and
        /// POS_PURCHASE_VIEW, with EXPIRE_DATE aliased so both halves of the UNION have the same
        /// columns. It does nothing without a valid header.
        /// </summary>
        public void GetLotNo(DataRow detailrow)
        {
            if (this.mPos_So.IsValidRow(0))
            {
                DataTable temp_dm = base.DataSet.Tables["DM_LOT_NO"];
                if (temp_dm != null)
                {
                    // The primary key is removed before reloading, because every loaded row
                    // arrives with KEY_COLUMN = ''. With the key in place, those rows would
                    // collide on the empty key.
                    base.DataSet.Tables["DM_LOT_NO"].PrimaryKey = null;
                    temp_dm.Clear();
                }
                string strsql = "(SELECT DISTINCT '' as KEY_COLUMN,LOT_NO,MANU_DATE,EXPIRE_DATE AS EXPIRED_DATE FROM WAREHOUSE_BALANCE WHERE ITEM_ID= " +
                                base.GARRERIAMain.BuildParameterName("ITEM_ID") + ") UNION (SELECT DISTINCT '' as KEY_COLUMN, LOT_NO,MANU_DATE ,EXPIRED_DATE FROM POS_PURCHASE_VIEW" +
                                " WHERE ITEM_ID= " + base.GARRERIAMain.BuildParameterName("ITEM_ID") + ")";
                DbCommand cmm = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                this.GARRERIAMain.DbMain.AddInParameter(cmm, "ITEM_ID", DbType.String, detailrow["ITEM_ID"].ToString());
                this.GARRERIAMain.DbMain.LoadDataSet(cmm, base.DataSet, "DM_LOT_NO");
                foreach (DataRow r in base.DataSet.Tables["DM_LOT_NO"].Rows)
                {
                    // The key is built by concatenating the lot number with the two date values as
                    // text, so two lots with the same number but different dates get different
                    // keys.
                    r["KEY_COLUMN"] = r["LOT_NO"].ToString() + r["MANU_DATE"] + r["EXPIRED_DATE"];
                }
                // The key is set again only after every row has its own concatenated value, so
                // Rows.Find works on this table afterwards.
                base.DataSet.Tables["DM_LOT_NO"].PrimaryKey = new DataColumn[] { base.DataSet.Tables["DM_LOT_NO"].Columns["KEY_COLUMN"] };
            }
        }

        /// <summary>
        /// True when at least one valid line has a non-empty extra unit that differs from its unit
        /// and its item is warehouse-tracked. It stops at the first such line.
        /// </summary>
        public bool ShowUnitExtra()
        {
            foreach (DataRow r in this.mPos_So_Detail.DataTable.Rows)
            {
                if (mPos_So_Detail.IsValidRow(r) && (r["UNIT_ID"].ToString() != r["UNIT_ID_EXTRA"].ToString()) && (r["UNIT_ID_EXTRA"].ToString() != string.Empty) &&
                    IsWarehouse(r["ITEM_ID"].ToString()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Needs both the transaction-level WAREHOUSE_BALANCE config and the item's own
        /// warehouse-balance setting.
        /// </summary>
        public bool IsWarehouse(string itemid)
        {
            return (bool)GetConfigValue("WAREHOUSE_BALANCE") && Dm_Item.IsWarehouseBalance(base.GARRERIAMain, this.GetDmNoLoad("DM_ITEM"), itemid);
        }

        /// <summary>
        /// Writes the pending payment and sale manager after the base's own writes, all within the
        /// same DbTransaction. Each is written only if it was created since the last successful
        /// UpdateData.
        /// </summary>
        protected override void UpdateOtherData(DbTransaction tran)
        {
            base.UpdateOtherData(tran);
            if (this.mPos_Payment != null)
            {
                this.mPos_Payment.UpdateData(tran);
            }
            if (this.mPos_SaleManager != null)
            {
                this.mPos_SaleManager.UpdateData(tran);
            }
        }

        /// <summary>
        /// The pending objects are cleared only after base.UpdateData returns. If the save throws,
        /// they stay set and are written again on the next attempt.
        /// </summary>
        public override void UpdateData()
        {
            base.UpdateData();
            this.mPos_Payment = null;
            this.mPos_SaleManager = null;
        }

        /// <summary>
        /// Finds the sale whose PR_KEY_SO is this header's PR_KEY, then loads and deletes it. The
        /// manager is kept in mPos_SaleManager even when no linked sale exists, so the next save
        /// calls its UpdateData inside this record's transaction. A header row must exist, because
        /// Rows[0] is read unguarded.
        /// </summary>
        public void DeletePosSale()
        {
            this.mPos_SaleManager = new Pos_SaleManager(base.GARRERIAMain, "POS_SALE_XB");
            string sqlString = "select top 1 PR_KEY from POS_SALE where PR_KEY_SO = " + base.GARRERIAMain.BuildParameterName("PR_KEY_SO");
            DbCommand cmm = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            this.GARRERIAMain.DbMain.AddInParameter(cmm, "PR_KEY_SO", DbType.Guid, this.mPos_So.DataTable.Rows[0]["PR_KEY"]);
            object o = this.GARRERIAMain.DbMain.ExecuteScalar(cmm);
            if ((o != null) && (o != DBNull.Value))
            {
                this.mPos_SaleManager.LoadRecordWithPrkey(o);
                this.mPos_SaleManager.DeleteData();
            }
        }

        /// <summary>
        /// Builds a new, unsaved sale from this record. The header gets link fields (SO_TRAN_ID,
        /// SO_TRAN_NO, SO_TRAN_DATE, SO_TRAN_HOUR, SO_TRAN_MINUTE, PR_KEY_SO), and the partner,
        /// currency, VAT and payment fields are copied. Each valid detail line is copied with all
        /// its prices, taxes and totals. The manager is not stored in this object, so saving it is
        /// the caller's job.
        /// </summary>
        public GARRERIA.POSBusiness.Sale.Pos_SaleManager TransferToSale()
        {
            GARRERIA.POSBusiness.Sale.Pos_SaleManager sale_manager = new GARRERIA.POSBusiness.Sale.Pos_SaleManager(this.GARRERIAMain, "POS_SALE_XB");
            sale_manager.AddNewData();
            sale_manager.Pos_Sale.DataTable.Rows[0]["SO_TRAN_ID"] = this.mPos_So.DataTable.Rows[0]["TRAN_ID"];
            sale_manager.Pos_Sale.DataTable.Rows[0]["SO_TRAN_NO"] = this.mPos_So.DataTable.Rows[0]["TRAN_NO"];
            sale_manager.Pos_Sale.DataTable.Rows[0]["SO_TRAN_DATE"] = this.mPos_So.DataTable.Rows[0]["TRAN_DATE"];
            sale_manager.Pos_Sale.DataTable.Rows[0]["SO_TRAN_HOUR"] = this.mPos_So.DataTable.Rows[0]["TRAN_HOUR"];
            sale_manager.Pos_Sale.DataTable.Rows[0]["SO_TRAN_MINUTE"] = this.mPos_So.DataTable.Rows[0]["TRAN_MINUTE"];
            sale_manager.Pos_Sale.DataTable.Rows[0]["PR_KEY_SO"] = this.mPos_So.DataTable.Rows[0]["PR_KEY"];

            sale_manager.Pos_Sale.DataTable.Rows[0]["VAT_TRAN_NO"] = this.mPos_So.DataTable.Rows[0]["VAT_TRAN_NO"];
            sale_manager.Pos_Sale.DataTable.Rows[0]["VAT_TRAN_DATE"] = this.mPos_So.DataTable.Rows[0]["VAT_TRAN_DATE"];
            sale_manager.Pos_Sale.DataTable.Rows[0]["VAT_TRAN_SERIE"] = this.mPos_So.DataTable.Rows[0]["VAT_TRAN_SERIE"];
            sale_manager.Pos_Sale.DataTable.Rows[0]["VAT_PURCHASE_ID"] = this.mPos_So.DataTable.Rows[0]["VAT_PURCHASE_ID"];
            sale_manager.Pos_Sale.DataTable.Rows[0]["ITEM_SOURCE_ID"] = this.mPos_So.DataTable.Rows[0]["ITEM_SOURCE_ID"];
            sale_manager.Pos_Sale.DataTable.Rows[0]["ITEM_OP_ID"] = this.mPos_So.DataTable.Rows[0]["ITEM_OP_ID"];
            sale_manager.Pos_Sale.DataTable.Rows[0]["WAREHOUSE_ID"] = this.mPos_So.DataTable.Rows[0]["WAREHOUSE_ID"];
            sale_manager.Pos_Sale.DataTable.Rows[0]["EMPLOYEE_ID"] = this.mPos_So.DataTable.Rows[0]["EMPLOYEE_ID"];
            sale_manager.Pos_Sale.DataTable.Rows[0]["MARKET_ID"] = this.mPos_So.DataTable.Rows[0]["MARKET_ID"];
            
            sale_manager.Pos_Sale.DataTable.Rows[0]["CURRENCY_ID"] = this.mPos_So.DataTable.Rows[0]["CURRENCY_ID"];
            sale_manager.Pos_Sale.DataTable.Rows[0]["EXCHANGE_RATE"] = this.mPos_So.DataTable.Rows[0]["EXCHANGE_RATE"];
            sale_manager.Pos_Sale.DataTable.Rows[0]["PR_DETAIL_ID"] = this.mPos_So.DataTable.Rows[0]["PR_DETAIL_ID"];
            sale_manager.Pos_Sale.DataTable.Rows[0]["REC_PR_DETAIL_ID"] = this.mPos_So.DataTable.Rows[0]["REC_PR_DETAIL_ID"];
            sale_manager.Pos_Sale.DataTable.Rows[0]["PR_DETAIL_NAME"] = this.mPos_So.DataTable.Rows[0]["PR_DETAIL_NAME"];
            sale_manager.Pos_Sale.DataTable.Rows[0]["CONTACT_PERSON"] = this.mPos_So.DataTable.Rows[0]["CONTACT_PERSON"];
            sale_manager.Pos_Sale.DataTable.Rows[0]["ADDRESS"] = this.mPos_So.DataTable.Rows[0]["ADDRESS"];
            sale_manager.Pos_Sale.DataTable.Rows[0]["TAX_FILE_NUMBER"] = this.mPos_So.DataTable.Rows[0]["TAX_FILE_NUMBER"];
            sale_manager.Pos_Sale.DataTable.Rows[0]["PAYMENT_METHOD_ID"] = this.mPos_So.DataTable.Rows[0]["PAYMENT_METHOD_ID"];
            sale_manager.Pos_Sale.DataTable.Rows[0]["PAYMENT_TERM_ID"] = this.mPos_So.DataTable.Rows[0]["PAYMENT_TERM_ID"];
            sale_manager.Pos_Sale.DataTable.Rows[0]["PAYMENT_DATE"] = this.mPos_So.DataTable.Rows[0]["PAYMENT_DATE"];
            sale_manager.Pos_Sale.DataTable.Rows[0]["COMMENTS"] = this.mPos_So.DataTable.Rows[0]["COMMENTS"];

            // Removes any detail lines the sale's AddNewData created, so the sale ends up with
            // only the copied lines.
            sale_manager.Pos_Sale_Detail.DeleteAll();
            foreach (DataRow r2 in this.mPos_So_Detail.DataTable.Rows)
            {
                // Invalid detail rows are skipped, so the sale can have fewer lines than this
                // record's table.
                if (!this.mPos_So_Detail.IsValidRow(r2)) continue;
                DataRow r1 = sale_manager.AddNewDetail(1);
                r1["LOT_NO"] = r2["LOT_NO"];
                r1["MANU_DATE"] = r2["MANU_DATE"];
                r1["RECEIVE_DATE"] = r2["RECEIVE_DATE"];
                r1["EXPIRED_TERM"] = r2["EXPIRED_TERM"];
                r1["EXPIRED_DATE"] = r2["EXPIRED_DATE"];
                r1["ITEM_ID"] = r2["ITEM_ID"];
                r1["DESCRIPTION"] = r2["DESCRIPTION"];
                r1["UNIT_ID"] = r2["UNIT_ID"];
                r1["QUANTITY"] = r2["QUANTITY"];
                r1["QUANTITY_EXTRA"] = r2["QUANTITY_EXTRA"];
                r1["QUANTITY_WH"] = r2["QUANTITY_WH"];

                // Both currency columns are copied directly, so the sale keeps the same computed
                // values without running its own formulas.
                r1["UNIT_PRICE_ORIG"] = r2["UNIT_PRICE_ORIG"];
                r1["UNIT_PRICE"] = r2["UNIT_PRICE"];
                r1["UNIT_PRICE_WH"] = r2["UNIT_PRICE_WH"];
                r1["AMOUNT_ORIG"] = r2["AMOUNT_ORIG"];
                r1["AMOUNT"] = r2["AMOUNT"];
                r1["VAT_INCOME_AMOUNT_ORIG"] = r2["VAT_INCOME_AMOUNT_ORIG"];
                r1["VAT_INCOME_AMOUNT"] = r2["VAT_INCOME_AMOUNT"];
                r1["VAT_TAX_ID"] = r2["VAT_TAX_ID"];
                r1["VAT_TAX_RATE"] = r2["VAT_TAX_RATE"];
                r1["VAT_TAX_AMOUNT_ORIG"] = r2["VAT_TAX_AMOUNT_ORIG"];
                r1["VAT_TAX_AMOUNT"] = r2["VAT_TAX_AMOUNT"];
                r1["EXPORT_TAX_RATE"] = r2["EXPORT_TAX_RATE"];
                r1["EXPORT_TAX_AMOUNT"] = r2["EXPORT_TAX_AMOUNT"];
                r1["EXPORT_TAX_AMOUNT_ORIG"] = r2["EXPORT_TAX_AMOUNT_ORIG"];
                r1["LUX_TAX_RATE"] = r2["LUX_TAX_RATE"];
                r1["LUX_TAX_AMOUNT_ORIG"] = r2["LUX_TAX_AMOUNT_ORIG"];
                r1["LUX_TAX_AMOUNT"] = r2["LUX_TAX_AMOUNT"];
                r1["EMPLOYEE_COMMISSION_RATE"] = r2["EMPLOYEE_COMMISSION_RATE"];
                r1["EMPLOYEE_COMMISSION_ORIG"] = r2["EMPLOYEE_COMMISSION_ORIG"];
                r1["EMPLOYEE_COMMISSION"] = r2["EMPLOYEE_COMMISSION"];
                r1["SALE_COST"] = r2["SALE_COST"];
                r1["SALE_COST_ORIG"] = r2["SALE_COST_ORIG"];
                r1["DISCOUNT_RATE"] = r2["DISCOUNT_RATE"];
                r1["DISCOUNT_AMOUNT_ORIG"] = r2["DISCOUNT_AMOUNT_ORIG"];
                r1["DISCOUNT_AMOUNT"] = r2["DISCOUNT_AMOUNT"];
                r1["TOTAL_AMOUNT_ORIG"] = r2["TOTAL_AMOUNT_ORIG"];
                r1["TOTAL_AMOUNT"] = r2["TOTAL_AMOUNT"];

                r1["FIXED_UNIT_PRICE"] = r2["FIXED_UNIT_PRICE"];
                r1["FIXED_AMOUNT"] = r2["FIXED_AMOUNT"];
                r1["ITEM_OP_ID"] = r2["ITEM_OP_ID"];
                r1["WAREHOUSE_ID"] = r2["WAREHOUSE_ID"];
                r1["PRICE_LEVEL_ID"] = r2["PRICE_LEVEL_ID"];               
            }
            // Returns the manager only when its header row is valid. Otherwise the caller gets
            // null.
            if (sale_manager != null)
            {
                if (sale_manager.Pos_Sale.IsValidRow(0))
                {
                    return sale_manager;
                }
            }
            return null;
        }

        /// <summary>
        /// Creates a receive-type payment linked to this header's PR_KEY and REC_PR_DETAIL_ID on
        /// the shared DataSet. It is stored in mPos_Payment so the next save writes it in the same
        /// transaction. A header row must exist.
        /// </summary>
        public Pos_Payment CreatePayment()
        {
            this.mPos_Payment = new Pos_Payment(base.GARRERIAMain, base.DataSet,
                  mPos_So.DataTable.Rows[0]["PR_KEY"],
                  null, mPos_So.DataTable.Rows[0]["REC_PR_DETAIL_ID"], ShareBusiness.POS.PosEnum.PosPaymentType.RECEIVE);
            return this.mPos_Payment;
        }

        /// <summary>
        /// Default config values for this transaction. The ones read in this class are
        /// WAREHOUSE_ID_ON_HEADER (true), ITEM_OP_ID_ON_HEADER (false), WAREHOUSE_BALANCE (true)
        /// and ALLOW_DUPLICATE_TRAN_NO (false).
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            base.InsertConfigValue("IS_OPENNING_BALANCE", "BOOLEAN", false);
            base.InsertConfigValue("TRAN_NO_BY_ORGANIZATION", "BOOLEAN", true);
            base.InsertConfigValue("IS_WAREHOUSE_TRANSFER", "BOOLEAN", false);
            base.InsertConfigValue("WAREHOUSE_ID_ON_HEADER", "BOOLEAN", true);
            base.InsertConfigValue("ITEM_OP_ID_ON_HEADER", "BOOLEAN", false);
            base.InsertConfigValue("AUTO_POSTING", "BOOLEAN", true);
            base.InsertConfigValue("WAREHOUSE_BALANCE", "BOOLEAN", true);
            base.InsertConfigValue("INVENTORY_BALANCE_WARNING", "BOOLEAN", false);
            base.InsertConfigValue("ALLOW_DUPLICATE_TRAN_NO", "BOOLEAN", false);
            base.InsertConfigValue("ALLOW_NON_INVENTORY_ITEM", "BOOLEAN", true);
        }

        /// <summary>
        /// Keeps a companion line in step with this line. The companion item comes from GetVBID for
        /// this line's item and unit, and an empty id means there is no companion and nothing
        /// changes. The companion is expected to be the next current row by LIST_ORDER.
        /// </summary>
        public void UpdateVB(DataRow row)
        {
            int current_rowindex = (int)row["LIST_ORDER"];
            string vb_id = this.GetVBID(row["ITEM_ID"].ToString(), row["UNIT_ID"].ToString());
            if (vb_id != string.Empty)
            {
                // The next line is found by LIST_ORDER greater than this row's, sorted ascending,
                // not by table position.
                DataView dv = new DataView(mPos_So_Detail.DataTable, "LIST_ORDER>" + current_rowindex.ToString(), 
                                "LIST_ORDER ASC", DataViewRowState.CurrentRows);
                // If the next line is valid and already holds the companion item, it gets this
                // line's QUANTITY, its derived quantities, and the formula cascade.
                if (dv.Count > 0 && mPos_So_Detail.IsValidRow(dv[0].Row) && dv[0].Row["ITEM_ID"].ToString() == vb_id)
                {
                    if (dv[0].Row["ITEM_ID"].ToString() == vb_id)
                    {
                        dv[0].Row["QUANTITY"] = row["QUANTITY"];
                        SetQuantityWH(dv[0].Row);
                        ColumnValueChanged(dv[0].Row,"QUANTITY");
                        return;
                    }
                }
                else
                {
                    // When the following line is not a valid companion line, a companion line is
                    // inserted right after this row's table position. It is filled from the item
                    // and given the same quantity.
                    int index = mPos_So_Detail.DataTable.Rows.IndexOf(row);
                    // The companion row is placed at table position index + 1. ItemChanged fills
                    // it from the item before the quantity is set, and the cascade runs after
                    // that.
                    DataRow r = this.InsertDetail(1, index + 1);
                    r["ITEM_ID"] = vb_id;
                    ItemChanged(r);
                    r["QUANTITY"] = row["QUANTITY"];
                    SetQuantityWH(r);
                    ColumnValueChanged(r, "QUANTITY");
                }
                
            }
        }

        /// <summary>
        /// Loads DM_ITEM_VB on first use, then returns VB_ID from the first active row matching the
        /// item and unit. It returns an empty string when there is no match.
        /// </summary>
        public string GetVBID(string itemid, string unitid)
        {
            if (base.DataSet.Tables.IndexOf("DM_ITEM_VB") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ITEM_VB", "ITEM_ID,UNIT_ID,VB_ID", "ACTIVE=1");
            }

            DataView dv = new DataView(base.DataSet.Tables["DM_ITEM_VB"], "ITEM_ID='" + itemid + "' and UNIT_ID='" + unitid + "'", String.Empty, DataViewRowState.CurrentRows);
            if (dv.Count > 0)
            {
                return dv[0]["VB_ID"].ToString();
            }
            return String.Empty;
        }

        /// <summary>
        /// Fills a detail line from its item's DM_ITEM row. It sets the description and units
        /// (UNIT_ID_WH starts as the item's base unit), the VAT id, and the VAT rate when
        /// DM_VAT_TAX has that id. Then it looks up the fixed price and commits the row. An item
        /// not found in DM_ITEM leaves the row unchanged.
        /// </summary>
        public void ItemChanged(DataRow row)
        {
            DataRow item = base.DataSet.Tables["DM_ITEM"].Rows.Find(row["ITEM_ID"]);
            if (item != null)
            {
                row["description"] = item["item_name"];
                row["unit_id"] = item["unit_id"];
                row["unit_id_extra"] = item["unit_id_extra"];
                row["unit_id_wh"] = item["unit_id"];

                row["vat_tax_id"] = item["vat_tax_id"];
                DataRow vtrow = base.DataSet.Tables["DM_VAT_TAX"].Rows.Find(item["vat_tax_id"]);
                if (vtrow != null)
                {
                    row["VAT_TAX_RATE"] = vtrow["VAT_TAX_RATE"];
                }

                // The fixed price is looked up after the unit is set, because the lookup reads the
                // row's UNIT_ID.
                this.GetFixedPrice(row);
                row.EndEdit();
            }
        }
    }
}
