/*
 * Keeps the location history of one asset part: rows in ASSET_PART_LOCATION whose FR_KEY is the
 * part's key, each with a start day and a department. With list_status true the history is loaded
 * in DAY_START order; otherwise an empty table is created. AddNew stamps the part key on new rows.
 * CheckBusinessRules lets a new row start only after every saved one and requires a department.
 * UpdateData saves the rows and then copies the last row's department onto the ASSET_PART record
 * with the same key.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Data.SqlTypes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccBusiness.Asset
{
	public class Asset_Part_Location:ObjectBase
	{
		/// <summary>
		/// When false, LoadData fetches nothing, so the first constructor always ends with an empty
		/// table.
		/// </summary>
		private bool mList_Status = false;
		/// <summary>
		/// Key of the owning ASSET_PART row; it is used as FR_KEY for locations and as PR_KEY when
		/// updating the part.
		/// </summary>
		private Guid mPr_Key;

		public Asset_Part_Location(GARRERIAMain ftsmain, bool isempty): base(ftsmain, "Asset_Part_Location")
		{
			// With isempty true no query runs at all; with false the default list status still
			// yields an empty result.
			if (!isempty)
				LoadData();
            LoadFields();
        }

		public Asset_Part_Location(GARRERIAMain ftsmain, Guid pr_key, bool list_status): base(ftsmain, "Asset_Part_Location")
		{
			mList_Status = list_status;
			mPr_Key = pr_key;
			LoadData();
            LoadFields();
        }
        
        /// <summary>
        /// Works in a DataSet supplied by the caller; LoadOtherDm skips any lookup table that this
        /// DataSet already holds.
        /// </summary>
        public Asset_Part_Location(GARRERIAMain ftsmain, DataSet ds, Guid pr_key, bool list_status)
            : base(ftsmain, ds, "Asset_Part_Location", true)
        {
            mList_Status = list_status;
            mPr_Key = pr_key;
            LoadData();
            LoadFields();
        }

		#region Overrides
		public override void LoadData()
		{
			string sqlstr;
			DbCommand cmd;
			if (mList_Status)
			{
                // Ordering by DAY_START puts the latest location last, which UpdateData relies on
                // when it reads the final row.
                sqlstr = "SELECT ASSET_PART_LOCATION.* FROM ASSET_PART_LOCATION WHERE FR_KEY = '" + mPr_Key.ToString() + "' order by DAY_START";
				cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
				LoadDataByCommand(cmd);
			}
			else
			{
				sqlstr = "SELECT ASSET_PART_LOCATION.* FROM ASSET_PART_LOCATION WHERE 1 = 0";
				DbCommand emptyCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
				LoadDataByCommand(emptyCmd);
			}			
		}



		public override void LoadOtherDm()
		{
			if (DataSet.Tables.IndexOf("DM_DEPARTMENT") < 0)
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_DEPARTMENT", "DEPARTMENT_ID,DEPARTMENT_NAME", "ACTIVE=1");
			
			if (DataSet.Tables.IndexOf("DM_FA_TRANSFER") < 0)
				GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_FA_TRANSFER", "ACTIVE=1");

            // Here the organization lookup uses 1=1, so inactive organizations are included as
            // well.
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
        }

		/// <summary>
		/// Unlike LoadOtherDm, this reloads all three lookup tables even when they are already
		/// present.
		/// </summary>
		public override void RefreshDm()
		{
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_DEPARTMENT", "DEPARTMENT_ID,DEPARTMENT_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_FA_TRANSFER", "ACTIVE=1");
		}
		
		public override void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_START", DbType.Date, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOCATION_NO", DbType.String, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_TRANSFER_ID", DbType.String, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Decimal, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPARTMENT_ID_ORIG", DbType.String, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPARTMENT_ID", DbType.String, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
		}

		public override void UpdateData()
		{
			// The location rows are saved first, and the part's department is changed only if that
			// save returns normally.
			base.UpdateData();
			
			int count = DataTable.Rows.Count;

			// With no rows the part is left unchanged. Example: with two saved rows and one added,
			// count is 3, and the added row at Rows[2] supplies the department.
			if (count >= 1)
			{
				//Update to ASSET_PART
				string sqlstr = "Update ASSET_PART set DEPARTMENT_ID = @DEPARTMENT_ID" + 
								" where PR_KEY = '" + mPr_Key.ToString() + "'";
				DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
				GARRERIAMain.DbMain.AddInParameter(cmd, "@DEPARTMENT_ID", DbType.String, DataTable.Rows[count - 1]["DEPARTMENT_ID"].ToString());
				GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
			}
		}

		
		public override DataRow AddNew()
		{
			DataRow dr = base.AddNew();
			// Ties every new location to the part whose history this object holds.
			dr["FR_KEY"] = mPr_Key;
			return dr;
		}
		
		/// <summary>
		/// Checks only the first newly added row.
		/// </summary>
		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
			// Starts from the first row, so the table must hold at least one row; if no row is in
			// the Added state, the checks below are skipped.
			DataRow dr = DataTable.Rows[0];
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    dr = row;
                    break;
                }
            }
            if (dr.RowState == DataRowState.Added)
            {
                string sqlstr;
                DateTime dayStart = (DateTime)dr["DAY_START"];
                // TMP is emptied first so rows left from an earlier check are not counted.
                if (DataSet.Tables["TMP"] != null)
                    DataSet.Tables["TMP"].Clear();
                // Any saved location of the same part that starts on or after the new row's day
                // rejects it; a saved row on the very same day counts because the test is >=.
                sqlstr = "select * from ASSET_PART_LOCATION where FR_KEY = '" + mPr_Key.ToString() + "' and DAY_START >= " + Functions.ParseDate(dayStart);
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr), DataSet, "TMP");
                
                if (DataSet.Tables["TMP"].Rows.Count > 0)
                    throw new GARRERIAException(null, "EXISTS_ASSET_PART_LOCATION_AFTER_DAY_START", TableName, "DAY_START");

                // A department made only of spaces is treated as empty.
                if (dr["DEPARTMENT_ID"].ToString().Trim() == string.Empty)
                    throw new GARRERIAException(null, "NOT_ALLOW_DEPARTMENT_ID_EMPTY", TableName, "DEPARTMENT_ID");
            }
		}
		#endregion

	}
}
