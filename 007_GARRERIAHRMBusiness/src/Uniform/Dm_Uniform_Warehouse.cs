/*
 * Wraps the uniform warehouse table in a business object built on ObjectBase. It fills a named
 * table in a DataSet from the Dm_Uniform_Warehouse_GetData_P stored procedure and registers the
 * table's columns with their database types. It also loads the organization, company, employee and
 * user lookup tables next to it. The constructors decide whether a query runs, but every one of
 * them ends in LoadFields. LoadData and LoadDataByID differ only in the warehouse code they pass.
 * LoadEmptyData also sets a composite key and then pulls in the lookup tables.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

#endregion using

namespace GARRERIA.HRMBusiness.Uniform
{
	public class Dm_Uniform_Warehouse : ObjectBase
	{
		#region Public Summary

		#region Constructors

		/// <summary>
		/// Runs the procedure first and then builds the field list, so the object starts out
		/// holding data.
		/// </summary>
		public Dm_Uniform_Warehouse(GARRERIAMain ftsmain): base(ftsmain, "Dm_Uniform_Warehouse")
		{
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// When isempty is true, no query runs, but LoadFields still builds the field metadata.
		/// </summary>
		public Dm_Uniform_Warehouse(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Uniform_Warehouse")
		{
			if (!isempty)
				LoadData();
			
			LoadFields();
		}
		
		/// <summary>
		/// Works on a DataSet the caller already has, so nothing is queried here.
		/// </summary>
		public Dm_Uniform_Warehouse(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Uniform_Warehouse")
		{
			LoadFields();
		}

		public Dm_Uniform_Warehouse(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Dm_Uniform_Warehouse")
		{
			LoadFields();
		}
		
		#endregion Constructors

		#region LoadFields

		/// <summary>
		/// Rebuilds the list from scratch, so calling this again does not add duplicate entries.
		/// Each entry pairs a column name with its DbType and a boolean flag. ExcludedFieldList is
		/// one comma-separated string of CompanyID and the audit and status columns. Its names must
		/// match the FieldCollection names character for character.
		/// </summary>
		public override void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CompanyID", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Code", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Location", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreateDate", DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Address", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OrganizationID", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ApproveStatus", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreateUser", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreateTime", DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UpdateUser", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UpdateTime", DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LastActionUser", DbType.Int32, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LastActionTime", DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LastActionStatus", DbType.Int32, true));
			
			ExcludedFieldList = "CompanyID,CreateDate,ApproveStatus,CreateUser,CreateTime,UpdateUser,UpdateTime,LastActionUser,LastActionTime,LastActionStatus";
		}

		#endregion LoadFields

		#region LoadData

		public override void LoadData()
		{
			string sSql = "Dm_Uniform_Warehouse_GetData_P";

			DbCommand oDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
			oDbCommand.CommandType = CommandType.StoredProcedure;
			
			// When there is no user context, the procedure gets user id 0 instead of throwing.
			GARRERIAMain.DbMain.AddInParameter(oDbCommand, "@pnUserId", DbType.Int32, GARRERIAMain.UserContext == null ? 0 : GARRERIAMain.UserContext.UserId);
			GARRERIAMain.DbMain.AddInParameter(oDbCommand, "@pcWarehouseCode", DbType.String, string.Empty);
			
			// Clears the rows left from a previous load, so the fill does not append to them.
			if (DataSet.Tables[TableName] != null) DataSet.Tables[TableName].Clear();

			GARRERIAMain.DbMain.LoadDataSet(oDbCommand, DataSet, TableName);
			
			DataTable = DataSet.Tables[TableName];
			// Marks the loaded rows as Unchanged, so they are not treated as pending inserts on a
			// later save.
			DataTable.AcceptChanges();
		}

		public override void LoadEmptyData()
		{
			string sSql = "Dm_Uniform_Warehouse_GetData_P";

			DbCommand oDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
			oDbCommand.CommandType = CommandType.StoredProcedure;
			
			GARRERIAMain.DbMain.AddInParameter(oDbCommand, "@pnUserId", DbType.Int32, GARRERIAMain.UserContext == null ? 0 : GARRERIAMain.UserContext.UserId);
			GARRERIAMain.DbMain.AddInParameter(oDbCommand, "@pcWarehouseCode", DbType.String, string.Empty);
			
			if (DataSet.Tables[TableName] != null) DataSet.Tables[TableName].Clear();

			GARRERIAMain.DbMain.LoadDataSet(oDbCommand, DataSet, TableName);
			
			DataTable = DataSet.Tables[TableName];
			// Sets a composite key over four columns. If rows already share the same combination,
			// setting the key throws a ConstraintException, and later adds with a duplicate
			// combination are rejected. Unlike LoadData, this method does not call AcceptChanges.
			DataTable.PrimaryKey = new System.Data.DataColumn[]{DataTable.Columns["Code"]
				,DataTable.Columns["Name"]
				,DataTable.Columns["Location"]
				,DataTable.Columns["Organization"]};
			// Runs after the main table exists, because each lookup load is given TableName.
			LoadOtherDm();
		}

		public override void LoadDataByID(object idvalue)
		{
			string sSql = "Dm_Uniform_Warehouse_GetData_P";
			
			DbCommand oDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
			oDbCommand.CommandType = CommandType.StoredProcedure;
			
			GARRERIAMain.DbMain.AddInParameter(oDbCommand, "@pnUserId", DbType.Int32, GARRERIAMain.UserContext == null? 0: GARRERIAMain.UserContext.UserId );
			// The id is passed as a string through the same warehouse code parameter, so a null
			// idvalue throws a NullReferenceException here.
			GARRERIAMain.DbMain.AddInParameter(oDbCommand, "@pcWarehouseCode", DbType.String, idvalue.ToString());
			
			if (DataSet.Tables[TableName] != null) DataSet.Tables[TableName].Clear();
			
			GARRERIAMain.DbMain.LoadDataSet(oDbCommand, DataSet, TableName);
			
			DataTable = DataSet.Tables[TableName];
			DataTable.AcceptChanges();
		}

		public override void LoadOtherDm()
		{
			// Each lookup is loaded only when its table is missing, so repeated calls do not
			// reload it or add it twice.
			if (DataSet.Tables.IndexOf("Tbl_Dm_Organization") < 0)
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Tbl_Dm_Organization", "Dm_Organization", TableName);
				
			if (DataSet.Tables.IndexOf("Tbl_Dm_Company") < 0)
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Tbl_Dm_Company", "Dm_Company", TableName);
				
			if (DataSet.Tables.IndexOf("Tbl_Pr_Employee") < 0)
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Tbl_Pr_Employee", "Pr_Employee", TableName);
				
			if (DataSet.Tables.IndexOf("Tbl_UserInfo") < 0)
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Tbl_UserInfo", "Tbl_UserInfo", TableName);

			// A copy is added so edits or constraints in this DataSet never reach the shared
			// organization table on GARRERIAMain.
			if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
				DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
		}

		/// <summary>
		/// Unlike LoadOtherDm, this reloads the four localized lookup tables without checking
		/// whether they are present. Only the organization copy is guarded.
		/// </summary>
		public override void RefreshDm()
		{
			DataTable tbldmorg = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Tbl_Dm_Organization", "Dm_Organization", TableName);
			DataTable tbldmcomp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Tbl_Dm_Company", "Dm_Company", TableName);
			DataTable tblpremp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Tbl_Pr_Employee", "Pr_Employee", TableName);
			DataTable tblusrerinfo = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Tbl_UserInfo", "Tbl_UserInfo", TableName);
			
			// Checks by the shared table's own TableName, while LoadOtherDm checks the literal
			// name Pr_Hr_Organization.
			if (DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
				DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
		}

		#endregion LoadData

		#region SetRole

		public override void SetRole()
		{
			// Ties this object to its CRUD permission entry.
			mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_UNIFORM_WAREHOUSE;
		}

		#endregion SetRole

		#region CheckBusinessRules

		public override void CheckBusinessRules()
		{
			// Adds no rules of its own beyond those in the base class.
			base.CheckBusinessRules();
		}

		#endregion CheckBusinessRules

		#region AddNew

		public override System.Data.DataRow AddNew()
		{
			DataRow newrow = base.AddNew();
			
			// Stamps new rows with the current company. Convert.ToInt32 throws if CompanyID cannot
			// be converted. EndEdit then commits the pending edit on the row.
			newrow["CompanyID"] = Convert.ToInt32(GARRERIAMain.UserMain.CompanyID);
			newrow.EndEdit();
			return newrow;
		}
		
		#endregion AddNew
		
		#endregion Public Summary
	}
}
