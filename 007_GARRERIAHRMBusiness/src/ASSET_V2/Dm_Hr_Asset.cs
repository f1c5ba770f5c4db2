/*
 * Loads the HR asset catalogue into a DataSet-backed table and adds computed stock figures to its
 * rows. Each constructor either queries the database or wraps a supplied DataSet, and each ends
 * with LoadFields. LoadOtherDm and RefreshDm load the position, employee, organization and
 * workplace lookup tables into the same DataSet. The balance and reserve methods build SQL from
 * resource fragments, dates and an organization filter taken from the workplace table. They load
 * the results into a scratch DataSet, then copy figures onto matching rows of DataTable by keying
 * it on an id column for the lookup and restoring the original key afterwards.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.Base.Business;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
namespace GARRERIA.HRMBusiness.ASSET_V2
{
    public class Dm_Hr_Asset: ObjectBase
    {
        string mcondition = string.Empty;

        #region Contructors
        /// <summary>
        /// Default path: queries the catalogue with the HR_ASSET_LOAD resource, then declares the
        /// columns.
        /// </summary>
        public Dm_Hr_Asset(GARRERIAMain ftsmain)
            : base(ftsmain, C.DM_HR_ASSET)
        {			
			LoadData();
            LoadFields();
        }

		/// <summary>
		/// With isempty true no query runs, but LoadFields still runs, so the column list is in
		/// place before any data is loaded.
		/// </summary>
		public Dm_Hr_Asset(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, C.DM_HR_ASSET)
        {			
			if(!isempty)
			{
			    LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps an already-filled DataSet, so no query runs here.
        /// </summary>
        public Dm_Hr_Asset(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, C.DM_HR_ASSET)
        {			
			LoadFields();
        }

		public Dm_Hr_Asset(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, C.DM_HR_ASSET)
        {			
			LoadFields();
        }
        
        /// <summary>
        /// Both values are assigned before LoadData, because LoadData runs inside this constructor
        /// and anything it reads from them must already be set.
        /// </summary>
        public Dm_Hr_Asset(GARRERIAMain ftsmain, string  condition,string fieldlist)
            : base(ftsmain, C.DM_HR_ASSET)
        {            
            mcondition = fieldlist;
            Condittion = condition;            
			LoadData();
            LoadFields();
        }
        #endregion


        /// <summary>
        /// Rebuilt from scratch on each call, so calling it twice does not duplicate entries. Each
        /// of the ten columns is registered as a string field on TableName.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, C.HR_ASSET_ID,DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, C.HR_ASSET_CODE,DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, C.HR_ASSET_NAME,DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, C.HR_ORGANIZATION_ID,DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, C.HR_POSITION_ID,DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, C.HR_EMPLOYEE_ID_REGIST,DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, C.HR_EMPLOYEE_ID_REC,DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, C.GT_WORKPLACE_ID,DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, C.LAST_EDIT_USERNAME,DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, C.LAST_EDIT_DATETIME,DbType.String,true));
            // Only the id column is named here as excluded.
            ExcludedFieldList = C.HR_ASSET_ID;
        }

        /// <summary>
        /// Does nothing when NoDanhmuc is set. Each lookup is loaded only when the DataSet lacks a
        /// table of that name, so repeated calls cost no extra queries.
        /// </summary>
        public override void LoadOtherDm()
        {
            if(!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(C.HR_POSITION) < 0) GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,C.HR_POSITION,C.ID,string.Empty);
                if (DataSet.Tables.IndexOf(C.HR_EMPLOYEE) < 0) GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,C.HR_EMPLOYEE,C.ID,string.Empty);
                if (DataSet.Tables.IndexOf(C.HR_ORGANIZATION) < 0)
                {
                    // Unlike the other lookups, the organization table is loaded by a command with
                    // a filter and the LANG_ORG_NAME display column.
                    string condition = C.HR_ORGANIZATION_FILTER;
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet,C.HR_ORGANIZATION,C.ID,C.LANG_ORG_NAME,condition);
                }
                if (DataSet.Tables.IndexOf(C.GT_WORKPLACE) < 0) GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,C.GT_WORKPLACE,C.ID,string.Empty);
            }
        }

        /// <summary>
        /// Reloads the employee, position and workplace lookups without checking whether they
        /// already exist. The organization table is left as it is.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dtEmp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,C.HR_EMPLOYEE,C.ID,string.Empty);
            DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,C.HR_POSITION,C.ID,string.Empty);
            DataTable dtWorkplace = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,C.GT_WORKPLACE,C.ID,string.Empty);
        }

        public override void LoadEmptyData()
        {
        	string sql = Resources.HR_ASSET_LOAD_EMPTY;
            LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
        }

        public override void LoadData()
        {
            string sql =  Resources.HR_ASSET_LOAD;
            LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
        }

        /// <summary>
        /// Chooses between two permission schemes depending on IsCheckSecurityNew. Only one of the
        /// two function fields is assigned on each call.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_ASSET;
            else
                GARRERIAFunction = GARRERIAFunctionCollection.DM_HR_ASSET;
        }
        /// <summary>
        /// Runs three queries, for balance, in-use and minus. All three share the same date
        /// (DayStartOfFirstYear) and organization filter, and all load into the scratch table
        /// DT_SQL.
        /// </summary>
        public void LoadCurrentBalance()
        {
            // The organization filter comes from the workplace lookup, so that table must already
            // be in the DataSet (through LoadOtherDm or RefreshDm) for the filter to match.
            string organizationId = Dm_Organization.GetOrganizationFilter(GARRERIAMain, GetDm(C.GT_WORKPLACE));
            DataSet dt = new DataSet();
            string cmdText = string.Empty;
            cmdText = Resources.HR_ASSET_CURRENT_BALANCE
                        + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear)
                        + C.DAY_START_OF_FIRST_YEAR
                        + organizationId
                        + Resources.TEN_BANG_DUOC_TINH;
         
            DbCommand sc = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            GARRERIAMain.DbMain.LoadDataSet(sc, dt, C.DT_SQL );
                   
            cmdText = Resources.Hr_Asset_InUse
                        + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear)
                        + C.DAY_START_OF_FIRST_YEAR
                        + organizationId
                        + Resources.HR_ASSET_GROUP_BY;
            sc = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            GARRERIAMain.DbMain.LoadDataSet(sc, dt, C.DT_SQL );
            cmdText = Resources.Hr_Asset_Minus
                        + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear)
                        + C.DAY_START_OF_FIRST_YEAR
                        + organizationId
                        + Resources.HR_ASSET_GROUP_BY;
            sc = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            GARRERIAMain.DbMain.LoadDataSet(sc, dt, C.DT_SQL );

            // Groups the DT_SQL rows by HR_ASSET_ID into DT_DETAILSUM, and the loop below reads
            // its CURRENTBALANCE, HR_ASSET_MINUS and HR_ASSET_IN_USE columns.
            Functions.GroupTable(dt,C.DT_SQL,C.DT_DETAILSUM,C.HR_ASSET_ID,C.HR_ASSET_SUM_FIELDS);
            DataTable dtSum = DataTable;
            // Rows.Find needs a primary key, so the current key is saved here, swapped for
            // HR_ASSET_ID, and put back after the loop.
            DataColumn[] cols = dtSum.PrimaryKey;
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[C.HR_ASSET_ID] }; 
            foreach(DataRow dr1 in dt.Tables[C.DT_DETAILSUM].Rows)
            {
                DataRow dr = dr1;
                DataRow drRow = DataTable.Rows.Find(dr[C.HR_ASSET_ID]);
                // Summed ids that have no catalogue row are ignored. Catalogue rows with no summed
                // entry keep their previous values.
                if(drRow!=null)
                {
                    drRow[C.HR_ASSET_QUANTITY] = dr[C.CURRENTBALANCE];
                    drRow[C.HR_ASSET_MINUS] = dr[C.HR_ASSET_MINUS];
                    drRow[C.HR_ASSET_IN_USE] = dr[C.HR_ASSET_IN_USE];
                } 
            }
                 
            DataTable.PrimaryKey = cols;
            // Marks the written figures as unchanged, so a later save does not treat these
            // computed columns as user edits.
            DataTable.AcceptChanges();
            // Empties the scratch DataSet once its figures have been copied.
            Functions.ClearDataSet(dt);
        }

        /// <summary>
        /// Same flow as the overload above, but it uses the *_WHERE resources and appends the
        /// caller's where text to each query.
        /// </summary>
        public void LoadCurrentBalance(string where)
        {
            string organizationId = Dm_Organization.GetOrganizationFilter(GARRERIAMain, GetDm(C.GT_WORKPLACE));
            DataSet dt = new DataSet();
            string cmdText = string.Empty;
            cmdText = Resources.HR_ASSET_CURRENT_BALANCE_WHERE
                        + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear)
                        + C.DAY_START_OF_FIRST_YEAR
                        + organizationId
                        + C.DAY_START_OF_FIRST_YEAR
                        + where
                        + Resources.TEN_BANG_DUOC_TINH;
            DbCommand sc = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            GARRERIAMain.DbMain.LoadDataSet(sc, dt, C.DT_SQL );
            
            where = where.Replace(C.COLUMNSPACE + C.GT_WH_INANDOUT + C.COLUMNSPACE,string.Empty);

            cmdText = Resources.HR_ASSET_IN_USE_WHERE
                        + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear)
                        + C.DAY_START_OF_FIRST_YEAR
                        + organizationId
                        + C.DAY_START_OF_FIRST_YEAR
                        + where
                        + Resources.HR_ASSET_GROUP_BY;

            sc = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            GARRERIAMain.DbMain.LoadDataSet(sc, dt, C.DT_SQL );
            
            cmdText = Resources.HR_ASSET_MINUS_WHERE
                        + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear)
                        + C.DAY_START_OF_FIRST_YEAR
                        + organizationId
                        + C.DAY_START_OF_FIRST_YEAR
                        + where
                        + Resources.HR_ASSET_GROUP_BY;

            sc = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            GARRERIAMain.DbMain.LoadDataSet(sc, dt, C.DT_SQL );
                   
            // Uses the HR_ASSET_SUM_FIELDS_WHERE field list rather than HR_ASSET_SUM_FIELDS.
            Functions.GroupTable(dt,C.DT_SQL,C.DT_DETAILSUM,C.HR_ASSET_ID,C.HR_ASSET_SUM_FIELDS_WHERE);
            DataTable dtSum = DataTable;
            DataColumn[] cols = dtSum.PrimaryKey;
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[C.HR_ASSET_ID] }; 
            foreach(DataRow dr1 in dt.Tables[C.DT_DETAILSUM].Rows)
            {
                DataRow dr = dr1;
                DataRow drRow = DataTable.Rows.Find(dr[C.HR_ASSET_ID]);
                if(drRow!=null)
                {
                    drRow[C.HR_ASSET_QUANTITY] = dr[C.CURRENTBALANCE];
                    drRow[C.HR_ASSET_MINUS] = dr[C.HR_ASSET_MINUS];
                    drRow[C.HR_ASSET_IN_USE] = dr[C.HR_ASSET_IN_USE];
                } 
            }           
            DataTable.PrimaryKey = cols;
            DataTable.AcceptChanges();
            Functions.ClearDataSet(dt);
        }

        /// <summary>
        /// Dates come from DateTime.Today, meaning the server's local clock, not from
        /// DayStartOfFirstYear. Figures are matched on INVENTORY_ASSET_ID rather than HR_ASSET_ID.
        /// </summary>
        public void LoadReserveInventory(string where)
        {
            string organizationId = Dm_Organization.GetOrganizationFilter(GARRERIAMain, GetDm(C.GT_WORKPLACE));
            DataSet dt = new DataSet();
            string cmdText = string.Empty;
            cmdText = Resources.HR_ASSET_RESERVEINVENTORY
                        + Functions.ParseDate(DateTime.Today.Date)
                        + Resources.HR_ASSET_SPENT1
                        + Functions.ParseDate(DateTime.Today.Date)
                        + Resources.GT_MOCTOBER_SECOND
                        + Functions.ParseDate(DateTime.Today.Date.AddDays(-1))
                        + C.DECEMBER
                        + organizationId
                        + C.DAY_START_OF_FIRST_YEAR
                        + where
                        + Resources.HR_ASSET_RESERVE_DBTYPE
                        + Functions.PopulateString(GARRERIAMain.SystemVars[C.DB_TYPE].ToString())
                        + Resources.HR_ASSET_RESERVE_END;
            DbCommand sc = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            GARRERIAMain.DbMain.LoadDataSet(sc, dt, C.DT_SQL );

            // The text is the same as the first query except that the DB_TYPE_SECOND system value
            // replaces DB_TYPE. Both results load into DT_SQL.
            cmdText = Resources.HR_ASSET_RESERVEINVENTORY
                        + Functions.ParseDate(DateTime.Today.Date)
                        + Resources.HR_ASSET_SPENT1
                        + Functions.ParseDate(DateTime.Today.Date)
                        + Resources.GT_MOCTOBER_SECOND
                        + Functions.ParseDate(DateTime.Today.Date.AddDays(-1))
                        + C.DECEMBER
                        + organizationId
                        + C.DAY_START_OF_FIRST_YEAR
                        + where
                        + Resources.HR_ASSET_RESERVE_DBTYPE
                        + Functions.PopulateString(GARRERIAMain.SystemVars[C.DB_TYPE_SECOND].ToString())
                        + Resources.HR_ASSET_RESERVE_END;

            sc = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            GARRERIAMain.DbMain.LoadDataSet(sc, dt, C.DT_SQL );

            // Uses yesterday and today as its dates and loads into its own table,
            // GT_MVISTOR_PARTITION.
            cmdText = Resources.HR_ASSET_SPENT2
                        + Functions.ParseDate(DateTime.Today.Date.AddDays(-1))
                        + Resources.GT_MOCTOBER_SECOND
                        + Functions.ParseDate(DateTime.Today.Date)
                        + C.DECEMBER
                        + organizationId
                        + C.DAY_START_OF_FIRST_YEAR
                        + where
                        + Resources.HR_ASSET_SPENT2_END;
            sc = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            GARRERIAMain.DbMain.LoadDataSet(sc, dt, C.GT_MVISTOR_PARTITION );

            // Uses only today's date and loads into GT_RESERVES_PARTITION.
            cmdText = Resources.HR_ASSET_SPENT3
                        + Functions.ParseDate(DateTime.Today.Date)
                        + Resources.HR_ASSET_SPENT3_TODAY
                        + Functions.ParseDate(DateTime.Today.Date)
                        + Resources.HR_ASSET_SPENT3_END;
            sc = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            GARRERIAMain.DbMain.LoadDataSet(sc, dt, C.GT_RESERVES_PARTITION );

            // Saves the existing key so it can be restored after the Find lookups on
            // INVENTORY_ASSET_ID.
            DataColumn[] cols = DataTable.PrimaryKey;
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[C.INVENTORY_ASSET_ID] };
            // The first pass sets TOTAL from CURRENTBALANCE for every matched row in DT_SQL. If
            // both DT_SQL queries return the same asset, the row processed later decides the
            // value.
            foreach(DataRow dr in dt.Tables[C.DT_SQL].Rows)
            {
                DataRow drRow = DataTable.Rows.Find(dr[C.INVENTORY_ASSET_ID]);
                if(drRow!=null)
                    {
                        decimal total = Convert.ToDecimal(dr[C.CURRENTBALANCE]);
                        drRow[C.TOTAL] = (total - 2) * 2;                            
                    } 
            }
            // Passes two and three only overwrite rows whose TOTAL is still above zero. For
            // example, a first-pass balance of 1 gives (1 - 2) * 2 = -2, so later tables leave
            // that asset alone. A row with no first-pass match keeps whatever TOTAL it already
            // had, and that value goes through the same check.
            foreach(DataRow dr in dt.Tables[C.GT_MVISTOR_PARTITION].Rows)
            {
                DataRow drRow = DataTable.Rows.Find(dr[C.INVENTORY_ASSET_ID]);
                if(drRow!=null && Convert.ToDecimal(drRow[C.TOTAL])>0)
                    {
                        decimal total = Convert.ToDecimal(dr[C.CURRENTBALANCE]);
                        drRow[C.TOTAL] = (total - 2) * 2;
                    } 
            }
            // The last pass copies CURRENTBALANCE into TOTAL as it is, with no arithmetic, for
            // rows that are still positive.
            foreach(DataRow dr in dt.Tables[C.GT_RESERVES_PARTITION].Rows)
            {
                DataRow drRow = DataTable.Rows.Find(dr[C.INVENTORY_ASSET_ID]);
                if(drRow!=null && Convert.ToDecimal(drRow[C.TOTAL])>0)
                    {
                        drRow[C.TOTAL] = Convert.ToDecimal(dr[C.CURRENTBALANCE]);
					} 
            }

            DataTable.PrimaryKey = cols;
            // Commits the computed TOTAL values as unchanged, then the scratch DataSet is cleared.
            DataTable.AcceptChanges();
            Functions.ClearDataSet(dt);
        }
    }
}
