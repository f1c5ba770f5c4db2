/*
 * Builds a point-of-sale sales report over the report period that can be cross-tabulated by month
 * or by the key of a configured table. CalculateReport loads the period's sale rows into
 * Template_Table_Tmp and adds REMAIN_DAYS and MONTH_ID. For each cross value it then adds six
 * expression columns, each copying one measure only onto rows of that value. It leaves the values
 * of this period in crosstabledata, every possible value in crosstable and the key column name in
 * crossidfield. Prepare passes each base measure to UpdateField, which uses those fields from the
 * last CalculateReport to show, format, group, name and order the per-value report fields, and
 * then sets Num_File_Report from how many of them are visible.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;

namespace GARRERIA.POSReport.Pos
{
	[Serializable]
	public class Rpt_PosSaleShift:GARRERIAReport
	{
		/// <summary>
		/// Read from the CROSS_TAB_TABLE_NAME config. It is empty for no cross-tab, "MONTH" for
		/// months, or otherwise the name of a table whose key column supplies the cross values.
		/// </summary>
		private string crosstablename;
		/// <summary>
		/// Cross values that occur in this period, one row each. UpdateField creates and numbers
		/// report fields only for these.
		/// </summary>
		private DataTable crosstabledata;
		/// <summary>
		/// Every value the cross-tab may take: a copy of the month rows, or the full table
		/// definition. UpdateField hides fields for all of them and looks up display names here.
		/// While it is null, UpdateField returns at once.
		/// </summary>
		private DataTable crosstable;
		/// <summary>
		/// Key column that names a cross value in both tables. Its value is also the suffix of the
		/// per-value columns and field ids, e.g. AMOUNT_03.
		/// </summary>
		private string crossidfield;
		/// <summary>
		/// Number of visible per-value fields. Prepare resets it and UpdateField raises it, and the
		/// total decides Num_File_Report.
		/// </summary>
		private int numfield;

		public Rpt_PosSaleShift(string ma_baocao, GARRERIAMain garreriaMain)
			: base(ma_baocao, garreriaMain)
		{
		}

		public override void CalculateReport()
		{
			// FilterString is appended straight after "where", so it must be a complete SQL
			// condition on pos_sale_view. The date bounds are inclusive at both ends.
			string sqlquery="select pos_sale_view.* from pos_sale_view where " + FilterString +
							" and tran_date >= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart) +
							" and tran_date <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayEnd);
			DbCommand dbquery = GARRERIAMain.DbMain.GetSqlStringCommand(sqlquery);
			// Loads into the shared DataSet under Template_Table_Tmp. Every column added below
			// goes onto this table.
			GARRERIAMain.DbMain.LoadDataSet(dbquery, DataSet, Template_Table_Tmp);
            DataColumn newColumn = new DataColumn("REMAIN_DAYS", System.Type.GetType("System.Int32"));
            newColumn.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
			foreach (DataRow saleRow in DataSet.Tables[Template_Table_Tmp].Rows)
			{
                // Counts whole days from the period end to EXPIRED_DATE, with the time of day
                // dropped: an expiry 10 days after DayEnd gives 10, and one 3 days before gives
                // -3. A null expiry keeps the default 0.
                if (saleRow["EXPIRED_DATE"] != DBNull.Value)
                    saleRow["REMAIN_DAYS"] = ((DateTime)saleRow["EXPIRED_DATE"]).Date.Subtract(ReportPeriod.DayEnd.Date).Days;
				saleRow.EndEdit();
			}
			// Marks the REMAIN_DAYS writes as accepted before more columns are added.
			DataSet.Tables[Template_Table_Tmp].AcceptChanges();

            newColumn = new DataColumn("MONTH_ID", System.Type.GetType("System.String"));
            newColumn.DefaultValue = string.Empty;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
            foreach (DataRow saleRow in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Two-digit month of the sale, so March gives "03". This matches the MONTH_ID
                // values the month cross-tab builds below.
                saleRow["MONTH_ID"] = ((DateTime)saleRow["TRAN_DATE"]).Month.ToString().PadLeft(2, '0');
            }
			int pricedecimals = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            if (crosstablename != string.Empty)
            {
                if (crosstablename == "DAY")
                {

                }
                else if (crosstablename == "MONTH")
                {
                    crosstabledata = new DataTable();
                    newColumn = new DataColumn("MONTH_ID", System.Type.GetType("System.String"));
                    crosstabledata.Columns.Add(newColumn);
                    newColumn = new DataColumn("MONTH_NAME", System.Type.GetType("System.String"));
                    crosstabledata.Columns.Add(newColumn);
                    crosstabledata.PrimaryKey = new DataColumn[] { crosstabledata.Columns["MONTH_ID"] };
                    // Counts months as year*12+month. A period from March to May of one year gives
                    // 2, so the loop adds March, April and May. The Math.Min cap keeps at most 12
                    // months.
                    int monthCount = ReportPeriod.DayEnd.Month + (ReportPeriod.DayEnd.Year * 12);
                    monthCount -= (ReportPeriod.DayStart.Month + (ReportPeriod.DayStart.Year * 12));
                    for (int i = 0; i <= Math.Min(monthCount, 11); i++)
                    {
                        DataRow monthRow = crosstabledata.NewRow();
                        monthRow["MONTH_ID"] = Convert.ToString(ReportPeriod.DayStart.AddMonths(i).Month).PadLeft(2, '0');
                        // Month name plus year becomes the display name that UpdateField reads
                        // through GetRowValue.
                        monthRow["MONTH_NAME"] = ReportPeriod.GetMonth(GARRERIAMain, ReportPeriod.DayStart.AddMonths(i).Month) + " - " + ReportPeriod.DayStart.AddMonths(i).Year;
                        crosstabledata.Rows.Add(monthRow);
                        crosstabledata.AcceptChanges();
                    } crosstable = crosstabledata.Copy();
                    crossidfield = "MONTH_ID";
                    foreach (DataRow crossRow in crosstabledata.Rows)
                    {
                        // Expression column that holds AMOUNT on rows whose cross field equals
                        // this value and 0 on all other rows, so a column sum gives that value's
                        // total. For example, AMOUNT_03 carries only March amounts. The other five
                        // measures repeat the same pattern.
                        newColumn = new DataColumn("AMOUNT_" + crossRow[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + crossRow[crossidfield].ToString() + "',AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
                        newColumn = new DataColumn("DISCOUNT_AMOUNT_" + crossRow[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + crossRow[crossidfield].ToString() + "',DISCOUNT_AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
                        newColumn = new DataColumn("QUANTITY_" + crossRow[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + crossRow[crossidfield].ToString() + "',QUANTITY,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
                        newColumn = new DataColumn("QUANTITY_WH_" + crossRow[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + crossRow[crossidfield].ToString() + "',QUANTITY_WH,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
                        newColumn = new DataColumn("VAT_TAX_AMOUNT_" + crossRow[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + crossRow[crossidfield].ToString() + "',VAT_TAX_AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
                        newColumn = new DataColumn("TOTAL_AMOUNT_" + crossRow[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + crossRow[crossidfield].ToString() + "',TOTAL_AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
                    }
                }
                else if (crosstablename == "QUARTER")
                {

                }
                else
                {
                    // Any other name is treated as a table. Its key column becomes the cross
                    // field, so pos_sale_view must also contain a column of that name.
                    crossidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstablename);
                    // Uses the same filter and dates as the main query, so only values actually
                    // sold in the period get columns. They come in ascending key order.
                    sqlquery = "select distinct " + crossidfield +
                               " from pos_sale_view " +
                               " where " + FilterString +
                               " and tran_date >= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart) +
                               " and tran_date <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayEnd) + " order by " + crossidfield;
                    dbquery = GARRERIAMain.DbMain.GetSqlStringCommand(sqlquery);
                    crosstabledata = GARRERIAMain.DbMain.LoadDataTable(dbquery, crosstablename);
                    foreach (DataRow crossRow in crosstabledata.Rows)
                    {
                        // Adds the same six expression columns as the month branch, matched on
                        // this table's key value.
                        newColumn = new DataColumn("AMOUNT_" + crossRow[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + crossRow[crossidfield].ToString() + "',AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
                        newColumn = new DataColumn("DISCOUNT_AMOUNT_" + crossRow[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + crossRow[crossidfield].ToString() + "',DISCOUNT_AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
                        newColumn = new DataColumn("QUANTITY_" + crossRow[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + crossRow[crossidfield].ToString() + "',QUANTITY,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
                        newColumn = new DataColumn("QUANTITY_WH_" + crossRow[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + crossRow[crossidfield].ToString() + "',QUANTITY_WH,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
                        newColumn = new DataColumn("VAT_TAX_AMOUNT_" + crossRow[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + crossRow[crossidfield].ToString() + "',VAT_TAX_AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
                        newColumn = new DataColumn("TOTAL_AMOUNT_" + crossRow[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + crossRow[crossidfield].ToString() + "',TOTAL_AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(newColumn);
                    }
                    // Full table definition. UpdateField uses it to hide fields for key values
                    // with no sales in this period, and GetRowValue reads each value's display
                    // name from it.
                    crosstable = GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
                }
            }
		}

		public override void Prepare()
		{
			base.Prepare();
			DataRow fieldRow;
			// Temporary key on field_id so Rows.Find can look fields up by id. It is cleared again
			// after UpdateField has run.
			sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };
			int counter = 0;

			// order holds the field_order for the next visible measure. The first visible one
			// among QUANTITY, QUANTITY_WH, AMOUNT, DISCOUNT_AMOUNT, VAT_TAX_AMOUNT and
			// TOTAL_AMOUNT keeps its own order, and each later visible one gets the next number.
			// For example, QUANTITY at 5 and AMOUNT at 9, both visible with the rest hidden,
			// leaves AMOUNT at 6. counter counts the visible measures.
			int order = 0;
			fieldRow = sys_reportfield.DataTable.Rows.Find("QUANTITY");
			if (fieldRow != null)
			{
				// visible is cast to short and field_order to int, so the report field columns
				// must hold exactly those types.
				if ((short)fieldRow["visible"] == 1)
				{
					order = (int)fieldRow["field_order"];
					counter++;
				}
			}
			fieldRow = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH");
			if (fieldRow != null)
			{
				if ((short)fieldRow["visible"] == 1)
				{
					counter++;
					// order is still 0 until a visible measure has been met. A later measure then
					// either takes the next slot or starts the sequence with its own order.
					if (order > 0)
					{
						order++;
						fieldRow["field_order"] = order;
					}
					else
					{
						order = (int)fieldRow["field_order"];
					}
				}
			}
			
			fieldRow = sys_reportfield.DataTable.Rows.Find("AMOUNT");
			if (fieldRow != null)
			{
				if ((short)fieldRow["visible"] == 1)
				{
					counter++;
					if (order > 0)
					{
						order++;
						fieldRow["field_order"] = order;
					}
					else
					{
						order = (int)fieldRow["field_order"];
					}
				}
			}
			fieldRow = sys_reportfield.DataTable.Rows.Find("DISCOUNT_AMOUNT");
			if (fieldRow != null)
			{
				if ((short)fieldRow["visible"] == 1)
				{
					counter++;
					if (order > 0)
					{
						order++;
						fieldRow["field_order"] = order;
					}
					else
					{
						order = (int)fieldRow["field_order"];
					}
				}
			}
			fieldRow = sys_reportfield.DataTable.Rows.Find("VAT_TAX_AMOUNT");
			if (fieldRow != null)
			{
				if ((short)fieldRow["visible"] == 1)
				{
					counter++;
					if (order > 0)
					{
						order++;
						fieldRow["field_order"] = order;
					}
					else
					{
						order = (int)fieldRow["field_order"];
					}
				}
			}

			fieldRow = sys_reportfield.DataTable.Rows.Find("TOTAL_AMOUNT");
			if (fieldRow != null)
			{
				if ((short)fieldRow["visible"] == 1)
				{
					counter++;
					if (order > 0)
					{
						order++;
						fieldRow["field_order"] = order;
					}
					else
					{
						order = (int)fieldRow["field_order"];
					}
				}
			}
			bool onlyone = false;
			// With exactly one visible measure, UpdateField names each per-value field after the
			// value itself instead of giving each value its own column group.
			if (counter == 1)
			{
				onlyone = true;
			}
			// Reset here because UpdateField only ever adds to it.
			numfield = 0;
			fieldRow = sys_reportfield.DataTable.Rows.Find("QUANTITY");
			if (fieldRow != null)
			{
				// Every measure that has a field row goes through UpdateField even when hidden.
				// Its per-value fields are then hidden and take its hidden state.
				UpdateField("QUANTITY", fieldRow,onlyone);
			}
			fieldRow = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH");
			if (fieldRow != null)
			{
				UpdateField("QUANTITY_WH", fieldRow,onlyone);
			}
			fieldRow = sys_reportfield.DataTable.Rows.Find("AMOUNT");
			if (fieldRow != null)
			{
				UpdateField("AMOUNT", fieldRow, onlyone);
			}
			fieldRow = sys_reportfield.DataTable.Rows.Find("DISCOUNT_AMOUNT");
			if (fieldRow != null)
			{
				UpdateField("DISCOUNT_AMOUNT", fieldRow, onlyone);
			}
			fieldRow = sys_reportfield.DataTable.Rows.Find("VAT_TAX_AMOUNT");
			if (fieldRow != null)
			{
				UpdateField("VAT_TAX_AMOUNT", fieldRow, onlyone);
			}
			fieldRow = sys_reportfield.DataTable.Rows.Find("TOTAL_AMOUNT");
			if (fieldRow != null)
			{
				UpdateField("TOTAL_AMOUNT", fieldRow, onlyone);
			}
			sys_reportfield.DataTable.PrimaryKey = null;

			// More per-value fields need more report files. Over 39 sets 4, over 25 raises it to
			// at least 3, and over 10 raises it to at least 2. For example, 3 visible measures
			// across 9 values gives 27, so at least 3.
			if (numfield > 39)
			{
				Num_File_Report = 4;
			}
			else if (numfield > 25)
			{
				if (Num_File_Report < 3)
				{
					Num_File_Report = 3;
				}
			}
			else if (numfield > 10)
			{
				if (Num_File_Report < 2)
				{
					Num_File_Report = 2;
				}
			}
		}

		/// <summary>
		/// Hides every per-value field of fieldname. It then copies the base measure row's
		/// visibility, width, decimals, sum flag and grouping onto the fields for values present in
		/// crosstabledata, and sets their names and order.
		/// </summary>
		private void UpdateField(string fieldname, DataRow row, bool onlyone)
		{
			if (crosstable == null)
				return;
			// Hiding first keeps fields for values without sales in this period hidden, such as
			// table keys that occur in crosstable but not in crosstabledata.
			for (int i = 0; i < crosstable.Rows.Count; i++)
			{
				// Per-value field ids are the measure name, an underscore and the cross value,
				// e.g. AMOUNT_03.
				DataRow initrow = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield]);
				if (initrow != null)
				{
					initrow["visible"] = 0;
				}
			}
			for (int i = 0; i < crosstabledata.Rows.Count; i++)
			{
				DataRow crossFieldRow = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[i][crossidfield]);
				if (crossFieldRow != null)
				{
					// Adds one to numfield for each value whose field row exists, but only while
					// the base measure is visible.
					if ((short)row["visible"] == 1)
					{
						numfield++;
					}
					// In this mode the per-value fields keep the base measure's group, and each is
					// shown under the value's display name.
					if (onlyone)
					{
						crossFieldRow["visible"] = row["visible"];
						crossFieldRow["field_width"] = row["field_width"];
						crossFieldRow["decimal_digit"] = row["decimal_digit"];
						crossFieldRow["is_sum"] = row["is_sum"];
						crossFieldRow["field_group_id"] = row["field_group_id"];
						GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, crossFieldRow["field_id"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        // Leaves six order slots per value after the base order. With QUANTITY at
                        // 5 and AMOUNT at 6, the first value gives 17 and 18 and the second gives
                        // 23 and 24, so the measures sit side by side inside each value's block.
                        crossFieldRow["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
					}
					else
					{
						crossFieldRow["visible"] = row["visible"];
						crossFieldRow["field_width"] = row["field_width"];
						crossFieldRow["decimal_digit"] = row["decimal_digit"];
						crossFieldRow["is_sum"] = row["is_sum"];
						// Each value gets its own group id, starting at "2" for the first value.
						// The group is named after the value and the field after the measure's
						// display name, so the measures appear under each value heading.
						crossFieldRow["field_group_id"] = Convert.ToString(i + 2);
						GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, crossFieldRow["FIELD_GROUP_ID"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
						GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, crossFieldRow["field_id"], GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, row["FIELD_ID"]));
                        crossFieldRow["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
					}
				}
			}
			// Writes the edited field rows back through sys_reportfield after each measure.
			sys_reportfield.UpdateData();
		}
	}
}
