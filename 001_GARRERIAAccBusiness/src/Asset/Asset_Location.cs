/*
 * Keeps the dated location history of one asset: each ASSET_LOCATION row links to an asset through
 * FR_KEY and records, from its DAY_START, the PR_DETAIL_ID, job, transfer kind, quantity and
 * adjustment status in force. Depending on the constructor, the object starts with no loaded rows,
 * with an empty table shaped like ASSET_LOCATION, or with the asset's full history sorted by
 * DAY_START. A newly added first row is accepted only if its DAY_START is later than every stored
 * row for the asset. After saving, the PR_DETAIL_ID and JOB_ID of the last row in the table are
 * copied onto the ASSET row itself.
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
    public class Asset_Location : ObjectBase
    {
        /// <summary>
        /// Chooses what LoadData reads: true loads the asset's history, false loads only the
        /// table's columns through a query that matches no row.
        /// </summary>
        private bool mList_Status;
        /// <summary>
        /// Key of the owning asset, used as FR_KEY when reading, checking and adding rows, and as
        /// ASSET.PR_KEY when UpdateData writes back.
        /// </summary>
        private Guid mPr_Key;

        /// <summary>
        /// Create new a empty object
        /// </summary>
        /// <param name="ftsmain"></param>
        public Asset_Location(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Asset_Location")
        {
            // mList_Status is still false here, so LoadData runs the query that matches no row and
            // yields an empty table with the right columns; with isempty true no query runs at
            // all.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// With list_status true the asset's history is loaded, otherwise only the empty column
        /// layout.
        /// </summary>
        public Asset_Location(GARRERIAMain ftsmain, Guid pr_key, bool list_status)
            : base(ftsmain, "Asset_Location")
        {
            mList_Status = list_status;
            mPr_Key = pr_key;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Same as the constructor above, but works inside the DataSet the caller passes in.
        /// </summary>
        public Asset_Location(GARRERIAMain ftsmain, DataSet ds, Guid pr_key, bool list_status)
            : base(ftsmain, ds, "Asset_Location", true)
        {
            mList_Status = list_status;
            mPr_Key = pr_key;
            LoadData();
            LoadFields();
        }

        public override void LoadData()
        {
            if (mList_Status)
            {
                // Ordering by DAY_START puts the latest location last, which UpdateData relies on
                // when it reads the last row.
                var sql = "SELECT ASSET_LOCATION.* FROM ASSET_LOCATION WHERE FR_KEY = '" + mPr_Key.ToString() + "' order by DAY_START";
                var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                LoadDataByCommand(dbCommand);
            }
            else
            {
                var sql = "SELECT ASSET_LOCATION.* FROM ASSET_LOCATION WHERE 1 = 0";
                var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                LoadDataByCommand(dbCommand);
            }
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when the DataSet lacks it, so a DataSet shared with
            // other objects does not load it twice.
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                // The 0=1 filter loads the columns of DM_PR_DETAIL with no rows.
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "0=1");
            }
			
			if (DataSet.Tables.IndexOf("DM_JOB") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_JOB", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_FA_TRANSFER") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_FA_TRANSFER", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_FA_STATUS_ASSET") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_FA_STATUS_ASSET", "FA_STATUS_ASSET_ID,FA_STATUS_ASSET_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            }
        }

        public override void RefreshDm()
        {
            // Reloads three lookups whether or not they are present; DM_JOB and DM_PR_DETAIL stay
            // as LoadOtherDm left them.
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_FA_TRANSFER", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_FA_STATUS_ASSET", "ACTIVE=1");
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            // Only PR_KEY is registered with the last argument true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_START", DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID_ORIG", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOCATION_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_TRANSFER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADJUSTMENT_STATUS_ID", DbType.String, false));
        }

        public override void UpdateData()
        {
            // The base saves the rows first; the ASSET update below runs only when the table holds
            // at least one row.
            base.UpdateData();
            int rowcount;
            rowcount = DataTable.Rows.Count;
            if (rowcount >= 1)
            {
                // Copies PR_DETAIL_ID and JOB_ID of the last row, the latest location when rows
                // were loaded in DAY_START order, onto the asset. For example, with rows dated the
                // 3rd and the 20th, the values of the 20th row are written.
                var sql = "Update ASSET set PR_DETAIL_ID = " + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") +
                    ", JOB_ID = " + GARRERIAMain.BuildParameterName("JOB_ID") + " where PR_KEY = '" + mPr_Key.ToString() + "'";
                var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_DETAIL_ID", DbType.String, DataTable.Rows[rowcount - 1]["PR_DETAIL_ID"].ToString());
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "JOB_ID", DbType.String, DataTable.Rows[rowcount - 1]["JOB_ID"].ToString());
                GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand);
            }
        }

        public override DataRow AddNew()
        {
            var row = base.AddNew();
            // Links the new row to the asset whose history this object holds.
            row["FR_KEY"] = this.mPr_Key;
            return row;
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Only the first row of the table is examined, and only when it is newly added.
            DataRow row = DataTable.Rows[0];
            if (row.RowState == DataRowState.Added)
            {
                DateTime insertDate = (DateTime)row["DAY_START"];
                if (DataSet.Tables["TMP"] != null)
                {
                    // TMP is cleared first so rows left from an earlier check cannot count toward
                    // the test below.
                    DataSet.Tables["TMP"].Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(
                     GARRERIAMain.DbMain.GetSqlStringCommand("select * from ASSET_LOCATION where FR_KEY = '" + mPr_Key.ToString() + "' and DAY_START >= " + Functions.ParseDate(insertDate)),
                     DataSet, "TMP");
                // Any stored row on or after the new date rejects it: with a stored row dated the
                // 15th, a new row on the 15th or the 10th throws, while one on the 16th passes.
                if (DataSet.Tables["TMP"].Rows.Count > 0)
                {
                    throw new GARRERIAException(null, "EXISTS_ASSET_LOCATION_AFTER_DAY_START", TableName, "DAY_START", 0);
                }
                // A PR_DETAIL_ID that is empty or only whitespace is rejected; a DBNull value also
                // turns into an empty string here.
                if (row["PR_DETAIL_ID"].ToString().Trim() == string.Empty)
                {
                    throw new GARRERIAException(null, "NOT_ALLOW_PR_DETAIL_ID_EMPTY", TableName, "PR_DETAIL_ID", 0);
                }
            }

            
        }
    }
}
