/*
 * Records adjustments to fixed assets. For a date and asset type it lists each asset's latest
 * detail as book figures, takes actual figures, and writes or reverses the matching adjustment
 * entries on the asset cards. SetParameter supplies the date, type and PR_DETAIL_ID filter that
 * LoadData, FillData and both card methods read, so it must run before them. FillData builds fresh
 * rows from ASSET_VIEW with actual equal to book, and DataChanged recomputes the differences after
 * an edit. CreateAdjustmentAssetCard turns nonzero differences into new detail rows through
 * AssetManager. DeleteAdjusmentAssetCard finds the detail rows created on that same date, reopens
 * the earlier rows and removes the new ones.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GARRERIA.Global;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Business;
using System.Data.Common;

namespace GARRERIA.AccBusiness.Asset
{
    /// <summary>
    /// Business object over the Adjustment_Asset table, where each row holds book, actual and
    /// difference figures for quantity, value and depreciation of one asset detail.
    /// </summary>
    public class Adjustment_Asset : ObjectBase
    {
        /// <summary>
        /// Adjustment date. It filters LoadData and FillData, is stamped into ADJUSTMENT_DATE, and
        /// is the effective date of the detail rows created or deleted on the asset cards. It stays
        /// DateTime.MinValue until SetParameter runs.
        /// </summary>
        private DateTime mDate;
        /// <summary>
        /// When true the queries ignore PR_DETAIL_ID; when false they keep only rows whose
        /// PR_DETAIL_ID equals mPrDetailId.
        /// </summary>
        private bool mIsAllPrDetail;
        private string mPrDetailId;
        private string mAccountIdInc;
        private string mAccountIdDec;
        private string mTranId;
        /// <summary>
        /// Asset type code, passed to AssetManager. FillData matches ASSET_VIEW.TRAN_ID against it
        /// unchanged, while rows of this table store it with an ADJUSTMENT_ prefix.
        /// </summary>
        private string mTypeFa;
        #region Constructors

        #region Constructor
        /// <summary>
        /// The base constructor binds TableName to Adjustment_Asset before LoadFields reads it;
        /// typeFa may be replaced later by SetParameter.
        /// </summary>
        public Adjustment_Asset( GARRERIAMain ftsmain, string typeFa )
            : base(ftsmain, "Adjustment_Asset")
		{
			this.LoadFields();

            mTypeFa = typeFa;
        }
        #endregion Constructor
        #endregion Constructors
        
        #region LoadFields
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            // PR_KEY_FA links each row to the asset card that AssetManager.LoadRecordWithPrkey
            // loads in both card methods.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_FA", DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADJUSTMENT_DATE", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_ACCOUNT_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSET_NO", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSET_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MANU_YEAR", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MANU_COUNTRY", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_STATUS_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADJUSTMENT_STATUS_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_DATE", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USE_DATE", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIQUID_DATE", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEP_METHOD_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEP_LENGTH", DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_OPERATION_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_SOURCE_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EFFECTIVE_DATE", DbType.Date, false));
            // The book, actual and difference groups line up column by column, and DataChanged
            // derives each DIFF as actual minus book.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BOOK_QUANTITY", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BOOK_VALUE_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BOOK_DEP_VALUE_CURRENT", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTUAL_QUANTITY", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTUAL_VALUE", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTUAL_DEP_VALUE", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMAIN_VALUE_CURRENT", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DIFF_QUANTITY", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DIFF_VALUE", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DIFF_DEP_VALUE", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE1", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE2", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_FREQUENCY_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADJUSTMENT_DETAIL", DbType.String, false));
            // Every select in this class supplies ADJUSTMENT_DETAIL as an empty string alias, and
            // this field is listed as excluded.
            this.ExcludedFieldList = "ADJUSTMENT_DETAIL";
        }
        #endregion LoadFields

        #region LoadData
        public override void LoadData()
        {
            string sql;
            DbCommand cmd;
            // In both branches the date is inlined as a literal through Functions.ParseDate, while
            // TRAN_ID, built as ADJUSTMENT_ plus the type, goes in as a parameter.
            if (mIsAllPrDetail)
            {
                sql = "select " + TableNameOrig + ".*, '' AS ADJUSTMENT_DETAIL from " + TableNameOrig + " WHERE TRAN_ID = " + GARRERIAMain.BuildParameterName("TRAN_ID") + " and ADJUSTMENT_DATE = " + Functions.ParseDate(mDate) + " AND " + GetOrganizationFilter() + " order by ASSET_NO";
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, "ADJUSTMENT_" + mTypeFa);
            }
            else
            {
                // Same query with an extra PR_DETAIL_ID filter taken from mPrDetailId.
                sql = "select " + TableNameOrig + ".*, '' AS ADJUSTMENT_DETAIL from " + TableNameOrig + " WHERE TRAN_ID = " + GARRERIAMain.BuildParameterName("TRAN_ID") + " and ADJUSTMENT_DATE = " + Functions.ParseDate(mDate) + " AND " + GetOrganizationFilter() + " AND PR_DETAIL_ID = " + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + " order by ASSET_NO";
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, "ADJUSTMENT_" + mTypeFa);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, mPrDetailId);
            }
            
            LoadDataByCommand(cmd);
        }

        public override void LoadEmptyData()
        {
            // WHERE 1=0 returns no rows but the same columns as LoadData, including the
            // ADJUSTMENT_DETAIL alias, so an empty table still has the shape FillData fills.
            string sql = "select " + TableNameOrig + ".*, '' AS ADJUSTMENT_DETAIL from " + TableNameOrig + " WHERE 1=0";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            LoadDataByCommand(cmd);
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only if the DataSet lacks it, so repeated calls reuse
            // it. The 0=1 filter gives DM_PR_DETAIL its columns but matches no row.
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "0=1");
            }
            if (DataSet.Tables.IndexOf("DM_FA_STATUS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_FA_STATUS", "FA_STATUS_ID,FA_STATUS_NAME", "ACTIVE=1");
            }
			 // Tình trạng của tài sản
            if (DataSet.Tables.IndexOf("DM_FA_STATUS_ASSET") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_FA_STATUS_ASSET", "FA_STATUS_ASSET_ID,FA_STATUS_ASSET_NAME", "ACTIVE=1");
            }
            // Tần suất kiểm kê
            if (DataSet.Tables.IndexOf("DM_FA_FREQUENCY") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_FA_FREQUENCY", "FA_FREQUENCY_ID,FA_FREQUENCY_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
            {
                // Accounts are limited to active rows that are neither parents nor flagged IS_OOB.
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID", "ACTIVE=1 AND IS_PARENT=0 AND IS_OOB=0");
            }
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                // FillData reuses this table for its organization filter when it is already in the
                // DataSet.
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }
        }
        #endregion LoadData
        /// <summary>
        /// Stores the filters read by LoadData, FillData and the card methods. It overwrites the
        /// type given to the constructor, and prdetailid matters only when isallprdetail is false.
        /// </summary>
        public void SetParameter(DateTime date, bool isallprdetail, string prdetailid, string typefa)
        {
            mDate = date;
            mIsAllPrDetail = isallprdetail;
            mPrDetailId = prdetailid;
            mTypeFa = typefa;
        }

        /// <summary>
        /// Applies every row with a nonzero difference to its asset card. It closes the active
        /// details on the adjustment date, adds successor details carrying the actual figures, and
        /// saves each asset separately.
        /// </summary>
        public void CreateAdjustmentAssetCard()
        {
            DateTime tranDate = mDate;
            AssetManager fa = new AssetManager(GARRERIAMain, mTypeFa);
            foreach (DataRow Row in DataTable.Rows)
            {
                // A row whose three differences are all zero leaves the card untouched. One
                // nonzero difference is enough, e.g. book quantity 5 with actual 4 gives
                // DIFF_QUANTITY -1.
                if (Convert.ToDecimal(Row["DIFF_QUANTITY"]) != 0 || Convert.ToDecimal(Row["DIFF_VALUE"]) != 0 || Convert.ToDecimal(Row["DIFF_DEP_VALUE"]) != 0)
                { 
                    // One AssetManager is reloaded for each row; a row whose PR_KEY_FA finds no
                    // asset is skipped.
                    fa.LoadRecordWithPrkey(Row["PR_KEY_FA"]);
                    if (fa.asset.DataTable.Rows.Count > 0)
                    {
                        if (fa.asset.DataTable.Rows[0]["LIQUID_DATE"] != DBNull.Value)
                        {
                            // Throwing stops the remaining rows, but assets handled earlier in the
                            // loop were already saved by their own UpdateData.
                            throw new GARRERIAException("MSG_LIQUIDATED_ASSET");
                        }

                        // The asset header takes the actual quantity.
                        fa.asset.DataTable.Rows[0]["QUANTITY"] = Row["ACTUAL_QUANTITY"];

                        //Trước hết tính lại giá trị khấu hao cho tất cả các detail từ ngày bắt đầu khấu hao cho đến tranDate.

                        foreach (DataRow dr in fa.asset_detail.DataTable.Rows)
                        {
                            fa.CalculateDepreciation(dr, tranDate);
                        }

                        //Reset lại giá trị cho tất cả detail
                        fa.asset_detail.SetValue("END_DATE", tranDate.AddDays(-1));


                        // The copy is taken before LOCKED is set to 1, so it still shows which
                        // details were active. Reading fa.asset_detail after the next line would
                        // find none unlocked.
                        DataTable dt = fa.asset_detail.DataTable.Copy();

                        fa.asset_detail.SetValue("LOCKED", 1);


                        foreach (DataRow dr in dt.Rows)
                        {
                            // Only details that were unlocked get a successor row; details locked
                            // before this adjustment are left as they are.
                            if ((System.Int16)dr["LOCKED"] == 0)
                            {
                                DataRow row = fa.asset_detail.AddNew(dr);
                                // A DIFF_VALUE of zero counts as an increase, which happens when
                                // only quantity or depreciation differs. DeleteAdjusmentAssetCard
                                // recognises the new rows by these same two operation ids.
                                if (Convert.ToDecimal(Row["DIFF_VALUE"]) < 0)
                                {
                                    row["FA_OPERATION_ID"] = GARRERIAMain.SystemVars.GetSystemVar("FA_OPERATION_ADJUSTMENT_DECREASE");
                                }
                                else
                                {
                                    row["FA_OPERATION_ID"] = GARRERIAMain.SystemVars.GetSystemVar("FA_OPERATION_ADJUSTMENT_INCREASE");
                                }

                                // Raised when the system variable for the chosen operation is
                                // blank.
                                if (row["FA_OPERATION_ID"].ToString().Trim() == string.Empty)
                                {
                                    throw new GARRERIAException("MSG_DECLARE_FA_OPERATION_ADJUSTMENT");
                                }


                                // The new detail starts on the adjustment date and stays open,
                                // while its predecessor ends the day before through the END_DATE
                                // set above. For example, an adjustment on 15 March leaves the old
                                // row ending on 14 March.
                                row["EFFECTIVE_DATE"] = tranDate;
                                row["END_DATE"] = DBNull.Value;
                                row["LOCKED"] = 0;
                                // Example: old VALUE_ORIG 100,000 and ACTUAL_VALUE 90,000 give
                                // VALUE_PREVIOUS 100,000, VALUE_INCREASE -10,000 and VALUE_ORIG
                                // 90,000. The depreciation columns follow the same pattern below.
                                row["VALUE_PREVIOUS"] = dr["VALUE_ORIG"];
                                row["VALUE_INCREASE"] = Row["DIFF_VALUE"];
                                row["VALUE_ORIG"] = Row["ACTUAL_VALUE"];

                                row["DEP_VALUE_PREVIOUS"] = dr["DEP_VALUE_CURRENT"];
                                row["DEP_VALUE_INCREASE"] = Row["DIFF_DEP_VALUE"];
                                row["DEP_VALUE_ORIG"] = Row["ACTUAL_DEP_VALUE"];
                                // Accumulated depreciation restarts at zero while
                                // DEP_VALUE_CURRENT takes the actual figure. Both remaining values
                                // take REMAIN_VALUE_CURRENT from the adjustment row, which is book
                                // value less book depreciation.
                                row["DEP_VALUE_ACCU"] = 0;
                                row["DEP_VALUE_CURRENT"] = Row["ACTUAL_DEP_VALUE"];
                                row["REMAIN_VALUE_ORIG"] = Row["REMAIN_VALUE_CURRENT"];
                                row["REMAIN_VALUE_CURRENT"] = Row["REMAIN_VALUE_CURRENT"];

                                // The increase columns are passed to ColumnValueChanged as if
                                // edited, before EndEdit commits the row.
                                fa.ColumnValueChanged(row, "VALUE_INCREASE");
                                fa.ColumnValueChanged(row, "DEP_VALUE_INCREASE");

                                row.EndEdit();
                            }
                        }

                        // After all successor rows are added, the parameterless ColumnValueChanged
                        // runs and UpdateData saves the asset with its details, once per
                        // adjustment row.
                        fa.ColumnValueChanged();
                        fa.UpdateData();
                    }
                }
            }
        }

        /// <summary>
        /// Reverses CreateAdjustmentAssetCard for every loaded row, whatever its differences. It
        /// finds adjustment details effective on mDate, clears depreciation from that date, reopens
        /// the prior details, clears the liquidation date, deletes the adjustment details and
        /// saves.
        /// </summary>
        public void DeleteAdjusmentAssetCard()
        {
            DateTime tranDateBegin = mDate;
            AssetManager fa = new AssetManager(GARRERIAMain, mTypeFa);
            foreach (DataRow Row in DataTable.Rows)
            {
                bool tranIsDelete = false;
                fa.LoadRecordWithPrkey(Row["PR_KEY_FA"]);
                // Matching rows are collected first and deleted only after the loops. Deleting
                // them earlier would change the collection being enumerated, and the reopen step
                // still reads their EFFECTIVE_DATE and FA_SOURCE_ID, which a deleted row no longer
                // exposes.
                List<DataRow> listDrAdjustment = new List<DataRow>();
                foreach (DataRow dr in fa.asset_detail.DataTable.Rows)
                {
                    // A detail qualifies only when it is unlocked and effective exactly on mDate,
                    // including the time part, so SetParameter must receive the same date used at
                    // creation.
                    if (fa.asset_detail.IsValidRow(dr) && (System.Int16)dr["LOCKED"] == 0 && (DateTime)dr["EFFECTIVE_DATE"] == tranDateBegin)
                    {
                        // Both sides are trimmed before comparing with the two operation ids that
                        // CreateAdjustmentAssetCard assigns.
                        if (dr["FA_OPERATION_ID"].ToString().Trim() == GARRERIAMain.SystemVars.GetSystemVar("FA_OPERATION_ADJUSTMENT_INCREASE").ToString().Trim() ||
                            dr["FA_OPERATION_ID"].ToString().Trim() == GARRERIAMain.SystemVars.GetSystemVar("FA_OPERATION_ADJUSTMENT_DECREASE").ToString().Trim())
                        {
                            tranIsDelete = true;
                            listDrAdjustment.Add(dr);
                        }
                    }
                }
                if (tranIsDelete)
                {
                    foreach (DataRow dr in listDrAdjustment)
                    {
                        // Depreciation from the adjustment date onward is cleared. Then the row
                        // that GetLastRow returns for that date and source is unlocked and its
                        // END_DATE removed, undoing the close-off done at creation.
                        fa.asset_dep.ClearDepreciation(Row["PR_KEY_FA"], (DateTime)dr["EFFECTIVE_DATE"]);
                        DataRow row = fa.asset_detail.GetLastRow((DateTime)dr["EFFECTIVE_DATE"], dr["FA_SOURCE_ID"].ToString());
                        if (row != null)
                        {
                            row["LOCKED"] = 0;
                            row["END_DATE"] = DBNull.Value;
                        }
                    }
                    // DEP_CEASE_DATE is cleared only when it equals LIQUID_DATE; a different cease
                    // date is kept.
                    if (fa.asset.GetValue("LIQUID_DATE") != DBNull.Value && fa.asset.GetValue("DEP_CEASE_DATE") != DBNull.Value && DateTime.Compare((DateTime)fa.asset.GetValue("LIQUID_DATE"), (DateTime)fa.asset.GetValue("DEP_CEASE_DATE")) == 0)
                    {
                        fa.asset.SetValue("DEP_CEASE_DATE", DBNull.Value);
                    }

                    // LIQUID_DATE is cleared whenever at least one adjustment detail was found for
                    // the asset.
                    fa.asset.SetValue("LIQUID_DATE", DBNull.Value);

                    foreach (DataRow dr in listDrAdjustment)
                    {
                        dr.Delete();
                    }

                     
                    // Assets without a matching adjustment detail are not saved.
                    fa.UpdateData();
                }
            }
        }

        /// <summary>
        /// Recomputes the difference columns after an edit. Example: book value 100,000 with
        /// depreciation 40,000, and actual value 90,000 with depreciation 40,000, give DIFF_VALUE
        /// -10,000, DIFF_DEP_VALUE 0 and REMAIN_VALUE_CURRENT 60,000.
        /// </summary>
        public void DataChanged(DataRow row)
        {
            row["DIFF_QUANTITY"] = (decimal)row["ACTUAL_QUANTITY"] - (decimal)row["BOOK_QUANTITY"];
            row["DIFF_VALUE"] = (decimal)row["ACTUAL_VALUE"] - (decimal)row["BOOK_VALUE_ORIG"];
            row["DIFF_DEP_VALUE"] = (decimal)row["ACTUAL_DEP_VALUE"] - (decimal)row["BOOK_DEP_VALUE_CURRENT"];
            // The remaining value comes from the book figures only, so editing the actual columns
            // does not change it.
            row["REMAIN_VALUE_CURRENT"] = (decimal)row["BOOK_VALUE_ORIG"] - (decimal)row["BOOK_DEP_VALUE_CURRENT"];
            // The direct casts need every column used above to hold a decimal; a DBNull value
            // makes the cast throw.
            row.EndEdit();
        }
        /// <summary>
        /// Rebuilds the rows from ASSET_VIEW as of mDate, one per asset detail, with actual figures
        /// preset to the book figures and zero differences.
        /// </summary>
        public void FillData()
        {
            string sql = string.Empty;
            this.DeleteAll();

            if (mIsAllPrDetail)
            {
                // The subquery finds, for each TRAN_ID, organization, asset and source, the latest
                // EFFECTIVE_DATE on or before mDate among details not liquidated by mDate. The
                // join then returns that one detail row. Example: details effective 1 January and
                // 1 March with mDate 15 February select the 1 January row.
                sql =
                    "select *,PR_KEY_CTU as PR_KEY_FA,'' AS ADJUSTMENT_STATUS_ID, '' AS ADJUSTMENT_DETAIL, '' AS NOTE1, '' AS NOTE2, '' AS FA_FREQUENCY_ID from asset_view  " +
                    "INNER JOIN ( " +
                                "SELECT TRAN_ID,ASSET_VIEW.ORGANIZATION_ID, ASSET_NO, FA_SOURCE_ID , MAX(EFFECTIVE_DATE) AS EFFECTIVE_DATE FROM ASSET_VIEW " + 
                                " WHERE TRAN_ID = " + GARRERIAMain.BuildParameterName("TRAN_ID") + " and EFFECTIVE_DATE <= " + Functions.ParseDate(this.mDate) + " AND (LIQUID_DATE > " + Functions.ParseDate(this.mDate) + " or LIQUID_DATE is NULL) " +
                                "GROUP BY TRAN_ID,ASSET_VIEW.ORGANIZATION_ID,ASSET_NO , FA_SOURCE_ID" +
                            ") FA "+
                    "ON FA.ASSET_NO = dbo.ASSET_VIEW.ASSET_NO " +
                    "AND FA.FA_SOURCE_ID = dbo.ASSET_VIEW.FA_SOURCE_ID " + 
                    " AND FA.EFFECTIVE_DATE = dbo.ASSET_VIEW.EFFECTIVE_DATE and FA.TRAN_ID = ASSET_VIEW.TRAN_ID and FA.ORGANIZATION_ID = ASSET_VIEW.ORGANIZATION_ID ";
            }
            else
            {
                sql =
                    "select *,PR_KEY_CTU as PR_KEY_FA,'' AS ADJUSTMENT_STATUS_ID, '' AS ADJUSTMENT_DETAIL, '' AS NOTE1, '' AS NOTE2, '' AS FA_FREQUENCY_ID from asset_view  " +
                    "INNER JOIN ( " +
                                "SELECT TRAN_ID,ASSET_VIEW.ORGANIZATION_ID, ASSET_NO, FA_SOURCE_ID , MAX(EFFECTIVE_DATE) AS EFFECTIVE_DATE FROM dbo.ASSET_VIEW " +
                                " WHERE TRAN_ID = " + GARRERIAMain.BuildParameterName("TRAN_ID") + " and PR_DETAIL_ID = " + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + " and EFFECTIVE_DATE <= " + Functions.ParseDate(this.mDate) + " AND (LIQUID_DATE > " + Functions.ParseDate(this.mDate) + " or LIQUID_DATE is NULL) " + 
                                "GROUP BY TRAN_ID,ASSET_VIEW.ORGANIZATION_ID,ASSET_NO , FA_SOURCE_ID" +
                            ") FA " +
                    "ON FA.ASSET_NO = dbo.ASSET_VIEW.ASSET_NO " + 
                    "AND FA.FA_SOURCE_ID = dbo.ASSET_VIEW.FA_SOURCE_ID " +
                    " AND FA.EFFECTIVE_DATE = dbo.ASSET_VIEW.EFFECTIVE_DATE and FA.TRAN_ID = ASSET_VIEW.TRAN_ID and FA.ORGANIZATION_ID = ASSET_VIEW.ORGANIZATION_ID ";
            }

            #region Multi organization
            DbCommand cmd;
            // The organization filter is added only in multi-organization mode and when the user
            // has an organization set.
            if (GARRERIAMain.IsMultiOrganization)
            {
                if (GARRERIAMain.UserInfo.OrganizationID != string.Empty)
                {
                    DataTable dtOrganization;
                    if (this.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                    {
                        dtOrganization = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE =1");
                    }
                    else
                    {
                        dtOrganization = this.DataSet.Tables["DM_ORGANIZATION"];
                    }
                    // The filter is appended after the join's ON clause, so it becomes part of the
                    // inner join condition. Replace qualifies ORGANIZATION_ID because both
                    // ASSET_VIEW and the subquery alias FA expose that column.
                    sql += " AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, dtOrganization).Replace("ORGANIZATION_ID", "ASSET_VIEW.ORGANIZATION_ID");
                }
            }
            sql += " order by ASSET_VIEW.ASSET_NO";
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // ASSET_VIEW.TRAN_ID is matched against the bare type, not the ADJUSTMENT_ prefixed
            // value stored in this table; a null type or PR_DETAIL_ID is sent as an empty string.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, mTypeFa ?? string.Empty);
            if (!mIsAllPrDetail)
            {
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, mPrDetailId ?? string.Empty);
            }
            DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "FA");
            foreach (DataRow dr in dt.Rows)
            {
                DataRow row = this.DataTable.NewRow();

                foreach (DataColumn dc in this.DataTable.Columns)
                {
                    // Every other column of this table is copied by name, so each must exist in
                    // the query result or the DataRow indexer throws.
                    if (!Functions.InListAbsolute(dc.ColumnName.ToUpper(), "PR_KEY,ADJUSTMENT_DATE,BOOK_QUANTITY,BOOK_VALUE_ORIG,BOOK_DEP_VALUE_CURRENT,ACTUAL_QUANTITY,ACTUAL_VALUE,ACTUAL_DEP_VALUE,DIFF_QUANTITY,DIFF_VALUE,DIFF_DEP_VALUE"))
                    {
                        row[dc.ColumnName] = dr[dc.ColumnName];
                    }
                }

                // Each FillData call gives every row a new key.
                row["PR_KEY"] = System.Guid.NewGuid();
                row["PR_KEY_FA"] = dr["PR_KEY_FA"];
                row["TRAN_ID"] = "ADJUSTMENT_" + mTypeFa;
                row["ADJUSTMENT_DATE"] = mDate;

                // Book and actual start equal and the differences zero, so a row left unedited is
                // skipped by CreateAdjustmentAssetCard.
                row["BOOK_QUANTITY"] = dr["QUANTITY_DETAIL"];
                row["BOOK_VALUE_ORIG"] = dr["VALUE_ORIG"];
                row["BOOK_DEP_VALUE_CURRENT"] = dr["DEP_VALUE_CURRENT"];

                row["ACTUAL_QUANTITY"] = dr["QUANTITY_DETAIL"];
                row["ACTUAL_VALUE"] = dr["VALUE_ORIG"];
                row["ACTUAL_DEP_VALUE"] = dr["DEP_VALUE_CURRENT"];

                row["DIFF_QUANTITY"] = 0;
                row["DIFF_VALUE"] = 0;
                row["DIFF_DEP_VALUE"] = 0;

                DataTable.Rows.Add(row);
            }
            #endregion
        }

        #region SetRole
        /// <summary>
        /// Assigns the ADJUSTMENT_ASSET function from GARRERIAFunctionCollection to this object.
        /// </summary>
        public override void SetRole()
        {
            this.GARRERIAFunction = GARRERIAFunctionCollection.ADJUSTMENT_ASSET;
        }
        #endregion SetRole
    }
}
