/*
 * Business object for bill-of-materials lines in Mes_Bom_Item, optionally limited to one Item_Id
 * that must be set before LoadData runs. CheckBusinessRules, after the base checks, gives each
 * added row that lacks a key a ten-digit zero-padded Pr_key from the shared key generator.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Net.Mail;
using System.Linq;
using System.Data;

namespace GARRERIA.HRMBusiness.MES
{
	public class Mes_Bom_Item : ObjectBase
	{
		/// <summary>
		/// Empty means every row is loaded; set it before calling LoadData to restrict the load to
		/// one item.
		/// </summary>
		public string Item_Id = string.Empty;
				
		/// <summary>
		/// With isempty false, data is loaded before LoadFields runs; NoDanhMuc is handed to the
		/// base constructor.
		/// </summary>
		public Mes_Bom_Item(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc):base(ftsmain, "Mes_Bom_Item", NoDanhMuc)
		{
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}
		
	
		
		
		public override void LoadFields() 
		{
			
			this.FieldCollection = new List<FieldInfo>();
			
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_key", System.Data.DbType.Int32, false));
			
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bom_Materiel_Unit", System.Data.DbType.String, false));
			
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item_Id", System.Data.DbType.String, false));
			
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bom_Materiel_Qty", System.Data.DbType.Double, false));
			
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Create_By", System.Data.DbType.String, false));
			
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Category", System.Data.DbType.String, false));
			
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Creact_By", System.Data.DbType.String, false));
			
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_Time", System.Data.DbType.Date, false));
			
        }
		
		public override void LoadData()
        {
			// The always-true "where 1=1" lets the optional filter be appended with a plain "and".
			string sqlstring = string.Concat("select * from ", TableName, " where 1=1 ");
			if (Item_Id != string.Empty)
			{
				sqlstring = string.Concat(sqlstring, " and Item_Id = @Item_Id");
			}
			sqlstring = string.Concat(sqlstring, " order by Pr_key desc");
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
			// The parameter is added even when the filter is absent, in which case the query does
			// not refer to it.
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "Item_Id", DbType.String, Item_Id);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
        }
		
		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
			foreach (DataRow row in DataTable.Rows)
			{
				if (row.RowState == DataRowState.Added)
				{
					string str = "";
					// A key is requested for every added row, including rows that already carry a
					// Pr_key.
					decimal pr_key = Functions.GetPr_key("Mes_Bom_Item", this.GARRERIAMain, null);
					
					// The key is padded to ten digits, so a key of 42 becomes "0000000042".
					str = string.Concat(str, pr_key.ToString("0000000000"));
					
					// A DBNull value converts to an empty string, so only rows without a key are
					// filled and any existing key is kept.
					if (row["Pr_key"].ToString() == "")
					{
						row["Pr_key"] = str;
						row.EndEdit();
					}
					
				}
			}
		}
		
		
	}
	
	
}
