/*
 * Loads, edits and saves asset depreciation settings rows through the ObjectBase data layer, and
 * turns those settings into month-by-month depreciation schedule rows stored through
 * As_Assets_Dep_Detail. The constructor can run LoadData, which filters by the mStartDate to
 * mEndDate range and, when Group_Assets is set, by asset group; it then declares the field list.
 * LoadOtherDm fills the shared DataSet with lookup tables, including the period band table that
 * Calculate_Asset_Dep_All reads for its adjustment factor when present. UpdateData rewrites
 * placeholder values before the base save, and Calculate_Asset_Dep drives Calculate_Asset_Dep_All
 * for the assets tied to one settings key. GetAllDepOfAsset is a standalone static query for one
 * month's schedule rows.
 */
using System;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Classes;
using System.Data.Common;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using System.Text;
using HtmlAgilityPack;

namespace GARRERIA.HRMBusiness.ASM
{
	/// <summary>
	/// Assets Depreciation Infomation
	/// </summary>
	public class As_Asset_Dep_Info : ObjectBase
	{
		/// <summary>
		/// Group_Assets
		/// </summary>
		public string Group_Assets = string.Empty;
		/// <summary>
		/// mStartDate
		/// </summary>
		public DateTime mStartDate;
		/// <summary>
		/// mEndDate
		/// </summary>
		public DateTime mEndDate;

		/// <summary>
		/// constructer
		/// </summary>
		/// <param name="garreriaMain"></param>
		/// <param name="isEmpty"></param>
		/// <param name="NoDanhmuc"></param>
		public As_Asset_Dep_Info(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhmuc):
			base(garreriaMain, ModuleTable.ASSETS_DEP_INFO_TABLE, NoDanhmuc)
		{
			// When isEmpty is false, LoadData runs here, before any caller can set Group_Assets,
			// mStartDate or mEndDate. A caller that needs a range or group filter sets those
			// fields and calls LoadData again.
			if(!isEmpty)
				this.LoadData();
			// Fields are declared after the optional load, so the field list is built whether or
			// not data was read.
			this.LoadFields();
		}

