/*
 * Maps the JO_OFFER_CONFIG table onto the ObjectBase data model. LoadFields declares the columns
 * and their types, and the load methods fill the table of that name in the shared DataSet.
 * LoadData builds its filter from Condittion plus an organization restriction, while LoadDataByID
 * fetches a single id through a bound parameter. Both load methods clear earlier rows first and
 * call LoadOtherDm afterwards.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	public class Jo_Offer_Config : GARRERIA.Base.Classes.ObjectBase
	{
		string tranId = string.Empty;
		string type = string.Empty;
		
		
		#region constructer
		/// <summary>
		/// Declares the fields only and runs no query; the caller fills the table later through one
		/// of the load methods.
		/// </summary>
		public Jo_Offer_Config(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tranid) : 
				base(ftsmain, ds, "JO_OFFER_CONFIG", true)
		{
			tranId = tranid;
			LoadFields();
		}
		
		/// <summary>
		/// Condittion is assigned before LoadData because LoadData reads it to build the WHERE
		/// clause; assigned afterwards, it would not be part of this first query.
		/// </summary>
		public Jo_Offer_Config(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tranid, string type, string condittion) : 
				base(ftsmain, ds, "JO_OFFER_CONFIG")
		{
			Condittion = condittion;
			tranId = tranid;
			this.type = type;
			LoadFields();
			LoadData();
		}

		/// <summary>
		/// Takes no DataSet argument; with isempty true only the field list is set up and no query
		/// runs.
		/// </summary>
		public Jo_Offer_Config(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tranid, string type, bool isempty) :
				base(ftsmain, "JO_OFFER_CONFIG")
		{
			tranId = tranid;
			this.type = type;
			LoadFields();
			if(!isempty)
			{
				LoadData();
			}
		}
		#endregion

		#region methods
		public override void LoadFields()
		{
			FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CODE", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NAME", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE", DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DOC_STATUS", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_ON", DbType.DateTime));
		}
		
		
		/// <summary>
		/// The always-false predicate returns no rows, so the table gets its columns from the
		/// database without any data.
		/// </summary>
		public override void LoadEmptyData()
		{
			string sSql = @"SELECT * FROM JO_OFFER_CONFIG WHERE 1 = 0";
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
		}
		
		public override void LoadData()
		{
			string sSql = string.Empty;
			sSql = @"SELECT * FROM JO_OFFER_CONFIG";
			// A caller condition is wrapped in parentheses before the organization filter is ANDed
			// on, so a condition such as A OR B becomes (A OR B) AND filter rather than letting B
			// match rows outside the filter.
			if(Condittion.Length > 0)
			{
				if (IsOrganizationFilter)
				{
					sSql = string.Concat(new[]{sSql, " WHERE "," (", Condittion, ") ", " AND ", this.GetOrganizationFilter() });
				}
				else
				{
					sSql = string.Concat(new[]{sSql, " WHERE "," (", Condittion, ") ", " AND ", GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID) });
				}
			}
			else  if (IsOrganizationFilter)
			{
				sSql = GARRERIA.Base.Systems.DataRoleHelper.WhereCondittion(sSql, "AND", this.GetOrganizationFilter());
			}
			else
			{
				sSql = GARRERIA.Base.Systems.DataRoleHelper.WhereCondittion(sSql, "AND", GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID));
			}
			
			if(IdField.Length> 0)
			{
				sSql = GARRERIA.Base.Systems.DataRoleHelper.WhereCondittion(sSql, "AND", IdField);
			}
			
			// Clearing first makes the reload replace the previous rows in the shared table
			// instead of adding to them.
			if(DataTable != null)
			{
				DataTable.Clear();
			}
			
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sSql + OrderBy), DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}
		
		public override void LoadDataByID(object idvalue)
		{
			// The id value is bound as a parameter rather than spliced into the SQL text; IdField
			// supplies both the column name and the parameter name.
			string sSql = string.Concat("SELECT * FROM JO_OFFER_CONFIG WHERE ", IdField, " = ", GARRERIAMain.BuildParameterName(IdField));
			if(DataTable != null)
			{
				DataTable.Clear();
			}
			
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
			GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}
		#endregion
	}
}
