/*
 * Builds a month-by-month debit and credit ledger report and adjusts the report's field layout to
 * match. CalculateReport loads ledger totals per account, contra account, expense and month. When
 * the CROSS_TAB_TABLE_NAME setting is MONTH, it turns the months into column pairs AMOUNT_DEB_MM
 * and AMOUNT_CRD_MM, then groups by account, contra account and expense. It keeps the month list
 * in crosstabledata and crosstable, which Prepare and UpdateField use to show, order and name the
 * per-month fields in sys_reportfield; without that list UpdateField changes nothing.
 */
using System;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;

namespace GARRERIA.AccReport.Cost
{
	public class Rpt_CostByMonth : GARRERIAReport
	{
		public Rpt_CostByMonth(string ma_baocao, GARRERIAMain garreriaMain)
			: base(ma_baocao, garreriaMain)
		{
		}
		/// <summary>
		/// Config value read at the start of CalculateReport; only "MONTH" enables the pivot, and
		/// it is also passed as the lookup name to TableManager.GetRowValue.
		/// </summary>
		private string crosstablename;
		/// <summary>
		/// One row per report month, keyed by a two-digit MONTH_ID; stays null unless the pivot
		/// ran.
		/// </summary>
		private DataTable crosstabledata;
		private DataTable crosstable;
		private string crossidfield;
		private int numfield;

