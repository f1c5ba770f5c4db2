/*
 * Builds a warehouse stock balance report by loading five grouped queries into one temporary
 * table, merging their rows and deriving closing balances. CalculateReport builds the opening
 * figure from the balance view at the start of the first year, plus earlier receipts and minus
 * earlier issues. It then adds the in-period receipts and issues as separate columns. Prepare sets
 * digit counts and a print filter that drops rows whose visible measures are all zero. DrillDown
 * opens a stock card for one warehouse and item, reusing this report's period and filter.
 */
namespace GARRERIA.AccReport.Warehouse
{
	using System;
	using System.Data;
	using System.Data.Common;
	using GARRERIA.Base.Utilities;
	using GARRERIA.Base.Classes;
	using GARRERIA.Base.Systems;
	using GARRERIA.ReportBase;
	using GARRERIA.Tools;
	using GARRERIA.ShareBusiness.Acc;

	[Serializable]
	public class Rpt_WarehouseBalanceBigData : GARRERIAReport
	{
		public Rpt_WarehouseBalanceBigData(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain)
		{
			// DM_SHIFT is marked as excluded here. CalculateReport reads the shift filter from
			// FilterStringTables itself and adds it only to the WAREHOUSE_VIEW queries, which join
			// POS_SHIFT.
			ExcludedFilterStringTables = "DM_SHIFT";
		}
     
		/// <summary>
		/// The five queries all return the same column layout: each one fills only its own measure
		/// group and zeroes the others with SUM(x * 0). Their rows pile up in Template_Table_Tmp,
		/// so one key can appear several times until GroupTable merges them.
		/// </summary>
		public override void CalculateReport()
		{
			string condition = string.Empty;
			string strExclude = GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_EXCLUDE_RPT_WAREHOUSE_BALANCE").ToString().Trim();
			string filterTran = " and 1 = 1 ";			
			bool colFound = false;
			// Only Group_Field entries 0 to 4 are checked. colFound becomes true when the report
			// is grouped by warehouse.
			for (int i = 0; i <= 4; i++)
			{
				if (Group_Field[i] == "WAREHOUSE_ID")
				{
					colFound = true;
					break;
				}					
			}
				
			// The configured transaction exclusion applies only when the setting is non-empty, no
			// warehouse is selected in the filter, and warehouse is not a group field. It is
			// appended only to the two in-period queries, so opening balances keep every
			// transaction.
			if (strExclude != string.Empty && GetNumberOfSelectedItems("WAREHOUSE_ID") == 0 && !colFound)
			{
				filterTran = " and WAREHOUSE_VIEW.TRAN_ID not in " + Functions.PopulateString(strExclude);
			}
				
			// The shift condition is used only when a non-blank DM_SHIFT filter exists. It starts
			// with " and " so it can follow FilterString directly.
			if (FilterStringTables.Contains("DM_SHIFT") && FilterStringTables["DM_SHIFT"].ToString().Trim() != string.Empty)
				condition = condition + " and " + FilterStringTables["DM_SHIFT"].ToString().Trim();

			// This is the first part of the opening balance: stored balances dated exactly
			// DayStartOfFirstYear. FilterString is used unchanged here, and the shift condition is
			// not added.
			string sqlCommand = "select ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,RECEIVE_DATE,WAREHOUSE_ID,ITEM_ID, ITEM_CLASS_ID, UNIT_ID_WH" +
				" AS UNIT_ID,UNIT_PRICE,COST_METHOD,SUM(QUANTITY) AS QTY_BEGINNING,SUM(QUANTITY_EXTRA) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA," +
				"SUM(QUANTITY * 0) AS QTY_IN,SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA," +
				"SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA " +
				" FROM WAREHOUSE_BALANCE_VIEW " + 
				" WHERE WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString + 
				" and tran_date = " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) +
				" GROUP BY ACCOUNT_ID,ORGANIZATION_ID,RECEIVE_DATE,LOT_NO,WAREHOUSE_ID, ITEM_ID, ITEM_CLASS_ID, UNIT_ID_WH, UNIT_PRICE,COST_METHOD";

			DbCommand sqlCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
			GARRERIAMain.DbMain.LoadDataSet(sqlCmd, DataSet, Template_Table_Tmp);

