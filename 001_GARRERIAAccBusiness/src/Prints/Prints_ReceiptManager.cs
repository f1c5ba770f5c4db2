/*
 * Handles a prints receipt transaction: one header row, a detail table of serial ranges and five
 * companion row sets, all sharing one DataSet with lookup tables loaded at construction or on
 * demand. Edit helpers (Prints_Changed, Serie_Changed, ColumnValueChanged) keep serial start, end,
 * count and batch quantity consistent and apply per-transaction formulas from
 * SYS_TRAN_CALCULATION. UpdateData(tran) validates, settles the transaction number, writes each
 * object in ObjectList order, then calls UpdateOtherData. UpdateOtherData turns a posted receipt
 * into batch-by-batch prints movements and debit/credit ledger pairs inside the same
 * DbTransaction. The header is ObjectList[0] and many methods read its row 0, so that row must
 * exist before details are edited or saved.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Business;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.AccBusiness.Ledger;

namespace GARRERIA.AccBusiness.Prints
{
    /// <summary>
    /// Serializable manager for one receipt; the two helper managers are marked NonSerialized and
    /// are created lazily when null, so after deserialization they are rebuilt the next time a
    /// save, serial check or prints change needs them.
    /// </summary>
    [Serializable]
    public class Prints_ReceiptManager : ManagerBase
    {
        /// <summary>
        /// Header row object; it is added first to ObjectList, which UpdateData(tran),
        /// CheckDuplicateTranNo and LoadRecordWithIssuePrKey rely on when they treat ObjectList[0]
        /// as the header.
        /// </summary>
        public Prints_Receipt mPrint_Receipt;
        /// <summary>
        /// Detail rows, one per prints id and serial range; its DataTable also receives the
        /// temporary CALCULATION column that ColumnValueChanged adds and removes.
        /// </summary>
        public Prints_Receipt_Detail mPrint_Receipt_Detail;
        /// <summary>
        /// These five row sets are created, defaulted, saved, loaded and deleted together with the
        /// header, but after construction this class reaches them only through ObjectList.
        /// </summary>
        public Prints_Receipt_Cert mPrint_Receipt_Cert;
        public Prints_Receipt_TCGP mPrint_Receipt_TCGP;
        public Prints_Receipt_TCTN mPrint_Receipt_TCTN;
        public Prints_Receipt_NSD mPrint_Receipt_NSD;
        public Prints_Receipt_SEINV mPrint_Receipt_SEINV;
        /// <summary>
        /// Created on first need by UpdateData or CreateLedger from the DM_ORGANIZATION lookup,
        /// DataLog and the DM_ACCOUNT lookup; it is reused across saves, with Clear called before
        /// each ledger build.
        /// </summary>
        [NonSerialized]
        private LedgerManager mLedgerManager;
        /// <summary>
        /// Created lazily by whichever of UpdateData, Prints_Changed, CreatePrintsWarehouse or
        /// CheckIsExistUseSeri runs first; only the first two set HasCheckBusinessRules to true, so
        /// that setting depends on which method created the instance.
        /// </summary>
        [NonSerialized]
        public PrintsManager printsManager;
        /// <summary>
        /// TRAN_SUB_CLASS of the current transaction id from the active SYS_TRAN rows; set in the
        /// constructor and in ChangeTranId, and left at its previous value (empty at construction)
        /// when the id has no row.
        /// </summary>
        public string SubTranId = string.Empty;
        /// <summary>
        /// Builds the lookups first, then the seven row objects on the shared DataSet, each loading
        /// its defaults for tran_id, and records them in ObjectList so that generic save, load and
        /// delete code visits header, detail, then the companion sets in that order.
        /// </summary>
        public Prints_ReceiptManager(GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, tran_id)
        {
            IsOrganizationFilter = true;
            // Fills DataSet with the lookup tables before the row objects are created on the same
            // DataSet; the GetDm("SYS_TRAN") lookup further down depends on this having loaded
            // SYS_TRAN.
            LoadDm();
            
                mPrint_Receipt = new Prints_Receipt(ftsmain, DataSet, TranId, this);
                mPrint_Receipt.LoadDefaultValue(TranId);
                mPrint_Receipt_Detail = new Prints_Receipt_Detail(ftsmain, DataSet, this);
                // The detail defaults receive the header's table name as well as the transaction
                // id, unlike the other row sets, which get only the id.
                mPrint_Receipt_Detail.LoadDefaultValue(TranId,mPrint_Receipt.TableName);
                mPrint_Receipt_Cert = new Prints_Receipt_Cert(ftsmain, DataSet, this);
                mPrint_Receipt_Cert.LoadDefaultValue(TranId);
                mPrint_Receipt_TCGP = new Prints_Receipt_TCGP(ftsmain, DataSet, this);
                mPrint_Receipt_TCGP.LoadDefaultValue(TranId);
                mPrint_Receipt_TCTN = new Prints_Receipt_TCTN(ftsmain, DataSet, this);
                mPrint_Receipt_TCTN.LoadDefaultValue(TranId);
                mPrint_Receipt_NSD = new Prints_Receipt_NSD(ftsmain, DataSet, this);
                mPrint_Receipt_NSD.LoadDefaultValue(TranId);
                mPrint_Receipt_SEINV = new Prints_Receipt_SEINV(ftsmain, DataSet, this);
                mPrint_Receipt_SEINV.LoadDefaultValue(TranId);
                // Order is significant: index 0 must be the header, because later code reads
                // ObjectList[0] as the header and loads the remaining objects with its PR_KEY as
                // their foreign key.
                ObjectList.Add(mPrint_Receipt);
                ObjectList.Add(mPrint_Receipt_Detail);
                ObjectList.Add(mPrint_Receipt_Cert);
                ObjectList.Add(mPrint_Receipt_TCGP);
                ObjectList.Add(mPrint_Receipt_TCTN);
                ObjectList.Add(mPrint_Receipt_NSD);
                ObjectList.Add(mPrint_Receipt_SEINV);
            
            // TranNoField is what UpdateData(tran) uses to read and replace the number on the
            // header row, so it must name a real header column.
            TranDateField = "tran_date";
            TranNoField = "tran_no";
            TranIdField = "tran_id";
            // Rows.Find looks tran_id up in the active SYS_TRAN rows just loaded; a missing or
            // inactive id leaves SubTranId empty.
            DataRow rSYSTRAN = GetDm("SYS_TRAN").Rows.Find(tran_id);
            if (rSYSTRAN != null)
            {
                SubTranId = rSYSTRAN["TRAN_SUB_CLASS"].ToString();
            }
            // Partner columns listed here match the column list that LoadDm("DM_PR_DETAIL") loads.
            PrDetailFieldList = "PR_DETAIL_ID,PR_DETAIL_NAME,ADDRESS,CONTACT_PERSON,TAX_FILE_NUMBER";


        }
        /// <summary>
        /// Re-targets an existing manager to the current TranId: the header's id and defaults,
        /// SubTranId, the formula table and the config values are refreshed, while only the header
        /// reloads its defaults here.
        /// </summary>
        public override void ChangeTranId()
        {
            // Does nothing while the header object is still null.
            if (mPrint_Receipt != null)
            {
                mPrint_Receipt.TranId = TranId;
                DataRow rSYSTRAN = GetDm("SYS_TRAN").Rows.Find(TranId);
                if (rSYSTRAN != null)
                {
                    SubTranId = rSYSTRAN["TRAN_SUB_CLASS"].ToString();
                }

                // Update lai default value
                mPrint_Receipt.LoadDefaultValue(TranId);

                // Update lai bang cong thuc
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");

                // update lai cac value theo ma tran id
                LoadConfigValue();

            }

        }
        /// <summary>
        /// Loads each lookup only when the DataSet has no table of that name, so repeated calls
        /// never refresh data; RefreshDm is the path that reloads. DM_POS_SHIFT_PR_KEY,
        /// DM_ORGANIZATION, HR_EMPLOYEE_INFO, DM_VAT_COMPANY and DM_PROVINCES are loaded without an
        /// ACTIVE filter; the others keep active rows only.
        /// </summary>
        public override void LoadDm()
        {
            if (DataSet.Tables.IndexOf("DM_PRINTS") < 0)
            {
                // With USE_PRINTS_REG on, only prints ids that appear in PRINTS_REG_DETAIL are
                // offered; the subquery is part of the load filter text.
                if ((bool)GetConfigValue("USE_PRINTS_REG"))
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "*", "ACTIVE = 1 AND PRINTS_ID IN (SELECT PRINTS_ID FROM PRINTS_REG_DETAIL)");
                }
                else
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "*", "ACTIVE = 1");
                }
            }

            if (DataSet.Tables.IndexOf("DM_PRINTS_BATCH") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS_BATCH", "*", "ACTIVE = 1");
            }

            if (DataSet.Tables.IndexOf("DM_UNIT") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE = 1");
            }

            if (DataSet.Tables.IndexOf("DM_EXPENSE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_EXPENSE", "EXPENSE_ID,EXPENSE_NAME", "ACTIVE = 1");
            }

            if (DataSet.Tables.IndexOf("DM_JOB") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE = 1");
            }           

            if (DataSet.Tables.IndexOf("DM_POS_SHIFT_PR_KEY") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_POS_SHIFT_PR_KEY", "*", "1=1");
            }

            if (DataSet.Tables.IndexOf("DM_WAREHOUSE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME,ORGANIZATION_ID,DEPARTMENT_ID", "ACTIVE = 1");
            }

            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            }

            if (DataSet.Tables.IndexOf("DM_ITEM_OP") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME", "OP_TYPE='N' and ACTIVE = 1");
            }

            // Only leaf accounts (IS_PARENT=0) are loaded. With SHOW_ACCOUNT_ID_NAME_ULS on,
            // ACCOUNT_NAME becomes a composite: name "Cash", ULS id "X1" and ULS name "Alt" give
            // "Cash-X1:Alt".
            if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
            {
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS"))
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME + '-' +  ACCOUNT_ID_ULS + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,ACCOUNT_TYPE_ID,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE,IS_QUANTITY", "ACTIVE=1 AND IS_PARENT=0");
                }
                else
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,ACCOUNT_TYPE_ID,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE,IS_QUANTITY", "ACTIVE=1 AND IS_PARENT=0");
                }
            }
            
            // Holds only the active formulas of the TranId current at load time; ChangeTranId and
            // RefreshDm reload it for the current id, and ColumnValueChanged reads it.
            if (DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("SYS_TRAN") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("HR_EMPLOYEE_INFO") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME", "1 = 1");

            }
            if (DataSet.Tables.IndexOf("DM_VAT_COMPANY") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_COMPANY", "VAT_COMPANY_ID,VAT_COMPANY_NAME", "1=1");

            }
            if (DataSet.Tables.IndexOf("DM_PROVINCES") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PROVINCES", "*", "1=1");

            }
        }
		/// <summary>
		/// On-demand loader for one lookup; the name is matched case-insensitively, unknown names
		/// are ignored, and an existing table is never reloaded. DM_ITEM and DM_PR_DETAIL are
		/// loaded only here, DM_DEALER here and in RefreshDm.
		/// </summary>
		public override void LoadDm(string tablename)
        {
            switch (tablename.ToUpper())
            {
                case "DM_ITEM":
                    if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE = 1");
                    }

                    break;

                case "DM_PRINTS":
                    if (DataSet.Tables.IndexOf("DM_PRINTS") < 0)
                    {
                        if ((bool)GetConfigValue("USE_PRINTS_REG"))
                        {
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "*", "ACTIVE = 1 AND PRINTS_ID IN (SELECT PRINTS_ID FROM PRINTS_REG_DETAIL)");
                        }
                        else
                        {
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "*", "ACTIVE = 1");
                        }
                    }
                    break;

                case "DM_PRINTS_BATCH":
                    if (DataSet.Tables.IndexOf("DM_PRINTS_BATCH") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS_BATCH", "*", "ACTIVE = 1");
                    }

                    break;

                case "DM_UNIT":
                    if (DataSet.Tables.IndexOf("DM_UNIT") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE = 1");
                    }

                    break;

                case "DM_EXPENSE":
                    if (DataSet.Tables.IndexOf("DM_EXPENSE") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_EXPENSE", "EXPENSE_ID,EXPENSE_NAME", "ACTIVE = 1");
                    }

                    break;

                case "DM_JOB":
                    if (DataSet.Tables.IndexOf("DM_JOB") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE = 1");
                    }

                    break;              

                case "DM_POS_SHIFT_PR_KEY":
                    if (DataSet.Tables.IndexOf("DM_POS_SHIFT_PR_KEY") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_POS_SHIFT_PR_KEY", "*", "1=1");;
                    }

                    break;

                case "DM_WAREHOUSE":
                    if (DataSet.Tables.IndexOf("DM_WAREHOUSE") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME,ORGANIZATION_ID,DEPARTMENT_ID", "ACTIVE = 1");
                    }

                    break;

                case "HR_EMPLOYEE_INFO":
                    if (DataSet.Tables.IndexOf("HR_EMPLOYEE_INFO") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME", "1=1");
                    }

                    break;

                case "DM_ORGANIZATION":
                    if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
                    }

                    break;
                    
                // The 0=1 filter loads the column structure with no rows; PrDetailChanged reads
                // partner records one at a time through ObjectBase.GetRowByID.
                case "DM_PR_DETAIL":
                    if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,ADDRESS,CONTACT_PERSON,TAX_FILE_NUMBER", "0=1");
                    }

                    break;

                case "DM_ITEM_OP":
                    if (DataSet.Tables.IndexOf("DM_ITEM_OP") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME", "OP_TYPE='N' and ACTIVE = 1");
                    }

                    break;

                case "DM_ACCOUNT":
                    if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
                    {
                        if ((bool)GARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS"))
                        {
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME + '-' +  ACCOUNT_ID_ULS + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,ACCOUNT_TYPE_ID,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE,IS_QUANTITY", "ACTIVE=1 AND IS_PARENT=0");
                        }
                        else
                        {
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,ACCOUNT_TYPE_ID,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE,IS_QUANTITY", "ACTIVE=1 AND IS_PARENT=0");
                        }
                    }
                    break;

                case "SYS_TRAN_CALCULATION":
                    if (DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");
                    }
                    break;

                case "SYS_TRAN":
                    if (DataSet.Tables.IndexOf("SYS_TRAN") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
                    }

                    break;

                // DM_DEALER is loaded through LoadTableByFilter with active rows only. Because
                // LoadDm() already adds DM_VAT_COMPANY during construction, the DM_VAT_COMPANY
                // case below loads nothing unless that table has been removed from the DataSet.
                case "DM_DEALER":
                    if (DataSet.Tables.IndexOf("DM_DEALER") < 0)
                    {
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_DEALER", "ACTIVE=1");
                    }

                    break;

                case "DM_VAT_COMPANY":
                    if (DataSet.Tables.IndexOf("DM_VAT_COMPANY") < 0)
                    {
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_VAT_COMPANY", "ACTIVE=1");
                    }

                    break;

                case "DM_PROVINCES":
                    if (DataSet.Tables.IndexOf("DM_PROVINCES") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PROVINCES", "*","1=1");
                    }

                    break;

            }
        }
        /// <summary>
        /// Calls the loaders without the presence checks of LoadDm, so each listed table is loaded
        /// again on every call; SYS_TRAN_CALCULATION is loaded for the current TranId. DM_ITEM and
        /// DM_PR_DETAIL are not loaded here.
        /// </summary>
        public override void RefreshDm()
        {
            if ((bool)GetConfigValue("USE_PRINTS_REG"))
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "*", "ACTIVE = 1 AND PRINTS_ID IN (SELECT PRINTS_ID FROM PRINTS_REG)");
            }
            else
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "*", "ACTIVE = 1");
            }
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS_BATCH", "*", "ACTIVE = 1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE = 1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_EXPENSE", "EXPENSE_ID,EXPENSE_NAME", "ACTIVE = 1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE = 1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME", "OP_TYPE='N' and ACTIVE = 1");
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS"))
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME + '-' +  ACCOUNT_ID_ULS + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,ACCOUNT_TYPE_ID,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE,IS_QUANTITY", "ACTIVE=1 AND IS_PARENT=0");
            }
            else
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,ACCOUNT_TYPE_ID,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE,IS_QUANTITY", "ACTIVE=1 AND IS_PARENT=0");
            }            
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_POS_SHIFT_PR_KEY", "*", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME,ORGANIZATION_ID,DEPARTMENT_ID", "ACTIVE = 1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME", "1=1");            
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_DEALER", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_PROVINCES", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_VAT_COMPANY", "ACTIVE=1");
        }

        /// <summary>
        /// Recalculates fields of one detail row that depend on fieldName. Each formula whose text
        /// mentions the field is evaluated through a temporary DataColumn expression and written
        /// into its target FIELD_ID. Every target found is then treated as changed in turn, so
        /// chains of formulas propagate. The formulas must not form a cycle, or the recursion never
        /// ends. row must belong to the detail table, because the expression column is added there
        /// and read back from row.
        /// </summary>
        public void ColumnValueChanged(DataRow row, string fieldName)
        {
            // With no header row there is nothing to recalculate, and row is left untouched.
            if (mPrint_Receipt.DataTable.Rows.Count == 0)
            {
                return;
            }

            ArrayList dependColumnList = new ArrayList();
            // The RowFilter has * wildcards at both ends and matches formulas containing the field
            // name between dots: for fieldName "qty " the pattern is '*.QTY.*', so only formulas
            // that spell the field as .QTY. are found.
            DataView viewFormula = new DataView(GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows);
            foreach (DataRowView r in viewFormula)
            {
                // A DISCOUNT_AMOUNT formula is skipped while the row's DISCOUNT_RATE is zero,
                // leaving the amount already in the row; the cast needs DISCOUNT_RATE to hold a
                // decimal rather than DBNull.
                if (r["field_id"].ToString() == "DISCOUNT_AMOUNT" && (decimal)row["DISCOUNT_RATE"] == decimal.Zero)
                {
                    continue;
                }
                dependColumnList.Add(r["FIELD_ID"].ToString().Trim());
                // Turns the stored formula into a DataColumn expression: every dot is removed,
                // then each colon becomes a dot. "(.QUANTITY. * .UNIT_PRICE.) * 0:5" becomes
                // "(QUANTITY * UNIT_PRICE) * 0.5", and "SYSTEM:INT32" becomes "SYSTEM.INT32",
                // which the last Replace rewrites to the casing "System.Int32" used as a type name
                // in expressions.
                DataColumn col = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), r["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                // The column is named CALCULATION on every pass, so it must be removed before the
                // next formula adds it again, since a DataTable rejects two columns with the same
                // name; its value is read from the row while the column exists.
                mPrint_Receipt_Detail.DataTable.Columns.Add(col);
                SetFieldValue(row, r["FIELD_ID"].ToString().Trim(), row["calculation"]);
                row.EndEdit();
                mPrint_Receipt_Detail.DataTable.Columns.Remove(col);
            }

            // Dependents are recalculated only after every formula that uses this field has been
            // applied; each dependent then recurses depth first, and a target named by several
            // formulas is recalculated once per formula.
            foreach (Object columnName in dependColumnList)
            {
                ColumnValueChanged(row, columnName.ToString());
            }
        }

        /// <summary>
        /// Table-wide form of ColumnValueChanged: each matching formula is applied to every
        /// non-deleted detail row, then each target field recurses the same way. Unlike the
        /// single-row form it applies DISCOUNT_AMOUNT formulas whatever DISCOUNT_RATE holds.
        /// </summary>
        public void ColumnValueChanged(string fieldName)
        {
            if (mPrint_Receipt.DataTable.Rows.Count == 0)
            {
                return;
            }

            ArrayList dependColumnList = new ArrayList();
            DataView viewFormula = new DataView(GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows);
            foreach (DataRowView r in viewFormula)
            {
                dependColumnList.Add(r["FIELD_ID"].ToString().Trim());
                DataColumn col = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), r["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                mPrint_Receipt_Detail.DataTable.Columns.Add(col);
                foreach (DataRow row in mPrint_Receipt_Detail.DataTable.Rows)
                {
                    // Deleted rows are skipped because their current values cannot be read or
                    // written.
                    if (row.RowState != DataRowState.Deleted)
                    {
                        SetFieldValue(row, r["FIELD_ID"].ToString().Trim(), row["calculation"]);
                        row.EndEdit();
                    }
                }
                mPrint_Receipt_Detail.DataTable.Columns.Remove(col);
            }

            foreach (Object columnName in dependColumnList)
            {
                ColumnValueChanged(columnName.ToString());
            }
        }

        /// <summary>
        /// Writes value into the column named by fieldname after upper-casing it, so FIELD_ID
        /// values from SYS_TRAN_CALCULATION are matched in upper case.
        /// </summary>
        private void SetFieldValue(DataRow row, string fieldname, object value)
        {
            fieldname = fieldname.ToUpper();
            row[fieldname] = value;
        }
        /// <summary>
        /// Returns CONVERSION_RATE from the first DM_UNIT_CONVERSION row whose MAIN_UNIT_ID is the
        /// given unit and whose EXTRA_UNIT_ID is the literal 'TO'. A null id is sent as an empty
        /// string; if no row matches, Rows[0] throws instead of returning a value.
        /// </summary>
        public object GetUnitConversion(string Main_Unit_Id)
        {
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DM_UNIT_CONVERSION WHERE MAIN_UNIT_ID = " + GARRERIAMain.BuildParameterName("main_unit_id") + " AND EXTRA_UNIT_ID = 'TO'");
            GARRERIAMain.DbMain.AddInParameter(command, "main_unit_id", DbType.String, Main_Unit_Id ?? string.Empty);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(command, "DM_UNIT_CONVERSION");
            return dt.Rows[0]["CONVERSION_RATE"];
        }
        /// <summary>
        /// Rebuilds the prints movements of the header inside tran. A posted, non-deleted receipt
        /// produces, per detail row and per batch, a RECEIVE movement into the header warehouse.
        /// When DM_ORGANIZATION_MAPPING names them, it also produces an ISSUE movement for the
        /// registry warehouse and a RECEIVE of type SU_DUNG into the use warehouse; XMLTT78
        /// templates get only the first kind. Any other state only has the existing movements
        /// removed.
        /// </summary>
        private void CreatePrintsWarehouse(DbTransaction tran)
        {
            // Opening-balance transactions neither build nor remove movements; the method returns
            // before touching printsManager.
            if ((bool)GetConfigValue("IS_OPENNING_BALANCE"))
            {
                return;
            }
            // Row 0 is the header and must exist even when deleted; a deleted header's values are
            // then read from the Original version below.
            DataRow row = mPrint_Receipt.DataTable.Rows[0];
            if (printsManager == null)
            {
                printsManager = new PrintsManager(GARRERIAMain);
            }
            // Registry and use warehouses come from the mapping row for the logged-in user's
            // organisation, not the header's; without a mapping row both stay empty and only
            // receive movements are built.
            DataTable dmOrInMapping = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION_MAPPING");
            int quantity;
            int batchquantity;
            string warehouseId = string.Empty;
            string warehouseRegistryId = string.Empty;
            string templateprints = string.Empty;

            DataRow rowOrMapping = dmOrInMapping.Rows.Find(GARRERIAMain.UserInfo.OrganizationID);
            if (rowOrMapping != null)
            {
                warehouseRegistryId = rowOrMapping["REGISTRY_WAREHOUSE_ID"].ToString();
                warehouseId = rowOrMapping["USE_WAREHOUSE_ID"].ToString();
            }

            // Only POSTED receipts produce movements; a DRAFT or any other status, or a deleted
            // header, falls to the else branch.
            if (row.RowState != DataRowState.Deleted && row["STATUS"].ToString().Trim() == "POSTED")
            {
                // The shared prints manager is cleared so that movements collected by an earlier
                // save are not written again.
                printsManager.PrintsObjectList.Clear();
                foreach (DataRow rowDetail in mPrint_Receipt_Detail.DataTable.Rows)
                {
                    if (rowDetail.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    // templateprints is declared outside the loop, so a row whose PRINTS_ID has no
                    // DM_PRINTS row keeps the template found for the previous row.
                    var dmPrintsRow = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", rowDetail["PRINTS_ID"].ToString());
                    if (dmPrintsRow != null)
                    {
                        templateprints = dmPrintsRow["XML_TYPE"].ToString();
                    }
                    if (rowDetail.RowState != DataRowState.Deleted)
                    {
                        PrintsObject prints = null;
                        // QUANTITY is the number of batches for the row; each pass of the loop
                        // below builds the movements of one batch.
                        quantity = Convert.ToInt32(rowDetail["quantity"]);

                        // A BATCH_QUANTITY of zero is treated as 1, so the modulo and division
                        // below never divide by zero.
                        batchquantity = Convert.ToInt32(rowDetail["BATCH_QUANTITY"]) != 0 ? Convert.ToInt32(rowDetail["BATCH_QUANTITY"]) : 1;
                        var serieStart = (Int32)rowDetail["seri_start"];
                        var serieEnd = (Int32)rowDetail["seri_end"];
                        var seriEndNew = 0;

                        // seriestartnew is the start serial for the registry and use movements,
                        // while serieStart is the start of the receive movement; both advance to
                        // the previous batch's end + 1 after each pass.
                        Int32 seriestartnew = (Int32)rowDetail["seri_start"];
                        for (int i = 0; i < quantity; i++)
                        {
                            // Rows with an empty prints id build nothing, so prints stays null for
                            // them and the serial check after the loop is skipped.
                            if (rowDetail["prints_id"].ToString() != string.Empty)
                            {
                                if (templateprints != "XMLTT78")
                                {
                                    #region Nhận từ hệ thống

                                    // First movement of the batch: received into the header
                                    // warehouse and dated with the header's TRAN_DATE.
                                    prints = new PrintsObject();
                                    prints.Pr_Key_Prints = Guid.NewGuid();
                                    prints.Pr_Key = (Guid)row["PR_KEY"];
                                    prints.Pr_Key_Detail = (Guid)rowDetail["pr_key"];
                                    prints.Tran_Id = (string)row["TRAN_ID"];
                                    prints.Tran_Date = Convert.ToDateTime(row["TRAN_DATE"]);
                                    prints.Tran_No = (string)row["TRAN_NO"];
                                    prints.Warehouse_Id = (string)row["WAREHOUSE_ID"];
                                    prints.Department_Id = printsManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), prints.Warehouse_Id);
                                    prints.Organization_Id = (string)row["ORGANIZATION_ID"];
                                    prints.Employee_Id = (string)rowDetail["EMPLOYEE_ID"];
                                    prints.Dealer_Id = (string)row["DEALER_ID"];
                                    prints.Comments = (string)row["COMMENTS"];
                                    prints.Prints_Id = (string)rowDetail["PRINTS_ID"];
                                    prints.Batch_Quantity = batchquantity;
                                    prints.Seri_Start = serieStart;
                                    // When serieStart sits inside a batch it is pulled back to one
                                    // past the batch boundary; prints.Seri_Start has already been
                                    // set, so this changes only the local serieStart.
                                    if (serieStart % batchquantity > 1)
                                    {
                                        serieStart = serieStart - serieStart % batchquantity + 1;
                                    }
                                    int seriStartIn = 0;
                                    // Finds the end of the batch holding Seri_Start. With batch
                                    // 50: start 1 gives 1 - 1 + 50 = 50, start 23 gives 23 - 23 +
                                    // 50 = 50, and start 100 is already a multiple and stays 100.
                                    // With batch 1 every batch is a single serial.
                                    if (batchquantity == 1 || prints.Seri_Start % batchquantity == 0)
                                    {
                                        seriStartIn = prints.Seri_Start;
                                    }
                                    else
                                    {
                                        seriStartIn = prints.Seri_Start - prints.Seri_Start % batchquantity + batchquantity;
                                    }

                                    // The batch end is capped at the row's SERI_END, so for a
                                    // range 23..120 the batch starting at 101 ends at 120 rather
                                    // than 150.
                                    if (serieEnd >= seriStartIn)
                                    {
                                        seriEndNew = seriStartIn;
                                    }
                                    else
                                    {
                                        seriEndNew = serieEnd;
                                    }
                                    prints.Seri_End = seriEndNew;

                                    // Batch number is the 1-based batch that holds Seri_End,
                                    // padded to seven digits: end 50 with batch 50 gives 1,
                                    // "0000001"; end 120 gives 120 / 50 + 1 = 3, "0000003".
                                    prints.Batch_No = prints.Seri_End % batchquantity == 0 ? (prints.Seri_End / batchquantity).ToString().PadLeft(7, '0') : (prints.Seri_End / batchquantity + 1).ToString().PadLeft(7, '0');

                                    // Worked row with SERI_START 23, SERI_END 120, batch 50 and
                                    // QUANTITY 3: pass one covers 23..50 (28 serials), pass two
                                    // 51..100 (50), pass three 101..120 (20), as serieStart moves
                                    // to Seri_End + 1 after each.
                                    prints.Seri_Quantity = prints.Seri_End - prints.Seri_Start + 1;
                                    prints.Issue_Receive = IssueReceive.RECEIVE;
                                    prints.Export_Type_Id = ExportType.NHAN;
                                    prints.Prints_Serie = (string)rowDetail["PRINTS_SERIE"];
                                    prints.Serie_No = (string)rowDetail["PRINTS_SERIE"];
                                    prints.Account_Id = (string)rowDetail["ACCOUNT_ID_COST"];
                                    prints.Account_Id_Contra = (string)rowDetail["ACCOUNT_ID_CONTRA"];
                                    prints.Quantity = decimal.One;
                                    prints.Unit_Id = (string)rowDetail["UNIT_ID"];
                                    prints.Unit_Price = (decimal)rowDetail["UNIT_PRICE"];
                                    prints.Amount = (decimal)rowDetail["UNIT_PRICE"];
                                    // Mặc định receipt_date = tran_date
                                    prints.Receipt_Date = Convert.ToDateTime(row["TRAN_DATE"]);
                                    prints.Valid_Date_End = Convert.ToDateTime(rowDetail["Valid_Date_End"]);
                                    prints.Valid_Date_Start = Convert.ToDateTime(rowDetail["Valid_Date_Start"]);
                                    prints.Item_Id = rowDetail["ITEM_ID"].ToString();
                                    prints.Status_Prints = string.Empty;
                                    prints.Status_Mail = string.Empty;
                                    prints.Status_SMS = string.Empty;
                                    prints.Status_Convert = string.Empty;
                                    prints.Batch_No_Old = string.Empty;
                                    prints.Prints_Id_Old = string.Empty;
                                    prints.Converter_Name = string.Empty;
                                    prints.Convert_Date = DateTime.Now.Date;
                                    prints.VERIFICATION_CODE = string.Empty;
                                    prints.Vat_Tran_Date = null;
                                    serieStart = prints.Seri_End + 1;
                                    printsManager.Add(prints.Copy());
                                    #endregion

                                    
                                    #region Xuất chuyển cho TKK

                                    // Second movement: an ISSUE recorded against the registry
                                    // warehouse from the mapping, covering the same serials as the
                                    // receive movement of this pass.
                                    if (row["STATUS"].ToString().Trim() == "POSTED" && warehouseRegistryId != string.Empty)
                                    {
                                        prints = new PrintsObject();
                                        prints.Pr_Key_Prints = Guid.NewGuid();
                                        prints.Pr_Key = (Guid)row["PR_KEY"];
                                        prints.Pr_Key_Detail = (Guid)rowDetail["pr_key"];
                                        prints.Tran_Id = (string)row["TRAN_ID"];
                                        prints.Tran_Date = Convert.ToDateTime(row["TRAN_DATE"]);
                                        prints.Tran_No = (string)row["TRAN_NO"];
                                        prints.Warehouse_Id = warehouseRegistryId;
                                        prints.Department_Id = printsManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), prints.Warehouse_Id);
                                        // A sub-organisation's movement is booked under its parent
                                        // organisation; otherwise the header's organisation is
                                        // used.
                                        if (Dm_Organization.IsSubOrganization(GARRERIAMain, GetDm("DM_ORGANIZATION"), row["ORGANIZATION_ID"].ToString()))
                                        {
                                            prints.Organization_Id = Dm_Organization.GetParentOrganizationID(GARRERIAMain, GetDm("DM_ORGANIZATION"), row["ORGANIZATION_ID"].ToString());

                                        }
                                        else
                                        {
                                            prints.Organization_Id = (string)row["ORGANIZATION_ID"];
                                        }

                                        prints.Employee_Id = (string)rowDetail["EMPLOYEE_ID"];
                                        prints.Dealer_Id = (string)row["DEALER_ID"];
                                        prints.Comments = (string)row["COMMENTS"];
                                        prints.Prints_Id = (string)rowDetail["PRINTS_ID"];
                                        prints.Batch_Quantity = batchquantity;
                                        // seriestartnew and seriEndNew equal the receive
                                        // movement's Seri_Start and Seri_End for this pass, so all
                                        // movements of one batch cover the same serials.
                                        prints.Seri_Start = seriestartnew;
                                        prints.Seri_End = seriEndNew;

                                        prints.Batch_No = prints.Seri_End % batchquantity == 0 ? (prints.Seri_End / batchquantity).ToString().PadLeft(7, '0') : (prints.Seri_End / batchquantity + 1).ToString().PadLeft(7, '0');

                                        prints.Seri_Quantity = prints.Seri_End - prints.Seri_Start + 1;
                                        prints.Issue_Receive = IssueReceive.ISSUE;
                                        prints.Export_Type_Id = ExportType.NHAN;
                                        prints.Prints_Serie = (string)rowDetail["PRINTS_SERIE"];
                                        prints.Serie_No = (string)rowDetail["PRINTS_SERIE"];
                                        prints.Account_Id = (string)rowDetail["ACCOUNT_ID_COST"];
                                        prints.Account_Id_Contra = (string)rowDetail["ACCOUNT_ID_CONTRA"];
                                        prints.Quantity = decimal.One;
                                        prints.Unit_Id = (string)rowDetail["UNIT_ID"];
                                        prints.Unit_Price = (decimal)rowDetail["UNIT_PRICE"];
                                        prints.Amount = (decimal)rowDetail["UNIT_PRICE"];
                                        // Unlike the receive movement, this one is dated with the
                                        // current clock time rather than the header's TRAN_DATE.
                                        prints.Receipt_Date = DateTime.Now;
                                        prints.Valid_Date_End = Convert.ToDateTime(rowDetail["Valid_Date_End"]);
                                        prints.Valid_Date_Start = Convert.ToDateTime(rowDetail["Valid_Date_Start"]);
                                        prints.Item_Id = rowDetail["ITEM_ID"].ToString();
                                        prints.Status_Prints = string.Empty;
                                        prints.Status_Mail = string.Empty;
                                        prints.Status_SMS = string.Empty;
                                        prints.Status_Convert = string.Empty;
                                        prints.Batch_No_Old = string.Empty;
                                        prints.Prints_Id_Old = string.Empty;
                                        prints.Converter_Name = string.Empty;
                                        prints.Convert_Date = DateTime.Now.Date;
                                        prints.VERIFICATION_CODE = string.Empty;
                                        prints.Vat_Tran_Date = null;
                                        printsManager.Add(prints.Copy());
                                    }

                                    #endregion

                                    

                                    #region  Xuất chuyển cho mình sử dụng                                    


                                    // Third movement: a RECEIVE of type SU_DUNG into the use
                                    // warehouse from the mapping, with the same organisation rule
                                    // and serials as the registry issue.
                                    if (row["STATUS"].ToString().Trim() == "POSTED" && warehouseId != string.Empty)
                                    {
                                        prints = new PrintsObject();
                                        prints.Pr_Key_Prints = Guid.NewGuid();
                                        prints.Pr_Key = (Guid)row["PR_KEY"];
                                        prints.Pr_Key_Detail = (Guid)rowDetail["pr_key"];
                                        prints.Tran_Id = (string)row["TRAN_ID"];
                                        prints.Tran_Date = Convert.ToDateTime(row["TRAN_DATE"]);
                                        prints.Tran_No = (string)row["TRAN_NO"];
                                        prints.Warehouse_Id = warehouseId;
                                        prints.Department_Id = printsManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), prints.Warehouse_Id);
                                        if (Dm_Organization.IsSubOrganization(GARRERIAMain, GetDm("DM_ORGANIZATION"), row["ORGANIZATION_ID"].ToString()))
                                        {
                                            prints.Organization_Id = Dm_Organization.GetParentOrganizationID(GARRERIAMain, GetDm("DM_ORGANIZATION"), row["ORGANIZATION_ID"].ToString());

                                        }
                                        else
                                        {
                                            prints.Organization_Id = (string)row["ORGANIZATION_ID"];
                                        }

                                        prints.Employee_Id = (string)rowDetail["EMPLOYEE_ID"];
                                        prints.Dealer_Id = (string)row["DEALER_ID"];
                                        prints.Comments = (string)row["COMMENTS"];
                                        prints.Prints_Id = (string)rowDetail["PRINTS_ID"];
                                        prints.Batch_Quantity = batchquantity;
                                        prints.Seri_Start = seriestartnew;
                                        prints.Seri_End = seriEndNew;

                                        prints.Batch_No = prints.Seri_End % batchquantity == 0 ? (prints.Seri_End / batchquantity).ToString().PadLeft(7, '0') : (prints.Seri_End / batchquantity + 1).ToString().PadLeft(7, '0');

                                        prints.Seri_Quantity = prints.Seri_End - prints.Seri_Start + 1;
                                        prints.Issue_Receive = IssueReceive.RECEIVE;
                                        prints.Export_Type_Id = ExportType.SU_DUNG;
                                        prints.Prints_Serie = (string)rowDetail["PRINTS_SERIE"];
                                        prints.Serie_No = (string)rowDetail["PRINTS_SERIE"];
                                        prints.Account_Id = (string)rowDetail["ACCOUNT_ID_COST"];
                                        prints.Account_Id_Contra = (string)rowDetail["ACCOUNT_ID_CONTRA"];
                                        prints.Quantity = decimal.One;
                                        prints.Unit_Id = (string)rowDetail["UNIT_ID"];
                                        prints.Unit_Price = (decimal)rowDetail["UNIT_PRICE"];
                                        prints.Amount = (decimal)rowDetail["UNIT_PRICE"];
                                        prints.Receipt_Date = DateTime.Now;
                                        prints.Valid_Date_End = Convert.ToDateTime(rowDetail["Valid_Date_End"]);
                                        prints.Valid_Date_Start = Convert.ToDateTime(rowDetail["Valid_Date_Start"]);
                                        prints.Item_Id = rowDetail["ITEM_ID"].ToString();
                                        prints.Status_Prints = string.Empty;
                                        prints.Status_Mail = string.Empty;
                                        prints.Status_SMS = string.Empty;
                                        prints.Status_Convert = string.Empty;
                                        prints.Batch_No_Old = string.Empty;
                                        prints.Prints_Id_Old = string.Empty;
                                        prints.Converter_Name = string.Empty;
                                        prints.Convert_Date = DateTime.Now.Date;
                                        prints.VERIFICATION_CODE = string.Empty;
                                        prints.Vat_Tran_Date = null;
                                        printsManager.Add(prints.Copy());
                                    }


                                    #endregion

                                    # region Cấp phát                                    

                                    // prints now refers to the last movement built in this pass,
                                    // whichever blocks ran; all of them share Seri_End, so both
                                    // counters step to the serial after this batch.
                                    seriestartnew = prints.Seri_End+1;
                                    serieStart = prints.Seri_End + 1;

                                    #endregion
                                }
                                else
                                {
                                    #region Nhận từ hệ thống

                                    // XMLTT78 templates get only the receive movement, computed
                                    // with the same batch arithmetic as above.
                                    prints = new PrintsObject();
                                    prints.Pr_Key_Prints = Guid.NewGuid();
                                    prints.Pr_Key = (Guid)row["PR_KEY"];
                                    prints.Pr_Key_Detail = (Guid)rowDetail["pr_key"];
                                    prints.Tran_Id = (string)row["TRAN_ID"];
                                    prints.Tran_Date = Convert.ToDateTime(row["TRAN_DATE"]);
                                    prints.Tran_No = (string)row["TRAN_NO"];
                                    prints.Warehouse_Id = (string)row["WAREHOUSE_ID"];
                                    prints.Department_Id = printsManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), prints.Warehouse_Id);
                                    prints.Organization_Id = (string)row["ORGANIZATION_ID"];
                                    prints.Employee_Id = (string)rowDetail["EMPLOYEE_ID"];
                                    prints.Dealer_Id = (string)row["DEALER_ID"];
                                    prints.Comments = (string)row["COMMENTS"];
                                    prints.Prints_Id = (string)rowDetail["PRINTS_ID"];
                                    prints.Batch_Quantity = batchquantity;
                                    prints.Seri_Start = serieStart;
                                    if (serieStart % batchquantity > 1)
                                    {
                                        serieStart = serieStart - serieStart % batchquantity + 1;
                                    }
                                    int seriStartIn = 0;
                                    if (batchquantity == 1 || prints.Seri_Start % batchquantity == 0)
                                    {
                                        seriStartIn = prints.Seri_Start;
                                    }
                                    else
                                    {
                                        seriStartIn = prints.Seri_Start - prints.Seri_Start % batchquantity + batchquantity;
                                    }

                                    if (serieEnd >= seriStartIn)
                                    {
                                        seriEndNew = seriStartIn;
                                    }
                                    else
                                    {
                                        seriEndNew = serieEnd;
                                    }
                                    prints.Seri_End = seriEndNew;

                                    // Same batch number as the other branch but without the
                                    // seven-digit padding, e.g. "1" rather than "0000001";
                                    // CheckIsExistUseSeri builds its batch number the same way for
                                    // this template.
                                    prints.Batch_No = prints.Seri_End % batchquantity == 0 ? (prints.Seri_End / batchquantity).ToString() : (prints.Seri_End / batchquantity + 1).ToString();

                                    prints.Seri_Quantity = prints.Seri_End - prints.Seri_Start + 1;
                                    prints.Issue_Receive = IssueReceive.RECEIVE;
                                    prints.Export_Type_Id = ExportType.NHAN;
                                    prints.Prints_Serie = (string)rowDetail["PRINTS_SERIE"];
                                    prints.Serie_No = (string)rowDetail["PRINTS_SERIE"];
                                    prints.Account_Id = (string)rowDetail["ACCOUNT_ID_COST"];
                                    prints.Account_Id_Contra = (string)rowDetail["ACCOUNT_ID_CONTRA"];
                                    prints.Quantity = decimal.One;
                                    prints.Unit_Id = (string)rowDetail["UNIT_ID"];
                                    prints.Unit_Price = (decimal)rowDetail["UNIT_PRICE"];
                                    prints.Amount = (decimal)rowDetail["UNIT_PRICE"];
                                    // Mặc định receipt_date = tran_date
                                    prints.Receipt_Date = Convert.ToDateTime(row["TRAN_DATE"]);
                                    prints.Valid_Date_End = Convert.ToDateTime(rowDetail["Valid_Date_End"]);
                                    prints.Valid_Date_Start = Convert.ToDateTime(rowDetail["Valid_Date_Start"]);
                                    prints.Item_Id = rowDetail["ITEM_ID"].ToString();
                                    prints.Status_Prints = string.Empty;
                                    prints.Status_Mail = string.Empty;
                                    prints.Status_SMS = string.Empty;
                                    prints.Status_Convert = string.Empty;
                                    prints.Batch_No_Old = string.Empty;
                                    prints.Prints_Id_Old = string.Empty;
                                    prints.Converter_Name = string.Empty;
                                    prints.Convert_Date = DateTime.Now.Date;
                                    prints.VERIFICATION_CODE = string.Empty;
                                    prints.Vat_Tran_Date = null;
                                    serieStart = prints.Seri_End + 1;
                                    printsManager.Add(prints.Copy());
                                    #endregion

                                   
                                    # region Cấp phát                                    
                                    seriestartnew = prints.Seri_End + 1;
                                    serieStart = prints.Seri_End + 1;

                                    #endregion
                                }



                            }
                        }
                        // This is run only when TranId is not in TRAN_ID_NOT_CHECK_PRINTS. It checks
                        // the row's first and last serial against the last movement built for that
                        // row.
                        if (!Functions.InListAbsolute(TranId, GetConfigValue("TRAN_ID_NOT_CHECK_PRINTS").ToString()))
                        {
                            if (prints != null)
                            {
                                printsManager.CheckResultStatus(prints, (int)rowDetail["SERI_START"], null);
                                printsManager.CheckResultStatus(prints, (int)rowDetail["SERI_END"], null);
                            }
                        }
                    }

                }
                // Runs once after all detail rows: RemoveAll for the header's Tran_ID and pr_key,
                // then Update for the collected movements, both with tran so they succeed or roll
                // back with the rest of the save.
                printsManager.RemoveAll((string)row["Tran_ID"], (Guid)row["pr_key"], tran);
                printsManager.Update(tran);
            }
            else
            {
                // Not posted, or deleted: no movements are built and only RemoveAll is called for
                // this transaction.
                if (row.RowState != DataRowState.Deleted)
                {
                    printsManager.RemoveAll((string)row["Tran_ID"], (Guid)row["pr_key"], tran);
                }
                else
                {
                    // A deleted DataRow cannot be read through its current version, so the key
                    // values come from DataRowVersion.Original.
                    printsManager.RemoveAll((string)row["Tran_ID", DataRowVersion.Original], (Guid)row["pr_key", DataRowVersion.Original], tran);
                }
            }

        }

        /// <summary>
        /// Rewrites the ledger entries of the header inside tran. A non-deleted header with any
        /// status other than DRAFT gets two entries per detail row that has both a cost and a
        /// contra account: a credit on the contra account and a debit on the cost account, each for
        /// the row's AMOUNT. A DRAFT header gets none, and a deleted one only has its entries
        /// removed.
        /// </summary>
        private void CreateLedger(DbTransaction tran)
        {
            DataRow row = mPrint_Receipt.DataTable.Rows[0];
            if (row.RowState != DataRowState.Deleted)
            {

                // In multi-site mode an empty DATA_LOG table is loaded once (WHERE 1=0 returns
                // only the columns) and passed to the ledger manager when it is created.
                if (DataLog == null && GARRERIAMain.IsMultiSite)
                {
                    DataLog = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
                }
                if (mLedgerManager == null)
                {
                    mLedgerManager = new LedgerManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), DataLog, GetDm("DM_ACCOUNT"));
                    mLedgerManager.IsDataLog = IsDataLog;
                }
                mLedgerManager.Clear();

                LedgerObject ledgerobject = new LedgerObject();

                if (row.RowState != DataRowState.Deleted)
                {
                    // A DRAFT header that is not newly added has RemoveAll called here; a newly
                    // added one skips it.
                    if (row["STATUS"].ToString() == "DRAFT")
                    {
                        if (row.RowState != DataRowState.Added)
                        {
                            mLedgerManager.RemoveAll((string)row["Tran_ID"], row["pr_key"], tran);
                        }
                    }
                    else
                    {
                        // Rows with a blank ACCOUNT_ID_COST or ACCOUNT_ID_CONTRA post nothing.
                        // Example: AMOUNT 500, cost 6421 and contra 331 give a credit on 331
                        // against 6421 of 500 and a debit on 6421 against 331 of 500.
                        foreach (DataRow rowDetail in mPrint_Receipt_Detail.DataTable.Rows)
                        {
                            if (rowDetail.RowState != DataRowState.Deleted && rowDetail["ACCOUNT_ID_COST"].ToString().Trim() != string.Empty && rowDetail["ACCOUNT_ID_CONTRA"].ToString().Trim() != string.Empty)
                            {
                                ledgerobject.Pr_Key = (Guid)row["pr_key"];
                                ledgerobject.Pr_Key_Detail = (Guid)rowDetail["pr_key"];
                                ledgerobject.Organization_ID = (string)row["Organization_ID"];
                                ledgerobject.Pr_Detail_ID = (string)row["PR_DETAIL_ID"];
                                ledgerobject.Tran_ID = (string)row["Tran_ID"];
                                ledgerobject.Tran_Date = (DateTime)row["Tran_Date"];
                                ledgerobject.Tran_No = (string)row["Tran_No"];
                                ledgerobject.Comments = (string)row["Comments"];
                                // The currency is always the main currency and Amount_Orig equals
                                // Amount, so the entries carry no separate original-currency
                                // amount.
                                ledgerobject.Currency_ID = GARRERIAMain.MainCurrency;
                                ledgerobject.Item_ID = (string)rowDetail["PRINTS_ID"];
                                ledgerobject.Amount = Convert.ToDecimal(rowDetail["AMOUNT"]);
                                ledgerobject.Amount_Orig = Convert.ToDecimal(rowDetail["AMOUNT"]);
                                ledgerobject.Expense_ID = (string)rowDetail["EXPENSE_ID"];
                                ledgerobject.Job_ID = (string)rowDetail["JOB_ID"];

                                ledgerobject.Debit_Credit = DebitCredit.CRD;
                                ledgerobject.Account_ID = (string)rowDetail["ACCOUNT_ID_CONTRA"];
                                ledgerobject.Account_ID_Contra = (string)rowDetail["ACCOUNT_ID_COST"];
                                mLedgerManager.Add(ledgerobject.Copy());

                                ledgerobject.Debit_Credit = DebitCredit.DEB;
                                ledgerobject.Account_ID = (string)rowDetail["ACCOUNT_ID_COST"];
                                ledgerobject.Account_ID_Contra = (string)rowDetail["ACCOUNT_ID_CONTRA"];
                                mLedgerManager.Add(ledgerobject.Copy());
                            }
                        }
                    }
                }
                // Reached for every non-deleted header, DRAFT included: each save calls RemoveAll
                // for the transaction before Update writes the entries just collected.
                mLedgerManager.RemoveAll((string)row["Tran_ID"], row["pr_key"], tran);

                mLedgerManager.Update(tran);

            }

            else
            {
                if (DataLog == null && GARRERIAMain.IsMultiSite)
                {
                    DataLog = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
                }
                if (mLedgerManager == null)
                {
                    mLedgerManager = new LedgerManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), DataLog, GetDm("DM_ACCOUNT"));
                    mLedgerManager.IsDataLog = IsDataLog;
                }
                mLedgerManager.Clear();

                // Deleted header: only RemoveAll runs, with the key values read from the Original
                // version.
                mLedgerManager.RemoveAll((string)row["Tran_ID", DataRowVersion.Original], row["pr_key", DataRowVersion.Original], tran);
            }


        }
        /// <summary>
        /// Entry point for saving. When Pfs is set and Ready while AtPfs and IsDev are false, the
        /// save is prepared and sent through UpdateDataServer with mHasCheckedRules raised for that
        /// call. Otherwise the helper managers are prepared, base.UpdateData saves locally and the
        /// change is logged.
        /// </summary>
        public override void UpdateData()
        {
            if (GARRERIAMain.Pfs != null && GARRERIAMain.Pfs.Ready && !GARRERIAMain.AtPfs && !GARRERIAMain.IsDev)
            {
                PrepareUpdateData();
                mHasCheckedRules = true;

                UpdateDataServer();

                mHasCheckedRules = false;

            }
            else
            {
                if (DataLog == null && GARRERIAMain.IsMultiSite)
                {
                    DataLog = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
                }
                if (mLedgerManager == null)
                {
                    mLedgerManager = new LedgerManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), DataLog, GetDm("DM_ACCOUNT"));
                    mLedgerManager.IsDataLog = IsDataLog;
                }
                // A prints manager created here has HasCheckBusinessRules on; one already created
                // by CreatePrintsWarehouse or CheckIsExistUseSeri is kept as it is.
                if (printsManager == null)
                {
                    printsManager = new PrintsManager(GARRERIAMain);
                    printsManager.HasCheckBusinessRules = true;
                }
                // Copied before base.UpdateData so DoLogging sees the header's row state and
                // values as they stood before the save.
                DataTable dtOldData = mPrint_Receipt.DataTable.Copy();
                base.UpdateData();
                DoLogging(dtOldData);

            }

        }
        /// <summary>
        /// Saves all row objects inside a caller-supplied transaction. The order is: lock check,
        /// EndEdit, empty-row removal and business rules, then an automatic number for a header
        /// still holding the DF_EMPTY_TRANS_NO value. After that come the writes of every object,
        /// UpdateOtherData and finally the permanent numbers. No Commit is called here; on failure
        /// the placeholder number is put back, other temporary numbers are restored and tran is
        /// rolled back.
        /// </summary>
        public void UpdateData(DbTransaction tran)
        {
            string oldTranNo = string.Empty;
            string afterUpdateConfigValues = string.Empty;

            try
            {
                CheckLock();
                EndEdit();
                RemoveEmptyRows();
                CheckBusinessRules();
                DataSet ds = DataSet.GetChanges();
                if (ds != null)
                {
                    // Only with AUTO_TRAN_NO on and a live header row: if its number equals the
                    // DF_EMPTY_TRANS_NO system value, a temporary number from GetTranNoTemp
                    // replaces it and is checked for duplicates before anything is written.
                    if (((bool)GetConfigValue("AUTO_TRAN_NO")) && TranNoField.Length > 0 && ObjectList[0].DataTable.Rows.Count > 0 && ObjectList[0].DataTable.Rows[0].RowState != DataRowState.Deleted)
                    {
                        oldTranNo = ObjectList[0].DataTable.Rows[0][TranNoField].ToString();
                        if (oldTranNo == GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                        {
                            ObjectList[0].DataTable.Rows[0][TranNoField] = GetTranNoTemp(null);
                            CheckDuplicateTranNo();
                        }
                    }
                    // The returned string is kept only to be passed to RestoreOtherTranNo on the
                    // rollback paths.
                    afterUpdateConfigValues = UpdateOtherTranNoTemp(null);

                    // Changes are collected again because the number assignment above may have
                    // changed the header row.
                    ds = DataSet.GetChanges();
                    if (ds != null)
                    {
                        // Each object writes its part of the same change set in ObjectList order,
                        // header first.
                        foreach (ObjectBase o in ObjectList)
                        {
                            o.UpdateData(ds, tran);
                        }
                        // Movements and ledger entries are built only after the row objects have
                        // been written, within the same transaction.
                        UpdateOtherData(tran);
                        // A permanent number is fetched only when the header started with the
                        // placeholder value.
                        if (oldTranNo == GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                        {
                            GetTranNo(tran);
                        }
                        UpdateOtherTranNo(tran);
                    }
                    else
                    {
                        // No changes left: any placeholder is put back, the other numbers
                        // restored, and tran rolled back, ignoring a failure of the rollback
                        // itself.
                        if (oldTranNo == GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                        {

                            ObjectList[0].DataTable.Rows[0][TranNoField] = oldTranNo;
                        }
                        RestoreOtherTranNo(afterUpdateConfigValues);
                        try
                        {
                            tran.Rollback();
                        }
                        catch (Exception)
                        {

                        }
                    }
                }


            }
            catch (GARRERIAException)
            {
                // A GARRERIAException keeps its type: the number is restored, tran rolled back
                // with Rollback errors swallowed, and the same exception rethrown.
                if (oldTranNo == GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                {

                    ObjectList[0].DataTable.Rows[0][TranNoField] = oldTranNo;
                }
                RestoreOtherTranNo(afterUpdateConfigValues);
                try
                {
                    tran.Rollback();
                }
                catch (Exception)
                {

                }
                throw;
            }
            catch (Exception ex)
            {
                if (oldTranNo == GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                {

                    ObjectList[0].DataTable.Rows[0][TranNoField] = oldTranNo;
                }
                RestoreOtherTranNo(afterUpdateConfigValues);
                try
                {
                    tran.Rollback();
                }
                catch (Exception)
                {

                }
                // Any other error is wrapped so callers only ever see GARRERIAException.
                throw new GARRERIAException(ex);

            }
        }
        /// <summary>
        /// Called by UpdateData(tran) after the row objects are written; prints movements are
        /// rebuilt before ledger entries, both inside tran.
        /// </summary>
        protected override void UpdateOtherData(DbTransaction tran)
        {
            CreatePrintsWarehouse(tran);
            CreateLedger(tran); 
        }

        /// <summary>
        /// Writes one audit line for the header copy taken before saving, formatted as
        /// TRAN_ID,TRAN_DATE,TRAN_NO. Nothing is logged when IsLogging is off or the copy has no
        /// rows.
        /// </summary>
        private void DoLogging(DataTable dt)
        {
            if (!IsLogging) { return; } //Kiem tra xem co ghi log du lieu hay ko

            if (dt.Rows.Count > 0)
            {
                DataRow r = dt.Rows[0];
                if (r.RowState != DataRowState.Deleted)
                {
                    // Added rows log ADD; every other live state, Unchanged included, logs EDIT.
                    // Deleted rows log DELETE from their Original values.
                    if (r.RowState == DataRowState.Added)
                        Logging.Log(GARRERIAMain, ActionType.ADD, r["TRAN_ID"].ToString() + "," + r["TRAN_DATE"]?.ToString() + "," + r["TRAN_NO"]?.ToString());
                    else Logging.Log(GARRERIAMain, ActionType.EDIT, r["TRAN_ID"].ToString() + "," + r["TRAN_DATE"]?.ToString() + "," + r["TRAN_NO"]?.ToString());
                }
                else
                {
                    Logging.Log(GARRERIAMain, ActionType.DELETE, r["TRAN_ID", DataRowVersion.Original].ToString() + "," + r["TRAN_DATE", DataRowVersion.Original]?.ToString() + "," + r["TRAN_NO", DataRowVersion.Original]?.ToString());

                }
            }
        }

        /// <summary>
        /// Registers this transaction type's configuration keys with their types and defaults. Here
        /// USE_PRINTS_REG filters DM_PRINTS, IS_OPENNING_BALANCE suppresses movements,
        /// TRAN_ID_NOT_CHECK_PRINTS lists ids whose serials are not checked, and IS_SENT_CQT with
        /// MAX_PRINTS_ACOUNT caps serial counts. WAREHOUSE_ID_ON_HEADER picks the error row, while
        /// AUTO_TRAN_NO and ALLOW_DUPLICATE_TRAN_NO steer numbering.
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            InsertConfigValue("MAX_PRINTS_ACOUNT", "INT", 200);
            InsertConfigValue("WAREHOUSE_ID_ON_HEADER", "BOOLEAN", true);
            InsertConfigValue("AUTO_TRAN_NO", "BOOLEAN", true);
            InsertConfigValue("TRAN_NO_BY_ORGANIZATION", "BOOLEAN", true);
            InsertConfigValue("MAX_PRINTS_ACOUNT", "INT", 20000);
            InsertConfigValue("TRAN_ID_NOT_CHECK_PRINTS", "STRING", string.Empty);
            InsertConfigValue("ALLOW_DUPLICATE_TRAN_NO", "BOOLEAN", false);
            InsertConfigValue("USE_PRINTS_REG", "BOOLEAN", false);
            InsertConfigValue("IS_DEFAULT_WAREHOUSE", "BOOLEAN", false);
            InsertConfigValue("TRAN_ID_PRINTS_RELEASED", "STRING", string.Empty);
            InsertConfigValue("PRINTS_TRAN_ID_TO_CREATE", "STRING", string.Empty);
            InsertConfigValue("IS_OPENNING_BALANCE", "BOOLEAN", false);
            InsertConfigValue("IS_SENT_CQT", "BOOLEAN", false);
            InsertConfigValue("LIST_PR_DETAIL_CLASS_TCGP", "STRING", string.Empty);
            InsertConfigValue("LIST_PR_DETAIL_CLASS_TCTN", "STRING", string.Empty);
        }

        /// <summary>
        /// Adds receipt rules after the base rules, only for a live header row. The date must fall
        /// inside the current year, and the total serial count must stay within MAX_PRINTS_ACOUNT
        /// unless IS_SENT_CQT is on. When CHECK_INV_WAREHOUSE_BY_ORG is on, the header warehouse
        /// must belong to the organisation tree under GetOrganizationID().
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            if (mPrint_Receipt.DataTable.Rows.Count > 0 && mPrint_Receipt.DataTable.Rows[0].RowState != DataRowState.Deleted)
            {
                // Both bounds are inclusive: a date equal to DayStartOfCurrentYear or
                // DayEndOfCurrentYear passes.
                if (DateTime.Compare((DateTime)mPrint_Receipt.DataTable.Rows[0]["tran_date"], GARRERIAMain.DayStartOfCurrentYear) < 0)
                {
                    throw new GARRERIAException(null, "DATE_LESS_THAN_START_OF_YEAR", mPrint_Receipt.TableName, "TRAN_DATE", 0);
                }
                if (DateTime.Compare((DateTime)mPrint_Receipt.DataTable.Rows[0]["tran_date"], GARRERIAMain.DayEndOfCurrentYear) > 0)
                {
                    throw new GARRERIAException(null, "DATE_GREATER_THAN_END_OF_YEAR", mPrint_Receipt.TableName, "TRAN_DATE", 0);
                }

                // Skipped when IS_SENT_CQT is on. Otherwise SERI_QUANTITY is summed one unit at a
                // time over all detail rows, deleted rows counting with their Original value; rows
                // of 150 and 100 give 250, which fails when MAX_PRINTS_ACOUNT is 200.
                if (!(bool)GetConfigValue("IS_SENT_CQT"))
                {
                    int quantity = 0;
                    int totalQuantity;
                    foreach (DataRow row in mPrint_Receipt_Detail.DataTable.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            totalQuantity = (int)row["seri_quantity"];
                        }
                        else
                        {
                            totalQuantity = (int)row["seri_quantity", DataRowVersion.Original];
                        }
                        for (int i = 0; i < totalQuantity; i++)
                        {
                            quantity++;
                        }
                    }
                    if (quantity > (int)GetConfigValue("MAX_PRINTS_ACOUNT"))
                    {
                        throw new GARRERIAException(null, "MSG_TOO_MANY_PRINTS", mPrint_Receipt_Detail.TableName, "SERI_QUANTITY", 0);
                    }
                }
                // i2 counts header rows and is the row index reported when the warehouse is not on
                // the header; with WAREHOUSE_ID_ON_HEADER on, the error always points at row 0. A
                // warehouse missing from DM_WAREHOUSE passes.
                int i2 = 0;
                foreach (DataRow row in mPrint_Receipt.DataTable.Rows)
                {
                    if (mPrint_Receipt.IsValidRow(row))
                    {
                        var dmWarehouseRow = GetDm("DM_WAREHOUSE").Rows.Find(row["WAREHOUSE_ID"]);
                        if (dmWarehouseRow != null)
                        {
                            if (!Functions.InListAbsolute(dmWarehouseRow["ORGANIZATION_ID"].ToString().Trim() ?? "",
                                Dm_Organization.GetChildOrganizationList(GetDm("DM_ORGANIZATION"), GetOrganizationID())))
                            {
                                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("CHECK_INV_WAREHOUSE_BY_ORG"))
                                {
                                    if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                                    {
                                        throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", mPrint_Receipt.TableName, "WAREHOUSE_ID", 0);
                                    }
                                    else
                                    {
                                        throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", mPrint_Receipt.TableName, "WAREHOUSE_ID", i2);
                                    }    
                                }                                
                            }
                        }
                    }
                    i2++;
                }
            }
        }
        /// <summary>
        /// Checks, for each live detail row, whether the first batch of its range is already
        /// recorded as used, and throws IS_EXITS_USE_SERI on the first hit. The batch number is
        /// derived as in CreatePrintsWarehouse: with batch 50, SERI_START 23 and SERI_END 120 the
        /// first batch ends at 50 and is "0000001", or "1" for XMLTT78.
        /// </summary>
        public void CheckIsExistUseSeri()
        {
            int batchquantity;
            int seriestart,serieend;
            int serieStartFinish =0;
            string batchno = string.Empty;
            string templateprints = string.Empty;

            foreach (DataRow rowDetail in mPrint_Receipt_Detail.DataTable.Rows)
            {
                if (rowDetail.RowState == DataRowState.Deleted)
                {
                    continue;
                }

                // templateprints keeps the previous row's value when the DM_PRINTS lookup fails,
                // as in CreatePrintsWarehouse.
                var dmPrintsRow = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", rowDetail["Prints_id"].ToString());
                if (dmPrintsRow != null)
                {
                    templateprints = dmPrintsRow["XML_TYPE"].ToString();
                }
                batchquantity = Convert.ToInt32(rowDetail["BATCH_QUANTITY"]) != 0 ? Convert.ToInt32(rowDetail["BATCH_QUANTITY"]) : 1;
                serieend = (Int32)rowDetail["seri_end"];
                seriestart = (Int32)rowDetail["seri_start"];
                var serieStart = (Int32)rowDetail["seri_start"];
                // seriestart is first pulled back to one past a batch boundary, then seriStartIn
                // is the end of that batch: with batch 50, 23 becomes 1 and then 50, 51 stays 51
                // and gives 100, and 100 stays 100.
                if (seriestart % batchquantity > 1)
                {
                     seriestart = seriestart - seriestart % batchquantity + 1;
                }
                int seriStartIn = 0;
                if (batchquantity == 1 || seriestart % batchquantity == 0)
                {
                    seriStartIn = seriestart;
                }
                else
                {
                    seriStartIn = seriestart - seriestart % batchquantity + batchquantity;
                }

                if (serieend >= seriStartIn)
                {
                    serieStartFinish = seriStartIn;
                }
                else
                {
                    serieStartFinish = serieend;
                }
                if(templateprints == "XMLTT78")
                {
                    batchno = serieStartFinish % batchquantity == 0 ? (serieStartFinish / batchquantity).ToString() : (serieStartFinish / batchquantity + 1).ToString();

                }else
                {
                    batchno = serieStartFinish % batchquantity == 0 ? (serieStartFinish / batchquantity).ToString().PadLeft(7, '0') : (serieStartFinish / batchquantity + 1).ToString().PadLeft(7, '0');

                }
                if (printsManager == null)
                {
                    printsManager = new PrintsManager(GARRERIAMain);
                 }
                // FR_KEY is passed as text together with prints id, serie, batch number and
                // template; deciding what counts as used is left to PrintsManager.
                if (printsManager.IsExistUseSeri(rowDetail["Prints_id"].ToString(), rowDetail["Prints_serie"].ToString(), batchno, rowDetail["FR_KEY"].ToString(),templateprints))
                {
                   throw new GARRERIAException("IS_EXITS_USE_SERI");

                }
                
            }
           
        }
        /// <summary>
        /// Loads the receipt whose ISSUE_PR_KEY equals key: the header through a parameterised
        /// query, then, if a valid header row came back, every other object by that header's
        /// PR_KEY. ClearData runs first, so a key with no match leaves the manager empty.
        /// </summary>
        public virtual void LoadRecordWithIssuePrKey(object key)
        {
            ClearData();
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM PRINTS_RECEIPT WHERE ISSUE_PR_KEY =" + GARRERIAMain.BuildParameterName("ISSUE_PR_KEY"));
            GARRERIAMain.DbMain.AddInParameter(command, "ISSUE_PR_KEY", DbType.Guid, key);
            ObjectList[0].LoadDataByCommand(command);
            if (ObjectList[0].IsValidRow(0))
            {
                Guid tempKey = (Guid)ObjectList[0].GetValue("PR_KEY");
                for (int i = 1; i < ObjectList.Count; i++)
                {
                    ObjectList[i].LoadDataByFrkey(tempKey);
                }
            }
        }
        /// <summary>
        /// Marks every row of every object deleted and saves through UpdateData(tran), so the
        /// deleted header makes UpdateOtherData remove its movements and ledger entries. On failure
        /// RestoreData runs before the exception is rethrown, or wrapped when it is not a
        /// GARRERIAException.
        /// </summary>
        public void DeleteData(DbTransaction tran)
        {
            try
            {
                EndEdit();
                foreach (ObjectBase o in ObjectList)
                {
                    o.DeleteAll();
                }
                UpdateData(tran);
            }
            catch (GARRERIAException)
            {
                RestoreData();
                throw;
            }
            catch (Exception e)
            {
                RestoreData();
                throw new GARRERIAException(e);
            }
        }
        /// <summary>
        /// Fills a detail row after its PRINTS_ID changes. Name, unit, cost account, serie, form
        /// and type come from DM_PRINTS, and a row with a serie and SERI_START 0 gets a start
        /// serial from PrintsManager.GetNewSerie. BATCH_QUANTITY comes from DM_PRINTS_BATCH for the
        /// header's TRAN_DATE, so the header row must exist.
        /// </summary>
        public void Prints_Changed(DataRow row)
        {
            DataRow prints = GetDm("DM_PRINTS").Rows.Find(row["PRINTS_ID"]);
            if (prints != null)
            {
                row["PRINTS_NAME"] = prints["PRINTS_NAME"];
                row["UNIT_ID"] = prints["UNIT_ID"];
                row["ACCOUNT_ID_COST"] = prints["ACCOUNT_ID_COST"];
                row["PRINTS_SERIE"] = prints["PRINTS_SERIE"];
                row["EINV_FORM"] = prints["EINV_FORM"];
                row["PRINTS_TYPE_ID"] = prints["TEMPLATE_PRINTS"].ToString();
            }
            // When the prints id is not in DM_PRINTS, the row keeps its earlier values and the
            // serie used below is whatever it already held.
            string seri = row["PRINTS_SERIE"].ToString();
            string printsId = row["PRINTS_ID"].ToString();
            if (printsManager == null)
            {
                printsManager = new PrintsManager(GARRERIAMain);
                printsManager.HasCheckBusinessRules = true;
            }
            if (seri != "" && Convert.ToInt32(row["SERI_START"]) == 0)
            {
                row["SERI_START"] = printsManager.GetNewSerie(printsId, seri);
            }
            int batchquantity = PrintsManager.GetBatchQuantity(row["PRINTS_ID"].ToString(),(DateTime)mPrint_Receipt.DataTable.Rows[0]["TRAN_DATE"], GetDm("DM_PRINTS_BATCH"));
            // A zero batch setting is stored as 1, making each serial its own batch.
            if (batchquantity == 0)
            {
                batchquantity = 1;
            }

            row["BATCH_QUANTITY"] = batchquantity;

            // Order matters: Serie_Changed for BATCH_QUANTITY first resets SERI_QUANTITY and
            // SERI_END from QUANTITY, or zeroes them when SERI_START is not at a batch boundary;
            // then the formulas for SERI_START and SERI_QUANTITY run on the updated values.
            Serie_Changed(row, "BATCH_QUANTITY");
            ColumnValueChanged(row, "SERI_START");
            ColumnValueChanged(row, "SERI_QUANTITY");
        }
        /// <summary>
        /// Keeps SERI_START, SERI_END, SERI_QUANTITY and QUANTITY (the number of batches)
        /// consistent after fieldname changes. A start is aligned when SERI_START - 1 is a multiple
        /// of BATCH_QUANTITY; QUANTITY and BATCH_QUANTITY edits can derive the range only for
        /// aligned starts. After QUANTITY is recomputed, the formulas that depend on it run.
        /// </summary>
        public void Serie_Changed(DataRow row, string fieldname)
        {
            int batchquantity = (int)row["BATCH_QUANTITY"];
            // A zero batch quantity is treated as 1 to avoid dividing by zero; the row itself
            // keeps 0.
            if (batchquantity == 0)
            {
                batchquantity = 1;
            }
            // SERI_QUANTITY is derived from the range, then QUANTITY from it. Aligned case: start
            // 51, end 150 and batch 50 give 100 serials and ceil(100 / 50) = 2.
            if (fieldname == "SERI_END")
            {
                int ser_start = Convert.ToInt32(row["SERI_START"]);
                int ser_end = Convert.ToInt32(row["SERI_END"]);
                row["SERI_QUANTITY"] = ser_end - ser_start + 1;
                if ((ser_start - 1) % batchquantity == 0)
                {
                    row["QUANTITY"] =
                    Math.Ceiling(Convert.ToDecimal(row["SERI_QUANTITY"]) / batchquantity);
                }
                else
                {
                    // An unaligned start counts the partial first batch separately: start 23, 100
                    // serials and batch 50 give a first batch of 50 - 22 = 28, the other 72 need
                    // ceil(72 / 50) = 2, plus 1 makes 3.
                    row["QUANTITY"] = Math.Ceiling((Convert.ToDecimal(row["SERI_QUANTITY"]) - (batchquantity - (ser_start - 1) % batchquantity)) / batchquantity) + decimal.One;
                }
                ColumnValueChanged(row, "QUANTITY");
            }
            // From a batch count: aligned start 1, QUANTITY 3 and batch 50 give SERI_QUANTITY 150
            // and SERI_END 150. An unaligned start cannot be expressed in whole batches here, so
            // both are set to 0.
            if (fieldname == "QUANTITY")
            {
                int ser_start = Convert.ToInt32(row["SERI_START"]);
                if ((ser_start - 1) % batchquantity == 0)
                {
                    row["SERI_QUANTITY"] = batchquantity * Convert.ToInt32(row["QUANTITY"]);
                    row["SERI_END"] = ser_start + batchquantity * Convert.ToInt32(row["QUANTITY"]) - 1;
                }
                else
                {
                    row["SERI_QUANTITY"] = 0;
                    row["SERI_END"] = 0;
                }
            }
            // SERI_END follows start + count - 1, so start 23 with 100 serials ends at 122;
            // QUANTITY is then derived as in the SERI_END case.
            if (fieldname == "SERI_QUANTITY")
            {
                int ser_start = Convert.ToInt32(row["SERI_START"]);
                row["SERI_END"] = ser_start + Convert.ToInt32(row["SERI_QUANTITY"]) - 1;
                if ((ser_start - 1) % batchquantity == 0)
                {
                    row["QUANTITY"] =
                    Math.Ceiling(Convert.ToDecimal(row["SERI_QUANTITY"]) / batchquantity);
                }
                else
                {
                    row["QUANTITY"] = Math.Ceiling((Convert.ToDecimal(row["SERI_QUANTITY"]) - (batchquantity - (ser_start - 1) % batchquantity)) / batchquantity) + decimal.One;
                }
                ColumnValueChanged(row, "QUANTITY");
            }

            // A moved start keeps the serial count and shifts the end with it; QUANTITY may still
            // change, because alignment depends on the start.
            if (fieldname == "SERI_START")
            {
                int ser_start = Convert.ToInt32(row["SERI_START"]);
                row["SERI_END"] = ser_start + Convert.ToInt32(row["SERI_QUANTITY"]) - 1;

                if ((ser_start - 1) % batchquantity == 0)
                {
                    row["QUANTITY"] =
                    Math.Ceiling(Convert.ToDecimal(row["SERI_QUANTITY"]) / batchquantity);
                }
                else
                {
                    row["QUANTITY"] = Math.Ceiling((Convert.ToDecimal(row["SERI_QUANTITY"]) - (batchquantity - (ser_start - 1) % batchquantity)) / batchquantity) + decimal.One;
                }
                ColumnValueChanged(row, "QUANTITY");
            }

            // Same derivation as the QUANTITY case, applying the new batch size to the stored
            // batch count; Prints_Changed relies on this after setting BATCH_QUANTITY.
            if (fieldname == "BATCH_QUANTITY")
            {
                int ser_start = Convert.ToInt32(row["SERI_START"]);
                if ((ser_start - 1) % batchquantity == 0)
                {
                    row["SERI_QUANTITY"] = batchquantity * Convert.ToInt32(row["QUANTITY"]);
                    row["SERI_END"] = ser_start + batchquantity * Convert.ToInt32(row["QUANTITY"]) - 1;
                }
                else
                {
                    row["SERI_QUANTITY"] = 0;
                    row["SERI_END"] = 0;
                }
            }
        }
        /// <summary>
        /// Fails with NOT_ALLOW_DUPLICATE_TRAN_NO when another receipt of the same organisation and
        /// TRAN_ID already uses this number within the current year, unless ALLOW_DUPLICATE_TRAN_NO
        /// is on. The header's own pr_key is excluded, so re-saving a receipt does not match
        /// itself.
        /// </summary>
        public override void CheckDuplicateTranNo()
        {
            if (mPrint_Receipt.DataTable.Rows.Count > 0 && mPrint_Receipt.DataTable.Rows[0].RowState != DataRowState.Deleted
                && !(bool)GetConfigValue("ALLOW_DUPLICATE_TRAN_NO"))
            {
                DataRow row = mPrint_Receipt.DataTable.Rows[0];
                string currentOrganizationID = string.Empty;
                // When the header belongs to a sub-organisation whose parent is the user's
                // organisation, numbers are compared at the user's organisation; otherwise at the
                // header's own organisation.
                string parentOrganization = Dm_Organization.GetParentOrganizationID(GARRERIAMain, GetDm("DM_ORGANIZATION"), ObjectList[0].GetValue("ORGANIZATION_ID").ToString());
                if (Dm_Organization.IsSubOrganization(GARRERIAMain, GetDm("DM_ORGANIZATION"), ObjectList[0].GetValue("ORGANIZATION_ID").ToString()) && parentOrganization == GARRERIAMain.UserInfo.OrganizationID)
                {
                    currentOrganizationID = GARRERIAMain.UserInfo.OrganizationID;
                }
                else
                {
                    currentOrganizationID = row["organization_id"].ToString();
                }
                // Organisation, id, number and key are parameters; only the year bounds are placed
                // in the SQL text, as date literals from Functions.ParseDate. TOP 1 stops at the
                // first match.
                string strSql = "select top 1 pr_key from " + mPrint_Receipt.TableName + " where organization_id="
                    + GARRERIAMain.BuildParameterName("organization_id") + " and tran_id= " + GARRERIAMain.BuildParameterName("tran_id")
                    + " and tran_no=" + GARRERIAMain.BuildParameterName("tran_no") + " and pr_key <> " + GARRERIAMain.BuildParameterName("pr_key")
                    + " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear)
                    + " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);
                DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.AddInParameter(command, "organization_id", DbType.String, currentOrganizationID);
                GARRERIAMain.DbMain.AddInParameter(command, "tran_id", DbType.String, row["tran_id"]);
                GARRERIAMain.DbMain.AddInParameter(command, "tran_no", DbType.String, row["tran_no"]);
                GARRERIAMain.DbMain.AddInParameter(command, "pr_key", DbType.Guid, row["pr_key"]);
                object duplicateKey = GARRERIAMain.DbMain.ExecuteScalar(command);
                if (duplicateKey != null && duplicateKey != DBNull.Value)
                {
                    throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", mPrint_Receipt.TableName, "TRAN_NO", 0, ":" + row["tran_no"].ToString().Trim());
                }
            }
        }

        /// <summary>
        /// Same check for a given number tranno instead of the number on the header row; the error
        /// message shows tranno.
        /// </summary>
        public override void CheckDuplicateTranNo(string tranno)
        {
            if (mPrint_Receipt.DataTable.Rows.Count > 0 && mPrint_Receipt.DataTable.Rows[0].RowState != DataRowState.Deleted
                && !(bool)GetConfigValue("ALLOW_DUPLICATE_TRAN_NO"))
            {
                DataRow row = mPrint_Receipt.DataTable.Rows[0];
                string currentOrganizationID = string.Empty;
                string parentOrganization = Dm_Organization.GetParentOrganizationID(GARRERIAMain, GetDm("DM_ORGANIZATION"), ObjectList[0].GetValue("ORGANIZATION_ID").ToString());
                if (Dm_Organization.IsSubOrganization(GARRERIAMain, GetDm("DM_ORGANIZATION"), ObjectList[0].GetValue("ORGANIZATION_ID").ToString()) && parentOrganization == GARRERIAMain.UserInfo.OrganizationID)
                {
                    currentOrganizationID = GARRERIAMain.UserInfo.OrganizationID;
                }
                else
                {
                    currentOrganizationID = row["organization_id"].ToString();
                }
                string strSql = "select top 1 pr_key from " + mPrint_Receipt.TableName + " where organization_id="
                    + GARRERIAMain.BuildParameterName("organization_id") + " and tran_id= " + GARRERIAMain.BuildParameterName("tran_id")
                    + " and tran_no=" + GARRERIAMain.BuildParameterName("tran_no") + " and pr_key <> " + GARRERIAMain.BuildParameterName("pr_key")
                    + " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear)
                    + " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);
                DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.AddInParameter(command, "organization_id", DbType.String, currentOrganizationID);
                GARRERIAMain.DbMain.AddInParameter(command, "tran_id", DbType.String, row["tran_id"]);
                GARRERIAMain.DbMain.AddInParameter(command, "tran_no", DbType.String, tranno);
                GARRERIAMain.DbMain.AddInParameter(command, "pr_key", DbType.Guid, row["pr_key"]);
                object duplicateKey = GARRERIAMain.DbMain.ExecuteScalar(command);
                if (duplicateKey != null && duplicateKey != DBNull.Value)
                {
                    throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", mPrint_Receipt.TableName, "TRAN_NO", 0, ":" + tranno);
                }
            }
        }

        /// <summary>
        /// Returns true only when the organisation's IS_SUB is 1. The in-memory table is used when
        /// it has an IS_SUB column, and then an unknown id gives false without a database query;
        /// otherwise IS_SUB is read from DM_ORGANIZATION. Both paths unbox the value as short, so a
        /// stored value of another type throws.
        /// </summary>
        public static bool IsSubOrganization(GARRERIAMain ftsmain, DataTable dmorganization, string organizationid)
        {
            if (dmorganization != null && dmorganization.Columns.IndexOf("IS_SUB") >= 0)
            {
                DataRow r = dmorganization.Rows.Find(organizationid);
                if (r != null)
                {
                    if ((short)r["IS_SUB"] != 1)
                    {
                        return false;
                    }
                    return true;
                }
                return false;
            }

            DbCommand command = ftsmain.DbMain.GetSqlStringCommand("SELECT IS_SUB FROM DM_ORGANIZATION WHERE ORGANIZATION_ID=" + ftsmain.BuildParameterName("organization_id"));
            ftsmain.DbMain.AddInParameter(command, "organization_id", DbType.String, organizationid ?? string.Empty);
            object isSub = ftsmain.DbMain.ExecuteScalar(command);
            if (isSub != null && isSub != DBNull.Value)
            {
                if ((short)isSub != 1)
                {
                    return false;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Sets STATUS to POSTED on the header and saves; POSTED is the status
        /// CreatePrintsWarehouse needs to build movements, and CreateLedger posts entries for any
        /// status other than DRAFT.
        /// </summary>
        public void Approve()
        {
            mPrint_Receipt.SetValue(0, "STATUS", "POSTED");
            UpdateData();
        }
        /// <summary>
        /// Copies name, contact, tax number, phone, email, address and province text from the
        /// partner record into the header, with PLACES looked up in DM_PROVINCES by the partner's
        /// Province_id. Nothing changes when there is no valid header row or the id is unknown, and
        /// the id itself is not written here.
        /// </summary>
        public void PrDetailChanged(string prdetailid)
        {
            if (mPrint_Receipt.IsValidRow(0))
            {
                DataRow row = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", prdetailid);
                DataRow prints = mPrint_Receipt.DataTable.Rows[0];
                if (row != null)
                {
                    prints["PR_DETAIL_NAME"] = row["PR_DETAIL_NAME"];
                    prints["CONTACT_PERSON"] = row["CONTACT_PERSON"];
                    prints["TAX_FILE_NUMBER"] = row["TAX_FILE_NUMBER"];
                    prints["PLACES"] = GARRERIAMain.TableManager.GetRowValue(GetDm("DM_PROVINCES"),"DM_PROVINCES",row["Province_id"].ToString());
                    prints["PHONE"] = row["PHONE"];
                    prints["EMAIL"] = row["EMAIL"];
                    prints["ADDRESS"] = row["ADDRESS"];
                }
            }
        }
        /// <summary>
        /// Same pattern for the legal representative, taken from HR_EMPLOYEE_INFO by employee id;
        /// the date of birth goes into DBO_LEGAL and the mobile phone into PHONE_LEGAL.
        /// </summary>
        public void PrDetailLegalChanged(string prdetaillegalid)
        {
            if (mPrint_Receipt.IsValidRow(0))
            {
                DataRow row = ObjectBase.GetRowByID(GARRERIAMain, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID", prdetaillegalid);
                DataRow prints = mPrint_Receipt.DataTable.Rows[0];
                if (row != null)
                {
                    prints["PR_DETAIL_LEGAL_NAME"] = row["EMPLOYEE_NAME"];
                    prints["PHONE_LEGAL"] = row["MOBILE_PHONE"];
                    prints["IDENTITY_NO_LEGAL"] = row["IDENTITY_NO"];
                    prints["PASSPORT_NO_LEGAL"] = row["PASSPORT_NO"];
                    prints["DBO_LEGAL"] = row["DOB"];
                    prints["SEX_LEGAL"] = row["SEX"];
                }
            }
        }
        /// <summary>
        /// Finds the receipt of type tranid created from this one, matched by PRINTS_PR_KEY, the
        /// link CreatePrintsTransaction sets. This header's PR_KEY is put into the SQL text as a
        /// quoted literal, and a null key gives PRINTS_PR_KEY=''. The result is its pr_key, or null
        /// when there is none, since ExecuteScalar gives null for no row and DBNull is mapped to
        /// null.
        /// </summary>
        public Object GetCorrespondingTransaction(string tranid)
        {
            string sql = "select TOP 1 pr_key from PRINTS_RECEIPT WHERE TRAN_ID=" + GARRERIAMain.BuildParameterName("tran_id") + " AND PRINTS_PR_KEY='"
                + mPrint_Receipt.GetValue("PR_KEY")?.ToString() + "'";
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(command, "tran_id", DbType.String, tranid ?? string.Empty);
            object correspondingKey = GARRERIAMain.DbMain.ExecuteScalar(command);
            if (correspondingKey == DBNull.Value)
            {
                return null;
            }
            return correspondingKey;
        }
        /// <summary>
        /// Fills another manager with a new receipt derived from this one: the new header links
        /// back through PRINTS_PR_KEY and copies partner and contact fields, with PR_DETAIL_ID
        /// going to VAT_PR_DETAIL_ID. The target is reset with RestoreData and AddNewData and its
        /// detail restored before rows are added; nothing is saved here.
        /// </summary>
        public void CreatePrintsTransaction(Prints_ReceiptManager prints_ReceiptManager)
        {


            prints_ReceiptManager.RestoreData();
            prints_ReceiptManager.AddNewData();
            prints_ReceiptManager.mPrint_Receipt_Detail.Restore();
            prints_ReceiptManager.mPrint_Receipt.SetValue("VAT_PR_DETAIL_ID", mPrint_Receipt.GetValue("PR_DETAIL_ID"));
            prints_ReceiptManager.mPrint_Receipt.SetValue("PRINTS_PR_KEY", mPrint_Receipt.GetValue("PR_KEY"));
            prints_ReceiptManager.mPrint_Receipt.SetValue("TAX_FILE_NUMBER", mPrint_Receipt.GetValue("TAX_FILE_NUMBER"));
            prints_ReceiptManager.mPrint_Receipt.SetValue("CONTACT_PERSON", mPrint_Receipt.GetValue("CONTACT_PERSON"));
            prints_ReceiptManager.mPrint_Receipt.SetValue("PHONE", mPrint_Receipt.GetValue("PHONE"));
            prints_ReceiptManager.mPrint_Receipt.SetValue("ADDRESS", mPrint_Receipt.GetValue("ADDRESS"));
            prints_ReceiptManager.mPrint_Receipt.SetValue("PLACES", mPrint_Receipt.GetValue("PLACES"));
            prints_ReceiptManager.mPrint_Receipt.SetValue("EMAIL", mPrint_Receipt.GetValue("EMAIL"));
            prints_ReceiptManager.mPrint_Receipt.SetValue("TK_CODE", mPrint_Receipt.GetValue("TK_CODE"));
            prints_ReceiptManager.mPrint_Receipt.SetValue("TK_NAME", mPrint_Receipt.GetValue("TK_NAME"));
            prints_ReceiptManager.mPrint_Receipt.SetValue("TK_FORM", mPrint_Receipt.GetValue("TK_FORM"));
            prints_ReceiptManager.mPrint_Receipt.SetValue("TRANSFER_FORM", mPrint_Receipt.GetValue("TRANSFER_FORM"));
            prints_ReceiptManager.mPrint_Receipt.SetValue("METHOD_FORM", mPrint_Receipt.GetValue("METHOD_FORM"));

            // One target detail row is added per detail row here, copying only identity and form
            // columns; SERI_START is not copied, so Prints_Changed asks for a new start serial
            // whenever the new row's SERI_START is 0, and sets batch values.
            foreach (DataRow row in mPrint_Receipt_Detail.DataTable.Rows)
            {
                DataRow irow = prints_ReceiptManager.AddNewDetail(1);

                prints_ReceiptManager.mPrint_Receipt_Detail.SetValue(irow, "PRINTS_ID", row["PRINTS_ID"]);
                prints_ReceiptManager.mPrint_Receipt_Detail.SetValue(irow, "PRINTS_NAME", row["PRINTS_NAME"]);
                prints_ReceiptManager.mPrint_Receipt_Detail.SetValue(irow, "PRINTS_SERIE", row["PRINTS_SERIE"]);
                prints_ReceiptManager.mPrint_Receipt_Detail.SetValue(irow, "UNIT_ID", row["UNIT_ID"]);
                prints_ReceiptManager.mPrint_Receipt_Detail.SetValue(irow, "PRINTS_TYPE_ID", row["PRINTS_TYPE_ID"]);
                prints_ReceiptManager.mPrint_Receipt_Detail.SetValue(irow, "EINV_FORM", row["EINV_FORM"]);
                prints_ReceiptManager.Prints_Changed(irow);
            }
        }
        /// <summary>
        /// Returns the first DM_PRINTS row whose ORGANIZATION_ID contains organizationId anywhere
        /// in its text, or null when none does. Matching is by substring, so "A1" also matches
        /// "A10", and with no ORDER BY the row picked among several matches is not fixed.
        /// </summary>
        public DataRow GetRowPrintsByOrg(GARRERIAMain ftsmain, string organizationId)
        {
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand("SELECT TOP 1 * FROM DM_PRINTS WHERE ORGANIZATION_ID LIKE " + ftsmain.BuildParameterName("organization_id"));
            ftsmain.DbMain.AddInParameter(command, "organization_id", DbType.String, "%" + organizationId + "%");
            DataTable dt = ftsmain.DbMain.LoadDataTable(command, "DM_PRINTS");
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            return null;
        }
    }
}
