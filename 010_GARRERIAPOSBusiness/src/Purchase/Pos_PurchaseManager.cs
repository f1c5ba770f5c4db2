/*
 * Runs a POS purchase voucher held in one DataSet: a header object, a detail object, lookup tables
 * and per-voucher formulas that recompute line fields in home and original currency. Edits enter
 * through ColumnValueChanged, which turns formula strings into temporary DataTable expression
 * columns and cascades to each dependent field. SetHomeValue keeps every home field and its _ORIG
 * twin in step. On save, CheckBusinessRules checks dates, numbering and warehouses, then
 * UpdateOtherData writes ledger postings, VAT lines and warehouse movements inside the caller's
 * transaction. The ledger step runs before the VAT step because it records the VAT accounts the
 * VAT lines use.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.AccBusiness.Warehouse;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.AccBusiness.Vat;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Business;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.Base.Utilities;
namespace GARRERIA.POSBusiness.Purchase
{
	/// <summary>
	/// Serializable, but the ledger, VAT, warehouse, quantity-conversion and pricing helpers are
	/// NonSerialized. Each is created the first time it is needed while still null, so after
	/// deserialization they are rebuilt on first use.
	/// </summary>
	[Serializable]
	public class Pos_PurchaseManager : ManagerBase
	{
		[NonSerialized]private LedgerManager mLedgerManager;
		[NonSerialized]private Vat_Transaction mVatTransaction;
		[NonSerialized]private WarehouseManager mWarehouseManager;
		/// <summary>
		/// Created in SetQuantityWH when still null; other code can read it before then and get
		/// null.
		/// </summary>
		[NonSerialized]public QuantityConversion quantityconversion;
		/// <summary>
		/// Header object; the code treats its first DataTable row as the voucher itself.
		/// </summary>
		public Pos_Purchase purchase;
		/// <summary>
		/// Detail object; each non-deleted row of its DataTable is one purchase line.
		/// </summary>
		public Pos_Purchase_Detail purchase_detail;
		[NonSerialized]private SalePriceDiscount salepricediscount;
		/// <summary>
		/// Taken from TRAN_SUB_CLASS of the SYS_TRAN row for the current TranId; stays empty when
		/// that row is not found.
		/// </summary>
		public string SubTranId = string.Empty;
		/// <summary>
		/// Reset at the start of every UpdateOtherData, filled by CreateAutoPostingLedger from
		/// IS_VAT posting rows, then read by CreateVAT. With AUTO_POSTING off they stay empty, and
		/// the VAT lines carry empty account ids.
		/// </summary>
		private string mVatAccountCredit = string.Empty;
		private string mVatAccountDebit = string.Empty;
		
		public Pos_PurchaseManager(GARRERIAMain esoftmain, string tran_id):base(esoftmain, tran_id)
		{
			IsOrganizationFilter = true;
			// Lookup and formula tables are loaded before the header and detail objects are built
			// on the same DataSet.
			this.LoadDm();
			// Default values depend on TranId, so they are loaded straight after each object is
			// created.
			purchase = new Pos_Purchase(esoftmain, DataSet, this.TranId, this);
			purchase.LoadDefaultValue(TranId);
			purchase_detail = new Pos_Purchase_Detail(esoftmain, DataSet, this);
			purchase_detail.LoadDefaultValue(TranId);
			// The header is added first, so ObjectList[0] is the header; GetExchangeRate,
			// GetFixedPrice and GetPurchasePrice read ObjectList[0] on that basis.
			this.ObjectList.Add(purchase);
			this.ObjectList.Add(purchase_detail);
			TranDateField = "tran_date";
			TranNoField = "tran_no";
			TranIdField = "tran_id";
			// Runs after the objects exist, because it builds lookups over DM_WAREHOUSE,
			// DM_CURRENCY and the payment tables through GetDm.
			this.RegisterDefaultValues();
			// Rows.Find needs SYS_TRAN to have its primary key on TRAN_ID. A missing id returns
			// null and leaves SubTranId empty.
			DataRow tranrow = this.GetDm("SYS_TRAN").Rows.Find(tran_id);
			if (tranrow != null)
			{
				SubTranId = tranrow["TRAN_SUB_CLASS"].ToString();
			}
			// Lists the same five columns that LoadDm reads for DM_PR_DETAIL.
			PrDetailFieldList = "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID,ADDRESS";
		}
		
		#region properties 
		public bool IsReturn
		{
			get
			{
				// True when TranId is one of the ids in the TRAN_ID_RETURN system variable, as
				// tested by InList.
				return Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(this.TranId, GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_RETURN").ToString());
			}
		}
		#endregion

		#region public functions
		/// <summary>
		/// Formulas and defaults are filtered by TranId, so switching transaction type reloads
		/// defaults, lookup registrations, config values and both formula tables, in that order. It
		/// does nothing while purchase is still null.
		/// </summary>
		public override void ChangeTranId()
		{
			if (purchase != null)
			{
				purchase.TranId = this.TranId;
				DataRow tranrow = this.GetDm("SYS_TRAN").Rows.Find(this.TranId);
				if (tranrow != null)
				{
					SubTranId = tranrow["TRAN_SUB_CLASS"].ToString();
				}
				purchase.LoadDefaultValue(TranId);
				this.RegisterDefaultValues();
				this.LoadConfigValue();
				this.RefreshSysCalculation();
			}
		}
		/// <summary>
		/// Eager load of four tables. Asking for SYS_TRAN_CALCULATION also builds
		/// SYS_TRAN_CALCULATION_ORIG, which RefreshSysCalculation later expects to exist.
		/// </summary>
		public override void LoadDm()
		{
			this.LoadDm("DM_VAT_PURCHASE");
			this.LoadDm("SYS_TRAN_CALCULATION");
			this.LoadDm("DM_PAYMENT_METHOD");
			this.LoadDm("DM_PAYMENT_TERM");
		}
		public override void LoadDm(string tablename)
		{
			// Names are upper-cased and trimmed, so callers may pass any case. Every case loads
			// only when the DataSet lacks the table, so repeat calls cost nothing. Unknown names
			// load nothing.
			switch (tablename.ToUpper().Trim())
			{
				case "DM_ACCOUNT":
					if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
					{
						GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");
					}
					break;
				case "DM_PR_DETAIL":
					if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
					{
						if (this.GetConfigValue("PR_DETAIL_TYPE_ID_LIST").ToString() == string.Empty)
						{
							GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID,ADDRESS", "0=1");
						}
						else
						{
							GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID,ADDRESS", "0=1 AND PR_DETAIL_TYPE_ID IN " + Functions.PopulateString(this.GetConfigValue("PR_DETAIL_TYPE_ID_LIST").ToString()));
						}
					}
					break;
				case "DM_TAX_OFFICE":
					if (DataSet.Tables.IndexOf("DM_TAX_OFFICE") < 0)
					{
						GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_TAX_OFFICE", "PR_DETAIL_ID,PR_DETAIL_NAME", "1=1");
					}
					break;
				case "SYS_TRAN":
					if (DataSet.Tables.IndexOf("SYS_TRAN") < 0)
					{
						GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
					}
					break;
				case "HR_EMPLOYEE_INFO":
					if (DataSet.Tables.IndexOf("HR_EMPLOYEE_INFO") < 0)
					{
						GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME,WORK_PHONE AS PHONE,'' AS FAX, WORK_EMAIL AS EMAIL", "1=1");
					}
					break;
				case "DM_POS_SHIFT_PR_KEY":
					if (DataSet.Tables.IndexOf("DM_POS_SHIFT_PR_KEY") < 0)
					{
						GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_POS_SHIFT_PR_KEY", "*", "1=1");
					}
					break;
				case "DM_ITEM_OP":
					if (DataSet.Tables.IndexOf("DM_ITEM_OP") < 0)
					{
						// Only active leaf operations of the receive type are loaded.
						// VB_ITEM_OP_ID is read later by UpdateVB to pick the operation for a
						// linked VB line.
						GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME,VB_ITEM_OP_ID", "ACTIVE=1 AND OP_TYPE='" + IssueReceive.RECEIVE + "' AND IS_PARENT=0");
					}
					break;
				case "DM_WAREHOUSE":
					if (DataSet.Tables.IndexOf("DM_WAREHOUSE") < 0)
					{
						GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_CLASS_ID,WAREHOUSE_NAME,ORGANIZATION_ID,ROOM_ID", "ACTIVE=1");
					}
					break;
				case "DM_ITEM_SOURCE":
					if (DataSet.Tables.IndexOf("DM_ITEM_SOURCE") < 0)
					{
						GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_SOURCE", "ITEM_SOURCE_ID,ITEM_SOURCE_NAME", "ACTIVE=1");
					}
					break;
				case "DM_ITEM_STATUS":
					if (DataSet.Tables.IndexOf("DM_ITEM_STATUS") < 0)
					{
						GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_STATUS", "ITEM_STATUS_ID,ITEM_STATUS_NAME", "ACTIVE=1");
					}
					break;
				case "DM_ITEM_GRADE":
					if (DataSet.Tables.IndexOf("DM_ITEM_GRADE") < 0)
					{
						GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_GRADE", "ITEM_GRADE_ID,ITEM_GRADE_NAME", "ACTIVE=1");
					}
					break;
				case "DM_VAT_PURCHASE":
					if (DataSet.Tables.IndexOf("DM_VAT_PURCHASE") < 0)
					{
						GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_PURCHASE", "VAT_PURCHASE_ID,VAT_PURCHASE_NAME", "1=1");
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
						// With ITEM_TYPE_ID_LIST empty, every active leaf item is loaded.
						// Otherwise the list, passed through Functions.PopulateString, limits
						// items to those types.
						if (this.GetConfigValue("ITEM_TYPE_ID_LIST").ToString() == string.Empty)
						{
							GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE", "ACTIVE=1 AND IS_PARENT=0");
						}
						else
						{
							GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE", "ACTIVE=1 AND IS_PARENT=0 AND ITEM_TYPE_ID IN " + Functions.PopulateString(this.GetConfigValue("ITEM_TYPE_ID_LIST").ToString()));
						}
					}
					break;
				case "DM_UNIT":
					if (DataSet.Tables.IndexOf("DM_UNIT") < 0)
					{
						// DM_UNIT is loaded with all its columns through LoadTableByFilter, not a
						// column list.
						GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_UNIT", "ACTIVE=1");
					}
					break;
				case "DM_PRICE_LEVEL":
					if (DataSet.Tables.IndexOf("DM_PRICE_LEVEL") < 0)
					{
						GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PRICE_LEVEL", "PRICE_LEVEL_ID,PRICE_LEVEL_NAME", "ACTIVE=1");
					}
					break;
				case "DM_VAT_TAX":
					if (DataSet.Tables.IndexOf("DM_VAT_TAX") < 0)
					{
						GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE", "ACTIVE=1");
					}
					break;
				case "DM_ORGANIZATION":
					if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
					{
						GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS", "ACTIVE=1");
					}
					break;
				case "DM_PAYMENT_METHOD":
					if (DataSet.Tables.IndexOf("DM_PAYMENT_METHOD") < 0)
					{
						GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PAYMENT_METHOD", "PAYMENT_METHOD_ID,PAYMENT_METHOD_NAME", "ACTIVE=1");
					}
					break;
				case "DM_PAYMENT_TERM":
					if (DataSet.Tables.IndexOf("DM_PAYMENT_TERM") < 0)
					{
						GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PAYMENT_TERM", "PAYMENT_TERM_ID,PAYMENT_TERM_NAME,DUE_DATE_TYPE,DUE_DAYS", "ACTIVE=1");
					}
					break;
				// Both names share one branch, and the guard tests only SYS_TRAN_CALCULATION, so
				// asking for either table builds the pair together.
				case "SYS_TRAN_CALCULATION":
				case "SYS_TRAN_CALCULATION_ORIG":
					if (DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
					{
						// Single quotes in TranId are doubled so the id stays one string literal
						// inside the filter.
						GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId.Replace("'", "''") + "' and ACTIVE=1");
						foreach (DataRow r in DataSet.Tables["SYS_TRAN_CALCULATION"].Rows)
						{
							// Turns a stored ".AND." into " AND " before any dot stripping. A
							// later step strips every dot, and without this rewrite the keyword
							// would lose its spaces.
							r["FORMULA"] = r["FORMULA"].ToString().Replace(".AND.", " AND ");
							// AcceptChanges leaves the rewritten rows Unchanged, so the edit does
							// not show as a pending change in the lookup table.
							r.AcceptChanges();
						}
						// The copy is taken after the ".AND." rewrite, so the ORIG table inherits
						// it.
						DataTable dt = DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();
						dt.TableName = "SYS_TRAN_CALCULATION_ORIG";
						DataSet.Tables.Add(dt);
						foreach (DataRow r in DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows)
						{
							// Renames the target field so the formula writes the _ORIG column.
							// Example: a row AMOUNT with formula ".QUANTITY.*.UNIT_PRICE." becomes
							// AMOUNT_ORIG with ".QUANTITY.*.UNIT_PRICE_ORIG.".
							if (r["field_id"].ToString().Trim() == "UNIT_PRICE")
							{
								r["field_id"] = "UNIT_PRICE_ORIG";
							}
							if (r["field_id"].ToString().Trim() == "COG_UNIT_PRICE")
							{
								r["field_id"] = "COG_UNIT_PRICE_ORIG";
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
							if (r["field_id"].ToString().Trim() == "COG_AMOUNT")
							{
								r["field_id"] = "COG_AMOUNT_ORIG";
							}
							if (r["field_id"].ToString().Trim() == "PURCHASE_COST")
							{
								r["field_id"] = "PURCHASE_COST_ORIG";
							}
							if (r["field_id"].ToString().Trim() == "TOTAL_AMOUNT")
							{
								r["field_id"] = "TOTAL_AMOUNT_ORIG";
							}
							// Dots mark the ends of each field name, so ".AMOUNT." never touches
							// ".VAT_TAX_AMOUNT." and ".UNIT_PRICE." never touches
							// ".COG_UNIT_PRICE.". Fields missing from this list, such as QUANTITY,
							// keep their names and are shared by both tables.
							r["FORMULA"] = r["FORMULA"].ToString().Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.");
							r["FORMULA"] = r["FORMULA"].ToString().Replace(".COG_UNIT_PRICE.", ".COG_UNIT_PRICE_ORIG.");
							r["FORMULA"] = r["FORMULA"].ToString().Replace(".AMOUNT.", ".AMOUNT_ORIG.");
							r["FORMULA"] = r["FORMULA"].ToString().Replace(".VAT_INCOME_AMOUNT.", ".VAT_INCOME_AMOUNT_ORIG.");
							r["FORMULA"] = r["FORMULA"].ToString().Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_ORIG.");
							r["FORMULA"] = r["FORMULA"].ToString().Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_ORIG.");
							r["FORMULA"] = r["FORMULA"].ToString().Replace(".LUX_TAX_AMOUNT.", ".LUX_TAX_AMOUNT_ORIG.");
							r["FORMULA"] = r["FORMULA"].ToString().Replace(".COG_AMOUNT.", ".COG_AMOUNT_ORIG.");
							r["FORMULA"] = r["FORMULA"].ToString().Replace(".PURCHASE_COST.", ".PURCHASE_COST_ORIG.");
							r["FORMULA"] = r["FORMULA"].ToString().Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");
							r.AcceptChanges();
						}
					}
					break;
			}
		}
		/// <summary>
		/// Reloads the lookup tables whether or not they are already present, then rebuilds both
		/// formula tables.
		/// </summary>
		public override void RefreshDm()
		{
			GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_VAT_PURCHASE", "VAT_PURCHASE_ID,VAT_PURCHASE_NAME", "1=1");
			GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME,VB_ITEM_OP_ID", "ACTIVE=1 AND OP_TYPE='" + IssueReceive.RECEIVE + "' AND IS_PARENT=0");
			GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_CLASS_ID,WAREHOUSE_NAME,ORGANIZATION_ID,ROOM_ID", "ACTIVE=1");
			GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM_SOURCE", "ITEM_SOURCE_ID,ITEM_SOURCE_NAME", "ACTIVE=1");
			GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM_STATUS", "ITEM_STATUS_ID,ITEM_STATUS_NAME", "ACTIVE=1");
			GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME,WORK_PHONE AS PHONE,'' AS FAX, WORK_EMAIL AS EMAIL", "1=1");
			GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
			// Same ITEM_TYPE_ID_LIST rule as LoadDm uses for DM_ITEM.
			if (this.GetConfigValue("ITEM_TYPE_ID_LIST").ToString() == string.Empty)
			{
				GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE", "ACTIVE=1 AND IS_PARENT=0");
			}
			else
			{
				GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE", "ACTIVE=1 AND IS_PARENT=0 AND ITEM_TYPE_ID IN " + Functions.PopulateString(this.GetConfigValue("ITEM_TYPE_ID_LIST").ToString()));
			}
			GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_UNIT", "ACTIVE=1");
			GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PRICE_LEVEL", "PRICE_LEVEL_ID,PRICE_LEVEL_NAME", "ACTIVE=1");
			GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE", "ACTIVE=1");
			GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS", "ACTIVE=1");
			GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PAYMENT_METHOD", "PAYMENT_METHOD_ID,PAYMENT_METHOD_NAME", "ACTIVE=1");
			GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PAYMENT_TERM", "PAYMENT_TERM_ID,PAYMENT_TERM_NAME,DUE_DATE_TYPE,DUE_DAYS", "ACTIVE=1");
			GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_POS_SHIFT_PR_KEY", "*", "1=1");
			this.RefreshSysCalculation();
		}
		/// <summary>
		/// Reloads the formulas for the current TranId and rebuilds the ORIG copy from them.
		/// Precondition: SYS_TRAN_CALCULATION_ORIG must already exist, since
		/// DataTableCollection.Remove throws ArgumentException for a missing name. The
		/// constructor's LoadDm call ensures it does.
		/// </summary>
		private void RefreshSysCalculation()
		{
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId.Replace("'", "''") + "' and ACTIVE=1");
			foreach (DataRow r in DataSet.Tables["SYS_TRAN_CALCULATION"].Rows)
			{
				r["FORMULA"] = r["FORMULA"].ToString().Replace(".AND.", " AND ");
				r.AcceptChanges();
			}
			// The old ORIG table is dropped and replaced, not patched, so no renamed rows from the
			// previous TranId survive.
			DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Clear();
			DataSet.Tables.Remove("SYS_TRAN_CALCULATION_ORIG");
			DataTable dt = DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();
			dt.TableName = "SYS_TRAN_CALCULATION_ORIG";
			DataSet.Tables.Add(dt);
			foreach (DataRow r in DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows)
			{
				// The same field_id renames as in LoadDm; both copies must stay identical or the
				// two load paths would give different ORIG formulas.
				if (r["field_id"].ToString().Trim() == "UNIT_PRICE")
				{
					r["field_id"] = "UNIT_PRICE_ORIG";
				}
				if (r["field_id"].ToString().Trim() == "COG_UNIT_PRICE")
				{
					r["field_id"] = "COG_UNIT_PRICE_ORIG";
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
				if (r["field_id"].ToString().Trim() == "COG_AMOUNT")
				{
					r["field_id"] = "COG_AMOUNT_ORIG";
				}
				if (r["field_id"].ToString().Trim() == "PURCHASE_COST")
				{
					r["field_id"] = "PURCHASE_COST_ORIG";
				}
				if (r["field_id"].ToString().Trim() == "TOTAL_AMOUNT")
				{
					r["field_id"] = "TOTAL_AMOUNT_ORIG";
				}
				// The same dot-delimited formula renames as in LoadDm and GetOrigFormula.
				r["FORMULA"] = r["FORMULA"].ToString().Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.");
				r["FORMULA"] = r["FORMULA"].ToString().Replace(".COG_UNIT_PRICE.", ".COG_UNIT_PRICE_ORIG.");
				r["FORMULA"] = r["FORMULA"].ToString().Replace(".AMOUNT.", ".AMOUNT_ORIG.");
				r["FORMULA"] = r["FORMULA"].ToString().Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_ORIG.");
				r["FORMULA"] = r["FORMULA"].ToString().Replace(".VAT_INCOME_AMOUNT.", ".VAT_INCOME_AMOUNT_ORIG.");
				r["FORMULA"] = r["FORMULA"].ToString().Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_ORIG.");
				r["FORMULA"] = r["FORMULA"].ToString().Replace(".LUX_TAX_AMOUNT.", ".LUX_TAX_AMOUNT_ORIG.");
				r["FORMULA"] = r["FORMULA"].ToString().Replace(".COG_AMOUNT.", ".COG_AMOUNT_ORIG.");
				r["FORMULA"] = r["FORMULA"].ToString().Replace(".PURCHASE_COST.", ".PURCHASE_COST_ORIG.");
				r["FORMULA"] = r["FORMULA"].ToString().Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");
				r.AcceptChanges();
			}
			foreach (DataRow r in DataSet.Tables["SYS_TRAN_CALCULATION"].Rows)
			{
				r["FORMULA"] = r["FORMULA"].ToString().Replace(".AND.", " AND ");
				r.AcceptChanges();
			}
		}
		public override void RegisterDefaultValues()
		{
			// Cleared first because Hashtable.Add throws on a duplicate key, and ChangeTranId
			// calls this method again.
			DefaultHashTable.Clear();
			DefaultHashTable.Add("WAREHOUSE_ID", new Base.Forms.GARRERIALookUp(GetDm("DM_WAREHOUSE"), "WAREHOUSE_NAME", "WAREHOUSE_ID"));
			DefaultHashTable.Add("CURRENCY_ID", new Base.Forms.GARRERIALookUp(GetDm("DM_CURRENCY"), "CURRENCY_NAME", "CURRENCY_ID"));
			DefaultHashTable.Add("PAYMENT_METHOD_ID", new Base.Forms.GARRERIALookUp(GetDm("DM_PAYMENT_METHOD"), "PAYMENT_METHOD_NAME", "PAYMENT_METHOD_ID"));
			DefaultHashTable.Add("PAYMENT_TERM_ID", new Base.Forms.GARRERIALookUp(GetDm("DM_PAYMENT_TERM"), "PAYMENT_TERM_NAME", "PAYMENT_TERM_ID"));
			DefaultHashTable.Add("VAT_TRAN_SERIE", new Base.Forms.GARRERIATextBox());
			// Unlike the other lookups, VAT_PURCHASE_ID shows and stores the id column itself.
			DefaultHashTable.Add("VAT_PURCHASE_ID", new Base.Forms.GARRERIALookUp(GetDm("DM_VAT_PURCHASE"), "VAT_PURCHASE_ID", "VAT_PURCHASE_ID"));
			DefaultHashTable.Add("TEMPLATE_SERIE", new Base.Forms.GARRERIATextBox());
		}
		/// <summary>
		/// Stores a value rounded by field kind: amounts, _ORIG amounts, prices, _ORIG prices and
		/// quantities each use their own decimal count from system variables. The switch tests the
		/// upper-cased name, so mixed case such as COG_unit_price_orig works, and the row indexer
		/// matches column names without regard to case. For rounded fields, value must be a boxed
		/// decimal; the cast throws on DBNull or any other numeric type.
		/// </summary>
		private void SetFieldValue(DataRow row, string fieldname, object value)
		{
			switch (fieldname.ToUpper())
			{
				case "AMOUNT":
				case "PURCHASE_COST":
				case "VAT_INCOME_AMOUNT":
				case "VAT_TAX_AMOUNT":
				case "DISCOUNT_AMOUNT":
				case "LUX_TAX_AMOUNT":
				case "COG_AMOUNT":
				case "TOTAL_AMOUNT":
					// Example: with DECIMAL_AMOUNT 2, 12.3456 becomes 12.35 before it is stored.
					row[fieldname] = Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
					break;
				case "AMOUNT_ORIG":
				case "PURCHASE_COST_ORIG":
				case "VAT_INCOME_AMOUNT_ORIG":
				case "VAT_TAX_AMOUNT_ORIG":
				case "DISCOUNT_AMOUNT_ORIG":
				case "COG_AMOUNT_ORIG":
				case "TOTAL_AMOUNT_ORIG":
					row[fieldname] = Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG"));
					break;
				case "FIXED_AMOUNT":
					row[fieldname] = Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
					break;
				case "COG_UNIT_PRICE":
				case "UNIT_PRICE":
				case "FIXED_UNIT_PRICE":
				case "UNIT_PRICE_WH":
					row[fieldname] = Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
					break;
				case "UNIT_PRICE_ORIG":
				case "COG_UNIT_PRICE_ORIG":
					row[fieldname] = Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG"));
					break;
				case "QUANTITY":
				case "QUANTITY_EXTRA":
				case "QUANTITY_WH":
					row[fieldname] = Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY"));
					break;
				// Fields not listed, such as rates or ids, are stored exactly as given.
				default:
					row[fieldname] = value;
					break;
			}
		}
		/// <summary>
		/// Recomputes every field of one line that depends on fieldName, then recurses on each
		/// recomputed field, so a change ripples through the formula chain. The recursion stops
		/// only when no formula mentions the field, so the configured formulas must not form a
		/// cycle.
		/// </summary>
		public void ColumnValueChanged(DataRow row, string fieldName)
		{
			// Without a header row there is no currency to choose the formula table, so nothing is
			// done.
			if (purchase.DataTable.Rows.Count == 0)
			{
				return;
			}
			decimal exchange_rate = (decimal)purchase.DataTable.Rows[0]["exchange_rate"];
			string currency_id = purchase.DataTable.Rows[0]["currency_id"].ToString();
			int decimal_amount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
			// A foreign currency drives the cascade through the _ORIG formulas, and SetHomeValue
			// converts each changed _ORIG field to its home field. The main currency drives it
			// through the home formulas, and SetHomeValue copies each home field to its _ORIG
			// twin.
			if (currency_id != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
			{
				// The twin of the changed field is synced first, so formulas that read it see
				// current values.
				this.SetHomeValue(row, fieldName);
				ArrayList affectedrows = new ArrayList();
				// LIKE '*.FIELD.*' finds formulas that name the field as a whole dot-delimited
				// token. Changing AMOUNT matches ".AMOUNT." but not ".VAT_TAX_AMOUNT.".
				foreach (DataRowView rowv in new DataView(GetDm("SYS_TRAN_CALCULATION_ORIG"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
				{
					// With DISCOUNT_RATE 0 the discount formula is skipped, so the current
					// discount amount is kept and nothing cascades from it.
					if (rowv["field_id"].ToString() == "DISCOUNT_AMOUNT_ORIG" && (decimal)row["DISCOUNT_RATE"] == 0) continue;
					// Collected now, but recursed into only after every direct dependant is
					// written, so all first-level results are in place before deeper formulas run.
					affectedrows.Add(rowv["FIELD_ID"].ToString().Trim());
					// Turns the stored formula into DataColumn expression syntax: dots are
					// dropped, then ":" becomes the decimal point. Example:
					// ".QUANTITY.*.UNIT_PRICE.*0:5" gives "QUANTITY*UNIT_PRICE*0.5". A type name
					// must be stored as SYSTEM:INT32 to reach the expression as System.Int32.
					DataColumn newcol = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), rowv["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
					// The temporary column computes the expression for every row. It must be
					// removed before the next formula, since adding a second column named
					// CALCULATION throws DuplicateNameException.
					purchase_detail.DataTable.Columns.Add(newcol);
					// Reads this row's computed value and stores it rounded; the cast in
					// SetFieldValue needs the expression to give a decimal, not DBNull.
					SetFieldValue(row, rowv["FIELD_ID"].ToString().Trim(), row["calculation"]);
					row.EndEdit();
					purchase_detail.DataTable.Columns.Remove(newcol);
				}
				foreach (object s in affectedrows)
				{
					this.ColumnValueChanged(row, s.ToString());
				}
			}
			else
			{
				this.SetHomeValue(row, fieldName);
				ArrayList affectedrows = new ArrayList();
				foreach (DataRowView rowv in new DataView(GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
				{
					if (rowv["field_id"].ToString() == "DISCOUNT_AMOUNT" && (decimal)row["DISCOUNT_RATE"] == 0) continue;
					affectedrows.Add(rowv["FIELD_ID"].ToString().Trim());
					DataColumn newcol = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), rowv["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
					purchase_detail.DataTable.Columns.Add(newcol);
					SetFieldValue(row, rowv["FIELD_ID"].ToString().Trim(), row["calculation"]);
					row.EndEdit();
					purchase_detail.DataTable.Columns.Remove(newcol);
				}
				foreach (object s in affectedrows)
				{
					this.ColumnValueChanged(row, s.ToString());
				}
			}
		}
		/// <summary>
		/// Whole-table form of the cascade: each dependent formula is evaluated once as an
		/// expression column and written to every non-deleted line. Unlike the single-row form, it
		/// has no DISCOUNT_RATE skip. Deleted rows are skipped because reading current values of a
		/// deleted DataRow throws.
		/// </summary>
		public void ColumnValueChanged(string fieldName)
		{
			if (purchase.DataTable.Rows.Count == 0)
			{
				return;
			}
			decimal exchange_rate = (decimal)purchase.DataTable.Rows[0]["exchange_rate"];
			string currency_id = purchase.DataTable.Rows[0]["currency_id"].ToString();
			int decimal_amount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
			if (currency_id != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
			{
				// Each line's twin of the changed field is synced before any formula is evaluated.
				foreach (DataRow row in purchase_detail.DataTable.Rows)
				{
					if (row.RowState != DataRowState.Deleted)
					{
						this.SetHomeValue(row, fieldName);
					}
				}
				ArrayList affectedrows = new ArrayList();
				foreach (DataRowView rowv in new DataView(GetDm("SYS_TRAN_CALCULATION_ORIG"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
				{
					affectedrows.Add(rowv["FIELD_ID"].ToString().Trim());
					DataColumn newcol = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), rowv["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
					purchase_detail.DataTable.Columns.Add(newcol);
					foreach (DataRow row in purchase_detail.DataTable.Rows)
					{
						if (row.RowState != DataRowState.Deleted)
						{
							SetFieldValue(row, rowv["FIELD_ID"].ToString().Trim(), row["calculation"]);
							row.EndEdit();
						}
					}
					purchase_detail.DataTable.Columns.Remove(newcol);
				}
				// Recursion per affected field, again over all lines; the same no-cycle rule
				// holds.
				foreach (object s in affectedrows)
				{
					this.ColumnValueChanged(s.ToString());
				}
			}
			else
			{
				foreach (DataRow row in purchase_detail.DataTable.Rows)
				{
					if (row.RowState != DataRowState.Deleted)
					{
						this.SetHomeValue(row, fieldName);
					}
				}
				{
					ArrayList affectedrows = new ArrayList();
					foreach (DataRowView rowv in new DataView(GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
					{
						affectedrows.Add(rowv["FIELD_ID"].ToString().Trim());
						DataColumn newcol = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), rowv["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
						purchase_detail.DataTable.Columns.Add(newcol);
						foreach (DataRow row in purchase_detail.DataTable.Rows)
						{
							if (row.RowState != DataRowState.Deleted)
							{
								SetFieldValue(row, rowv["FIELD_ID"].ToString().Trim(), row["calculation"]);
								row.EndEdit();
							}
						}
						purchase_detail.DataTable.Columns.Remove(newcol);
					}
					foreach (object s in affectedrows)
					{
						this.ColumnValueChanged(s.ToString());
					}
				}
			}
		}
		/// <summary>
		/// Rebuilds one side of every line from the other. In a foreign currency, home values come
		/// from _ORIG values at the header exchange rate; in the main currency, _ORIG values are
		/// copied from home values.
		/// </summary>
		public void ColumnValueChanged()
		{
			if (purchase.DataTable.Rows.Count == 0)
			{
				return;
			}
			decimal exchange_rate = (decimal)purchase.DataTable.Rows[0]["exchange_rate"];
			string currency_id = purchase.DataTable.Rows[0]["currency_id"].ToString();
			int decimal_amount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
			if (currency_id != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
			{
				foreach (DataRow row in purchase_detail.DataTable.Rows)
				{
					if (row.RowState != DataRowState.Deleted)
					{
						// COG unit price is computed first, so every later step reads a current
						// COG_UNIT_PRICE.
						CalculateCOGUnitPrice(row);
						// In the foreign branch, CalculateCOGUnitPrice has just written
						// COG_UNIT_PRICE from home values, so it is kept as it is and not
						// converted at the exchange rate.
						SetFieldValue(row, "unit_price", Functions.GetUnitPrice(GARRERIAMain, row["unit_price_orig"], exchange_rate));
						SetFieldValue(row, "VAT_TAX_AMOUNT", Functions.GetAmount(GARRERIAMain, row["VAT_TAX_AMOUNT_ORIG"], exchange_rate));
						SetFieldValue(row, "AMOUNT", Functions.GetAmount(GARRERIAMain, row["AMOUNT_ORIG"], exchange_rate));
						SetFieldValue(row, "VAT_INCOME_AMOUNT", Functions.GetAmount(GARRERIAMain, row["VAT_INCOME_AMOUNT_ORIG"], exchange_rate));
						SetFieldValue(row, "DISCOUNT_AMOUNT", Functions.GetAmount(GARRERIAMain, row["DISCOUNT_AMOUNT_ORIG"], exchange_rate));
						SetFieldValue(row, "LUX_TAX_AMOUNT", Functions.GetAmount(GARRERIAMain, row["LUX_TAX_AMOUNT_ORIG"], exchange_rate));
						SetFieldValue(row, "COG_AMOUNT", Functions.GetAmount(GARRERIAMain, row["COG_AMOUNT_ORIG"], exchange_rate));
						SetFieldValue(row, "PURCHASE_COST", Functions.GetAmount(GARRERIAMain, row["PURCHASE_COST_ORIG"], exchange_rate));
						SetFieldValue(row, "TOTAL_AMOUNT", Functions.GetAmount(GARRERIAMain, row["TOTAL_AMOUNT_ORIG"], exchange_rate));
					}
				}
			}
			else
			{
				foreach (DataRow row in purchase_detail.DataTable.Rows)
				{
					if (row.RowState != DataRowState.Deleted)
					{
						// The home branch copies each home value unchanged, so _ORIG equals home
						// for every listed field.
						CalculateCOGUnitPrice(row);
						SetFieldValue(row, "UNIT_PRICE_ORIG", row["unit_price"]);
						SetFieldValue(row, "COG_unit_price_orig", row["COG_unit_price"]);
						SetFieldValue(row, "AMOUNT_ORIG", row["AMOUNT"]);
						SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG", row["VAT_TAX_AMOUNT"]);
						SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG", row["VAT_INCOME_AMOUNT"]);
						SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG", row["DISCOUNT_AMOUNT"]);
						SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG", row["LUX_TAX_AMOUNT"]);
						SetFieldValue(row, "COG_AMOUNT_ORIG", row["COG_AMOUNT"]);
						SetFieldValue(row, "PURCHASE_COST_ORIG", row["PURCHASE_COST"]);
						SetFieldValue(row, "TOTAL_AMOUNT_ORIG", row["TOTAL_AMOUNT"]);
					}
				}
			}
		}
		/// <summary>
		/// Single-line form of the no-argument version: COG is always refreshed, and only the
		/// main-currency branch copies home values into the _ORIG fields.
		/// </summary>
		public void ColumnValueChanged(DataRow row)
		{
			if (purchase.DataTable.Rows.Count == 0)
			{
				return;
			}
			decimal exchange_rate = (decimal)purchase.DataTable.Rows[0]["exchange_rate"];
			string currency_id = purchase.DataTable.Rows[0]["currency_id"].ToString();
			int decimal_amount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
			if (currency_id != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
			{
				if (row.RowState != DataRowState.Deleted)
				{
					CalculateCOGUnitPrice(row);
				}
			}
			else
			{
				if (row.RowState != DataRowState.Deleted)
				{
					CalculateCOGUnitPrice(row);
					SetFieldValue(row, "UNIT_PRICE_ORIG", row["unit_price"]);
					SetFieldValue(row, "COG_unit_price_orig", row["COG_unit_price"]);
					SetFieldValue(row, "AMOUNT_ORIG", row["AMOUNT"]);
					SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG", row["VAT_TAX_AMOUNT"]);
					SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG", row["VAT_INCOME_AMOUNT"]);
					SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG", row["DISCOUNT_AMOUNT"]);
					SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG", row["LUX_TAX_AMOUNT"]);
					SetFieldValue(row, "COG_AMOUNT_ORIG", row["COG_AMOUNT"]);
					SetFieldValue(row, "PURCHASE_COST_ORIG", row["PURCHASE_COST"]);
					SetFieldValue(row, "TOTAL_AMOUNT_ORIG", row["TOTAL_AMOUNT"]);
				}
			}
		}
		/// <summary>
		/// Derives the COG unit price in three cases and mirrors it into COG_UNIT_PRICE_ORIG. The
		/// cast requires COG_AMOUNT, AMOUNT and QUANTITY_WH to hold decimals, not DBNull.
		/// </summary>
		private void CalculateCOGUnitPrice(DataRow row)
		{
			// When COG equals the purchase amount, the warehouse unit price is reused as is, and
			// no division is done.
			if ((decimal)row["COG_AMOUNT"] == (decimal)row["AMOUNT"])
			{
				row["COG_Unit_Price"] = row["UNIT_PRICE_WH"];
				row["COG_Unit_Price_ORIG"] = row["COG_Unit_Price"];
			}
			else if ((decimal)row["quantity_wh"] != 0)
			{
				// Example: COG_AMOUNT 130 and QUANTITY_WH 24 give 5.41666…, stored as 5.42 with
				// DECIMAL_PRICE 2.
				row["COG_Unit_Price"] = Functions.Round((decimal)row["COG_AMOUNT"] / (decimal)row["QUANTITY_WH"], (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
				row["COG_Unit_Price_ORIG"] = row["COG_Unit_Price"];
			}
			else
			{
				// With no warehouse quantity, dividing would throw DivideByZeroException, so the
				// whole COG amount is taken as the unit price.
				row["COG_Unit_Price"] = row["COG_Amount"];
				row["COG_Unit_Price_ORIG"] = row["COG_Unit_Price"];
			}
		}
		/// <summary>
		/// Recomputes warehouse quantity, extra quantity and warehouse unit price for every valid
		/// line, and cascades any change through the formulas.
		/// </summary>
		private void UpdateWarehouseData()
		{
			foreach (DataRow row in purchase_detail.DataTable.Rows)
			{
				if (purchase_detail.IsValidRow(row))
				{
					this.SetQuantityWH(row);
				}
			}
		}
		/// <summary>
		/// Runs the base checks, then refreshes warehouse data so the saved lines carry current
		/// conversions. After that it checks duplicate numbering, the date window, an empty number
		/// and warehouse rules, in that order, throwing on the first failure.
		/// </summary>
		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
			// A missing or deleted header skips every voucher check; deleting needs none of them.
			if (purchase.DataTable.Rows.Count > 0 && purchase.DataTable.Rows[0].RowState != DataRowState.Deleted)
			{
				this.UpdateWarehouseData();
				this.CheckDuplicateTranNo();
				// A normal voucher may not fall before the start of the current year. An
				// opening-balance voucher must fall before the start of the first year. Both may
				// not fall after the end of the current year.
				if (!(bool)GetConfigValue("IS_OPENNING_BALANCE") && DateTime.Compare((DateTime)purchase.DataTable.Rows[0]["tran_date"], GARRERIAMain.DayStartOfCurrentYear) < 0)
				{
					throw (new GARRERIAException(null, "DATE_LESS_THAN_START_OF_YEAR", purchase.TableName, "TRAN_DATE", 0));
				}
				if ((bool)GetConfigValue("IS_OPENNING_BALANCE") && DateTime.Compare((DateTime)purchase.DataTable.Rows[0]["tran_date"], GARRERIAMain.DayStartOfFirstYear) >= 0)
				{
					throw (new GARRERIAException(null, "DATE_GREATER_THAN_START_OF_YEAR", purchase.TableName, "TRAN_DATE", 0));
				}
				if (DateTime.Compare((DateTime)purchase.DataTable.Rows[0]["tran_date"], GARRERIAMain.DayEndOfCurrentYear) > 0)
				{
					throw (new GARRERIAException(null, "DATE_GREATER_THAN_END_OF_YEAR", purchase.TableName, "TRAN_DATE", 0));
				}
				if (purchase.DataTable.Rows[0][TranNoField].ToString() == string.Empty)
				{
					throw (new GARRERIAException(null, "TRAN_NO_EMPTY", purchase.TableName, "TRAN_NO", 0));
				}
				// With header warehouses, the header needs a warehouse and so does every valid
				// line; the line check catches lines added before the header value was pushed
				// down.
				if ((bool)GetConfigValue("WAREHOUSE_BALANCE") && (bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
				{
					if (purchase.DataTable.Rows[0]["WAREHOUSE_ID"].ToString() == string.Empty)
					{
						throw (new GARRERIAException(null, "WAREHOUSE_ID_EMPTY", purchase.TableName, "WAREHOUSE_ID", 0));
					}
					// count advances on every row, invalid ones included, so the error points at
					// the row's position in DataTable.Rows.
					int count = 0;
					foreach (DataRow row in purchase_detail.DataTable.Rows)
					{
						if (purchase_detail.IsValidRow(row) && row["WAREHOUSE_ID"].ToString() == string.Empty)
						{
							throw (new GARRERIAException(null, "WAREHOUSE_ID_EMPTY", purchase_detail.TableName, "WAREHOUSE_ID", count));
						}
						count++;
					}
				}
				if ((bool)GetConfigValue("WAREHOUSE_BALANCE") && !(bool)GetConfigValue("ALLOW_NON_INVENTORY_ITEM"))
				{
					int count = 0;
					foreach (DataRow row in purchase_detail.DataTable.Rows)
					{
						// With ALLOW_NON_INVENTORY_ITEM false, every valid line must hold an item
						// that Dm_Item.IsWarehouseBalance accepts.
						if (purchase_detail.IsValidRow(row) && !Dm_Item.IsWarehouseBalance(GARRERIAMain, GetDm("DM_ITEM"), row["ITEM_ID"].ToString()))
						{
							throw (new GARRERIAException(null, "MSG_ITEM_NOT_INVENTORY", purchase_detail.TableName, "ITEM_ID", count));
						}
						count++;
					}
				}
				// In a multi-organization setup, unless AllowCreateOtherOrg is set, each line's
				// warehouse must belong to the current organization or one of its children.
				// Warehouses not found in DM_WAREHOUSE are not checked.
				if ((bool)GetConfigValue("WAREHOUSE_BALANCE") && GARRERIAMain.IsMultiOrganization && !this.AllowCreateOtherOrg)
				{
					int count = 0;
					foreach (DataRow row in purchase_detail.DataTable.Rows)
					{
						if (purchase_detail.IsValidRow(row))
						{
							DataRow Warehouserow = GetDm("DM_WAREHOUSE").Rows.Find(row["WAREHOUSE_ID"]);
							if (Warehouserow != null)
							{
								if (!Functions.InListAbsolute((Warehouserow["ORGANIZATION_ID"].ToString().Trim() ?? ""), Dm_Organization.GetChildOrganizationList(GetDm("DM_ORGANIZATION"), this.GetOrganizationID())))
								{
									// The error is raised on the header field when the warehouse
									// is chosen there, otherwise on the line.
									if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER")) throw (new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", purchase.TableName, "WAREHOUSE_ID", 0));
									else throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", purchase_detail.TableName, "WAREHOUSE_ID", count);
								}
							}
						}
						count++;
					}
				}
			}
		}
		/// <summary>
		/// Looks in the database for another voucher with the same organization, TranId and number
		/// inside the current year. Skipped when there is no live header or ALLOW_DUPLICATE_TRAN_NO
		/// is true.
		/// </summary>
		public override void CheckDuplicateTranNo()
		{
			if (purchase.DataTable.Rows.Count > 0 && purchase.DataTable.Rows[0].RowState != DataRowState.Deleted && !(bool)GetConfigValue("ALLOW_DUPLICATE_TRAN_NO"))
			{
				 DataRow row = purchase.DataTable.Rows[0];
                // Values are bound as parameters, except the year bounds, which
                // Functions.ParseDate writes into the SQL text. The pr_key exclusion stops a saved
                // voucher from matching itself when it is edited.
                string sqlstring = "select top 1 pr_key from " + purchase.TableName + " where organization_id=" + GARRERIAMain.BuildParameterName("organization_id")
                    + " and tran_id=" + GARRERIAMain.BuildParameterName("tran_id") + " and tran_no=" + GARRERIAMain.BuildParameterName("tran_no")
                    + " and pr_key <> " + GARRERIAMain.BuildParameterName("pr_key")
                    + " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);
                DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
                GARRERIAMain.DbMain.AddInParameter(command, "organization_id", DbType.String, row["organization_id"]);
                GARRERIAMain.DbMain.AddInParameter(command, "tran_id", DbType.String, row["tran_id"]);
                GARRERIAMain.DbMain.AddInParameter(command, "tran_no", DbType.String, row["tran_no"]);
                GARRERIAMain.DbMain.AddInParameter(command, "pr_key", DbType.Guid, row["pr_key"]);
                // Any returned key means a duplicate; no row gives null, and both null and DBNull
                // pass.
                object result = GARRERIAMain.DbMain.ExecuteScalar(command);
                if (result != null && result != DBNull.Value)
                {
                    throw (new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", purchase.TableName, "TRAN_NO", 0, ":" + row["tran_no"].ToString().Trim()));
                }
			}
		}
        /// <summary>
        /// Same check as the no-argument form, but tests a candidate number instead of the header's
        /// current TRAN_NO.
        /// </summary>
        public override void CheckDuplicateTranNo(string tranno)
        {
            if (purchase.DataTable.Rows.Count > 0 && purchase.DataTable.Rows[0].RowState != DataRowState.Deleted && !(bool)GetConfigValue("ALLOW_DUPLICATE_TRAN_NO"))
            {
                DataRow row = purchase.DataTable.Rows[0];
                string sqlstring = "select top 1 pr_key from " + purchase.TableName + " where organization_id=" + GARRERIAMain.BuildParameterName("organization_id")
                    + " and tran_id= " + GARRERIAMain.BuildParameterName("tran_id") + " and tran_no=" + GARRERIAMain.BuildParameterName("tran_no")
                    + " and pr_key <> " + GARRERIAMain.BuildParameterName("pr_key")
                    + " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);
                DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
                GARRERIAMain.DbMain.AddInParameter(command, "organization_id", DbType.String, row["organization_id"]);
                GARRERIAMain.DbMain.AddInParameter(command, "tran_id", DbType.String, row["tran_id"]);
                GARRERIAMain.DbMain.AddInParameter(command, "tran_no", DbType.String, tranno);
                GARRERIAMain.DbMain.AddInParameter(command, "pr_key", DbType.Guid, row["pr_key"]);
                object result = GARRERIAMain.DbMain.ExecuteScalar(command);
                if (result != null && result != DBNull.Value)
                {
                    throw (new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", purchase.TableName, "TRAN_NO", 0, ":" + tranno));
                }
            }
        }
		/// <summary>
		/// Looks up the rate for the header currency on the header date through Dm_Exchange_Rate.
		/// Returns 1 when there is no header or it is deleted.
		/// </summary>
		public object GetExchangeRate()
		{
			if (ObjectList[0].DataTable.Rows.Count > 0 && ObjectList[0].DataTable.Rows[0].RowState != DataRowState.Deleted)
			{
				string currencyid = ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString();
				DateTime trandate = (DateTime)ObjectList[0].GetValue("TRAN_DATE");
				return Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, currencyid, trandate);
			}
			return 1;
		}
		/// <summary>
		/// Copies the expected quantity into QUANTITY and commits the edit, without cascading
		/// through the formulas.
		/// </summary>
		public void SetQuantityFromExpected(DataRow row)
		{
			row["quantity"] = row["QUANTITY_EXPECTED"];
			row.EndEdit();
		}
		/// <summary>
		/// Converts the line quantity into the warehouse unit and the extra unit, then derives the
		/// warehouse unit price.
		/// </summary>
		public void SetQuantityWH(DataRow row)
		{
			if (quantityconversion == null)
			{
				quantityconversion = new QuantityConversion(GARRERIAMain);
			}
			// Converts from the line's unit to UNIT_ID_WH, which ItemChanged sets to the item's
			// base unit.
			decimal quantitywh = quantityconversion.ConvertQuantity((decimal)row["quantity"], row["unit_id"].ToString(), row["unit_id_wh"].ToString());
			decimal quantityextra = 0;
			// Normally the extra quantity is a conversion into UNIT_ID_EXTRA, left at 0 when that
			// gives 0. With FORCE_UNIT_EXTRA_AS_UNIT set, it is the line quantity itself.
			if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT"))
			{
				decimal quantityextrae = quantityconversion.ConvertQuantity((decimal)row["quantity"], row["unit_id"].ToString(), row["unit_id_extra"].ToString());
				if (quantityextrae != 0)
				{
					quantityextra = quantityextrae;
				}
			}
			else
			{
				quantityextra = (decimal)row["QUANTITY"];
			}
			decimal unitpricewh = 0;
			// The price uses the freshly converted quantity. Example:
			// UNIT_PRICE 60 times QUANTITY 2, divided by QUANTITY_WH 24, gives 5.
			if (quantitywh != 0)
			{
				unitpricewh = Functions.Round((decimal)row["unit_price"] * (decimal)row["quantity"] / quantitywh, (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
			}
			// Only a changed value is written and cascaded, so calling this again on an unchanged
			// line reruns no formulas. QUANTITY_EXTRA is written without any cascade.
			if (quantitywh != (decimal)row["QUANTITY_WH"])
			{
				row["QUANTITY_WH"] = quantitywh;
				this.ColumnValueChanged(row, "QUANTITY_WH");
			}
			if (unitpricewh != (decimal)row["UNIT_PRICE_WH"])
			{
				row["UNIT_PRICE_WH"] = unitpricewh;
				this.ColumnValueChanged(row, "UNIT_PRICE_WH");
			}
			if (quantityextra != (decimal)row["QUANTITY_EXTRA"])
			{
				row["QUANTITY_EXTRA"] = quantityextra;
			}
			// COG is recomputed last, from the values the cascades have left.
			this.CalculateCOGUnitPrice(row);
			row.EndEdit();

		}
		/// <summary>
		/// Unlike SetQuantityWH, this uses the stored QUANTITY_WH and does no unit conversion; a
		/// zero warehouse quantity gives a price of 0.
		/// </summary>
		public void SetUnitPriceWH(DataRow row)
		{
			if ((decimal)row["quantity_wh"] != 0)
			{
				row["unit_price_wh"] = Functions.Round((decimal)row["unit_price"] * (decimal)row["quantity"] / (decimal)row["quantity_wh"], (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
			}
			else
			{
				row["unit_price_wh"] = 0;
			}
			row.EndEdit();
		}
		/// <summary>
		/// When GARRERIAMain.Pfs is ready and AtPfs is false, it prepares the data and saves
		/// through UpdateDataServer with mHasCheckedRules set for that call only; otherwise it uses
		/// the base save.
		/// </summary>
		public override void UpdateData()
		{
			if (GARRERIAMain.Pfs != null && GARRERIAMain.Pfs.Ready && !GARRERIAMain.AtPfs)
			{
				PrepareUpdateData();
				mHasCheckedRules = true;
				base.UpdateDataServer();
				mHasCheckedRules = false;
			}
			else
			{
				base.UpdateData();
			}
		}
		/// <summary>
		/// Runs inside the save transaction. The ledger comes first, because it fills the VAT
		/// account fields that CreateVAT reads; the fields are cleared here so a save without
		/// postings does not reuse the accounts of an earlier save.
		/// </summary>
		protected override void UpdateOtherData(DbTransaction tran)
		{
			mVatAccountCredit = string.Empty;
			mVatAccountDebit = string.Empty;
			if ((bool)GetConfigValue("AUTO_POSTING"))
			{
				this.CreateAutoPostingLedger(tran);
			}
			CreateVAT(tran);
			if ((bool)GetConfigValue("WAREHOUSE_BALANCE"))
			{
				this.CreateWarehouse(tran);
			}
			this.DoLogging();
		}
		private void DoLogging()
		{
			// Nothing is logged unless IsLogging is set.
			if (!IsLogging)
			{
				return;
			}
			if (purchase.DataTable.Rows.Count > 0)
			{
				DataRow row = purchase.DataTable.Rows[0];
				if (purchase.IsValidRow(row))
				{
					// A new voucher logs its values, an edit logs original and new number and VAT
					// number, and a deleted header logs its original values. A deleted DataRow
					// throws when its current version is read, so the delete branch reads only
					// Original values.
					if (row.RowState == DataRowState.Added)
					{
						Logging.Log(GARRERIAMain, ActionType.ADD, row["TRAN_ID"].ToString() + "," + ((DateTime)row["TRAN_DATE"]).Date.ToString() + ",No: " + row["TRAN_NO"]?.ToString() + ",VAT: " + row["VAT_TRAN_NO"]?.ToString());
					}
					else
					{
						Logging.Log(GARRERIAMain, ActionType.EDIT, row["TRAN_ID"].ToString() + ", Date: " + ((DateTime)row["TRAN_DATE"]).Date.ToString() + ", No:" + row["TRAN_NO", DataRowVersion.Original]?.ToString() + "->" + row["TRAN_NO"]?.ToString() + ",VAT: " + row["VAT_TRAN_NO", DataRowVersion.Original]?.ToString() + "->" + row["VAT_TRAN_NO"]?.ToString());
					}
				}
				else
				{
					Logging.Log(GARRERIAMain, ActionType.DELETE, row["TRAN_ID", DataRowVersion.Original].ToString() + "," + ((DateTime)row["TRAN_DATE", DataRowVersion.Original]).Date.ToString() + "," + row["TRAN_NO", DataRowVersion.Original]?.ToString() + ", Vat: " + row["VAT_TRAN_NO", DataRowVersion.Original]?.ToString());
				}
			}
		}
		/// <summary>
		/// Rewrites the warehouse receipts for the voucher. Opening-balance vouchers are skipped. A
		/// draft has its stored movements removed, and a posted voucher has them replaced with one
		/// receipt per warehouse-balanced line.
		/// </summary>
		private void CreateWarehouse(DbTransaction tran)
		{
			if ((bool)GetConfigValue("IS_OPENNING_BALANCE"))
			{
				return;
			}
			DataRow row = purchase.DataTable.Rows[0];
			// WHERE 1=0 loads the DATA_LOG column layout with no rows.
			if (DataLog == null)
			{
				DataLog = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
			}
			if (mWarehouseManager == null)
			{
				mWarehouseManager = new WarehouseManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), DataLog);
				this.mWarehouseManager.IsDataLog = IsDataLog;
			}
			// Cleared so objects queued by an earlier save do not go out again.
			mWarehouseManager.Clear();
			if (row.RowState != DataRowState.Deleted)
			{
				// A new draft has nothing stored yet, so only an existing draft needs RemoveAll.
				if (row["STATUS"].ToString() == "DRAFT")
				{
					if (row.RowState != DataRowState.Added)
					{
						mWarehouseManager.RemoveAll((string)row["Tran_ID"], row["pr_key"], tran);
					}
				}
				else
				{
					foreach (DataRow r in purchase_detail.DataTable.Rows)
					{
						// Only lines whose item is warehouse-balanced become movements;
						// GetDmNoLoad reads DM_ITEM as already loaded.
						if (r.RowState != DataRowState.Deleted && Dm_Item.IsWarehouseBalance(GARRERIAMain, GetDmNoLoad("dm_item"), r["item_id"].ToString()))
						{
							WarehouseObject o = new WarehouseObject();
							// These casts need non-null values; a DBNull in any of these header or
							// line columns throws InvalidCastException and fails the save.
							o.Pr_Key = (Guid)row["pr_key"];
							o.Pr_Key_Detail = (Guid)r["pr_key"];
							o.Pos_Shift_Pr_Key = (Guid)row["Pos_Shift_Pr_Key"];
							o.Organization_ID = (string)row["Organization_ID"];
							o.Tran_ID = (string)row["Tran_ID"];
							o.Tran_Date = (DateTime)row["Tran_Date"];
							o.Tran_No = (string)row["Tran_No"];
							o.Vat_Tran_No = (string)row["Vat_Tran_No"];
							o.Comments = (string)row["Comments"];
							o.Warehouse_ID = (string)r["Warehouse_ID"];
							o.Item_ID = (string)r["Item_ID"];
							o.Unit_ID_Actual = (string)r["UNIT_ID"];
							o.Pr_Detail_ID = (string)row["PR_DETAIL_ID"];
							o.Item_Op_ID = (string)r["ITEM_OP_ID"];
							o.Item_Status_ID = (string)r["ITEM_STATUS_ID"];
							o.Item_Grade_Id = (string)r["Item_Grade_Id"];
							o.Item_Source_ID = (string)row["ITEM_SOURCE_ID"];
							o.Lot_No = (string)r["Lot_No"];
							o.Receive_Date = (DateTime)row["TRAN_DATE"];
							o.Manu_Date = (DateTime)r["Manu_Date"];
							o.Expired_Term = (int)r["Expired_Term"];
							o.Expired_Date = (DateTime)r["Expired_Date"];
							o.Description = (string)r["Description"];
							// The movement quantity is the warehouse-unit quantity, not the line
							// quantity.
							o.Quantity = (decimal)r["Quantity_wh"];
							if ((bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT"))
							{
								o.Quantity_Extra = (decimal)r["Quantity"];
							}
							else
							{
								o.Quantity_Extra = (decimal)r["Quantity_Extra"];
							}

							// Items using cost method HT are stocked at the fixed price; all other
							// items use the COG price and amount.
							if (Dm_Item.GetCostMethod(GARRERIAMain, GetDmNoLoad("DM_ITEM"), r["ITEM_ID"].ToString()) != CostMethod.HT)
							{
								o.Unit_Price = (decimal)r["cog_unit_price"];
								o.Amount = (decimal)r["cog_amount"];
							}
							else
							{
								o.Unit_Price = (decimal)r["fixed_unit_price"];
								o.Amount = (decimal)r["fixed_amount"];
							}
							o.Issue_Receive = IssueReceive.RECEIVE;
							WarehouseObject newobject = o.Copy();
							this.mWarehouseManager.Add(newobject);
						}
					}
					// Old movements are removed before Update writes the new set, so the stored
					// receipts match the current lines. A newly added voucher has none to remove.
					if (row.RowState != DataRowState.Added)
					{
						mWarehouseManager.RemoveAll((string)row["Tran_ID"], row["pr_key"], tran);
					}
					mWarehouseManager.Update(tran);
				}
			}
			else
			{
				if (row.RowState != DataRowState.Added)
				{
					// For a deleted header the key and TranId come from the Original version,
					// since the current version cannot be read.
					mWarehouseManager.RemoveAll((string)row["Tran_ID", DataRowVersion.Original], row["pr_key", DataRowVersion.Original], tran);
				}
			}
		}
		/// <summary>
		/// Rewrites the VAT lines for the voucher, with the same opening-balance, draft, replace
		/// and delete handling as CreateWarehouse.
		/// </summary>
		private void CreateVAT(DbTransaction tran)
		{
			if ((bool)GetConfigValue("IS_OPENNING_BALANCE"))
			{
				return;
			}
			DataRow row = purchase.DataTable.Rows[0];
			if (mVatTransaction == null)
			{
				mVatTransaction = new Vat_Transaction(GARRERIAMain, true, true, GetDm("DM_ORGANIZATION"), GetDmNoLoad("DM_ACCOUNT"), GetDmNoLoad("DM_PR_DETAIL"), GetDm("DM_VAT_TAX"), GetDm("DM_VAT_PURCHASE"));
				this.mVatTransaction.IsDataLog = IsDataLog;
			}
			mVatTransaction.Clear();
			if (row.RowState != DataRowState.Deleted)
			{
				if (row["STATUS"].ToString() == "DRAFT")
				{
					if (row.RowState != DataRowState.Added)
					{
						// The draft branch reads pr_key from the Original version, unlike the
						// posted branch below, which reads the current one.
						mVatTransaction.RemoveAll((string)row["Tran_ID"], row["pr_key", DataRowVersion.Original], tran);
					}
				}
				else
				{
					// A POSNtl voucher is booked under the VAT sale transaction id; every other
					// TranId uses the VAT purchase id.
					if (this.TranId == TranIDType.POSNtl)
					{
						mVatTransaction.TranId = GARRERIAMain.SystemVars.GetSystemVar("VAT_SALE_TRAN_ID").ToString();
					}
					else
					{
						mVatTransaction.TranId = GARRERIAMain.SystemVars.GetSystemVar("VAT_PURCHASE_TRAN_ID").ToString();
					}
					foreach (DataRow r in purchase_detail.DataTable.Rows)
					{
						if (r.RowState != DataRowState.Deleted)
						{
							VATObject o = new VATObject();
							// Every VAT line gets a fresh key; the link to the voucher and its
							// line is kept in the _Orig keys.
							o.Pr_Key = Guid.NewGuid();
							o.Pr_Key_Orig = (Guid)row["pr_key"];
							o.Pr_Key_Detail_Orig = (Guid)r["pr_key"];
							o.Organization_ID = (string)row["Organization_ID"];
							o.Tran_Id_Orig = (string)row["Tran_ID"];
							o.Tran_Date_Orig = (DateTime)row["Tran_Date"];
							o.Tran_No_Orig = (string)row["Tran_No"];
							o.Vat_Tran_Serie = (string)row["Vat_Tran_serie"];
							o.Vat_Tran_Date = (DateTime)row["Vat_Tran_Date"];
							o.Vat_Tran_No = (string)row["Vat_Tran_No"];
							o.Template_Serie = (string)row["Template_Serie"];
							o.Vat_Purchase_Id = (string)row["Vat_Purchase_Id"];
							o.Pr_Detail_ID = (string)row["Pr_Detail_ID"];
							o.Pr_Detail_Name = (string)row["Pr_Detail_Name"];
							o.Address = (string)row["Address"];
							o.Tax_File_Number = (string)row["Tax_File_Number"];
							o.Vat_Tax_Id = (string)r["Vat_Tax_Id"];
							o.Vat_Tax_Rate = (decimal)r["Vat_Tax_Rate"];
							o.Item_ID = (string)r["Item_ID"];
							o.Item_Name = (string)r["Description"];
							// For POSNtl, the income and tax amounts are negated and marked
							// credit; otherwise they keep their sign and are marked debit. Both
							// cases take the accounts that CreateAutoPostingLedger recorded.
							if (TranId == TranIDType.POSNtl)
							{
								o.Account_ID = mVatAccountDebit;
								o.Account_ID_Contra = mVatAccountCredit;
								o.Amount_Item = (decimal)r["vat_income_amount"] * -1;
								o.Amount = (decimal)r["vat_tax_amount"] * -1;
								o.Debit_Credit = DebitCredit.CRD;
							}
							else
							{
								o.Account_ID = mVatAccountDebit;
								o.Account_ID_Contra = mVatAccountCredit;
								o.Amount_Item = (decimal)r["vat_income_amount"];
								o.Amount = (decimal)r["vat_tax_amount"];
								o.Debit_Credit = DebitCredit.DEB;
							}
							o.Comments = (string)row["Comments"];
							// A line is added only when VAT number, series, item name, partner
							// name and tax id are all non-blank; non-POSNtl lines also need
							// Vat_Purchase_Id. An incomplete line is left out, with a warning only
							// if SHOW_VAT_WARNING is set and a tax id and VAT number are present.
							if (TranId == TranIDType.POSNtl)
							{
								if (o.Vat_Tran_No.Trim().Length != 0 && o.Vat_Tran_Serie.Trim().Length != 0 && o.Item_Name.Trim().Length != 0 && o.Pr_Detail_Name.Trim().Length != 0 && o.Vat_Tax_Id.Trim().Length != 0)
								{
									VATObject newobject = o.Copy();
									mVatTransaction.Add(newobject);
								}
								else
								{
									if (o.Vat_Tax_Id.Length != 0 && o.Vat_Tran_No.Trim().Length != 0 && (bool)GARRERIAMain.SystemVars.GetSystemVar("SHOW_VAT_WARNING"))
									{
										GARRERIAMain.MessageList.Add(GARRERIAMain.MsgManager.Localize("MSG_WARNING_VAT_SALE"));
									}
								}
							}
							else
							{
								if (o.Vat_Tran_No.Trim().Length != 0 && o.Vat_Tran_Serie.Trim().Length != 0 && o.Item_Name.Trim().Length != 0 && o.Pr_Detail_Name.Trim().Length != 0 && o.Vat_Tax_Id.Trim().Length != 0 && o.Vat_Purchase_Id.Trim().Length != 0)
								{
									VATObject newobject = o.Copy();
									mVatTransaction.Add(newobject);
								}
								else
								{
									if (o.Vat_Tax_Id.Length != 0 && o.Vat_Tran_No.Trim().Length != 0 && (bool)GARRERIAMain.SystemVars.GetSystemVar("SHOW_VAT_WARNING"))
									{
										GARRERIAMain.MessageList.Add(GARRERIAMain.MsgManager.Localize("MSG_WARNING_VAT_PURCHASE"));
									}
								}
							}
						}
					}
					
					// Stored VAT lines are removed before the new set is written, so an edit
					// leaves no stale lines.
					if (row.RowState != DataRowState.Added)
					{
						mVatTransaction.RemoveAll((string)row["Tran_ID"], row["pr_key"], tran);
					}
					mVatTransaction.UpdateData(tran);
				}
			}
			else
			{
				if (row.RowState != DataRowState.Added)
				{
					mVatTransaction.RemoveAll((string)row["Tran_ID", DataRowVersion.Original], row["pr_key", DataRowVersion.Original], tran);
				}
			}
		}
		/// <summary>
		/// After the base edit is committed, header values chosen for ITEM_OP_ID and WAREHOUSE_ID
		/// are pushed to the detail through SetValue when the config puts them on the header.
		/// </summary>
		public override void EndEdit()
		{
			base.EndEdit();
			if (purchase.IsValidRow(0))
			{
				if ((bool)GetConfigValue("ITEM_OP_ID_ON_HEADER") && purchase.DataTable.Rows.Count > 0)
				{
					purchase_detail.SetValue("ITEM_OP_ID", purchase.DataTable.Rows[0]["ITEM_OP_ID"]);
				}
				if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER") && purchase.DataTable.Rows.Count > 0)
				{
					purchase_detail.SetValue("WAREHOUSE_ID", purchase.DataTable.Rows[0]["WAREHOUSE_ID"]);
				}
			}
		}
		public override void AddNewData()
		{
			base.AddNewData();
		}
		public override void RemoveEmptyRows()
		{
			// Only the detail object is trimmed of empty rows.
			purchase_detail.RemoveEmptyRows();
		}
		/// <summary>
		/// Home-currency-only variant of ColumnValueChanged(); in a foreign currency it leaves
		/// every line unchanged.
		/// </summary>
		public void ColumnValueChanged1()
		{
			if (purchase.DataTable.Rows.Count == 0)
			{
				return;
			}
			decimal exchange_rate = (decimal)purchase.DataTable.Rows[0]["exchange_rate"];
			string currency_id = purchase.DataTable.Rows[0]["currency_id"].ToString();
			int decimal_amount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
			if (currency_id != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
			{
			}
			else
			{
				foreach (DataRow row in purchase_detail.DataTable.Rows)
				{
					if (row.RowState != DataRowState.Deleted)
					{
						this.CalculateCOGUnitPrice(row);
						SetFieldValue(row, "UNIT_PRICE_ORIG", row["unit_price"]);
						SetFieldValue(row, "COG_unit_price_orig", row["COG_unit_price"]);
						SetFieldValue(row, "AMOUNT_ORIG", row["AMOUNT"]);
						SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG", row["VAT_TAX_AMOUNT"]);
						SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG", row["VAT_INCOME_AMOUNT"]);
						SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG", row["DISCOUNT_AMOUNT"]);
						SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG", row["LUX_TAX_AMOUNT"]);
						SetFieldValue(row, "COG_AMOUNT_ORIG", row["COG_AMOUNT"]);
						SetFieldValue(row, "PURCHASE_COST_ORIG", row["PURCHASE_COST"]);
						SetFieldValue(row, "TOTAL_AMOUNT_ORIG", row["TOTAL_AMOUNT"]);
					}
				}
			}
		}
		/// <summary>
		/// Single-line variant: COG is refreshed in any currency, and only the main currency copies
		/// home values into the _ORIG fields.
		/// </summary>
		public void ColumnValueChanged1(DataRow row)
		{
			if (purchase.DataTable.Rows.Count == 0)
			{
				return;
			}
			
			string currency_id = purchase.DataTable.Rows[0]["currency_id"].ToString();
			
			if (currency_id != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
			{
				if (row.RowState != DataRowState.Deleted)
				{
					this.CalculateCOGUnitPrice(row);
					
				}
			}
			else
			{
				if (row.RowState != DataRowState.Deleted)
				{
					this.CalculateCOGUnitPrice(row);
					SetFieldValue(row, "UNIT_PRICE_ORIG", row["unit_price"]);
					SetFieldValue(row, "COG_unit_price_orig", row["COG_unit_price"]);
					SetFieldValue(row, "AMOUNT_ORIG", row["AMOUNT"]);
					SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG", row["VAT_TAX_AMOUNT"]);
					SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG", row["VAT_INCOME_AMOUNT"]);
					SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG", row["DISCOUNT_AMOUNT"]);
					SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG", row["LUX_TAX_AMOUNT"]);
					SetFieldValue(row, "COG_AMOUNT_ORIG", row["COG_AMOUNT"]);
					SetFieldValue(row, "PURCHASE_COST_ORIG", row["PURCHASE_COST"]);
					SetFieldValue(row, "TOTAL_AMOUNT_ORIG", row["TOTAL_AMOUNT"]);
				}
			}
		}
		/// <summary>
		/// Cascade through the home formula table only, whatever the currency, with no SetHomeValue
		/// sync. It keeps the DISCOUNT_RATE skip and the no-cycle rule.
		/// </summary>
		public void ColumnValueChanged1(DataRow row, string fieldName)
		{
			if (purchase.DataTable.Rows.Count == 0)
			{
				return;
			}
			ArrayList affectedrows = new ArrayList();
			foreach (DataRowView rowv in new DataView(GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
			{
				if (rowv["field_id"].ToString() == "DISCOUNT_AMOUNT" && (decimal)row["DISCOUNT_RATE"] == 0) continue;
				affectedrows.Add(rowv["FIELD_ID"].ToString().Trim());
				DataColumn newcol = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), rowv["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
				purchase_detail.DataTable.Columns.Add(newcol);
				SetFieldValue(row, rowv["FIELD_ID"].ToString().Trim(), row["calculation"]);
				row.EndEdit();
				purchase_detail.DataTable.Columns.Remove(newcol);
			}
			foreach (object s in affectedrows)
			{
				this.ColumnValueChanged1(row, s.ToString());
			}
		}
		/// <summary>
		/// Whole-table form of the home-only cascade, with no DISCOUNT_RATE skip.
		/// </summary>
		public void ColumnValueChanged1(string fieldName)
		{
			if (purchase.DataTable.Rows.Count == 0)
			{
				return;
			}		
			ArrayList affectedrows = new ArrayList();
			foreach (DataRowView rowv in new DataView(GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
			{
				affectedrows.Add(rowv["FIELD_ID"].ToString().Trim());
				DataColumn newcol = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), rowv["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
				purchase_detail.DataTable.Columns.Add(newcol);
				foreach (DataRow row in purchase_detail.DataTable.Rows)
				{
					if (row.RowState != DataRowState.Deleted)
					{
						SetFieldValue(row, rowv["FIELD_ID"].ToString().Trim(), row["calculation"]);
						row.EndEdit();
					}
				}
				purchase_detail.DataTable.Columns.Remove(newcol);
			}
			foreach (object s in affectedrows)
			{
				this.ColumnValueChanged1(s.ToString());
			}
		}
		public string GetCurrency()
		{
			// Returns null, not an empty string, when the header row is missing or invalid.
			if (purchase.IsValidRow(0))
			{
				return purchase.DataTable.Rows[0]["CURRENCY_ID"].ToString();
			}
			return null;
		}
		public override DataRow AddNewDetail(int detailID, DataRow r)
		{
			DataRow row = base.AddNewDetail(detailID, r);
			// The base row is committed at once so it takes part in later views and expression
			// columns.
			row.EndEdit();
			return row;
		}
		public override DataRow AddNewDetail(int detailID)
		{
			DataRow row = base.AddNewDetail(detailID);
			// For detail id 1, a new line takes the header ITEM_OP_ID and WAREHOUSE_ID when the
			// config puts them on the header; InsertDetail follows the same rule.
			if (detailID == 1)
			{
				if ((bool)GetConfigValue("ITEM_OP_ID_ON_HEADER"))
				{
					row["ITEM_OP_ID"] = purchase.GetValue("ITEM_OP_ID");
				}
				if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
				{
					row["WAREHOUSE_ID"] = purchase.GetValue("WAREHOUSE_ID");
				}
			}
			return row;
		}
		public override DataRow InsertDetail(int detailID, int pos)
		{
			DataRow row = base.InsertDetail(detailID, pos);
			if (detailID == 1)
			{
				
				if ((bool)GetConfigValue("ITEM_OP_ID_ON_HEADER"))
				{
					row["ITEM_OP_ID"] = purchase.GetValue("ITEM_OP_ID");
				}
				if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
				{
					row["WAREHOUSE_ID"] = purchase.GetValue("WAREHOUSE_ID");
				}
			}
			return row;
		}
		protected override void InsertDefaultConfigs()
		{
			// Defaults used when no stored config exists: inventory lines with header warehouse
			// and operation, duplicate numbers refused by CheckDuplicateTranNo, no automatic
			// posting, and no item or partner type filter.
			this.InsertConfigValue("IS_OPENNING_BALANCE", "BOOLEAN", false);
			this.InsertConfigValue("ALLOW_NON_INVENTORY_ITEM", "BOOLEAN", true);
			this.InsertConfigValue("TRAN_NO_BY_ORGANIZATION", "BOOLEAN", true);
			this.InsertConfigValue("WAREHOUSE_ID_ON_HEADER", "BOOLEAN", true);
			this.InsertConfigValue("ITEM_OP_ID_ON_HEADER", "BOOLEAN", true);
			this.InsertConfigValue("AUTO_POSTING", "BOOLEAN", false);
			this.InsertConfigValue("IS_WAREHOUSE", "BOOLEAN", true);
			this.InsertConfigValue("WAREHOUSE_BALANCE", "BOOLEAN", true);
			this.InsertConfigValue("GET_PURCHASE_PRICE", "BOOLEAN", true);
			this.InsertConfigValue("PR_DETAIL_TYPE_ID_LIST", "STRING", string.Empty);
			this.InsertConfigValue("ITEM_TYPE_ID_LIST", "STRING", string.Empty);
		}
		/// <summary>
		/// Fills a valid line from its item: description, units, VAT tax id and rate, then the
		/// fixed price. UNIT_ID_WH is set to the item's base unit, which SetQuantityWH converts
		/// into.
		/// </summary>
		public void ItemIDChanged(DataRow detailrow)
		{
			if (this.purchase_detail.IsValidRow(detailrow))
			{
				DataRow itemrow = GetDm("DM_ITEM").Rows.Find(detailrow["ITEM_ID"]);
				if (itemrow != null)
				{
					detailrow["DESCRIPTION"] = itemrow["ITEM_NAME"];
					detailrow["UNIT_ID"] = itemrow["UNIT_ID"];
					detailrow["UNIT_ID_WH"] = itemrow["UNIT_ID"];
					detailrow["UNIT_ID_EXTRA"] = itemrow["UNIT_ID_EXTRA"];
					detailrow["VAT_TAX_ID"] = itemrow["VAT_TAX_ID"];
					// The rate is copied only when the tax id is found; otherwise the old rate
					// stays.
					DataRow rowvattax = GetDm("DM_VAT_TAX").Rows.Find(detailrow["vat_tax_id"]);
					if (rowvattax != null)
					{
						detailrow["VAT_TAX_RATE"] = rowvattax["VAT_TAX_RATE"];
					}
					this.GetFixedPrice(detailrow);
					detailrow.EndEdit();
				}
			}
		}
		/// <summary>
		/// Keeps a line's home and _ORIG twins in step for the one field just changed. In a foreign
		/// currency an _ORIG field is converted to home at the header rate; in the main currency a
		/// home field is copied to _ORIG. Fields not listed, and calls without a valid header,
		/// change nothing.
		/// </summary>
		private void SetHomeValue(DataRow row, string fieldname)
		{
			if (!purchase.IsValidRow(0))
			{
				return;
			}

			string currency_id = purchase.DataTable.Rows[0]["currency_id"].ToString();
			decimal ex = (decimal)purchase.DataTable.Rows[0]["exchange_rate"];
			if (currency_id != GARRERIAMain.MainCurrency)
			{
				switch (fieldname)
				{
					case "UNIT_PRICE_ORIG":
						row["UNIT_PRICE"] = Functions.GetUnitPrice(GARRERIAMain, row[fieldname], ex);
						break;
					case "AMOUNT_ORIG":
						row["AMOUNT"] = Functions.GetAmount(GARRERIAMain, row[fieldname], ex);
						break;
					case "VAT_TAX_AMOUNT_ORIG":
						row["VAT_TAX_AMOUNT"] = Functions.GetAmount(GARRERIAMain, row[fieldname], ex);
						break;
					case "VAT_INCOME_AMOUNT_ORIG":
						row["VAT_INCOME_AMOUNT"] = Functions.GetAmount(GARRERIAMain, row[fieldname], ex);
						break;
					case "DISCOUNT_AMOUNT_ORIG":
						row["DISCOUNT_AMOUNT"] = Functions.GetAmount(GARRERIAMain, row[fieldname], ex);
						break;
					case "LUX_TAX_AMOUNT_ORIG":
						row["LUX_TAX_AMOUNT"] = Functions.GetAmount(GARRERIAMain, row[fieldname], ex);
						break;
					case "COG_AMOUNT_ORIG":
						row["COG_AMOUNT"] = Functions.GetAmount(GARRERIAMain, row[fieldname], ex);
						break;
					case "PURCHASE_COST_ORIG":
						row["PURCHASE_COST"] = Functions.GetAmount(GARRERIAMain, row[fieldname], ex);
						break;
					case "TOTAL_AMOUNT_ORIG":
						row["TOTAL_AMOUNT"] = Functions.GetAmount(GARRERIAMain, row[fieldname], ex);
						break;
				}
			}
			else
			{
				switch (fieldname)
				{
					case "UNIT_PRICE":
						row["UNIT_PRICE_ORIG"] = row["UNIT_PRICE"];
						break;
					case "AMOUNT":
						row["AMOUNT_ORIG"] = row["AMOUNT"];
						break;
					case "VAT_TAX_AMOUNT":
						row["VAT_TAX_AMOUNT_ORIG"] = row["VAT_TAX_AMOUNT"];
						break;
					case "VAT_INCOME_AMOUNT":
						row["VAT_INCOME_AMOUNT_ORIG"] = row["VAT_INCOME_AMOUNT"];
						break;
					case "DISCOUNT_AMOUNT":
						row["DISCOUNT_AMOUNT_ORIG"] = row["DISCOUNT_AMOUNT"];
						break;
					case "LUX_TAX_AMOUNT":
						row["LUX_TAX_AMOUNT_ORIG"] = row["LUX_TAX_AMOUNT"];
						break;
					case "COG_AMOUNT":
						row["COG_AMOUNT_ORIG"] = row["COG_AMOUNT"];
						break;
					case "PURCHASE_COST":
						row["PURCHASE_COST_ORIG"] = row["PURCHASE_COST"];
						break;
					case "TOTAL_AMOUNT":
						row["TOTAL_AMOUNT_ORIG"] = row["TOTAL_AMOUNT"];
						break;

				}
			}
		}
		/// <summary>
		/// Builds ledger entries from posting rules. For each valid line, every matching
		/// DM_POSTING_VIEW row yields a debit entry and a mirror credit entry, with amounts from
		/// its formula in home and original currency. The stored entries are then replaced. A
		/// deleted header only removes them.
		/// </summary>
		private void CreateAutoPostingLedger(DbTransaction tran)
		{
			DataRow row = purchase.DataTable.Rows[0];
			if (row.RowState != DataRowState.Deleted)
			{
				if (DataLog == null)
				{
					DataLog = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
				}
				if (mLedgerManager == null)
				{
					mLedgerManager = new LedgerManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), DataLog, GetDm("DM_ACCOUNT"));
					this.mLedgerManager.IsDataLog = IsDataLog;
				}
				mLedgerManager.Clear();
				foreach (DataRow r in purchase_detail.DataTable.Rows)
				{
					if (purchase_detail.IsValidRow(r))
					{
						// The posting rules are chosen per line, by date, partner class, item,
						// operation, warehouse class and item source.
						DataView dv = GetPostingRows(r);
						// One object per line is reused for every rule and copied on each Add, so
						// its fields carry over from one rule to the next unless reset.
						LedgerObject o = new LedgerObject();
						o.Pr_Key = (Guid)row["pr_key"];
						o.Pr_Key_Detail = (Guid)r["pr_key"];
						o.Pos_Shift_Pr_Key = (Guid)row["Pos_Shift_Pr_Key"];
						o.Organization_ID = (string)row["Organization_ID"];
						o.Tran_ID = (string)row["Tran_ID"];
						o.Tran_Date = (DateTime)row["Tran_Date"];
						o.Tran_No = (string)row["Tran_No"];
						o.Vat_Tran_No = (string)row["Vat_Tran_No"];
						o.Vat_Tran_Date = (DateTime?)row["Vat_Tran_Date"];
						o.Vat_Tran_Serie = (string)row["Vat_Tran_Serie"];
						o.Payment_Method_Id = (string)row["Payment_Method_Id"];
						o.Payment_Term_Id = (string)row["Payment_Term_Id"];
						o.Payment_Date = (DateTime)row["Payment_Date"];
						o.Contact_Person = (string)row["Contact_Person"];
						o.Address = (string)row["Address"];
						o.Comments = (string)row["Comments"];
						o.Description = (string)r["Description"];
						o.Currency_ID = (string)row["Currency_ID"];
						o.Exchange_Rate = (decimal)row["Exchange_Rate"];
						o.Pr_Detail_ID = (string)row["Pr_Detail_ID"];
						o.Item_ID = (string)r["Item_ID"];
						o.Item_Op_ID = (string)r["Item_Op_ID"];
						foreach (DataRowView rr in dv)
						{
							o.Pr_Detail_ID = (string)row["Pr_Detail_ID"];
							// Expense and job are set only while empty, so the first matching rule
							// that gives one supplies it for the rest of the line.
							if (o.Expense_ID == string.Empty) o.Expense_ID = rr["EXPENSE_ID"].ToString();
							if (o.Job_ID == string.Empty) o.Job_ID = rr["JOB_ID"].ToString();
							if (o.Pr_Detail_ID == string.Empty) o.Pr_Detail_ID = rr["PR_DETAIL_ID"].ToString();
							o.Is_Product_Cost = 0;
							o.Quantity = (decimal)r["Quantity"];
							o.Unit_Price = (decimal)r["Unit_Price"];
							o.Unit_Price_Orig = (decimal)r["Unit_Price_Orig"];
							// The same expression conversion as in ColumnValueChanged.
							string formula = rr["POSTING_FORMULA"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32");
							// GetOrigFormula runs on the raw formula, before the dots are
							// stripped, because its renames rely on the dot delimiters.
							string ofromula = this.GetOrigFormula(rr["POSTING_FORMULA"].ToString()).Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32");
							
							DataColumn newcol = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), formula);
							purchase_detail.DataTable.Columns.Add(newcol);

							DataColumn neworigcol = new DataColumn("CALCULATION_ORIG", Type.GetType("System.Decimal"), ofromula);
							purchase_detail.DataTable.Columns.Add(neworigcol);
							
							
							// Reading the expression column gives this line's value; the cast
							// throws if the formula gives DBNull.
							o.Amount = (decimal)r[newcol];
							o.Amount_Orig = (decimal)r[neworigcol];
							o.Debit_Credit = DebitCredit.DEB;
							o.Account_ID = (string)rr["ACCOUNT_ID_DEBIT"];
							o.Account_ID_Contra = (string)rr["ACCOUNT_ID_CREDIT"];
							// On an IS_VAT rule whose account is VAT-related in DM_ACCOUNT, the
							// partner is the header TAX_OFFICE_ID instead of the voucher partner.
							if ((short)rr["IS_VAT"] == 1 && Dm_Account.IsRelated(GARRERIAMain, GetDm("DM_ACCOUNT"), o.Account_ID, "IS_VAT"))
							{
								o.Pr_Detail_ID = (string)row["TAX_OFFICE_ID"];
							}
							LedgerObject newobject = o.Copy();
							mLedgerManager.Add(newobject);

							// The partner is reset after each entry so the tax-office swap does
							// not leak into the next side or rule.
							o.Pr_Detail_ID = (string)row["Pr_Detail_ID"];
							if (o.Pr_Detail_ID == string.Empty) o.Pr_Detail_ID = rr["PR_DETAIL_ID"].ToString();
							o.Debit_Credit = DebitCredit.CRD;
							o.Account_ID = (string)rr["ACCOUNT_ID_CREDIT"];
							o.Account_ID_Contra = (string)rr["ACCOUNT_ID_DEBIT"];
							if ((short)rr["IS_VAT"] == 1 && Dm_Account.IsRelated(GARRERIAMain, GetDm("DM_ACCOUNT"), o.Account_ID, "IS_VAT"))
							{
								o.Pr_Detail_ID = (string)row["TAX_OFFICE_ID"];
							}
							newobject = o.Copy();
							mLedgerManager.Add(newobject);
							o.Pr_Detail_ID = (string)row["Pr_Detail_ID"];
							if (o.Pr_Detail_ID == string.Empty) o.Pr_Detail_ID = rr["PR_DETAIL_ID"].ToString();
							// Both temporary columns are removed before the next rule adds columns
							// of the same names.
							purchase_detail.DataTable.Columns.Remove(newcol);
							purchase_detail.DataTable.Columns.Remove(neworigcol);
							{
								// When several IS_VAT rules match, the last one's accounts are the
								// ones CreateVAT uses.
								if ((short)rr["IS_VAT"] == 1)
								{
									mVatAccountCredit = (string)rr["ACCOUNT_ID_CREDIT"];
									mVatAccountDebit = (string)rr["ACCOUNT_ID_DEBIT"];	
								}
							}
						}
					}
				}
				// Old entries are removed even when no rule matched, so a voucher whose rules no
				// longer apply keeps no stale postings.
				mLedgerManager.RemoveAll((string)row["Tran_ID"], row["pr_key"], tran);
				mLedgerManager.Update(tran);
			}
			else
			{
				// Delete path: the same lazy setup, then removal keyed on the Original values of
				// the deleted header.
				if (DataLog == null)
				{
					DataLog = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
				}
				if (mLedgerManager == null)
				{
					mLedgerManager = new LedgerManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), DataLog, GetDm("DM_ACCOUNT"));
					this.mLedgerManager.IsDataLog = IsDataLog;
				}
				mLedgerManager.Clear();
				mLedgerManager.RemoveAll((string)row["Tran_ID", DataRowVersion.Original], row["pr_key", DataRowVersion.Original], tran);
			}
		}
		/// <summary>
		/// Loads the posting rules once, only those with ISSUE_RECEIVE 'N', and wraps each id list
		/// in commas for whole-entry matching.
		/// </summary>
		private void LoadPostingView()
		{
			if (DataSet.Tables.IndexOf("DM_POSTING_VIEW") < 0)
			{
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_POSTING_VIEW", "DAY_START,DAY_END,ITEM_SOURCE_ID,ITEM_OP_ID,ITEM_CLASS_ID,ITEM_ID,PR_DETAIL_CLASS_ID,WAREHOUSE_CLASS_ID,ISSUE_RECEIVE,NOT_ITEM_ID,ACCOUNT_ID_DEBIT,ACCOUNT_ID_CREDIT,POSTING_FORMULA,PR_DETAIL_ID,JOB_ID,EXPENSE_ID,IS_VAT,IS_WAREHOUSE", "ACTIVE=1 AND ISSUE_RECEIVE='N'");
				foreach (DataRow r in DataSet.Tables["DM_POSTING_VIEW"].Rows)
				{
					// Example: "A01,A02" becomes ",A01,A02,", which matches '*,A02,*' but not
					// '*,A0,*'. An empty list becomes ",,", which the filters treat as any value.
					r["ITEM_SOURCE_ID"] = "," + r["ITEM_SOURCE_ID"].ToString().Trim() + ",";
					r["ITEM_OP_ID"] = "," + r["ITEM_OP_ID"].ToString().Trim() + ",";
					r["ITEM_CLASS_ID"] = "," + r["ITEM_CLASS_ID"].ToString().Trim() + ",";
					r["ITEM_ID"] = "," + r["ITEM_ID"].ToString().Trim() + ",";
					r["PR_DETAIL_CLASS_ID"] = "," + r["PR_DETAIL_CLASS_ID"].ToString().Trim() + ",";
					r["WAREHOUSE_CLASS_ID"] = "," + r["WAREHOUSE_CLASS_ID"].ToString().Trim() + ",";
				}
				// AcceptChanges keeps the rewritten lookup rows Unchanged.
				DataSet.Tables["DM_POSTING_VIEW"].AcceptChanges();
			}
		}
		/// <summary>
		/// Builds a row filter over DM_POSTING_VIEW for one line; a missing partner, warehouse or
		/// item row gives an empty class id, which then matches only rules whose list is ",,".
		/// </summary>
		private DataView GetPostingRows(DataRow detailrow)
		{
			LoadPostingView();
			DataRow prdetailrow = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", purchase.DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
			string prdetailclassid = prdetailrow == null ? string.Empty : prdetailrow["PR_DETAIL_CLASS_ID"].ToString();
			DataRow warehouserow;
			if (GetDmNoLoad("DM_WAREHOUSE") != null)
			{
				warehouserow = GetDmNoLoad("DM_WAREHOUSE").Rows.Find(detailrow["WAREHOUSE_ID"]);
			}
			else
			{
				warehouserow = ObjectBase.GetRowByID(GARRERIAMain, "DM_WAREHOUSE", "WAREHOUSE_ID", detailrow["WAREHOUSE_ID"].ToString());
			}
			string warehouseclassid = warehouserow == null ? string.Empty : warehouserow["WAREHOUSE_CLASS_ID"].ToString();
			DataRow itemrow;
			if (GetDmNoLoad("DM_ITEM") != null)
			{
				itemrow = GetDmNoLoad("DM_ITEM").Rows.Find(detailrow["ITEM_ID"]);
			}
			else
			{
				itemrow = ObjectBase.GetRowByID(GARRERIAMain, "DM_ITEM", "ITEM_ID", detailrow["ITEM_ID"].ToString());
			}
			string itemclassid = itemrow == null ? string.Empty : itemrow["ITEM_CLASS_ID"].ToString();
			// The rule must be in force on the header date: DAY_START up to DAY_END inclusive.
			string filter = "DAY_START <= " + Functions.ParseDateFilter((DateTime)purchase.DataTable.Rows[0]["TRAN_DATE"]) + " AND DAY_END >= " + Functions.ParseDateFilter((DateTime)purchase.DataTable.Rows[0]["TRAN_DATE"]);
			filter += " AND (PR_DETAIL_CLASS_ID=',,' OR PR_DETAIL_CLASS_ID LIKE '*," + prdetailclassid + ",*')";
			filter += " AND (ITEM_CLASS_ID=',,' OR ITEM_CLASS_ID LIKE '*," + itemclassid + ",*')";
			// NOT_ITEM_ID switches the item list between include and exclude. Example: list ",X1,"
			// with NOT_ITEM_ID 1 matches every item except X1.
			filter += " AND (ITEM_ID=',,' OR (ITEM_ID LIKE '*," + detailrow["ITEM_ID"].ToString() + ",*' AND NOT_ITEM_ID=0) OR (ITEM_ID NOT LIKE '*," + detailrow["ITEM_ID"].ToString() + ",*' AND NOT_ITEM_ID=1))";
			filter += " AND (ITEM_OP_ID=',,' OR ITEM_OP_ID LIKE '*," + detailrow["ITEM_OP_ID"].ToString() + ",*')";
			filter += " AND (WAREHOUSE_CLASS_ID=',,' OR WAREHOUSE_CLASS_ID LIKE '*," + warehouseclassid + ",*')";
			filter += " AND (ITEM_SOURCE_ID=',,' OR ITEM_SOURCE_ID LIKE '*," + purchase.DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString() + ",*')";
			return new DataView(DataSet.Tables["DM_POSTING_VIEW"], filter, string.Empty, DataViewRowState.CurrentRows);
		}
		private string GetOrigFormula(string formula)
		{
			// Same dot-delimited renames as the ORIG formula table, so a posting formula can be
			// evaluated on the _ORIG columns.
			return formula.Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.").Replace(".COG_UNIT_PRICE.", ".COG_UNIT_PRICE_ORIG.").Replace(".AMOUNT.", ".AMOUNT_ORIG.").Replace(".VAT_INCOME_AMOUNT.", ".VAT_INCOME_AMOUNT_ORIG.").Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_ORIG.").Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_ORIG.").Replace(".LUX_TAX_AMOUNT.", ".LUX_TAX_AMOUNT_ORIG.").Replace(".COG_AMOUNT.", ".COG_AMOUNT_ORIG.").Replace(".PURCHASE_COST.", ".PURCHASE_COST_ORIG.").Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");
		}
		/// <summary>
		/// Example: a DAY term of 30 on 10 Jan gives 9 Feb. FIXED_DATE_THIS_MONTH with day 15 gives
		/// the 15th of this month if the voucher date is before the 15th, otherwise the 15th of
		/// next month. A day past the end of the month falls on its last day.
		/// </summary>
		public void SetPaymentDate()
		{
			// Nothing is set without a valid header. An unknown payment term makes the payment
			// date equal the voucher date.
			if (purchase.IsValidRow(0))
			{
				DataRow row = purchase.DataTable.Rows[0];
				DataRow paymenttermrow = GetDm("DM_PAYMENT_TERM").Rows.Find(row["PAYMENT_TERM_ID"]);
				if (paymenttermrow != null)
				{
					if (paymenttermrow["DUE_DATE_TYPE"].ToString() == DateType.DAY)
					{
						row["PAYMENT_DATE"] = ((DateTime)row["TRAN_DATE"]).AddDays((int)paymenttermrow["DUE_DAYS"]);
					}
					else if (paymenttermrow["DUE_DATE_TYPE"].ToString() == DateType.MONTH)
					{
						// For MONTH terms DUE_DAYS counts months; AddMonths keeps the day or falls
						// back to the month's last day, so 31 Jan plus 1 gives the end of
						// February.
						row["PAYMENT_DATE"] = ((DateTime)row["TRAN_DATE"]).AddMonths((int)paymenttermrow["DUE_DAYS"]);
					}
					else if (paymenttermrow["DUE_DATE_TYPE"].ToString() == DateType.FIXED_DATE_NEXT_MONTH)
					{
						// FIXED_DATE_NEXT_MONTH always lands in the next month, whatever the
						// voucher day.
						DateTime nexmonthdate = ((DateTime)row["TRAN_DATE"]).AddMonths(1);
						row["PAYMENT_DATE"] = new DateTime(nexmonthdate.Year, nexmonthdate.Month, Math.Min((int)paymenttermrow["DUE_DAYS"], DateTime.DaysInMonth(nexmonthdate.Year, nexmonthdate.Month)));
					}
					else if (paymenttermrow["DUE_DATE_TYPE"].ToString() == DateType.FIXED_DATE_THIS_MONTH)
					{
						DateTime nexmonthdate = (DateTime)row["TRAN_DATE"];
						if (nexmonthdate.Day >= (int)paymenttermrow["DUE_DAYS"])
						{
							nexmonthdate = ((DateTime)row["TRAN_DATE"]).AddMonths(1);
							row["PAYMENT_DATE"] = new DateTime(nexmonthdate.Year, nexmonthdate.Month, Math.Min((int)paymenttermrow["DUE_DAYS"], DateTime.DaysInMonth(nexmonthdate.Year, nexmonthdate.Month)));
						}
						else
						{
							row["PAYMENT_DATE"] = new DateTime(nexmonthdate.Year, nexmonthdate.Month, Math.Min((int)paymenttermrow["DUE_DAYS"], DateTime.DaysInMonth(nexmonthdate.Year, nexmonthdate.Month)));
						}
					}
				}
				else
				{
					row["PAYMENT_DATE"] = row["TRAN_DATE"];
				}
				row.EndEdit();
			}
		}
		/// <summary>
		/// Looks up the sale price at the FIXED_PRICE_LEVEL_ID level in the main currency for the
		/// header organization and date. A different price is written and cascaded. An equal price
		/// is still cascaded when warehouse balance is on and the stored movement is missing or has
		/// another unit price.
		/// </summary>
		public void GetFixedPrice(DataRow row)
		{
			if (purchase.IsValidRow(0))
			{
				DateTime trandate = (DateTime)this.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
				string itemid = row["ITEM_ID"].ToString();
				string fixedpricelevelid = GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString();
				if (salepricediscount == null)
				{
					salepricediscount = new SalePriceDiscount(GARRERIAMain, IssueReceive.ISSUE, true);
				}
				decimal fixedprice = salepricediscount.GetSalePrice(GetDm("DM_ORGANIZATION"), purchase.GetValue("ORGANIZATION_ID").ToString(), string.Empty, itemid, row["UNIT_ID"].ToString(), fixedpricelevelid, GARRERIAMain.MainCurrency, trandate);
				if ((decimal)row["FIXED_UNIT_PRICE"] != fixedprice)
				{
					row["FIXED_UNIT_PRICE"] = fixedprice;
					this.ColumnValueChanged(row, "FIXED_UNIT_PRICE");
				}
				else
				{
					if ((bool)GetConfigValue("WAREHOUSE_BALANCE"))
					{
						if (mWarehouseManager == null)
						{
							mWarehouseManager = new WarehouseManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), DataLog);
							this.mWarehouseManager.IsDataLog = IsDataLog;
						}
						// The stored warehouse row for this voucher line shows whether the saved
						// receipt already carries this price.
						DataTable warehousedatatable = mWarehouseManager.GetWarehouseData(TranId, ObjectList[0].DataTable.Rows[0]["PR_KEY"], row["PR_KEY"]);
						if (warehousedatatable.Rows.Count == 0 || (decimal)warehousedatatable.Rows[0]["UNIT_PRICE"] != fixedprice)
						{
							row["FIXED_UNIT_PRICE"] = fixedprice;
							this.ColumnValueChanged(row, "FIXED_UNIT_PRICE");
						}
					}
				}
			}
		}
		/// <summary>
		/// Sums QUANTITY in POS_PURCHASE_VIEW for one shift, item and unit. SUM over no rows gives
		/// NULL, so the result is 0.
		/// </summary>
		public static decimal GetQuantity(GARRERIAMain ftsmain, Guid posshiftprkey, string itemid, string unitid)
		{
			string sqlstring = "select sum(QUANTITY) as QUANTITY from POS_PURCHASE_VIEW where POS_SHIFT_PR_KEY = " + ftsmain.BuildParameterName("POS_SHIFT_PR_KEY") + " and ITEM_ID = " + ftsmain.BuildParameterName("ITEM_ID") + " and UNIT_ID = " + ftsmain.BuildParameterName("UNIT_ID");
			DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sqlstring);
			ftsmain.DbMain.AddInParameter(command, "POS_SHIFT_PR_KEY", DbType.Guid, posshiftprkey);
			ftsmain.DbMain.AddInParameter(command, "ITEM_ID", DbType.String, itemid);
			ftsmain.DbMain.AddInParameter(command, "UNIT_ID", DbType.String, unitid);
			object result = ftsmain.DbMain.ExecuteScalar(command);
			if (result != null && result != DBNull.Value)
			{
				return Convert.ToDecimal(result);
			}
			return decimal.Zero;
		}
		public string GetVatTaxID(string itemid)
		{
			// Returns an empty string when the item is not in DM_ITEM.
			DataRow row = GetDm("DM_ITEM").Rows.Find(itemid);
			if (row != null)
			{
				return row["VAT_TAX_ID"].ToString();
			}
			return string.Empty;
		}
		/// <summary>
		/// True as soon as any valid line has an extra unit that differs from its main unit.
		/// </summary>
		public bool ShowUnitExtra()
		{
			foreach (DataRow row in purchase_detail.DataTable.Rows)
			{
				if (purchase_detail.IsValidRow(row) && row["UNIT_ID_EXTRA"].ToString() != string.Empty && row["UNIT_ID"].ToString() != row["UNIT_ID_EXTRA"].ToString())
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Same fill as ItemIDChanged but without the valid-row check, and the rate is looked up
		/// from the item's tax id directly.
		/// </summary>
		public void ItemChanged(DataRow row)
		{
			DataRow itemrow = GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
			if (itemrow != null)
			{
				row["description"] = itemrow["item_name"];
				row["unit_id"] = itemrow["unit_id"];
				row["unit_id_extra"] = itemrow["unit_id_extra"];
				row["unit_id_wh"] = itemrow["unit_id"];
				row["vat_tax_id"] = itemrow["vat_tax_id"];
				DataRow rowvattax = GetDm("DM_VAT_TAX").Rows.Find(itemrow["vat_tax_id"]);
				if (rowvattax != null)
				{
					row["VAT_TAX_RATE"] = rowvattax["VAT_TAX_RATE"];
				}
				this.GetFixedPrice(row);
				row.EndEdit();
			}
		}
		/// <summary>
		/// When the item and unit have a linked VB item, the next line is set to it, or a new line
		/// is inserted after this one, with the same quantity, also when the next line holds
		/// another item.
		/// </summary>
		public void UpdateVB(DataRow row)
		{
			// The VB item comes from DM_ITEM_VB for this item and unit, and its operation from the
			// line operation's VB_ITEM_OP_ID; with no VB item nothing happens.
			int listorder = (int)row["LIST_ORDER"];
			string vbitemid = this.GetVBID(row["ITEM_ID"].ToString(), row["UNIT_ID"].ToString());
			DataRow itemoprow = GetDm("DM_ITEM_OP").Rows.Find(row["ITEM_OP_ID"]);
			string vbiop = string.Empty;
			if (itemoprow != null)
			{
				vbiop = itemoprow["VB_ITEM_OP_ID"].ToString();
			}
			if (vbitemid != string.Empty)
			{
				// The next line is the one with the smallest LIST_ORDER above this line's.
				DataView dv = new DataView(purchase_detail.DataTable, "LIST_ORDER>" + listorder.ToString(), "LIST_ORDER ASC", DataViewRowState.CurrentRows);
				if (dv.Count > 0 && purchase_detail.IsValidRow(dv[0].Row) && dv[0].Row["ITEM_ID"].ToString() == vbitemid)
				{
					if (dv[0].Row["ITEM_ID"].ToString() == vbitemid)
					{
						dv[0].Row["ITEM_OP_ID"] = vbiop;
						dv[0].Row["QUANTITY"] = row["QUANTITY"];
						this.SetQuantityWH(dv[0].Row);
						ColumnValueChanged(dv[0].Row, "QUANTITY");
						return;
					}
				}
				else
				{
					// The new line goes at the next DataTable index and gets the item, the fixed
					// price level, item defaults and the VB purchase price before the quantity is
					// copied and cascaded.
					int rowindex = purchase_detail.DataTable.Rows.IndexOf(row);
					DataRow r = InsertDetail(1, rowindex + 1);
					r["ITEM_OP_ID"] = vbiop;
					r["ITEM_ID"] = vbitemid;
					r["PRICE_LEVEL_ID"] = this.GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID");
					ItemChanged(r);
					SetVB(r);
					r["QUANTITY"] = row["QUANTITY"];
					this.SetQuantityWH(r);
					this.ColumnValueChanged(r, "QUANTITY");
				}
			}
		}
		/// <summary>
		/// Loads DM_ITEM_VB on first use and returns the first matching VB_ID, or an empty string
		/// when there is none.
		/// </summary>
		public string GetVBID(string itemid, string unitid)
		{
			if (DataSet.Tables.IndexOf("DM_ITEM_VB") < 0)
			{
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_VB", "ITEM_ID,UNIT_ID,VB_ID", "ACTIVE=1");
			}
			DataView dv = new DataView(GetDm("DM_ITEM_VB"), "ITEM_ID='" + itemid + "' and UNIT_ID='" + unitid + "'", string.Empty, DataViewRowState.CurrentRows);
			if (dv.Count > 0)
			{
				return dv[0]["VB_ID"].ToString();
			}
			return string.Empty;
		}
		/// <summary>
		/// Sets a line's purchase price from the price list in the header currency. The price level
		/// comes from the line, or from the partner when the line has none. A zero price leaves the
		/// line unchanged.
		/// </summary>
		public void GetPurchasePrice(DataRow row)
		{
			if (purchase.IsValidRow(0))
			{
				DateTime trandate = (DateTime)this.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
				string itemid = row["ITEM_ID"].ToString();
				string prdetailid = this.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString().Trim();
				string fixedpricelevelid = row["PRICE_LEVEL_ID"].ToString();
				if (fixedpricelevelid == string.Empty)
				{
					DataRow prdetailrow = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", prdetailid);
					if (prdetailrow != null)
					{
						fixedpricelevelid = prdetailrow["PRICE_LEVEL_ID"].ToString();
					}
				}
				if (salepricediscount == null)
				{
					salepricediscount = new SalePriceDiscount(GARRERIAMain, IssueReceive.ISSUE, true);
				}
				decimal fixedprice = salepricediscount.GetSalePrice(GetDm("DM_ORGANIZATION"), prdetailid, itemid, row["UNIT_ID"].ToString(), fixedpricelevelid, this.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString().Trim(), trandate);
				if (fixedprice!= 0)
				{
					row["UNIT_PRICE"] = fixedprice;
					row["UNIT_PRICE_ORIG"] = fixedprice;
					// The price goes into both UNIT_PRICE and UNIT_PRICE_ORIG; the cascade then
					// starts from the side that drives the current currency, and the single-line
					// call refreshes COG and the twins.
					if (purchase.GetValue("CURRENCY_ID").ToString() == GARRERIAMain.MainCurrency)
					{
						this.ColumnValueChanged(row, "UNIT_PRICE");
						this.ColumnValueChanged(row);
					}
					else
					{
						this.ColumnValueChanged(row, "UNIT_PRICE_ORIG");
						this.ColumnValueChanged(row);
					}
				}
			}
		}
		public void SetVB(DataRow row)
		{
			DataRow itemrow = GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
			// Only items of the VB_ITEM_CLASS class get the fixed price level and a purchase
			// price, and only when GET_PURCHASE_PRICE is on.
			if (itemrow != null && itemrow["ITEM_CLASS_ID"].ToString() == this.GARRERIAMain.SystemVars.GetSystemVar("VB_ITEM_CLASS").ToString() && (bool)GetConfigValue("GET_PURCHASE_PRICE"))
			{
				row["PRICE_LEVEL_ID"] = GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID");
				this.GetPurchasePrice(row);
			}
		}
		/// <summary>
		/// Re-prices every valid line through GetFixedPrice, so each changed price cascades line by
		/// line.
		/// </summary>
		public void RefreshFixedPrice()
		{
			foreach (DataRow row in purchase_detail.DataTable.Rows)
			{
				if (purchase_detail.IsValidRow(row))
				{
					GetFixedPrice(row);
				}
			}
		}
		#endregion
	}
}
