/*
 * Keeps one row per part of a fixed asset for a single asset adjustment, setting the book quantity
 * and value beside the actual ones and their difference. SetParameter must run before LoadData,
 * LoadOtherDm or FillData, because their SQL filters and the values written into new rows come
 * from the three stored fields. FillData rebuilds the rows from the parts in use on the adjustment
 * date, starting each with actual equal to book. DataChanged recomputes the differences after a
 * user edits a row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccBusiness.Asset
{
    public class Adjustment_Asset_Part : ObjectBase
    {
        #region Variables
        /// <summary>
        /// Adjustment date; FillData uses it as the cutoff for which parts are in use and stamps it
        /// into ADJUSTMENT_DATE.
        /// </summary>
        private DateTime mDate;
        /// <summary>
        /// Key of the asset whose parts are adjusted; it filters LoadData, the DM_ASSET_PART lookup
        /// and the FillData query.
        /// </summary>
        private Guid mPr_Key_FA;
        /// <summary>
        /// Key of the adjustment document; it filters LoadData and is written into PR_KEY_ADJ_ASSET
        /// of each row FillData builds.
        /// </summary>
        private Guid mPr_Key_Adj;
        #endregion

        #region Construc tors
        /// <summary>
        /// Only the field list is built here; no data is loaded, so SetParameter has to be called
        /// before any load method.
        /// </summary>
        public Adjustment_Asset_Part(GARRERIAMain ftsmain)
            : base(ftsmain, "Adjustment_Asset_Part")
        {
            LoadFields();
        }
        #endregion

        #region Load methods

        /// <summary>
        /// Xac dinh cac thuoc tinh cua cac truong
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // PR_KEY is the only field passed true as the last argument; the quantity and value
            // fields are DbType.Currency, which is why DataChanged reads them as decimal.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_FA", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_PART", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_ADJ_ASSET", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADJUSTMENT_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSET_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSET_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSET_PART_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_STATUS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_STATUS_ASSET_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADJUSTMENT_STATUS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USE_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIQUID_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BOOK_QUANTITY", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BOOK_VALUE_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTUAL_QUANTITY", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTUAL_VALUE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DIFF_QUANTITY", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DIFF_VALUE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_FREQUENCY_ID", DbType.String, false));
        }

        public override void LoadData()
        {
            // Loads only the rows saved for this adjustment and this asset, ordered by part ID,
            // the same order FillData uses.
            String sql = "select " + TableNameOrig + ".* from " + TableNameOrig +
                " WHERE  PR_KEY_ADJ_ASSET = '" + mPr_Key_Adj.ToString() + "' AND PR_KEY_FA = '" + mPr_Key_FA.ToString() + "'" +
                " order by ASSET_PART_ID ";

            DbCommand queryCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(queryCmd);
        }

        public override void LoadEmptyData()
        {
            // The condition 1=0 matches no rows, so only the table's column layout is loaded.
            String sql = "select " + TableNameOrig + ".* from " + TableNameOrig +
                " WHERE 1=0";

            DbCommand queryCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(queryCmd);
        }

        public override void LoadOtherDm()
        {
            // Each lookup is loaded only when missing from the DataSet. DM_ASSET_PART is filtered
            // by the asset key at first load, so it keeps the first asset's parts if the key is
            // changed later.
            if (DataSet.Tables.IndexOf("DM_ASSET_PART") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ASSET_PART", "*", "FR_KEY = '" + mPr_Key_FA.ToString() + "'");
            if (DataSet.Tables.IndexOf("DM_FA_STATUS") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_FA_STATUS", "FA_STATUS_ID,FA_STATUS_NAME", "ACTIVE=1");
            if (DataSet.Tables.IndexOf("DM_FA_STATUS_ASSET") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_FA_STATUS_ASSET", "FA_STATUS_ASSET_ID,FA_STATUS_ASSET_NAME", "ACTIVE=1");
            if (DataSet.Tables.IndexOf("DM_FA_FREQUENCY") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_FA_FREQUENCY", "FA_FREQUENCY_ID,FA_FREQUENCY_NAME", "ACTIVE=1");
        }

        public void SetParameter( DateTime date, Guid pr_key_fa, Guid pr_key_adj)
        {
            mDate = date;
            mPr_Key_FA  = pr_key_fa;
            mPr_Key_Adj = pr_key_adj;
        }

        public void DataChanged(DataRow row)
        {
            // For example, actual 3 and book 5 give a quantity difference of -2. A DBNull in any
            // of these four columns makes the decimal cast throw.
            row["DIFF_QUANTITY"] = (decimal)row["ACTUAL_QUANTITY"] - (decimal)row["BOOK_QUANTITY"];
            row["DIFF_VALUE"] = (decimal)row["ACTUAL_VALUE"] - (decimal)row["BOOK_VALUE_ORIG"];
            // Commits the edit so the computed differences are stored in the row.
            row.EndEdit();
        }

        public void FillData()
        {
            String sql = string.Empty;
            
            // bo het tai ts trong lan doi chieu nay
            DeleteAll();

            #region Nap all tai san bo phan
            // A part counts when its use date is on or before mDate and it has no liquidation date
            // or one after mDate. A part liquidated exactly on mDate is therefore left out. NOTE1,
            // NOTE2 and FA_FREQUENCY_ID are selected as blanks so the column copy below finds
            // them.
            sql = "select * , ASSET.ASSET_NO,ASSET.ASSET_ID, '' AS NOTE1, '' AS NOTE2, '' AS FA_FREQUENCY_ID from asset_part" +
                  " LEFT JOIN ASSET ON ASSET_PART.FR_KEY = ASSET.PR_KEY " +
                  " WHERE asset_part.FR_KEY = '" + mPr_Key_FA.ToString() + "'" +
                  " and asset_part.USE_DATE <= " + Functions.ParseDate(mDate) +
                  " AND (asset_part.LIQUID_DATE > " + Functions.ParseDate(mDate) + " or asset_part.LIQUID_DATE is NULL)";

            sql += " order by asset_part.ASSET_PART_ID";

            DbCommand queryCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(queryCmd, "FA");

            foreach (DataRow drMaster in dt.Rows)
            {
                DataRow dr = DataTable.NewRow();
                foreach (DataColumn dc in DataTable.Columns)
                {
                    // Copies every column of the target table except these. The source PR_KEY is
                    // the part's own key, and the other listed columns are set explicitly below
                    // from differently named source columns or from the parameters.
                    if (!Functions.InListAbsolute(dc.ColumnName.ToUpper(),
                         "PR_KEY,ADJUSTMENT_DATE,BOOK_QUANTITY,BOOK_VALUE_ORIG,ACTUAL_QUANTITY,ACTUAL_VALUE,DIFF_QUANTITY,DIFF_VALUE,PR_KEY_FA,PR_KEY_PART,PR_KEY_ADJ_ASSET,DESCRIPTION,ADJUSTMENT_STATUS_ID"))
                    {
                        dr[dc.ColumnName] = drMaster[dc.ColumnName];
                    }
                }
                // Each adjustment row gets a fresh key, while the part's key goes into
                // PR_KEY_PART.
                dr["PR_KEY"] = Guid.NewGuid();
                dr["PR_KEY_FA"] = drMaster["FR_KEY"];
                dr["PR_KEY_PART"] = drMaster["PR_KEY"];
                dr["PR_KEY_ADJ_ASSET"] = mPr_Key_Adj;
                dr["DESCRIPTION"] = drMaster["ASSET_PART_NAME"];
                dr["ADJUSTMENT_DATE"] = mDate;
                dr["BOOK_QUANTITY"] = drMaster["QUANTITY"];
                dr["BOOK_VALUE_ORIG"] = drMaster["VALUE_ORIG"];
                // Actual values start equal to book values, so both differences start at zero
                // until a user edits the row.
                dr["ACTUAL_QUANTITY"] = drMaster["QUANTITY"];
                dr["ACTUAL_VALUE"] = drMaster["VALUE_ORIG"];
                dr["DIFF_QUANTITY"] = 0;
                dr["DIFF_VALUE"] = 0;

                DataTable.Rows.Add(dr);
            }
            #endregion
        }
        
        public override void SetRole()
        {
            // The function is fixed here, unlike Contract_Rate, where it depends on the contract
            // type.
            GARRERIAFunction = GARRERIAFunctionCollection.ADJUSTMENT_ASSET;
        }
        #endregion
    }
}
