/*
 * Builds a quarterly VAT summary: credit lines load as type '01' and debit lines as '03', and each
 * line's AMOUNT_ITEM is copied into a decimal column named after its VAT tax id, one column per
 * row of dm_vat_tax. Totals are then added as '04' for debit inputs, '02' for credit outputs and
 * '05' for tax owed, and all rows are grouped by TRAN_TYPE and DESCRIPTION. Prepare edits the
 * field definitions so the per-tax columns appear between DESCRIPTION and the amount columns.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Classes;




namespace GARRERIA.AccReport.VAT
{
    [Serializable]
    public class Rpt_VATReport :  GARRERIAReport
    {
        public Rpt_VATReport(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        public override void CalculateReport()
        {

            // Both loads append to the same table; the literal TRAN_TYPE is what later tells sales
            // rows ('01', CRD) from purchase rows ('03', DEB).
            string sSQL = "select '01' AS TRAN_TYPE, TRAN_DATE_ORIG, VAT_TAX_ID,AMOUNT_ITEM, AMOUNT from VAT_TRANSACTION_VIEW " +
                        " where " + FilterString + " AND DEBIT_CREDIT='CRD' " +
                        " and tran_date_orig >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date_orig <= " + Functions.ParseDate(ReportPeriod.DayEnd) ;


                        DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
                        GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);


                        sSQL = "select '03' AS TRAN_TYPE, TRAN_DATE_ORIG, VAT_TAX_ID,AMOUNT_ITEM, AMOUNT from VAT_TRANSACTION_VIEW " +
                        " where " + FilterString + " AND DEBIT_CREDIT='DEB' " +
                        " and tran_date_orig >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date_orig <= " + Functions.ParseDate(ReportPeriod.DayEnd);
                        

                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
                        GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);


                       DataTable vat_taxes= GARRERIAMain.TableManager.LoadTableDefinition("dm_vat_tax");

                       string vat_tax_id_list=string.Empty;

                       foreach (DataRow vat_tax in vat_taxes.Rows)
                       {
                           // Each tax id becomes a column name; DefaultValue 0 lets the summing
                           // loops cast every tax column to decimal, including on rows of other
                           // rates.
                           DataColumn col_vat_tax_id = new DataColumn(vat_tax["VAT_TAX_ID"].ToString(), System.Type.GetType("System.Decimal"));
                           col_vat_tax_id.DefaultValue = 0;
                           DataSet.Tables[Template_Table_Tmp].Columns.Add(col_vat_tax_id);
                           vat_tax_id_list += vat_tax["VAT_TAX_ID"].ToString() + ",";
                       }

                       if (vat_tax_id_list != string.Empty)
                       {   
                           // Drops the trailing comma for the group call, e.g. "A,B," becomes
                           // "A,B"; the check skips this when dm_vat_tax has no rows.
                           vat_tax_id_list=vat_tax_id_list.Substring(0,vat_tax_id_list.Length-1);
                       }


                       DataColumn col = new DataColumn("DESCRIPTION", System.Type.GetType("System.String"));
                       col.DefaultValue = string.Empty;
                       DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

                       

                        col = new DataColumn("FONT_BOLD", System.Type.GetType("System.Int16"));
                       col.DefaultValue = 0;
                       DataSet.Tables[Template_Table_Tmp].Columns.Add(col);


                       col = new DataColumn("FONT_UNDERLINE", System.Type.GetType("System.Int16"));
                       col.DefaultValue = 0;
                       DataSet.Tables[Template_Table_Tmp].Columns.Add(col);


                      foreach (DataRow row in  DataSet.Tables[Template_Table_Tmp].Rows)
                      {
                          if (row["VAT_TAX_ID"].ToString() != string.Empty)
                          {
                              // Pivots the line's net amount into its rate's column; a tax id that
                              // is not a dm_vat_tax row has no column, and the lookup throws.
                              row[row["VAT_TAX_ID"].ToString()] = row["AMOUNT_ITEM"];
                          }

                          // The quarter label, prefixed by five spaces, becomes part of the
                          // grouping key, so detail rows group to one line per type and quarter.
                          row["DESCRIPTION"] = "     "+ReportPeriod.GetQuarter((DateTime)row["TRAN_DATE_ORIG"]);

                          row.EndEdit();
                          // Accepting each row leaves the loaded rows without pending edits before
                          // the totals are added.
                          row.AcceptChanges();
                      }



                      // The total rows are built with NewRow but added only after the summing
                      // loop, so they are not counted into themselves.
                      DataRow row_sum_input = DataSet.Tables[Template_Table_Tmp].NewRow();
                      row_sum_input["AMOUNT_ITEM"] = 0;
                      row_sum_input["AMOUNT"] = 0;
                      row_sum_input["FONT_BOLD"] = 1;
                      row_sum_input["FONT_UNDERLINE"] = 1;
                      row_sum_input["TRAN_TYPE"] = "04";
                      row_sum_input["DESCRIPTION"] = "TOTAL INPUTS (Purchases)";




                      DataRow row_sum_output = DataSet.Tables[Template_Table_Tmp].NewRow();
                      row_sum_output["AMOUNT_ITEM"] = 0;
                      row_sum_output["AMOUNT"] = 0;
                      row_sum_output["FONT_BOLD"] = 1;
                      row_sum_output["FONT_UNDERLINE"] = 1;
                      row_sum_output["TRAN_TYPE"] = "02";
                      row_sum_output["DESCRIPTION"] = "TOTAL OUTPUTS (Sales)";




                      // Every row that is not '03' goes into the output total; at this point the
                      // table holds only '01' and '03' rows.
                      foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
                      {
                          if (row["TRAN_TYPE"].ToString() == "03")
                          {
                              row_sum_input["AMOUNT"] = (decimal)row_sum_input["AMOUNT"] + (decimal)row["AMOUNT"];
                              row_sum_input["AMOUNT_ITEM"] = (decimal)row_sum_input["AMOUNT_ITEM"] + (decimal)row["AMOUNT_ITEM"];

                                foreach (DataRow vat_tax in vat_taxes.Rows)
                                {
                                    row_sum_input[vat_tax["VAT_TAX_ID"].ToString()] = (decimal)row_sum_input[vat_tax["VAT_TAX_ID"].ToString()] + (decimal)row[vat_tax["VAT_TAX_ID"].ToString()];
                                }

                          }
                          else
                          {
                              row_sum_output["AMOUNT"] = (decimal)row_sum_output["AMOUNT"] + (decimal)row["AMOUNT"];
                              row_sum_output["AMOUNT_ITEM"] = (decimal)row_sum_output["AMOUNT_ITEM"] + (decimal)row["AMOUNT_ITEM"];

                              foreach (DataRow vat_tax in vat_taxes.Rows)
                              {
                                  row_sum_output[vat_tax["VAT_TAX_ID"].ToString()] = (decimal)row_sum_output[vat_tax["VAT_TAX_ID"].ToString()] + (decimal)row[vat_tax["VAT_TAX_ID"].ToString()];
                              }

                          }

                      }


                      DataSet.Tables[Template_Table_Tmp].Rows.Add(row_sum_input);
                      DataSet.Tables[Template_Table_Tmp].Rows.Add(row_sum_output);


                      DataRow row_total = DataSet.Tables[Template_Table_Tmp].NewRow();
                      row_total["AMOUNT_ITEM"] = 0;
                      row_total["AMOUNT"] = 0;
                      row_total["FONT_BOLD"] = 1;
                      row_total["FONT_UNDERLINE"] = 1;
                      row_total["TRAN_TYPE"] = "05";
                      row_total["DESCRIPTION"] = "Total tax owed";
                      // Tax owed is output minus input on AMOUNT only: outputs of 1,000 and inputs
                      // of 400 give 600, and more input than output gives a negative value.
                      // AMOUNT_ITEM and the tax columns stay 0 on this row.
                      row_total["AMOUNT"] = (decimal)row_sum_output["AMOUNT"] - (decimal)row_sum_input["AMOUNT"];
                      DataSet.Tables[Template_Table_Tmp].Rows.Add(row_total);
                        

                      // Groups the table on TRAN_TYPE and DESCRIPTION, passing AMOUNT, AMOUNT_ITEM
                      // and every tax column in vat_tax_id_list as the value columns; source and
                      // target are the same table.
                      Functions.GroupTableAllowZero(DataSet, Template_Table_Tmp, Template_Table_Tmp, "TRAN_TYPE,DESCRIPTION", "AMOUNT,AMOUNT_ITEM,"+ vat_tax_id_list);

        }

        /// <summary>
        /// Orders the report fields: tax columns start right after DESCRIPTION, each shown as "Net
        /// " plus its VAT_TAX_NAME, followed by AMOUNT_ITEM and then AMOUNT. Example: DESCRIPTION
        /// at order 3 with two matching tax fields gives 4 and 5, AMOUNT_ITEM 6 and AMOUNT 7.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();

            DataRow field = sys_reportfield.DataTable.Rows.Find("DESCRIPTION");
            int field_order = (int)field["field_order"] + 1;

            foreach (DataRow vat_tax in GARRERIAMain.TableManager.LoadTableDefinition("dm_vat_tax").Rows)
            {
                
                field = sys_reportfield.DataTable.Rows.Find(vat_tax["VAT_TAX_ID"].ToString());
                // Tax ids with no report field are skipped and do not use up an order number.
                if (field != null)
                {
                   GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, field["FIELD_ID"], "Net " + vat_tax["VAT_TAX_NAME"]);
                    field["visible"] = 1;
                    field["field_order"] = field_order;
                    field_order += 1;
                }
            }
            field = sys_reportfield.DataTable.Rows.Find("AMOUNT_ITEM");
            field["field_order"] = field_order;
           

            field = sys_reportfield.DataTable.Rows.Find("AMOUNT");
            field["field_order"] = field_order + 1;
        }


     
       
    }
}