		/// <summary>
		/// LoadFields
		/// </summary>
		public override void LoadFields()
		{
			// A fresh list replaces any earlier one, so calling this again rebuilds the list
			// rather than appending to it. Only the PR_KEY entry is passed true in the last
			// argument.
			this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldConstant.PR_KEY, DbType.Decimal, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldConstant.ASSET_NO, DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldConstant.ASSET_KEY, DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldConstant.ASSETDEP_TRAN_TYPE, DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, ModuleField.ASSET_COST, DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldConstant.ASSETDEP_TRAN_MONTH, DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldConstant.ASSETDEP_TRAN_PERCENT, DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldConstant.ASSETDEP_TRAN_VALUE, DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldConstant.ASSETDEP_TRAN_PURCHASE, DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldConstant.ASSETDEP_TRAN_ORG, DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldConstant.ACC_SH_KEY, DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldConstant.ACC_CR_KEY, DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldConstant.ACC_DR_KEY, DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, FieldConstant.REMARK, DbType.String, false));
		}

		/// <summary>
		/// load other data information
		/// </summary>
		public override void LoadOtherDm()
		{
			// With NoDanhmuc set, no lookup table is loaded. Each table is added only when the
			// DataSet holds none of that name, so repeated calls neither reload a table nor add a
			// duplicate name, which DataSet.Tables.Add would reject.
			if(!this.NoDanhmuc)
			{
				if(this.DataSet.Tables.IndexOf(AccountSubject.ModuleTableName) < 0)
					GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, AccountSubject.ModuleTableName, AccountSubject.ModuleTableName
						, AccountSubject.ModulePrimaryColumn);

				if(this.DataSet.Tables.IndexOf(ModuleTable.ASSET_TABLE) < 0)
					GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, ModuleTable.ASSET_TABLE, ModuleTable.ASSET_TABLE
						, ModuleField.PK);

				if(this.DataSet.Tables.IndexOf(ModuleTable.STATUS_TABLE) < 0)
				{
					// Unlike the other lookups, this table is built by a call and added as
					// returned, not loaded through TableManager.
					DataTable dt = TR.Status_TS.GetCheckStatusAsset();
					this.DataSet.Tables.Add(dt);
				}

				if(this.DataSet.Tables.IndexOf(EmployeeInfo.ModuleTableName) < 0)
					GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, EmployeeInfo.ModuleTableName, EmployeeInfo.ModuleTableName
						, EmployeeInfo.ModulePrimaryColumn);

				if(this.DataSet.Tables.IndexOf(Depart.ModuleTableName) < 0)
					GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Depart.ModuleTableName, Depart.ModuleTableName
						, Depart.ModulePrimaryColumn);

				if(this.DataSet.Tables.IndexOf(Asset_Group.ModuleTableName) < 0)
					GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Asset_Group.ModuleTableName, Asset_Group.ModuleTableName
						, Asset_Group.ModulePrimaryColumn);

				if(this.DataSet.Tables.IndexOf(ModuleTable.PERIOD_FAC_TABLE) < 0)
				{
					// This band table, keyed by PERIOD_KEY, supplies the ranges and adjustment
					// factors that Calculate_Asset_Dep_All matches against each asset's
					// depreciation length.
					string periodQuery = SqlInformation.As_Assets_Dep_Detail;
					GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, ModuleTable.PERIOD_FAC_TABLE, ModuleTable.PERIOD_FAC_TABLE
						, FieldConstant.PERIOD_KEY, periodQuery);
				}
			}
		}

		/// <summary>
		/// load all data information
		/// </summary>
		public override void LoadData()
		{
			// The two dates, formatted by Functions.ParseDate, fill the first two placeholders of
			// the base query.
			string query = string.Format(SqlInformation.As_Assets_Dep_Info, Functions.ParseDate(mStartDate), Functions.ParseDate(mEndDate));
			if (Group_Assets != string.Empty)
			{
				// The group filter text is appended only when Group_Assets is non-empty; otherwise
				// the query has no group condition.
				query = query + SqlInformation.As_Assets_Filter_By_GroupAssets;
			}
			DbCommand dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
			// This parameter carries Group_Assets under the ASSET_NO name and is added whether or
			// not the filter text was appended.
			this.GARRERIAMain.DbMain.AddInParameter(dbcmd, FieldConstant.ASSET_NO, DbType.String, Group_Assets);
			this.LoadDataByCommand(dbcmd);
			// DataTable is pointed at the loaded table named TableName, which is the table
			// UpdateData later reads.
			this.DataTable = this.DataSet.Tables[this.TableName];
		}


		/// <summary>
		/// Set Rols
		/// </summary>
		public override void SetRole()
		{
			// Assigns mMIRORIAFunction the constant tied to this depreciation settings table.
			this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSETS_DEP_INFO;
		}

		/// <summary>
        /// Update data
        /// </summary>
		/// <param name="tran"></param>
        public override void UpdateData(DbTransaction tran)
        {
			// Rows[0] must exist, so at least one row is required. That first row's
			// ASSETDEP_TRAN_TYPE decides the replacement for every row, and if it is deleted, no
			// replacement happens and the save proceeds unchanged.
			DataRow mainRow = this.DataTable.Rows[0];
			//Ket qua tinh khau hao Asset
			if(mainRow.RowState != DataRowState.Deleted)
			{
				string mCalculate_Type = mainRow[FieldConstant.ASSETDEP_TRAN_TYPE].ToString();
				string assNo = string.Empty;

				foreach(DataRow dr in this.DataTable.Rows)
				{
					if (dr.RowState != DataRowState.Deleted)
					{
						// Only rows whose ACC_DR_KEY holds the literal text MANUAL are rewritten.
						if(dr[FieldConstant.ACC_DR_KEY].ToString() == "MANUAL")
						{
							if (mCalculate_Type == FieldConstant.REF_TAB_PERIOD)
							{
								// For the REF_TAB_PERIOD type, a new key is drawn for each
								// matching row, so two MANUAL rows get different values. The
								// "####" format prints the key's whole-number digits without
								// padding: 37 gives "37".
								decimal pr_key = Functions.GetPr_key(FieldConstant.REF_TAB_PERIOD, this.GARRERIAMain, null);
								assNo = pr_key.ToString(@"####");
							}
							// For any other type, assNo is still empty, so the placeholder becomes
							// an empty string.
							dr[FieldConstant.ACC_DR_KEY] = assNo;
						}
					}
				}
			}
			// The base save runs after the rewrite, so the replaced values are the ones written.
			base.UpdateData(tran);
        }


		/// <summary>
		/// Tinh gia tri khau hao
		/// </summary>
		/// <param name="year"></param>
		/// <param name="pr_key"></param>
		/// <returns></returns>
		public DataTable Calculate_Asset_Dep(string year, string pr_key)
		{
			//Tinh lai toan bo ket qua Khau hao tai 1 nam
			string query = string.Format(SqlInformation.Dep_Info_By_Pr_Key, GARRERIAMain.BuildParameterName(FieldConstant.PR_KEY));
			// Loads the settings rows for one PR_KEY, passing the string pr_key into a decimal
			// parameter, then fully recalculates each row's asset for the given year.
			DbCommand dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
			this.GARRERIAMain.DbMain.AddInParameter(dbcmd, FieldConstant.PR_KEY, DbType.Decimal, pr_key);
			DataTable dtDepInfo = this.GARRERIAMain.DbMain.LoadDataTable(dbcmd, ModuleTable.ASSETS_DEP_INFO_TABLE);
			//get ket qua tinh toan

			DataTable dtAssetDepDetail = null;
			foreach(DataRow drDepInfo in dtDepInfo.Rows)
			{
				if(drDepInfo.RowState != DataRowState.Deleted)
				{
					try
					{
						// reCalulate is true, so each asset's old schedule rows are deleted before
						// new ones are built. Any exception is swallowed, and the loop moves on to
						// the next row.
						dtAssetDepDetail = Calculate_Asset_Dep_All(year, drDepInfo[FieldConstant.ASSET_NO].ToString(), true);
					}
					catch
					{

					}
				}
			}
			// Only the last successful call's table is returned; the result is null when no rows
			// were found or every call threw.
			return dtAssetDepDetail;
		}


		/// <summary>
        /// Khau hao
        /// </summary>
        /// <param name="year"></param>
        /// <param name="asset_no"></param>
        /// <param name="reCalulate"></param>
        /// <returns></returns>
        public DataTable Calculate_Asset_Dep_All(string year, string asset_no, bool reCalulate)
        {
            //Khdh = nguyen gia/so thang KH*so thang KH trong ky
            DataTable result = new DataTable();
            // Rebuilds the depreciation schedule for one asset, or all assets, for a year given as
            // text that must convert to Int16. The steps run in this order: optionally delete old
            // schedule rows, load the settings rows valid at year end, resume from any existing
            // schedule, choose the end date by method, then write monthly rows through a new
            // As_Assets_Dep_Detail per asset.
            string query = string.Empty;
            string checkDeleteQuery = string.Empty;
            string mAssetNO = asset_no;
            DateTime startDate = System.DateTime.Today;
            DateTime lastPeriodDate = System.DateTime.Today;
            DateTime Day_Start = (DateTime)Functions.DayStartOfMonth(1, Convert.ToInt16(year));
            // Day_End is the last day of December of that year; it is bound as the cutoff into the
            // settings query and the existing-schedule query.
            DateTime Day_End = (DateTime)Functions.DayEndOfMonth(12, Convert.ToInt16(year));
            //Lay ke hoach khau hao
            DbCommand dbcmdTran = null;
            DbCommand dbCmdDepInfo = null;
            // An asset_no longer than four characters selects a single asset; anything shorter,
            // including an empty string, selects all assets.
            if(asset_no.Length > 4)
            {
                query = string.Format(SqlInformation.As_Assets_Dep_Info_By_Asset_No,
                    GARRERIAMain.BuildParameterName(FieldConstant.ASSET_KEY), GARRERIAMain.BuildParameterName(FieldConstant.ASSET_NO));
                dbcmdTran = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                // The parameter named by ASSET_KEY carries the year-end date, not an asset value.
                GARRERIAMain.DbMain.AddInParameter(dbcmdTran, FieldConstant.ASSET_KEY, DbType.DateTime, Day_End);
                GARRERIAMain.DbMain.AddInParameter(dbcmdTran, FieldConstant.ASSET_NO, DbType.String, mAssetNO);

                if (reCalulate)
				{
                    checkDeleteQuery = string.Format(SqlInformation.As_Assets_Dep_Detail_Delete_By_Asset_No, GARRERIAMain.BuildParameterName(FieldConstant.ASSET_NO));
					dbCmdDepInfo = GARRERIAMain.DbMain.GetSqlStringCommand(checkDeleteQuery);
					GARRERIAMain.DbMain.AddInParameter(dbCmdDepInfo, FieldConstant.ASSET_NO, DbType.String, mAssetNO);
					// With reCalulate, this asset's existing detail rows are deleted right away
					// through ExecuteNonQuery, before any new rows are built.
					int kq = GARRERIAMain.DbMain.ExecuteNonQuery(dbCmdDepInfo);
				}
			}
            else
            {
                query = string.Format(SqlInformation.All_As_Assets_Dep_Info, GARRERIAMain.BuildParameterName(FieldConstant.ASSET_KEY));
                dbcmdTran = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.AddInParameter(dbcmdTran, FieldConstant.ASSET_KEY, DbType.DateTime, Day_End);
                if (reCalulate)
                {
                    checkDeleteQuery = SqlInformation.As_Assets_Dep_Detail_Delete_All;
                    dbCmdDepInfo = GARRERIAMain.DbMain.GetSqlStringCommand(checkDeleteQuery);
                    // This delete covers every asset and takes no parameter.
                    int kq = GARRERIAMain.DbMain.ExecuteNonQuery(dbCmdDepInfo);
				}
            }
            result = GARRERIAMain.DbMain.LoadDataTable(dbcmdTran, ModuleTable.ASSETS_DEP_INFO_TABLE);
			DateTime mSTART_DATE = DateTime.Today;
			DateTime mEND_DATE = DateTime.Today;
			string mTransType = string.Empty;
			decimal mDepMonth = 0;
			decimal mAssetDepAmount = 0;
			decimal mAssetDepMonthAmount = 0;
			decimal mAssetDepYearAmount = 0;
			int mMonthQty = 0;
			decimal mDepMonthStatus = 0;
			// The band table loaded by LoadOtherDm is reused when present. The name indexer
			// returns null when the table is absent, and the table is then queried directly.
			DataTable dtTran = base.DataSet.Tables[ModuleTable.PERIOD_FAC_TABLE];
			//Tinh khau hao
			if (dtTran == null)
			{
				query = SqlInformation.As_Assets_Dep_Detail;
				dtTran = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(query)
					, ModuleTable.PERIOD_FAC_TABLE);
			}

            DataTable dtDepDetail = null;
            As_Assets_Dep_Detail objAssetsDepDetailInsert = null;
			// Each settings row gets its own detail object, and that object's UpdateData at the
			// end of the pass saves the asset's removals and new rows.
			foreach (DataRow drDepInfo in result.Rows)
			{
				if (drDepInfo.RowState != DataRowState.Deleted)
				{
					objAssetsDepDetailInsert = new As_Assets_Dep_Detail(GARRERIAMain, true);
					startDate = Convert.ToDateTime(drDepInfo[FieldConstant.ASSET_KEY]);
					mAssetNO = drDepInfo[FieldConstant.ASSET_NO].ToString();
					mTransType = drDepInfo[FieldConstant.ASSETDEP_TRAN_TYPE].ToString();
					// The stored length is converted to Int16 and then used as a count of years,
					// both in AddYears and in the yearly declining-balance loop.
					mDepMonth = Convert.ToInt16(drDepInfo[FieldConstant.ASSETDEP_TRAN_MONTH]);
					//He so dieu chinh theo thoi gian khau hao
					foreach (DataRow drFilter in dtTran.Rows)
					{
						// A band matches when PERIOD_KEY ≤ length ≤ ASSETTRAN_MONTH. If several
						// bands match, the last one in table order sets the factor.
						if (Convert.ToDecimal(drFilter[FieldConstant.PERIOD_KEY]) <= mDepMonth)
						{
							if (mDepMonth <= Convert.ToDecimal(drFilter[FieldConstant.ASSETTRAN_MONTH]))
							{
								mDepMonthStatus = Convert.ToDecimal(drFilter[FieldConstant.ASSETTRAN_STATUS_CNT]);
							}
						}
					}

					mAssetDepAmount = Convert.ToDecimal(drDepInfo[FieldConstant.ASSET_COST]);
					mAssetDepYearAmount = Convert.ToDecimal(drDepInfo[FieldConstant.ASSETDEP_TRAN_VALUE]);
					// The monthly amount is the yearly value divided by 12 and rounded to whole
					// units: a yearly value of 1,200,000 gives 100,000.
					mAssetDepMonthAmount = GARRERIA.Base.Utilities.Functions.MathRoundDecimal(mAssetDepYearAmount / 12, 0);

					query = string.Format(SqlInformation.As_Assets_Dep_Detail_By_Asset_No_And_Perriod
						, GARRERIAMain.BuildParameterName(FieldConstant.ASSET_NO), GARRERIAMain.BuildParameterName(FieldConstant.PERIOD_DAY_END));
					dbcmdTran = GARRERIAMain.DbMain.GetSqlStringCommand(query);
					GARRERIAMain.DbMain.AddInParameter(dbcmdTran, FieldConstant.ASSET_NO, DbType.String, mAssetNO);
					GARRERIAMain.DbMain.AddInParameter(dbcmdTran, FieldConstant.PERIOD_DAY_END, DbType.DateTime, Day_End);
					dtDepDetail = GARRERIAMain.DbMain.LoadDataTable(dbcmdTran, ModuleTable.ASSETS_DEP_INFO_TABLE);
					// When schedule rows already exist up to Day_End, the calculation resumes from
					// the first row's PERIOD_DAY_END. That row's working-month count and yearly
					// value replace the values from the settings row.
					if (dtDepDetail.Rows.Count > 0)
					{
						DateTime mPeriodDayEnd = Convert.ToDateTime(dtDepDetail.Rows[0][FieldConstant.PERIOD_DAY_END]);
						mDepMonth = Convert.ToInt16(dtDepDetail.Rows[0][FieldConstant.PERIOD_WORKING_MONTH]);
						mAssetDepYearAmount = Convert.ToDecimal(dtDepDetail.Rows[0][FieldConstant.ASSETDEP_TRAN_VALUE]);
						mAssetDepMonthAmount = GARRERIA.Base.Utilities.Functions.MathRoundDecimal(mAssetDepYearAmount / 12, 0);
						startDate = mPeriodDayEnd;
					}

					if(AssetTransaction_Type_List.BY_RATIO == mTransType
						|| AssetTransaction_Type_List.BY_YEAR == mTransType)
					{
						//Tinh ket qua khau hao dua vao ty le
						DateTime srt = startDate.AddYears((int)Convert.ToInt32(mDepMonth));
						// For BY_RATIO and BY_YEAR, the end date is the start date plus the length
						// in years, shifted by ONDAY days.
						lastPeriodDate = srt.AddDays((int)Asset_Dep_Constant.ONDAY);
					}
					else if(AssetTransaction_Type_List.BY_MONTH == mTransType)
					{
						//Tinh ke hoach dua vao thang
						DateTime str = startDate.AddYears((int)Convert.ToInt32(mDepMonth));
						lastPeriodDate = str.AddDays((int)Asset_Dep_Constant.ONDAY);
						// For BY_MONTH, the yearly value is rebuilt from the rounded monthly
						// amount, so a yearly value of 1,000,000 becomes 83,333 × 12 = 999,996.
						mAssetDepYearAmount = GARRERIA.Base.Utilities.Functions.MathRoundDecimal(mAssetDepMonthAmount * 12, 0);
					}

					// These whole-month bounds run from the first day of the start month to the
					// last day of the end month, and they limit which old schedule rows are
					// removed.
					mSTART_DATE = (DateTime)Functions.DayStartOfMonth(startDate.Month, startDate.Year);
					mEND_DATE = (DateTime)Functions.DayEndOfMonth(lastPeriodDate.Month, lastPeriodDate.Year);

					// BY_MONTH and BY_YEAR use straight-line monthly amounts. Other methods reach
					// the declining-balance branch only when a positive adjustment factor was
					// found.
					if (AssetTransaction_Type_List.BY_MONTH == mTransType 
						|| AssetTransaction_Type_List.BY_YEAR == mTransType)
					{
						//-------------------------------------delete last Asset Depreciation Record of this Asset---------------------
						objAssetsDepDetailInsert.AsssetNo = mAssetNO;
						objAssetsDepDetailInsert.FR_KEY = System.Guid.NewGuid();
						objAssetsDepDetailInsert.Day_Start = mSTART_DATE;
						objAssetsDepDetailInsert.Day_End = mEND_DATE;
						objAssetsDepDetailInsert.LoadDataByCondition();
						// Old rows for this asset inside the range are loaded and removed with
						// DeleteAll before new rows are added to the same object.
						objAssetsDepDetailInsert.DeleteAll();

						#region Tinh khau hao tung thang
						DateTime currentDateDep = startDate;
						DateTime mCurentEnd = mEND_DATE;
						int mDaysEachMonth = 0;
						decimal mDayDepAmount = 0;
						decimal mMonthDepAmount = 0;
						decimal mAccumulatedAmount = 0;
						// The loop advances month by month. Because each pass snaps the date to
						// the first of the month, the month that contains lastPeriodDate is
						// included.
						while (currentDateDep.CompareTo(lastPeriodDate) <= 0)
						{
							mMonthDepAmount = mAssetDepMonthAmount;
							currentDateDep = (DateTime)Functions.DayStartOfMonth(currentDateDep.Month, currentDateDep.Year);
							mCurentEnd = (DateTime)Functions.DayEndOfMonth(currentDateDep.Month, currentDateDep.Year);
							mDaysEachMonth = DateTime.DaysInMonth(currentDateDep.Year, currentDateDep.Month);
							// The daily rate is rounded to 2 decimals: 100,000 over a 31-day month
							// gives 3,225.81.
							mDayDepAmount = GARRERIA.Base.Utilities.Functions.MathRoundDecimal(mAssetDepMonthAmount / mDaysEachMonth, 2);

							//Thang dau renbevan: tinh theo so ngay thuc te
							if (currentDateDep <= startDate && startDate <= mCurentEnd)
							{
								// The first month is prorated by the days from startDate to month
								// end, plus one. For a start on the 20th and a month end at
								// midnight of the 31st, that is 11 + 1 = 12 days, so 12 × 3,225.81
								// = 38,709.72. If the start and end fall in the same month, this
								// branch wins over the last-month branch.
								mMonthDepAmount = mDayDepAmount * ((decimal)(mCurentEnd - startDate).TotalDays + 1);
							}
							//Thang cuoi cung: lay phan gia tri con lai
							else if (mCurentEnd >= lastPeriodDate && lastPeriodDate >= currentDateDep)
							{
								// The final month takes the cost minus everything booked so far,
								// so rounding differences are absorbed and the rows sum to
								// ASSET_COST.
								mMonthDepAmount = mAssetDepAmount - mAccumulatedAmount;
							}

							DataRow mDepDetailRow = objAssetsDepDetailInsert.AddNew();

							mDepDetailRow[FieldConstant.PR_KEY] = System.Guid.NewGuid();
							// Every row carries the same startDate as PERIOD_DAY_END, while
							// DATEFOR_ADJUST and PPC_MONTH_RUN mark the month's first and last
							// days.
							mDepDetailRow[FieldConstant.PERIOD_DAY_END] = startDate;
							mDepDetailRow[FieldConstant.DATEFOR_ADJUST] = currentDateDep;
							mDepDetailRow[FieldConstant.PPC_MONTH_RUN] = mCurentEnd;
							mDepDetailRow[FieldConstant.ASSET_NO] = mAssetNO;
							mDepDetailRow[FieldConstant.ASSETDEP_LN_AMT] = mAssetDepYearAmount;
							mDepDetailRow[FieldConstant.ASSETDEP_LN_END_BAL] = mMonthDepAmount;
							mDepDetailRow[FieldConstant.ASSET_PURCHASE] = mAssetDepAmount;
							mDepDetailRow.EndEdit();
							// The running total must include the current month before the loop
							// moves on, because the last-month remainder depends on it.
							mAccumulatedAmount = mAccumulatedAmount + mMonthDepAmount;
							currentDateDep = currentDateDep.AddMonths(1);
						}
						#endregion
					}
					else if (mDepMonthStatus > 0)
					{
						//Khau hao theo so du giam dan co dieu chinh
						if (mDepMonth > 0)
						{
							objAssetsDepDetailInsert.AsssetNo = mAssetNO;
							objAssetsDepDetailInsert.FR_KEY = System.Guid.NewGuid();
							objAssetsDepDetailInsert.Day_Start = mSTART_DATE;
							objAssetsDepDetailInsert.Day_End = mEND_DATE;
							objAssetsDepDetailInsert.LoadDataByCondition();
							objAssetsDepDetailInsert.DeleteAll();

							DateTime currentDateDep = mSTART_DATE;
							DateTime mCurentEnd = mEND_DATE;
							DateTime currentDate = startDate;
							decimal mMonthDepAmount = 0;
							decimal mDepRatio = 0;
							decimal mRemainingBalance = 0;
							decimal mStraightLineAmount = 0;
							mRemainingBalance = mAssetDepAmount;
							//Ty le khau hao = (1/so nam)*100*he so dieu chinh
							mDepRatio = Functions.MathRoundDecimal(1 / mDepMonth * 100, 2) * mDepMonthStatus;
							int iR = 1;
							while (iR <= mDepMonth)
							{
								mMonthQty = 1;
								// Each year takes the larger of two amounts: rate × remaining
								// balance, and remaining balance ÷ remaining years. With a cost of
								// 100,000,000 over 5 years at 40 percent, the years give 40M, 24M
								// and 14.4M. The straight-line amount then takes over with 10.8M
								// and 10.8M, leaving a zero balance.
								mAssetDepYearAmount = Functions.MathRoundDecimal(mRemainingBalance * mDepRatio / 100, 0);
								//Neu nho hon gia tri con lai chia so nam con lai thi lay gia tri do
								mStraightLineAmount = Functions.MathRoundDecimal(mRemainingBalance / (mDepMonth - iR + 1), 0);
								if (mAssetDepYearAmount < mStraightLineAmount)
								{
									mAssetDepYearAmount = mStraightLineAmount;
								}
								// The year amount is split into 12 equal rounded monthly rows with
								// no prorating, so the 12 rows can differ slightly from the year
								// amount.
								mAssetDepMonthAmount = Functions.MathRoundDecimal(mAssetDepYearAmount / 12, 0);
								mRemainingBalance = mRemainingBalance - mAssetDepYearAmount;
								// Each year's 12 rows start from the month of startDate, moved
								// forward one year per pass.
								currentDateDep = (DateTime)Functions.DayStartOfMonth(currentDate.Month, currentDate.Year);
								while (mMonthQty <= 12)
								{
									mMonthDepAmount = mAssetDepMonthAmount;
									mCurentEnd = (DateTime)Functions.DayEndOfMonth(currentDateDep.Month, currentDateDep.Year);
									DataRow mDepDetailRow = objAssetsDepDetailInsert.AddNew();
									mDepDetailRow[FieldConstant.PR_KEY] = System.Guid.NewGuid();
									mDepDetailRow[FieldConstant.PERIOD_DAY_END] = startDate;
									mDepDetailRow[FieldConstant.DATEFOR_ADJUST] = currentDateDep;
									mDepDetailRow[FieldConstant.PPC_MONTH_RUN] = mCurentEnd;
									mDepDetailRow[FieldConstant.ASSET_NO] = mAssetNO;
									mDepDetailRow[FieldConstant.ASSETDEP_LN_AMT] = mAssetDepYearAmount;
									mDepDetailRow[FieldConstant.ASSETDEP_LN_END_BAL] = mMonthDepAmount;
									mDepDetailRow[FieldConstant.ASSET_PURCHASE] = mAssetDepAmount;
									mDepDetailRow.EndEdit();
									mMonthQty += 1;
									currentDateDep = currentDateDep.AddMonths(1);
								}
								currentDate = currentDate.AddYears(1);
								iR += 1;
							}
						}
					}

					// Saves this asset's detail object; it runs for every non-deleted settings
					// row, even when neither branch added rows.
					objAssetsDepDetailInsert.UpdateData();
				}
			}
            // Returns the settings rows that were processed, not the generated schedule rows.
            return result;
		}

		/// <summary>
		/// GetAllDepOfAsset
		/// </summary>
		/// <param name="ftsmain"></param>
		/// <param name="dategetdata"></param>
		/// <returns></returns>
		public static DataTable GetAllDepOfAsset(GARRERIAMain ftsmain, DateTime dategetdata)
		{
			DataTable result = new DataTable();
			string query = string.Empty;
			DbCommand dbcmd = null;
			// Rows are matched on the first day of the month containing dategetdata, so any day in
			// the month gives the same result.
			DateTime dategetdataFM = (DateTime)Functions.DayStartOfMonth(dategetdata.Month, dategetdata.Year);
			try
			{
				// REF_ASSET is inserted into the query as literal text, while the date is bound as
				// a parameter.
				query = string.Format(SqlInformation.As_Assets_Dep_Detail_By_Day, ftsmain.BuildParameterName(FieldConstant.DATEFOR_ADJUST), FieldConstant.REF_ASSET);
				query = query + SqlInformation.All_As_Asset_Tran_By_TrunType;
				dbcmd = ftsmain.DbMain.GetSqlStringCommand(query);
				ftsmain.DbMain.AddInParameter(dbcmd, FieldConstant.DATEFOR_ADJUST, DbType.DateTime, dategetdataFM);
				result = ftsmain.DbMain.LoadDataTable(dbcmd, ModuleTable.ASSETS_DEP_DETAIL_TABLE);
			} catch
			{

			}

			// If building or running the query fails, the exception is swallowed and the empty
			// table created at the start is returned.
			return result;
		}
    }
}
