/*
 * Builds an SBO fulfilment report. For each SBO, detail, item and unit it shows the amount still
 * open at period start, the amount sold within the period, and the remainder. Three queries append
 * rows to Template_Table_Tmp in order: SBO quantities and amounts up to period end as positive
 * opening values, earlier linked sales as negative opening values, and in-period linked sales as
 * implementation values. After GroupTable combines the rows, computed DataColumns take each REMAIN
 * figure as opening minus implementation.
 */
namespace GARRERIA.AccReport.Sale
{
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;
    using GARRERIA.Base.Utilities;
    using GARRERIA.Base.Systems;
    using GARRERIA.ReportBase;

    [Serializable]
    public class Rpt_SBOSALEImplementation : GARRERIAReport
    {
        /// <summary>
        /// Forwards the report code and the main application object to the base report, and adds
        /// nothing else.
        /// </summary>
        public Rpt_SBOSALEImplementation(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain)
        {
        }

        /// <summary>
        /// Order matters: all three loads must complete before GroupTable, and the REMAIN columns
        /// are added only after grouping so their expressions read the grouped totals. Example: an
        /// SBO line for 10 units, 3 sold before the period and 4 sold during it gives
        /// QUANTITY_BEGINNING 10 - 3 = 7, QUANTITY_IMPLE 4, and QUANTITY_REMAIN 7 - 4 = 3.
        /// </summary>
        public override void CalculateReport()
        {
            // Reads SBO lines dated up to period end with no lower date bound, so SBOs from
            // earlier periods still count. Each measure is copied into its _BEGINNING column, and
            // the _IMPLE columns are zeroed through 0* so they are numeric. TRAN_NO is aliased to
            // SBO_TRAN_NO so these rows share the grouping key with the sales rows.
            string commandText = "select TRAN_ID as SBO_TRAN_ID,TRAN_NO as SBO_TRAN_NO,PR_DETAIL_ID,PR_DETAIL_NAME,ITEM_ID,ITEM_NAME,UNIT_ID,QUANTITY,QUANTITY_WH,QUANTITY_EXTRA,AMOUNT_ORIG,AMOUNT,AMOUNT_EXTRA,VAT_TAX_AMOUNT_ORIG,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_EXTRA,TOTAL_AMOUNT_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_EXTRA, QUANTITY as QUANTITY_BEGINNING,QUANTITY_WH as QUANTITY_WH_BEGINNING,QUANTITY_EXTRA as QUANTITY_EXTRA_BEGINNING,AMOUNT_ORIG as AMOUNT_ORIG_BEGINNING,AMOUNT as AMOUNT_BEGINNING,AMOUNT_EXTRA as AMOUNT_EXTRA_BEGINNING,VAT_TAX_AMOUNT_ORIG as VAT_TAX_AMOUNT_ORIG_BEGINNING,VAT_TAX_AMOUNT as VAT_TAX_AMOUNT_BEGINNING,VAT_TAX_AMOUNT_EXTRA as VAT_TAX_AMOUNT_EXTRA_BEGINNING,TOTAL_AMOUNT_ORIG as TOTAL_AMOUNT_ORIG_BEGINNING,TOTAL_AMOUNT as TOTAL_AMOUNT_BEGINNING,TOTAL_AMOUNT_EXTRA as TOTAL_AMOUNT_EXTRA_BEGINNING, 0*QUANTITY as QUANTITY_IMPLE,0*QUANTITY_WH as QUANTITY_WH_IMPLE,0*QUANTITY_EXTRA as QUANTITY_EXTRA_IMPLE,0*AMOUNT_ORIG as AMOUNT_ORIG_IMPLE,0*AMOUNT as AMOUNT_IMPLE,0*AMOUNT_EXTRA as AMOUNT_EXTRA_IMPLE,0*VAT_TAX_AMOUNT_ORIG as VAT_TAX_AMOUNT_ORIG_IMPLE,0*VAT_TAX_AMOUNT as VAT_TAX_AMOUNT_IMPLE,0*VAT_TAX_AMOUNT_EXTRA as VAT_TAX_AMOUNT_EXTRA_IMPLE,0*TOTAL_AMOUNT_ORIG as TOTAL_AMOUNT_ORIG_IMPLE,0*TOTAL_AMOUNT as TOTAL_AMOUNT_IMPLE,0*TOTAL_AMOUNT_EXTRA as TOTAL_AMOUNT_EXTRA_IMPLE " +
                            "from SBO_VIEW where " + FilterString + 
                            " and TRAN_DATE <= " + Functions.ParseDate(base.ReportPeriod.DayEnd);
            var sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, Template_Table_Tmp);
            // Subtracts sales made before the period from the opening figures by negating them
            // into the _BEGINNING columns. The date test is strict (< DayStart) so it cannot
            // overlap the in-period query. SBO_TRAN_NO <> '' keeps only sales linked to an SBO.
            string beginningCommandText = "select SBO_TRAN_ID,SBO_TRAN_NO,PR_DETAIL_ID," +
                " PR_DETAIL_NAME,ITEM_ID,ITEM_NAME,UNIT_ID,0*QUANTITY,0*QUANTITY_WH,0*QUANTITY_EXTRA,0*AMOUNT_ORIG" +
                ",0*AMOUNT,0*AMOUNT_EXTRA,0*VAT_TAX_AMOUNT_ORIG,0*VAT_TAX_AMOUNT,0*VAT_TAX_AMOUNT_EXTRA,0*TOTAL_AMOUNT_ORIG,0*TOTAL_AMOUNT,0*TOTAL_AMOUNT_EXTRA" +
                ", (-1)*QUANTITY as QUANTITY_BEGINNING,(-1)*QUANTITY_WH as QUANTITY_WH_BEGINNING,(-1)*QUANTITY_EXTRA as QUANTITY_EXTRA_BEGINNING" +
                ",(-1)*AMOUNT_ORIG as AMOUNT_ORIG_BEGINNING,(-1)*AMOUNT as AMOUNT_BEGINNING,(-1)*AMOUNT_EXTRA as AMOUNT_EXTRA_BEGINNING" +
                ",(-1)*VAT_TAX_AMOUNT_ORIG as VAT_TAX_AMOUNT_ORIG_BEGINNING,(-1)*VAT_TAX_AMOUNT as VAT_TAX_AMOUNT_BEGINNING,(-1)*VAT_TAX_AMOUNT_EXTRA as VAT_TAX_AMOUNT_EXTRA_BEGINNING" +
                ",(-1)*TOTAL_AMOUNT_ORIG as TOTAL_AMOUNT_ORIG_BEGINNING,(-1)*TOTAL_AMOUNT as TOTAL_AMOUNT_BEGINNING,(-1)*TOTAL_AMOUNT_EXTRA as TOTAL_AMOUNT_EXTRA_BEGINNING" +
                ", 0*QUANTITY as QUANTITY_IMPLE,0*QUANTITY_WH as QUANTITY_WH_IMPLE,0*QUANTITY_EXTRA as QUANTITY_EXTRA_IMPLE,0*AMOUNT_ORIG as AMOUNT_ORIG_IMPLE,0*AMOUNT as AMOUNT_IMPLE,0*AMOUNT_EXTRA as AMOUNT_EXTRA_IMPLE,0*VAT_TAX_AMOUNT_ORIG as VAT_TAX_AMOUNT_ORIG_IMPLE,0*VAT_TAX_AMOUNT as VAT_TAX_AMOUNT_IMPLE,0*VAT_TAX_AMOUNT_EXTRA as VAT_TAX_AMOUNT_EXTRA_IMPLE,0*TOTAL_AMOUNT_ORIG as TOTAL_AMOUNT_ORIG_IMPLE,0*TOTAL_AMOUNT as TOTAL_AMOUNT_IMPLE,0*TOTAL_AMOUNT_EXTRA as TOTAL_AMOUNT_EXTRA_IMPLE " +
                "from SALE_VIEW where SBO_TRAN_NO <> '' AND " + FilterString + 
                " and TRAN_DATE < " + Functions.ParseDate(base.ReportPeriod.DayStart);
            sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(beginningCommandText);
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, Template_Table_Tmp);
            // Moves linked sales dated from DayStart to DayEnd inclusive into the _IMPLE columns,
            // with zeros in the opening columns. Because this range begins exactly where the
            // previous query stops, each sale is counted in only one of the two queries.
            string implementationCommandText = "select SBO_TRAN_ID,SBO_TRAN_NO,PR_DETAIL_ID, PR_DETAIL_NAME, " +
                "ITEM_ID,ITEM_NAME,UNIT_ID,0*QUANTITY,0*QUANTITY_WH,0*QUANTITY_EXTRA,0*AMOUNT_ORIG,0*AMOUNT,0*AMOUNT_EXTRA," +
                "0*VAT_TAX_AMOUNT_ORIG,0*VAT_TAX_AMOUNT,0*VAT_TAX_AMOUNT_EXTRA,0*TOTAL_AMOUNT_ORIG,0*TOTAL_AMOUNT,0*TOTAL_AMOUNT_EXTRA, " +
                "0*QUANTITY as QUANTITY_BEGINNING,0*QUANTITY_WH as QUANTITY_WH_BEGINNING,0*QUANTITY_EXTRA as QUANTITY_EXTRA_BEGINNING,0*AMOUNT_ORIG as AMOUNT_ORIG_BEGINNING,0*AMOUNT as AMOUNT_BEGINNING,0*AMOUNT_EXTRA as AMOUNT_EXTRA_BEGINNING" +
                ",0*VAT_TAX_AMOUNT_ORIG as VAT_TAX_AMOUNT_ORIG_BEGINNING,0*VAT_TAX_AMOUNT as VAT_TAX_AMOUNT_BEGINNING,0*VAT_TAX_AMOUNT_EXTRA as VAT_TAX_AMOUNT_EXTRA_BEGINNING" +
                ",0*TOTAL_AMOUNT_ORIG as TOTAL_AMOUNT_ORIG_BEGINNING,0*TOTAL_AMOUNT as TOTAL_AMOUNT_BEGINNING,0*TOTAL_AMOUNT_EXTRA as TOTAL_AMOUNT_EXTRA_BEGINNING, " +
                "QUANTITY as QUANTITY_IMPLE,QUANTITY_WH as QUANTITY_WH_IMPLE,QUANTITY_EXTRA as QUANTITY_EXTRA_IMPLE,AMOUNT_ORIG as AMOUNT_ORIG_IMPLE" +
                ",AMOUNT as AMOUNT_IMPLE,AMOUNT_EXTRA as AMOUNT_EXTRA_IMPLE,VAT_TAX_AMOUNT_ORIG as VAT_TAX_AMOUNT_ORIG_IMPLE,VAT_TAX_AMOUNT as VAT_TAX_AMOUNT_IMPLE" +
                ",VAT_TAX_AMOUNT_EXTRA as VAT_TAX_AMOUNT_EXTRA_IMPLE" +
                ",TOTAL_AMOUNT_ORIG as TOTAL_AMOUNT_ORIG_IMPLE,TOTAL_AMOUNT as TOTAL_AMOUNT_IMPLE,TOTAL_AMOUNT_EXTRA as TOTAL_AMOUNT_EXTRA_IMPLE " +
                "from SALE_VIEW where SBO_TRAN_NO <> '' AND TRAN_DATE >= " + Functions.ParseDate(base.ReportPeriod.DayStart) + 
                " and " + FilterString + " and TRAN_DATE <= " + Functions.ParseDate(base.ReportPeriod.DayEnd);
            sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(implementationCommandText);
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, Template_Table_Tmp);
            // The key is SBO_TRAN_NO, PR_DETAIL_ID, ITEM_ID and UNIT_ID. A sale recorded in a
            // different unit from its SBO line gets a separate key and does not offset that line.
            GARRERIA.Base.Utilities.Functions.GroupTable(base.DataSet, Template_Table_Tmp, Template_Table_Tmp, "SBO_TRAN_NO,PR_DETAIL_ID,ITEM_ID,UNIT_ID", "QUANTITY,QUANTITY_WH,QUANTITY_EXTRA,AMOUNT_ORIG,AMOUNT,AMOUNT_EXTRA,VAT_TAX_AMOUNT_ORIG" +
                ",VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_EXTRA,TOTAL_AMOUNT_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_EXTRA" +
                ",QUANTITY_BEGINNING,QUANTITY_WH_BEGINNING,QUANTITY_EXTRA_BEGINNING,AMOUNT_ORIG_BEGINNING,AMOUNT_BEGINNING,AMOUNT_EXTRA_BEGINNING" +
                ",VAT_TAX_AMOUNT_ORIG_BEGINNING,VAT_TAX_AMOUNT_BEGINNING,VAT_TAX_AMOUNT_EXTRA_BEGINNING,TOTAL_AMOUNT_ORIG_BEGINNING,TOTAL_AMOUNT_BEGINNING,TOTAL_AMOUNT_EXTRA_BEGINNING" +
                ", QUANTITY_IMPLE,QUANTITY_WH_IMPLE,QUANTITY_EXTRA_IMPLE,AMOUNT_ORIG_IMPLE,AMOUNT_IMPLE,AMOUNT_EXTRA_IMPLE,VAT_TAX_AMOUNT_ORIG_IMPLE,VAT_TAX_AMOUNT_IMPLE" +
                ",VAT_TAX_AMOUNT_EXTRA_IMPLE,TOTAL_AMOUNT_ORIG_IMPLE,TOTAL_AMOUNT_IMPLE,TOTAL_AMOUNT_EXTRA_IMPLE ");
            // Each REMAIN column is a read-only expression column of type System.Decimal. It is
            // recomputed from its _BEGINNING and _IMPLE pair whenever those values change.
            DataColumn column = new DataColumn("QUANTITY_REMAIN", Type.GetType("System.Decimal"), "QUANTITY_BEGINNING - QUANTITY_IMPLE");
            base.DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("QUANTITY_WH_REMAIN", Type.GetType("System.Decimal"), "QUANTITY_WH_BEGINNING - QUANTITY_WH_IMPLE");
            base.DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("QUANTITY_EXTRA_REMAIN", Type.GetType("System.Decimal"), "QUANTITY_EXTRA_BEGINNING - QUANTITY_EXTRA_IMPLE");
            base.DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("AMOUNT_REMAIN", Type.GetType("System.Decimal"), "AMOUNT_BEGINNING - AMOUNT_IMPLE");
            base.DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("AMOUNT_ORIG_REMAIN", Type.GetType("System.Decimal"), "AMOUNT_ORIG_BEGINNING - AMOUNT_ORIG_IMPLE");
            base.DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("AMOUNT_EXTRA_REMAIN", Type.GetType("System.Decimal"), "AMOUNT_EXTRA_BEGINNING - AMOUNT_EXTRA_IMPLE");
            base.DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("VAT_TAX_AMOUNT_REMAIN", Type.GetType("System.Decimal"), "VAT_TAX_AMOUNT_BEGINNING - VAT_TAX_AMOUNT_IMPLE");
            base.DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("VAT_TAX_AMOUNT_ORIG_REMAIN", Type.GetType("System.Decimal"), "VAT_TAX_AMOUNT_ORIG_BEGINNING - VAT_TAX_AMOUNT_ORIG_IMPLE");
            base.DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("VAT_TAX_AMOUNT_EXTRA_REMAIN", Type.GetType("System.Decimal"), "VAT_TAX_AMOUNT_EXTRA_BEGINNING - VAT_TAX_AMOUNT_EXTRA_IMPLE");
            base.DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("TOTAL_AMOUNT_ORIG_REMAIN", Type.GetType("System.Decimal"), "TOTAL_AMOUNT_ORIG_BEGINNING - TOTAL_AMOUNT_ORIG_IMPLE");
            base.DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("TOTAL_AMOUNT_REMAIN", Type.GetType("System.Decimal"), "TOTAL_AMOUNT_BEGINNING - TOTAL_AMOUNT_IMPLE");
            base.DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            // Twelve REMAIN columns are added, one for each measure. A new measure needs matching
            // _BEGINNING and _IMPLE columns in all three queries, in the GroupTable list, and its
            // own REMAIN column here.
            column = new DataColumn("TOTAL_AMOUNT_EXTRA_REMAIN", Type.GetType("System.Decimal"), "TOTAL_AMOUNT_EXTRA_BEGINNING - TOTAL_AMOUNT_EXTRA_IMPLE");
            base.DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
        }
    }
}
