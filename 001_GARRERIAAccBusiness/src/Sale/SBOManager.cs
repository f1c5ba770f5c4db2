/*
 * Runs one sale document whose header entity sbo, detail entity sbo_detail and a third entity
 * sbo_rate all sit in the manager's shared DataSet. Lookup tables are loaded into that DataSet on
 * demand. Header row 0 supplies the currency, EXCHANGE_RATE, EXCHANGE_RATE_EXTRA and date that
 * every detail calculation reads. Each detail amount lives in three columns (home, _ORIG and
 * _EXTRA), and the ColumnValueChanged family keeps them consistent. It does so by evaluating
 * formulas from SYS_TRAN_CALCULATION, or from its _ORIG-renamed copy for foreign currency, as
 * temporary expression columns and then recursing into every field a formula wrote. Before saving,
 * CheckBusinessRules recomputes warehouse quantities and then rejects duplicate numbers, dates
 * past year end and empty numbers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.AccBusiness.Sale
{
	/// <summary>
	/// The class is serializable, but the two helper objects marked NonSerialized are not carried
	/// along; SetQuantityWH, GetSalePrice and GetDiscountRate each rebuild theirs lazily when it is
	/// found null.
	/// </summary>
	[Serializable]
	public class SBOManager:ManagerBase
	{

		public bool StopIfNagativeInventory;

		// Biến luôn luôn nằm trong vùng nhớ.
		[NonSerialized]
		public QuantityConversion quantityconversion;

		/// <summary>
		/// This helper is created on first use by GetSalePrice or GetDiscountRate and reused
		/// afterwards, so price and discount lookups share one instance per manager.
		/// </summary>
		[NonSerialized]
		private SalePriceDiscount salepricediscount;

		/// <summary>
		/// Holds TRAN_SUB_CLASS of the current tran id from SYS_TRAN, filled by the constructor and
		/// by ChangeTranId; it stays empty when SYS_TRAN has no row for the id.
		/// </summary>
		public string SubTranId = string.Empty;
		/// <summary>
		/// Header entity; its first row is the single source of currency, exchange rates, tran
		/// date, number and partner id for every method below, and most methods return early when
		/// that row is absent.
		/// </summary>
		public SBO sbo;
		/// <summary>
		/// Detail entity whose rows are the lines that the calculation cascade, the warehouse
		/// conversion and the item lookups rewrite.
		/// </summary>
		public SBO_Detail sbo_detail;
		/// <summary>
		/// Third entity, which UpdateData strips of empty rows before either save path runs.
		/// </summary>
		public SBO_Rate sbo_rate;	

		/// <summary>
		/// Detail id 1 is the id CopyRecord uses for detail lines; when PAYMENT_TERM_ID_ON_HEADER
		/// is on, each new line starts with the header's payment term instead of its own default.
		/// </summary>
		public override System.Data.DataRow AddNewDetail(int detailID)
		{
			DataRow newRow = base.AddNewDetail(detailID);
			if (detailID == 1 && System.Convert.ToBoolean(GetConfigValue("PAYMENT_TERM_ID_ON_HEADER")))
			{
				newRow["PAYMENT_TERM_ID"] = sbo.GetValue("PAYMENT_TERM_ID");
			}
			return newRow;
		}
		
		/// <summary>
		/// Mirrors AddNewDetail for a line inserted at a position, so both ways of creating a line
		/// copy the header's payment term under the same config switch.
		/// </summary>
		public override DataRow InsertDetail(int detailID, int pos)
		{
			DataRow newRow = base.InsertDetail(detailID, pos);
			if (detailID == 1 && System.Convert.ToBoolean(GetConfigValue("PAYMENT_TERM_ID_ON_HEADER")))
			{
				newRow["PAYMENT_TERM_ID"] = sbo.GetValue("PAYMENT_TERM_ID");
			}
			return newRow;
		}

		/// <summary>
		/// Runs after the base commit so that the header's committed PAYMENT_TERM_ID is pushed into
		/// the detail through sbo_detail.SetValue; the row-count and RowState checks stop the code
		/// from reading a missing or deleted header row, which would throw.
		/// </summary>
		public override void EndEdit()
		{
			base.EndEdit();
			if ((sbo.DataTable.Rows.Count > 0) && (sbo.DataTable.Rows[0].RowState != DataRowState.Deleted) && System.Convert.ToBoolean(GetConfigValue("PAYMENT_TERM_ID_ON_HEADER")))
			{
				sbo_detail.SetValue("PAYMENT_TERM_ID", sbo.DataTable.Rows[0]["PAYMENT_TERM_ID"]);
			}
		}

		/// <summary>
		/// The empty override means no lock check runs for this manager whenever the base calls
		/// CheckLock.
		/// </summary>
		public override void CheckLock()
		{
		}

		/// <summary>
		/// The order matters: payment lookups load first, then sbo and sbo_detail are built and
		/// given their defaults for the tran id. The entities are listed in ObjectList before
		/// RegisterDefaultValues reads the warehouse, currency and market tables.
		/// </summary>
		public SBOManager(GARRERIAMain esoftmain, string tran_id):base(esoftmain,tran_id)
		{
			IsOrganizationFilter = true;

			LoadDm();
			
			// Phương thức này sẽ tạo ra một đối tượng mới ta đặt tên là 
			// sbo (business object).
			sbo = new SBO(esoftmain, this.DataSet, base.TranId, this);

			// Hàm này gọi để tải lên các giá trị ngầm định của đối tượng sbo
			sbo.LoadDefaultValue(base.TranId);
			
			sbo_detail = new SBO_Detail(esoftmain, this.DataSet, this);

			// Hàm này gọi để tải lên các giá trị ngầm định của đối tượng sbo_detail
			sbo_detail.LoadDefaultValue(base.TranId);

			// Unlike sbo and sbo_detail, the rate entity is built without this manager and gets no
			// LoadDefaultValue call.
			sbo_rate = new SBO_Rate(base.GARRERIAMain, this.DataSet);

			// Đưa hàng vào danh sách các entity.
			ObjectList.Add(sbo);
			// ObjectList order is relied on elsewhere: index 0 is read as the header by
			// GetExchangeRate, GetSalePrice, GetDiscountRate and CopyRecord, and index 1 is
			// re-added as detail lines by CopyRecord.
			ObjectList.Add(sbo_detail);
			ObjectList.Add(sbo_rate);

			// These are the column names the base uses for date, number and id; CheckBusinessRules
			// and CopyRecord read TranNoField directly.
			base.TranDateField = "tran_date";
			base.TranNoField = "tran_no";
			base.TranIdField = "tran_id";
			
			// Xây dựng các mặc nhiên về các column chuẩn mặc nhiên 
			//	WAREHOUSE_ID, MARKET_ID, CURRENCY_ID.
			RegisterDefaultValues();

			// Lấy tran Lên
			DataRow dr = GetDm("SYS_TRAN").Rows.Find(tran_id);
			// Rows.Find returns null for an unknown tran id, and in that case SubTranId keeps its
			// empty default.
			if (dr!=null)
			{
				SubTranId = dr["TRAN_SUB_CLASS"].ToString();
			}

			// Đưa định nghĩa cho detail
			base.PrDetailFieldList = "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID";
		}

		//Đưa thuộc tính ra cho Base biết. Vì tranId quyết định rất nhiều
		//đến cơ chế làm việc của hệ thống BASE. Cũng như làm việc của
		//Dm nữa.
		//Vì Dm luôn luôn khác nhau khi Tran_ID khác nhau.
		public string TranSubClass
		{
			// Looks up SYS_TRAN on every read against the current base.TranId instead of returning
			// the cached SubTranId, so it is already correct after TranId changes and before
			// ChangeTranId has refreshed that field; an unknown id yields an empty string.
			get
			{
				DataRow dr = GetDm("SYS_TRAN").Rows.Find(base.TranId);
				if (dr!=null)
				{
					return dr["TRAN_SUB_CLASS"].ToString();
				}
				return string.Empty;
			}
		}

		//Được gọi khi thay đổi TRANID.
		public override void ChangeTranId()
		{
			// The whole body is skipped while sbo is still null, so none of this reloading runs
			// before the constructor has built the header.
			if (sbo!=null)
			{
				// The header entity keeps its own TranId, which has to be brought in line before
				// LoadDefaultValue reads the defaults for the new transaction type.
				sbo.TranId = base.TranId;

				// Hàm này gọi để tải lên các giá trị ngầm định của đối tượng sbo
				sbo.LoadDefaultValue(base.TranId);

				// Giải pháp này tận dụng tăng tốc độ thực hiện chương trình mà không dùng DataView
				DataRow dr = GetDm("SYS_TRAN").Rows.Find(base.TranId);
				if (dr!=null)
				{
					this.SubTranId = dr["TRAN_SUB_CLASS"].ToString();
				}

				// Xây dựng các mặc nhiên về các column chuẩn mặc nhiên 
				//	WAREHOUSE_ID, MARKET_ID, CURRENCY_ID.
				RegisterDefaultValues();
				
				// The config values are reloaded before the formulas because configuration is
				// keyed by the new tran id as well.
				LoadConfigValue();
				// Doubling each single quote keeps the id inside the SQL literal, for example an
				// id O'X becomes 'O''X'; only active formula rows of the new tran id are loaded.
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION","FIELD_ID,FORMULA", "TRAN_ID='" + (base.TranId ?? string.Empty).Replace("'", "''") + "' and ACTIVE=1");

				// Refresh
				RefreshSysCalculation();
			}
		}

		/// <summary>
		/// Only payment terms and payment methods are loaded eagerly; every other lookup is loaded
		/// through LoadDm(name) the first time it is asked for.
		/// </summary>
		public override void LoadDm()
		{
			this.LoadDm("DM_PAYMENT_TERM");
			this.LoadDm("DM_PAYMENT_METHOD");
		}

		/// <summary>
		/// The name is upper-cased and trimmed, so "dm_item " matches DM_ITEM. Each case loads its
		/// table only when the DataSet lacks it, which makes repeat calls no-ops, and names with no
		/// case do nothing; RefreshDm is the way to force a reload.
		/// </summary>
		public override void LoadDm(string tablename)
		{
			switch (tablename.ToUpper().Trim())
			{
				case "DM_PR_DETAIL":
					if (this.DataSet.Tables.IndexOf("DM_PR_DETAIL")<0) 
					{
						// Both filters begin with 0=1, which no row satisfies, so DM_PR_DETAIL is
						// created with its columns and no rows. PrDetailChanged and GetSalePrice
						// read partners through ObjectBase.GetRowByID rather than this table.
						if (System.Convert.ToString(GetConfigValue("PR_DETAIL_TYPE_ID_LIST"))==string.Empty)
							GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL",	"PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID","0=1");
						else
							GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL",	"PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID","0=1 AND PR_DETAIL_TYPE_ID IN " + Functions.PopulateString(System.Convert.ToString(GetConfigValue("PR_DETAIL_TYPE_ID_LIST"))));
					}		
					break;
				case "SYS_TRAN":
					if (this.DataSet.Tables.IndexOf("SYS_TRAN")<0) 
					{	
						GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN",		"TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS","ACTIVE=1");
					}
					break;	
				case "HR_EMPLOYEE_INFO":
					if (this.DataSet.Tables.IndexOf("HR_EMPLOYEE_INFO")<0) 
					{
						// Phone and email are taken from the work columns under the names PHONE
						// and EMAIL, and FAX is always an empty string; 1=1 loads every employee,
						// active or not.
						GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO","EMPLOYEE_ID,EMPLOYEE_NAME,WORK_PHONE AS PHONE,'' AS FAX, WORK_EMAIL AS EMAIL",	"1=1");		
					}
					break;		
				case "DM_MARKET":
					if (this.DataSet.Tables.IndexOf("DM_MARKET")<0) 
					{
						GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_MARKET","MARKET_ID,MARKET_NAME",	"ACTIVE=1");		
					}
					break;
				case "DM_WAREHOUSE":
					if (this.DataSet.Tables.IndexOf("DM_WAREHOUSE")<0) 
					{
						GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME","ACTIVE=1");		
					}
					break;
				case "DM_ITEM_SOURCE":
					if (this.DataSet.Tables.IndexOf("DM_ITEM_SOURCE")<0) 
					{
						GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_SOURCE", "ITEM_SOURCE_ID,ITEM_SOURCE_NAME","ACTIVE=1");		
					}
					break;
				case "DM_JOB":
					if (this.DataSet.Tables.IndexOf("DM_JOB")<0) 
					{
						// LoadTableByFilter takes no column list, unlike LoadLocalizedTable; only
						// active jobs that are not parents are loaded.
						GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_JOB", "ACTIVE=1 AND IS_PARENT=0");
					}
					break;
				case "DM_ITEM_CLASS1":
					if (this.DataSet.Tables.IndexOf("DM_ITEM_CLASS1")<0) 
					{
						GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_CLASS1", "ITEM_CLASS1_ID,ITEM_CLASS1_NAME",	"ACTIVE=1");
					}
					break;
				case "DM_CURRENCY":
					if (this.DataSet.Tables.IndexOf("DM_CURRENCY")<0) 
					{
						GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
					}
					break;
				case "DM_ITEM":
					if (this.DataSet.Tables.IndexOf("DM_ITEM")<0) 
					{
						// An empty ITEM_TYPE_ID_LIST loads every active leaf item, while a
						// non-empty one appends an IN clause built by Functions.PopulateString.
						// RefreshDm and RefreshDmItem repeat this same pair of queries, so a
						// change has to be made in all three.
						if (System.Convert.ToString(GetConfigValue("ITEM_TYPE_ID_LIST"))==string.Empty)
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE","ACTIVE=1 AND IS_PARENT=0");
                        else
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE", "ACTIVE=1 AND IS_PARENT=0 AND ITEM_TYPE_ID IN " + Functions.PopulateString(System.Convert.ToString(GetConfigValue("ITEM_TYPE_ID_LIST"))));
					}
					break;
				case "DM_UNIT":
					if (this.DataSet.Tables.IndexOf("DM_UNIT")<0) 
					{
						GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_UNIT", "ACTIVE=1");
					}
					break;
				case "DM_PAYMENT_TERM":
					if (this.DataSet.Tables.IndexOf("DM_PAYMENT_TERM")<0) 
					{
						GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_PAYMENT_TERM", "ACTIVE=1");		
					}
					break;
				case "DM_PAYMENT_METHOD":
					if (this.DataSet.Tables.IndexOf("DM_PAYMENT_METHOD")<0) 
					{
						GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_PAYMENT_METHOD", "ACTIVE=1");		
					}
					break;
				case "DM_VAT_TAX":
					if (this.DataSet.Tables.IndexOf("DM_VAT_TAX")<0) 
					{
						GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE", "ACTIVE=1");		
						
					}
					break;
				case "DM_ORGANIZATION":
					if (this.DataSet.Tables.IndexOf("DM_ORGANIZATION")<0) 
					{
						GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");		
						
					}
					break;
				case "SEC_USER":
					if (this.DataSet.Tables.IndexOf("SEC_USER")<0) 
					{
						GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "SEC_USER", "ACTIVE=1");		
					}
					break;
				// Either name loads both tables, because the _ORIG table is derived from the plain
				// one. The check looks only for SYS_TRAN_CALCULATION, so if that table already
				// exists the _ORIG copy is not built here.
				case "SYS_TRAN_CALCULATION":
				case "SYS_TRAN_CALCULATION_ORIG":
					if (this.DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION")<0) 
					{
						GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION","FIELD_ID,FORMULA", "TRAN_ID='" + (base.TranId ?? string.Empty).Replace("'", "''") + "' and ACTIVE=1");

						// The copy keeps the same formulas but is aimed at the foreign-currency
						// columns: target field ids and field references are renamed to their
						// _ORIG counterparts.
						DataTable newTable = DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();
						newTable.TableName = "SYS_TRAN_CALCULATION_ORIG";
						DataSet.Tables.Add(newTable);

						foreach( DataRow drw in DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows)
						{
							// The checks are sequential ifs, and every new value ends in _ORIG, so
							// a renamed id can never match a later check; the Trim means a padded
							// id such as "AMOUNT " is renamed too.
							if (drw["FIELD_ID"].ToString().Trim() == "UNIT_PRICE")
							{
								drw["FIELD_ID"] = "UNIT_PRICE_ORIG";
							}
							if (drw["FIELD_ID"].ToString().Trim() == "AMOUNT" )
							{								drw["FIELD_ID"] = "AMOUNT_ORIG";							}
							if (drw["FIELD_ID"].ToString().Trim() == "VAT_INCOME_AMOUNT")
							{	
								drw["FIELD_ID"] = "VAT_INCOME_AMOUNT_ORIG";
							}
							if (drw["FIELD_ID"].ToString().Trim() == "VAT_TAX_AMOUNT")
							{
								drw["FIELD_ID"] = "VAT_TAX_AMOUNT_ORIG";							}
							if (drw["FIELD_ID"].ToString().Trim() == "DISCOUNT_AMOUNT")
							{
								drw["FIELD_ID"] = "DISCOUNT_AMOUNT_ORIG";							}
							if (drw["FIELD_ID"].ToString().Trim() == "LUX_TAX_AMOUNT")
							{
								drw["FIELD_ID"] = "LUX_TAX_AMOUNT_ORIG";							}
							if (drw["FIELD_ID"].ToString().Trim() == "EXPORT_TAX_AMOUNT")
							{
								drw["FIELD_ID"] = "EXPORT_TAX_AMOUNT_ORIG";							}
							if (drw["FIELD_ID"].ToString().Trim() == "TOTAL_AMOUNT")
							{
								drw["FIELD_ID"] = "TOTAL_AMOUNT_ORIG";							}

							// References are delimited by dots, so ".AMOUNT." does not match
							// inside ".TOTAL_AMOUNT."; the formula ".QUANTITY.*.UNIT_PRICE."
							// becomes ".QUANTITY.*.UNIT_PRICE_ORIG.".
							drw["FORMULA"] = drw["FORMULA"].ToString().Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.");				
							drw["FORMULA"] = drw["FORMULA"].ToString().Replace(".AMOUNT.", ".AMOUNT_ORIG.");
							drw["FORMULA"] = drw["FORMULA"].ToString().Replace(".VAT_INCOME_AMOUNT.", ".VAT_INCOME_AMOUNT_ORIG.");
							drw["FORMULA"] = drw["FORMULA"].ToString().Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_ORIG.");
							drw["FORMULA"] = drw["FORMULA"].ToString().Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_ORIG.");
							drw["FORMULA"] = drw["FORMULA"].ToString().Replace(".LUX_TAX_AMOUNT.", ".LUX_TAX_AMOUNT_ORIG.");
							drw["FORMULA"] = drw["FORMULA"].ToString().Replace(".EXPORT_TAX_AMOUNT.", ".EXPORT_TAX_AMOUNT_ORIG.");
							drw["FORMULA"] = drw["FORMULA"].ToString().Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");
							
							// Leaves each rewritten row in the Unchanged state, the same as a
							// freshly loaded row.
							drw.AcceptChanges();
						}
					}
					break;
			}
		}
		/// <summary>
		/// Unlike LoadDm, this reloads every listed table without checking whether it is present;
		/// DM_PR_DETAIL and DM_ITEM_CLASS1 are not in the list and have their own refresh paths.
		/// </summary>
		public override void RefreshDm()
		{
			// Load Master Table: Other entites
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_MARKET","MARKET_ID,MARKET_NAME",	"ACTIVE=1");
			
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME", "ACTIVE=1");		
		
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_SOURCE", "ITEM_SOURCE_ID,ITEM_SOURCE_NAME",	"ACTIVE=1");	

			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO","EMPLOYEE_ID,EMPLOYEE_NAME,WORK_PHONE AS PHONE,'' AS FAX, WORK_EMAIL AS EMAIL",	"1=1");		

			GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_JOB", "ACTIVE=1 AND IS_PARENT=0");					
				
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME",	"ACTIVE=1");

			if (System.Convert.ToString(GetConfigValue("ITEM_TYPE_ID_LIST"))==string.Empty)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE","ACTIVE=1 AND IS_PARENT=0");
            else
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE", "ACTIVE=1 AND IS_PARENT=0 AND ITEM_TYPE_ID IN " + Functions.PopulateString(System.Convert.ToString(GetConfigValue("ITEM_TYPE_ID_LIST"))));
            
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_UNIT", "ACTIVE=1");

			GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_PAYMENT_TERM", "ACTIVE=1");

			GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_PAYMENT_METHOD", "ACTIVE=1");			

			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE", "ACTIVE=1");		
	
			// The formulas are reloaded for the current tran id with the same quote doubling as in
			// ChangeTranId, so the rebuild at the end starts from fresh rows.
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION","FIELD_ID,FORMULA", "TRAN_ID='" + (base.TranId ?? string.Empty).Replace("'", "''") + "' and ACTIVE=1");

			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");		

			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN",		"TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS","ACTIVE=1");

			GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "SEC_USER","ACTIVE=1");		
			
			// This has to come after the SYS_TRAN_CALCULATION reload above, because the _ORIG
			// table is rebuilt as a copy of it.
			RefreshSysCalculation();
		}

		// Gọi để tạo ra các giá trị ngầm định nhưng có sử dụng các công thức tính toán
		// Như tiền giảm giá thì sau khi thay đổi công thức thì gọi lại cái hàm này sẽ
		// tạo ra được các giá trị ngầm định này.
		private void RefreshSysCalculation()
		{
			// Requires SYS_TRAN_CALCULATION_ORIG to exist already, as created by
			// LoadDm("SYS_TRAN_CALCULATION"), because the table is cleared and removed by name
			// before the fresh copy is added.
			DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Clear();
			DataSet.Tables.Remove("SYS_TRAN_CALCULATION_ORIG");
			
			// The rebuild is the same as in LoadDm. The replacement order differs there for the
			// two VAT names, but the dot-delimited tokens do not overlap, so the resulting
			// formulas are identical.
			DataTable newTable = DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();
			newTable.TableName = "SYS_TRAN_CALCULATION_ORIG";
			DataSet.Tables.Add(newTable);

			foreach( DataRow drw in DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows)
			{
				if (drw["FIELD_ID"].ToString().Trim() == "UNIT_PRICE")
				{
					drw["FIELD_ID"] = "UNIT_PRICE_ORIG";
				}
				if (drw["FIELD_ID"].ToString().Trim() == "AMOUNT" )
				{								
					drw["FIELD_ID"] = "AMOUNT_ORIG";							
				}
				if (drw["FIELD_ID"].ToString().Trim() == "VAT_INCOME_AMOUNT")
				{	
					drw["FIELD_ID"] = "VAT_INCOME_AMOUNT_ORIG";
				}
				if (drw["FIELD_ID"].ToString().Trim() == "VAT_TAX_AMOUNT")
				{
					drw["FIELD_ID"] = "VAT_TAX_AMOUNT_ORIG";							
				}
				if (drw["FIELD_ID"].ToString().Trim() == "DISCOUNT_AMOUNT")
				{
					drw["FIELD_ID"] = "DISCOUNT_AMOUNT_ORIG";							
				}
				if (drw["FIELD_ID"].ToString().Trim() == "LUX_TAX_AMOUNT")
				{
					drw["FIELD_ID"] = "LUX_TAX_AMOUNT_ORIG";							
				}
				if (drw["FIELD_ID"].ToString().Trim() == "EXPORT_TAX_AMOUNT")
				{
					drw["FIELD_ID"] = "EXPORT_TAX_AMOUNT_ORIG";							
				}
				if (drw["FIELD_ID"].ToString().Trim() == "TOTAL_AMOUNT")
				{
					drw["FIELD_ID"] = "TOTAL_AMOUNT_ORIG";							
				}

				// The same trace as in LoadDm applies: FIELD_ID "AMOUNT" with formula
				// ".QUANTITY.*.UNIT_PRICE." is stored as "AMOUNT_ORIG" with
				// ".QUANTITY.*.UNIT_PRICE_ORIG.".
				drw["FORMULA"] = drw["FORMULA"].ToString().Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.");				
				drw["FORMULA"] = drw["FORMULA"].ToString().Replace(".AMOUNT.", ".AMOUNT_ORIG.");
				drw["FORMULA"] = drw["FORMULA"].ToString().Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_ORIG.");
				drw["FORMULA"] = drw["FORMULA"].ToString().Replace(".VAT_INCOME_AMOUNT.", ".VAT_INCOME_AMOUNT_ORIG.");
				drw["FORMULA"] = drw["FORMULA"].ToString().Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_ORIG.");
				drw["FORMULA"] = drw["FORMULA"].ToString().Replace(".LUX_TAX_AMOUNT.", ".LUX_TAX_AMOUNT_ORIG.");
				drw["FORMULA"] = drw["FORMULA"].ToString().Replace(".EXPORT_TAX_AMOUNT.", ".EXPORT_TAX_AMOUNT_ORIG.");
				drw["FORMULA"] = drw["FORMULA"].ToString().Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");
				
				drw.AcceptChanges();
			}

		}

		public override void RegisterDefaultValues()
		{
			// Clearing first lets ChangeTranId call this again without adding the same three keys
			// a second time.
			DefaultHashTable.Clear();

			// Each entry maps a detail or header column to a lookup over its table, giving the
			// display column and then the key column.
			DefaultHashTable.Add("WAREHOUSE_ID",	new GARRERIALookUp(this.GetDm("DM_WAREHOUSE"), "WAREHOUSE_NAME", "WAREHOUSE_ID"));
			DefaultHashTable.Add("CURRENCY_ID",		new GARRERIALookUp(this.GetDm("DM_CURRENCY"), "CURRENCY_NAME", "CURRENCY_ID"));
			DefaultHashTable.Add("MARKET_ID",		new GARRERIALookUp(this.GetDm("DM_MARKET"), "MARKET_NAME", "MARKET_ID"));
		}
		
		// Muốn chỉnh sửa các công thức tính toán không cần chỉnh sửa ở đây mà chỉnh
		// ở table:System_Tran_calculation

		// Quan trọng và gốc nhất của công thức tính giá là tính theo ngoại tệ.
		//Sau đó mới tính từ ngoại tệ suy ra nội tệ bằng cách nhân với tỷ giá.
		private  void SetFieldValue(DataRow row, string fieldname, object value)
		{
			// Without a valid header row, the rate falls back to 1 and the currency to
			// MainCurrency, so a field can still be stored and rounded.
			decimal			excRate		= 1;
			string			currencyID	= GARRERIAMain.MainCurrency;

			if( sbo.IsValidRow(0) )
			{
				excRate		= (decimal)sbo.DataTable.Rows[0]["EXCHANGE_RATE_EXTRA"];
				currencyID	= sbo.DataTable.Rows[0]["CURRENCY_ID"].ToString();
			}

			// The cases choose the rounding. Home amounts round to TPSTVND places and refresh
			// _EXTRA; _ORIG amounts round to DECIMAL_AMOUNT_ORIG; UNIT_PRICE and UNIT_PRICE_WH
			// round to DECIMAL_PRICE; UNIT_PRICE_ORIG and the quantities round to DECIMAL_QTY. Any
			// other name, the _EXTRA columns included, is stored unrounded. For a rounded case,
			// value has to be a boxed decimal for the cast to succeed.
			switch( fieldname.ToUpper() )
			{
				case "AMOUNT":
				case "VAT_INCOME_AMOUNT":
				case "VAT_TAX_AMOUNT":
				case "DISCOUNT_AMOUNT":
				case "LUX_TAX_AMOUNT":
				case "EXPORT_TAX_AMOUNT":
				case "TOTAL_AMOUNT":
					// With two price decimals, a value such as 12.3456 would be kept as 12.35;
					// here the digit count comes from TPSTVND.
					row[fieldname] = Functions.Round((decimal)value, GARRERIAMain.TPSTVND);
					
					// _EXTRA is computed after the home value is assigned, so it is derived from
					// the rounded home amount together with the row's current _ORIG amount and
					// EXCHANGE_RATE_EXTRA.
					row[fieldname + "_EXTRA"]
						= Functions.GetAmountExtra(
							GARRERIAMain,
							currencyID,
							row[fieldname + "_ORIG"],
							row[fieldname],
							excRate);
					break;
				
				case "AMOUNT_ORIG":
				case "VAT_INCOME_AMOUNT_ORIG":
				case "VAT_TAX_AMOUNT_ORIG":
				case "DISCOUNT_AMOUNT_ORIG":
				case "LUX_TAX_AMOUNT_ORIG":
				case "EXPORT_TAX_AMOUNT_ORIG":
				case "TOTAL_AMOUNT_ORIG":
					row[fieldname] = Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG"));
					break;

				case "UNIT_PRICE":
				case "UNIT_PRICE_WH":
					row[fieldname] = Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
					break;

				case "UNIT_PRICE_ORIG":
				case "QUANTITY":
				case "QUANTITY_EXTRA":
				case "QUANTITY_WH":
					row[fieldname] = Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY"));
					break;

				default :
					row[fieldname] = value;
					break;
			}
		}

		//Cập nhật lại toàn bộ các tính toán trên detail
		public void ColumnValueChanged(DataRow row, string fieldName)
		{
			// The core cascade for one line. If there is no header row it does nothing. Otherwise
			// SetHomeValue syncs the changed field's paired columns, and every formula that
			// references the field writes its target; then the cascade recurses on each target.
			// Foreign orders use the _ORIG formula table and home orders the plain one. The
			// formulas must not form a cycle, or the recursion never ends.
			if (sbo.DataTable.Rows.Count==0) 
			{
				return;
			}

			decimal		excRate		= (decimal)		sbo.DataTable.Rows[0]["EXCHANGE_RATE"];
			string		currencyID	= sbo.DataTable.Rows[0]["CURRENCY_ID"].ToString();
			int			round		= (int)			GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

			// A foreign order is one whose header currency differs from the MAIN_CURRENCY system
			// variable.
			if( currencyID != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString() )
			{
				SetHomeValue(row, fieldName);

				ArrayList tickedItem=new ArrayList();
				// The DataView LIKE uses * as its wildcard, so "UNIT_PRICE_ORIG" selects every
				// formula containing ".UNIT_PRICE_ORIG."; CurrentRows leaves out deleted formula
				// rows.
				DataView dv = new DataView(GetDm("SYS_TRAN_CALCULATION_ORIG"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", "", DataViewRowState.CurrentRows);
				foreach (DataRowView drw in dv)
				{
					//Vi đây là qui đổi khi chưa được discount
					// Do đó khi chưa có discount tác động thì chưa tính discount vào nội tệ
					// Mà discount chỉ tính sau khi discount.
					if (drw["FIELD_ID"].ToString()=="DISCOUNT_AMOUNT_ORIG" && (decimal) row["discount_rate"] == 0)
					{
						continue;
					}
					// ItemArray[0] is FIELD_ID, because the table is loaded with the column list
					// "FIELD_ID,FORMULA".
					tickedItem.Add(drw.Row.ItemArray[0].ToString().Trim()); //16842
					// Stripping dots turns ".QUANTITY.*.UNIT_PRICE_ORIG." into
					// "QUANTITY*UNIT_PRICE_ORIG", and ':' then becomes '.', so "0:1" ends up as
					// 0.1. SYSTEM.INT32 is given its System.Int32 casing back, and the resulting
					// text is the DataColumn expression.
					DataColumn column = new DataColumn("CALCULATION", System.Type.GetType("System.Decimal"), 
						drw["FORMULA"].ToString().Replace(".",string.Empty).Replace(":",".").Replace(":",".").Replace("SYSTEM.INT32", "System.Int32"));
					// The detail table must not already hold a column named CALCULATION, since
					// adding a duplicate name throws; the column evaluates the formula for every
					// row of the table.
					sbo_detail.DataTable.Columns.Add(column); //16842
					// The expression value of this row is passed through SetFieldValue, so the
					// result is rounded for its target and the target's _EXTRA is refreshed.
					SetFieldValue(row, drw.Row.ItemArray[0].ToString().Trim(), row["CALCULATION"]);	
					// The edit is committed while the expression column is still present, and the
					// column is removed afterwards.
					row.EndEdit();							 //13482
					sbo_detail.DataTable.Columns.Remove(column);  //16842
					
				}
			
				// Recursion starts only after every formula at this level has been written. For
				// example, a QUANTITY change writes AMOUNT, here 3 × 10 = 30, and then
				// ColumnValueChanged(row, "AMOUNT") updates whatever formulas read .AMOUNT.
				foreach (object item in tickedItem)	 //13482
				{
					ColumnValueChanged(row, item.ToString()); 
				}
			}
			else
			{
				// For a home-currency order, SetHomeValue copies the edited home field into its
				// _ORIG column and refreshes _EXTRA before the formulas run.
				SetHomeValue(row, fieldName);

				ArrayList tickedItem=new ArrayList();
				DataView dv = new DataView(GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", "", DataViewRowState.CurrentRows);
				foreach (DataRowView drw in dv)
				{
					//Vi đây là qui đổi khi chưa được discount
					// Do đó khi chưa có discount tác động thì chưa tính discount vào nội tệ
					// Mà discount chỉ tính sau khi discount.
					if (drw["FIELD_ID"].ToString()=="DISCOUNT_AMOUNT" && (decimal) row["discount_rate"] == 0)
					{
						continue;
					}
					tickedItem.Add(drw.Row.ItemArray[0].ToString().Trim()); //16842
					DataColumn column = new DataColumn("CALCULATION", System.Type.GetType("System.Decimal"), 
						drw["FORMULA"].ToString().Replace(".",string.Empty).Replace(":",".").Replace("SYSTEM.INT32", "System.Int32"));
					sbo_detail.DataTable.Columns.Add(column); //16842
					SetFieldValue(row, drw.Row.ItemArray[0].ToString().Trim(), row["CALCULATION"]);	
					row.EndEdit();							 //13482
					sbo_detail.DataTable.Columns.Remove(column);  //16842
				}
				
				foreach (object item in tickedItem)	 //13482
				{
					ColumnValueChanged(row, item.ToString()); 
				}
			}
		}

		//Cập nhật lại toàn bộ các tính toán trên detail
		public void ColumnValueChanged(string fieldName)
		{			
			
			// The table-wide form of the cascade. It follows the same steps as the per-row
			// overload, but it applies each formula to every non-deleted line and has no
			// discount_rate skip; deleted rows are passed over because reading their current
			// values throws.
			if (sbo.DataTable.Rows.Count==0) 
			{
				return;
			}

			decimal		excRate		= (decimal)		sbo.DataTable.Rows[0]["EXCHANGE_RATE"];
			string		currencyID	= sbo.DataTable.Rows[0]["CURRENCY_ID"].ToString();
			int			round		= (int)			GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

			// This overload tests foreign currency against GARRERIAMain.MainCurrency, whereas the
			// per-row overload reads the MAIN_CURRENCY system variable.
			if( currencyID != GARRERIAMain.MainCurrency )
			{
				foreach (DataRow row in sbo_detail.DataTable.Rows)
				{
					if (row.RowState != DataRowState.Deleted)
						SetHomeValue(row, fieldName);
				}
				
				ArrayList tickedItem=new ArrayList();
				DataView dv = new DataView(GetDm("SYS_TRAN_CALCULATION_ORIG"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", "", DataViewRowState.CurrentRows);
				foreach (DataRowView drw in dv)
				{
					tickedItem.Add(drw.Row.ItemArray[0].ToString().Trim());
					DataColumn column = new DataColumn("CALCULATION", System.Type.GetType("System.Decimal"), 
						drw["FORMULA"].ToString().Replace(".",string.Empty).Replace(":",".").Replace("SYSTEM.INT32", "System.Int32"));
					// The expression column is added once per formula and is then read row by row
					// before it is removed.
					sbo_detail.DataTable.Columns.Add(column);
					foreach (DataRow r in sbo_detail.DataTable.Rows)
					{
						if (r.RowState != DataRowState.Deleted)
						{
							SetFieldValue(r, drw.Row.ItemArray[0].ToString().Trim(), r["CALCULATION"]);	
							r.EndEdit();							 
						}
					}
					sbo_detail.DataTable.Columns.Remove(column);  //16842
				}

				foreach (object item in tickedItem)	 //13482
				{
					// The recursion again runs over the whole table for each field written at this
					// level.
					ColumnValueChanged(item.ToString()); 
				}
			}
			else
			{
							
				foreach (DataRow row in sbo_detail.DataTable.Rows)
				{
					if (row.RowState != DataRowState.Deleted)
						SetHomeValue(row, fieldName);
				}				
				
				ArrayList tickedItem=new ArrayList();
				DataView dv = new DataView(GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", "", DataViewRowState.CurrentRows);
				foreach (DataRowView drw in dv)
				{
					tickedItem.Add(drw.Row.ItemArray[0].ToString().Trim());

					DataColumn column = new DataColumn("CALCULATION", System.Type.GetType("System.Decimal"), 
						drw["FORMULA"].ToString().Replace(".",string.Empty).Replace(":",".").Replace("SYSTEM.INT32", "System.Int32"));
					sbo_detail.DataTable.Columns.Add(column); //16842
					foreach (DataRow r in sbo_detail.DataTable.Rows)
					{
						if (r.RowState != DataRowState.Deleted)
						{
							SetFieldValue(r, drw.Row.ItemArray[0].ToString().Trim(), r["CALCULATION"]);	
							r.EndEdit();	
						}
					}
					sbo_detail.DataTable.Columns.Remove(column);  //16842
				}

				foreach (object item in tickedItem)	
				{
					ColumnValueChanged(item.ToString()); 
				}
			}
		}
		
		public void ColumnValueChanged()
		{
			// Re-derives every paired column of every live line from one side only;
			// ConvertTransaction calls it after rewriting all lines. A foreign order rebuilds the
			// home values from _ORIG at EXCHANGE_RATE, and each call refreshes _EXTRA through
			// SetFieldValue. A home order copies the home values into _ORIG.
			if (sbo.DataTable.Rows.Count==0) 
			{
				return;
			}

			decimal		excRate		= (decimal)		sbo.DataTable.Rows[0]["EXCHANGE_RATE"];
			string		currencyID	= sbo.DataTable.Rows[0]["CURRENCY_ID"].ToString();
			int			round		= (int)			GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
 

			if( currencyID != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString() )
			{
				foreach (DataRow row in sbo_detail.DataTable.Rows)
				{
					if (row.RowState != DataRowState.Deleted)
					{
						// UNIT_PRICE goes through GetUnitPrice and the amounts through GetAmount;
						// SetFieldValue then rounds them with the rules for home columns.
						SetFieldValue(row, "UNIT_PRICE",		Functions.GetUnitPrice(GARRERIAMain, row["UNIT_PRICE_ORIG"], excRate));
						SetFieldValue(row, "VAT_TAX_AMOUNT",	Functions.GetAmount(GARRERIAMain, row["VAT_TAX_AMOUNT_ORIG"], excRate));
						SetFieldValue(row, "AMOUNT",			Functions.GetAmount(GARRERIAMain, row["AMOUNT_ORIG"], excRate));   
						SetFieldValue(row, "VAT_INCOME_AMOUNT", Functions.GetAmount(GARRERIAMain, row["VAT_INCOME_AMOUNT_ORIG"], excRate));
						SetFieldValue(row, "DISCOUNT_AMOUNT",	Functions.GetAmount(GARRERIAMain, row["DISCOUNT_AMOUNT_ORIG"], excRate));
						SetFieldValue(row, "LUX_TAX_AMOUNT",	Functions.GetAmount(GARRERIAMain, row["LUX_TAX_AMOUNT_ORIG"], excRate));
						SetFieldValue(row, "EXPORT_TAX_AMOUNT", Functions.GetAmount(GARRERIAMain, row["EXPORT_TAX_AMOUNT_ORIG"], excRate));
						SetFieldValue(row, "TOTAL_AMOUNT",		Functions.GetAmount(GARRERIAMain, row["TOTAL_AMOUNT_ORIG"], excRate));
					}
				}
			}
			else
			{				
				foreach (DataRow row in sbo_detail.DataTable.Rows)
				{
					if (row.RowState != DataRowState.Deleted)
					{
						// For a home-currency order the _ORIG columns are copied straight from the
						// home values and rounded with the _ORIG rules; UNIT_PRICE_ORIG is rounded
						// to DECIMAL_QTY places.
						SetFieldValue(row, "UNIT_PRICE_ORIG",			row["unit_price"]);
						SetFieldValue(row, "AMOUNT_ORIG",				row["AMOUNT"]); 
						SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG",		row["VAT_TAX_AMOUNT"]);
						SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG",	row["VAT_INCOME_AMOUNT"]);
						SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG",		row["DISCOUNT_AMOUNT"]);
						SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG",		row["LUX_TAX_AMOUNT"]);
						SetFieldValue(row, "EXPORT_TAX_AMOUNT_ORIG",	row["EXPORT_TAX_AMOUNT"]);
						SetFieldValue(row, "TOTAL_AMOUNT_ORIG",			row["TOTAL_AMOUNT"]);

					}
				}

			}			
		}

		//Làm cho detail được cập nhật.
		public void ColumnValueChanged(DataRow row)		
		{
			// Single-row counterpart of the home branch of ColumnValueChanged(). For a
			// home-currency order it copies the home values into _ORIG. For a foreign order, or a
			// deleted row, it changes nothing.
			if (sbo.DataTable.Rows.Count==0) 
			{
				return;
			}

			decimal	excRate				= (decimal)		sbo.DataTable.Rows[0]["EXCHANGE_RATE"];
			string	currencyID			= sbo.DataTable.Rows[0]["CURRENCY_ID"].ToString();
			int		round				= Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
 

			if( currencyID == GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString() )
			{
				if( row.RowState != DataRowState.Deleted )
				{
					SetFieldValue(row, "UNIT_PRICE_ORIG",			row["UNIT_PRICE"]);
					SetFieldValue(row, "AMOUNT_ORIG",				row["AMOUNT"]); 
					SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG",		row["VAT_TAX_AMOUNT"]);
					SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG",	row["VAT_INCOME_AMOUNT"]);
					SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG",		row["DISCOUNT_AMOUNT"]);
					SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG",		row["LUX_TAX_AMOUNT"]);
					SetFieldValue(row, "EXPORT_TAX_AMOUNT_ORIG",	row["EXPORT_TAX_AMOUNT"]);
					SetFieldValue(row, "TOTAL_AMOUNT_ORIG",			row["TOTAL_AMOUNT"]);
				}
			}
		}

		// Cập nhật lại giá trị các Warehouse khi phiếu được hoàn tất
		private void UpdateWarehouseData()
		{
			// Only rows accepted by sbo_detail.IsValidRow get their warehouse quantity and price
			// recomputed.
			foreach( DataRow row in sbo_detail.DataTable.Rows )
			{
				if( sbo_detail.IsValidRow(row) )
				{
					SetQuantityWH(row);
				}
			}
		}

		public override void CheckBusinessRules()
		{
			// The base rules run first. The rest runs only for a live header row, and its order is
			// fixed: warehouse data is refreshed, then the number is checked for duplicates, then
			// the date against year end, then the number for emptiness. Any failing step throws
			// GARRERIAException and stops the later ones.
			base.CheckBusinessRules();

			if ((sbo.DataTable.Rows.Count > 0) && (sbo.DataTable.Rows[0].RowState != DataRowState.Deleted))
			{
				// Ngày chứng từ phải nhỏ hơn ngày cuối cùng trong năm
				DateTime	tranDate	= (DateTime)	sbo.GetValue("TRAN_DATE");
								
				//Vần phải UPDATE lại dữ liệu theo ngoại tệ và VND
				UpdateWarehouseData();
				
				// Kiểm tra không cho trùng số phiếu
				this.CheckDuplicateTranNo();

				// A tran date later than DayEndOfCurrentYear is rejected; a date equal to it is
				// accepted, because Compare returns 0.
				if (DateTime.Compare((DateTime) sbo.DataTable.Rows[0]["tran_date"], GARRERIAMain.DayEndOfCurrentYear)>0)
				{
					throw new GARRERIAException(
						null,
						"DATE_GREATER_THAN_END_OF_YEAR",
						this.sbo.TableName,
						"TRAN_DATE",
						0);
				}
								
				// The tran number is read through TranNoField; because the duplicate check runs
				// before this test, it may already have searched with an empty number.
				if (sbo.DataTable.Rows[0][TranNoField].ToString() == string.Empty)
				{
					throw new GARRERIAException(
						null,
						"TRAN_NO_EMPTY",
						this.sbo.TableName,
						"TRAN_NO",
						0);
				}
			}
		}

		public override void CheckDuplicateTranNo()
		{
			// Runs only for a live header row and only when ALLOW_DUPLICATE_TRAN_NO is false. It
			// looks for any other record (a different pr_key) with the same organization, tran id
			// and number dated within the current year. An existing "0001" from this year throws,
			// while one from last year does not.
			if ((sbo.DataTable.Rows.Count > 0) && (sbo.DataTable.Rows[0].RowState != DataRowState.Deleted))
			{
				if (!Convert.ToBoolean(base.GetConfigValue("ALLOW_DUPLICATE_TRAN_NO")))
				{
					DataRow	row = sbo.DataTable.Rows[0];
					// Table name and year bounds are written into the SQL text, and the four row
					// values go in as command parameters.
					string	sql = "select top 1 pr_key from " + this.sbo.TableName +
						" where organization_id=" + GARRERIAMain.BuildParameterName("organization_id") +
						" and tran_id= " + GARRERIAMain.BuildParameterName("tran_id") + " and tran_no=" + GARRERIAMain.BuildParameterName("tran_no") +
						" and pr_key <> " + GARRERIAMain.BuildParameterName("pr_key") + 
						" AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
						" AND TRAN_DATE <= " +  Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);
					System.Data.Common.DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
					GARRERIAMain.DbMain.AddInParameter(command, "organization_id", DbType.String, row["organization_id"]);
					GARRERIAMain.DbMain.AddInParameter(command, "tran_id", DbType.String, row["tran_id"]);
					GARRERIAMain.DbMain.AddInParameter(command, "tran_no", DbType.String, row["tran_no"]);
					GARRERIAMain.DbMain.AddInParameter(command, "pr_key", DbType.Guid, row["pr_key"]);

					object val = GARRERIAMain.DbMain.ExecuteScalar(command);
					// ExecuteScalar gives null when no row matches and DBNull for a null pr_key,
					// so both count as no duplicate.
					if ((val != null) && (val != System.DBNull.Value))
					{
						throw new GARRERIAException(
							null,
							"NOT_ALLOW_DUPLICATE_TRAN_NO",
							this.sbo.TableName,
							"TRAN_NO",
							0,
							":" + row["tran_no"].ToString().Trim());
					}
				}
			}
		}

		/// <summary>
		/// Same search as the parameterless overload, but it tests the proposed number tranno
		/// instead of the header's stored one, while still taking organization, tran id and pr_key
		/// from the header.
		/// </summary>
		public override void CheckDuplicateTranNo(string tranno)
		{
			if ((sbo.DataTable.Rows.Count > 0) && (sbo.DataTable.Rows[0].RowState != DataRowState.Deleted))
			{
				if (!Convert.ToBoolean(base.GetConfigValue("ALLOW_DUPLICATE_TRAN_NO")))
				{
					DataRow	row = sbo.DataTable.Rows[0];
					string	sql = "select top 1 pr_key from " + this.sbo.TableName +
						" where organization_id=" + GARRERIAMain.BuildParameterName("organization_id") +
						" and tran_id= " + GARRERIAMain.BuildParameterName("tran_id") + " and tran_no=" + GARRERIAMain.BuildParameterName("tran_no") +
						" and pr_key <> " + GARRERIAMain.BuildParameterName("pr_key") + 
						" AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
						" AND TRAN_DATE <= " +  Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);
					System.Data.Common.DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
					GARRERIAMain.DbMain.AddInParameter(command, "organization_id", DbType.String, row["organization_id"]);
					GARRERIAMain.DbMain.AddInParameter(command, "tran_id", DbType.String, row["tran_id"]);
					GARRERIAMain.DbMain.AddInParameter(command, "tran_no", DbType.String, tranno);
					GARRERIAMain.DbMain.AddInParameter(command, "pr_key", DbType.Guid, row["pr_key"]);

					object val = GARRERIAMain.DbMain.ExecuteScalar(command);
					if ((val != null) && (val != System.DBNull.Value))
					{
						throw new GARRERIAException(
							null,
							"NOT_ALLOW_DUPLICATE_TRAN_NO",
							this.sbo.TableName,
							"TRAN_NO",
							0,
							":" + tranno);
					}
				}
			}
		}

		public object GetExchangeRate()
		{
			// ObjectList[0] is the header. It returns the rate from Dm_Exchange_Rate for its
			// currency and date, or 1 when there is no live header row; the return type is object
			// either way.
			if ((base.ObjectList[0].DataTable.Rows.Count > 0) && (base.ObjectList[0].DataTable.Rows[0].RowState != DataRowState.Deleted))
			{
				string	currencyID	= 	base.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString();
				DateTime	tranDate	=	(DateTime) base.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
				return Dm_Exchange_Rate.GetExchangeRate(this.GARRERIAMain, currencyID, tranDate);
			}
			
			return 1;
		}
	
		//Move QTY sang QTY_WH
		public void SetQuantityWH(DataRow row)
		{
			// Does nothing unless FORCE_WH_UNIT_CONVERSION is on. The converter is created on
			// first use and reused.
			if( (bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_WH_UNIT_CONVERSION") )
			{
				// 13482
				if (quantityconversion==null)
				{
					quantityconversion = new QuantityConversion(this.GARRERIAMain);
				}
				// The line quantity is converted from UNIT_ID to UNIT_ID_WH; the cast needs
				// QUANTITY to hold a decimal.
				row["QUANTITY_WH"]	= quantityconversion.ConvertQuantity(
					(decimal)row["QUANTITY"], 
					row["UNIT_ID"].ToString(),
					row["UNIT_ID_WH"].ToString());
				
				//Process qty 2
				if( !(bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT") )
				{
					// When FORCE_UNIT_EXTRA_AS_UNIT is off, QUANTITY_EXTRA is converted into
					// UNIT_ID_EXTRA; when it is on, QUANTITY_EXTRA is a plain copy of QUANTITY.
					row["QUANTITY_EXTRA"] = quantityconversion.ConvertQuantity(
						(decimal)row["QUANTITY"], 
						row["UNIT_ID"].ToString(),
						row["UNIT_ID_EXTRA"].ToString());
				}
				else
				{
					row["QUANTITY_EXTRA"] = row["QUANTITY"];
				}

				// Keeps the line value the same in the warehouse unit. For example, 2 units at 120
				// that convert to 24 warehouse units give 240 / 24 = 10. A zero warehouse quantity
				// sets the price to 0 instead of dividing by zero.
				if( (decimal)row["QUANTITY_WH"] != 0 )
				{
					//Hàm này dùng để tính toán
					row["UNIT_PRICE_WH"] = Functions.Round(((decimal)row["UNIT_PRICE"] * (decimal)row["QUANTITY"]) / (decimal)row["QUANTITY_WH"], (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
				}
				else
				{
					row["UNIT_PRICE_WH"] = 0;
				}
				
				//Không phân biệt ngoại tệ hay nội tệ.
				//Nhằm mục đích dồn lại thành 2 field cần phải post ngữ nghĩa.
				//Khi thực hiện tính toán.
				ColumnValueChanged(row, "QUANTITY_WH");
				ColumnValueChanged(row, "UNIT_PRICE_WH");
				row.EndEdit();
			}
		}

		public void SetUnitPriceWH(DataRow row)
		{

			// Recomputes only the warehouse price from the QUANTITY_WH already stored, with no
			// unit conversion and the same zero guard as SetQuantityWH.
			if( (decimal)row["QUANTITY_WH"] != 0 )
			{
				//Hàm này dùng để tính toán
				row["UNIT_PRICE_WH"] = Functions.Round(((decimal)row["UNIT_PRICE"] * (decimal)row["QUANTITY"]) / (decimal)row["QUANTITY_WH"], (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
			}
			else
			{
				row["UNIT_PRICE_WH"] = 0;
			}
				
			//Không phân biệt ngoại tệ hay nội tệ.
			//Nhằm mục đích dồn lại thành 2 field cần phải post ngữ nghĩa.
			//Khi thực hiện tính toán.
			ColumnValueChanged(row, "UNIT_PRICE_WH");
			row.EndEdit();
		}

		public void ValidateQuantity(DataRow row)
		{
			// Commits pending edits on the line and performs no other check.
			row.EndEdit();
		}

		private void DoLogging()
		{
			// Does nothing when IsLogging is off. Otherwise it writes one entry for the header in
			// the form "TRAN_ID,date,TRAN_NO".
			if (!IsLogging)
			{
				return;
			}

			if (sbo.DataTable.Rows.Count > 0)
			{
				DataRow row = sbo.DataTable.Rows[0];

				if (sbo.IsValidRow(row))
				{
					// An Added row is logged as ADD and any other valid row as EDIT.
					if (row.RowState == DataRowState.Added)
					{
						Logging.Log(base.GARRERIAMain, ActionType.ADD, row["TRAN_ID"] + "," + ((DateTime)row["TRAN_DATE"]).Date.ToString() + "," + row["TRAN_NO"]);
					}
					else
					{
						Logging.Log(base.GARRERIAMain, ActionType.EDIT, row["TRAN_ID"] + "," + ((DateTime)row["TRAN_DATE"]).Date.ToString() + "," + row["TRAN_NO"]);
					}
				}
				else
				{
					// A row rejected by IsValidRow is logged as DELETE from its Original values,
					// which a deleted row still exposes, whereas its current values would throw.
					Logging.Log(base.GARRERIAMain, ActionType.DELETE, row["TRAN_ID", DataRowVersion.Original] + "," + ((DateTime)row["TRAN_DATE", DataRowVersion.Original]).Date.ToString() + "," + row["TRAN_NO", DataRowVersion.Original]);
				}
			}
		}

		public string GetVatTaxID(string itemid)
		{
			// Rows.Find needs DM_ITEM to carry a primary key; an unknown item gives an empty
			// string rather than null.
			DataRow row = GetDm("DM_ITEM").Rows.Find(itemid);

			if (row != null)
			{
				return row["VAT_TAX_ID"].ToString();
			}
			
			return string.Empty;
		}

		//Đưa định nghĩa giá tiền cho việc nhập liệu bằng ngoại tệ. Nếu ngữ cành thuộc ngữ cảnh ngoại tệ
		public void SetExchangeRateExtra(DateTime date)
		{
			// Only the header rate is set; the _EXTRA amounts on the lines keep their old values
			// until UpdateExtra or a cascade recomputes them.
			if (sbo.IsValidRow(0))
			{
				sbo.DataTable.Rows[0]["EXCHANGE_RATE_EXTRA"] = Dm_Exchange_Rate_Extra.GetExchangeRateExtra(base.GARRERIAMain, date);
			}
		}

		public override void UpdateData()
		{
			// When Pfs exists, is ready and this is not AtPfs, saving goes through the server
			// path. PrepareUpdateData checks the rules there, and mHasCheckedRules is raised so
			// UpdateDataServer skips a second check, then lowered again. Otherwise the base save
			// runs; both paths first drop empty rate rows.
			if ((base.GARRERIAMain.Pfs!=null) && (base.GARRERIAMain.Pfs.Ready) && (!GARRERIAMain.AtPfs))
			{
				this.sbo_rate.DeleteEmptyRow();

				PrepareUpdateData();
				mHasCheckedRules = true; // Không kiểm tra nữa vì đã kiểm trấ trong hàm PrepareUpdateData
				base.UpdateDataServer();
				mHasCheckedRules = false;	// Không thay đổi gì nếu không chạy vào vùng UpdateDataServer
				return;
			}

			this.sbo_rate.DeleteEmptyRow();
			base.UpdateData();
		}

		/// <summary>
		/// Only detail lines are trimmed here; empty rows of sbo_rate are removed in UpdateData
		/// instead.
		/// </summary>
		public override void RemoveEmptyRows() 
		{
			// Loại bỏ các dòng rỗng tránh việc lưu không cần thiết
			this.sbo_detail.RemoveEmptyRows();
		}
    
		// Phần nhập liệu đặc biệt cho nhập bằng ngoại tệ
		public void ColumnValueChanged1(DataRow row, string fieldName)
		{
			// Variant of the per-row cascade that always uses the plain formula table, whatever
			// the currency, and never calls SetHomeValue; the paired columns move only as far as
			// SetFieldValue refreshes _EXTRA for home amounts. The discount skip and the recursion
			// work as in ColumnValueChanged.
			if (sbo.DataTable.Rows.Count==0) 
			{
				return;
			}

			ArrayList tickedItem=new ArrayList();
			DataView dv = new DataView(GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", "", DataViewRowState.CurrentRows);
			foreach (DataRowView drw in dv)
			{
				//Vi đây là qui đổi khi chưa được discount
				// Do đó khi chưa có discount tác động thì chưa tính discount vào nội tệ
				// Mà discount chỉ tính sau khi discount.
				if (drw["FIELD_ID"].ToString()=="DISCOUNT_AMOUNT" && (decimal) row["discount_rate"] == 0)
				{
					continue;
				}
				tickedItem.Add(drw.Row.ItemArray[0].ToString().Trim()); 
				DataColumn column = new DataColumn("CALCULATION", System.Type.GetType("System.Decimal"), 
					drw["FORMULA"].ToString().Replace(".",string.Empty).Replace(":",".").Replace("SYSTEM.INT32", "System.Int32"));
				sbo_detail.DataTable.Columns.Add(column); 
				SetFieldValue(row, drw.Row.ItemArray[0].ToString().Trim(), row["CALCULATION"]);	
				row.EndEdit();							
				sbo_detail.DataTable.Columns.Remove(column);  
			}
			
			foreach (object item in tickedItem)	
			{
				ColumnValueChanged1(row, item.ToString()); 
			}

		}

		public void ColumnValueChanged1(string fieldName)
		{			
			// Table-wide form of ColumnValueChanged1. It applies each formula that references
			// fieldName to every non-deleted line, with no discount_rate skip, and then recurses
			// on each written field.
			if (sbo.DataTable.Rows.Count==0) 
			{
				return;
			}

			ArrayList tickedItem=new ArrayList();
			DataView dv = new DataView(GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", "", DataViewRowState.CurrentRows);
			foreach (DataRowView drw in dv)
			{
				tickedItem.Add(drw.Row.ItemArray[0].ToString().Trim()); 
				DataColumn column = new DataColumn("CALCULATION", System.Type.GetType("System.Decimal"), 
					drw["FORMULA"].ToString().Replace(".",string.Empty).Replace(":",".").Replace("SYSTEM.INT32", "System.Int32"));
				sbo_detail.DataTable.Columns.Add(column); 
				foreach (DataRow r in sbo_detail.DataTable.Rows)
				{
					if (r.RowState != DataRowState.Deleted)
					{
						SetFieldValue(r, drw.Row.ItemArray[0].ToString().Trim(), r["CALCULATION"]);	
						r.EndEdit();							 
					}
				}
				sbo_detail.DataTable.Columns.Remove(column);  
			}

			foreach (object item in tickedItem)	 
			{
				ColumnValueChanged1(item.ToString()); 
			}
		
		}
		
		public void ColumnValueChanged1()
		{
			// Copies home values into _ORIG on every live line, but only for a home-currency
			// order; for a foreign order nothing changes.
			if (sbo.DataTable.Rows.Count==0) 
			{
				return;
			}

			if( sbo.DataTable.Rows[0]["CURRENCY_ID"].ToString() == GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString() )
			{
				foreach( DataRow row in sbo_detail.DataTable.Rows )
				{
					if (row.RowState != DataRowState.Deleted)
					{
						SetFieldValue(row, "UNIT_PRICE_ORIG",			row["UNIT_PRICE"]);
						SetFieldValue(row, "AMOUNT_ORIG",				row["AMOUNT"]); 
						SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG",		row["VAT_TAX_AMOUNT"]);
						SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG",	row["VAT_INCOME_AMOUNT"]);
						SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG",		row["DISCOUNT_AMOUNT"]);
						SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG",		row["LUX_TAX_AMOUNT"]);
						SetFieldValue(row, "EXPORT_TAX_AMOUNT_ORIG",	row["EXPORT_TAX_AMOUNT"]);
						SetFieldValue(row, "TOTAL_AMOUNT_ORIG",			row["TOTAL_AMOUNT"]);
					}
				}
			}
		}

		public void ColumnValueChanged1(DataRow row)		
		{
			// Single-row form of ColumnValueChanged1(). It has the same effect as
			// ColumnValueChanged(DataRow): home values are copied into _ORIG only for a
			// home-currency order.
			if (sbo.DataTable.Rows.Count==0) 
			{
				return;
			}
			if( sbo.DataTable.Rows[0]["CURRENCY_ID"].ToString() == GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString() )
			{
				if( row.RowState != DataRowState.Deleted )
				{
					SetFieldValue(row, "UNIT_PRICE_ORIG",			row["UNIT_PRICE"]);
					SetFieldValue(row, "AMOUNT_ORIG",				row["AMOUNT"]); 
					SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG",		row["VAT_TAX_AMOUNT"]);
					SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG",	row["VAT_INCOME_AMOUNT"]);
					SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG",		row["DISCOUNT_AMOUNT"]);
					SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG",		row["LUX_TAX_AMOUNT"]);
					SetFieldValue(row, "EXPORT_TAX_AMOUNT_ORIG",	row["EXPORT_TAX_AMOUNT"]);
					SetFieldValue(row, "TOTAL_AMOUNT_ORIG",			row["TOTAL_AMOUNT"]);
				}
			}						
		}

		public string GetCurrency()
		{
			// Gives null rather than an empty string when the header row is missing or invalid, so
			// callers have to test for null.
			if(sbo.IsValidRow(0))
			{
				return sbo.DataTable.Rows[0]["CURRENCY_ID"].ToString();
			}
			return null;
		}

		public void UpdateExtra()
		{
			// Recomputes nine _EXTRA amounts on every live line from the _ORIG and home pair at
			// exchange_rate_extra. This happens only when SecondCurrency differs from
			// MAIN_CURRENCY; otherwise nothing changes.
			if (sbo.DataTable.Rows.Count==0) 
			{
				return;
			}

			decimal		excRateExtra	= (decimal)		sbo.DataTable.Rows[0]["exchange_rate_extra"];
			string		currencyID		= sbo.DataTable.Rows[0]["CURRENCY_ID"].ToString();

			if( GARRERIAMain.SecondCurrency != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString() )
			{
				foreach( DataRow row in sbo_detail.DataTable.Rows )
				{
					if (row.RowState != DataRowState.Deleted)
					{
						// _EXTRA names reach the default case of SetFieldValue, so these values
						// are stored without rounding.
						SetFieldValue(row, "VAT_TAX_AMOUNT_EXTRA",			Functions.GetAmountExtra(GARRERIAMain, currencyID, row["VAT_TAX_AMOUNT_ORIG"],		row["VAT_TAX_AMOUNT"],		excRateExtra));
						SetFieldValue(row, "AMOUNT_EXTRA",					Functions.GetAmountExtra(GARRERIAMain, currencyID, row["AMOUNT_ORIG"],				row["AMOUNT"],				excRateExtra));
						SetFieldValue(row, "VAT_INCOME_AMOUNT_EXTRA",		Functions.GetAmountExtra(GARRERIAMain, currencyID, row["VAT_INCOME_AMOUNT_ORIG"],	row["VAT_INCOME_AMOUNT"],	excRateExtra));
						SetFieldValue(row, "DISCOUNT_AMOUNT_EXTRA",			Functions.GetAmountExtra(GARRERIAMain, currencyID, row["DISCOUNT_AMOUNT_ORIG"],		row["DISCOUNT_AMOUNT"],		excRateExtra));
						SetFieldValue(row, "LUX_TAX_AMOUNT_EXTRA",			Functions.GetAmountExtra(GARRERIAMain, currencyID, row["LUX_TAX_AMOUNT_ORIG"],		row["LUX_TAX_AMOUNT"],		excRateExtra));
						SetFieldValue(row, "EMPLOYEE_COMMISSION_EXTRA",		Functions.GetAmountExtra(GARRERIAMain, currencyID, row["EMPLOYEE_COMMISSION_ORIG"],	row["EMPLOYEE_COMMISSION"],	excRateExtra));
						SetFieldValue(row, "EXPORT_TAX_AMOUNT_EXTRA",		Functions.GetAmountExtra(GARRERIAMain, currencyID, row["EXPORT_TAX_AMOUNT_ORIG"],	row["EXPORT_TAX_AMOUNT"],	excRateExtra));
						SetFieldValue(row, "SALE_COST_EXTRA",				Functions.GetAmountExtra(GARRERIAMain, currencyID, row["SALE_COST_ORIG"],			row["SALE_COST"],			excRateExtra));
						SetFieldValue(row, "TOTAL_AMOUNT_EXTRA",			Functions.GetAmountExtra(GARRERIAMain, currencyID, row["TOTAL_AMOUNT_ORIG"],			row["TOTAL_AMOUNT"],			excRateExtra));
					}

				}
			}
		}


		//Overflow để Copy toàn bộ chứng từ qua và qua việc khác được thực hiện bởi từng đặc trưng của chứng từ
		public override void CopyRecord()
		{
			// Does nothing when there is no header row. Otherwise it copies every entity's table
			// first, because ClearData wipes them, and then re-adds the copies as a new document.
			if ((ObjectList[0].DataTable.Rows.Count<=0)) 
			{
				return;
			}

			//Lưu lại dữ liệu để ra insert vào.
			List<DataTable> ds_detail = new List<DataTable>();
			foreach (ObjectBase ob in ObjectList)
			{
				DataTable dt = ob.DataTable.Copy();
				ds_detail.Add(dt);
			}

			ClearData();

			int isize;

			// Only indexes 0 (header) and 1 (detail lines) are re-added; the copy of sbo_rate at
			// index 2 is taken but its rows are not inserted.
			for (isize = 0; isize <= 1; isize++)
			{
				foreach (DataRow dr in ds_detail[isize].Rows)
				{
					if (isize == 0)
					{
						DataRow newRow = ObjectList[isize].AddNew(dr);
						//Nếu tự động đánh số thì đổi mã tran_no về giá trị rỗng.
						if ((bool) GetConfigValue("AUTO_TRAN_NO") && TranNoField.Length > 0) 
						{
							// With automatic numbering on, the copied number is replaced by
							// DF_EMPTY_TRANS_NO so the new document gets its own number.
							newRow[TranNoField] = GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO");
						}
						//Luôn luôn thiết lập status là PENDING
						newRow["STATUS"] = SBOStatus.PENDING_APPROVAL;
					}
					else
					{
						// Lines go through the AddNewDetail overload that takes a source row, the
						// one ObjectList index 1 is re-added with.
						AddNewDetail(isize, dr);
					}
				}
			}
		}

		public void RefreshDmPrDetail()
		{
            // Reloads the partner table without checking whether it is present, using the same two
            // 0=1 filters as LoadDm.
            if (System.Convert.ToString(GetConfigValue("PR_DETAIL_TYPE_ID_LIST")) == string.Empty)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID", "0=1");
            else
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID", "0=1 AND PR_DETAIL_TYPE_ID IN " + Functions.PopulateString(System.Convert.ToString(GetConfigValue("PR_DETAIL_TYPE_ID_LIST"))));
        }

		public void RefreshDmItem()
		{
            // Same item queries as LoadDm and RefreshDm, followed by an unconditional reload of
            // DM_ITEM_CLASS, which is a different table from the DM_ITEM_CLASS1 that LoadDm
            // handles.
            if (System.Convert.ToString(GetConfigValue("ITEM_TYPE_ID_LIST")) == string.Empty)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE", "ACTIVE=1 AND IS_PARENT=0");
            else
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE", "ACTIVE=1 AND IS_PARENT=0 AND ITEM_TYPE_ID IN " + Functions.PopulateString(System.Convert.ToString(GetConfigValue("ITEM_TYPE_ID_LIST"))));
        
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ITEM_CLASS", "ACTIVE=1");
		
		}

		public void ItemIDChanged()
		{	
			// Acts only on the first detail row. If its ITEM_ID is found in DM_ITEM, it fills
			// description, unit and VAT id from the item; an unknown item leaves the row
			// unchanged.
			if (sbo_detail.IsValidRow(0))
			{
				DataRow row = sbo_detail.DataTable.Rows[0];
				DataRow itemRow = GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
				if (itemRow != null)
				{
					row["DESCRIPTION"] = itemRow["ITEM_NAME"];
					row["UNIT_ID"] = itemRow["UNIT_ID"];
					row["VAT_TAX_ID"] = itemRow["VAT_TAX_ID"];
					row.EndEdit();
				}
			}
		}

		private void SetHomeValue(DataRow row, string fieldname)
		{
			// Does nothing without a valid header row. The switch is case-sensitive, so only exact
			// upper-case names trigger a sync and any other name leaves the row as it is.
			if( !sbo.IsValidRow(0) )
			{
				return;
			}

			string	currency_id		= sbo.DataTable.Rows[0]["currency_id"].ToString();
			decimal exchange_rate	= (decimal)sbo.DataTable.Rows[0]["exchange_rate"];
			decimal exchange_rate_extra = (decimal)sbo.DataTable.Rows[0]["exchange_rate_extra"];

			// For a foreign order, only _ORIG names are acted on. UNIT_PRICE is derived through
			// GetUnitPrice and has no _EXTRA column; the other amounts derive the home value and
			// then _EXTRA from the pair.
			if (currency_id != GARRERIAMain.MainCurrency)
			{
				// Foreign order: a changed _ORIG field sets the home field at EXCHANGE_RATE and
				// its _EXTRA at EXCHANGE_RATE_EXTRA.
				switch (fieldname)
				{
					case "UNIT_PRICE_ORIG":
						row["UNIT_PRICE"]	= Functions.GetUnitPrice(GARRERIAMain,	row["UNIT_PRICE_ORIG"],		exchange_rate);
						break;					
					case "VAT_TAX_AMOUNT_ORIG":
						row["VAT_TAX_AMOUNT"]
							= Functions.GetAmount(GARRERIAMain,		row["VAT_TAX_AMOUNT_ORIG"],		exchange_rate);
						// _EXTRA is set after the home value so that GetAmountExtra sees the newly
						// derived home amount.
						row["VAT_TAX_AMOUNT_EXTRA"]
							= Functions.GetAmountExtra(GARRERIAMain, currency_id, row["VAT_TAX_AMOUNT_ORIG"],			row["VAT_TAX_AMOUNT"],			exchange_rate_extra);
						break;
					case "AMOUNT_ORIG":
						row["AMOUNT"]
							= Functions.GetAmount(GARRERIAMain,		row[fieldname],		exchange_rate);
						row["AMOUNT_EXTRA"]	
							= Functions.GetAmountExtra(GARRERIAMain, currency_id, row["AMOUNT_ORIG"],	row["AMOUNT"],				exchange_rate_extra);
						break;
					case "VAT_INCOME_AMOUNT_ORIG":
						row["VAT_INCOME_AMOUNT"]
							= Functions.GetAmount(GARRERIAMain,		row[fieldname],		exchange_rate);
						row["VAT_INCOME_AMOUNT_EXTRA"]
							= Functions.GetAmountExtra(GARRERIAMain, currency_id, row["VAT_INCOME_AMOUNT_ORIG"],	row["VAT_INCOME_AMOUNT"],	exchange_rate_extra);
						break;
					case "DISCOUNT_AMOUNT_ORIG":
						row["DISCOUNT_AMOUNT"]
							= Functions.GetAmount(GARRERIAMain,		row[fieldname],		exchange_rate);
						row["DISCOUNT_AMOUNT_EXTRA"]
							= Functions.GetAmountExtra(GARRERIAMain, currency_id, row["DISCOUNT_AMOUNT_ORIG"],		row["DISCOUNT_AMOUNT"],		exchange_rate_extra);
						break;
					case "EXPORT_TAX_AMOUNT_ORIG":
						row["EXPORT_TAX_AMOUNT"]
							= Functions.GetAmount(GARRERIAMain,		row[fieldname],		exchange_rate);
						row["EXPORT_TAX_AMOUNT_EXTRA"]	
							= Functions.GetAmountExtra(GARRERIAMain, currency_id, row["EXPORT_TAX_AMOUNT_ORIG"],		row["EXPORT_TAX_AMOUNT"],	exchange_rate_extra);
						break;
					case "LUX_TAX_AMOUNT_ORIG":
						row["LUX_TAX_AMOUNT"]
							= Functions.GetAmount(GARRERIAMain,		row[fieldname],		exchange_rate);
						row["LUX_TAX_AMOUNT_EXTRA"]	
							= Functions.GetAmountExtra(GARRERIAMain, currency_id, row["LUX_TAX_AMOUNT_ORIG"],		row["LUX_TAX_AMOUNT"],		exchange_rate_extra);
						break;
					case "EMPLOYEE_COMMISSION_ORIG":
						row["EMPLOYEE_COMMISSION"]
							= Functions.GetAmount(GARRERIAMain,		row[fieldname],		exchange_rate);
						row["EMPLOYEE_COMMISSION_EXTRA"]	
							= Functions.GetAmountExtra(GARRERIAMain, currency_id, row["EMPLOYEE_COMMISSION_ORIG"],		row["EMPLOYEE_COMMISSION"],	exchange_rate_extra);
						break;
					case "COG_AMOUNT_ORIG":
						row["COG_AMOUNT"]
							= Functions.GetAmount(GARRERIAMain,		row[fieldname],		exchange_rate);
						row["COG_AMOUNT_EXTRA"]	
							= Functions.GetAmountExtra(GARRERIAMain, currency_id, row["COG_AMOUNT_ORIG"],		row["COG_AMOUNT"],			exchange_rate_extra);
						break;
					case "TOTAL_AMOUNT_ORIG":
						row["TOTAL_AMOUNT"]
							= Functions.GetAmount(GARRERIAMain,		row[fieldname],		exchange_rate);
						row["TOTAL_AMOUNT_EXTRA"]
							= Functions.GetAmountExtra(GARRERIAMain, currency_id, row["TOTAL_AMOUNT_ORIG"],		row["TOTAL_AMOUNT"],			exchange_rate_extra);
						break;
				}

			}
			else
			{
				// For a home-currency order, only home names are acted on: the home value is
				// copied unchanged into _ORIG, and _EXTRA is recomputed from the pair at
				// exchange_rate_extra.
				switch (fieldname)
				{
					case "UNIT_PRICE":
						row["UNIT_PRICE_ORIG"]		= row["UNIT_PRICE"];
						break;
					case "VAT_TAX_AMOUNT":
						row["VAT_TAX_AMOUNT_ORIG"]	= row["VAT_TAX_AMOUNT"];
						row["VAT_TAX_AMOUNT_EXTRA"]
							= Functions.GetAmountExtra(GARRERIAMain, currency_id, row["VAT_TAX_AMOUNT_ORIG"],	row["VAT_TAX_AMOUNT"],		exchange_rate_extra);
						break;
					case "AMOUNT":
						row["AMOUNT_ORIG"]			= row["AMOUNT"];
						row["AMOUNT_EXTRA"]
							= Functions.GetAmountExtra(GARRERIAMain, currency_id, row["AMOUNT_ORIG"],			row["AMOUNT"],				exchange_rate_extra);
						break;
					case "VAT_INCOME_AMOUNT":
						row["VAT_INCOME_AMOUNT_ORIG"]
													= row["VAT_INCOME_AMOUNT"];
						row["VAT_INCOME_AMOUNT_EXTRA"]
							= Functions.GetAmountExtra(GARRERIAMain, currency_id, row["VAT_INCOME_AMOUNT_ORIG"],	row["VAT_INCOME_AMOUNT"],	exchange_rate_extra);
						break;
					case "DISCOUNT_AMOUNT":
						row["DISCOUNT_AMOUNT_ORIG"]	= row["DISCOUNT_AMOUNT"];
						row["DISCOUNT_AMOUNT_EXTRA"]	
							= Functions.GetAmountExtra(GARRERIAMain, currency_id, row["DISCOUNT_AMOUNT_ORIG"],	row["DISCOUNT_AMOUNT"],		exchange_rate_extra);
						break;
					case "EXPORT_TAX_AMOUNT":
						row["EXPORT_TAX_AMOUNT_ORIG"]	= row["EXPORT_TAX_AMOUNT"];
						row["EXPORT_TAX_AMOUNT_EXTRA"]	
							= Functions.GetAmountExtra(GARRERIAMain, currency_id, row["EXPORT_TAX_AMOUNT_ORIG"],	row["EXPORT_TAX_AMOUNT"],	exchange_rate_extra);
						break;
					case "LUX_TAX_AMOUNT":
						row["LUX_TAX_AMOUNT_ORIG"]	= row["LUX_TAX_AMOUNT"];
						row["LUX_TAX_AMOUNT_EXTRA"]	
							= Functions.GetAmountExtra(GARRERIAMain, currency_id, row["LUX_TAX_AMOUNT_ORIG"],	row["LUX_TAX_AMOUNT"],		exchange_rate_extra);
						break;
					case "EMPLOYEE_COMMISSION":
						row["EMPLOYEE_COMMISSION_ORIG"]
													= row["EMPLOYEE_COMMISSION"];
						row["EMPLOYEE_COMMISSION_EXTRA"]	
							= Functions.GetAmountExtra(GARRERIAMain, currency_id, row["EMPLOYEE_COMMISSION_ORIG"],	row["EMPLOYEE_COMMISSION"],	exchange_rate_extra);
						break;
					case "COG_AMOUNT":
						row["COG_AMOUNT_ORIG"]		= row["COG_AMOUNT"];
						row["COG_AMOUNT_EXTRA"]	
							= Functions.GetAmountExtra(GARRERIAMain, currency_id, row["COG_AMOUNT_ORIG"],		row["COG_AMOUNT"],			exchange_rate_extra);
						break;
					case "TOTAL_AMOUNT":
						row["TOTAL_AMOUNT_ORIG"]	= row["TOTAL_AMOUNT"];
						row["TOTAL_AMOUNT_EXTRA"]
							= Functions.GetAmountExtra(GARRERIAMain, currency_id, row["TOTAL_AMOUNT_ORIG"],		row["TOTAL_AMOUNT"],			exchange_rate_extra);
						break;
				}
			}
		}

		/// <summary>
		/// Creates a follow-up document from the current one: CopyRecord yields a pending copy,
		/// possibly with its number reset, and the tran id and date are then adjusted.
		/// </summary>
		public void ConvertTransaction(string tranid, bool isnextmonth)
		{
			//Copy dữ liệu và chuẩn bị tạo ra giá trị
			this.CopyRecord();

			//Chuyển đổi từ bán hàng qua thì thêm tranid
			if (tranid!=base.TranId)
			{
				// The header value, base.TranId and ChangeTranId must all change together, so that
				// defaults, config and formulas are reloaded for the new id.
				sbo.SetValue("TRAN_ID",tranid);
				base.TranId = tranid;
				this.ChangeTranId();
			}

			//Nếu tháng sau thì thiết lập lại tran_date
			if (isnextmonth)
			{
				if (sbo.IsValidRow(0))
				{
					// AddMonths clamps to the last day of the month, so a 31 January date becomes
					// 28 or 29 February.
					sbo.DataTable.Rows[0]["TRAN_DATE"]
						= ((DateTime) sbo.DataTable.Rows[0]["TRAN_DATE"]).AddMonths(1);

					foreach (DataRow row in sbo_detail.DataTable.Rows)
					{
						// Each line restarts at quantity 0. The cascade recomputes the dependent
						// amounts, the _ORIG columns are synced, and the warehouse quantities are
						// rebuilt before the edit is committed.
						row["QUANTITY"] = 0;
						ColumnValueChanged(row, "QUANTITY");
					
						ColumnValueChanged(row);
						SetQuantityWH(row);
						ValidateQuantity(row);
					}
					// A final table-wide pass re-derives every paired column after all the lines
					// have changed.
					ColumnValueChanged();
				}
			}
		}

		public void ItemChanged(DataRow row)
		{
			// Fills description, the ULS description, unit, VAT id and VAT rate from the item. The
			// rate is set only when the VAT id exists in DM_VAT_TAX, and an unknown item changes
			// nothing.
			DataRow itemRow	= GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
            if (itemRow != null)
            {
                row["DESCRIPTION"] = itemRow["ITEM_NAME"];
                row["DESCRIPTION_ULS"] = itemRow["ITEM_NAME"];
                row["UNIT_ID"] = itemRow["UNIT_ID"];
                row["VAT_TAX_ID"] = itemRow["VAT_TAX_ID"];

                DataRow vatRow = GetDm("DM_VAT_TAX").Rows.Find(itemRow["VAT_TAX_ID"]);
                if (vatRow != null) row["VAT_TAX_RATE"] = vatRow["VAT_TAX_RATE"];

                row.EndEdit();
            }
        }

        public void PrDetailChanged(string prdetailid)
		{
			// Nếu thay đổi giá trị của khách hàng thì sẽ cập nhật lại
			//Tên copy xuống
			if (sbo.IsValidRow(0))
			{
                // The partner is read through ObjectBase.GetRowByID rather than the local
                // DM_PR_DETAIL, which LoadDm leaves without rows; prdetailid is used as given, not
                // taken from the header.
                DataRow detailRow = ObjectBase.GetRowByID(base.GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", prdetailid);
				DataRow row = sbo.DataTable.Rows[0];

				if (detailRow!=null)
				{
					row["PR_DETAIL_NAME"]			= detailRow["PR_DETAIL_NAME"];
					row["ADDRESS"]					= detailRow["ADDRESS"];
					row["CONTACT_PERSON"]			= detailRow["CONTACT_PERSON"];
					row["TAX_FILE_NUMBER"]			= detailRow["TAX_FILE_NUMBER"];
					row.EndEdit();
				}							
			}
		}

		public void GetSalePrice(DataRow row)
		{
			// Reads date, partner and currency from the header, takes the price level from the
			// partner (empty if the partner is unknown), and asks SalePriceDiscount for a price.
			if (sbo.IsValidRow(0) )
			{
				DateTime tranDate	= (DateTime) base.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
				string	prDetailID	= base.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString().Trim();
				string	priceLevel	= string.Empty;

				DataRow detailRow = ObjectBase.GetRowByID(base.GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", prDetailID);

				if (detailRow != null)
				{
					priceLevel	= detailRow["PRICE_LEVEL_ID"].ToString();
				}

				if (salepricediscount== null)
				{
					salepricediscount = new SalePriceDiscount(base.GARRERIAMain, IssueReceive.ISSUE, true);
				}
				
				decimal unitPrice = salepricediscount.GetSalePrice(this.GetDm("DM_ORGANIZATION"), prDetailID, row["ITEM_ID"].ToString(), row["UNIT_ID"].ToString(), priceLevel, base.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString().Trim(), tranDate);
				
				// A price of 0 counts as no price found, and the line keeps its current price.
				if (unitPrice!=0)
				{
					// Both price columns receive the looked-up value, and the cascade starts from
					// the column native to the order's currency. For a foreign order, SetHomeValue
					// then rebuilds UNIT_PRICE from UNIT_PRICE_ORIG at the exchange rate.
					row["UNIT_PRICE"]	 = unitPrice;
					row["UNIT_PRICE_ORIG"] = unitPrice;
					if (sbo.GetValue("CURRENCY_ID").ToString()==GARRERIAMain.MainCurrency)
					{
						this.ColumnValueChanged(row, "UNIT_PRICE");
					}
					else
					{
						this.ColumnValueChanged(row,"UNIT_PRICE_ORIG");
					}
				}
			}
		}

		public void GetDiscountRate(DataRow row)
		{
			// Passes partner, item, currency and date from the header and the line to
			// GetSaleDiscount, creating the shared helper on first use.
			if (sbo.IsValidRow(0) )
			{
				DateTime	tranDate		= (DateTime) base.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
				decimal		exchangeRate	= (decimal)base.ObjectList[0].DataTable.Rows[0]["EXCHANGE_RATE"];
				string		prDetailID		= base.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString().Trim();
				
				if (salepricediscount== null)
				{
					salepricediscount = new SalePriceDiscount(base.GARRERIAMain, IssueReceive.ISSUE, true);
				}
				
				salepricediscount.GetSaleDiscount(prDetailID, row["ITEM_ID"].ToString(),  base.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString().Trim(), tranDate);
			}
		}
	
		protected override void InsertDefaultConfigs()
		{
			// Registers four config keys with their types and defaults. PAYMENT_TERM_ID_ON_HEADER
			// starts off, so lines keep their own payment terms, and the two type lists start
			// empty, so the partner and item queries carry no type filter.
			base.InsertConfigValue("TRAN_NO_BY_ORGANIZATION", "BOOLEAN", true);

			base.InsertConfigValue("PAYMENT_TERM_ID_ON_HEADER", "BOOLEAN", false);

			base.InsertConfigValue("PR_DETAIL_TYPE_ID_LIST", "STRING", string.Empty);

			base.InsertConfigValue("ITEM_TYPE_ID_LIST", "STRING", string.Empty);
		}

		public void GetDiscountRate()
		{
			// Asks for a discount for each detail row accepted by sbo_detail.IsValidRow.
			foreach (DataRow itemRow in sbo_detail.DataTable.Rows)
			{
				if (sbo_detail.IsValidRow(itemRow) )
				{
					GetDiscountRate(itemRow);
				}
			}
		}
	}
}
