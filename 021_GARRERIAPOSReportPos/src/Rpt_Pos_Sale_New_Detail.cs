/*
 * Lists the item lines of the earliest sale of each PR_DETAIL_ID whose earliest sale in
 * POS_SALE_VIEW falls within the report period, together with PR_DET contact, address and street
 * details. CalculateReport runs one SQL query into a scratch table. It then copies the rows into a
 * new Template_Table_Tmp table keyed by PR_DETAIL_ID and ITEM_ID, keeping one row per pair and
 * marking one row per PR_DETAIL_ID so the ids can be counted.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;

namespace GARRERIA.POSReport.Pos
{
	public class Rpt_Pos_Sale_New_Detail : GARRERIAReport
	{
		public Rpt_Pos_Sale_New_Detail(string ma_baocao, GARRERIAMain garreriaMain)
			: base(ma_baocao, garreriaMain)
		{
		}

		public override void CalculateReport()
		{
            // Prefixes FilterString column names with the table or alias they belong to in the
            // joined query, so each filter column points at one table. COMMUNES_ID is mapped onto
            // PR_DET.COMMUNE_ID.
            string filtertext = FilterString.Replace("ORGANIZATION_ID", "POS_SALE_VIEW.ORGANIZATION_ID");
            filtertext = filtertext.Replace("PR_DETAIL_CLASS_ID", "POS_SALE_VIEW.PR_DETAIL_CLASS_ID");
            filtertext = filtertext.Replace("PROVINCE_ID", "PR_DET.PROVINCE_ID");
            filtertext = filtertext.Replace("DISTRICT_ID", "PR_DET.DISTRICT_ID");
            filtertext = filtertext.Replace("COMMUNES_ID", "PR_DET.COMMUNE_ID");
            filtertext = filtertext.Replace("STREET_ID", "PR_DET.STREET_ID");
            filtertext = filtertext.Replace("ITEM_CLASS_ID", "PR_DET.ITEM_CLASS_ID");
            filtertext = filtertext.Replace("PR_DETAIL_ID", "PR_DET.PR_DETAIL_ID");
			// tbl_min takes each PR_DETAIL_ID's earliest tran_date over all of POS_SALE_VIEW
			// before any filter. The period and item conditions below therefore apply only to the
			// lines of that first date, and an id whose first sale fails them is left out even if
			// later sales would pass.
			string sqlstr = "select POS_SALE_VIEW.PR_DETAIL_ID," +
                            "POS_SALE_VIEW.ORGANIZATION_ID," +
                            "TRAN_DATE,POS_SALE_VIEW.REC_PR_DETAIL_ID,POS_SALE_VIEW.PR_DETAIL_CLASS_ID,ITEM_ID,ITEM_NAME,DESCRIPTION," +
                            "QUANTITY," +
                            "QUANTITY_WH," +
                            "CONVERSION_RATE," +
                            "POS_SALE_VIEW.ADDRESS," +
                            " DM_PR_DETAIL_CLASS.PR_DETAIL_CLASS_NAME," +
                            "PR_DET.PR_DETAIL_NAME," +
                            "PR_DET.MOBILE_PHONE," +
                            "PR_DET.PHONE," +
                            "PR_DET.PROVINCE_ID," +
                            "PR_DET.DISTRICT_ID," +
                            "PR_DET.COMMUNE_ID," +
                            "PR_DET.HAMLET_ID," +
                            "PR_DET.STREET_ID," +
                            "DM_STREETS.STREET_NAME " +
                            "from(select PR_DETAIL_ID, MIN(tran_date) tran_date_min from POS_SALE_VIEW group by PR_DETAIL_ID) tbl_min LEFT JOIN POS_SALE_VIEW " +
                            "on tbl_min.PR_DETAIL_ID = POS_SALE_VIEW.PR_DETAIL_ID AND tbl_min.tran_date_min = POS_SALE_VIEW.TRAN_DATE " +
                            "LEFT JOIN DM_PR_DETAIL PR_DET ON POS_SALE_VIEW.PR_DETAIL_ID = PR_DET.PR_DETAIL_ID " +
                            "LEFT JOIN DM_PR_DETAIL_CLASS ON POS_SALE_VIEW.PR_DETAIL_CLASS_ID = DM_PR_DETAIL_CLASS.PR_DETAIL_CLASS_ID " +
                            "LEFT JOIN DM_UNIT_CONVERSION ON POS_SALE_VIEW.UNIT_ID = DM_UNIT_CONVERSION.MAIN_UNIT_ID and EXTRA_UNIT_ID = 'KG' " +
                            "LEFT JOIN DM_STREETS ON PR_DET.STREET_ID = DM_STREETS.STREET_ID " +
                            "where " + filtertext +
                            " AND tran_date_min >= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayStart) +
							" and tran_date_min <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ReportPeriod.DayEnd) +
                            " and POS_SALE_VIEW.ITEM_CLASS_ID = '01' AND OP_TYPE = 'X'  AND CONVERSION_RATE IS NOT NULL" +
                            " AND QUANTITY_WH > 0 ORDER BY TRAN_DATE";
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
            // Loaded under its own name so the DataSet gets a separate, keyed result table below.
            DataTable saleTable = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "TMP_POS_SALE_VIEW");
            // Clone copies the columns only, giving an empty table of the same shape.
            DataTable dataTableTemplate = saleTable.Clone();
            dataTableTemplate.TableName = Template_Table_Tmp;
            dataTableTemplate.Clear();
            DataColumn countColumn = new DataColumn("COUNT_PR_DETAIL", System.Type.GetType("System.Int32"));
            countColumn.DefaultValue = 0;
            dataTableTemplate.Columns.Add(countColumn);
            // Keys on (PR_DETAIL_ID, ITEM_ID). Because rows arrive ordered by TRAN_DATE, the first
            // line of each pair is kept and later lines for the same pair are dropped, not added
            // together.
            dataTableTemplate.PrimaryKey = new DataColumn[] { dataTableTemplate.Columns["PR_DETAIL_ID"], dataTableTemplate.Columns["ITEM_ID"] }; 
            DataSet.Tables.Add(dataTableTemplate);

            DataRow rowNew=null;
            // Remembers which PR_DETAIL_ID values already have a counted row.
            Hashtable hash = new Hashtable();
            foreach (DataRow saleRow in saleTable.Rows)
            {
                rowNew = null;
                if (dataTableTemplate.Rows.Find(new object[] { saleRow["PR_DETAIL_ID"].ToString(), saleRow["ITEM_ID"].ToString() }) == null)
                {
                    rowNew = dataTableTemplate.NewRow();
                    foreach (DataColumn col in saleTable.Columns)
                    {
                        rowNew[col.ColumnName] = saleRow[col.ColumnName];
                    }
                    // COUNT_PR_DETAIL is 1 on the first kept row of each PR_DETAIL_ID and stays 0
                    // on its others, so a sum counts distinct ids. For example, one id with two
                    // items gives 1 and 0.
                    if (!hash.ContainsKey(saleRow["PR_DETAIL_ID"]))
                    {
                        hash.Add(saleRow["PR_DETAIL_ID"], saleRow["PR_DETAIL_ID"]);
                        rowNew["COUNT_PR_DETAIL"] = 1;
                    }
                    rowNew.EndEdit();
                    dataTableTemplate.Rows.Add(rowNew);
                }
            }
            // Marks all added rows as unchanged before the report reads them.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
		}
	}
}
