/*
 * Holds the repair records of one asset, ASSET_REPAIR rows tied to it through FR_KEY, with repair
 * kind, part, dates, solution, contractor, quantity, prices and amounts. Both loading methods read
 * the rows with four LEFT JOINs that add display names for the repair kind, the part, the solution
 * and the contractor; those names are listed in ExcludedFieldList. The asset key passed to Set
 * drives LoadData, AddNew and the per-asset part lookup. ColumnValueChanged keeps AMOUNT and
 * AMOUNT_ORIG equal to price times quantity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.AccBusiness.Asset
{
    public class Asset_Repair : ObjectBase
    {
        /// <summary>
        /// Asset key set by Set, used as FR_KEY in LoadData, AddNew, LoadOtherDm and RefreshDm.
        /// </summary>
        private Guid mPr_Key;

        /// <summary>
        /// Shares the caller's DataSet and loads no rows.
        /// </summary>
        public Asset_Repair(GARRERIAMain esoftmain, DataSet ds)
            : base(esoftmain, ds, "Asset_Repair", true)
        {
            LoadFields();
        }

        public Asset_Repair(GARRERIAMain esoftmain)
            : base(esoftmain, "Asset_Repair")
        {
            LoadFields();
            // LoadData runs before any call to Set, so it reads with mPr_Key still at its default;
            // call Set and then LoadData again for a given asset.
            LoadData();
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            // LEFT JOINs keep a repair row even when a lookup has no match, leaving that name
            // null. The part is matched on both ASSET_PART_ID and FR_KEY, so a part ID resolves
            // only among the parts of the same asset.
            var sql = "select " + TableNameOrig + ".*, DM_FA_REPAIR.FA_REPAIR_NAME, ASSET_PART.ASSET_PART_NAME, DM_FA_REPAIR_SOLUTION.FA_SOLUTION_NAME,DM_PR_DETAIL.PR_DETAIL_NAME AS CONTRACTORS_NAME " +
                        " from Asset_Repair " +
                        " LEFT JOIN DM_FA_REPAIR ON ASSET_REPAIR.FA_REPAIR_ID = DM_FA_REPAIR.FA_REPAIR_ID " +
						" LEFT JOIN ASSET_PART ON ASSET_REPAIR.ASSET_PART_ID = ASSET_PART.ASSET_PART_ID AND ASSET_REPAIR.FR_KEY = ASSET_PART.FR_KEY " +
						" LEFT JOIN DM_FA_REPAIR_SOLUTION ON ASSET_REPAIR.FA_SOLUTION_ID = DM_FA_REPAIR_SOLUTION.FA_SOLUTION_ID " +
                        " LEFT JOIN DM_PR_DETAIL ON ASSET_REPAIR.CONTRACTORS_ID = DM_PR_DETAIL.PR_DETAIL_ID " +
                        " where Asset_Repair.fr_key=" + GARRERIAMain.BuildParameterName("fr_key");


            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Reads by the passed key without changing mPr_Key, which AddNew still uses.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "fr_key", DbType.Guid, fr_key);
            LoadDataByCommand(dbCommand);
        }

        public void Set(Guid Pr_Key)
        {
            mPr_Key = Pr_Key;
        }

        public override void LoadData()
        {
            // Same query as LoadDataByFrkey, bound to mPr_Key instead of an argument.
            var sql = "select " + TableNameOrig + ".*, DM_FA_REPAIR.FA_REPAIR_NAME, ASSET_PART.ASSET_PART_NAME, DM_FA_REPAIR_SOLUTION.FA_SOLUTION_NAME,DM_PR_DETAIL.PR_DETAIL_NAME AS CONTRACTORS_NAME " +
                " from Asset_Repair " +
                " LEFT JOIN DM_FA_REPAIR ON ASSET_REPAIR.FA_REPAIR_ID = DM_FA_REPAIR.FA_REPAIR_ID " +
				" LEFT JOIN ASSET_PART ON ASSET_REPAIR.ASSET_PART_ID = ASSET_PART.ASSET_PART_ID AND ASSET_REPAIR.FR_KEY = ASSET_PART.FR_KEY " +
				" LEFT JOIN DM_FA_REPAIR_SOLUTION ON ASSET_REPAIR.FA_SOLUTION_ID = DM_FA_REPAIR_SOLUTION.FA_SOLUTION_ID " +
                " LEFT JOIN DM_PR_DETAIL ON ASSET_REPAIR.CONTRACTORS_ID = DM_PR_DETAIL.PR_DETAIL_ID " +
                " where Asset_Repair.fr_key=" + GARRERIAMain.BuildParameterName("fr_key");

            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "fr_key", DbType.Guid, mPr_Key);
            base.LoadDataByCommand(dbCommand);
        }
        public override DataRow AddNew()
        {
            var row = base.AddNew();
            row["FR_KEY"] = this.mPr_Key;
			// New repairs start with no start or end date.
			row["START_DATE"] = DBNull.Value;
			row["END_DATE"] = DBNull.Value;

			return row;
        }

        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_FA_REPAIR") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_FA_REPAIR", "FA_REPAIR_ID,FA_REPAIR_NAME", "ACTIVE=1");
            }
			
			if (DataSet.Tables.IndexOf("DM_FA_REPAIR_SOLUTION") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_FA_REPAIR_SOLUTION", "ACTIVE=1");
            }
			
			if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                // The 0=1 filter loads the DM_PR_DETAIL columns with no rows.
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID, PR_DETAIL_NAME", "0=1");
            }
			
            // Unlike the lookups above, the asset's parts are loaded on every call, filtered by
            // the current mPr_Key, so the list follows the asset set through Set.
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ASSET_PART", "*", "FR_KEY = '"+ mPr_Key.ToString() +"'");
		}

        public override void RefreshDm()
        {
            // DM_PR_DETAIL is not reloaded here, while DM_ASSET_PART is reloaded for the current
            // mPr_Key.
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_FA_REPAIR", "FA_REPAIR_ID,FA_REPAIR_NAME", "ACTIVE=1");
			GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_FA_REPAIR_SOLUTION", "ACTIVE=1");
			GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_ASSET_PART", "FR_KEY = '" + mPr_Key.ToString() + "'");

		}

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_REPAIR_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_REPAIR_NAME", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSET_PART_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSET_PART_NAME", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENT", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REPAIR_DATE", DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "START_DATE", DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "END_DATE", DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_SOLUTION_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_SOLUTION_NAME", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACTORS_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTRACTORS_NAME", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE_ORIG", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT", DbType.String, false));

			// These four names come from the joins, not from ASSET_REPAIR columns.
			ExcludedFieldList = "FA_REPAIR_NAME, ASSET_PART_NAME, FA_SOLUTION_NAME, CONTRACTORS_NAME";
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
        public void ColumnValueChanged(DataRow row)
        {
              // With an empty table there is nothing to recompute.
              if (DataTable.Rows.Count == 0)
                return;

            // The current values of a deleted DataRow cannot be read, so such a row is skipped.
            if (row.RowState != DataRowState.Deleted)
            {
                // Each product is recomputed from the row's present values; for instance,
                // UNIT_PRICE 2.5 and QUANTITY 4 give AMOUNT 10. UNIT_PRICE, UNIT_PRICE_ORIG and
                // QUANTITY must hold decimals, since the unboxing cast throws on DBNull or on any
                // other type.
                row["AMOUNT"] = (decimal)row["UNIT_PRICE"] * (decimal)row["QUANTITY"];
                row["AMOUNT_ORIG"] = (decimal)row["UNIT_PRICE_ORIG"] * (decimal)row["QUANTITY"];
            }
        }
    }
}
