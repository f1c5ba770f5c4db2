/*
 * Two data-object classes built on ObjectBase each load one table into a DataSet through SQL
 * select commands. Each constructor calls LoadFields to register the class's columns, and each
 * Load method builds a select over TableNameOrig and passes it to LoadDataByCommand.
 * Sale_Adjust_Info rows are linked to a parent key held in mPr_key, and the class also loads an
 * active payment-method lookup table. Sale_Invoice adds a QUANTITY_ORIG column to each of its
 * selects, so that QuantityChanged can rescale a row's amounts in proportion when its quantity is
 * edited.
 */
using System.Data.Common;
using System;
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.AccBusiness.Sale
{
    #region Sale_Adjust_Info Class
    /// <summary>
    /// Works on the "Sale_Adjust_Info" table. mPr_key must be assigned before AddNew is called,
    /// because AddNew copies it into FR_KEY of each new row.
    /// </summary>
    [System.Serializable]
    public class Sale_Adjust_Info : ObjectBase
    {
        /// <summary>
        /// Phiếu bán
        /// </summary>
        public Guid mPr_key;
        /// <summary>
        /// Set only by the three-argument constructor; the other two constructors leave it null.
        /// </summary>
        private ManagerBase mSaleManager;

        #region Constructors
        /// <summary>
        /// Uses an existing DataSet, passing the table name and true to the base constructor.
        /// LoadFields runs only after the base constructor has finished.
        /// </summary>
        public Sale_Adjust_Info(GARRERIAMain mGARRERIAMain, DataSet ds)
            : base(mGARRERIAMain, ds, "Sale_Adjust_Info", true)
        {
            LoadFields();
        }
        /// <summary>
        /// Uses the base overload that takes no DataSet.
        /// </summary>
        public Sale_Adjust_Info(GARRERIAMain mGARRERIAMain)
            : base(mGARRERIAMain, "Sale_Adjust_Info")
        {
            LoadFields();
        }
        public Sale_Adjust_Info(GARRERIAMain mGARRERIAMain, DataSet ds, ManagerBase saleManager)
            : base(mGARRERIAMain, ds, "Sale_Adjust_Info", true)
        {
            mSaleManager = saleManager;
            LoadFields();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Rebuilds FieldCollection from scratch on every call. PR_KEY is the only column
        /// registered with the last argument set to true.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));	// PR_KEY
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));	// FR_KEY
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_NAME", DbType.String, false));	// PR_DETAIL_NAME
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESS", DbType.String, false));	// ADDRESS
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_METHOD_ID", DbType.String, false));	// PAYMENT_METHOD_ID
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTACT_PERSON", DbType.String, false));	// CONTACT_PERSON
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));	// COMMENTS
        }
        public override void LoadData()
        {
            // No WHERE clause, so every row of the table is loaded.
            string sqlCommand = "select " + TableNameOrig + ".*  from " + TableNameOrig;

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            LoadDataByCommand(dbCommand);
        }
        public override void LoadEmptyData()
        {
            // "1=0" matches no rows, but the query still returns the column schema, so the table
            // gets its columns with no data.
            string sqlCommand = "select " + TableNameOrig + ".*  from " + TableNameOrig
            + " where 1=0";

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            LoadDataByCommand(dbCommand);
        }
        public override void LoadDataByID(object idvalue)
        {
            // The id is passed as a named parameter typed by IdFieldType instead of being
            // concatenated into the SQL text.
            string sqlCommand = "select " + TableNameOrig + ".*  from " + TableNameOrig + " where " + IdField + "=" + GARRERIAMain.BuildParameterName(IdField);

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, IdField, IdFieldType, idvalue);
            LoadDataByCommand(dbCommand);
        }
        public override void LoadDataByFrkey(object fr_key)
        {
            // The parent key is bound as DbType.Guid, so fr_key must be a Guid value.
            string sqlCommand = "select " + TableNameOrig + ".*  from " + TableNameOrig + " where fr_key=" + GARRERIAMain.BuildParameterName("fr_key");

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "fr_key", DbType.Guid, fr_key);
            LoadDataByCommand(dbCommand);
        }
        public override void LoadOtherDm()
        {
            // The lookup is loaded only when the DataSet does not already hold DM_PAYMENT_METHOD,
            // so repeated calls do not reload it. Only the id and name columns are loaded, and
            // only rows where ACTIVE=1.
            if (DataSet.Tables.IndexOf("DM_PAYMENT_METHOD") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PAYMENT_METHOD", "PAYMENT_METHOD_ID,PAYMENT_METHOD_NAME", "ACTIVE=1");
        }
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this reloads the payment-method table on every call, using the
            // same ACTIVE=1 filter.
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_PAYMENT_METHOD", "ACTIVE=1");
        }
        public override DataRow AddNew()
        {
            // The base method creates the row. FR_KEY is then set to mPr_key to tie the row to its
            // parent, and EndEdit commits the change.
            DataRow newRow = base.AddNew();
            newRow["FR_KEY"] = mPr_key;
            newRow.EndEdit();
            return newRow;
        }
        #endregion Methods

    }
    #endregion

    #region Sale_Invoice Class
    /// <summary>
    /// Works on the "Sale_Invoice" table and keeps a QUANTITY_ORIG column beside QUANTITY so that
    /// amount columns can be rescaled.
    /// </summary>
    [System.Serializable]
    public class Sale_Invoice : ObjectBase
    {

        #region Constructors
        /// <summary>
        /// Same pattern as Sale_Adjust_Info: base setup first, then LoadFields.
        /// </summary>
        public Sale_Invoice(GARRERIAMain esoftmain, DataSet ds)
            : base(esoftmain, ds, "Sale_Invoice", true)
        {
            LoadFields();
        }
        #endregion

        #region Methods
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));	// PR_KEY
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));	// FR_KEY
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_ISSUE", DbType.Guid, false));	// PR_KEY_ISSUE
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));	// TRAN_ID
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));	// TRAN_DATE
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));	// TRAN_NO
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));	// ITEM_ID
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));	// DESCRIPTION
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", DbType.String, false));	// UNIT_ID
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency, false));	// QUANTITY
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_ORIG", DbType.Currency, false));	// QUANTITY_ORIG
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE_ORIG", DbType.Decimal, false));	// UNIT_PRICE_ORIG
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE", DbType.Currency, false));	// UNIT_PRICE
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG", DbType.Currency, false));	// AMOUNT_ORIG
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_ID", DbType.String, false));	// VAT_TAX_ID
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_RATE", DbType.Currency, false));	// VAT_TAX_RATE
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency, false));	// AMOUNT
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_AMOUNT_ORIG", DbType.Currency, false));	// VAT_TAX_AMOUNT_ORIG
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_AMOUNT", DbType.Currency, false));	// VAT_TAX_AMOUNT
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_RATE", DbType.Currency, false));	// DISCOUNT_RATE
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_AMOUNT_ORIG", DbType.Currency, false));	// DISCOUNT_AMOUNT_ORIG
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_AMOUNT", DbType.Currency, false));	// DISCOUNT_AMOUNT

            // QUANTITY_ORIG is registered as a field but is not a stored column. Each select
            // produces it as an alias of QUANTITY, and it is listed here in ExcludedFieldList.
            this.ExcludedFieldList = "QUANTITY_ORIG";
        }
        public override void LoadData()
        {
            // The alias copies the loaded QUANTITY into QUANTITY_ORIG, which gives QuantityChanged
            // its starting quantity.
            string sqlCommand = "select " + TableNameOrig + ".*,QUANTITY AS QUANTITY_ORIG  from " + TableNameOrig;

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            LoadDataByCommand(dbCommand);
        }
        public override void LoadEmptyData()
        {
            // Returns no rows but still creates the QUANTITY_ORIG column, so rows added later have
            // it.
            string sqlCommand = "select " + TableNameOrig + ".*,QUANTITY AS QUANTITY_ORIG  from " + TableNameOrig
            + " where 1=0";

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            LoadDataByCommand(dbCommand);
        }
        public override void LoadDataByID(object idvalue)
        {
            // Same id lookup as Sale_Adjust_Info, plus the QUANTITY_ORIG alias.
            string sqlCommand = "select " + TableNameOrig + ".*,QUANTITY AS QUANTITY_ORIG  from " + TableNameOrig + " where " + IdField + "=" + GARRERIAMain.BuildParameterName(IdField);

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, IdField, IdFieldType, idvalue);
            LoadDataByCommand(dbCommand);
        }
        public override void LoadDataByFrkey(object fr_key)
        {
            // Loads every invoice line for one parent key, with QUANTITY_ORIG seeded from
            // QUANTITY.
            string sqlCommand = "select " + TableNameOrig + ".*,QUANTITY AS QUANTITY_ORIG  from " + TableNameOrig + " where fr_key=" + GARRERIAMain.BuildParameterName("fr_key");

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "fr_key", DbType.Guid, fr_key);
            LoadDataByCommand(dbCommand);
        }
        /// <summary>
        /// Scales the six amount columns by new quantity over previous quantity. For example, if
        /// QUANTITY_ORIG is 4 and QUANTITY is edited to 6, an AMOUNT of 100 becomes 100*6/4 = 150
        /// before rounding. Every column is cast directly to decimal, so a DBNull in any of them
        /// throws InvalidCastException.
        /// </summary>
        public void QuantityChanged(DataRow row)
        {
            // The unsuffixed amount columns are rounded to DECIMAL_AMOUNT digits, and the _ORIG
            // amount columns to DECIMAL_AMOUNT_ORIG digits.
            int decimalDigit = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalDigitOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            // Does nothing when the quantity has not changed. It also does nothing when the
            // previous quantity is 0, which prevents division by zero; amounts are then left as
            // they are.
            if ((decimal)row["QUANTITY"] != (decimal)row["QUANTITY_ORIG"] && (decimal)row["QUANTITY_ORIG"] != 0)
            {
                // Multiplying before dividing keeps decimal precision until the single rounding
                // step.
                row["AMOUNT"] = GARRERIA.Base.Utilities.Functions.Round((decimal)row["AMOUNT"] * (decimal)row["QUANTITY"] / (decimal)row["QUANTITY_ORIG"], decimalDigit);
                row["DISCOUNT_AMOUNT"] = GARRERIA.Base.Utilities.Functions.Round((decimal)row["DISCOUNT_AMOUNT"] * (decimal)row["QUANTITY"] / (decimal)row["QUANTITY_ORIG"], decimalDigit);
                row["VAT_TAX_AMOUNT"] = GARRERIA.Base.Utilities.Functions.Round((decimal)row["VAT_TAX_AMOUNT"] * (decimal)row["QUANTITY"] / (decimal)row["QUANTITY_ORIG"], decimalDigit);

                // The _ORIG amounts use the same ratio but their own rounding precision.
                row["AMOUNT_ORIG"] = GARRERIA.Base.Utilities.Functions.Round((decimal)row["AMOUNT_ORIG"] * (decimal)row["QUANTITY"] / (decimal)row["QUANTITY_ORIG"], decimalDigitOrig);
                row["DISCOUNT_AMOUNT_ORIG"] = GARRERIA.Base.Utilities.Functions.Round((decimal)row["DISCOUNT_AMOUNT_ORIG"] * (decimal)row["QUANTITY"] / (decimal)row["QUANTITY_ORIG"], decimalDigitOrig);
                row["VAT_TAX_AMOUNT_ORIG"] = GARRERIA.Base.Utilities.Functions.Round((decimal)row["VAT_TAX_AMOUNT_ORIG"] * (decimal)row["QUANTITY"] / (decimal)row["QUANTITY_ORIG"], decimalDigitOrig);

                // Makes the new quantity the starting point for the next edit. Example: 4→6 turns
                // 100 into 150, then 6→3 gives 150*3/6 = 75. Without this reset, the second edit
                // would compute 150*3/4 = 112.5.
                row["QUANTITY_ORIG"] = row["QUANTITY"];
                // Commits the recalculated values to the row.
                row.EndEdit();
            }
        }
        #endregion Methods

    }
    #endregion
}
