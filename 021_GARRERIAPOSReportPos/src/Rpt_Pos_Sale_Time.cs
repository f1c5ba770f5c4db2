/*
 * Lists PR_DETAIL records from DM_PR_DETAIL whose last sale date in POS_SALE_VIEW lies outside the
 * report period, or that have no matching last-sale line. Each carries its organization, active
 * employee and the items of that last sale. The SQL returns one row per item line, and
 * CalculateReport folds these into one row per PR_DETAIL_ID in Template_Table_Tmp. The item
 * descriptions and quantities are joined into MAT_HANG_SO_LUONG_TEXT.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;

namespace GARRERIA.POSReport.Pos
{
	public class Rpt_Pos_Sale_Time : GARRERIAReport
	{
		public Rpt_Pos_Sale_Time(string ma_baocao, GARRERIAMain garreriaMain)
			: base(ma_baocao, garreriaMain)
		{
		}

		public override void CalculateReport()
		{
            // Prefixes FilterString column names with DM_PR_DETAIL or DM_ORGANIZATION so each
            // filter column points at one joined table. COMMUNES_ID becomes COMMUNE_ID.
            string filtertext = FilterString.Replace("ORGANIZATION_ID", "DM_ORGANIZATION.ORGANIZATION_ID");
            filtertext = filtertext.Replace("PR_DETAIL_CLASS_ID", "DM_PR_DETAIL.PR_DETAIL_CLASS_ID");
            filtertext = filtertext.Replace("PROVINCE_ID", "DM_PR_DETAIL.PROVINCE_ID");
            filtertext = filtertext.Replace("DISTRICT_ID", "DM_PR_DETAIL.DISTRICT_ID");
            filtertext = filtertext.Replace("COMMUNES_ID", "DM_PR_DETAIL.COMMUNE_ID");
            filtertext = filtertext.Replace("STREET_ID", "DM_PR_DETAIL.STREET_ID");
            filtertext = filtertext.Replace("ITEM_CLASS_ID", "DM_PR_DETAIL.ITEM_CLASS_ID");
            filtertext = filtertext.Replace("PR_DETAIL_ID", "DM_PR_DETAIL.PR_DETAIL_ID");
			// TBL holds the lines of each id's latest sale date that pass the ITEM_CLASS_ID,
			// OP_TYPE and QUANTITY_WH conditions. When none pass, the left join leaves TRAN_DATE
			// null and the null test keeps the id. PR_DETAIL_ID_FILTER turns a missing id into an
			// empty string, and MAT_HANG_SO_LUONG_TEXT starts empty for the loop to fill. The
			// organization is the one whose ID equals the first six characters of PR_DETAIL_ID.
			string sqlstr = "select (CASE WHEN TBL.PR_DETAIL_ID_VIEW IS NULL THEN '' ELSE TBL.PR_DETAIL_ID_VIEW END) AS PR_DETAIL_ID_FILTER,'' MAT_HANG_SO_LUONG_TEXT,TBL.*,"+
                            "DM_ORGANIZATION.ORGANIZATION_ID,DM_ORGANIZATION.ORGANIZATION_NAME,HR_EMPLOYEE_INFO.EMPLOYEE_NAME,DM_PR_DETAIL.* from DM_PR_DETAIL" +
                            "  left join (SELECT tbl1.PR_DETAIL_ID PR_DETAIL_ID_VIEW,tbl1.TRAN_DATE,POS_SALE_VIEW.ITEM_ID,POS_SALE_VIEW.DESCRIPTION,POS_SALE_VIEW.QUANTITY FROM "+
                            "(select PR_DETAIL_ID,MAX(TRAN_DATE) TRAN_DATE from POS_SALE_VIEW group by PR_DETAIL_ID) tbl1 "+
                            " LEFT JOIN POS_SALE_VIEW ON tbl1.PR_DETAIL_ID = POS_SALE_VIEW.PR_DETAIL_ID AND tbl1.TRAN_DATE = POS_SALE_VIEW.TRAN_DATE " +
                            " where POS_SALE_VIEW.ITEM_CLASS_ID = '01' AND OP_TYPE = 'X' AND QUANTITY_WH > 0 " +
                            " )TBL " +
                            " ON TBL.PR_DETAIL_ID_VIEW = DM_PR_DETAIL.PR_DETAIL_ID" +
                            " LEFT JOIN DM_ORGANIZATION ON DM_ORGANIZATION.ORGANIZATION_ID = LEFT(DM_PR_DETAIL.PR_DETAIL_ID,6) "+
                            "LEFT JOIN HR_EMPLOYEE_INFO ON DM_PR_DETAIL.EMPLOYEE_ID = HR_EMPLOYEE_INFO.EMPLOYEE_ID AND HR_EMPLOYEE_INFO.ACTIVE = 1" +
                            " where (tbl.TRAN_DATE < " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart) + " or tbl.TRAN_DATE > " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayEnd) +
                            " or tbl.TRAN_DATE  is null) and " + filtertext + " ORDER BY DM_PR_DETAIL.PR_DETAIL_ID";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
            DataTable saleTable = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "TMP_POS_SALE_VIEW");
            DataTable dataTableTemplate = saleTable.Clone();
            dataTableTemplate.TableName = Template_Table_Tmp;
            dataTableTemplate.Clear();
            // Keyed on PR_DETAIL_ID so the several item lines of one id collapse into a single
            // row.
            dataTableTemplate.PrimaryKey = new DataColumn[] { dataTableTemplate.Columns["PR_DETAIL_ID"] };
            DataSet.Tables.Add(dataTableTemplate);

            DataRow rowFind = null;
            DataRow rowNew = null;
            int quantity = 0;
            foreach (DataRow saleRow in saleTable.Rows)
            {
                quantity = 0;
                // A null or non-numeric QUANTITY leaves quantity at 0, which keeps that line out
                // of the item text.
                try
                {  
                    quantity = Convert.ToInt32(saleRow["QUANTITY"]);
                }
                catch { }
                rowFind = dataTableTemplate.Rows.Find(saleRow["PR_DETAIL_ID"].ToString());
                if (rowFind != null)
                {
                    if (quantity > 0)
                    {
                        // Later lines are appended after "; ": item A with 2 followed by item B
                        // with 5 gives "A - 2; B - 5".
                        if (rowFind["MAT_HANG_SO_LUONG_TEXT"].ToString() == string.Empty) rowFind["MAT_HANG_SO_LUONG_TEXT"] = saleRow["DESCRIPTION"].ToString().Trim() + " - " + quantity.ToString();
                        else rowFind["MAT_HANG_SO_LUONG_TEXT"] = rowFind["MAT_HANG_SO_LUONG_TEXT"] + "; " + saleRow["DESCRIPTION"].ToString().Trim() + " - " + quantity.ToString();
                        rowFind.EndEdit();
                    }
                    continue;
                }
                else
                {
                    // The first line for an id copies every column, so that id's other values come
                    // from this line.
                    rowNew = dataTableTemplate.NewRow();
                    foreach (DataColumn col in saleTable.Columns)
                    {
                        rowNew[col.ColumnName] = saleRow[col.ColumnName];
                    }
                    if (quantity > 0)
                    {
                        rowNew["MAT_HANG_SO_LUONG_TEXT"] = saleRow["DESCRIPTION"].ToString().Trim() + " - " + quantity.ToString();
                    }
                    rowNew.EndEdit();
                    dataTableTemplate.Rows.Add(rowNew);
                }
            }
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
		}
	}
}
