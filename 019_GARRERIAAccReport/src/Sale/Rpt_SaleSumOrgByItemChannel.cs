/*
 * Declares a serializable partial report type that adds no members or logic of its own beyond its
 * base report.
 */
using System;
using GARRERIA.ShareBusiness;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Sale
{
    [Serializable()]
    public partial class Rpt_SaleSumOrgByItemChannel : GARRERIAReport
    {
        /// <summary>
        /// Passes ma_baocao and garreriaMain unchanged to the GARRERIAReport base constructor and
        /// does nothing else.
        /// </summary>
        public Rpt_SaleSumOrgByItemChannel(string ma_baocao, GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }
    }
}
