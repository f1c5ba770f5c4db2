/*
 * Keeps a local table of work-order rows and fills it in one of two ways: a "WOR_GetAll" SQL text
 * filtered on Doc_Entry, or a stored procedure that takes a list of doc entries. Update_WOR reads
 * the matching work orders from the ERP database and reloads the local rows for the same list. For
 * each ERP row it then updates the local row whose Doc_Entry and DocEntry pair matches, or appends
 * a new row, copying values through ConfigRowWOR. Constructors that load data do so before any
 * caller can set Doc_Entry, so that first query runs with 0.
 */
using System.Collections.Generic;
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Linq;

namespace GARRERIA.HRMBusiness.Common.SAP
{
     public class Dm_SAP_WOR:ObjectBase
	{
       /// <summary>
       /// Filter value bound to the "Doc_Entry" parameter by LoadData; set it and call LoadData
       /// again to load a particular document.
       /// </summary>
       public int Doc_Entry  ;
       #region contructor
		/// <summary>
		/// Queries rows at once, then builds the field definitions.
		/// </summary>
		public Dm_SAP_WOR(GARRERIAMain ftsmain):  base(ftsmain, Constant.SAP_WOR_TABLE)
		{
			LoadData();
			LoadFields();
		}
        #endregion
        #region contructor
        /// <summary>
        /// With isempty true no query runs, so the table stays unloaded and only the field list is
        /// built.
        /// </summary>
        public Dm_SAP_WOR(GARRERIAMain ftsmain ,bool isempty):base(ftsmain, Constant.SAP_WOR_TABLE)
        {
	        if ( !isempty ) { LoadData();}
            LoadFields();
        }
        #endregion
        #region contructor
        /// <summary>
        /// nodanhmuc is not read here, so this behaves like the two-argument constructor.
        /// </summary>
        public Dm_SAP_WOR(GARRERIAMain ftsmain,bool isempty ,bool nodanhmuc):   base(ftsmain, Constant.SAP_WOR_TABLE)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        #endregion
        #region LoadField
        public override void LoadFields()
        {
           // Creating a new list on each call keeps repeated calls from doubling the field
           // definitions.
           FieldCollection = new List<FieldInfo>();
           // Doc_Entry and DocEntry are separate columns; Update_WOR uses them together as the key
           // of a local row.
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Doc_Entry" ,DbType.Int32 , false ));
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DocEntry" ,DbType.UInt32 , false ));
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DocNum" ,DbType.Int32 , false ));
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ItemCode" ,DbType.String , false ));
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DueDate" ,DbType.DateTime , false ));
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PlannedQty" ,DbType.Int32 , false ));
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ProdName" ,DbType.String , false ));
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CmpltQty" ,DbType.Int32 , false ));
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RjctQty" ,DbType.Int32 , false ));
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Uom" ,DbType.String , false ));
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Warehouse" ,DbType.String , false ));
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IssuedQty" ,DbType.Decimal , false ));
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TimeConsump" ,DbType.Decimal , false ));
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CostTotal" ,DbType.Decimal , false ));
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ItemName" ,DbType.String , false ));
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TreeType" ,DbType.Int32 , false ));
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CloseData" ,DbType.Int32 , false ));
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreateDate" ,DbType.Date , false ));
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreateTime" ,DbType.Int32 , false ));
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreateTS" ,DbType.Int32 , false ));
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UpdateDate" ,DbType.Date , false ));
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UpdateTime" ,DbType.Int32 , false ));
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UpdateTS" ,DbType.Int32 , false ));
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "StartDate" ,DbType.DateTime , false ));
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EndDate" ,DbType.DateTime , false ));
           FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UpdateDate_INF" ,DbType.DateTime , false ));
			
        }
        #endregion
        #region relate table
        public override void LoadOtherDm()
        {
			// Loads WOR1 into the shared DataSet only when no table of that name exists yet, so
			// later calls reuse the first load.
			if (DataSet.Tables.IndexOf("WOR1") < 0)
			{
				DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "WOR1", "PELTAVEL_WOR1_Sch_GetByProperty", "Doc_Entry");
			}

		}
        #endregion

        #region loaddata

		public override void LoadData()
		{
			// The SQL text is looked up by group "WOR" and key "WOR_GetAll" rather than written
			// inline.
			string strSQL = Utils.Sql.GetSQLString("WOR", "WOR_GetAll");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Doc_Entry", DbType.Int32, Doc_Entry);
			// Removes the rows of an earlier load so the refill does not mix old and new rows.
			if (DataTable != null)
			{
				DataTable.Clear();
			}

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // Re-reads the table from the DataSet because on the first load DataTable was null and
            // the table only exists after LoadDataSet.
            DataTable = DataSet.Tables[TableName];
		}
        /// <summary>
        /// Sends the whole listDocEntry as one string parameter to the stored procedure; any
        /// splitting of the list happens on the database side.
        /// </summary>
        public void LoadDataByDocEntry(string listDocEntry)
        {
            string strSQL = "PELTAVEL_Query_Sch_GetByProperty";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            dbCommand.CommandType = CommandType.StoredProcedure;
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Doc_Entry", DbType.String, listDocEntry);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        #endregion
        /// <summary>
        /// Brings the local table in line with ERP work orders named in listDocEntry; rows are
        /// changed only in memory here.
        /// </summary>
        public void Update_WOR(string listDocEntry)
        {
            string sql = @"SELECT T0.DocEntry, T0.DocNum, T0.ItemCode, T0.DueDate, T0.PlannedQty,T0.ProdName, T0.CmpltQty, T0.RjctQty, T0.Warehouse, T0.StartDate, T0.EndDate
                            FROM EVVOZA_DWA.[WOR] T0
                            WHERE T0.DocEntry in {0}";
            // listDocEntry is pasted after "in", so it must carry its own parentheses: "(12,15)"
            // gives WHERE T0.DocEntry in (12,15).
            DbCommand dbCommand = GARRERIAMain.DBFTSERP.GetSqlStringCommand(string.Format(sql, listDocEntry));
            GARRERIAMain.DBFTSERP.AddInParameter(dbCommand, "Doc_Entry", DbType.String, listDocEntry);
            DataTable sapTransfer_Dmg = GARRERIAMain.DBFTSERP.LoadDataTable(dbCommand, "OIGN");
            // Reloads local rows for the same list so the Select below searches only those
            // documents.
            LoadDataByDocEntry(listDocEntry);
            if (sapTransfer_Dmg.Rows.Count > 0)
            {
                foreach (DataRow row in sapTransfer_Dmg.Rows)
                {
                    // A match needs Doc_Entry equal to the ERP DOCENTRY and DocEntry equal to
                    // SIDOCLINE; an ERP row with DOCENTRY 12 and SIDOCLINE 3 finds the local row
                    // with Doc_Entry 12 and DocEntry 3.
                    List<DataRow> ListChiduMDPC = DataTable.Select(string.Format("[Doc_Entry] = '{0}' AND [DocEntry] = '{1}'", row["DOCENTRY"], row["SIDOCLINE"])).ToList();
                    if (ListChiduMDPC.Count > 0)
                    {
                        // When several local rows match, only the first is updated.
                        DataRow r = ListChiduMDPC[0];
                        r = ConfigRowWOR(r, row);
                    }
                    else
                    {
                        // The two key columns are set before the other values are copied, so the
                        // new row can be matched by this pair on a later run.
                        DataRow r = AddNew();
                        r["Doc_Entry"] = Convert.ToInt32(row["DOCENTRY"]);
                        r["DocEntry"] = Convert.ToInt32(row["SIDOCLINE"]);
                        r = ConfigRowWOR(r, row);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the ERP values into the local row and returns that same row; the numeric and date
        /// columns go through Convert, which throws on DBNull, so a null in any converted column
        /// stops the update.
        /// </summary>
        private DataRow ConfigRowWOR(DataRow r, DataRow row)
        {
            r["DocNum"] = row["DocNum"];
            r["PlannedQty"] = Convert.ToDecimal(row["PlannedQty"]);
            r["CmpltQty"] = Convert.ToDecimal(row["CmpltQty"]);
            r["RjctQty"] = Convert.ToDecimal(row["RjctQty"]);
            r["ItemCode"] = row["ItemCode"];
            r["DueDate"] = row["DueDate"];
            r["ProdName"] = row["ProdName"];
            r["Uom"] = Convert.ToDecimal(row["Uom"]);
            r["Warehouse"] = row["Warehouse"];
            r["IssuedQty"] = Convert.ToInt32(row["IssuedQty"]);
            r["TimeConsump"] = Convert.ToInt32(row["TimeConsump"]);
            r["CostTotal"] = Convert.ToDecimal(row["CostTotal"]);
            r["ItemName"] = row["ItemName"];
            r["TreeType"] = Convert.ToDecimal(row["TreeType"]);
            r["CloseData"] = Convert.ToDecimal(row["CloseData"]);
            r["CreateDate"] = Convert.ToDateTime(row["CreateDate"]);
            r["CreateTime"] = Convert.ToInt32(row["CreateTime"]);
            r["CreateTS"] = Convert.ToDecimal(row["CreateTS"]);
            r["UpdateDate"] = Convert.ToDateTime(row["UpdateDate"]);
            r["UpdateTime"] = Convert.ToDecimal(row["UpdateTime"]);
            r["UpdateTS"] = Convert.ToDecimal(row["UpdateTS"]);
            r["StartDate"] = row["StartDate"];
            r["EndDate"] = row["EndDate"];
            r["UpdateDate_INF"] = row["UpdateDate_INF"];
            return r;
        }
    }
}
