/*
 * Builds a stock movement report with one row per organization, item source, warehouse, item,
 * name, class, unit, actual unit and cost method. Each row carries a beginning balance, period
 * receipts and issues, an ending balance and a unit price, plus one quantity and one amount column
 * for each receipt or issue operation code found in the data. CalculateReport fills the shared
 * Template_Table_Tmp table of the report's DataSet from a series of parameterised queries that all
 * append the same columns, folds them into one row per key, then merges the per-operation figures
 * in by key lookup. Prepare then edits the report field definitions: decimals, order, visibility,
 * width and group headings. It configures per-operation fields only when CalculateReport has
 * already added their columns, so CalculateReport must run first for those fields to show.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.Acc;
using ObjectBase = System.Data.DataTable;
namespace GARRERIA.POSReport.Pos
{
	[Serializable()]
	public class Rpt_PosWarehousebalanceByItemOP:GARRERIAReport
	{
		/// <summary>
		/// When true, Prepare puts every per-operation quantity under one shared receipt or issue
		/// heading, labelled by operation name, and hides the per-operation amounts. When false,
		/// each operation gets its own heading holding both its quantity and its amount.
		/// </summary>
		private bool mByQuantity;
        /// <summary>
        /// Compared case-sensitively with "ALL", "N" and "X". "N" runs only the receipt queries,
        /// "X" only the issue queries and "ALL" both. Any other value leaves only the opening
        /// balance rows from the first query and adds no per-operation columns.
        /// </summary>
        private string mOP = string.Empty;

		public Rpt_PosWarehousebalanceByItemOP(string ma_baocao,GARRERIAMain garreriaMain, bool qty, string OP):base(ma_baocao,garreriaMain)
		{			
			mByQuantity = qty;
            mOP = OP;
		}

		/// <summary>
		/// Steps run in a fixed order. All summary rows are appended first, then grouped and keyed.
		/// The ending and price columns are derived next, and only then are the per-operation
		/// detail rows merged into the keyed rows.
		/// </summary>
		public override void CalculateReport()
		{
			ObjectBase tbl;
			tbl = GARRERIAMain.TableManager.LoadTableDefinition("DM_UNIT");
			
			// Opening stock is read from the balance view as of the first day of the first year.
			// The movement columns are zeroed with "* 0" so every query returns the same column
			// set and the rows can be summed together later. FilterString is spliced in as raw SQL
			// between ANDs, so it must be a complete boolean condition.
			string	_sSQL = "select ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,UNIT_ID_WH AS UNIT_ID,UNIT_ID_ACTUAL,COST_METHOD, "+
				"SUM(QUANTITY) AS QTY_BEGINNING,SUM(AMOUNT) AS AMOUNT_BEGINNING, "+
				"SUM(QUANTITY * 0) AS QTY_IN,SUM(AMOUNT * 0) AS AMOUNT_IN, "+
				"SUM(QUANTITY * 0) AS QTY_OUT,SUM(AMOUNT * 0) AS AMOUNT_OUT "+
				"FROM WAREHOUSE_BALANCE_VIEW " +
				" WHERE WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND "+ FilterString +
				" and tran_date = "+GARRERIAMain.BuildParameterName("DAYSTARTOFFIRSTYEAR")+
				" GROUP BY ORGANIZATION_ID,WAREHOUSE_ID, ITEM_ID,ITEM_NAME,ITEM_CLASS_ID,UNIT_ID_WH,UNIT_ID_ACTUAL,COST_METHOD,ITEM_SOURCE_ID";


			var dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sSQL);
			GARRERIAMain.DbMain.AddInParameter(dbCmd, "DAYSTARTOFFIRSTYEAR", DbType.Date, ReportPeriod.DayStartOfFirstYear);
			// Every later summary query loads into this same table name, and the group-by further
			// down merges the resulting rows per key.
			GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, Template_Table_Tmp);

		    if (mOP == "ALL" || mOP == "N")
		    {

		        // Receipts dated from the first-year start up to, but not including, DAY_START are
		        // added into the beginning columns. This rolls the opening figure forward to the
		        // report period start.
		        _sSQL = "select ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,ITEM_ID, ITEM_NAME,ITEM_CLASS_ID,UNIT_ID_WH AS UNIT_ID, "+
		                "UNIT_ID_ACTUAL,COST_METHOD,SUM(QUANTITY) AS QTY_BEGINNING,SUM(AMOUNT) AS AMOUNT_BEGINNING," +
		                "SUM(QUANTITY * 0) AS QTY_IN, SUM(AMOUNT * 0) AS AMOUNT_IN," +
		                "SUM(QUANTITY * 0) AS QTY_OUT, SUM(AMOUNT * 0) AS AMOUNT_OUT " +
		                " FROM WAREHOUSE_VIEW " +
		                " WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString +
		                " and tran_date >= " + GARRERIAMain.BuildParameterName("DAYSTARTOFFIRSTYEAR") + " and tran_date < " +
		                GARRERIAMain.BuildParameterName("DAY_START") +
		                " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID, UNIT_ID_WH, UNIT_ID_ACTUAL,COST_METHOD";

		        dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sSQL);
		        GARRERIAMain.DbMain.AddInParameter(dbCmd, "DAYSTARTOFFIRSTYEAR", DbType.Date,
		                                      ReportPeriod.DayStartOfFirstYear);
		        GARRERIAMain.DbMain.AddInParameter(dbCmd, "DAY_START", DbType.Date, ReportPeriod.DayStart);
		        GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, Template_Table_Tmp);
		    }

            // Issues in the same window are negated with "* (-1)" into the beginning columns.
            // Example: an opening 100, earlier receipts of 30 and earlier issues of 20 give a
            // QTY_BEGINNING of 110 after grouping.
            if (mOP == "ALL" || mOP == "X")
		    {
                //Zero : So xuat dau ki luon duoc hieu la duong 
		        _sSQL = "select ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID," +
		                "UNIT_ID_WH AS UNIT_ID, UNIT_ID_ACTUAL,COST_METHOD," +
		                "SUM(QUANTITY * (-1)) AS QTY_BEGINNING, SUM(AMOUNT * (-1)) AS AMOUNT_BEGINNING," +
		                "SUM(QUANTITY * 0) AS QTY_IN,SUM(AMOUNT * 0) AS AMOUNT_IN," +
		                "SUM(QUANTITY * 0) AS QTY_OUT, SUM(AMOUNT * 0) AS AMOUNT_OUT" +
		                " FROM WAREHOUSE_VIEW " +
		                " WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString +
		                " and tran_date >= " + GARRERIAMain.BuildParameterName("DAYSTARTOFFIRSTYEAR") + " and tran_date < " +
		                GARRERIAMain.BuildParameterName("DAY_START") +
		                " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,UNIT_ID_WH, UNIT_ID_ACTUAL,COST_METHOD";

		        dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sSQL);
		        GARRERIAMain.DbMain.AddInParameter(dbCmd, "DAYSTARTOFFIRSTYEAR", DbType.Date,
		                                      ReportPeriod.DayStartOfFirstYear);
		        GARRERIAMain.DbMain.AddInParameter(dbCmd, "DAY_START", DbType.Date, ReportPeriod.DayStart);
		        GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, Template_Table_Tmp);
		    }

		    // Period receipts, with DAY_END included by "<=", fill QTY_IN and AMOUNT_IN. This
		    // window starts exactly where the beginning window stopped, so a transaction dated
		    // DAY_START counts once, as a movement.
		    if (mOP == "ALL" || mOP == "N")
		    {
		        _sSQL = "select ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID, UNIT_ID_WH AS UNIT_ID, UNIT_ID_ACTUAL,COST_METHOD,SUM(QUANTITY * 0) AS QTY_BEGINNING, SUM(AMOUNT * 0) AS AMOUNT_BEGINNING," +
		                "SUM(QUANTITY) AS QTY_IN, SUM(AMOUNT) AS AMOUNT_IN," +
		                "SUM(QUANTITY * 0) AS QTY_OUT, SUM(AMOUNT * 0) AS AMOUNT_OUT " +
		                " FROM WAREHOUSE_VIEW " +
		                " WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString +
		                " and tran_date >= " + GARRERIAMain.BuildParameterName("DAY_START") + " and tran_date <= " +
		                GARRERIAMain.BuildParameterName("DAY_END") +
		                " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID, UNIT_ID_WH, UNIT_ID_ACTUAL,COST_METHOD";

		        dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sSQL);
		        GARRERIAMain.DbMain.AddInParameter(dbCmd, "DAY_START", DbType.Date, ReportPeriod.DayStart);
		        GARRERIAMain.DbMain.AddInParameter(dbCmd, "DAY_END", DbType.Date, ReportPeriod.DayEnd);
		        GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, Template_Table_Tmp);
		    }

		    // Period issues keep their positive sign in QTY_OUT and AMOUNT_OUT, because the ending
		    // expressions subtract them.
		    if (mOP == "ALL" || mOP == "X")
		    {
		        //Xuat : D xuat
		        _sSQL =
		            "select ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,UNIT_ID_WH AS UNIT_ID, UNIT_ID_ACTUAL,COST_METHOD," +
		            "SUM(QUANTITY * 0) AS QTY_BEGINNING,SUM(AMOUNT * 0) AS AMOUNT_BEGINNING," +
		            "SUM(QUANTITY * 0) AS QTY_IN, SUM(AMOUNT * 0) AS AMOUNT_IN," +
		            "SUM(QUANTITY) AS QTY_OUT, SUM(AMOUNT) AS AMOUNT_OUT " +
		            " FROM WAREHOUSE_VIEW " +
		            " WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString +
		            " and tran_date >= " + GARRERIAMain.BuildParameterName("DAY_START") + " and tran_date <= " +
		            GARRERIAMain.BuildParameterName("DAY_END") +
		            " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID, ITEM_ID,ITEM_NAME,  ITEM_CLASS_ID,UNIT_ID_WH, UNIT_ID_ACTUAL,COST_METHOD";

		        dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sSQL);
		        GARRERIAMain.DbMain.AddInParameter(dbCmd, "DAY_START", DbType.Date, ReportPeriod.DayStart);
		        GARRERIAMain.DbMain.AddInParameter(dbCmd, "DAY_END", DbType.Date, ReportPeriod.DayEnd);
		        GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, Template_Table_Tmp);
		    }

            
			
			
			//Groupby
			Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,UNIT_ID,UNIT_ID_ACTUAL,COST_METHOD", "QTY_BEGINNING,AMOUNT_BEGINNING,QTY_IN,AMOUNT_IN,QTY_OUT,AMOUNT_OUT");

			//Create primary key
			DataSet.Tables[Template_Table_Tmp].PrimaryKey = new DataColumn[]{DataSet.Tables[Template_Table_Tmp].Columns["ORGANIZATION_ID"],
																				DataSet.Tables[Template_Table_Tmp].Columns["ITEM_SOURCE_ID"],
																				DataSet.Tables[Template_Table_Tmp].Columns["WAREHOUSE_ID"],
																				DataSet.Tables[Template_Table_Tmp].Columns["ITEM_ID"],
																				DataSet.Tables[Template_Table_Tmp].Columns["ITEM_NAME"],
																				DataSet.Tables[Template_Table_Tmp].Columns["ITEM_CLASS_ID"],
																				DataSet.Tables[Template_Table_Tmp].Columns["UNIT_ID"],
																				DataSet.Tables[Template_Table_Tmp].Columns["UNIT_ID_ACTUAL"],
																                DataSet.Tables[Template_Table_Tmp].Columns["COST_METHOD"]
																			 };
			
			//Add warehouse balance

			DataColumn dc = new DataColumn("QTY_ENDING", Type.GetType("System.Decimal"),"QTY_BEGINNING + QTY_IN - QTY_OUT");
			// By this point GroupTable has collapsed the appended rows on the nine key columns,
			// summing the six measures. The same nine columns form the primary key that Rows.Find
			// relies on below. The ending columns are expressions, so they always follow the other
			// columns. Continuing the example: 110 + 15 received - 5 issued gives QTY_ENDING 120.
			DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
			dc = new DataColumn("AMOUNT_ENDING", Type.GetType("System.Decimal"),"AMOUNT_BEGINNING + AMOUNT_IN - AMOUNT_OUT");
			DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

			// Unit prices are rounded to the DECIMAL_PRICE precision, not the amount precision
			// Prepare uses for amount fields.
			int	decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");

			//Add don gia
			dc = new DataColumn("UNIT_PRICE", Type.GetType("System.Decimal"));
			// A default of 0 means rows that are never priced show 0 rather than null. These are
			// rows with another cost method, or with zero ending quantity.
			dc.DefaultValue = 0;
			DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

			foreach(DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
			{
				//Tinh don gia
				if(dr["cost_method"].ToString() == CostMethod.BQ ||dr["cost_method"].ToString()==  CostMethod.BQTT)
				{
					// Checking for zero avoids dividing by zero; rows with no remaining stock keep
					// price 0.
					if((decimal)dr["QTY_ENDING"] != 0)
					{
						// Example: AMOUNT_ENDING 1500 and QTY_ENDING 4 give 375, rounded to the
						// configured price decimals.
						dr["UNIT_PRICE"] = Functions.Round((decimal)dr["AMOUNT_ENDING"]/(decimal)dr["QTY_ENDING"],decimalAmount);
						dr.EndEdit();
					}
				}
			}

			//Chi tiet nhap

            #region N

		    if (mOP == "ALL" || mOP == "N")
		    {
		        //Nhap
		        DataSet.Tables[Template_Table_Tmp].AcceptChanges();
		        // These are the same period receipts, split further by ITEM_OP_ID and limited to
		        // rows with a non-empty operation code. They load into a separate table "N"
		        // because the main table has no ITEM_OP_ID column.
		        _sSQL =
		            "select ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,UNIT_ID_WH AS UNIT_ID,UNIT_ID_ACTUAL,COST_METHOD,ITEM_OP_ID," +
		            "SUM(QUANTITY * 0) AS QTY_BEGINNING,SUM(AMOUNT * 0) AS AMOUNT_BEGINNING," +
		            "SUM(QUANTITY) AS QTY_IN, SUM(AMOUNT) AS AMOUNT_IN," +
		            "SUM(QUANTITY * 0) AS QTY_OUT, SUM(AMOUNT * 0) AS AMOUNT_OUT " +
		            " FROM WAREHOUSE_VIEW " +
		            " WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND ITEM_OP_ID <>'' AND " +
		            FilterString +
		            " and tran_date >= " + GARRERIAMain.BuildParameterName("DAY_START") + " and tran_date <= " +
		            GARRERIAMain.BuildParameterName("DAY_END") +
		            " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID, ITEM_ID,ITEM_NAME, ITEM_CLASS_ID,UNIT_ID_WH,UNIT_ID_ACTUAL,COST_METHOD,ITEM_OP_ID";

		        dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sSQL);
		        GARRERIAMain.DbMain.AddInParameter(dbCmd, "DAY_START", DbType.Date, ReportPeriod.DayStart);
		        GARRERIAMain.DbMain.AddInParameter(dbCmd, "DAY_END", DbType.Date, ReportPeriod.DayEnd);
		        GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, "N");

		        foreach (DataRow dr in DataSet.Tables["N"].Rows)
		        {
		            // Column names come from the operation code; code "P1", for example, yields
		            // N_QTY_P1 and N_AMOUNT_P1. A column is added the first time its code appears,
		            // with default 0, so every row reads 0 for it and the decimal casts below
		            // never meet a null.
		            string qtyIn = "N_QTY_" + dr["ITEM_OP_ID"];
		            string amountIn = "N_AMOUNT_" + dr["ITEM_OP_ID"];
		            if (DataSet.Tables[Template_Table_Tmp].Columns.IndexOf(qtyIn) < 0)
		            {
		                dc = new DataColumn(qtyIn, Type.GetType("System.Decimal"));
		                dc.DefaultValue = 0;
		                DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
		            }
		            if (DataSet.Tables[Template_Table_Tmp].Columns.IndexOf(amountIn) < 0)
		            {
		                dc = new DataColumn(amountIn, Type.GetType("System.Decimal"));
		                dc.DefaultValue = 0;
		                DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
		            }


		            // The values are listed in the same order as the primary key columns, because
		            // Rows.Find matches them by position. UNIT_ID here is the alias of UNIT_ID_WH,
		            // as in the summary queries.
		            object[] key =
		            {
		                dr["ORGANIZATION_ID"], dr["ITEM_SOURCE_ID"], dr["WAREHOUSE_ID"], dr["ITEM_ID"], dr["ITEM_NAME"],
		                dr["ITEM_CLASS_ID"], dr["UNIT_ID"],
		                dr["UNIT_ID_ACTUAL"],dr["COST_METHOD"]
		            };
		            // The lookup normally hits the row grouped from the period receipt query. Each
		            // key and operation pair arrives once, so the addition starts from the column
		            // default of 0. Example: receipts P1 of 5 and P2 of 3 for one item land on the
		            // same row as N_QTY_P1 = 5 and N_QTY_P2 = 3.
		            DataRow dr1 = DataSet.Tables[Template_Table_Tmp].Rows.Find(key);
		            if (dr1 != null)
		            {
		                dr1[qtyIn] = (decimal)dr1[qtyIn] + (decimal)dr["QTY_IN"];
		                dr1[amountIn] = (decimal)dr1[amountIn] + (decimal)dr["AMOUNT_IN"];
		            }
		            else
		            {
		                // With no matching summary row, a new row is created with all six base
		                // measures at 0. It then carries only the per-operation value, and its
		                // ending columns evaluate to 0.
		                dr1 = DataSet.Tables[Template_Table_Tmp].NewRow();
		                dr1["ORGANIZATION_ID"] = dr["ORGANIZATION_ID"];
		                dr1["ITEM_SOURCE_ID"] = dr["ITEM_SOURCE_ID"];
		                dr1["WAREHOUSE_ID"] = dr["WAREHOUSE_ID"];
		                dr1["ITEM_ID"] = dr["ITEM_ID"];
		                dr1["ITEM_NAME"] = dr["ITEM_NAME"];
		                dr1["ITEM_CLASS_ID"] = dr["ITEM_CLASS_ID"];
		                dr1["UNIT_ID"] = dr["UNIT_ID"];
		                dr1["UNIT_ID_ACTUAL"] = dr["UNIT_ID_ACTUAL"];
		                dr1["COST_METHOD"] = dr["COST_METHOD"];

		                dr1["QTY_BEGINNING"] = 0;
		                dr1["AMOUNT_BEGINNING"] = 0;
		                dr1["QTY_IN"] = 0;
		                dr1["AMOUNT_IN"] = 0;
		                dr1["QTY_OUT"] = 0;
		                dr1["AMOUNT_OUT"] = 0;

		                dr1[qtyIn] = dr["QTY_IN"];
		                dr1[amountIn] = dr["AMOUNT_IN"];
		                DataSet.Tables[Template_Table_Tmp].Rows.Add(dr1);
		            }


		        }
		    }
            #endregion

            #region X
            //Xuat

            if (mOP == "ALL" || mOP == "X")
		    {
		        // This mirrors the receipt detail for issues. It loads into table "X" and reads
		        // QTY_OUT and AMOUNT_OUT, because those are the columns this query fills.
		        _sSQL =
		            "select ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,ITEM_ID, ITEM_NAME, ITEM_CLASS_ID,UNIT_ID_WH AS UNIT_ID,UNIT_ID_ACTUAL,COST_METHOD,ITEM_OP_ID," +
		            "SUM(QUANTITY * 0) AS QTY_BEGINNING,SUM(AMOUNT * 0) AS AMOUNT_BEGINNING," +
		            "SUM(QUANTITY * 0) AS QTY_IN, SUM(AMOUNT * 0) AS AMOUNT_IN," +
		            "SUM(QUANTITY) AS QTY_OUT, SUM(AMOUNT) AS AMOUNT_OUT" +
		            " FROM WAREHOUSE_VIEW " +
		            " WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND ITEM_OP_ID <>'' AND " +
		            FilterString +
		            " and tran_date >= " + GARRERIAMain.BuildParameterName("DAY_START") + " and tran_date <= " +
		            GARRERIAMain.BuildParameterName("DAY_END") +
		            " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,ITEM_ID,ITEM_NAME,ITEM_CLASS_ID,UNIT_ID_WH,UNIT_ID_ACTUAL,COST_METHOD,ITEM_OP_ID";

		        dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sSQL);
		        GARRERIAMain.DbMain.AddInParameter(dbCmd, "DAY_START", DbType.Date, ReportPeriod.DayStart);
		        GARRERIAMain.DbMain.AddInParameter(dbCmd, "DAY_END", DbType.Date, ReportPeriod.DayEnd);
		        GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, "X");

		        foreach (DataRow dr in DataSet.Tables["X"].Rows)
		        {
		            // Issue columns are named X_QTY_ and X_AMOUNT_ followed by the operation code,
		            // so they never clash with the receipt columns.
		            string qtyIn = "X_QTY_" + dr["ITEM_OP_ID"];
		            string amountIn = "X_AMOUNT_" + dr["ITEM_OP_ID"];
		            if (DataSet.Tables[Template_Table_Tmp].Columns.IndexOf(qtyIn) < 0)
		            {
		                dc = new DataColumn(qtyIn, Type.GetType("System.Decimal"));
		                dc.DefaultValue = 0;
		                DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
		            }
		            if (DataSet.Tables[Template_Table_Tmp].Columns.IndexOf(amountIn) < 0)
		            {
		                dc = new DataColumn(amountIn, Type.GetType("System.Decimal"));
		                dc.DefaultValue = 0;
		                DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
		            }


		            object[] key =
		            {
		                dr["ORGANIZATION_ID"], dr["ITEM_SOURCE_ID"], dr["WAREHOUSE_ID"], dr["ITEM_ID"], dr["ITEM_NAME"],
		                dr["ITEM_CLASS_ID"], dr["UNIT_ID"], dr["UNIT_ID_ACTUAL"],dr["COST_METHOD"]
		            };
		            DataRow dr1 = DataSet.Tables[Template_Table_Tmp].Rows.Find(key);
		            if (dr1 != null)
		            {
		                // Values come from QTY_OUT and AMOUNT_OUT; the receipt-side columns are
		                // zero in this query.
		                dr1[qtyIn] = (decimal)dr1[qtyIn] + (decimal)dr["QTY_OUT"];
		                dr1[amountIn] = (decimal)dr1[amountIn] + (decimal)dr["AMOUNT_OUT"];
		            }
		            else
		            {
		                dr1 = DataSet.Tables[Template_Table_Tmp].NewRow();
		                dr1["ORGANIZATION_ID"] = dr["ORGANIZATION_ID"];
		                dr1["ITEM_SOURCE_ID"] = dr["ITEM_SOURCE_ID"];
		                dr1["WAREHOUSE_ID"] = dr["WAREHOUSE_ID"];
		                dr1["ITEM_ID"] = dr["ITEM_ID"];
		                dr1["ITEM_NAME"] = dr["ITEM_NAME"];
		                dr1["ITEM_CLASS_ID"] = dr["ITEM_CLASS_ID"];
		                dr1["UNIT_ID"] = dr["UNIT_ID"];
		                dr1["UNIT_ID_ACTUAL"] = dr["UNIT_ID_ACTUAL"];
		                dr1["COST_METHOD"] = dr["COST_METHOD"];

		                dr1["QTY_BEGINNING"] = 0;
		                dr1["AMOUNT_BEGINNING"] = 0;
		                dr1["QTY_IN"] = 0;
		                dr1["AMOUNT_IN"] = 0;
		                dr1["QTY_OUT"] = 0;
		                dr1["AMOUNT_OUT"] = 0;

		                dr1[qtyIn] = dr["QTY_OUT"];
		                dr1[amountIn] = dr["AMOUNT_OUT"];
		                DataSet.Tables[Template_Table_Tmp].Rows.Add(dr1);
		            }
		        }
		        // This renaming runs only when issues are selected, but it walks every row of the
		        // main table, including rows that came from receipts.
		        ObjectBase comboTable = GARRERIAMain.TableManager.LoadTableDefinition("DM_ITEM_COMBO_VIEW");
		        foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
		        {
		            // The combo key joins ITEM_ID and UNIT_ID_ACTUAL into one string, for example
		            // "A01" and "BOX" give "A01BOX". Find with one value therefore needs the combo
		            // table to have a single-column primary key holding that joined value.
		            string itemComboIndex = dr["ITEM_ID"].ToString() + dr["UNIT_ID_ACTUAL"];
		            DataRow itemcombo = comboTable.Rows.Find(itemComboIndex);
		            if (itemcombo != null)
		            {
		                // This runs after all Find calls because ITEM_NAME is part of the primary
		                // key. Renaming earlier would make later lookups by the queried name miss.
		                dr["ITEM_NAME"] = itemcombo["ITEM_COMBO_NAME"];
		            }
		        }
		        // Marks all the added and edited rows as unchanged once the merge is complete.
		        DataSet.Tables[Template_Table_Tmp].AcceptChanges();

		    }
            #endregion
		}

		/// <summary>
		/// Edits only the field definition rows in sys_reportfield, not the data. It reads the
		/// DataSet columns to decide which per-operation fields to configure.
		/// </summary>
		public override void Prepare()
		{
			// The print style is assigned before base.Prepare, so it is already in place when that
			// call runs.
			base.Print_Style = "DETAIL";
			base.Prepare();

			//Xu ly filed Table Template_Table_Tmp
			int decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
			// Quantity fields use DECIMAL_QTY and amount fields use DECIMAL_AMOUNT throughout this
			// method.
			int decimalQty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
			int decimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

			// The counter starts at 10 and rises once for each field actually found, so missing
			// fields leave no gaps. Example with receipt codes P1 and P2 present: QTY_BEGINNING
			// 10, AMOUNT_BEGINNING 11, N_QTY_P1 12, N_AMOUNT_P1 13, N_QTY_P2 14, N_AMOUNT_P2 15,
			// QTY_IN 16.
			int fieldOrder = 10;

			// Each row of DM_ITEM_OP gives an OP_TYPE of N or X, a code and a name. The row order
			// of this table sets the column order within the receipt and issue blocks.
			ObjectBase opType = GARRERIAMain.TableManager.LoadTableDefinition("DM_ITEM_OP");

			//QTY_BEGINNING
			DataRow dr = sys_reportfield.GetRow("QTY_BEGINNING");
			// dr and dr2 keep pointing at the QTY_BEGINNING and AMOUNT_BEGINNING rows through both
			// operation loops. The per-operation fields copy width, and in the per-operation
			// layout their label, from these two rows.
			if(dr != null)
			{
				dr["DECIMAL_DIGIT"] = decimalQty;
				dr["FIELD_ORDER"] = fieldOrder;
				fieldOrder++;
			}
			//AMOUNT_BEGINNING

			DataRow dr2 = sys_reportfield.GetRow("AMOUNT_BEGINNING");
			if(dr2 != null)
			{
				dr2["DECIMAL_DIGIT"] = decimalAmount;
				dr2["FIELD_ORDER"] = fieldOrder;
				fieldOrder++;
			}

			//N - NHAP
			foreach(DataRow dr1 in opType.Rows)
			{
				if(dr1["OP_TYPE"].ToString() == "N")
				{
					string qtyIn = "N_QTY_" + dr1["ITEM_OP_ID"];
					string amountIn = "N_AMOUNT_" + dr1["ITEM_OP_ID"];

					//QTY_IN
					if(DataSet.Tables[Template_Table_Tmp].Columns.IndexOf(qtyIn)>=0)
					{
						// A field is configured only when its data column exists and a field
						// definition row for it exists too.
						DataRow dr3 = sys_reportfield.GetRow(qtyIn);
						if(dr3 != null)
						{
							dr3["DECIMAL_DIGIT"] = decimalQty;
							dr3["FIELD_ORDER"] = fieldOrder;
							dr3["visible"] = 1;
							// Quantity columns take their width from the QTY_BEGINNING field.
							dr3["field_width"] = dr["field_width"];
							dr3["is_sum"] = 1;
							
							if(mByQuantity)
							{
								// In quantity layout all receipt quantities share group "N" titled
								// "Nhập", and each column is labelled with its operation name.
								dr3["field_group_id"] = "N";
								GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, dr3["field_group_id"], "Nhập");
                                GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, dr3["field_id"], dr1["ITEM_OP_NAME"].ToString());
							}
							else
							{
								// In per-operation layout the group id is "N" plus the code, "NP1"
								// for example, titled with the operation name. The column takes
								// the QTY_BEGINNING label.
								dr3["field_group_id"] = "N" + dr1["ITEM_OP_ID"].ToString();
								GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, dr3["field_group_id"], dr1["ITEM_OP_NAME"].ToString());
								GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, dr3["field_id"], GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, dr["field_id"]));
							}
							fieldOrder++;
						}
					}
					//AMOUNT_IN
					if(DataSet.Tables[Template_Table_Tmp].Columns.IndexOf(amountIn)>=0)
					{
						DataRow dr3 = sys_reportfield.GetRow(amountIn);
						if(dr3 != null)
						{
							dr3["DECIMAL_DIGIT"] = decimalAmount;
							dr3["FIELD_ORDER"] = fieldOrder;
							if(mByQuantity)
							{
								// In quantity layout the amount field is hidden, but it still gets
								// an order number and a group.
								dr3["visible"] = 0;
							}
							else
							{
								dr3["visible"] = 1;
							}							
							dr3["field_width"] = dr2["field_width"];
							dr3["is_sum"] = 1;
							// Amounts always join the per-operation group, matching the quantity
							// group only in per-operation layout.
							dr3["field_group_id"] = "N" + dr1["ITEM_OP_ID"].ToString();
							GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, dr3["field_group_id"], dr1["ITEM_OP_NAME"].ToString());
							GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, dr3["field_id"], GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, dr2["field_id"]));
							fieldOrder++;
						}
					}
				}
			}

			//QTY_IN
			DataRow drTotal = sys_reportfield.GetRow("QTY_IN");
			// A separate variable is used for the totals so that dr and dr2 still hold the
			// beginning rows when the issue loop copies widths and labels from them.
			if(drTotal != null)
			{
				
				// The receipt quantity total joins group "N", so in quantity layout it sits at the
				// end of the same heading as the per-operation quantities. AMOUNT_IN gets no group
				// here.
				drTotal["field_group_id"] = "N";
				GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, drTotal["field_group_id"], "Nhập");
				drTotal["DECIMAL_DIGIT"] = decimalQty;
				drTotal["FIELD_ORDER"] = fieldOrder;
				fieldOrder++;
			}
			//AMOUNT_IN
			drTotal = sys_reportfield.GetRow("AMOUNT_IN");
			if(drTotal != null)
			{
				drTotal["DECIMAL_DIGIT"] = decimalAmount;
				drTotal["FIELD_ORDER"] = fieldOrder;
				fieldOrder++;
			}

			//X - XUAT
			foreach(DataRow dr1 in opType.Rows)
			{
				// The issue block repeats the receipt rules with the "X" prefixes and the "Xuất"
				// heading.
				if(dr1["OP_TYPE"].ToString() == "X")
				{
					string qtyOut = "X_QTY_" + dr1["ITEM_OP_ID"];
					string amountOut = "X_AMOUNT_" + dr1["ITEM_OP_ID"];

					//QTY_OUT
					if(DataSet.Tables[Template_Table_Tmp].Columns.IndexOf(qtyOut)>=0)
					{
						DataRow dr3 = sys_reportfield.GetRow(qtyOut);
						if(dr3 != null)
						{
							dr3["DECIMAL_DIGIT"] = decimalQty;
							dr3["FIELD_ORDER"] = fieldOrder;
							dr3["visible"] = 1;
							// Widths still come from the beginning rows, which dr and dr2 continue
							// to hold.
							dr3["field_width"] = dr["field_width"];
							dr3["is_sum"] = 1;
							
							if(mByQuantity)
							{
								dr3["field_group_id"] = "X";
								GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, dr3["field_group_id"], "Xuất");
                                GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, dr3["field_id"], dr1["ITEM_OP_NAME"].ToString());
							}
							else
							{
								// The per-operation issue group is "X" plus the code, so it cannot
								// clash with a receipt group of the same code.
								dr3["field_group_id"] = "X" + dr1["ITEM_OP_ID"].ToString();
								GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, dr3["field_group_id"], dr1["ITEM_OP_NAME"].ToString());
								GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, dr3["field_id"], GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, dr["field_id"]));
							}
							fieldOrder++;
						}
					}
					//AMOUNT_OUT
					if(DataSet.Tables[Template_Table_Tmp].Columns.IndexOf(amountOut)>=0)
					{
						DataRow dr3 = sys_reportfield.GetRow(amountOut);
						if(dr3 != null)
						{
							dr3["DECIMAL_DIGIT"] = decimalAmount;
							dr3["FIELD_ORDER"] = fieldOrder;
							if(mByQuantity)
							{
								dr3["visible"] = 0;
							}
							else
							{
								dr3["visible"] = 1;
							}							
							dr3["field_width"] = dr2["field_width"];
							dr3["is_sum"] = 1;
							dr3["field_group_id"] = "X" + dr1["ITEM_OP_ID"].ToString();
							GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, dr3["field_group_id"], dr1["ITEM_OP_NAME"].ToString());
							GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, dr3["field_id"], GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, dr2["field_id"]));
							fieldOrder++;
						}
					}
				}
			}

			//QTY_OUT
			dr = sys_reportfield.GetRow("QTY_OUT");
			// dr and dr2 are reused for the totals and ending fields only after both loops are
			// done with the beginning rows.
			if(dr != null)
			{

				dr["field_group_id"] = "X";
				GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, dr["field_group_id"], "Xuất");
				dr["DECIMAL_DIGIT"] = decimalQty;
				dr["FIELD_ORDER"] = fieldOrder;
				fieldOrder++;
			}
			//AMOUNT_OUT
			dr2 = sys_reportfield.GetRow("AMOUNT_OUT");
			if(dr2 != null)
			{
				dr2["DECIMAL_DIGIT"] = decimalAmount;
				dr2["FIELD_ORDER"] = fieldOrder;
				fieldOrder++;
			}


			//QTY_ENDING
			dr = sys_reportfield.GetRow("QTY_ENDING");
			// Ending fields come after all movement fields.
			if(dr != null)
			{
				dr["DECIMAL_DIGIT"] = decimalQty;
				dr["FIELD_ORDER"] = fieldOrder;
				fieldOrder++;
			}
			//AMOUNT_ENDING

			dr2 = sys_reportfield.GetRow("AMOUNT_ENDING");
			if(dr2 != null)
			{
				dr2["DECIMAL_DIGIT"] = decimalAmount;
				dr2["FIELD_ORDER"] = fieldOrder;
				fieldOrder++;
			}


			// The extra fields get only a position at the very end, with no decimals or grouping.
			dr = sys_reportfield.GetRow("EXTRA_1");
			if(dr != null)
			{
				dr["FIELD_ORDER"] = fieldOrder;
				fieldOrder++;
			}
			dr = sys_reportfield.GetRow("EXTRA_2");
			if(dr != null)
			{
				dr["FIELD_ORDER"] = fieldOrder;
				fieldOrder++;
			}
			dr = sys_reportfield.GetRow("EXTRA_3");
			if(dr != null)
			{
				dr["FIELD_ORDER"] = fieldOrder;
				fieldOrder++;
			}

            // Called once, after every field row has been edited.
            sys_reportfield.UpdateData();
		}
	}
}
