/*
 * Loads and holds the rows of the stationery plan detail table that share one FR_KEY, and offers
 * two date-range stationery reports. The detail class fills the DataTable in the DataSet it
 * inherits and describes its columns in FieldCollection. It can also add an Ofm_Stationery_Item
 * lookup table to the same DataSet. The static report class runs stored procedures and returns
 * standalone tables.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.OfficeManagement.StationeryItem
{
    public class	Ofm_Plan_Stationery_Detail :ObjectBase
	{
        /// <summary>
        /// Filter read by LoadData. In the constructors it is still empty, so set it and call
        /// LoadData again to get a real parent's rows.
        /// </summary>
        public string FR_KEY = string.Empty;
		/// <summary>
		/// Builds the field list first and then queries the rows for the current FR_KEY.
		/// </summary>
		public Ofm_Plan_Stationery_Detail(GARRERIAMain ftsmain):base(ftsmain,"Ofm_Plan_Stationery_Detail")
		{
			LoadFields();
			LoadData();
		}
		/// <summary>
		/// Queries rows only when isEmpty is false, then builds the field list. The nodanhmuc flag
		/// goes to the base class and later decides whether LoadOtherDm loads lookups.
		/// </summary>
		public Ofm_Plan_Stationery_Detail(GARRERIAMain ftsmain,  bool nodanhmuc,  bool isEmpty) : base(ftsmain, "Ofm_Plan_Stationery_Detail", nodanhmuc)
		{
			
			if (!isEmpty)
			{
				LoadData();
			}
			LoadFields();
		}
		public Ofm_Plan_Stationery_Detail(GARRERIAMain ftsmain, bool isEmpty):base(ftsmain,"Ofm_Plan_Stationery_Detail")
		{
			

			if (!isEmpty)
			{
				LoadData();
			}
			LoadFields();
		}
		public override void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.String, false));
			// Each size-like expression here compares a boxed 0 with a value of another value or
			// type, so it evaluates to false, the same flag FR_KEY passes.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLAN_NOTE", DbType.String, 512.Equals(0)));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLAN_DATE", DbType.DateTime, false.Equals(0)));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CR_DATE", DbType.DateTime, false.Equals(0)));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CR_BY", DbType.String, 36.Equals(0)));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PO_ID", DbType.String, 32.Equals(0)));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATIONERY_KEY", DbType.String, 18.Equals(0)));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLAN_QTY", DbType.Decimal, false.Equals(0)));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLAN_UNIT_PRICE", DbType.Decimal, false.Equals(0)));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLAN_TOTAL", DbType.Decimal, false.Equals(0)));
			
			
			
			ExcludedFieldList = "NULL";
		} 
		
		public override void LoadData()
		{
			string sql = "SELECT * FROM " + TableName + " WHERE FR_KEY = @FR_KEY";
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.String, FR_KEY);
			// Clearing first stops a reload from adding rows to those already in the table.
			if (DataTable != null)
				DataTable.Clear();
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			// Marks the loaded rows unchanged, so only later edits count as pending changes.
			DataTable.AcceptChanges();
		}

		

		public override void LoadOtherDm()
		{
			if (!NoDanhmuc)
			{
				// The name check keeps repeated calls from loading the lookup table twice into the
				// shared DataSet.
				if (DataSet.Tables.IndexOf("Ofm_Stationery_Item") < 0)
				{
					DataTable dtgroup1Map = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Ofm_Stationery_Item", "STATIONERY_KEY", "ITEM_ID");
					
				}
			}
		} 

		public override void LoadEmptyData()
		{
			// The condition is never true, so the query returns the table's columns with no rows.
			// This gives an empty table ready for new entries before the lookups load.
			string sql = "SELECT * FROM " + TableName + " WHERE 1=2";
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql),DataSet,TableName);
			DataTable = DataSet.Tables[TableName];
		
			LoadOtherDm();
		}

		
		/// <summary>
		/// Unlike LoadData, it does not update FR_KEY or accept changes. A null fr_key throws when
		/// ToString is called.
		/// </summary>
		public override void LoadDataByFrkey(object fr_key)
		{
			if(DataTable!=null)
				DataTable.Clear();
			string sql = "SELECT * FROM " + TableName + " WHERE FR_KEY = @FR_KEY";
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.String, fr_key.ToString());
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
		}
	}
    public static class Ofm_Stationery_Report
    {
        public static DataTable Load_Stationery_By_Organization(GARRERIAMain ftsmain, string Start, string End)
        {
            string sql = "uspg_Ofm_Load_Stationery_Organization";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            cmd.CommandType = CommandType.StoredProcedure;
            // The date strings are sent as DateTime parameters, so they must be in a format the
            // provider can convert.
            ftsmain.DbMain.AddInParameter(cmd, "START_DATE", DbType.DateTime, Start);
            ftsmain.DbMain.AddInParameter(cmd, "END_DATE", DbType.DateTime, End);
            return ftsmain.DbMain.LoadDataTable(cmd, "Ofm_Stationery_Item");
        }
        public static DataTable Load_OFM_ITEM_By_Organization(GARRERIAMain ftsmain, string Start, string End)
        {
            string sql = "uspg_Ofm_Load_Supplies_Report";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            cmd.CommandType = CommandType.StoredProcedure;
            ftsmain.DbMain.AddInParameter(cmd, "START_DATE", DbType.DateTime, Start);
            ftsmain.DbMain.AddInParameter(cmd, "END_DATE", DbType.DateTime, End);
            return ftsmain.DbMain.LoadDataTable(cmd, "OfmMaster");
        }
    }

}
