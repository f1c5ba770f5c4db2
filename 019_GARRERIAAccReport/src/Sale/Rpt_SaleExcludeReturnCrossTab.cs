/*
 * Sale cross-tab report base that runs the default report calculation, then regroups the temporary
 * table by organization and item.
 */
using System;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccReport.Sale
{
    [Serializable]

    public class Rpt_SaleExcludeReturnCrossTab : GARRERIA.AccReport.AccReportDefault
    {
        public Rpt_SaleExcludeReturnCrossTab(string ma_baocao, GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
            :
            base(ma_baocao, garreriaMain)
        {

        }

        public override void CalculateReport()
        {
            base.CalculateReport();

            // Groups on ORGANIZATION_ID and ITEM_ID; this value-column list leaves out the _EXTRA
            // columns that Rpt_SaleCrossTabPrice adds.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ORGANIZATION_ID, ITEM_ID", "QUANTITY,QUANTITY_WH,AMOUNT,AMOUNT_ORIG, DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG, VAT_TAX_AMOUNT,  VAT_TAX_AMOUNT_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,COG_AMOUNT");

        }

    }
}
