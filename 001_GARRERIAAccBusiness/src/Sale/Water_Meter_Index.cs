/*
 * Maps rows of the WATERMETER_INDEX table, each row holding a reading with month, usage and amount
 * columns for one PR_DETAIL_ID. The constructor stores the transaction id before registering the
 * fields. AddNew stamps that id on each new row along with default VAT, currency and extra
 * exchange-rate values. CheckBusinessRules validates PR_DETAIL_ID and MONTH. The two
 * CheckDuplicate methods ask the database whether a row already exists for a PR_DETAIL_ID and
 * month, one within the current year and one for an exact date.
 */
using System;
using System.Collections.Generic;


using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;


namespace GARRERIA.AccBusiness.Sale
{
    public class Water_Meter_Index : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Holds the transaction id that AddNew writes into every new row. It starts as an empty
        /// string and is set by the constructor.
        /// </summary>
        private string mTranId = string.Empty;
        public Water_Meter_Index(GARRERIAMain esoftmain, DataSet dataset, string tran_id )
            : base(esoftmain, dataset, "WATERMETER_INDEX", true)
        {            
            TranId = tran_id;
            LoadFields();
        }

        public string TranId
        {
            get
            {
                return mTranId;
            }
            set
            {
                mTranId = value;
            }
        }

        public override void LoadFields()
        {
            //  Information fields
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));            
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String));            
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MONTH", DbType.Int16));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECORDED_BY", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VERIFIED_BY", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_USED", DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOT_NO", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME", DbType.String));
            
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT_ORIG", DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_ID", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG", DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_VAT", DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG_VAT", DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT", DbType.Currency));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE_EXTRA", DbType.Currency));
        }
        public override DataRow AddNew()
        {
            DataRow drHead = base.AddNew();

            // The key "tran_ID" resolves to the TRAN_ID column because DataRow column lookup falls
            // back to a case-insensitive match when no exact name exists.
            drHead["tran_ID"] = TranId;
            drHead["VAT_TAX_ID"] = "00";
            drHead["CURRENCY_ID"] = "VND";
            // The cast requires base.AddNew to have already filled TRAN_DATE. A DBNull there would
            // throw InvalidCastException. The rate is taken for that date.
            drHead["EXCHANGE_RATE_EXTRA"] = Dm_Exchange_Rate_Extra.GetExchangeRateExtra(GARRERIAMain, (DateTime)drHead["TRAN_DATE"]);

            // EndEdit commits the defaults set above into the row before it is returned.
            drHead.EndEdit();
            
            return drHead;
        }

        /// <summary>
        /// Each failure throws at once with a message key and the column name. Deleted rows are
        /// skipped.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            foreach (DataRow drDetail in DataTable.Rows)
            {
                if (drDetail.RowState != DataRowState.Deleted)
                {
                    // A blank PR_DETAIL_ID is accepted. A non-blank one must exist in DM_PR_DETAIL
                    // according to TableManager.IsValidID.
                    if (drDetail["PR_DETAIL_ID"].ToString().Trim() != string.Empty &&
                        !GARRERIAMain.TableManager.IsValidID(null, "DM_PR_DETAIL", "1=1", drDetail["PR_DETAIL_ID"].ToString()))
                    {
                        GARRERIAException ex = new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_ID", TableName, "PR_DETAIL_ID", 0);
                        throw ex;
                    }
                    // MONTH must be between 1 and 12. An empty or non-numeric value also
                    // raises this message.
                    short iMonth;
                    if (!Int16.TryParse(drDetail["MONTH"].ToString().Trim(), out iMonth) || (iMonth < 1) || (iMonth > 12))
                    {
                        GARRERIAException ex = new GARRERIAException(null, "MSG_INVALID_MONTH", TableName, "MONTH", 0);
                        throw ex;
                    }
                }
            }
        }
        /// <summary>
        /// Returns true if WATERMETER_INDEX already holds at least one row with this PR_DETAIL_ID
        /// and MONTH in the current year. Both arguments are trimmed, so a null argument throws
        /// NullReferenceException.
        /// </summary>
        public bool CheckDuplicate(string pr_detail_id, string month)
        {
            string sSQL = "";
            // The year filter compares a four-character slice of TRAN_DATE's text form with
            // DateTime.Now.Year taken from the local clock. A match therefore depends on the year
            // falling at that position in the database's date text. MONTH is bound as a string
            // parameter.
            sSQL = "SELECT * FROM WATERMETER_INDEX WHERE PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("pr_detail_id") + " AND MONTH = " + GARRERIAMain.BuildParameterName("month") + "  AND LEFT(RIGHT(TRAN_DATE, 12),4) = '" + DateTime.Now.Year.ToString() + "'";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "pr_detail_id", DbType.String, pr_detail_id.Trim());
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "month", DbType.String, month.Trim());
            // Only the row count is used. The loaded rows themselves are discarded.
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "WATERMETER_INDEX");
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same existence test, but it matches the exact TRAN_DATE instead of the current year. The
        /// date is written into the SQL text through Functions.ParseDate, while the other two
        /// values are bound as parameters.
        /// </summary>
        public bool CheckDuplicate1(string pr_detail_id, string month, DateTime Tran_date)
        {
            string sSQL = "";
            sSQL = "SELECT * FROM WATERMETER_INDEX WHERE PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("pr_detail_id") + " AND MONTH = " + GARRERIAMain.BuildParameterName("month") + "  AND TRAN_DATE = " + Functions.ParseDate(Tran_date);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "pr_detail_id", DbType.String, pr_detail_id.Trim());
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "month", DbType.String, month.Trim());
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "WATERMETER_INDEX");
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
    }
}
