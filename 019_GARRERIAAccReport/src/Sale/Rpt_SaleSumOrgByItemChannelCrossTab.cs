/*
 * Declares a serializable report type built on GARRERIAReport; its only code is a constructor that
 * hands both arguments unchanged to the base.
 */
using System;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Tools;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness;

namespace GARRERIA.AccReport.Sale
{
    [Serializable()]
    public partial class Rpt_SaleSumOrgByItemChannelCrossTab : GARRERIAReport
    {
        #region ---------- CONST -----------
        #endregion 
        #region ---------- KHOI TAO -----------
        /// <summary>
        /// Does no setup of its own, so all construction behaviour comes from the GARRERIAReport
        /// base constructor.
        /// </summary>
        public Rpt_SaleSumOrgByItemChannelCrossTab(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }
      
        #endregion 
    }
}
