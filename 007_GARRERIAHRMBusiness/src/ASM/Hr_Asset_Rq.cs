/*
 * Loads and edits asset request records through a DataSet that it shares with the base class. The
 * constructors pick either an empty shell or a query, and each one then calls LoadFields to
 * describe the columns. LoadData builds a filtered query from the public filter fields, which must
 * be set before it runs. LoadDataByID and LoadEmptyData fill the same table and then attach the
 * lookup tables through LoadOtherDm. AddNew stamps the current user's defaults on a new row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.ASM
{
    /// <summary>
    /// Request entity bound to the TABLE_CO_ASSET_RQ table.
    /// </summary>
    public class Hr_Asset_Rq : ObjectBase
    {
		private string _TranId = string.Empty;
        /// <summary>
        /// Left at default(DateTime), whose year is 1, this adds no lower date bound in LoadData.
        /// </summary>
        public DateTime Day_Start;
        /// <summary>
        /// Left at default(DateTime), this adds no upper date bound in LoadData.
        /// </summary>
        public DateTime Day_End;
        /// <summary>
        /// Only used on the web path with no Employee_Id. True also admits the user's own requests
        /// and matches on NEXT_APPROVE_ID, while false matches on EMPLOYEE_SIGN_ID.
        /// </summary>
        public bool IsLoadNow;
		/// <summary>
		/// Null or empty means no employee filter, and on the web the approver filter is used
		/// instead.
		/// </summary>
		public string Employee_Id=string.Empty;
		/// <summary>
		/// Null or empty means no status filter.
		/// </summary>
		public string Status_Id=string.Empty;
        /// <summary>
        /// Only wraps a DataSet that is passed in, so no query runs. tran_id and Manager are not
        /// read here.
        /// </summary>
        public Hr_Asset_Rq(GARRERIAMain ftsmain, DataSet dataset, string tran_id, Hr_Asset_RqManage Manager)
            : base(ftsmain, dataset, Constants.TABLE_CO_ASSET_RQ, true)
        {
            LoadFields();
        }

        /// <summary>
        /// Runs LoadData at once, so the filter fields are still at their defaults and the query is
        /// unfiltered apart from Condittion and the web rule.
        /// </summary>
        public Hr_Asset_Rq(GARRERIAMain ftsmain)
            : base(ftsmain, Constants.TABLE_CO_ASSET_RQ)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips the query, so filter fields can be set before LoadData is
        /// called.
        /// </summary>
        public Hr_Asset_Rq(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Constants.TABLE_CO_ASSET_RQ)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Hr_Asset_Rq(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, Constants.TABLE_CO_ASSET_RQ)
        {
            LoadFields();
        }

        /// <summary>
        /// Binds to a caller-chosen table name inside ds while still naming TABLE_CO_ASSET_RQ to
        /// the base class.
        /// </summary>
        public Hr_Asset_Rq(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, Constants.TABLE_CO_ASSET_RQ)
        {
            LoadFields();
        }
        public string TranId
        {
            get { return _TranId; }
            set { _TranId = value; }
        }
        /// <summary>
        /// Rebuilds the field list from scratch on each call and asks FieldManager for each
        /// column's metadata. The excluded list names the query's alias and lookup columns.
        /// </summary>
        public override void LoadFields()
        {
			FieldCollection = new List<FieldInfo>();
										FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_ID", DbType.Int64, true));
										FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_CODE", DbType.String, false));
										FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_TYPE_ID", DbType.Int64, false));
										FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_DATE", DbType.DateTime, false));
										FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATOR_DATE", DbType.DateTime, false));
										FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATOR_ID", DbType.String, false));
										FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String, false));
										FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String, false));
										FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_TYPE_ID", DbType.String, false));
										FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_REQ", DbType.String, false));
										FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPT_REQ", DbType.String, false));
										FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TITLE_REQ", DbType.String, false));
										FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REASON_REQ", DbType.String, false));
										FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USED_POSITION_REQ", DbType.String, false));
										FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY", DbType.Int32, false));
										FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VALUE_AMT", DbType.Decimal, false));
										FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QTY_USE_YEAR", DbType.Int32, false));
										FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCEED_AMT", DbType.Decimal, false));
										FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS_ID", DbType.String, false));
										FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
										FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "APPROVE_ID", DbType.Int32, false));
										FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REF_NO", DbType.String, false));
			ExcludedFieldList = "ASSET_RQ_ID,ASSET_TYPE_ID,EMPLOYEE_ID,DEPT_ID,TITLE_ID,WKT_ASSET_TYPE";
		}
        
        
        
        public override void LoadData()
        {
            // IdField is aliased to ASSET_RQ_ID; the web filter in this method joins on that
            // alias and reads USER_ID.
            string sql = "SELECT " + IdField + " AS ASSET_RQ_ID,ASSET_TYPE_ID,EMPLOYEE_ID,DEPT_ID,TITLE_ID,WKT_ASSET_TYPE,USER_ID FROM " +
                            TableName;

            // Condittion is appended as raw SQL text. The parameterized filters below are passed
            // to AddWhereClause after it.
            if (this.Condittion.Length > 0)
            {
                sql = sql + " WHERE " + this.Condittion;
            }

            // Each placeholder added here has a matching AddInParameter further down under the
            // same test, so the two blocks must change together.
            if (Day_Start.Year != 1)
            {
                sql=GARRERIA.Base.Utilities.Functions.AddWhereClause(sql, "TRAN_DATE>=@Day_Start");
            }
            if (Day_End.Year != 1)
            {
                sql = GARRERIA.Base.Utilities.Functions.AddWhereClause(sql, "TRAN_DATE<=@Day_End");
            }
            if (!string.IsNullOrEmpty(Status_Id))
            {
                sql = GARRERIA.Base.Utilities.Functions.AddWhereClause(sql, "STATUS_ID=@STATUS_ID");
            }
            if (!string.IsNullOrEmpty(Employee_Id))
            {
                sql = GARRERIA.Base.Utilities.Functions.AddWhereClause(sql, "EMPLOYEE_ID=@EMPLOYEE_ID");
            }
            else if (GARRERIAMain.IsWeb)
            {
                // For example, with IsLoadNow true the outer filter reads "WHERE
                // User_Id=@Employee_Id OR EXISTS(... NEXT_APPROVE_ID=@Employee_Id ...)". With it
                // false it reads "WHERE EXISTS(... EMPLOYEE_SIGN_ID=@Employee_Id ...)".
                String outer=IsLoadNow?"User_Id=@Employee_Id OR ":"";
                String next_approver = IsLoadNow ? "NEXT_APPROVE_ID" : "EMPLOYEE_SIGN_ID";
                sql = string.Format("SELECT * FROM ({0}) TMP WHERE {1} EXISTS(SELECT 1 FROM Hr_Asset_Rq_Sign WHERE Next_Approved=0 AND TMP.ASSET_RQ_ID=Hr_Asset_Rq_Sign.Tran_Id AND {2}=@Employee_Id UNION ALL SELECT 1 FROM Hr_Asset_Rq_Sign WHERE Next_Approved=1 AND TMP.ASSET_RQ_ID=Hr_Asset_Rq_Sign.Tran_Id AND {2}=@Employee_Id ) ",new string[] { sql, outer,next_approver});
            }
            System.Data.Common.DbCommand comm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (Day_Start.Year != 1)
            {
                GARRERIAMain.DbMain.AddInParameter(comm, "@Day_Start", DbType.DateTime, Day_Start);
            }
            if (Day_End.Year != 1)
            {
                GARRERIAMain.DbMain.AddInParameter(comm, "@Day_End", DbType.DateTime, Day_End);
            }
            if (!string.IsNullOrEmpty(Status_Id))
            {
                GARRERIAMain.DbMain.AddInParameter(comm, "@STATUS_ID", DbType.String, Status_Id);
            }
            if (!string.IsNullOrEmpty(Employee_Id))
            {
                GARRERIAMain.DbMain.AddInParameter(comm, "@EMPLOYEE_ID", DbType.String, Employee_Id);
            }
            else if (GARRERIAMain.IsWeb)
            {
                // A null EmployeeId is sent as an empty string. The parameter name differs in case
                // from @EMPLOYEE_ID, and only one of the two branches ever runs.
                GARRERIAMain.DbMain.AddInParameter(comm, "@Employee_Id", DbType.String, (object)GARRERIAMain.UserInfo.EmployeeId ?? string.Empty);
            }
            
            // Clears the old rows so the load below does not stack results on top of them.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(comm, this.DataSet, this.TableName);
            // Re-reads the table from the DataSet because LoadDataSet may have created it there.
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Marks the loaded rows as unchanged so they are not seen as pending inserts.
            this.DataTable.AcceptChanges();
        }

        /// <summary>
        /// Unlike LoadData, this selects no USER_ID column and ignores every filter field. It
        /// matches only on the key, which is bound as a named parameter of type IdFieldType.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string sql = "SELECT " + IdField + " AS ASSET_RQ_ID,ASSET_TYPE_ID,EMPLOYEE_ID,DEPT_ID,TITLE_ID,WKT_ASSET_TYPE FROM " +
                        TableName + " WHERE " + IdField + "=" + GARRERIAMain.BuildParameterName(IdField);

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            System.Data.Common.DbCommand comm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(comm, IdField, IdFieldType, idvalue);

            GARRERIAMain.DbMain.LoadDataSet(comm, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            
            // Attaches the lookup tables after the main row is in place.
            LoadOtherDm();
           
        }

        /// <summary>
        /// Reads the full table without a WHERE clause.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = "SELECT " + IdField + " AS ASSET_RQ_ID,ASSET_TYPE_ID,EMPLOYEE_ID,DEPT_ID,TITLE_ID,WKT_ASSET_TYPE FROM " +
                        TableName;

            System.Data.Common.DbCommand comm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(comm, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
           
            LoadOtherDm();
           
        }
        /// <summary>
        /// Each lookup table is loaded only when the DataSet lacks a table of that name, so calling
        /// this again does not reload it. RefreshDm is the way to force a reload.
        /// </summary>
        public override void LoadOtherDm()
		{

        if (this.DataSet.Tables.IndexOf(Constants.HR_DEPT) < 0)
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Constants.HR_DEPT, Constants.DEPT_ID, Constants.DEPT_NAME);
        }
        if (this.DataSet.Tables.IndexOf(Constants.HR_TITLE) < 0)
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Constants.HR_TITLE, Constants.DEPT_ID, Constants.DEPT_NAME);
        }

        if (this.DataSet.Tables.IndexOf(Constants.CO_BUSINESS) < 0)
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Constants.CO_BUSINESS, Constants.DEPT_ID, Constants.ASSET_TYPE_NAME);
        }
		if (this.DataSet.Tables.IndexOf(Constants.CO_ASSET_TYPE) < 0)
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Constants.CO_ASSET_TYPE, Constants.ASSET_TYPE_CODE, Constants.ASSET_TYPE_NAME);
        }
		if (this.DataSet.Tables.IndexOf(Constants.HR_POSITION) < 0)
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Constants.HR_POSITION, Constants.MA_POSITION, Constants.POSITION_NAME);
        }
        if (this.DataSet.Tables.IndexOf(Constants.CO_EQUIPMENT) < 0)
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Constants.CO_EQUIPMENT, Constants.EQUIPMENT_ID, Constants.ASSET_TYPE_NAME);
        }
		}
        /// <summary>
        /// Reloads all six lookup tables with no presence check, which brings them back in line
        /// with the database.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dt=this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Constants.HR_DEPT, Constants.DEPT_ID, Constants.DEPT_NAME);
            DataTable dtt=this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Constants.HR_TITLE, Constants.DEPT_ID, Constants.DEPT_NAME);
            DataTable business=this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Constants.CO_BUSINESS, Constants.DEPT_ID, Constants.ASSET_TYPE_NAME);
            DataTable assettype=this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Constants.CO_ASSET_TYPE, Constants.ASSET_TYPE_CODE, Constants.ASSET_TYPE_NAME);
            DataTable _position=this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Constants.HR_POSITION, Constants.MA_POSITION, Constants.POSITION_NAME);
            DataTable wkt_asset_type=this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Constants.CO_EQUIPMENT, Constants.EQUIPMENT_ID, Constants.ASSET_TYPE_NAME);
        }

        /// <summary>
        /// Ties the entity to the CRUD_HR_ASSET_RQ function entry in MIRORIAFunctionCollection.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_ASSET_RQ;
        }
        public override DataRow AddNew()
        {
            // The base class creates the row, and this method then fills defaults taken from the
            // signed-in user.
            DataRow row=base.AddNew();
            row["TRAN_CODE"] = Constants.TABLE_CO_ASSET_RQ;
            row["USER_ID"] = GARRERIAMain.UserInfo.UserID;
            row["EMPLOYEE_ID"] = GARRERIAMain.UserInfo.EmployeeId;
            // Uses DateTime.Today, so the time part is midnight.
            row["TRAN_DATE"] = DateTime.Today;
            // Ends the edit so the defaults are committed to the row before it is returned.
            row.EndEdit();
            return row;
        }

    }
}
