/*
 * Declares a serializable partial report class whose only shown behavior is handing its
 * constructor arguments to the GARRERIAReport base.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using GARRERIA.Tools;

namespace GARRERIA.AccReport.Sale
{
    [Serializable]
    public partial class Rpt_SaleSummaryByItemChannel : GARRERIA.ReportBase.GARRERIAReport
    {
        /// <summary>
        /// Both arguments pass unchanged to the base constructor, and the body adds nothing.
        /// </summary>
        public Rpt_SaleSummaryByItemChannel(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }
    }
}
