/*
 * Computes, loads and saves per-period depreciation rows for fixed assets, keyed to asset detail
 * records and filtered by transaction type and organization. A caller sets a period with
 * SetDataPeriod, which loads that period's rows. CalculateDepreciation then fills or creates one
 * row per qualifying asset detail, and SetDepreciation, ClearDepreciation or DeleteDepreciation
 * edit rows directly. UpdateData writes a pair of ledger entries per row and saves the rows in one
 * transaction. After commit it passes the rows saved by DeleteDepreciation to AssetManager. The
 * period and transaction id held in the fields are shared by every query and by the ledger step.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Utilities;
using GARRERIA.AccBusiness.Ledger;

namespace GARRERIA.AccBusiness.Asset
{
    public class Asset_Dep:GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Period used by LoadData, CheckLastPeriod, CalculateDepreciation and CreateLedger; those
        /// last three dereference it directly, so SetDataPeriod must run before them.
        /// </summary>
        private ReportPeriod mDataPeriod;
        /// <summary>
        /// Transaction type bound as the TRAN_ID parameter in every query, and compared with
        /// TranIDType.Asset to choose the ledger transaction id.
        /// </summary>
        private string mTranId = string.Empty;
        /// <summary>
        /// Snapshot of rows taken by DeleteDepreciation with zeroed amounts; it stays set until the
        /// next DeleteDepreciation call and is passed to AssetManager after each successful
        /// UpdateData.
        /// </summary>
        private DataTable tblDel=new DataTable();

        /// <summary>
        /// Builds an object for the "asset_dep" table and registers its field list; no rows are
        /// loaded until a Load method or SetDataPeriod is called.
        /// </summary>
        public Asset_Dep(GARRERIAMain ftsmain):base(ftsmain,"asset_dep")
        {
            LoadFields();
        }

        /// <summary>
        /// Builds the object on an existing DataSet and stores the transaction type before the
        /// field list is registered.
        /// </summary>
        public Asset_Dep(GARRERIAMain ftsmain,DataSet ds,string tranid):base(ftsmain,ds,"asset_dep",true)
        {
            mTranId = tranid;
            LoadFields();
        }

        /// <summary>
        /// Sets both the transaction type and the period, then reloads at once, so the rows in
        /// DataTable always match the last period set.
        /// </summary>
        public void SetDataPeriod(ReportPeriod dataperiod,string tranid)
        {
            mTranId = tranid;
            mDataPeriod = dataperiod;
            LoadData();
        }

        /// <summary>
        /// The WHERE 1=0 clause returns no rows but gives the table the same joined column layout
        /// as the other loads, so new rows can hold the asset columns.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = "SELECT ASSET_DEP.*,ASSET.ORGANIZATION_ID, ASSET.ASSET_NO,ASSET.DESCRIPTION,ASSET.FA_CLASS_ID,ASSET_DETAIL.FA_SOURCE_ID "+
                      "FROM ASSET INNER JOIN ASSET_DETAIL ON ASSET.PR_KEY=ASSET_DETAIL.FR_KEY INNER JOIN ASSET_DEP ON ASSET_DETAIL.PR_KEY = ASSET_DEP.FR_KEY " +
                      " WHERE 1=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);        
            LoadDataByCommand(cmd);
        }

        /// <summary>
        /// With no period set this method does nothing and leaves DataTable as it was.
        /// </summary>
        public override void LoadData()
        {
            if (mDataPeriod != null)
            {
                // Only rows whose DAY_START and DAY_END equal the period bounds exactly are
                // loaded; a row stored with different bounds inside the same range is not matched.
                string sql = "SELECT ASSET_DEP.*,ASSET.ORGANIZATION_ID, ASSET.ASSET_NO,ASSET.DESCRIPTION,ASSET.FA_CLASS_ID,ASSET_DETAIL.FA_SOURCE_ID " +
                " FROM ASSET INNER JOIN ASSET_DETAIL ON ASSET.PR_KEY=ASSET_DETAIL.FR_KEY INNER JOIN ASSET_DEP ON ASSET_DETAIL.PR_KEY = ASSET_DEP.FR_KEY " +
                " WHERE ASSET_DEP.DAY_START= " + Functions.ParseDate(mDataPeriod.DayStart) +
                " and ASSET_DEP.DAY_END= " + Functions.ParseDate(mDataPeriod.DayEnd);
                // The organization filter is added only when multi-organization mode is on and the
                // user has an organization; its bare column name is rewritten to
                // ASSET.ORGANIZATION_ID so it stays unambiguous in the join.
                if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != string.Empty)
                {
                    sql = sql + " AND " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "ASSET.ORGANIZATION_ID");
                }
                sql = sql + " and ASSET.TRAN_ID=" + GARRERIAMain.BuildParameterName("TRAN_ID");
            
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, mTranId);
               
                LoadDataByCommand(cmd);                
            }
        }

        /// <summary>
        /// The key is bound as a Guid and compared with ASSET.PR_KEY, so it loads every
        /// depreciation row of every detail of one asset, across all periods, for the current
        /// transaction type.
        /// </summary>
        public override void LoadDataByFrkey( object fr_key)
        {
            string sql = "SELECT ASSET_DEP.*, ASSET.ORGANIZATION_ID,ASSET.ASSET_NO,ASSET.DESCRIPTION,ASSET.FA_CLASS_ID,ASSET_DETAIL.FA_SOURCE_ID " +
                "   FROM ASSET INNER JOIN ASSET_DETAIL ON ASSET.PR_KEY=ASSET_DETAIL.FR_KEY INNER JOIN ASSET_DEP ON ASSET_DETAIL.PR_KEY = ASSET_DEP.FR_KEY " +
                "   WHERE EXISTS(SELECT 'TRUE' FROM ASSET,ASSET_DETAIL WHERE ASSET.PR_KEY=ASSET_DETAIL.FR_KEY AND ASSET.PR_KEY=" + GARRERIAMain.BuildParameterName("PR_KEY")+ " and ASSET_DETAIL.PR_KEY=ASSET_DEP.FR_KEY)";
            if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != string.Empty)
            {
                sql = sql + " AND " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "ASSET.ORGANIZATION_ID");
            }
            sql = sql + " and ASSET.TRAN_ID=" + GARRERIAMain.BuildParameterName("TRAN_ID");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, fr_key );
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, mTranId);
            LoadDataByCommand(cmd);
        }

        /// <summary>
        /// Each lookup table is loaded only if the DataSet lacks it, so calling this again or
        /// sharing a DataSet does not reload anything.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") <0)
            {
                // The "0=1" filter loads the DM_PR_DETAIL table with its columns but no rows.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "0=1");    
            }

            if (DataSet.Tables.IndexOf("DM_JOB") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_JOB", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_EXPENSE") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_EXPENSE", "ACTIVE=1");
            }


            if (DataSet.Tables.IndexOf("DM_FA_CLASS") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_FA_CLASS", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_FA_SOURCE") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_FA_SOURCE", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
            {
                // DM_ACCOUNT holds only active leaf accounts (IS_PARENT=0) and is later handed to
                // LedgerManager in CreateLedger.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_ITEM,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");
            }

            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                // DM_ORGANIZATION is required by CheckBusinessRules and CreateLedger, which read
                // it without checking that it exists.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }
        }

        /// <summary>
        /// Reloads the lookup tables without the presence checks of LoadOtherDm; DM_PR_DETAIL is
        /// the only one it leaves untouched.
        /// </summary>
        public override void RefreshDm()
        {
           
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_JOB", "ACTIVE=1");
           
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_EXPENSE", "ACTIVE=1");
            
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_FA_CLASS", "ACTIVE=1");
            
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_FA_SOURCE", "ACTIVE=1");

            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_ITEM,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");
            
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
        }

        /// <summary>
        /// PR_KEY is registered as the key field; FR_KEY points to an ASSET_DETAIL row.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_START", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_END", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID_CONTRA", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE_EXTRA", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_EXTRA", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSET_NO", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_CLASS_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_SOURCE_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOCKED", DbType.Boolean));
            // These five names are the columns that come from the joined ASSET and ASSET_DETAIL
            // tables rather than ASSET_DEP.
            ExcludedFieldList = "ASSET_NO,FA_CLASS_ID,FA_SOURCE_ID,DESCRIPTION,ORGANIZATION_ID";
            
        }

        /// <summary>
        /// Every new row starts with the user's organization; CalculateDepreciation and
        /// SetDepreciation may replace it with the asset's own organization.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
            dr.EndEdit();
            return dr;
        }

        /// <summary>
        /// In multi-organization mode each non-deleted row's ORGANIZATION_ID must be a key in
        /// DM_ORGANIZATION; the first failure throws with the row's position.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Counts every row, deleted ones included, so the reported index matches the row's
            // position in DataTable.Rows.
            int i = 0;
            foreach (DataRow dr in DataTable.Rows) {
                // Rows.Find is evaluated before the IsMultiOrganization test, so DM_ORGANIZATION
                // must be loaded with a primary key even in single-organization mode.
                if (dr.RowState!=DataRowState.Deleted && DataSet.Tables["DM_ORGANIZATION"].Rows.Find(dr["ORGANIZATION_ID"]) == null && GARRERIAMain.IsMultiOrganization) {
                    throw new GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", TableName, "ORGANIZATION_ID", i);
                }
                i = i + 1;
            }
                      
        }

        /// <summary>
        /// Throws if any depreciation row for this transaction type and the user's organization
        /// starts after the current period ends, so a period can only be recalculated while no
        /// later period has rows.
        /// </summary>
        public void CheckLastPeriod()
        {
            // The organization filter is always applied here, whether or not multi-organization
            // mode is on.
            string sql = "select top 1 pr_key from ASSET_DEP WHERE DAY_START > " + Functions.ParseDate(mDataPeriod.DayEnd) +
                            " and exists(select 'true' from ASSET, ASSET_DETAIL WHERE ASSET.PR_KEY=ASSET_DETAIL.FR_KEY AND ASSET_DETAIL.PR_KEY=ASSET_DEP.FR_KEY AND " +
                            " " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "ASSET.ORGANIZATION_ID") + " AND ASSET.TRAN_ID=" + GARRERIAMain.BuildParameterName("TRAN_ID") + ")";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, mTranId);
            DataTable tbl= GARRERIAMain.DbMain.LoadDataTable(cmd, "tmp");
            if (tbl.Rows.Count > 0)
            {
                throw new GARRERIAException("MSG_FOLLOWING_DEPCIATION_EXISTS");
            }
        }

        /// <summary>
        /// Recomputes this period's amounts in memory and saves nothing; UpdateData must be called
        /// afterwards to write rows and ledger entries.
        /// </summary>
        public void CalculateDepreciation()
        {
            // Runs first, so a later period that already has rows stops the calculation before any
            // row is changed.
            CheckLastPeriod();
            // FR_KEY becomes the primary key for the whole calculation so Rows.Find can look rows
            // up by asset detail key; the loaded rows must therefore have distinct FR_KEY values,
            // or setting the key throws.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["FR_KEY"] };
            string strDepByMonth = GARRERIAMain.SystemVars.GetSystemVar("DEP_METHOD_ID_BY_MONTH").ToString();

            int decAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            // Selects every asset detail that starts on or before the period end and has no end
            // date or ends on or after the period start, that is, every detail whose life overlaps
            // the period.
            string sql = "select ASSET_DETAIL.PR_KEY, ASSET.ORGANIZATION_ID, ASSET.ASSET_NO, ASSET.FA_CLASS_ID,ASSET.DESCRIPTION, ASSET.DEP_ACCOUNT_ID, ASSET.EXPENSE_ACCOUNT_ID, ASSET.EXPENSE_ID, ASSET.JOB_ID, ASSET.PR_DETAIL_ID," +
                        "ASSET.DEP_METHOD_ID, ASSET_DETAIL.FA_SOURCE_ID,ASSET_DETAIL.EFFECTIVE_DATE,ASSET_DETAIL.END_DATE,ASSET_DETAIL.DEP_RATE,ASSET_DETAIL.DEP_RATE_EXTRA,REMAIN_VALUE_CURRENT,REMAIN_VALUE_CURRENT_EXTRA" +
                        " from ASSET INNER JOIN ASSET_DETAIL ON ASSET.PR_KEY=ASSET_DETAIL.FR_KEY " +
                        " WHERE EFFECTIVE_DATE <= " + Functions.ParseDate(mDataPeriod.DayEnd) +
                        " and (END_DATE IS NULL OR (END_DATE IS NOT NULL AND END_DATE >= " + Functions.ParseDate(mDataPeriod.DayStart) + "))";
            sql = sql + " AND " + GetOrganizationFilter();
            sql = sql + " AND ASSET.TRAN_ID=" + GARRERIAMain.BuildParameterName("TRAN_ID");
            sql += " ORDER BY ASSET.ASSET_NO";
            
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, mTranId);
            DataTable tblTmp = GARRERIAMain.DbMain.LoadDataTable(cmd, "TMP");
            //Xóa dữ liệu khấu hao hiện tại
            foreach (DataRow dr in DataTable.Rows) {
                if (dr.RowState != DataRowState.Deleted)
                {
                    dr["AMOUNT"] = 0;
                    dr["AMOUNT_EXTRA"] = 0;
                    dr.EndEdit();
                }
            }
                
            foreach (DataRow rowAsset in tblTmp.Rows)
            {
                //Trường hợp theo tháng hoặc theo hệ số
                if (rowAsset["DEP_METHOD_ID"].ToString() == DepMethod.BY_MONTH || rowAsset["DEP_METHOD_ID"].ToString() == DepMethod.BY_RATIO)
                {
                    //Số ngày trong kỳ
                    int numofdays = mDataPeriod.DayEnd.Subtract(mDataPeriod.DayStart).Days + 1;

                    //Ngày bắt đầu khấu hao
                    DateTime daystartdep = (DateTime)rowAsset["EFFECTIVE_DATE"];
                    //Số ngày khấu hao
                    int numofdaysdep = 0;
                    // Stored in LOCKED; set to 1 only when the asset's END_DATE falls on or before
                    // the period end.
                    int trans_status = 0;
                    // The same day count applies to an open-ended asset and to one whose END_DATE
                    // is after the period end: depreciation runs to the period end.
                    if (rowAsset["END_DATE"] == System.DBNull.Value)
                    {
                        //Nếu ngày bắt đầu khấu hao <= ngày bắt đầu kỳ thì số ngày khởi tạo là số ngày trong kỳ
                        if (daystartdep.CompareTo(mDataPeriod.DayStart) <= 0)
                        {
                            numofdaysdep = numofdays;
                        }
                        //Nếu ngày bắt đầu khấu hao > ngày bắt đầu kỳ thì số ngày khởi tạo là ngày kết thúc kỳ - ngày bắt đầu khấu hao + 1
                        else
                        {
                            // Example: period ending on the 31st, effective date the 11th, so 31 -
                            // 11 + 1 = 21 days.
                            numofdaysdep = mDataPeriod.DayEnd.Subtract(daystartdep.Date).Days + 1;
                        }
                    }
                    else
                    {
                        if ((DateTime)rowAsset["END_DATE"] > mDataPeriod.DayEnd)
                        {
                            //Nếu ngày bắt đầu khấu hao <= ngày bắt đầu kỳ thì số ngày khởi tạo là số ngày trong kỳ
                            if (daystartdep.CompareTo(mDataPeriod.DayStart) <= 0)
                            {
                                numofdaysdep = numofdays;
                            }
                            //Nếu ngày bắt đầu khấu hao > ngày bắt đầu kỳ thì số ngày khởi tạo là ngày kết thúc kỳ - ngày bắt đầu khấu hao + 1
                            else
                            {
                                numofdaysdep = mDataPeriod.DayEnd.Subtract(daystartdep.Date).Days + 1;
                            }
                        }
                        else
                        {
                            //Nếu ngày bắt đầu khấu hao <= ngày bắt đầu kỳ thì số ngày khởi tạo là ngày kết thúc khấu hao - ngày bắt đầu kỳ + 1
                            if (daystartdep.CompareTo(mDataPeriod.DayStart)<=0)
                            {
                                // END_DATE inside the period cuts the count, e.g. period from the
                                // 1st and END_DATE the 20th gives 20 days.
                                numofdaysdep = ((DateTime)rowAsset["END_DATE"]).Subtract(mDataPeriod.DayStart).Days + 1;
                            }
                            //Nếu ngày bắt đầu khấu hao > ngày bắt đầu kỳ thì số ngày khởi tạo là ngày kết thúc khấu hao - ngày bắt đầu khấu hao + 1
                            else
                            {
                                // Both ends fall inside the period, e.g. effective the 5th,
                                // END_DATE the 20th gives 16 days.
                                numofdaysdep = ((DateTime)rowAsset["END_DATE"]).Subtract(daystartdep.Date).Days + 1;
                            }
                            trans_status = 1;
                        }
                    }
                    


                    //Chỉ khấu hao cho tài sản có giá trị còn lại > 0
                    if ((decimal)rowAsset["REMAIN_VALUE_CURRENT"] > 0)
                    {
                        //Số tiền khấu hao trong kỳ = ROUND(KHDM/Số ngày trong kỳ * Số ngày khấu hao, decAmount)
                        decimal decDepAmount = Functions.Round((decimal)rowAsset["DEP_RATE"] / numofdays * numofdaysdep, decAmount);
                        // The extra amount is rounded to the same number of decimals as the main
                        // amount.
                        decimal decDepAmountExtra = Functions.Round((decimal)rowAsset["DEP_RATE_EXTRA"] / numofdays * numofdaysdep, decAmount);

                        //Nếu giá trị còn lại sau khấu hao <= mức khấu hao một ngày
                        //thì số tiền khấu hao bằng giá trị còn lại
                        if ((decimal)rowAsset["REMAIN_VALUE_CURRENT"] - decDepAmount  <= (decimal)rowAsset["DEP_RATE"]/numofdays)
                        {
                            decDepAmount = (decimal)rowAsset["REMAIN_VALUE_CURRENT"];
                            // The extra amount is then also set to its whole remaining value,
                            // whatever its own calculation gave.
                            decDepAmountExtra = (decimal)rowAsset["REMAIN_VALUE_CURRENT_EXTRA"];
                        }

                        // The lookup uses the temporary FR_KEY primary key, matching the asset
                        // detail key from the query.
                        DataRow row = DataTable.Rows.Find(rowAsset["PR_KEY"]); //Lưu cứng hay ko lưu cứng
                        
                        // An existing row keeps its accounts, expense, job and detail ids; only
                        // the asset columns, amounts and LOCKED are refreshed.
                        if (row != null)
                        {
                            row["ORGANIZATION_ID"] = rowAsset["ORGANIZATION_ID"];
                            row["ASSET_NO"] = rowAsset["ASSET_NO"];
                            row["FA_CLASS_ID"] = rowAsset["FA_CLASS_ID"];
                            row["DESCRIPTION"] = rowAsset["DESCRIPTION"];
                            row["FA_SOURCE_ID"] = rowAsset["FA_SOURCE_ID"];
                            row["AMOUNT"] = decDepAmount;
                            row["AMOUNT_EXTRA"] = decDepAmountExtra;
                            row["LOCKED"] = trans_status;
                        }
                        else
                        {
                            //Thêm mới bản ghi khấu hao
                            row = AddNew();
                            row["DAY_START"] = mDataPeriod.DayStart;
                            row["DAY_END"] = mDataPeriod.DayEnd;
                            row["FR_KEY"] = rowAsset["PR_KEY"];
                            row["ORGANIZATION_ID"] = rowAsset["ORGANIZATION_ID"];
                            row["ASSET_NO"] = rowAsset["ASSET_NO"];
                            row["FA_CLASS_ID"] = rowAsset["FA_CLASS_ID"];
                            row["DESCRIPTION"] = rowAsset["DESCRIPTION"];
                            row["FA_SOURCE_ID"] = rowAsset["FA_SOURCE_ID"];
                            row["AMOUNT"] = decDepAmount;
                            row["AMOUNT_EXTRA"] = decDepAmountExtra;
                            row["ACCOUNT_ID"] = rowAsset["DEP_ACCOUNT_ID"];
                            row["ACCOUNT_ID_CONTRA"] = rowAsset["EXPENSE_ACCOUNT_ID"];
                            row["EXPENSE_ID"] = rowAsset["EXPENSE_ID"];
                            row["JOB_ID"] = rowAsset["JOB_ID"];
                            row["PR_DETAIL_ID"] = rowAsset["PR_DETAIL_ID"];
                            row["LOCKED"] = trans_status;
                            row.EndEdit();
                        }
                    }
                }
                else if (rowAsset["DEP_METHOD_ID"].ToString() == DepMethod.BY_YEAR && mDataPeriod.DayEnd == mDataPeriod.DayEndOfCurrentYear)
                {
                    //Số ngày trong năm
                    int numofdays = mDataPeriod.DayEnd.Subtract(mDataPeriod.DayStartOfCurrentYear).Days + 1;

                    //Ngày bắt đầu khấu hao
                    DateTime daystartdep = (DateTime)rowAsset["EFFECTIVE_DATE"];
                    //Số ngày khấu hao
                    int numofdaysdep = 0;
                    // Unlike the monthly branch, any non-null END_DATE sets this to 1, even one
                    // after the year end.
                    int trans_status = 0;

                    if (rowAsset["END_DATE"] == System.DBNull.Value)
                    {
                        //Nếu ngày bắt đầu khấu hao <= ngày bắt đầu kỳ thì số ngày khởi tạo là số ngày trong kỳ
                        if (daystartdep.CompareTo(mDataPeriod.DayStartOfCurrentYear) <= 0)
                        {
                            numofdaysdep = numofdays;
                        }
                        //Nếu ngày bắt đầu khấu hao > ngày bắt đầu kỳ thì số ngày khởi tạo là ngày kết thúc kỳ - ngày bắt đầu khấu hao + 1
                        else
                        {
                            // Example: effective on day 100 of a 365-day year gives 365 - 100 + 1
                            // = 266 days.
                            numofdaysdep = mDataPeriod.DayEnd.Subtract(daystartdep.Date).Days + 1;
                        }
                    }
                    else
                    {
                        //Nếu ngày bắt đầu khấu hao <= ngày bắt đầu kỳ thì số ngày khởi tạo là ngày kết thúc khấu hao - ngày bắt đầu kỳ + 1
                        if (daystartdep.CompareTo(mDataPeriod.DayStartOfCurrentYear) <= 0)
                        {
                            // As in the monthly branch, an END_DATE later than the year end is
                            // capped at the year end, so the day count stays within the year.
                            numofdaysdep = (((DateTime)rowAsset["END_DATE"]) > mDataPeriod.DayEnd ? mDataPeriod.DayEnd : (DateTime)rowAsset["END_DATE"]).Subtract(mDataPeriod.DayStartOfCurrentYear).Days + 1;
                        }
                        //Nếu ngày bắt đầu khấu hao > ngày bắt đầu kỳ thì số ngày khởi tạo là ngày kết thúc khấu hao - ngày bắt đầu khấu hao + 1
                        else
                        {
                            // The later of the two start dates is used, and the end is capped at
                            // the year end.
                            numofdaysdep = (((DateTime)rowAsset["END_DATE"]) > mDataPeriod.DayEnd ? mDataPeriod.DayEnd : (DateTime)rowAsset["END_DATE"]).Subtract(daystartdep.Date).Days + 1;
                        }
                        trans_status = 1;
                    }

                    //Chỉ khấu hao cho tài sản có giá trị còn lại > 0
                    if ((decimal)rowAsset["REMAIN_VALUE_CURRENT"] > 0)
                    {
                        //Số tiền khấu hao trong kỳ = ROUND(KHDM/Số ngày trong kỳ * Số ngày khấu hao, decAmount)
                        decimal decDepAmount = Functions.Round((decimal)rowAsset["DEP_RATE"] / numofdays * numofdaysdep, decAmount);
                        if (decDepAmount > (decimal)rowAsset["REMAIN_VALUE_CURRENT"])
                        {
                            decDepAmount = (decimal)rowAsset["REMAIN_VALUE_CURRENT"];
                        }

                        // The extra amount is clamped separately against its own remaining value.
                        decimal decDepAmountExtra = Functions.Round((decimal)rowAsset["DEP_RATE_EXTRA"] / numofdays * numofdaysdep, decAmount);
                        if (decDepAmountExtra > (decimal)rowAsset["REMAIN_VALUE_CURRENT_EXTRA"])
                        {
                            decDepAmountExtra = (decimal)rowAsset["REMAIN_VALUE_CURRENT_EXTRA"];
                        }

                        DataRow row = DataTable.Rows.Find(rowAsset["PR_KEY"]); //Lưu cứng hay ko lưu cứng

                        if (row != null)
                        {
                            row["ORGANIZATION_ID"] = rowAsset["ORGANIZATION_ID"];
                            row["ASSET_NO"] = rowAsset["ASSET_NO"];
                            row["FA_CLASS_ID"] = rowAsset["FA_CLASS_ID"];
                            row["DESCRIPTION"] = rowAsset["DESCRIPTION"];
                            row["FA_SOURCE_ID"] = rowAsset["FA_SOURCE_ID"];
                            row["AMOUNT"] = decDepAmount;
                            row["AMOUNT_EXTRA"] = decDepAmountExtra;
                            row["LOCKED"] = trans_status;
                        }
                        else
                        {
                            //Thêm mới bản ghi khấu hao
                            row = AddNew();
                            row["DAY_START"] = mDataPeriod.DayStart;
                            row["DAY_END"] = mDataPeriod.DayEnd;
                            row["FR_KEY"] = rowAsset["PR_KEY"];
                            row["ORGANIZATION_ID"] = rowAsset["ORGANIZATION_ID"];
                            row["ASSET_NO"] = rowAsset["ASSET_NO"];
                            row["FA_CLASS_ID"] = rowAsset["FA_CLASS_ID"];
                            row["DESCRIPTION"] = rowAsset["DESCRIPTION"];
                            row["FA_SOURCE_ID"] = rowAsset["FA_SOURCE_ID"];
                            row["AMOUNT"] = decDepAmount;
                            row["AMOUNT_EXTRA"] = decDepAmountExtra;
                            row["ACCOUNT_ID"] = rowAsset["DEP_ACCOUNT_ID"];
                            row["ACCOUNT_ID_CONTRA"] = rowAsset["EXPENSE_ACCOUNT_ID"];
                            row["EXPENSE_ID"] = rowAsset["EXPENSE_ID"];
                            row["JOB_ID"] = rowAsset["JOB_ID"];
                            row["PR_DETAIL_ID"] = rowAsset["PR_DETAIL_ID"];
                            row["LOCKED"] = trans_status;
                            row.EndEdit();
                        }
                    }
                }
            }

            // Clears the temporary key so other code that expects no primary key on DataTable is
            // not affected.
            DataTable.PrimaryKey = null;
        }

        /// <summary>
        /// Checks only rows already in memory, current versions only, for one that ends after the
        /// given date within the user's organization.
        /// </summary>
        public bool ExistsAfterDate(DateTime date)
        {
            // The filter compares DAY_END strictly, so a row ending on the date itself does not
            // count.
            DataView dv = new DataView(DataTable, "day_end > " + Functions.ParseDateFilter(date) + " AND " + GetOrganizationFilter(), "", DataViewRowState.CurrentRows);
            if (dv.Count >0)
                return true;
            return false;
        }

        /// <summary>
        /// Finds this asset detail's row for the given period or creates one, then sets the amounts
        /// and the lock flag either way.
        /// </summary>
        public void SetDepreciation(object fr_key, ReportPeriod dataperiod,decimal amount,decimal amountextra, DataRow assetrow, bool locked)
        {
            DataRow row = GetRow(fr_key, dataperiod);
            // Accounts and analysis ids are copied from the asset row only on creation; an
            // existing row keeps its own.
            if (row == null)
            {
                row = AddNew();
                row["FR_KEY"] = fr_key;
                row["DAY_START"] = dataperiod.DayStart;
                row["DAY_END"] = dataperiod.DayEnd;
                row["ACCOUNT_ID"] = assetrow["DEP_ACCOUNT_ID"];
                row["ACCOUNT_ID_CONTRA"] = assetrow["EXPENSE_ACCOUNT_ID"];
                row["EXPENSE_ID"] = assetrow["EXPENSE_ID"];
                row["JOB_ID"] = assetrow["JOB_ID"];
                row["PR_DETAIL_ID"] = assetrow["PR_DETAIL_ID"];
                row["ORGANIZATION_ID"] = assetrow["ORGANIZATION_ID"];
            }
            row["AMOUNT"] = amount;
            row["AMOUNT_EXTRA"] = amountextra;
            row["LOCKED"] = locked;
            row.EndEdit();
        }

        /// <summary>
        /// Linear scan matching the key and both period bounds exactly; it returns the first match
        /// or null. Rows with a null FR_KEY or date would fail the casts.
        /// </summary>
        public DataRow GetRow(object fr_key, ReportPeriod dataperiod)
        {
            foreach (DataRow dr in DataTable.Rows)
            {
                // The key is unboxed as a Guid, so fr_key must be a boxed Guid or the cast throws.
                if (IsValidRow(dr) && (Guid)dr["FR_KEY"]==(Guid)fr_key && (DateTime)dr["DAY_START"]== dataperiod.DayStart && (DateTime)dr["DAY_END"]== dataperiod.DayEnd){
                    return dr;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds two balancing ledger entries for each valid row and replaces the period's
        /// existing entries, inside the caller's transaction.
        /// </summary>
        private void CreateLedger(DbTransaction tran)
        {
            string tranid;
            // Asset depreciation and any other transaction type post under different ledger
            // transaction ids read from system variables.
            if (mTranId == TranIDType.Asset)
            {
                tranid = GARRERIAMain.SystemVars.GetSystemVar("FA_DEP_TRAN_ID").ToString();
            }
            else
            {
                tranid = GARRERIAMain.SystemVars.GetSystemVar("CCDC_DEP_TRAN_ID").ToString();
            }
            
            string strMainCurrency = GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString();
            // The ledger manager gets the organization and account lookups, so LoadOtherDm must
            // have loaded them before saving.
            LedgerManager ledgermanager = new LedgerManager(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"], null,DataSet.Tables["DM_ACCOUNT"]);
            
            foreach (DataRow r in DataTable.Rows)
            {
                if (IsValidRow(r))
                {
                    LedgerObject ledgerObj = new LedgerObject();

                    // The ledger header key is the row's FR_KEY (the asset detail) and the detail
                    // key is the depreciation row's own PR_KEY.
                    ledgerObj.Pr_Key = (Guid)r["fr_key"];
                    ledgerObj.Pr_Key_Detail = (Guid)r["pr_key"];
                    ledgerObj.Organization_ID = (string)r["ORGANIZATION_ID"];
                    ledgerObj.Tran_ID = tranid;
                    // A zero setting posts on the period end; otherwise the setting is the day of
                    // the period-end month to post on, and that day must exist in the month or the
                    // DateTime constructor throws.
                    if ((int)GARRERIAMain.SystemVars.GetSystemVar("DATE_RECORD_FA_DEPRECIATION") == 0)
                    {
                        ledgerObj.Tran_Date = mDataPeriod.DayEnd;
                        // The voucher number is the ledger transaction id, a dash, the month
                        // padded to two digits and the year padded to four, e.g. month 3 gives
                        // "03".
                        ledgerObj.Tran_No = tranid + "-" + mDataPeriod.DayEnd.Month.ToString().PadLeft(2, '0') + "/" + mDataPeriod.DayEnd.Year.ToString().PadLeft(4, '0');
                    }
                    else
                    {
                        DateTime date = new DateTime(mDataPeriod.DayEnd.Year, mDataPeriod.DayEnd.Month, (int)GARRERIAMain.SystemVars.GetSystemVar("DATE_RECORD_FA_DEPRECIATION"));
                        ledgerObj.Tran_Date = date;
                        ledgerObj.Tran_No = tranid + "-" + date.Month.ToString().PadLeft(2, '0') + "/" + date.Year.ToString().PadLeft(4, '0');
                    }

                    ledgerObj.Contract_No = string.Empty;
                    ledgerObj.Contract_Date = DateTime.Today;
                    ledgerObj.Payment_Method_Id = string.Empty;
                    ledgerObj.Payment_Term_Id = string.Empty;
                    ledgerObj.Payment_Date = DateTime.Today;
                    ledgerObj.Contact_Person = string.Empty;
                    ledgerObj.Address = string.Empty;
                    ledgerObj.Comments = string.Empty;
                    // These casts need non-null values; DESCRIPTION, the account ids and the
                    // detail, expense and job ids must all be set or the cast throws.
                    ledgerObj.Description = (string)r["Description"];
                    ledgerObj.Description_Uls = string.Empty;

                    // Entries are posted in the main currency at rate 1, so the original amount
                    // equals the amount.
                    ledgerObj.Currency_ID = strMainCurrency;
                    ledgerObj.Exchange_Rate = 1;
                    ledgerObj.Exchange_Rate_Extra = (decimal)r["Exchange_Rate_Extra"];

                    ledgerObj.Amount = (decimal)r["amount"];
                    ledgerObj.Amount_Orig = (decimal)r["amount"];
                    ledgerObj.Amount_Extra = (decimal)r["amount_extra"];

                    ledgerObj.Quantity = 1;
                    ledgerObj.Unit_Price = (decimal)r["amount"];
                    ledgerObj.Unit_Price_Orig = (decimal)r["amount"];

                    // The credit side goes to ACCOUNT_ID with ACCOUNT_ID_CONTRA as its contra
                    // account.
                    ledgerObj.Debit_Credit = DebitCredit.CRD;
                    ledgerObj.Account_ID = (string)r["ACCOUNT_ID"];
                    ledgerObj.Account_ID_Contra = (string)r["ACCOUNT_ID_CONTRA"];
                    ledgerObj.Pr_Detail_ID = (string)r["Pr_Detail_ID"];
                    ledgerObj.Expense_ID = (string)r["Expense_ID"];
                    ledgerObj.Job_ID = (string)r["Job_ID"];
                    ledgerObj.Item_ID = string.Empty;
                    // A copy is added because the same object is changed next for the debit side.
                    ledgermanager.Add(ledgerObj.Copy());

                    // The debit side swaps the two accounts, so each row posts the same amount to
                    // both sides.
                    ledgerObj.Debit_Credit = DebitCredit.DEB;
                    ledgerObj.Account_ID = (string)r["ACCOUNT_ID_CONTRA"];
                    ledgerObj.Account_ID_Contra = (string)r["ACCOUNT_ID"];
                    ledgerObj.Pr_Detail_ID = (string)r["Pr_Detail_ID"];
                    ledgerObj.Expense_ID = (string)r["Expense_ID"];
                    ledgerObj.Job_ID = (string)r["Job_ID"];
                    ledgerObj.Item_ID = string.Empty;
                    ledgermanager.Add(ledgerObj.Copy());
        
                }
            }
            // Existing entries for this transaction id and period end are removed before the new
            // ones are written, so recalculating replaces the earlier entries.
            ledgermanager.RemoveAll(tranid, mDataPeriod.DayEnd, tran);
            ledgermanager.Update(tran);
        }

        public override void SetRole()
        {
            base.GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.ASSET_DEP;
        }

        /// <summary>
        /// Writes the ledger entries and then the rows in one transaction, a local one in
        /// LocalServer mode and the online one otherwise.
        /// </summary>
        public override void UpdateData()
        {
            DbTransaction tran=null;
            try
            {
                using (DbConnection con = GARRERIAMain.DbMain.CreateConnection())
                {
                    if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.LocalServer)
                    {
                        // The connection is opened only in LocalServer mode; in the other mode
                        // DbMain holds the transaction itself.
                        con.Open();
                        tran = con.BeginTransaction();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.BeginTransactionOnline();
                    }
                    // The ledger is built before the rows are saved, from the in-memory rows, so
                    // both writes share the same transaction.
                    CreateLedger(tran);
                    base.UpdateData(tran);
                    if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.LocalServer)
                    {
                        tran.Commit();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.CommitTransactionOnline();
                    }
                    // Runs only after a successful commit and outside the transaction, handing
                    // over the zeroed rows kept by DeleteDepreciation.
                    AssetManager.UpdateDepreciation(GARRERIAMain,mTranId, tblDel);
                }
            }
            catch (System.Exception)
            {
                // Errors from the rollback itself are discarded so the original exception is the
                // one rethrown.
                try
                {
                    if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.LocalServer)
                    {
                        tran.Rollback();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.RollbackTransaction(GARRERIAMain.DbMain.CurrentTransaction);
                    }
                }
                catch (System.Exception)
                { ;}
                throw;
            }
            
        }

        /// <summary>
        /// Marks every row for deletion, keeping a copy with zero amounts for AssetManager when
        /// UpdateData runs.
        /// </summary>
        public void DeleteDepreciation()
        {
            // The copy is taken before Restore and DeleteAll so it keeps the keys and period of
            // the rows being removed.
            tblDel = DataTable.Copy();
            foreach (DataRow r in tblDel.Rows)
            {
                r["AMOUNT"] = 0;
                r["AMOUNT_EXTRA"] = 0;
            }
            Restore();
            DeleteAll();
        }

        /// <summary>
        /// Deletes every valid row whose DAY_END is on or after the given date; the change reaches
        /// the database only through UpdateData.
        /// </summary>
        public void ClearDepreciation(object fr_key, DateTime date)
        {
            // Rows are collected first and deleted in a second loop, because deleting a row inside
            // the foreach changes the collection being enumerated.
            List<DataRow> rows = new List<DataRow>();
            foreach (DataRow r in DataTable.Rows)
            {
                if (IsValidRow(r) && DateTime.Compare((DateTime)r["DAY_END"], date) >= 0)
                {
                    rows.Add(r);
                }
            }
            
            foreach (DataRow r in rows)
            {
                r.Delete();
            }
        }
        /// <summary>
        /// Builds a quoted SQL condition on the user's organization; a null id becomes an empty
        /// string and each single quote is doubled, e.g. O'A becomes 'O''A'.
        /// </summary>
        protected override string GetOrganizationFilter()
        {
            return " ORGANIZATION_ID='" + (GARRERIAMain.UserInfo.OrganizationID ?? string.Empty).Replace("'", "''") + "' ";
        }
        
    }
}
