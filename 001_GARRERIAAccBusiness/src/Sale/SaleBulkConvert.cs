/*
 * Lists sale document lines of one transaction type within a date period and applies bulk changes
 * to them. Rows come from SALE_VIEW, either an empty result for the schema or a parameterized
 * query on TRAN_ID and the period. ConvertData loads each row's parent document by PR_KEY_CTU
 * through a single SaleManager, converts it to NewTranID and saves it. When IsNextMonth is set, it
 * then moves the period forward a month and reloads under the new type. UpdateData pushes edited
 * CLOSING_QUANTITY values back into the matching document detail, runs the manager's recalculation
 * chain and saves, then reloads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.Global;
using GARRERIA.Base.Utilities;
using GARRERIA.AccBusiness.Ledger;
namespace GARRERIA.AccBusiness.Sale
{
    public class SaleBulkConvert : ObjectBase
    {
        private ReportPeriod mDataPeriod;
        /// <summary>
        /// Both LoadData and ConvertData read this object directly; ConvertData also writes to it,
        /// so a caller holding the same instance sees the shifted dates.
        /// </summary>
        public ReportPeriod DataPeriod
        {
            get { return mDataPeriod; }
            set { mDataPeriod = value; }
        }
        /// <summary>
        /// Empty disables LoadData, which then returns an empty result.
        /// </summary>
        string mTranID = string.Empty;
        public string TranID
        {
            get { return mTranID; }
            set { mTranID = value; }
        }
        /// <summary>
        /// Target transaction type for ConvertData; after a next-month conversion it also becomes
        /// TranID.
        /// </summary>
        string mNewTranID = string.Empty;
        public string NewTranID
        {
            get { return mNewTranID; }
            set { mNewTranID = value; }
        }
        /// <summary>
        /// When true, ConvertTransaction receives it and ConvertData afterwards advances the period
        /// and reloads.
        /// </summary>
        bool mIsNextMonth;
        public bool IsNextMonth
        {
            get { return mIsNextMonth; }
            set { mIsNextMonth = value; }
        }
        #region "Constructors"

        /// <summary>
        /// Starts with no rows, only the SALE_VIEW schema, until LoadData is called.
        /// </summary>
        public SaleBulkConvert(GARRERIAMain ftsmain)
            : base(ftsmain, "SALE_VIEW")
        {
            this.LoadEmptyData();
            this.LoadFields();
        }
        /// <summary>
        /// Takes the caller's DataSet instead of querying, so only the field list is set up.
        /// </summary>
        public SaleBulkConvert(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "SALE_VIEW")
        {
            this.LoadFields();
        }
        #endregion
        /// <summary>
        /// Every field except DETAIL is described by FieldManager from SALE_VIEW. PR_KEY is the
        /// only entry passed true as the last argument. DETAIL is built directly, with no
        /// FieldManager lookup.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY_CTU", DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_NO", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_DATE", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TRAN_NO", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TRAN_DATE", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TRAN_SERIE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CURRENCY_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCHANGE_RATE", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCHANGE_RATE_EXTRA", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION_ULS", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OPENNING_QUANTITY", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CLOSING_QUANTITY", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_RATE", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_AMOUNT_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_AMOUNT_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(new FieldInfo("DETAIL",DbType.String,false,false));
        }
        public override void LoadOtherDm() { }
        public override void RefreshDm() { }
        public override void SetRole()
        {
        }
        public override void LoadEmptyData()
        {
            // 1=0 returns no rows, only the view's column layout.
            string sql = "select * from SALE_VIEW where 1=0";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.LoadDataByCommand(cmd);

        }
        public override void LoadData()
        {
            // Both a period and a transaction type are needed; without either, the result falls
            // back to the empty schema.
            if (mDataPeriod != null && mTranID != string.Empty)
            {
                // TRAN_ID goes in as a parameter; the dates are formatted into the text, and both
                // ends of the period are inclusive.
                string sql = " SELECT * FROM SALE_VIEW WHERE TRAN_ID=@TRAN_ID AND TRAN_DATE >= " + DataPeriod.DayStart.ParseDate() + " AND TRAN_DATE <= " + DataPeriod.DayEnd.ParseDate();
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@TRAN_ID", DbType.String, mTranID);
                this.LoadDataByCommand(cmd);
            }
            else
            {
                LoadEmptyData();
            }
        }
        /// <summary>
        /// One SaleManager serves every row and is reloaded per row with LoadRecordWithPrkey, so
        /// each conversion is saved before the next load.
        /// </summary>
        public void ConvertData()
        {
            SaleManager manager = new SaleManager(GARRERIAMain, mTranID);
            foreach (DataRow dr in this.DataTable.Rows)
            {

                manager.LoadRecordWithPrkey(dr["PR_KEY_CTU"]);
                manager.ConvertTransaction(NewTranID, IsNextMonth);
                manager.UpdateData();
            }
            if (IsNextMonth)
            {
                // AddMonths clamps to the last valid day. For a period of Jan 1 to Jan 31, the
                // result is Feb 1 to Feb 28, or Feb 29 in a leap year.
                this.mDataPeriod.DayStart = this.mDataPeriod.DayStart.AddMonths(1);
                this.mDataPeriod.DayEnd = this.mDataPeriod.DayEnd.AddMonths(1);
                this.mTranID = NewTranID;
                // Reloads under the new type and shifted period, so DataTable now holds the
                // converted documents rather than the originals.
                this.LoadData();
            }

        }
        /// <summary>
        /// Only rows whose CLOSING_QUANTITY differs from the loaded value are pushed back; other
        /// column edits on a modified row are ignored. object.Equals also treats two DBNull values
        /// as equal.
        /// </summary>
        public override void UpdateData()
        {
            SaleManager manager = new SaleManager(GARRERIAMain, mTranID);
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Modified)
                {
                    if (!object.Equals(dr["CLOSING_QUANTITY", DataRowVersion.Original], dr["CLOSING_QUANTITY"]))
                    {
                        manager.LoadRecordWithPrkey(dr["PR_KEY_CTU"]);
                        // Finds the document detail whose key matches this view row's PR_KEY; if
                        // none matches, nothing is saved for this row.
                        DataRow drdetail = manager.sale_detail.GetRowWithID(dr["PR_KEY"]);
                        if (drdetail != null)
                        {
                            drdetail["CLOSING_QUANTITY"] = dr["CLOSING_QUANTITY"];
                            // The recalculation runs in a fixed order: both column-change
                            // handlers, then SetQuantityWH, ValidateQuantity and GetFIFO, before
                            // the document is saved.
                            manager.ColumnValueChanged(drdetail, "CLOSING_QUANTITY");
                            manager.ColumnValueChanged(drdetail);
                            manager.SetQuantityWH(drdetail);
                            manager.ValidateQuantity(drdetail);
                            manager.GetFIFO(drdetail);
                            manager.UpdateData();
                        }
                        // Marks the view row unchanged whether or not a detail was found, so it is
                        // not matched again before the reload.
                        dr.AcceptChanges();
                    }
                }
            }
            // Requeries with the current TranID and period, replacing the in-memory rows with what
            // is stored.
            LoadData();
        }
    }
}
