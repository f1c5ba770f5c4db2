/*
 * Wraps the Pos_Sale_Invoice table as an ObjectBase business object whose line rows carry
 * quantities, prices, discount, VAT and amounts. LoadFields registers the typed column list, and
 * every load query selects all table columns plus a copy of QUANTITY aliased as QUANTITY_ORIG.
 * QuantityChanged treats QUANTITY_ORIG as the quantity the row's amounts were last valid for. When
 * QUANTITY is edited, it rescales the six amount, discount and VAT columns by the new-to-old ratio
 * and then moves the baseline forward.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System.Data.Common;

namespace GARRERIA.POSBusiness.Sale
{
    [Serializable]
    public class Pos_Sale_Invoice : ObjectBase
    {

        #region Constructor

        /// <summary>
        /// The base constructor is given the table name first, so TableName is already set when
        /// LoadFields builds the field list from it.
        /// </summary>
        public Pos_Sale_Invoice(GARRERIAMain esoftmain, DataSet ds)
            : base(esoftmain, ds, "Pos_Sale_Invoice", true)
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // A fresh list is created on every call, so calling LoadFields again replaces the
            // fields rather than adding duplicates.
            this.FieldCollection = new List<FieldInfo>();
            // PR_KEY is the only field here registered with the last argument set to true.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY_ISSUE", DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_DATE", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_NO", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_ID", DbType.String, false));
            // QUANTITY and most money columns are registered as Currency, while UNIT_PRICE_ORIG
            // uses Decimal.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE_ORIG", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_RATE", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_AMOUNT_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_RATE", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_AMOUNT_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_AMOUNT", DbType.Currency, false));
            // QUANTITY_ORIG is filled by the alias in the select statements below rather than read
            // as its own table column, and it is named here as the excluded field.
            this.ExcludedFieldList = "QUANTITY_ORIG";
        }

        public override void LoadData()
        {
            // Every loaded row starts with QUANTITY_ORIG equal to QUANTITY, which gives
            // QuantityChanged its starting baseline.
            string strSql = "select " + TableNameOrig + ".*,QUANTITY AS QUANTITY_ORIG  from " + TableNameOrig;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            LoadDataByCommand(cmd);
        }

        public override void LoadEmptyData()
        {
            // The where 1=0 condition returns no rows but keeps the same column schema, including
            // QUANTITY_ORIG, so rows added later have that column.
            string strSql = "select " + TableNameOrig + ".*,QUANTITY AS QUANTITY_ORIG  from " + TableNameOrig + " where 1=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            LoadDataByCommand(cmd);
        }

        public override void LoadDataByID(object idvalue)
        {
            // Only the id value travels as a parameter; the table name and id column name are
            // joined into the SQL text.
            string strSql = "select " + TableNameOrig + ".*,QUANTITY AS QUANTITY_ORIG  from " + TableNameOrig + " where " + this.IdField + "=" + GARRERIAMain.BuildParameterName(this.IdField);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);
            LoadDataByCommand(cmd);
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            // Loads every line belonging to one parent key.
            string strSql = "select " + TableNameOrig + ".*,QUANTITY AS QUANTITY_ORIG  from " + TableNameOrig +
            " where fr_key=" + GARRERIAMain.BuildParameterName("fr_key");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", DbType.Guid, fr_key);
            LoadDataByCommand(cmd);
        }



        #endregion

        #region Chong phuc vu
        /// <summary>
        /// Scales the row's amounts proportionally to the quantity change. For example,
        /// QUANTITY_ORIG 2, QUANTITY 3 and AMOUNT 100 give 100 * 3 / 2 = 150, rounded to
        /// DECIMAL_AMOUNT places. Unit prices and rates are left unchanged.
        /// </summary>
        public void QuantityChanged(DataRow row)
        {
            // Columns in local currency round to DECIMAL_AMOUNT places, and the _ORIG columns
            // round to DECIMAL_AMOUNT_ORIG places.
            int DECIMAL_AMOUNT = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int DECIMAL_AMOUNT_ORIG = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            // Nothing happens when the quantity is unchanged or the baseline is zero. With a zero
            // baseline, QUANTITY_ORIG also stays 0, so later edits are skipped too until the row
            // is reloaded.
            if ((decimal)row["QUANTITY"] != (decimal)row["QUANTITY_ORIG"])
                if ((decimal)row["QUANTITY_ORIG"] != 0)
                {
                    // Multiplying before dividing keeps decimal precision until the single
                    // rounding step.
                    row["AMOUNT"] = Functions.Round(((decimal)row["AMOUNT"] * (decimal)row["QUANTITY"]) / (decimal)row["QUANTITY_ORIG"], DECIMAL_AMOUNT);
                    row["DISCOUNT_AMOUNT"] = Functions.Round(((decimal)row["DISCOUNT_AMOUNT"] * (decimal)row["QUANTITY"]) / (decimal)row["QUANTITY_ORIG"], DECIMAL_AMOUNT);
                    row["VAT_TAX_AMOUNT"] = Functions.Round(((decimal)row["VAT_TAX_AMOUNT"] * (decimal)row["QUANTITY"]) / (decimal)row["QUANTITY_ORIG"], DECIMAL_AMOUNT);
                    row["AMOUNT_ORIG"] = Functions.Round(((decimal)row["AMOUNT_ORIG"] * (decimal)row["QUANTITY"]) / (decimal)row["QUANTITY_ORIG"], DECIMAL_AMOUNT_ORIG);
                    row["DISCOUNT_AMOUNT_ORIG"] = Functions.Round(((decimal)row["DISCOUNT_AMOUNT_ORIG"] * (decimal)row["QUANTITY"]) / (decimal)row["QUANTITY_ORIG"], DECIMAL_AMOUNT_ORIG);
                    row["VAT_TAX_AMOUNT_ORIG"] = Functions.Round(((decimal)row["VAT_TAX_AMOUNT_ORIG"] * (decimal)row["QUANTITY"]) / (decimal)row["QUANTITY_ORIG"], DECIMAL_AMOUNT_ORIG);
                    // The baseline must be updated only after all six columns are scaled, because
                    // each of them divides by the old value.
                    row["QUANTITY_ORIG"] = row["QUANTITY"];
                    // Commits the edits made to the row.
                    row.EndEdit();
                }
        }

        #endregion
    }
}
