/*
 * Holds the cross grid of a sale base price list: one row per item, unit, PR_DETAIL and currency,
 * with a decimal column UNIT_PRICE_ORIG_<level id> for each row of DM_PRICE_LEVEL. Its table takes
 * the SALE_BASE_PRICE_DETAIL columns from a query that returns no rows, and adds blank name
 * columns and the per-level columns. Its update and load-by-key overrides have empty bodies. What
 * it holds is filled from the price details and written back into them by the manager.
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
    public class Sale_Base_Price_Cross : ObjectBase
    {
        public Sale_Base_Price_Cross(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Sale_Base_Price_Cross", true)
        {
            LoadFields();
        }
      
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LIST_ORDER", DbType.Int32, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_ID", DbType.String, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_NAME", DbType.String, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CURRENCY_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRICE_LEVEL_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE_ORIG", DbType.Currency, false));

            // Adds one field per price level, named like the columns that LoadEmptyData adds, so
            // both must be built from the same DM_PRICE_LEVEL rows; with levels L1 and L2, this
            // adds UNIT_PRICE_ORIG_L1 and UNIT_PRICE_ORIG_L2.
            foreach (DataRow dr in DataSet.Tables["DM_PRICE_LEVEL"].Rows)
            {
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE_ORIG_" + dr["PRICE_LEVEL_ID"].ToString(), DbType.Currency, false));
            }
        }
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // index counts only rows that are not deleted, so it is the row's position as seen in
            // the grid. With a deleted first row and a bad second one, the error reports index 0.
            // The first failing check throws.
            int index = 0;
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Rows.Find looks up the primary key of the lookup table, so DM_CURRENCY and
                    // DM_ITEM need a key set when they are loaded.
                    if (DataSet.Tables["DM_CURRENCY"].Rows.Find(dr["CURRENCY_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_CURRENCY_ID", this.TableName, "CURRENCY_ID", index);
                    }
                    if (DataSet.Tables["DM_ITEM"].Rows.Find(dr["ITEM_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_ID", this.TableName, "ITEM_ID", index);
                    }
                    // A blank PR_DETAIL_ID is allowed; a filled one is checked against the
                    // database, not the local DM_PR_DETAIL table.
                    if ((dr["PR_DETAIL_ID"].ToString().Trim() != string.Empty) && !(this.GARRERIAMain.TableManager.IsValidID(null, "DM_PR_DETAIL", "1=1", dr["PR_DETAIL_ID"].ToString())))
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_ID", this.TableName, "PR_DETAIL_ID", index);
                    }


                    index += 1;
                }
            }
        }
     
        /// <summary>
        /// Sets one field on every row that is not deleted.
        /// </summary>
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
        /// Copies one column into another for each row that IsValidRow accepts, which may be a
        /// narrower set than SetAllRow's.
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
        public override void UpdateData(DbTransaction tran)
        {
        }
        public override void UpdateData(DataSet ds, DbTransaction tran)
        {

        }

        public override void UpdateData()
        {

        }
        public override void LoadDataByFrkey(object fr_key)
        {
           
        }
        public override void LoadEmptyData()
        {
            // WHERE 1=0 returns no rows, so only the SALE_BASE_PRICE_DETAIL columns and the two
            // blank name columns come back.
            string sql2 = "select SALE_BASE_PRICE_DETAIL.*,'' as ITEM_NAME, '' as PR_DETAIL_NAME from SALE_BASE_PRICE_DETAIL WHERE 1=0";
            LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(sql2));

            if (DataSet.Tables.IndexOf("DM_PRICE_LEVEL") < 0)
            {
                //Load table
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRICE_LEVEL", "PRICE_LEVEL_ID,PRICE_LEVEL_NAME", "ACTIVE=1");
            }
            // Each level column defaults to 0, so new rows hold a decimal that SyncBackData can
            // cast and compare with zero.
            foreach (DataRow dr in DataSet.Tables["DM_PRICE_LEVEL"].Rows)
            {
                DataColumn calcColumn = new DataColumn("UNIT_PRICE_ORIG_" + dr["PRICE_LEVEL_ID"].ToString(), Type.GetType("System.Decimal"));
                calcColumn.DefaultValue = 0;
                this.DataTable.Columns.Add(calcColumn);  
            }
           
           
        }
                   
        #endregion

        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            // New grid rows start in the main currency.
            dr["CURRENCY_ID"] = this.GARRERIAMain.MainCurrency;
            return dr;
        }
    }

}
