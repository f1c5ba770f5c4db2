/*
 * Rows of ELECTRIC_INDEX, each keyed by a Guid PR_KEY. Each row carries a transaction id, a PR
 * detail code, a MONTH, usage totals and amounts with and without VAT. AddNew fills fixed defaults
 * and looks up an extra exchange rate for the row's TRAN_DATE. CheckBusinessRules validates the PR
 * detail code and month of non-deleted rows. CheckDuplicate asks the database whether a row for a
 * PR detail and month already exists in the current year.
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
	public class Electric_Index:ObjectBase
	{
		/// <summary>
		/// TranId starts empty and is read only by AddNew, so changing it affects only rows added
		/// afterwards.
		/// </summary>
		private string mTranId = string.Empty;
		public Electric_Index(GARRERIAMain esoftmain,DataSet dataset,string tran_id):base(esoftmain, dataset, "ELECTRIC_INDEX", true)
		{
			TranId = tran_id;
			LoadFields();
		}
		
		public string TranId
		{
            get { return mTranId; }
			set{mTranId = value;}
		}
		
		public override void LoadFields()
		{
			FieldCollection=new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY",DbType.Guid,true));                                             
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID",DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO",DbType.String,false));                                          
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE",DbType.Date,false));     
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID",DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MONTH",DbType.Int16,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECORDED_BY",DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VERIFIED_BY",DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_USED",DbType.Currency,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOT_NO",DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME",DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MULTIPLIER",DbType.Int16,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT_ORIG",DbType.Currency,false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT",DbType.Currency,false)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_ID",DbType.String,false));   
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID",DbType.String,false));       
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION",DbType.String,false));                                             
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG",DbType.Currency,false));                                                   
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_VAT",DbType.Currency,false)); 
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG_VAT",DbType.Currency,false));                  								 
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT",DbType.Currency,false)); 
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE_EXTRA",DbType.Currency,false));                                                    
		}
		
		public override DataRow AddNew()
		{
			DataRow dr = base.AddNew();
			dr["tran_ID"] = TranId;
			// MULTIPLIER defaults to 1, VAT_TAX_ID to "00" and CURRENCY_ID to VND. Callers can
			// overwrite them after AddNew returns.
			dr["MULTIPLIER"] = 1;
			dr["VAT_TAX_ID"]="00";      
			dr["CURRENCY_ID"]="VND";
			// TRAN_DATE must already hold a value from base.AddNew, because casting a DBNull to
			// DateTime throws.
			dr["EXCHANGE_RATE_EXTRA"]=Dm_Exchange_Rate_Extra.GetExchangeRateExtra(this.GARRERIAMain,(DateTime)dr["TRAN_DATE"]);
			dr.EndEdit();
			return dr;
		}

		public override void CheckBusinessRules()
		{
		    base.CheckBusinessRules();
		    foreach (DataRow row in DataTable.Rows)
		    {
		        if (row.RowState != DataRowState.Deleted)
		        {
		            if (row["PR_DETAIL_ID"].ToString().Trim()!=string.Empty)
		                if (!GARRERIAMain.TableManager.IsValidID(null,"DM_PR_DETAIL","1=1",row["PR_DETAIL_ID"].ToString()))
		                    throw (new GARRERIAException(null,"MSG_INVALID_PR_DETAIL_ID",TableName,"PR_DETAIL_ID",0));
		                // MONTH must be 1 to 12; an empty or non-numeric value also raises this
		                // message.
		                short month;
		                if (!Int16.TryParse(row["MONTH"].ToString().Trim(), out month) || month < 1 || month > 12)
		                    throw (new GARRERIAException(null, "MSG_INVALID_MONTH", TableName, "MONTH", 0));
		        }
		    }
        }
      
        /// <summary>
        /// Returns true when any ELECTRIC_INDEX row matches pr_detail_id and month in the current
        /// year by the local clock, regardless of the rows loaded in this object.
        /// </summary>
        public bool CheckDuplicate(string pr_detail_id, string month)
        {
            string str = "";
            // The year is read from the text form of TRAN_DATE. Under SQL Server's default
            // datetime-to-text style, the last 12 characters begin with the four-digit year, so
            // LEFT of four gives the value compared with DateTime.Now.Year.
            str = "SELECT * FROM ELECTRIC_INDEX WHERE PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("pr_detail_id")
                  + " AND MONTH = " + GARRERIAMain.BuildParameterName("month") + " AND LEFT(RIGHT(TRAN_DATE, 12),4) = '" + DateTime.Now.Year.ToString() + "'";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            GARRERIAMain.DbMain.AddInParameter(cmd, "pr_detail_id", DbType.String, pr_detail_id.Trim());
            GARRERIAMain.DbMain.AddInParameter(cmd, "month", DbType.String, month.Trim());
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "ELECTRIC_INDEX");
            // Only whether a row exists matters; every column is loaded but none is read.
            if (dt.Rows.Count > 0)
                return true;
            return false;
        }
    }
}
