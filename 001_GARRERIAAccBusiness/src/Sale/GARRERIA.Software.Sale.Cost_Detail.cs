/*
 * Detail lines stored in sale_cost_detail and loaded by their FR_KEY. The expense content, PR
 * detail and item names are joined in from lookup tables. CheckBusinessRules checks each
 * non-deleted row against DM_PR_DETAIL in the database and against the DM_EXPENSE_CONTENT and
 * DM_ITEM_OP tables, which must already be present in the shared DataSet. New and inserted rows
 * start active. SetAllRow and CopyAllRow write a value or copy a column across the rows.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Sale
{
	public class Sale_Cost_Detail:ObjectBase
	{
		private Dm_Account dm_account;
		public Dm_Currency dm_currency;

		public Sale_Cost_Detail(GARRERIAMain ftsmain,DataSet ds):base(ftsmain,ds,"sale_cost_detail",true)
		{
			LoadFields();
		}

		public override void LoadFields()
		{
			FieldCollection=new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY",DbType.Guid,true)); 
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY",DbType.Guid,false)); 
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_ORDER",DbType.Int32,false)); 
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID",DbType.String,false)); 
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_NAME",DbType.String,false)); 
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_CONTENT_ID",DbType.String,false));                
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_CONTENT_NAME",DbType.String,false)); 
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ID",DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_OP_ID",DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String,false));       
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_REVENUE",DbType.Currency,false)); 
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_COST",DbType.Currency,false));        
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DETAIL_ACTIVE",DbType.Boolean,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALE_TRAN_NO",DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID",DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_NAME",DbType.String,false));
			
			// The three names listed here exist in the table only because LoadDataByFrkey and
			// LoadEmptyData add them through joins or placeholders.
			ExcludedFieldList="EXPENSE_CONTENT_NAME, PR_DETAIL_NAME, ITEM_NAME";
		}

		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
			// i counts only non-deleted rows and is passed with each error, so it counts live rows
			// rather than DataTable positions.
			int i=0;
			foreach (DataRow row in DataTable.Rows)
			{
				if (row.RowState!=DataRowState.Deleted)
				{
					
					// A blank PR_DETAIL_ID is allowed; a non-blank one must exist in DM_PR_DETAIL.
					if (row["PR_DETAIL_ID"].ToString().Trim()!=string.Empty)
						if (!GARRERIAMain.TableManager.IsValidID(null,"DM_PR_DETAIL","1=1",row["PR_DETAIL_ID"].ToString()))
							throw new GARRERIAException(null,"MSG_INVALID_PR_DETAIL_ID",TableName,"PR_DETAIL_ID",i);
					
					// Rows.Find needs a primary key on the DataSet's DM_EXPENSE_CONTENT table.
					// Unlike PR_DETAIL_ID, this code gets no blank exemption: any value with no
					// matching key fails here.
					if (DataSet.Tables["DM_EXPENSE_CONTENT"].Rows.Find(row["EXPENSE_CONTENT_ID"])==null)
						throw new GARRERIAException(null,"MSG_INVALID_EXPENSE_CONTENT_ID",TableName,"EXPENSE_CONTENT_ID",i);
					
					if (DataSet.Tables["DM_ITEM_OP"].Rows.Find(row["ITEM_OP_ID"])==null)
						throw new GARRERIAException(null,"MSG_INVALID_ITEM_OP_ID",TableName,"ITEM_OP_ID",i);
					
					i=i+1;
				}
			}
		}

		public void SetAllRow(string fieldname,Object fieldvalue)
		{
			// Deleted rows are skipped because assigning to a deleted DataRow throws.
			foreach(DataRow row in DataTable.Rows)
				if(row.RowState!=DataRowState.Deleted)
				{
					row[fieldname]=fieldvalue;
					row.EndEdit();
				}
		}

		public void CopyAllRow(string fieldsource,string fielddes)
		{
			// This uses ObjectBase's IsValidRow instead of the RowState test in SetAllRow, so that
			// check decides which rows are copied.
			foreach(DataRow row in DataTable.Rows)
				if (IsValidRow(row))
				{
					row[fielddes]=row[fieldsource];
					row.EndEdit();
				}
		}
		
		public override void LoadDataByFrkey(Object fr_key)
		{
			// The LEFT JOINs keep detail rows whose codes have no lookup match, leaving their
			// names null. Rows are ordered by expense content, then by PR detail.
			string sql="select "+TableNameOrig+".*,DM_EXPENSE_CONTENT.EXPENSE_CONTENT_NAME AS EXPENSE_CONTENT_NAME,DM_PR_DETAIL.PR_DETAIL_NAME,DM_ITEM.ITEM_NAME from SALE_COST_DETAIL "+
										   "LEFT JOIN DM_EXPENSE_CONTENT ON SALE_COST_DETAIL.EXPENSE_CONTENT_ID=DM_EXPENSE_CONTENT.EXPENSE_CONTENT_ID  "+
										   "LEFT JOIN DM_PR_DETAIL ON SALE_COST_DETAIL.PR_DETAIL_ID=DM_PR_DETAIL.PR_DETAIL_ID "+
										   "LEFT JOIN DM_ITEM ON SALE_COST_DETAIL.ITEM_ID=DM_ITEM.ITEM_ID where fr_key= "+GARRERIAMain.BuildParameterName("fr_key");
			sql=sql+" order by SALE_COST_DETAIL.EXPENSE_CONTENT_ID,SALE_COST_DETAIL.PR_DETAIL_ID";			
			DbCommand cmd=GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(cmd,"fr_key",IdFieldType,fr_key);
			LoadDataByCommand(cmd);
		}
            		        
		public override void LoadEmptyData()
		{
            // WHERE 1=0 returns no rows, but the table gets the same columns as LoadDataByFrkey,
            // with empty-string placeholders for the three names.
            string sql="select SALE_COST_DETAIL.*,'' as EXPENSE_CONTENT_NAME, '' as PR_DETAIL_NAME, '' as ITEM_NAME from SALE_COST_DETAIL WHERE 1=0";
			LoadDataByCommand((GARRERIAMain.DbMain.GetSqlStringCommand(sql)));
		}
		
		public override DataRow AddNew()
		{
			DataRow row= base.AddNew();
			// AddNew and InsertRecord both set DETAIL_ACTIVE to 1, so a line starts active
			// whichever way it is created.
			row["DETAIL_ACTIVE"]=1;            
			return row;
		}
		
		public override DataRow InsertRecord(int pos)
		{
			DataRow row= base.InsertRecord(pos);
			row["DETAIL_ACTIVE"]=1;            
			return row;
		}
	}
}
