/*
 * Maps JO_OFFER_CONFIG_DETAIL, whose rows refer to a configuration through CONFIG_ID, onto the
 * ObjectBase model. LoadData follows the same Condittion-plus-organization filtering as the
 * configuration class but adds no ordering. LoadDataByFrkey loads only the rows for one CONFIG_ID.
 * Unlike the configuration class, the constructors here run LoadData before LoadFields.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	public class Jo_Offer_Config_Detail : GARRERIA.Base.Classes.ObjectBase
	{
		string type = string.Empty;
		

		#region constructer
		public Jo_Offer_Config_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds) : 
				base(ftsmain, ds, "JO_OFFER_CONFIG_DETAIL", true)
		{
			LoadFields();
		}
		
		public Jo_Offer_Config_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string condittion) : 
				base(ftsmain, ds, "JO_OFFER_CONFIG_DETAIL")
		{
			// Set before LoadData, which reads it when composing the WHERE clause.
			Condittion = condittion;
			LoadData();
			LoadFields();
		}

		public Jo_Offer_Config_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, bool isempty) :
				base(ftsmain, ds, "JO_OFFER_CONFIG_DETAIL")
		{
			// With isempty true the query is skipped entirely, leaving only the field list.
			if(!isempty)
			{
				LoadData();
			}
			LoadFields();
		}
		#endregion

		#region methods

		public override void LoadFields()
		{
			// ID, DESCR, VALUE and TYPE each get a display label in General; CREATED_ON and
			// CONFIG_ID are added without one.
			FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
			var fieldId = GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.String, true);
			fieldId.General = "Key";
			FieldCollection.Add(fieldId);
			var fieldDescr = GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCR", DbType.String, true);
			fieldDescr.General = "mô tả";
			FieldCollection.Add(fieldDescr);
			var fieldValue = GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALUE", DbType.String, true);
			fieldValue.General = "Giá trị";
			FieldCollection.Add(fieldValue);
			var fieldType = GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE", DbType.String, true);
			fieldType.General = "Kiểu";
			FieldCollection.Add(fieldType);
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_ON", DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONFIG_ID", DbType.String, true));
		}
		
		
		public override void LoadEmptyData()
		{
			string sSql = @"SELECT * FROM JO_OFFER_CONFIG_DETAIL WHERE 1 = 0";
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
		}
		
		public override void LoadData()
		{
			string sSql = string.Empty;
			sSql = @"SELECT * FROM JO_OFFER_CONFIG_DETAIL";
			// As in the configuration class, parentheses around Condittion keep any OR inside it
			// from escaping the ANDed organization filter.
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
			
			
			if(DataTable != null)
			{
				DataTable.Clear();
			}
			
			// The query is sent without any ORDER BY, so row order is whatever the database
			// returns.
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sSql), DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}
		
		public override void LoadDataByFrkey(object fr_key)
		{
			// Clear removes rows but keeps the columns, so the STT check below still sees the
			// schema from an earlier load.
			if(DataTable != null)
			{
				DataTable.Clear();
			}
			string sSql = string.Concat("SELECT * FROM JO_OFFER_CONFIG_DETAIL WHERE CONFIG_ID = ", GARRERIAMain.BuildParameterName("CONFIG_ID"));
			// Ordering by STT is added only when a previous load left a table with that column; on
			// the very first call DataTable is null and the rows come back unordered.
			if(DataTable != null)
			{
				if(DataTable.Columns.IndexOf("STT") >= 0)
				{
					sSql = string.Concat(sSql, " ORDER BY STT");
				}
			}
			
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
			// The key is bound with IdFieldType, the type of this table's own id column, and no
			// LoadOtherDm call follows, unlike the other load methods.
			GARRERIAMain.DbMain.AddInParameter(cmd, "CONFIG_ID", IdFieldType, fr_key);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
		}
		
		/// <summary>
		/// Adds no rules of its own and defers entirely to the base checks.
		/// </summary>
		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
		}
		#endregion
	}
}