			// Receipts (ISSUE_RECEIVE = 'N') from DayStartOfFirstYear up to, but not including,
			// DayStart are added to the opening columns. ORGANIZATION_ID is qualified in the
			// filter because the POS_SHIFT join is present.
			sqlCommand = "select ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,RECEIVE_DATE,LOT_NO,WAREHOUSE_ID,ITEM_ID, ITEM_CLASS_ID,UNIT_ID_WH AS UNIT_ID,COST_METHOD,UNIT_PRICE,SUM(QUANTITY) AS QTY_BEGINNING, SUM(QUANTITY_EXTRA) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_BEGINNING_EXTRA," +
				"SUM(QUANTITY * 0) AS QTY_IN, SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA," +
				"SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA " +
				" FROM WAREHOUSE_VIEW left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY " + 
				" WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString.Replace("ORGANIZATION_ID","WAREHOUSE_VIEW.ORGANIZATION_ID") +  condition +
				" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) +
				" and tran_date < " + Functions.ParseDate(ReportPeriod.DayStart) +
				" GROUP BY ACCOUNT_ID,ORGANIZATION_ID,RECEIVE_DATE,LOT_NO,WAREHOUSE_ID, ITEM_ID, ITEM_CLASS_ID, UNIT_ID_WH, UNIT_PRICE,COST_METHOD";

			sqlCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
			GARRERIAMain.DbMain.LoadDataSet(sqlCmd, DataSet, Template_Table_Tmp);

			// Issues ('X') over the same pre-period range are multiplied by -1. This lowers the
			// opening balance, so opening = stored balance + earlier receipts - earlier issues.
			sqlCommand = "select ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,RECEIVE_DATE,LOT_NO,WAREHOUSE_ID,ITEM_ID,  ITEM_CLASS_ID,  UNIT_ID_WH AS UNIT_ID, COST_METHOD,UNIT_PRICE,SUM(QUANTITY * (-1)) AS QTY_BEGINNING, SUM(QUANTITY_EXTRA* (-1)) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT * (-1)) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_BEGINNING_EXTRA," +
				"SUM(QUANTITY * 0) AS QTY_IN,SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA,  SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA," +
				"SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA " +
				" FROM WAREHOUSE_VIEW " + 
				" left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY " +
				" WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString.Replace("ORGANIZATION_ID","WAREHOUSE_VIEW.ORGANIZATION_ID") + condition +
				" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) +
				" and tran_date < " + Functions.ParseDate(ReportPeriod.DayStart) +
				" GROUP BY ACCOUNT_ID,ORGANIZATION_ID,RECEIVE_DATE,LOT_NO,WAREHOUSE_ID, ITEM_ID, ITEM_CLASS_ID, UNIT_ID_WH, UNIT_PRICE,COST_METHOD";
			
			sqlCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
			GARRERIAMain.DbMain.LoadDataSet(sqlCmd, DataSet, Template_Table_Tmp);	

			// In-period receipts, DayStart through DayEnd inclusive, fill only the QTY_IN and
			// AMOUNT_IN columns, with filterTran applied.
			sqlCommand = "select ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,RECEIVE_DATE,LOT_NO,WAREHOUSE_ID,ITEM_ID,  ITEM_CLASS_ID,  UNIT_ID_WH AS UNIT_ID, COST_METHOD,UNIT_PRICE,SUM(QUANTITY * 0) AS QTY_BEGINNING, SUM(QUANTITY * 0) AS QTY_BEGINNING_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA," +
				"SUM(QUANTITY) AS QTY_IN, SUM(QUANTITY_EXTRA) AS QTY_IN_EXTRA, SUM(AMOUNT) AS AMOUNT_IN, SUM(AMOUNT_EXTRA) AS AMOUNT_IN_EXTRA," +
				"SUM(QUANTITY * 0) AS QTY_OUT, SUM(QUANTITY_EXTRA * 0) AS QTY_OUT_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_OUT_EXTRA " +
				" FROM WAREHOUSE_VIEW " +
				" left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY " + 
				" WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString.Replace("ORGANIZATION_ID","WAREHOUSE_VIEW.ORGANIZATION_ID") + condition +
				" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + 
				" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + filterTran +
				" GROUP BY ACCOUNT_ID,ORGANIZATION_ID,RECEIVE_DATE,LOT_NO,WAREHOUSE_ID, ITEM_ID, ITEM_CLASS_ID, UNIT_ID_WH, UNIT_PRICE,COST_METHOD";
			
			sqlCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
			GARRERIAMain.DbMain.LoadDataSet(sqlCmd, DataSet, Template_Table_Tmp);				

