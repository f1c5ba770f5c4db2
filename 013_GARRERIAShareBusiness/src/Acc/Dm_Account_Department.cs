/*
 * Maps the DM_ACCOUNT_DEPARTMENT table into the ObjectBase model. Constructors either query the
 * table themselves or wrap a supplied DataSet, and then register the column descriptors through
 * LoadFields. LoadOtherDm adds company and department lookup tables to the same DataSet only when
 * they are missing, while RefreshDm reloads them every time.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness.HR;
namespace GARRERIA.ShareBusiness.Acc
{
	public class Dm_Account_Department:ObjectBase
	{
		/// <summary>
		/// Queries all department rows first, then registers the field descriptors.
		/// </summary>
		public Dm_Account_Department(GARRERIAMain ftsmain) : base(ftsmain, Tablename.DM_ACCOUNT_DEPARTMENT)
		{
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// LoadData runs only when isempty is true; with false the object gets its fields but no
		/// query is issued here.
		/// </summary>
		public Dm_Account_Department(GARRERIAMain ftsmain,bool isempty ) : base(ftsmain, Tablename.DM_ACCOUNT_DEPARTMENT)
		{
			if (isempty) LoadData();
			LoadFields();
		}
        /// <summary>
        /// nodanhmuc is handed to the base constructor; LoadOtherDm skips all of its lookups when
        /// NoDanhmuc is true.
        /// </summary>
        public Dm_Account_Department(GARRERIAMain ftsmain, bool isempty,bool nodanhmuc) : base(ftsmain, Tablename.DM_ACCOUNT_DEPARTMENT,nodanhmuc)
        {
            if (isempty) LoadData();
            LoadFields();
        }
        /// <summary>
        /// Wraps a DataSet the caller has already filled, so no query runs.
        /// </summary>
        public Dm_Account_Department(GARRERIAMain ftsmain ,DataSet ds ) : base(ftsmain, ds, Tablename.DM_ACCOUNT_DEPARTMENT)
		{
			LoadFields();
		}

		public override void LoadFields()
		{
			this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"isemdep",DbType.Boolean,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"pid",DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"depname",DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"depid",DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"companyid",DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"logtime",DbType.DateTime,false));
			// All six registered columns are also named in this comma-separated list.
			this.ExcludedFieldList="companyid,depname,depid,pid,isemdep,logtime";
		}

		public override void SetRole(){
		}

		public override void LoadOtherDm()
		{
            // Lookups load only when NoDanhmuc is false, and each table is fetched only if the
            // DataSet lacks it, so repeated calls do not query again.
            if (this.NoDanhmuc == false)
            {
                if (DataSet.Tables.IndexOf(Tablename.DM_COMPANY) < 0)
                {
                    DataTable dtDM_COMPANY = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tablename.DM_COMPANY, TablekeyInfo.DM_COMPANY_KEY, SystemFields.COMMON_TABLE_DM_FIELD);
                }
                if (DataSet.Tables.IndexOf(Tablename.DM_ACCOUNT_DEPARTMENT) < 0)
                {
                    DataTable dtDM_ACCOUNT_DEPARTMENT = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tablename.DM_ACCOUNT_DEPARTMENT, TablekeyInfo.DM_ACCOUNT_DEPARTMENT_KEY, SystemFields.COMMON_TABLE_DM_FIELD);
                }
            }          
        }

		public override void RefreshDm()
		{
			// Unlike LoadOtherDm, this reloads both lookup tables without checking whether they
			// are present or what NoDanhmuc holds.
			DataTable dtDM_COMPANY = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tablename.DM_COMPANY, TablekeyInfo.DM_COMPANY_KEY, SystemFields.COMMON_TABLE_DM_FIELD);
			DataTable dtDM_ACCOUNT_DEPARTMENT = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tablename.DM_ACCOUNT_DEPARTMENT, TablekeyInfo.DM_ACCOUNT_DEPARTMENT_KEY, SystemFields.COMMON_TABLE_DM_FIELD);
		}

		public override void LoadEmptyData()
		{
			// The always-false condition returns no rows, so only the column schema is loaded.
			string strSQL = @"SELECT * FROM DM_ACCOUNT_DEPARTMENT WHERE 1=2";
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
			LoadDataByCommand(dbCommand);
		}

		public override void LoadData()
		{
			// Loads every row, sorted by the depname column.
			string strSQL=@"SELECT * FROM DM_ACCOUNT_DEPARTMENT ORDER BY depname";
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL );
			LoadDataByCommand(dbCommand);	
		}
	}
}