		public override void CalculateReport()
		{
			 
 
			//Lấy tên bảng crosstable
			crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();  
			string sql = String.Empty;
			// Debit lines fill AMOUNT_DEB and set AMOUNT_CRD to zero; the credit query below does
			// the opposite, so both sets share one column layout in Template_Table_Tmp.
			sql = "select ACCOUNT_ID,ACCOUNT_ID_CONTRA,DESCRIPTION,EXPENSE_ID,SUM(AMOUNT) as AMOUNT_DEB,SUM(AMOUNT*0) as AMOUNT_CRD, month(TRAN_DATE)as MONTH" + 
					" from LEDGER " + 					 
					" where DEBIT_CREDIT = 'DEB' AND " + FilterString + " and TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY ACCOUNT_ID,ACCOUNT_ID_CONTRA,EXPENSE_ID, month(TRAN_DATE),DESCRIPTION";
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
			sql = "select ACCOUNT_ID,ACCOUNT_ID_CONTRA,DESCRIPTION,EXPENSE_ID,SUM(AMOUNT*0) as AMOUNT_DEB,SUM(AMOUNT) as AMOUNT_CRD, month(TRAN_DATE)as MONTH" +
					" from LEDGER " +			 
					" where DEBIT_CREDIT = 'CRD' AND " + FilterString + " and TRAN_DATE >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY ACCOUNT_ID,ACCOUNT_ID_CONTRA,EXPENSE_ID, month(TRAN_DATE),DESCRIPTION";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

			if (crosstablename == "MONTH")
			{
				// MONTH_ID pads the month number to two digits, so 3 becomes "03" and matches both
				// the ids in crosstabledata and the AMOUNT_DEB_03 style column names.
				DataColumn tmp = new DataColumn("MONTH_ID", Type.GetType("System.String"));
				tmp.DefaultValue = string.Empty;
				DataSet.Tables[Template_Table_Tmp].Columns.Add(tmp);
				foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
				{
					dr["MONTH_ID"] = dr["MONTH"].ToString().PadLeft(2, '0');
				}
				crosstabledata = new DataTable();
				DataColumn col = new DataColumn("MONTH_ID", Type.GetType("System.String"));
				crosstabledata.Columns.Add(col);
				col = new DataColumn("MONTH_NAME", Type.GetType("System.String"));
				crosstabledata.Columns.Add(col);
				crosstabledata.PrimaryKey = new DataColumn[] { crosstabledata.Columns["MONTH_ID"] };
				// Counts months between start and end as year * 12 + month: a start in November
				// and an end in the following February give 2 + 12 - 11 = 3, so rows 0 to 3 hold
				// 11, 12, 01 and 02. The cap at 11 keeps at most twelve consecutive months, so no
				// MONTH_ID repeats under the primary key.
				int count = ((ReportPeriod.DayEnd.Month + (ReportPeriod.DayEnd.Year * 12)) - (ReportPeriod.DayStart.Month) - (ReportPeriod.DayStart.Year * 12));
				string mValueField = string.Empty;
				for (int row = 0; row <= Math.Min(count, 11); row++)
				{
					DataRow foundRow = crosstabledata.NewRow();
					foundRow["MONTH_ID"] = Convert.ToString(ReportPeriod.DayStart.AddMonths(row).Month).PadLeft(2, '0');
					foundRow["MONTH_NAME"] = GARRERIA.Base.Systems.ReportPeriod.GetMonth(GARRERIAMain, ReportPeriod.DayStart.AddMonths(row).Month) + " - " + ReportPeriod.DayStart.AddMonths(row).Year;
					crosstabledata.Rows.Add(foundRow);

					crosstabledata.AcceptChanges();
				}
				crosstable = crosstabledata.Copy();
				crossidfield = "MONTH_ID";
			 
				foreach (DataRow dr in crosstabledata.Rows)
				{
					 
					// For each month, a debit and a credit column are added and filled on every
					// ledger row: with the row's own totals when its MONTH_ID matches, and with
					// zero otherwise. After grouping, each of these columns therefore holds that
					// month's total only.
					col = new DataColumn("AMOUNT_DEB_" + dr[crossidfield], Type.GetType("System.Decimal"));
					DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
					string mFieldName1 = "";

					mFieldName1 = "AMOUNT_DEB_" + dr[crossidfield].ToString();

					col = new DataColumn("AMOUNT_CRD_" + dr[crossidfield], Type.GetType("System.Decimal"));
					DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
					string mFieldName2 = "";
					mFieldName2 = "AMOUNT_CRD_" + dr[crossidfield].ToString();
					mValueField += mFieldName1 + "," + mFieldName2 + ",";

					foreach (DataRow r in DataSet.Tables[Template_Table_Tmp].Rows)
					{
						if (r["MONTH_ID"].ToString() == dr[crossidfield].ToString())
						{
							r["AMOUNT_DEB_" + dr[crossidfield].ToString()] = r["AMOUNT_DEB"];
							r["AMOUNT_CRD_" + dr[crossidfield].ToString()] = r["AMOUNT_CRD"];
						}
						else
						{
							r["AMOUNT_CRD_" + dr[crossidfield].ToString()] = 0;
							r["AMOUNT_DEB_" + dr[crossidfield].ToString()] = 0;
						}
					}
				}

				// mValueField ends with a comma, so the value list reads like
				// AMOUNT_DEB_11,AMOUNT_CRD_11,...,AMOUNT_CRD,AMOUNT_DEB; DESCRIPTION and MONTH are
				// neither keys nor values here.
				Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ACCOUNT_ID,ACCOUNT_ID_CONTRA,EXPENSE_ID", mValueField + "AMOUNT_CRD,AMOUNT_DEB");
			}
		}
		public override void Prepare()
		{
			base.Prepare();
			 
			// The temporary key on field_id lets Rows.Find look fields up by name; it is removed
			// again at the end of Prepare.
			sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };
			int count = 0;
			int order = 0;			 
			// Counts how many of AMOUNT_DEB and AMOUNT_CRD are visible; when both are, the first
			// keeps its field_order and the second gets that order plus one, e.g. 10 and 11.
			DataRow drField = sys_reportfield.DataTable.Rows.Find("AMOUNT_DEB");
			if (drField != null && Convert.ToInt16(drField["visible"]) == 1)
			{
				count++;
				if (order > 0)
				{
					order++;
					drField["field_order"] = order;
				}
				else
				{
					order = Convert.ToInt32(drField["field_order"]);
				}
			}
			drField = sys_reportfield.DataTable.Rows.Find("AMOUNT_CRD");
			if (drField != null && Convert.ToInt16(drField["visible"]) == 1)
			{
				count++;
				if (order > 0)
				{
					order++;
					drField["field_order"] = order;
				}
				else
				{
					order = Convert.ToInt32(drField["field_order"]);
				}
			}
			// With exactly one visible base field, UpdateField shows the month columns ungrouped,
			// with month names as their headers.
			bool onlyone = false;
			if (count == 1)
			{
				onlyone = true;
			}

