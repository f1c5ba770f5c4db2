/*
 * Builds an import report from purchase rows of transaction sub-class NKHAU in the report period,
 * loaded into the template table. The code then adds receipt columns and EXTRA_6 to EXTRA_20
 * columns. It reads warehouse rows of sub-classes NKHO and NKHAU into a separate table. Each
 * purchase row is matched to a warehouse row by VAT_TRAN_NO and ITEM_ID. The match supplies the
 * receipt date, quantity, unit price and document number.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;

using GARRERIA.ReportBase;



namespace GARRERIA.AccReport.Purchase
{
    [Serializable]
    public class Rpt_Import : GARRERIAReport
    {
        public Rpt_Import(string ma_baocao, GARRERIAMain elbezaMain)
            : base(ma_baocao, elbezaMain)
        {
            // CalculateReport reads the DM_PR_DETAIL filter from FilterStringTables itself and
            // appends it to the purchase query only; the warehouse query uses FilterString alone.
            ExcludedFilterStringTables = "DM_PR_DETAIL";
        }

        public override void CalculateReport()
        {
            string sql = string.Empty;
            string fs = string.Empty;

            // fs stays empty unless a non-blank DM_PR_DETAIL filter exists, so the query then
            // keeps only FilterString and the date range.
            if (FilterStringTables.Contains("DM_PR_DETAIL") && FilterStringTables["DM_PR_DETAIL"].ToString().Trim() != string.Empty)
            {
                fs = " and " + FilterStringTables["DM_PR_DETAIL"].ToString().Trim();
            }

            // UNIT_PRICE*0 yields a zero UNIT_PRICE_SALE column of the same type as UNIT_PRICE;
            // both period bounds are inclusive.
            sql = "select purchase_view.*, UNIT_PRICE*0 as UNIT_PRICE_SALE from PURCHASE_VIEW INNER JOIN SYS_TRAN on SYS_TRAN.TRAN_ID = PURCHASE_VIEW.TRAN_ID  where SYS_TRAN.TRAN_SUB_CLASS = 'NKHAU' and " + FilterString + fs + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
            //Them cac cot 
            DataTable dt = DataSet.Tables[Template_Table_Tmp];
            // These columns must exist before the matching loop writes to them; a purchase row
            // without a warehouse match keeps a null receipt date and the defaults below.
            DataColumn dc = new DataColumn("TRAN_RECEIVE_DATE", Type.GetType("System.DateTime"));
            dc.DefaultValue = DBNull.Value;
            dt.Columns.Add(dc);

            dc = new DataColumn("QUANTITY_WH_RECEIVE", Type.GetType("System.Decimal"));
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("UNIT_PRICE_RECEIVE", Type.GetType("System.Decimal"));
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn("TRAN_NO_RECEIVE", Type.GetType("System.String"));
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);
 
            //Lay them danh sach cac cot khac
            for (int i = 6; i <= 20; i++)
            {
                string sfield = "EXTRA_" + i.ToString();

                // An EXTRA column is added only when the purchase view did not already return one
                // of that name.
                if (dt.Columns.IndexOf(sfield) < 0)
                {
                    DataRow sys = sys_reportfield.GetRow(sfield);
                    // A visible field with a formula becomes a computed expression column; visible
                    // is cast to short, so it must be stored as Int16.
                    if ((sys != null) && ((short)sys["visible"] == 1) && (sys["formula"].ToString().Trim() != string.Empty))
                    {
                        try
                        {
                            dc = new DataColumn(sfield, Type.GetType("System.Decimal"), sys["formula"].ToString().Trim());
                            dc.DefaultValue = 0;
                            dt.Columns.Add(dc);
                        }
                        catch (Exception)
                        {
                            // A formula the DataColumn rejects is reported as MSG_WRONG_FORMULA
                            // and that column is left out; the loop continues.
                            GARRERIAMain.ExceptionManager.ProcessException(new GARRERIAException("MSG_WRONG_FORMULA"));
                        }
                    }
                    else
                    {
                        // Hidden, formula-less or undefined fields become plain decimal columns
                        // defaulting to 0.
                        dc = new DataColumn(sfield, Type.GetType("System.Decimal"));
                        dc.DefaultValue = 0;
                        dt.Columns.Add(dc);
                    }
                }
            }
            //Lay danh sach mat hang nhap kho
            sql = "select VAT_TRAN_NO,TRAN_DATE as TRAN_RECEIVE_DATE,ITEM_ID,QUANTITY, UNIT_PRICE, TRAN_NO from WAREHOUSE_VIEW INNER JOIN SYS_TRAN on SYS_TRAN.TRAN_ID = WAREHOUSE_VIEW.TRAN_ID  where SYS_TRAN.TRAN_SUB_CLASS in ('NKHO','NKHAU') and " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            DataTable dt1 = GARRERIAMain.DbMain.LoadDataTable(cmd, "NKHO");

            //Cap nhat 
            foreach (DataRow r in dt.Rows)
            {
                DataView dv = new DataView(dt1, "VAT_TRAN_NO = '" + r["VAT_TRAN_NO"] + "' and ITEM_ID = '" + r["ITEM_ID"] + "'", "", DataViewRowState.CurrentRows);
                // When several warehouse rows share the VAT number and item, only the first row in
                // the view is copied.
                if (dv.Count > 0)
                {
                    r["TRAN_RECEIVE_DATE"] = dv[0]["TRAN_RECEIVE_DATE"];
                    r["QUANTITY_WH_RECEIVE"] = dv[0]["QUANTITY"];
                    r["UNIT_PRICE_RECEIVE"] = dv[0]["UNIT_PRICE"];
                    r["TRAN_NO_RECEIVE"] = dv[0]["TRAN_NO"];
                }
            }
            
        }

    }
}