			// In-period issues fill only the OUT columns, as positive values. The ending
			// expression subtracts them later.
			sqlCommand = "select ACCOUNT_ID,WAREHOUSE_VIEW.ORGANIZATION_ID,RECEIVE_DATE,LOT_NO,WAREHOUSE_ID,ITEM_ID,  ITEM_CLASS_ID,  UNIT_ID_WH AS UNIT_ID, COST_METHOD,UNIT_PRICE,SUM(QUANTITY * 0) AS QTY_BEGINNING,SUM(QUANTITY * 0) AS QTY_BEGINNING_EXTRA,  SUM(AMOUNT * 0) AS AMOUNT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA," +
				"SUM(QUANTITY * 0) AS QTY_IN, SUM(QUANTITY_EXTRA * 0) AS QTY_IN_EXTRA, SUM(AMOUNT * 0) AS AMOUNT_IN, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA," +
				"SUM(QUANTITY) AS QTY_OUT, SUM(QUANTITY_EXTRA) AS QTY_OUT_EXTRA, SUM(AMOUNT) AS AMOUNT_OUT, SUM(AMOUNT_EXTRA) AS AMOUNT_OUT_EXTRA " +
				" FROM WAREHOUSE_VIEW " + 
				" left outer join POS_SHIFT on POS_SHIFT.PR_KEY = WAREHOUSE_VIEW.POS_SHIFT_PR_KEY" +
				" WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString.Replace("ORGANIZATION_ID","WAREHOUSE_VIEW.ORGANIZATION_ID") + condition +
				" and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + 
				" and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + filterTran +
				" GROUP BY ACCOUNT_ID,ORGANIZATION_ID,RECEIVE_DATE,LOT_NO,WAREHOUSE_ID, ITEM_ID, ITEM_CLASS_ID, UNIT_ID_WH, UNIT_PRICE,COST_METHOD";
			
			sqlCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
			GARRERIAMain.DbMain.LoadDataSet(sqlCmd, DataSet, Template_Table_Tmp);								        
			
			foreach(DataRow tmpRow in DataSet.Tables[Template_Table_Tmp].Rows)
			{
				// For the BQ and BQTT cost methods, the price is zeroed so that rows differing
				// only in price merge into one when UNIT_PRICE is a grouping key. The price is
				// recomputed after grouping.
				if (tmpRow["cost_method"].ToString() == CostMethod.BQ || tmpRow["cost_method"].ToString() == CostMethod.BQTT)
				{
					tmpRow["UNIT_PRICE"] = 0;
					tmpRow.EndEdit();
				}
						
				// RECEIVE_DATE is always part of the grouping key. Every method except NTXT gets
				// the same date, so receipts from different dates collapse into one row per item.
				if (!(tmpRow["cost_method"].ToString() == CostMethod.NTXT))
				{
					tmpRow["RECEIVE_DATE"] = GARRERIAMain.DayStartOfCurrentYear;
				}
			}			
						
			// strColAvailable lists the columns a group field may add to the key.
			// strColNotAvailable starts as the fixed key list and grows as the loop below adds to
			// it.
			string strColAvailable = "ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,WAREHOUSE_ID,ITEM_ID,ITEM_CLASS_ID,UNIT_ID,COST_METHOD,UNIT_PRICE";
			string strColNotAvailable = "ITEM_ID,ITEM_CLASS_ID, ITEM_CLASS1_ID,COST_METHOD,RECEIVE_DATE";
			for (int i = 0; i < 5; i++)
			{
				if (Functions.InListAbsolute(Group_Field[i],strColAvailable))
				{
					if (!Functions.InListAbsolute(Group_Field[i],strColNotAvailable))
					{
						strColNotAvailable = strColNotAvailable + "," + Group_Field[i];
					}
				}
					
				// A group field with a FORMULA adds each '+'-separated part that is an available
				// column. For example, "ACCOUNT_ID+LOT_NO" appends both ACCOUNT_ID and LOT_NO,
				// each added only once.
				DataRow tmpRow = sys_reportfield.GetRow(Group_Field[i]);
				if (tmpRow != null)
				{
					if (tmpRow["FORMULA"].ToString() != string.Empty)
					{
						string[] strLstFields = tmpRow["FORMULA"].ToString().Split('+');
						for (int j=0; j < strLstFields.Length; j++)
						{
							if (Functions.InListAbsolute(strLstFields[j],strColAvailable))
							{
								if (!Functions.InListAbsolute(strLstFields[j],strColNotAvailable))
								{
									strColNotAvailable = strColNotAvailable + "," + strLstFields[j];
								}
							}								
						}
					}
				}
			}
				