			drField = sys_reportfield.DataTable.Rows.Find("AMOUNT_DEB");
			if (drField != null)
			{
				UpdateField("AMOUNT_DEB", drField, onlyone);
			}
			drField = sys_reportfield.DataTable.Rows.Find("AMOUNT_CRD");
			if (drField != null)
			{
				UpdateField("AMOUNT_CRD", drField, onlyone);
			}
			 
			sys_reportfield.DataTable.PrimaryKey = null;
		}
		/// <summary>
		/// Update thuộc tính các field trên bảng crosstable từ Sys_Reportfield
		/// </summary>
		/// <param name="fieldname">tên trường trên màn hình</param>
		/// <param name="row">Row cần cập nhật thuộc tính</param>
		/// <param name="onlyone">Chỉ có liệt kê 1 lần hay không. Nếu true thì chỉ có 1 cột thì không đưa vào group</param>
		private void UpdateField(string fieldname, DataRow row, bool onlyone)
		{
			// crosstable is set only by the pivot in CalculateReport; without it there are no
			// month fields to update.
			if (crosstable == null)
				return;
			// Hides every month field of this base field first; the next loop shows each one again
			// with the base field's own visibility.
			for (int i = 0; i < crosstable.Rows.Count; i++)
			{
				DataRow fieldrow = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield]);
				if (fieldrow != null)
				{
					fieldrow["visible"] = 0;
				}
			}
			for (int j = 0; j < crosstabledata.Rows.Count; j++)
			{

				DataRow fieldrow = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[j][crossidfield]);
				if (fieldrow != null)
				{
					if (Convert.ToInt16(row["visible"]) == 1)
					{
						numfield++;
					}
					if (onlyone)
					{
						fieldrow["visible"] = row["visible"];
						fieldrow["field_width"] = row["field_width"];
						fieldrow["decimal_digit"] = row["decimal_digit"];
						fieldrow["is_sum"] = row["is_sum"];
						fieldrow["field_group_id"] = "";
						GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID,
							fieldrow["field_id"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[j][crossidfield].ToString()));
						// Each month sits six positions after the previous one, offset from the
						// base order: with base order 10, month 0 gets 22 and month 1 gets 28,
						// while the credit field with base order 11 gets 23 and 29.
						fieldrow["field_order"] = Convert.ToInt32(row["field_order"]) + ((j + 1) * 6) + 6;
					}
					else
					{

						fieldrow["visible"] = row["visible"];
						fieldrow["field_width"] = row["field_width"];
						fieldrow["decimal_digit"] = row["decimal_digit"];
						fieldrow["is_sum"] = row["is_sum"];
						// Grouped mode puts the debit and credit of month j under field group j +
						// 2, titled with the month, while each column keeps the base field's
						// display name.
						fieldrow["field_group_id"] = Convert.ToString(j + 2);
						GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID,
						   fieldrow["FIELD_GROUP_ID"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[j][crossidfield].ToString()));

						//Tên cột hiển thị
						GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID,
							fieldrow["field_id"], GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, row["FIELD_ID"]));

						fieldrow["field_order"] = Convert.ToInt32(row["field_order"]) + ((j + 1) * 6) + 6;

					}
				}
			}
			// Saves the changed sys_reportfield rows.
			sys_reportfield.UpdateData();
		}

	}

}
