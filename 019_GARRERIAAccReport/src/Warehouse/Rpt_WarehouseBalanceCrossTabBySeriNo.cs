/*
 * Builds a warehouse stock balance report in which four measures (quantity, extra quantity,
 * amount, extra amount) are spread into one column set per value of a configured cross-tab key.
 * CalculateReport adds up the opening balance, the receipts and the negated issues into a TMP
 * table, groups it into the template table, marks each cross-tab key found in the data by setting
 * its ACTIVE to 0, and adds expression columns for those keys. Prepare then renumbers the visible
 * measure fields and, through UpdateField, shows and orders the matching per-key report fields.
 * Prepare reads crosstabtable, which only CalculateReport assigns, so CalculateReport must run
 * first.
 */
using System;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace GARRERIA.AccReport.Warehouse
{
	[Serializable]
	public class Rpt_WarehouseBalanceCrossTabBySeriNo : GARRERIA.ReportBase.GARRERIAReport
	{		
		/// <summary>
		/// Table name from the CROSS_TAB_TABLE_NAME config value; its key column below supplies the
		/// per-key column suffixes.
		/// </summary>
		private string crosstabtablename;	
		private string crosstabidfield;
		/// <summary>
		/// Loaded with ACTIVE=1 rows only; ACTIVE is then reused in memory, where 0 means the key
		/// occurs in the report data.
		/// </summary>
		private DataTable crosstabtable;
		/// <summary>
		/// Count of visible per-key fields made by UpdateField, which picks the number of report
		/// files.
		/// </summary>
		private int numfield;
		private string fieldlist=string.Empty;
		private string fieldlistgroup=string.Empty;		
		/// <summary>
		/// Select and group lists without UNIT_ID_ACTUAL, used to regroup the TMP rows.
		/// </summary>
		private string fieldlist1=string.Empty;
		private string fieldlistgroup1=string.Empty;
	
		public Rpt_WarehouseBalanceCrossTabBySeriNo(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain)
		{
		}

		public override void CalculateReport()
		{		
			fieldlist=string.Empty;
			fieldlistgroup=string.Empty;
			// Blank group fields are skipped; each kept one is uppercased and gets a leading comma
			// so it can be appended to the fixed column list.
			for (int i=0;i<Group_Field.Length;i++)
			{
				string groupfield = Group_Field[i].ToUpper().Trim(); 
				if (groupfield!=string.Empty)
				{	
					fieldlist += ","+groupfield; 
					fieldlistgroup += ","+groupfield; 
				}
			}
			crosstabtablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
			crosstabidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstabtablename);		
			crosstabtable = GARRERIAMain.TableManager.LoadTableWithFilter(crosstabtablename,"ACTIVE=1");
			// An empty key column adds nothing, so the grouping has no cross-tab dimension.
			if (crosstabidfield!=string.Empty)
			{
				fieldlist += ","+crosstabidfield; 
				fieldlistgroup += ","+crosstabidfield; 
			}			
			fieldlist1 = "ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,UNIT_ID_WH,UNIT_ID_EXTRA"+fieldlist;
			fieldlistgroup1 = "ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,UNIT_ID_WH,UNIT_ID_EXTRA"+fieldlistgroup;			
			fieldlist = "ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA"+fieldlist;
			fieldlistgroup = "ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,UNIT_ID_WH,UNIT_ID_ACTUAL,UNIT_ID_EXTRA"+fieldlistgroup;			

			string sql;

            // Opening balance: rows dated on the first day of the first year, grouped so that it
            // merges with the movements below in TMP.
            sql = "select  sum(QUANTITY) as QUANTITY, sum(QUANTITY_EXTRA) as QUANTITY_EXTRA, sum(AMOUNT) as AMOUNT, sum(AMOUNT_EXTRA) as AMOUNT_EXTRA,  " + fieldlist
                 + " from WAREHOUSE_BALANCE_VIEW where WAREHOUSE_ID <> '' AND ITEM_ID <> '' and " + FilterString
                 + " and TRAN_DATE = " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear)
                 + " group by "+ fieldlistgroup?? "";

			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand,DataSet,"TMP");

			// Receipts ('N') from that start date to the period end, added to the same TMP table.
			sql = "select  sum(QUANTITY) as QUANTITY, sum(QUANTITY_EXTRA) as QUANTITY_EXTRA, sum(AMOUNT) as AMOUNT, sum(AMOUNT_EXTRA) as AMOUNT_EXTRA,  " + fieldlist
				+ " from WAREHOUSE_VIEW where ISSUE_RECEIVE='N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' and " + FilterString
				+ " and TRAN_DATE BETWEEN " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and " + Functions.ParseDate(ReportPeriod.DayEnd)
                + " group by " + fieldlistgroup ?? "";
			
			dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand,DataSet,"TMP");						

			// Issues ('X') over the same range, negated so that summing TMP gives the closing
			// balance.
			sql = "select  sum(QUANTITY * (-1)) as QUANTITY, sum(QUANTITY_EXTRA* (-1)) as QUANTITY_EXTRA, sum(AMOUNT* (-1)) as AMOUNT, sum(AMOUNT_EXTRA* (-1)) as AMOUNT_EXTRA,  " + fieldlist
				+ " from WAREHOUSE_VIEW where ISSUE_RECEIVE='X' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' and " + FilterString
				+ " and TRAN_DATE BETWEEN " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and " + Functions.ParseDate(ReportPeriod.DayEnd)
                + " group by " + fieldlistgroup ?? "";
			
			dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand,DataSet,"TMP");

			// When the system variable is set, the extra unit is overwritten with the actual unit
			// before grouping.
			if ((bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT"))
			{
				foreach (DataRow tmpRow in DataSet.Tables["TMP"].Rows)
				{
					tmpRow["UNIT_ID_EXTRA"] = tmpRow["UNIT_ID_ACTUAL"];
				}
			}
			// Merges the three result sets by fieldlist1, summing the four measures;
			// UNIT_ID_ACTUAL drops out here, so rows that differ only by it combine.
			Functions.GroupTable(DataSet,"TMP",Template_Table_Tmp,fieldlist1,"QUANTITY,QUANTITY_EXTRA,AMOUNT,AMOUNT_EXTRA");
			foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
			{				
				// Keys missing from the active cross-tab rows give null and get no columns.
				DataRow findrow = crosstabtable.Rows.Find(row[crosstabidfield]);
				if (findrow!=null)
				{					
					findrow["ACTIVE"]=0;
				}
			}
			crosstabtable.AcceptChanges();
			foreach (DataRow row in crosstabtable.Rows)
			{				
				if ((short)row["ACTIVE"]==0)
				{					
					// For key value A this makes QUANTITY_A = iif(key='A', QUANTITY, 0), so each
					// row feeds only its own key's columns and a column sum gives that key's
					// total.
					DataColumn crosstabColumn = new DataColumn("QUANTITY_" + row[crosstabidfield],System.Type.GetType("System.Decimal"),"iif(" + crosstabidfield + "='" + row[crosstabidfield] + "',QUANTITY,0)");
					DataSet.Tables[Template_Table_Tmp].Columns.Add(crosstabColumn);
					crosstabColumn = new DataColumn("QUANTITY_EXTRA_" + row[crosstabidfield],System.Type.GetType("System.Decimal"),"iif(" + crosstabidfield + "='" + row[crosstabidfield] + "',QUANTITY_EXTRA,0)");
					DataSet.Tables[Template_Table_Tmp].Columns.Add(crosstabColumn);
					crosstabColumn = new DataColumn("AMOUNT_" + row[crosstabidfield],System.Type.GetType("System.Decimal"),"iif(" + crosstabidfield + "='" + row[crosstabidfield] + "',AMOUNT,0)");
					DataSet.Tables[Template_Table_Tmp].Columns.Add(crosstabColumn);
					crosstabColumn = new DataColumn("AMOUNT_EXTRA_" + row[crosstabidfield],System.Type.GetType("System.Decimal"),"iif(" + crosstabidfield + "='" + row[crosstabidfield] + "',AMOUNT_EXTRA,0)");
					DataSet.Tables[Template_Table_Tmp].Columns.Add(crosstabColumn);
				}
			}
		}

		public override void Prepare()
		{
			base.Prepare();
			// Keying by field_id lets Rows.Find look up fields by name; the key is cleared at the
			// end of the method.
			sys_reportfield.DataTable.PrimaryKey = new DataColumn[]{sys_reportfield.DataTable.Columns["field_id"]};
			// This local shadows the field: it counts visible base measures, while this.numfield
			// counts per-key fields.
			int numfield=0;
			int fieldorder=0;
			DataRow row;
			// The first visible measure keeps its field_order and each later visible one is
			// numbered right after it; for example, QUANTITY at 5 makes visible QUANTITY_EXTRA 6
			// and AMOUNT 7.
			row = sys_reportfield.DataTable.Rows.Find("QUANTITY");
			if (row != null && (short)row["visible"]==1)
			{
				fieldorder=(int)row["field_order"];
				numfield++;
			}
			row = sys_reportfield.DataTable.Rows.Find("QUANTITY_EXTRA");
			if (row != null && (short)row["visible"]==1)
			{
				numfield++;
				if (fieldorder>0)
				{
					fieldorder++;
					row["field_order"]=fieldorder;
				}
				else
				{
					fieldorder=(int)row["field_order"];
				}
			}
			row = sys_reportfield.DataTable.Rows.Find("AMOUNT");
			if (row != null && (short)row["visible"]==1)
			{
				numfield++;
				if (fieldorder>0)
				{
					fieldorder++;
					row["field_order"]=fieldorder;
				}
				else
				{
					fieldorder=(int)row["field_order"];
				}
			}
			row = sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
			if (row != null && (short)row["visible"]==1)
			{
				numfield++;
				if (fieldorder>0)
				{
					fieldorder++;
					row["field_order"]=fieldorder;
				}
			}
			// With exactly one visible measure, the per-key columns are not grouped under headers.
			bool bOnlyOne =false;
			if (numfield==1)
			{
				bOnlyOne = true;
			}

			// Reset before UpdateField counts visible per-key fields again.
			this.numfield=0;
			row = sys_reportfield.DataTable.Rows.Find("QUANTITY");
            if (row != null)
                UpdateField("QUANTITY", row, bOnlyOne);
			row = sys_reportfield.DataTable.Rows.Find("QUANTITY_EXTRA");
			if (row != null)
				UpdateField("QUANTITY_EXTRA",row, bOnlyOne);
			row = sys_reportfield.DataTable.Rows.Find("AMOUNT");
			if (row != null)
				UpdateField("AMOUNT",row, bOnlyOne);
			row = sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");			
			if (row != null)
				UpdateField("AMOUNT_EXTRA",row, bOnlyOne);
			// More than 39 visible per-key fields gives 4 report files; more than 25 raises the
			// count to at least 3, and more than 10 to at least 2, never lowering a larger preset
			// value.
			if (this.numfield>39)
			{
				Num_File_Report = 4;
			}
			else if (this.numfield>25)
			{
				if (Num_File_Report<3)
					Num_File_Report = 3;
			}
			else if (this.numfield>10)
			{
				if (Num_File_Report<2)
					Num_File_Report = 2;
			}
			sys_reportfield.DataTable.PrimaryKey = null;
		}

        /// <summary>
        /// Copies one base measure's display settings onto its per-key fields (fieldname_key) and
        /// saves the field table.
        /// </summary>
        private void UpdateField(string fieldname, DataRow row, bool onlyone)
		{
           
                // Hides every per-key field of this measure first, so keys missing from the data
                // stay hidden.
                for (int i = 0; i < crosstabtable.Rows.Count; i++)
                {
                    DataRow db = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabtable.Rows[i][crosstabidfield]);
                    if (db != null)
                    {
                        db["visible"] = 0;
                    }
                }
            
			// Only keys marked present (ACTIVE 0) by CalculateReport are shown; i counts all
			// cross-tab rows, so skipped keys leave gaps in order and group numbers.
			for (int i=0; i<crosstabtable.Rows.Count; i++)
			{
				if ((short)crosstabtable.Rows[i]["ACTIVE"]==0)
				{
					DataRow db = sys_reportfield.DataTable.Rows.Find(fieldname + "_"+crosstabtable.Rows[i][crosstabidfield]);
					if (db!=null)
					{
						if ((short)row["visible"]==1)
						{
							// Only per-key fields of a visible measure are counted toward the file
							// count.
							numfield++;
						}
						if (onlyone)
						{
							db["visible"] = row["visible"];
							db["field_width"] = row["field_width"];
							db["decimal_digit"] = row["decimal_digit"];		
							db["is_sum"] = row["is_sum"];
							db["field_group_id"] = "";
							
							GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID,row["FIELD_ID"],GARRERIAMain.TableManager.GetRowValue(crosstabtable,crosstabtablename,crosstabtable.Rows[i][crosstabidfield].ToString()));
							// Order is base + 6i + 12; with QUANTITY at 5 and QUANTITY_EXTRA at 6,
							// key 0 gets 17 and 18 and key 1 gets 23 and 24, so each key's
							// measures stay together.
							db["field_order"]=(int)row["field_order"] + (i+1)*6+6;
						}
						else
						{
							db["visible"] = row["visible"];
							db["field_width"] = row["field_width"];
							db["decimal_digit"] = row["decimal_digit"];		
							db["is_sum"] = row["is_sum"];
							// Group G(i+2) takes the key's display text as its header, and each
							// column keeps the base measure's name beneath it.
							db["field_group_id"] = "G" + Convert.ToString(i+2);
							
							GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID,db["field_group_id"],GARRERIAMain.TableManager.GetRowValue(crosstabtable,crosstabtablename,crosstabtable.Rows[i][crosstabidfield].ToString()));
							GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID,db["field_id"],GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID,row["field_id"]));				
							db["field_order"]=(int)row["field_order"] + (i+1)*6+6;
						}
					}
				}	
			}
			// Saves the edited field rows for this measure.
			sys_reportfield.UpdateData();
		}
	}
}