			// The merge passes the key list and the twelve measure columns, and writes back into
			// the same Template_Table_Tmp.
			Functions.GroupTable(DataSet,Template_Table_Tmp,Template_Table_Tmp,strColNotAvailable,"QTY_BEGINNING,QTY_BEGINNING_EXTRA,AMOUNT_BEGINNING,AMOUNT_BEGINNING_EXTRA,QTY_IN,QTY_IN_EXTRA,AMOUNT_IN,AMOUNT_IN_EXTRA,QTY_OUT,QTY_OUT_EXTRA,AMOUNT_OUT,AMOUNT_OUT_EXTRA");

			// Ending columns are expression columns computed per row. For example, opening 12,
			// receipts 4 and issues 6 give QTY_ENDING = 12 + 4 - 6 = 10.
			DataColumn cot = new DataColumn("QTY_ENDING", System.Type.GetType("System.Decimal"), "QTY_BEGINNING + QTY_IN - QTY_OUT");
			DataSet.Tables[Template_Table_Tmp].Columns.Add(cot);				

			cot = new DataColumn("QTY_ENDING_EXTRA", System.Type.GetType("System.Decimal"), "QTY_BEGINNING_EXTRA + QTY_IN_EXTRA - QTY_OUT_EXTRA");
			DataSet.Tables[Template_Table_Tmp].Columns.Add(cot);				

			cot = new DataColumn("AMOUNT_ENDING", System.Type.GetType("System.Decimal"), "AMOUNT_BEGINNING + AMOUNT_IN - AMOUNT_OUT");
			DataSet.Tables[Template_Table_Tmp].Columns.Add(cot);				

			cot = new DataColumn("AMOUNT_ENDING_EXTRA", System.Type.GetType("System.Decimal"), "AMOUNT_BEGINNING_EXTRA + AMOUNT_IN_EXTRA - AMOUNT_OUT_EXTRA");
			DataSet.Tables[Template_Table_Tmp].Columns.Add(cot);
							
			// The decimal places for recomputed BQ and BQTT prices come from the DECIMAL_PRICE
			// system variable.
			int decimalPrice = (int) GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
			
			foreach(DataRow tmpRow in DataSet.Tables[Template_Table_Tmp].Rows)
			{
				if (tmpRow["cost_method"].ToString() == CostMethod.BQ || tmpRow["cost_method"].ToString() == CostMethod.BQTT)
				{
					// Rows with zero ending quantity keep the price of 0 set earlier, which avoids
					// dividing by zero. Otherwise the price is an average: AMOUNT_ENDING 250 over
					// QTY_ENDING 10 gives 25, rounded to decimalPrice digits.
					if ((decimal) tmpRow["QTY_ENDING"] != decimal.Zero)
					{
						tmpRow["UNIT_PRICE"] = Functions.Round((decimal)tmpRow["AMOUNT_ENDING"]/(decimal) tmpRow["QTY_ENDING"],decimalPrice);
						tmpRow.EndEdit();
					}
				}
			}				
			
			// Commits the edits, so every row in the table ends up in the Unchanged state.
			DataSet.Tables[Template_Table_Tmp].AcceptChanges();
		}

