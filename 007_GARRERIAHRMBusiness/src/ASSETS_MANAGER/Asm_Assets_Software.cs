/*
 * Maps the ASSETS_SOFTWARE table onto ObjectBase, loading rows into the shared DataSet/DataTable
 * and describing the table's columns in FieldCollection. Each constructor sets IsCheckId to false,
 * may call LoadData, and then calls LoadFields. LoadData filters by Assets_Id when it is non-empty
 * and runs an unfiltered query otherwise. LoadDataByFrkey runs the same filtered query with a key
 * passed in by the caller. Assets_Id is still "" when a constructor body runs, so loading during
 * construction is never filtered; to filter, set Assets_Id and call LoadData again.
 */
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER {
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Collections.Generic;
	using GARRERIA.Base.Classes;
	using GARRERIA.Base.Systems;
	public class Asm_Assets_Software : ObjectBase {
		#region Các thuộc tính
		public string InitDashboard;
		/// <summary>
		/// Filter key read by LoadData. An empty string selects the unfiltered query. It must not
		/// be null, because LoadData reads its Length.
		/// </summary>
		public string Assets_Id = "";
		#endregion

		#region Khởi tạo
		/// <summary>
		/// Always loads data and then fields. Because Assets_Id is "" at this point, LoadData takes
		/// its unfiltered branch.
		/// </summary>
		public Asm_Assets_Software(GARRERIAMain ftsmain) : base(ftsmain, "ASSETS_SOFTWARE") 
		{
			// Nếu có check id thì IsCheckId = true
			IsCheckId = Convert.ToInt32("0") != 0 ? true : false;			
			LoadData();	
			LoadFields();
		}

		/// <summary>
		/// Same as the two-argument constructor, except that no_dm is also forwarded to the base
		/// constructor.
		/// </summary>
		public Asm_Assets_Software(GARRERIAMain ftsmain, bool is_empty, bool no_dm) : base(ftsmain, "ASSETS_SOFTWARE", no_dm)
		{
			// Nếu có check id thì IsCheckId = true
			IsCheckId = Convert.ToInt32("0") != 0 ? true : false;	
			// Nếu is_empty = true thì không load dữ liệu, nếu = false thì load dữ liệu
			if (!is_empty)
			{
				// Runs only when is_empty is false. LoadFields below runs either way, so an empty
				// instance still has its field list.
				LoadData();
			}
			LoadFields();
		}

		/// <summary>
		/// Unlike the three-argument overload, this does not pass no_dm to the base constructor.
		/// </summary>
		public Asm_Assets_Software(GARRERIAMain ftsmain, bool is_empty) : base(ftsmain, "ASSETS_SOFTWARE")
		{
			// Nếu có check id thì IsCheckId = true
			IsCheckId = Convert.ToInt32("0") != 0 ? true : false;
			// Nếu is_empty = true thì không load dữ liệu, nếu = false thì load dữ liệu
			if (!is_empty)
			{
				LoadData();
			}

			LoadFields();
		}
		#endregion

		#region Các hàm thừa kế từ lớp cha
        /// <summary>
        /// Hàm load lại dữ liệu table Asm_Assets_Software
        /// </summary>
		public override void LoadFields()
		{
			 
			// Each call replaces the list rather than appending to it, so calling LoadFields again
			// does not produce duplicate entries. Fields are added in the order listed below.
			FieldCollection = new List<FieldInfo>();
            // Every entry passes Convert.ToInt32("1") != 0 as its fourth argument, which evaluates
            // to true for every field in this list.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHECK_ID", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHECK_BY", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            // Columns ending in _DATE, plus LAST_UPDATE_ON, are declared as DbType.Date. The rest
            // are fixed-length ANSI strings, except IS_GIVEBACK.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHECK_DATE", DbType.Date, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FK_ASSETS_ID", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FK_SOFTWARE_ID_VERSION", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STORE_USAGE_RIGHT", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LICENCE_NO", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LICENCE_CODE", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "START_DATE", DbType.Date, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPIRE_DATE", DbType.Date, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_ID", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHANGE_LOG", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FK_RANK_ID_ALLOCATION", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FK_RANK_ID_BUDGET", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FK_BUDGET_ID", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FK_ORG_ID_BUDGET", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FK_ORG_ID_ALLOCATION", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INCOM_TYPE_ID", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECEIVE_DATE", DbType.Date, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REASIVE_NO ", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REASIVE_DATE", DbType.Date, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REASIVE_BY", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REASIVE_ORG_OTHER", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROW_STATE", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_USER_ID", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_UPDATE_ON", DbType.Date, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TERMINAL_ID", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DELIVERY_DATE", DbType.Date, Convert.ToInt32("1") != 0 ? true : false));
            // IS_GIVEBACK is the only field declared as DbType.Decimal.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_GIVEBACK", DbType.Decimal, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GIVEBACK_DATE", DbType.Date, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GIVEBACK_ORG_OTHER", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FK_SOFTER_TYPE_ID", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_DATE", DbType.Date, Convert.ToInt32("1") != 0 ? true : false));
            // SALE_PRICE is declared as a fixed-length ANSI string, not as a numeric type.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALE_PRICE", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SAP_CODE", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COUNT_SERIAL", DbType.AnsiStringFixedLength, Convert.ToInt32("1") != 0 ? true : false));
        }

        /// <summary>
        /// Hàm load dữ liệu rỗng từ table Asm_Assets_Software
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql;
            // Passes "FK_KEY" as the column list where LoadData passes "*", and passes the same
            // "WHERE " suffix.
            sql = this.GARRERIAMain.DataAccess.StrSqlSelectSubstitute("FK_KEY", TableName, "WHERE ");
            // The null check covers the first load, before any table has been assigned. After
            // that, existing rows are cleared before LoadDataSet refills the table.
            if(this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, this.TableName);
            // Re-reads the table from the DataSet by name, so DataTable refers to the table that
            // LoadDataSet just filled.
            this.DataTable = this.DataSet.Tables[this.TableName];
            //load all dm
             
            LoadOtherDm();
        }

        /// <summary>
        /// Hàm load dữ liệu từ table Asm_Assets_Software
        /// </summary>
        public override void LoadData()
        {
            string sql = "";
            // A non-empty Assets_Id selects the filtered query. For example, with Assets_Id =
            // "A01", rows are restricted to those whose TableName.FK_ASSETS_ID equals "A01".
            if(Assets_Id.Length > Convert.ToInt32("0"))
			{
				 
				// The condition compares TableName.FK_ASSETS_ID with a parameter placeholder built
				// from posParameter. The key is bound as a parameter rather than concatenated into
				// the SQL text.
				sql = this.GARRERIAMain.DataAccess.StrSqlInner("*", 
					TableName, 
					"", 
					this.GARRERIAMain.DataAccess.StrSqlWhere(TableName + ".FK_ASSETS_ID", this.GARRERIAMain.posParameter + "FK_ASSETS_ID1"));
				DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
				// The parameter is added without the posParameter prefix, while the SQL text
				// refers to it with that prefix.
				this.GARRERIAMain.DbMain.AddInParameter(cmd,  "FK_ASSETS_ID1", DbType.AnsiStringFixedLength, Assets_Id);
				if(this.DataTable != null)
				{
					this.DataTable.Clear();
				}
				// Rows are cleared before this point, so after the load the table holds only rows
				// matching Assets_Id.
				this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
				this.DataTable = this.DataSet.Tables[this.TableName];
				if (this.DataTable.Rows.Count == Convert.ToInt32("0"))
                {
                }
            }
            else
			{
				// Unfiltered branch. The SQL is built with "*" and the "WHERE " suffix, and no
				// parameters are added.
				sql = this.GARRERIAMain.DataAccess.StrSqlSelectSubstitute("*", TableName, "WHERE ");
				DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
				if(this.DataTable != null)
				{
					this.DataTable.Clear();
				}
				this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
				// DataTable is reassigned in both branches, so callers see the refreshed table
				// either way.
				this.DataTable = this.DataSet.Tables[this.TableName];
			}
            //load all dm
            
            LoadOtherDm();
        }

        /// <summary>
        /// Hàm load dữ liệu theo fr_key từ table Asm_Assets_Software
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            // Clears first, just like LoadData, but does not read or change Assets_Id.
            if(this.DataTable != null)
            {
                this.DataTable.Clear();
            }
			// Builds the same query as LoadData's filtered branch, so both methods return
			// identical results for the same key.
			string sql = this.GARRERIAMain.DataAccess.StrSqlInner("*", 
				TableName, 
				"", 
				this.GARRERIAMain.DataAccess.StrSqlWhere(TableName + ".FK_ASSETS_ID", this.GARRERIAMain.posParameter + "FK_ASSETS_ID1"));
			DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			// The key is converted with ToString(), so a null fr_key throws before the query runs.
			this.GARRERIAMain.DbMain.AddInParameter(cmd,  "FK_ASSETS_ID1", DbType.AnsiStringFixedLength, fr_key.ToString());
			this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
			// Unlike LoadData and LoadEmptyData, this method does not call LoadOtherDm after
			// loading.
			this.DataTable = this.DataSet.Tables[this.TableName];
        }
		#endregion
	}
}
