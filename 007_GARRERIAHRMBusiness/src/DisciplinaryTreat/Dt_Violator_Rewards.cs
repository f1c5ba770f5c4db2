/*
 * Loads the rows of one table into a shared DataSet and describes its columns, building on
 * ObjectBase. The constructors choose whether to fetch rows at once, and every constructor then
 * builds the field list. Each loading method refills the DataSet under TableName from the
 * Constants.QUERY_All_RECORDS template, with its own filter: non-deleted rows, no rows, a foreign
 * key, or the signed-in user's employee code plus a status. LoadOtherDm adds lookup tables to the
 * same DataSet unless NoDanhmuc is set.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
	public class Dt_Violator_Rewards : ObjectBase
   {
       public Dt_Violator_Rewards(GARRERIAMain ftsmain) : base(ftsmain, Constants.tbDt_Violator_Rewards)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true, no rows are fetched. LoadFields still runs, so the column metadata
        /// is available even for an empty object.
        /// </summary>
        public Dt_Violator_Rewards(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Constants.tbDt_Violator_Rewards)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dt_Violator_Rewards(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, Constants.tbDt_Violator_Rewards, nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list is made on each call, so calling this again replaces the field set
            // instead of adding to it. Every column is registered as DbType.String, the date
            // columns included.
            FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeeCode", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeeName", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PunisDate", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EffectDate", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ToDate", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JobName", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DepartmentName", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WorkingUnitName", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ProvinceId", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreateUserId", DbType.String, false));
			// The ID column is named as excluded, and it is not among the fields registered above.
			ExcludedFieldList = "ID";
        }

		public override void LoadData()
		{
			// Only rows with IsDeleted = 0 are loaded, so soft-deleted rows never reach the
			// DataTable.
			string query = String.Format(Constants.QUERY_All_RECORDS, TableName, "IsDeleted = 0");
			if (this.DataTable != null)
			{
				// This clears the rows from an earlier load before the table is filled again.
				this.DataTable.Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(query), this.DataSet, TableName);
			LoadOtherDm();
			// Of the methods here, only LoadData calls RefreshDm after the lookup tables are
			// loaded.
			RefreshDm();
		}

		public override void LoadEmptyData()
		{
			// The condition 1 = 2 matches no row, so the table gets its columns but no data.
			string query = String.Format(Constants.QUERY_All_RECORDS, TableName, "(1 = 2)");
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(query), DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}

        public override void LoadDataByFrkey(Object fr_key)
        {
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            string query = String.Format(Constants.QUERY_All_RECORDS, TableName, "IsDeleted = 0 AND " + Constants.FORIEGN_KEY + "=@" + Constants.FORIEGN_KEY);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // If fr_key is null, ToString throws a NullReferenceException before the query runs.
            GARRERIAMain.DbMain.AddInParameter(cmd, Constants.FORIEGN_KEY, DbType.String, fr_key.ToString());
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public void LoadDataByEmployeeId(Object fr_key)
        {
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            // The employee filter uses the signed-in user's EmployeeId, not the argument. The
            // fr_key argument is matched against Status through the parameter named by
            // FORIEGN_KEY, so passing 2 gives Status = "2".
            string query = String.Format(Constants.QUERY_All_RECORDS, TableName, "IsDeleted = 0 AND pun.EmployeeCode = @EmployeeId and pun.Status = @" + Constants.FORIEGN_KEY);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "EmployeeId", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, Constants.FORIEGN_KEY, DbType.String, fr_key.ToString());
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Each lookup table is added only if the DataSet lacks a table of that name. Repeated
        /// loads therefore reuse the existing lookups instead of adding them again.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(Constants.Dm_Reasons) < 0)
                {
                    DataTable Dm_Reasons = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Constants.Dm_Reasons, Constants.colId, Constants.colReasonName);
                }
                if (DataSet.Tables.IndexOf(Constants.Dm_Departments) < 0)
                {
                    DataTable Dm_Departments = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Constants.Dm_Departments, Constants.colId, Constants.colDepartmentName);
                }
                if (DataSet.Tables.IndexOf(Constants.Dm_Punishment_Status) < 0)
                {
                    // The punishment-status list comes from Dt_Statistic and is added directly. It
                    // does not go through the localized loader used for the other two lookup
                    // tables.
                    DataSet.Tables.Add(Dt_Statistic.Dm_Punishment_Status(GARRERIAMain));
                }
            }
        }
	}
}
