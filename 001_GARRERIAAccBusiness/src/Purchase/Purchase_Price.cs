/*
 * Keeps purchase unit prices per item, optionally narrowed by price-detail class, price detail,
 * organization and currency, each with a validity date, hour and minute. Rows load from
 * PURCHASE_PRICE joined to DM_ITEM to get the item name and class. The
 * PURCHASE_PRICE_BY_ORGANIZATION setting decides whether organization filtering is used.
 * FillWithItem seeds blank price rows for items that lack one, takes its currency and organization
 * defaults from AddNew, and then saves. GetPurchasePrice finds a price for a transaction line by
 * trying the most specific match first and falling back to less specific rows, each time taking
 * the newest row already in effect.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using System.Collections.Generic;

namespace GARRERIA.AccBusiness.Purchase
{
	public class Purchase_Price : ObjectBase
	{
		#region ClassConstructor

		/// <summary>
		/// IsOrganizationFilter must be set before LoadData, because LoadData picks its query from
		/// it; passing "1" as fill also seeds and saves missing price rows after loading.
		/// </summary>
		public Purchase_Price(GARRERIAMain ftsmain,string fill) : base(ftsmain,"purchase_price")
		{
            if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("PURCHASE_PRICE_BY_ORGANIZATION")))
            {
                IsOrganizationFilter = true;
            }

			LoadData();
			LoadFields();
			
			if (fill=="1")
				FillWithItem();
		}

		/// <summary>
		/// Does not read PURCHASE_PRICE_BY_ORGANIZATION, so LoadData here runs with whatever
		/// IsOrganizationFilter the base leaves; pass true to set up fields only, with no rows.
		/// </summary>
		public Purchase_Price(GARRERIAMain ftsmain,bool isempty) : base(ftsmain,"purchase_price")
		{
			if (!isempty)
				LoadData();
			LoadFields();
		}

		/// <summary>
		/// Wraps a DataSet the caller already holds, so no query runs; only the filter flag and the
		/// field list are set up.
		/// </summary>
		public Purchase_Price(GARRERIAMain ftsmain,DataSet ds) : base(ftsmain,ds,"purchase_price")
        {
            if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("PURCHASE_PRICE_BY_ORGANIZATION")))
            {
                IsOrganizationFilter = true;
            }
            LoadFields();
		}
		#endregion

		#region OverridedMethods

		public override void LoadFields()
		{
            FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PR_KEY",DbType.Guid,true));			

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PR_DETAIL_CLASS_ID",DbType.String,false));	
									
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"PR_DETAIL_ID",DbType.String,false));	

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ITEM_ID",DbType.String,false));	

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ITEM_NAME",DbType.String,false));	

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ITEM_CLASS_ID",DbType.String,false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALID_DATE", DbType.Date, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALID_HOUR", DbType.Int32, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALID_MINUTE", DbType.Int32, false));	

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"CURRENCY_ID",DbType.String,false));	

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"UNIT_PRICE_ORIG",DbType.Decimal,false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
			
			// ITEM_CLASS_ID and ITEM_NAME are not PURCHASE_PRICE columns; they come from the
			// DM_ITEM join in LoadData and are listed here as excluded.
			this.ExcludedFieldList="ITEM_CLASS_ID,ITEM_NAME";
        }

        /// <summary>
        /// Each lookup table is loaded only if the DataSet lacks it, so a DataSet shared with
        /// another object keeps the copy already there.
        /// </summary>
        public override void LoadOtherDm()
        {
            //Load other master tables 
            if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,ITEM_CLASS_ID", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL_CLASS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL_CLASS", "PR_DETAIL_CLASS_ID,PR_DETAIL_CLASS_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                // The 0=1 filter matches no row, so DM_PR_DETAIL starts with its columns but no
                // data.
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "0=1");
            }
            if (DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_ITEM_CLASS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM_CLASS", "ITEM_CLASS_ID,ITEM_CLASS_NAME", "ACTIVE=1");
            }
        }

        /// <summary>
        /// Reloads the lookup tables whether or not they exist, unlike LoadOtherDm, and leaves
        /// DM_PR_DETAIL as it is.
        /// </summary>
        public override void RefreshDm()
        {
            //Load data after update
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,ITEM_CLASS_ID", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM_CLASS", "ITEM_CLASS_ID,ITEM_CLASS_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL_CLASS", "PR_DETAIL_CLASS_ID,PR_DETAIL_CLASS_NAME", "ACTIVE=1");
        }

        /// <summary>
        /// Seeds nothing when UNIT_PRICE_BY_PR_DETAIL is on, but UpdateData is still called to save
        /// any pending rows.
        /// </summary>
        public void FillWithItem()
        {
            DataRow r;
            if (!Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("UNIT_PRICE_BY_PR_DETAIL")))
            {
                if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("UNIT_PRICE_BY_CLASS")))
                {
                    // Cross joins every active price-detail class with every active item and keeps
                    // only the pairs that have no price row yet; for example, 3 classes and 4
                    // items give 12 pairs, and if 2 are already priced, 10 rows are added.
                    var cmd = GARRERIAMain.DbMain.GetSqlStringCommand("select DM_PR_DETAIL_CLASS.PR_DETAIL_CLASS_ID,DM_ITEM.ITEM_ID,DM_ITEM.ITEM_NAME,DM_ITEM.ITEM_CLASS_ID,DM_ITEM.ITEM_NAME from DM_PR_DETAIL_CLASS,DM_ITEM WHERE DM_PR_DETAIL_CLASS.ACTIVE=1 AND DM_ITEM.ACTIVE=1 AND NOT EXISTS(SELECT 'TRUE' FROM PURCHASE_PRICE WHERE PURCHASE_PRICE.ITEM_ID=DM_ITEM.ITEM_ID AND PURCHASE_PRICE.PR_DETAIL_CLASS_ID=DM_PR_DETAIL_CLASS.PR_DETAIL_CLASS_ID)");
                    var dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "DM_ITEM");
                    foreach (DataRow sr in dt.Rows)
                    {
                        r = AddNew();
                        r["item_id"] = sr["item_id"];
                        r["ITEM_CLASS_id"] = sr["ITEM_CLASS_id"];
                        r["ITEM_NAME"] = sr["ITEM_NAME"];
                        r["PR_DETAIL_CLASS_id"] = sr["PR_DETAIL_CLASS_id"];
                        r["currency_id"] = GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY");
                    }
                }
                else
                {
                    // Without class pricing, an item counts as priced only when it has a row with
                    // an empty PR_DETAIL_CLASS_ID, so class-specific rows do not stop it from
                    // being seeded.
                    var cmd = GARRERIAMain.DbMain.GetSqlStringCommand("select * from DM_ITEM WHERE ACTIVE=1 AND NOT EXISTS(SELECT 'TRUE' FROM PURCHASE_PRICE WHERE PURCHASE_PRICE.ITEM_ID=DM_ITEM.ITEM_ID AND PURCHASE_PRICE.PR_DETAIL_CLASS_ID='')");
                    var dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "DM_ITEM");
                    foreach (DataRow sr in dt.Rows)
                    {
                        r = AddNew();
                        r["item_id"] = sr["item_id"];
                        r["ITEM_CLASS_id"] = sr["ITEM_CLASS_id"];
                        r["ITEM_NAME"] = sr["ITEM_NAME"];
                        r["currency_id"] = GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY");
                    }
                }
            } 
                
            UpdateData();
        }

        /// <summary>
        /// Sets the main currency, plus the user's organization when prices are per organization or
        /// an empty string otherwise. That empty string is what GetPurchasePrice matches when the
        /// setting is off. EndEdit commits these defaults on the new row.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow r;
            r = base.AddNew();
            r["currency_id"]=GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY");            
            if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("PURCHASE_PRICE_BY_ORGANIZATION")))
            {
                r["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
            }
            else
            {
                r["ORGANIZATION_ID"] = string.Empty;
            }
            r.EndEdit();
            return r;
        }

        /// <summary>
        /// Tries three filters in turn, all limited to the organization, the currency, the item and
        /// a VALID_DATE on or before date, each sorted newest first so the latest price already in
        /// effect wins. The first looks for the exact pr_detailid, whatever its class. The second
        /// looks for the class with an empty detail, and the third for empty class and detail.
        /// Returns 0 if none match. For example, rows valid from day 10 and day 20 with a query on
        /// day 15 give the day-10 price.
        /// </summary>
        public decimal GetPurchasePrice(string pr_detailclassid, string pr_detailid, string itemid, string currencyid, DateTime date)
        {
            string organizationid = string.Empty;
            // When prices are not per organization, the search matches rows whose ORGANIZATION_ID
            // is the empty string, as AddNew writes them.
            if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("PURCHASE_PRICE_BY_ORGANIZATION")))
            {
                organizationid = GARRERIAMain.UserInfo.OrganizationID;
            }

            //B3: Tim kiem theo muc + san pham + renbevan te
            DataView dv = new DataView(this.DataTable, "organization_id='" + organizationid + "' and currency_id='" + currencyid + "' and pr_detail_id='" + pr_detailid + "' and item_id='"+itemid+"' and valid_date <=" + Functions.ParseDateFilter(date), "valid_date desc", DataViewRowState.CurrentRows);
            // The DataView reads rows already in DataTable, not the database; CurrentRows skips
            // deleted rows and includes unsaved additions and edits.
            if (dv.Count > 0)
            {
                return (decimal)dv[0]["UNIT_PRICE_ORIG"];
            }

            //B2: Tim kiem theo loai + san pham+renbevan te
            dv = new DataView(this.DataTable, "organization_id='" + organizationid + "' and currency_id='" + currencyid + "' and pr_detail_class_id='" + pr_detailclassid + "' and pr_detail_id='' and item_id='" + itemid + "' and valid_date <=" + Functions.ParseDateFilter(date), "valid_date desc", DataViewRowState.CurrentRows);
            if (dv.Count > 0)
            {
                return (decimal)dv[0]["UNIT_PRICE_ORIG"];
            }
            //B1: Tim kiem theo san pham+renbevan te
            dv = new DataView(this.DataTable, "organization_id='" + organizationid + "' and currency_id='" + currencyid + "' and pr_detail_class_id='' and pr_detail_id='' and item_id='" + itemid + "' and valid_date <=" + Functions.ParseDateFilter(date), "valid_date desc", DataViewRowState.CurrentRows);
            if (dv.Count > 0)
            {
                return (decimal)dv[0]["UNIT_PRICE_ORIG"];
            }
            return 0;
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.PURCHASE_PRICE;
        }

        #endregion
        #region LoadDataMethods

        public override void LoadData()
        {
            //Load du lieu tu db vao dataset

            string sql;
            if (IsOrganizationFilter)
            {
                // The organization condition names ORGANIZATION_ID unqualified, so it is qualified
                // to PURCHASE_PRICE for the joined query; the LEFT JOIN keeps price rows whose
                // item is missing from DM_ITEM, with null name and class.
                sql = "select PURCHASE_PRICE.*,DM_ITEM.ITEM_CLASS_ID,DM_ITEM.ITEM_NAME FROM PURCHASE_PRICE LEFT JOIN DM_ITEM ON PURCHASE_PRICE.ITEM_ID=DM_ITEM.ITEM_ID WHERE " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "PURCHASE_PRICE.ORGANIZATION_ID") + " order by PURCHASE_PRICE.ITEM_ID,PURCHASE_PRICE.PR_DETAIL_CLASS_ID";
                LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            }
            else
            {
                sql = "select PURCHASE_PRICE.*,DM_ITEM.ITEM_CLASS_ID,DM_ITEM.ITEM_NAME FROM PURCHASE_PRICE LEFT JOIN DM_ITEM ON PURCHASE_PRICE.ITEM_ID=DM_ITEM.ITEM_ID " + " order by PURCHASE_PRICE.ITEM_ID,PURCHASE_PRICE.PR_DETAIL_CLASS_ID";
                LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            }
            
        }
        public override void LoadEmptyData()
        {
            string sql;
            // WHERE 1=0 returns the joined columns with no rows, giving an empty table ready for
            // new entries.
            sql = "select PURCHASE_PRICE.*,DM_ITEM.ITEM_CLASS_ID,DM_ITEM.ITEM_NAME FROM PURCHASE_PRICE LEFT JOIN DM_ITEM ON PURCHASE_PRICE.ITEM_ID=DM_ITEM.ITEM_ID WHERE 1=0" + " order by PURCHASE_PRICE.ITEM_ID,PURCHASE_PRICE.PR_DETAIL_CLASS_ID";
            LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
        }
        #endregion
	}
}
