/*
 * Holds laundry line items in the HT_LAUNDARY_DETAIL table, each with quantity, prices, discount,
 * VAT and totals, plus matching _ORIG columns. The first constructor loads existing data, the
 * isempty constructor can skip loading, and the DataSet constructor attaches to a DataSet the
 * caller supplies. Every constructor then builds the field list. AddNew gives each new line a
 * quantity of 1 and today's exchange rate for the main currency. CheckBusinessRules requires every
 * added or modified line to reference an item found in the DM_ITEM table of the same DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;


namespace GARRERIA.HotelBusiness.Hotel
{
    [Serializable]
    public class Ht_Laundary_Detail : ObjectBase
    {
        public Ht_Laundary_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, "HT_LAUNDARY_DETAIL")
        {
            // This overload always loads data before building the field list. Use the isempty
            // overload to avoid loading.
            LoadData();
            LoadFields();
        }

        public Ht_Laundary_Detail(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HT_LAUNDARY_DETAIL")
        {
            // When isempty is true nothing is loaded, and the object only gets its field list.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// No LoadData here: the rows come from the caller's DataSet. That DataSet must also
        /// contain DM_ITEM for CheckBusinessRules to work.
        /// </summary>
        public Ht_Laundary_Detail(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "HT_LAUNDARY_DETAIL", true)
        {
            LoadFields();
        }
        
        public override void LoadFields()
        {
            // The list is rebuilt on each call. PR_KEY is the only field passed true in the last
            // argument.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", DbType.Guid, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LIST_ORDER", DbType.Int32, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_ID", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String, false));
            // QUANTITY uses DbType.Currency, a decimal type, so it can hold fractional quantities.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE", DbType.Currency, false));
            // Each money column has an _ORIG counterpart. Nothing in this class computes one from
            // the other or applies EXCHANGE_RATE to them.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE_ORIG", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_RATE", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_ID", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_RATE", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCHANGE_RATE", DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_ID", DbType.String, false));
        }

        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();

            // The rate is taken for the main currency on today's date. It does not read the header
            // row's CURRENCY_ID or EXCHANGE_RATE.
            dr["EXCHANGE_RATE"] = Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, GARRERIAMain.MainCurrency, DateTime.Today);
            // Every new line starts at quantity 1. The price, amount and tax columns are left as
            // the base created them.
            dr["QUANTITY"] = 1;

            // EndEdit commits the defaults written above to the row.
            dr.EndEdit();
            return dr;
        }

        public override void CheckBusinessRules()
        {          
            base.CheckBusinessRules();

            // Only Added and Modified rows are checked; Unchanged and Deleted rows are skipped.
            foreach (DataRow dr in DataTable.Rows)
            {
                if ((dr.RowState == DataRowState.Added) || (dr.RowState == DataRowState.Modified))
                {
                    // Rows.Find searches by DM_ITEM's primary key. The first line with an unknown
                    // item throws, reported against ITEM_ID, and later rows are not checked.
                    if (DataSet.Tables["DM_ITEM"].Rows.Find(dr["ITEM_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_RATE_ITEM_ID", this.TableName, "ITEM_ID", 0);
                    
                }
            }
        }

    }
}