		/// <summary>
		/// Print_Style is assigned before base.Prepare() runs. The field settings below are then
		/// edited in sys_reportfield and saved with UpdateData at the end.
		/// </summary>
		public override void Prepare()
		{
			Print_Style = "SUMMARY"; 	
			base.Prepare();
			// Amount columns use DECIMAL_AMOUNT, the _EXTRA amount columns use
			// DECIMAL_AMOUNT_ORIG, and every quantity column, _EXTRA or not, uses DECIMAL_QTY.
			int decimalDigitAmount = (int) GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
			int decimalDigitAmountOrig = (int) GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
			int decimalDigitQty = (int) GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
			string strExtraCondition = string.Empty;				
				
			// Each field found in sys_reportfield gets its digit count. If VISIBLE is 1, the field
			// also adds a "<> 0 or " clause, so a row prints when any visible measure is non-zero.
			DataRow tmpRow = sys_reportfield.GetRow("AMOUNT_BEGINNING");
			
			if (tmpRow != null)
			{
				tmpRow["DECIMAL_DIGIT"] = decimalDigitAmount;
				if ((short)tmpRow["VISIBLE"] == 1)
					strExtraCondition += "AMOUNT_BEGINNING <> 0 or ";
			}
				
			tmpRow = sys_reportfield.GetRow("AMOUNT_IN");
			if (tmpRow != null)
			{
				tmpRow["DECIMAL_DIGIT"] = decimalDigitAmount;
				if ((short)tmpRow["VISIBLE"] == 1)
					strExtraCondition += "AMOUNT_IN <> 0 or ";
			}
				
			tmpRow = sys_reportfield.GetRow("AMOUNT_OUT");
			if (tmpRow != null)
			{
				tmpRow["DECIMAL_DIGIT"] = decimalDigitAmount;
				if ((short)tmpRow["VISIBLE"] == 1)
					strExtraCondition += "AMOUNT_OUT <> 0 or ";
			}
				
			tmpRow = sys_reportfield.GetRow("AMOUNT_ENDING");
			if (tmpRow != null)
			{
				tmpRow["DECIMAL_DIGIT"] = decimalDigitAmount;
				if ((short)tmpRow["VISIBLE"] == 1)
					strExtraCondition += "AMOUNT_ENDING <> 0 or ";
			}
			
			// Chi phi nguyen te
			tmpRow = sys_reportfield.GetRow("AMOUNT_BEGINNING_EXTRA");
			if (tmpRow != null)
			{
				tmpRow["DECIMAL_DIGIT"] = decimalDigitAmountOrig;
				if ((short)tmpRow["VISIBLE"] == 1)
					strExtraCondition += "AMOUNT_BEGINNING_EXTRA <> 0 or ";
			}
				
			tmpRow = sys_reportfield.GetRow("AMOUNT_IN_EXTRA");
			if (tmpRow != null)
			{
				tmpRow["DECIMAL_DIGIT"] = decimalDigitAmountOrig;
				if ((short)tmpRow["VISIBLE"] == 1)
					strExtraCondition += "AMOUNT_IN_EXTRA <> 0 or ";
			}
				
			tmpRow = sys_reportfield.GetRow("AMOUNT_OUT_EXTRA");
			if (tmpRow != null)
			{
				tmpRow["DECIMAL_DIGIT"] = decimalDigitAmountOrig;
				if ((short)tmpRow["VISIBLE"] == 1)
					strExtraCondition += "AMOUNT_OUT_EXTRA <> 0 or ";
			}
				
			tmpRow = sys_reportfield.GetRow("AMOUNT_ENDING_EXTRA");
			if (tmpRow != null)
			{
				tmpRow["DECIMAL_DIGIT"] = decimalDigitAmountOrig;
				if ((short)tmpRow["VISIBLE"] == 1)
					strExtraCondition += "AMOUNT_ENDING_EXTRA <> 0 or ";
			}
			
				
			// The same pattern continues for the quantity fields. A field missing from
			// sys_reportfield is skipped entirely.
			tmpRow = sys_reportfield.GetRow("QTY_BEGINNING");
			if (tmpRow != null)
			{
				tmpRow["DECIMAL_DIGIT"] = decimalDigitQty;
				if ((short)tmpRow["VISIBLE"] == 1)
					strExtraCondition += "QTY_BEGINNING <> 0 or ";
			}
				
			tmpRow = sys_reportfield.GetRow("QTY_IN");
			if (tmpRow != null)
			{
				tmpRow["DECIMAL_DIGIT"] = decimalDigitQty;
				if ((short)tmpRow["VISIBLE"] == 1)
					strExtraCondition += "QTY_IN <> 0 or ";
			}	
			
			tmpRow = sys_reportfield.GetRow("QTY_OUT");
			if (tmpRow != null)
			{
				tmpRow["DECIMAL_DIGIT"] = decimalDigitQty;
				if ((short)tmpRow["VISIBLE"] == 1)
					strExtraCondition += "QTY_OUT <> 0 or ";
			}
				
			tmpRow = sys_reportfield.GetRow("QTY_ENDING");
			if (tmpRow != null)
			{
				tmpRow["DECIMAL_DIGIT"] = decimalDigitQty;
				if ((short)tmpRow["VISIBLE"] == 1)
					strExtraCondition += "QTY_ENDING <> 0 or ";
			}
				
				
			tmpRow = sys_reportfield.GetRow("QTY_BEGINNING_EXTRA");
			if (tmpRow != null)
			{
				tmpRow["DECIMAL_DIGIT"] = decimalDigitQty;
				if ((short)tmpRow["VISIBLE"] == 1)
					strExtraCondition += "QTY_BEGINNING_EXTRA <> 0 or ";
			}
			
			tmpRow = sys_reportfield.GetRow("QTY_IN_EXTRA");
			if (tmpRow != null)
			{
				tmpRow["DECIMAL_DIGIT"] = decimalDigitQty;
				if ((short)tmpRow["VISIBLE"] == 1)
					strExtraCondition += "QTY_IN_EXTRA <> 0 or ";
			}
			
			tmpRow = sys_reportfield.GetRow("QTY_OUT_EXTRA");
			if (tmpRow != null)
			{
				tmpRow["DECIMAL_DIGIT"] = decimalDigitQty;
				if ((short)tmpRow["VISIBLE"] == 1)
					strExtraCondition += "QTY_OUT_EXTRA <> 0 or ";
			}
			
			tmpRow = sys_reportfield.GetRow("QTY_ENDING_EXTRA");
			if (tmpRow != null)
			{
				tmpRow["DECIMAL_DIGIT"] = decimalDigitQty;
				if ((short)tmpRow["VISIBLE"] == 1)
					strExtraCondition += "QTY_ENDING_EXTRA <> 0 or ";
			}
			
			// Cuts the trailing "or " (three characters). For example, "QTY_IN <> 0 or QTY_OUT <>
			// 0 or " becomes "QTY_IN <> 0 or QTY_OUT <> 0 ".
			if (strExtraCondition != string.Empty)
				strExtraCondition = strExtraCondition.Substring(0,strExtraCondition.Length - 3);					
			
			// The zero-row filter is combined with the inherited Print_Condition using AND.
			Print_Condition_Extra = "(" + Print_Condition + ") and (" + strExtraCondition + ")";
			sys_reportfield.UpdateData();
		}

