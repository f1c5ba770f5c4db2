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
		private string crosstablename;
		private DataTable crosstabledata;
		private DataTable crosstable;
		private string crossidfield;
		private int numfield;

		public Rpt_PosSaleShift(string ma_baocao, GARRERIAMain garreriaMain)
			: base(ma_baocao, garreriaMain)
		{
		}

		public override void CalculateReport()
		{
			string sqlquery="select pos_sale_view.* from pos_sale_view where " + FilterString +
							" and tran_date >= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart) +
							" and tran_date <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayEnd);
			DbCommand dbquery = GARRERIAMain.DbMain.GetSqlStringCommand(sqlquery);
			GARRERIAMain.DbMain.LoadDataSet(dbquery, DataSet, Template_Table_Tmp);
            DataColumn dataColumn = new DataColumn("REMAIN_DAYS", System.Type.GetType("System.Int32"));
            dataColumn.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dataColumn);
			foreach (DataRow dataRow in DataSet.Tables[Template_Table_Tmp].Rows)
			{
                if (dataRow["EXPIRED_DATE"] != DBNull.Value)
                    dataRow["REMAIN_DAYS"] = ((DateTime)dataRow["EXPIRED_DATE"]).Date.Subtract(ReportPeriod.DayEnd.Date).Days;
				dataRow.EndEdit();
			}
			DataSet.Tables[Template_Table_Tmp].AcceptChanges();

            dataColumn = new DataColumn("MONTH_ID", System.Type.GetType("System.String"));
            dataColumn.DefaultValue = string.Empty;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dataColumn);
            foreach (DataRow dataRow in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                dataRow["MONTH_ID"] = ((DateTime)dataRow["TRAN_DATE"]).Month.ToString().PadLeft(2, '0');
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
                    dataColumn = new DataColumn("MONTH_ID", System.Type.GetType("System.String"));
                    crosstabledata.Columns.Add(dataColumn);
                    dataColumn = new DataColumn("MONTH_NAME", System.Type.GetType("System.String"));
                    crosstabledata.Columns.Add(dataColumn);
                    crosstabledata.PrimaryKey = new DataColumn[] { crosstabledata.Columns["MONTH_ID"] };
                    int monthCount = ReportPeriod.DayEnd.Month + (ReportPeriod.DayEnd.Year * 12);
                    monthCount -= (ReportPeriod.DayStart.Month + (ReportPeriod.DayStart.Year * 12));
                    for (int i = 0; i <= Math.Min(monthCount, 11); i++)
                    {
                        DataRow dataRow = crosstabledata.NewRow();
                        dataRow["MONTH_ID"] = Convert.ToString(ReportPeriod.DayStart.AddMonths(i).Month).PadLeft(2, '0');
                        dataRow["MONTH_NAME"] = ReportPeriod.GetMonth(GARRERIAMain, ReportPeriod.DayStart.AddMonths(i).Month) + " - " + ReportPeriod.DayStart.AddMonths(i).Year;
                        crosstabledata.Rows.Add(dataRow);
                        crosstabledata.AcceptChanges();
                    } crosstable = crosstabledata.Copy();
                    crossidfield = "MONTH_ID";
                    foreach (DataRow dataRow in crosstabledata.Rows)
                    {
                        dataColumn = new DataColumn("AMOUNT_" + dataRow[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + dataRow[crossidfield].ToString() + "',AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataColumn);
                        dataColumn = new DataColumn("DISCOUNT_AMOUNT_" + dataRow[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + dataRow[crossidfield].ToString() + "',DISCOUNT_AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataColumn);
                        dataColumn = new DataColumn("QUANTITY_" + dataRow[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + dataRow[crossidfield].ToString() + "',QUANTITY,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataColumn);
                        dataColumn = new DataColumn("QUANTITY_WH_" + dataRow[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + dataRow[crossidfield].ToString() + "',QUANTITY_WH,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataColumn);
                        dataColumn = new DataColumn("VAT_TAX_AMOUNT_" + dataRow[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + dataRow[crossidfield].ToString() + "',VAT_TAX_AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataColumn);
                        dataColumn = new DataColumn("TOTAL_AMOUNT_" + dataRow[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + dataRow[crossidfield].ToString() + "',TOTAL_AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataColumn);
                    }
                }
                else if (crosstablename == "QUARTER")
                {

                }
                else
                {
                    crossidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstablename);
                    sqlquery = "select distinct " + crossidfield +
                               " from pos_sale_view " +
                               " where " + FilterString +
                               " and tran_date >= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart) +
                               " and tran_date <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayEnd) + " order by " + crossidfield;
                    dbquery = GARRERIAMain.DbMain.GetSqlStringCommand(sqlquery);
                    crosstabledata = GARRERIAMain.DbMain.LoadDataTable(dbquery, crosstablename);
                    foreach (DataRow dataRow in crosstabledata.Rows)
                    {
                        dataColumn = new DataColumn("AMOUNT_" + dataRow[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + dataRow[crossidfield].ToString() + "',AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataColumn);
                        dataColumn = new DataColumn("DISCOUNT_AMOUNT_" + dataRow[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + dataRow[crossidfield].ToString() + "',DISCOUNT_AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataColumn);
                        dataColumn = new DataColumn("QUANTITY_" + dataRow[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + dataRow[crossidfield].ToString() + "',QUANTITY,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataColumn);
                        dataColumn = new DataColumn("QUANTITY_WH_" + dataRow[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + dataRow[crossidfield].ToString() + "',QUANTITY_WH,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataColumn);
                        dataColumn = new DataColumn("VAT_TAX_AMOUNT_" + dataRow[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + dataRow[crossidfield].ToString() + "',VAT_TAX_AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataColumn);
                        dataColumn = new DataColumn("TOTAL_AMOUNT_" + dataRow[crossidfield], System.Type.GetType("System.Decimal"), "iif(" + crossidfield + "='" + dataRow[crossidfield].ToString() + "',TOTAL_AMOUNT,0)");
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(dataColumn);
                    }
                    crosstable = GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
                }
            }
		}

		public override void Prepare()
		{
			base.Prepare();
			DataRow dataRow;
			sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };
			int counter = 0;

			int order = 0;
			dataRow = sys_reportfield.DataTable.Rows.Find("QUANTITY");
			if (dataRow != null)
			{
				if ((short)dataRow["visible"] == 1)
				{
					order = (int)dataRow["field_order"];
					counter++;
				}
			}
			dataRow = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH");
			if (dataRow != null)
			{
				if ((short)dataRow["visible"] == 1)
				{
					counter++;
					if (order > 0)
					{
						order++;
						dataRow["field_order"] = order;
					}
					else
					{
						order = (int)dataRow["field_order"];
					}
				}
			}
			
			dataRow = sys_reportfield.DataTable.Rows.Find("AMOUNT");
			if (dataRow != null)
			{
				if ((short)dataRow["visible"] == 1)
				{
					counter++;
					if (order > 0)
					{
						order++;
						dataRow["field_order"] = order;
					}
					else
					{
						order = (int)dataRow["field_order"];
					}
				}
			}
			dataRow = sys_reportfield.DataTable.Rows.Find("DISCOUNT_AMOUNT");
			if (dataRow != null)
			{
				if ((short)dataRow["visible"] == 1)
				{
					counter++;
					if (order > 0)
					{
						order++;
						dataRow["field_order"] = order;
					}
					else
					{
						order = (int)dataRow["field_order"];
					}
				}
			}
			dataRow = sys_reportfield.DataTable.Rows.Find("VAT_TAX_AMOUNT");
			if (dataRow != null)
			{
				if ((short)dataRow["visible"] == 1)
				{
					counter++;
					if (order > 0)
					{
						order++;
						dataRow["field_order"] = order;
					}
					else
					{
						order = (int)dataRow["field_order"];
					}
				}
			}

			dataRow = sys_reportfield.DataTable.Rows.Find("TOTAL_AMOUNT");
			if (dataRow != null)
			{
				if ((short)dataRow["visible"] == 1)
				{
					counter++;
					if (order > 0)
					{
						order++;
						dataRow["field_order"] = order;
					}
					else
					{
						order = (int)dataRow["field_order"];
					}
				}
			}
			bool onlyone = false;
			if (counter == 1)
			{
				onlyone = true;
			}
			numfield = 0;
			dataRow = sys_reportfield.DataTable.Rows.Find("QUANTITY");
			if (dataRow != null)
			{
				UpdateField("QUANTITY", dataRow,onlyone);
			}
			dataRow = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH");
			if (dataRow != null)
			{
				UpdateField("QUANTITY_WH", dataRow,onlyone);
			}
			dataRow = sys_reportfield.DataTable.Rows.Find("AMOUNT");
			if (dataRow != null)
			{
				UpdateField("AMOUNT", dataRow, onlyone);
			}
			dataRow = sys_reportfield.DataTable.Rows.Find("DISCOUNT_AMOUNT");
			if (dataRow != null)
			{
				UpdateField("DISCOUNT_AMOUNT", dataRow, onlyone);
			}
			dataRow = sys_reportfield.DataTable.Rows.Find("VAT_TAX_AMOUNT");
			if (dataRow != null)
			{
				UpdateField("VAT_TAX_AMOUNT", dataRow, onlyone);
			}
			dataRow = sys_reportfield.DataTable.Rows.Find("TOTAL_AMOUNT");
			if (dataRow != null)
			{
				UpdateField("TOTAL_AMOUNT", dataRow, onlyone);
			}
			sys_reportfield.DataTable.PrimaryKey = null;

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

		private void UpdateField(string fieldname, DataRow row, bool onlyone)
		{
			if (crosstable == null)
				return;
			for (int i = 0; i < crosstable.Rows.Count; i++)
			{
				DataRow initrow = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield]);
				if (initrow != null)
				{
					initrow["visible"] = 0;
				}
			}
			for (int i = 0; i < crosstabledata.Rows.Count; i++)
			{
				DataRow dataRow = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[i][crossidfield]);
				if (dataRow != null)
				{
					if ((short)row["visible"] == 1)
					{
						numfield++;
					}
					if (onlyone)
					{
						dataRow["visible"] = row["visible"];
						dataRow["field_width"] = row["field_width"];
						dataRow["decimal_digit"] = row["decimal_digit"];
						dataRow["is_sum"] = row["is_sum"];
						dataRow["field_group_id"] = row["field_group_id"];
						GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, dataRow["field_id"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        dataRow["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
					}
					else
					{
						dataRow["visible"] = row["visible"];
						dataRow["field_width"] = row["field_width"];
						dataRow["decimal_digit"] = row["decimal_digit"];
						dataRow["is_sum"] = row["is_sum"];
						dataRow["field_group_id"] = Convert.ToString(i + 2);
						GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, dataRow["FIELD_GROUP_ID"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
						GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, dataRow["field_id"], GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, row["FIELD_ID"]));
                        dataRow["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
					}
				}
			}
			sys_reportfield.UpdateData();
		}
	}
}
