/*
 * Holds the price rows of a sale base price list. Each row gives the UNIT_PRICE_ORIG of one item
 * and unit at one price level, PR_DETAIL and currency, and is tied to the header by FR_KEY. Rows
 * are loaded by the header's key and joined with item and PR_DETAIL names. An empty load gives the
 * same columns with blank names and makes sure DM_PRICE_LEVEL is present. Before saving, each
 * row's PR_DETAIL, level, currency and item are checked, and new rows are marked active.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Sale
{
    public class Sale_Base_Price_Detail : ObjectBase
    {
        private Dm_Account dm_account;
        public Dm_Currency dm_currency;
        public Sale_Base_Price_Detail(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "sale_base_price_detail", true)
        {
            LoadFields();
        }
      
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LIST_ORDER", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRICE_LEVEL_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CURRENCY_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE_ORIG", DbType.Currency, false));

            // ITEM_NAME and PR_DETAIL_NAME are read through joins, not from the detail table; they
            // are the two names put in ExcludedFieldList below.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DETAIL_ACTIVE", DbType.Boolean, false));

            this.ExcludedFieldList = "ITEM_NAME,PR_DETAIL_NAME";

        }
     
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            int index = 0;
            // index skips deleted rows, so it matches the row's visible position. Checks run in
            // the order PR_DETAIL, price level, currency, item, and the first failure throws.
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // A blank PR_DETAIL_ID passes; a filled one must exist in DM_PR_DETAIL in the
                    // database.
                    if ((dr["PR_DETAIL_ID"].ToString().Trim() != string.Empty) && !(this.GARRERIAMain.TableManager.IsValidID(null,"DM_PR_DETAIL","1=1", dr["PR_DETAIL_ID"].ToString())))
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_ID", this.TableName, "PR_DETAIL_ID", index);
                    }

                    // Rows.Find needs a primary key on DM_PRICE_LEVEL, DM_CURRENCY and DM_ITEM. A
                    // level, currency or item missing from those loaded lookups, such as an
                    // inactive one, fails here.
                    if (DataSet.Tables["DM_PRICE_LEVEL"].Rows.Find(dr["PRICE_LEVEL_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_PRICE_LEVEL_ID", this.TableName, "PRICE_LEVEL_ID", index);
                    }
                    if (DataSet.Tables["DM_CURRENCY"].Rows.Find(dr["CURRENCY_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_CURRENCY_ID", this.TableName, "CURRENCY_ID", index);
                    }
                    if (DataSet.Tables["DM_ITEM"].Rows.Find(dr["ITEM_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_ID", this.TableName, "ITEM_ID", index);
                    }

                    index += 1;
                }
            }
        }


        public void SetAllRow(string fieldname, object fieldvalue)
        {
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    dr[fieldname] = fieldvalue;
                    dr.EndEdit();
                }
            }
        }
        /// <summary>
        /// Unlike SetAllRow, this touches only rows that IsValidRow accepts.
        /// </summary>
        public void CopyAllRow(string fieldsource, string fielddes)
        {
            foreach (DataRow dr in DataTable.Rows)
            {
                if (this.IsValidRow(dr))
                {
                    dr[fielddes] = dr[fieldsource];
                    dr.EndEdit();
                }
            }
        }

        #region Update, Loading and OverRide Function
        public override void LoadDataByFrkey(object fr_key)
        {
            // The LEFT JOINs keep a price row even when its item or PR_DETAIL has no lookup row,
            // leaving that name null. fr_key is passed as a parameter, and ordering by item then
            // PR_DETAIL keeps each item's rows together.
            string sql = "select " + this.TableNameOrig + ".*,DM_ITEM.ITEM_NAME,DM_PR_DETAIL.PR_DETAIL_NAME from SALE_BASE_PRICE_DETAIL LEFT JOIN DM_ITEM ON SALE_BASE_PRICE_DETAIL.ITEM_ID=DM_ITEM.ITEM_ID LEFT JOIN DM_PR_DETAIL ON SALE_BASE_PRICE_DETAIL.PR_DETAIL_ID=DM_PR_DETAIL.PR_DETAIL_ID where fr_key= " + this.GARRERIAMain.BuildParameterName("fr_key");
            sql += " order by SALE_BASE_PRICE_DETAIL.ITEM_ID,SALE_BASE_PRICE_DETAIL.PR_DETAIL_ID";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", this.IdFieldType, fr_key);
            this.LoadDataByCommand(cmd);
        }
        public override void LoadEmptyData()
        {
            // WHERE 1=0 returns no rows, giving only the columns; the two blank name columns stand
            // where LoadDataByFrkey puts the joined names.
            string sql2 = "select SALE_BASE_PRICE_DETAIL.*,'' as ITEM_NAME, '' as PR_DETAIL_NAME from SALE_BASE_PRICE_DETAIL WHERE 1=0";
            LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(sql2));

            // DM_PRICE_LEVEL is loaded here if absent, since CheckBusinessRules looks price levels
            // up in it.
            if (DataSet.Tables.IndexOf("DM_PRICE_LEVEL") < 0)
            {
                //Load table
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRICE_LEVEL", "PRICE_LEVEL_ID,PRICE_LEVEL_NAME", "ACTIVE=1");
            }
        }

        #endregion
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            // New rows are active, whether appended here or inserted through InsertRecord.
            dr["DETAIL_ACTIVE"] = 1;
            return dr;
        }
       
        public override DataRow InsertRecord(int pos)
        {
            DataRow dr = base.InsertRecord(pos);
            dr["DETAIL_ACTIVE"] = 1;           
            return dr; 
        }
    }
}