		/// <summary>
		/// Does nothing unless the row has both a non-empty WAREHOUSE_ID and a non-empty ITEM_ID.
		/// </summary>
		public override void DrillDown(DataRow row)
		{
			// Drill Down Item

			#region DrillDown

				if (row == null)
					return;
				string warehouseID = row["WAREHOUSE_ID"].ToString();
				if (warehouseID == string.Empty)
					return;

				string itemID = row["ITEM_ID"].ToString();
				if (itemID == string.Empty)
					return;
	
				GARRERIAReport subReport;
				// The stock card takes this report's ReportPeriod, so it covers the same dates as
				// the clicked row.
				subReport = new Rpt_StockCard("RPT_STOCKCARD",GARRERIAMain);
				subReport.ReportPeriod = ReportPeriod;
				// Xac dinh filter cho bao cao them vao.
				subReport.SetSelectedValue("DM_WAREHOUSE","WAREHOUSE_ID",warehouseID,warehouseID);
				// Warehouse and item are preselected in the sub-report, and its FilterString is
				// built directly. Single quotes in the IDs are doubled before quoting, and the
				// item literal carries the N prefix.
				subReport.SetSelectedValue("DM_ITEM","ITEM_ID",itemID,itemID);
				
				// Xac dinh filter cho bao cao them vao.
				subReport.FilterString = "WAREHOUSE_ID = '" + 
					warehouseID.Replace("'", "''") + "' AND " +
					FilterString +  
					" AND ITEM_ID=N'" + 
					itemID.Replace("'", "''") + 
					"'";
				// Each subtitle is the table's message text, then the ID, then the name looked up
				// from DM_WAREHOUSE or DM_ITEM.
				subReport.SubtitleString[0] = GARRERIAMain.TableManager.GetMessage("DM_WAREHOUSE")  + ": " + warehouseID + " - " + GARRERIAMain.TableManager.QueryValue("DM_WAREHOUSE","WAREHOUSE_NAME","WAREHOUSE_ID",warehouseID);
				subReport.SubtitleString[1] = GARRERIAMain.TableManager.GetMessage("DM_ITEM")  + ": " + itemID + " - " + GARRERIAMain.TableManager.QueryValue("DM_ITEM","ITEM_NAME","ITEM_ID",itemID);

				// Sau do chay
				ReportManager crptManager = new ReportManager(subReport,GARRERIAMain);
				// Runs the stock card straight away without showing a prompt.
				crptManager.RunWithoutPrompt();
			#endregion
		}
	}
}
